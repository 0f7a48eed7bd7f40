/*
 * Extends HardwareData with a passive reader's session, timing and search settings, credentials,
 * antennas and transmit frequencies.
 */
using ObroVan.DataType.Asset;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObroVan.DataType.Hardware
{
    [DataContract]
    public class PassiveReaderData : HardwareData
    {
        [DataMember]
        public int ReaderType { get; set; }
        [DataMember]
        public int ReaderModel { get; set; }

        [DataMember]
        public int ReadingSession { get; set; }
        /// <summary>
        /// WorkTime and TotalTime are nullable, while DelaybeforeWorkTime always has a value and is
        /// zero when unset.
        /// </summary>
        [DataMember]
        public int? WorkTime { get; set; }
        [DataMember]
        public int DelaybeforeWorkTime { get; set; }
        [DataMember]
        public int? TotalTime { get; set; }
        [DataMember]
        public int SearchMode { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }
        /// <summary>
        /// Null unless filled. Each PassiveAntennaData also names its reader through
        /// ConnectedReaderID.
        /// </summary>
        [DataMember]
        public List<PassiveAntennaData> AntennaList { get; set; }
        /// <summary>
        /// Held as one string rather than a list of numbers.
        /// </summary>
        [DataMember] 
        public string TxFrequenciesInMhz { get; set; }

    }


}
