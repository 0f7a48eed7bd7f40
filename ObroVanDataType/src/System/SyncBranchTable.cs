/*
 * Records, per branch, when the table named by the SyncTable value was last synchronized.
 */
using System;
using System.Runtime.Serialization;

namespace ObroVan.DataType.System
{
    [DataContract]
    public class SyncBranchTable
    {
        [DataMember]
        public SyncTable TableName { get; set; }

        [DataMember]
        public DateTime LastSyncTime { get; set; }
        [DataMember]
        public int BranchID { get; set; }
    }
}
