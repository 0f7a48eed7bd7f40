/*
 * Describes one antenna of a passive reader: transmit and receive values as doubles, location,
 * enabled and connected state, a function code, the reader ID and port it is wired to, a reference
 * tag and a threshold. PassiveReaderData holds these in AntennaList.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.Hardware
{
    [DataContract]
    public class PassiveAntennaData
    {
        [DataMember]
        public int AntennaID { get; set; }
        [DataMember]
        public string AntennaName { get; set; }
        [DataMember]
        public double AntennaTx { get; set; }
        [DataMember]
        public double AntennaRx { get; set; }
        [DataMember]
        public int LocationID { get; set; }


        [DataMember]
        public bool IsEnabled { get; set; }
        [DataMember]
        public int AntennaFunction { get; set; }
        [DataMember]
        public int ConnectedReaderID { get; set; }
        [DataMember]
        public int ConnectedPort { get; set; }

        [DataMember]
        public bool IsConnected { get; set; }
        [DataMember]
        public string ReferenceTagID { get; set; }
        [DataMember]
        public int AntennaThreshold { get; set; }
    }
}
