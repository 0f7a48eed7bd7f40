/*
 * Records one reading of an employee's tag: the location, optional zone, reader and antenna that
 * saw it, the signal value, an X/Y position, two timestamps, and flags for direction, saving and
 * syncing.
 */
using System;
using System.Runtime.Serialization;

namespace ObroVan.DataType.Employee
{
    [DataContract]
    public class EmployeeTrackingData
    {
        [DataMember]
        public int EmployeeID { get; set; }
        [DataMember]
        public int LocationID { get; set; }
        /// <summary>
        /// Nullable here but a plain int in EmployeeTrackingLogData, so a null zone must be given a
        /// value before it is copied there.
        /// </summary>
        [DataMember]
        public int? ZoneID { get; set; }
        [DataMember]
        public int ReaderID { get; set; }
        [DataMember]
        public int AntennaID { get; set; }
        [DataMember]
        public int ReadingSSI { get; set; }
        [DataMember]
        public float XPosition { get; set; }
        [DataMember]
        public float YPosition { get; set; }
        [DataMember]
        public DateTime ActionDate { get; set; }
        [DataMember]
        public DateTime AddedDate { get; set; }
        [DataMember]
        public bool IsOUT { get; set; }
        [DataMember]
        public bool ISaved { get; set; }
        [DataMember]
        public bool IsSynced { get; set; }
    }
}
