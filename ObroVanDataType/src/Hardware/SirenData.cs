/*
 * Describes one siren: the HardwareData controller it hangs off and that controller's password,
 * port details, location and current State. It also holds the SirenRoleData schedule entries and
 * further location IDs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObroVan.DataType.Hardware
{
    [DataContract]
    public class SirenData
    {
        /// <summary>
        /// Embeds a full HardwareData record rather than just an ID.
        /// </summary>
        [DataMember]
        public HardwareData SirenController { get; set; }
        [DataMember]
        public string ControllerPassword { get; set; }

        [DataMember]
        public int SirenID { get; set; }
        [DataMember]
        public string IOD { get; set; }
        [DataMember]
        public string PortName { get; set; }
        [DataMember]
        public int LocationID { get; set; }
        [DataMember]
        public bool State { get; set; }
        [DataMember]
        public bool IsRelatedToHardware { get; set; }

        [DataMember]
        public List<SirenRoleData> SirenRoleList  { get; set; }
        [DataMember]
        public List<int> LocationList  { get; set; }  
    }
}
