/*
 * Ties a room locator ID to a location and a type code.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.Hardware
{
    [DataContract]
    public class RoomLocatorData
    {
        [DataMember]
        public int RoomLocatorID { get; set; }
        [DataMember]
        public int LocationID { get; set; }
        [DataMember]
        public int RoomLocatorTypeID { get; set; }
        
    }
}
