/*
 * Holds one TagFilter string with two independent flags, IsHardwareFilter and IsSoftwareFilter,
 * and either or both may be set.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.System
{
    [DataContract]
    public class SystemTagFilterData
    {
        [DataMember]
        public int TagFilterID { get; set; }
        [DataMember]
        public string TagFilter { get; set; }
        [DataMember]
        public bool IsHardwareFilter { get; set; }
        [DataMember]
        public bool IsSoftwareFilter { get; set; }
    }
}
