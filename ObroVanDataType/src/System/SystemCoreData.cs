/*
 * Describes one core server: its IP and port, MCode and license fields, the location IDs and
 * optional zone it serves, and a CoreIndicators snapshot.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObroVan.DataType.System
{
    [DataContract]
    public class SystemCoreData
    {
        [DataMember]
        public int CoreID { get; set; }
        [DataMember]
        public string CoreIP { get; set; }
        [DataMember]
        public int CorePort { get; set; }
        [DataMember]
        public string MCode { get; set; }
        [DataMember]
        public string LicKey { get; set; }
        [DataMember]
        public string License { get; set; }
        /// <summary>
        /// Null unless the sender fills it.
        /// </summary>
        [DataMember]
        public List<int> LocationList { get; set; }
        [DataMember]
        public int? ZoneID { get; set; }

        [DataMember]
        public CoreIndicators Indicators { get; set; }
    }
}
