/*
 * Holds counters for one core: reader, hardware, user and tag counts as integers, and buffer and
 * interference averages as floats. SystemCoreData carries it as Indicators.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.System
{
    [DataContract]
    public class CoreIndicators
    {
        [DataMember]
        public int ActiveReader { get; set; }
        [DataMember]
        public float AvgBufferRQL { get; set; }
        [DataMember]
        public float AvgBufferSSI { get; set; }
        [DataMember]
        public float AvgInterferance { get; set; }
        [DataMember]
        public int CCTV { get; set; }
        [DataMember]
        public int HardwareCount { get; set; }
        [DataMember]
        public int InstalledHardware { get; set; }
        [DataMember]
        public int LoggedUser { get; set; }
        /// <summary>
        /// The tag counts are independent integers, and nothing here makes the lost, online and
        /// out-of-coverage counts add up to NoOfTags.
        /// </summary>
        [DataMember]
        public int NoOfTags { get; set; }
        [DataMember]
        public int NoOfLostTags { get; set; }
        [DataMember]
        public int NoOfOnlineTags { get; set; }
        [DataMember]
        public int NoOfOutOfCoverageTags { get; set; }
        [DataMember]
        public int PassiveReader { get; set; }
        [DataMember]
        public int StartedHardware { get; set; }
    }
}
