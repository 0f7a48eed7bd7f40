/*
 * Base contract for networked devices, holding address, placement, timeouts, reconnection
 * settings, switch wiring and status. ActiveReaderData and PassiveReaderData extend it, and
 * SirenData embeds it as SirenController.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.Hardware
{
    [DataContract]
    public class HardwareData
    {
        [DataMember]
        public int HardwareID { get; set; }
        [DataMember]
        public string HardwareIP { get; set; }
        [DataMember]
        public int HardwarePort { get; set; }
        [DataMember]
        public int LocationID { get; set; }
        [DataMember]
        public string LocationName { get; set; }
        [DataMember]
        public string ParentLocationPath { get; set; }
        [DataMember]
        public int? ZoneID { get; set; }
        [DataMember]
        public string ZoneName { get; set; }
        [DataMember]
        public string HardwareName { get; set; }
        [DataMember]
        public int ReceiveTimeout { get; set; }
        [DataMember]
        public int SendTimeout { get; set; }
        [DataMember]
        public int NoOfTriesToConnectB4Disabling { get; set; }
        [DataMember]
        public int TimeB4TryToConnect { get; set; }
        /// <summary>
        /// SwitchID and SwitchPort point to a SwitchData entry; a null SwitchID means no switch is
        /// recorded.
        /// </summary>
        [DataMember]
        public int? SwitchID { get; set; }
        [DataMember]
        public string SwitchPort { get; set; }
        [DataMember]
        public string HardwareMACAdress { get; set; }
        [DataMember]
        public bool HardwarePowerStatus { get; set; }
        [DataMember]
        public bool ConnectionStatus { get; set; }
        
        /// <summary>
        /// The HardwareType value and the integer HardwareTypeID are separate members, and nothing
        /// here keeps them in agreement.
        /// </summary>
        [DataMember]
        public HardwareType HardwareType { get; set; }
        [DataMember]
        public int HardwareTypeID { get; set; }

        /// <summary>
        /// Has no [DataMember], so DataContractSerializer skips it. It exists only on the local
        /// object and reads as false after deserialization.
        /// </summary>
        public bool CheckStatusValue { get; set; }
    }
}
