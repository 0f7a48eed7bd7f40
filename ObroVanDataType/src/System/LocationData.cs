/*
 * Describes one location in a tree, linked to its parent by the nullable ParentLocationID, with
 * the path also stored as text in LocationParentPath. AreaID is a string while the other IDs are
 * integers.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.System
{
    [DataContract]
    public class LocationData
    {
        [DataMember]
        public int LocationID { get; set; }
        [DataMember]
        public int? ParentLocationID { get; set; }
        [DataMember]
        public string LocationName { get; set; }
        [DataMember]
        public int LocationTypeID { get; set; }
        [DataMember]
        public string LocationCode { get; set; }
        [DataMember]
        public string LocationParentPath { get; set; }
        [DataMember]
        public string AreaID { get; set; }
    }
}
