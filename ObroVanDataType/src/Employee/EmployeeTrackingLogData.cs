/*
 * Mirrors EmployeeTrackingData as a log entry. It adds AntennaFunctionID, makes ZoneID required
 * and drops IsOUT, and its saved flag is named IsSaved rather than ISaved, so mapping code must
 * use each spelling.
 */
using System;
using System.Runtime.Serialization;

namespace ObroVan.DataType.Employee
{
    [DataContract]
    public class EmployeeTrackingLogData
    {
        [DataMember]
        public int EmployeeID { get; set; }
        [DataMember]
        public int LocationID { get; set; }
        [DataMember]
        public int ZoneID { get; set; }
        [DataMember]
        public int ReaderID { get; set; }
        [DataMember]
        public int AntennaID { get; set; }
        [DataMember]
        public int AntennaFunctionID { get; set; }
        [DataMember]
        public int ReadingSSI { get; set; }
        [DataMember]
        public float XPosition { get; set; }
        [DataMember]
        public float YPosition { get; set; }
        /// <summary>
        /// ActionDate and AddedDate are separate timestamps. DataContractSerializer keeps each
        /// DateTime's Kind, so mixed local and UTC values stay distinguishable in the data.
        /// </summary>
        [DataMember]
        public DateTime ActionDate { get; set; }
        [DataMember]
        public DateTime AddedDate { get; set; }
        [DataMember]
        public bool IsSaved { get; set; }
        [DataMember]
        public bool IsSynced { get; set; }
    }
}
