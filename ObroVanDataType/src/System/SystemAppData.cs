/*
 * Describes one registered application machine: name and description, MCode, license key and name,
 * an optional location, a type code and login credentials. MCode also appears in AuthInfo and
 * SystemCoreData.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.System
{
    [DataContract]
    public class SystemAppData
    {
        [DataMember]
        public int SystemAppID { get; set; }
        [DataMember]
        public string MachineName { get; set; }
        [DataMember]
        public string MachineDesc { get; set; }
        [DataMember]
        public string MCode { get; set; }
        [DataMember]
        public string LicKey { get; set; }
        [DataMember]
        public string LicenseName { get; set; }
        [DataMember]
        public int? LocationID { get; set; }
        [DataMember]
        public int TypeID { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Password { get; set; }
    }
}
