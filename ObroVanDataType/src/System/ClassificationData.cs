/*
 * Describes one class in a tree, linked to its parent by the nullable ClassParentID.
 * ParentClassPath is stored as text beside the ID, and AssetInfoData copies ClassID, ClassName,
 * ParentClassPath and ClassPhoto from it.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.System
{
    [DataContract]
    public class ClassificationData
    {
        [DataMember]
        public int ClassID { get; set; }
        [DataMember]
        public int? ClassParentID { get; set; }
        [DataMember]
        public string ClassName { get; set; }
        [DataMember]
        public string ParentClassPath { get; set; }
        [DataMember]
        public string ClassCode { get; set; }
        [DataMember]
        public string ClassPhoto { get; set; }
    }
}
