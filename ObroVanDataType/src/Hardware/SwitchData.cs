/*
 * Holds a network switch's address, location and credentials, with a separate TelNetPassword.
 * HardwareData refers to a switch through SwitchID and SwitchPort.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.Hardware
{
    [DataContract]
    public class SwitchData
    {
        [DataMember]
        public int SwitchID { get; set; }
        [DataMember]
        public string SwitchIP { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }
        [DataMember]
        public int LocationID { get; set; }

        [DataMember]
        public string TelNetPassword { get; set; }
        
    }
}
