/*
 * Carries a login's user name and password together with Lice, MCode, an optional LocationID and a
 * UnitID, sent as one serialized contract.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.System
{
    [DataContract]
    public class AuthInfo
    {
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }
        
        [DataMember]
        public string Lice { get; set; }
        [DataMember]
        public int? LocationID { get; set; }
        
        [DataMember]
        public string MCode { get; set; }

        [DataMember]
        public int UnitID { get; set; }
    }
}
