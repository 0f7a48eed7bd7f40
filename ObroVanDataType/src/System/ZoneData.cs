/*
 * Names a zone and lists the location IDs in it; the list is null unless the sender fills it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObroVan.DataType.System
{
    [DataContract]
    public class ZoneData
    {
        [DataMember]
        public int ZoneID { get; set; }
        [DataMember]
        public string ZoneName { get; set; }
        [DataMember]
        public List<int> LocationList { get; set; }
    }
}
