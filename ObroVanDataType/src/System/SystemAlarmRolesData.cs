/*
 * Holds system-wide integer settings: the lost and not-detected times and a running mode code.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.System
{
    [DataContract]
    public class SystemAlarmRolesData
    {
        [DataMember]
        public int TimeToLost { get; set; }
        [DataMember]
        public int TimeToNotDetected { get; set; }
        [DataMember]
        public int SystemRunningMode { get; set; }
    }
}
