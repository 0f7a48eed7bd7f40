/*
 * Describes one window for a siren, from FromTime to ToTime on a named day, with an integer
 * AlarmPeriod. SirenID is nullable, so a role need not point at a siren.
 */
using System;
using System.Runtime.Serialization;

namespace ObroVan.DataType.Hardware
{
    [DataContract]
    public class SirenRoleData
    {
        [DataMember]
        public int SirenRoleID { get; set; }
        [DataMember]
        public int? SirenID { get; set; }
        [DataMember]
        public TimeSpan FromTime { get; set; }
        [DataMember]
        public TimeSpan ToTime { get; set; }
        [DataMember]
        public string DayName { get; set; }
        [DataMember]
        public int AlarmPeriod { get; set; }
    }
}
