/*
 * Extends HardwareData with an active reader's type code, attenuation, thresholds for channels A
 * and B, and login credentials, all serialized alongside the inherited members.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.Hardware
{
    [DataContract]
    public class ActiveReaderData : HardwareData
    {
        [DataMember]
        public int ReaderType { get; set; }
        [DataMember]
        public int Attenuation { get; set; }
        [DataMember]
        public int ChannelAThreshold { get; set; }
        [DataMember]
        public int ChannelBThreshold { get; set; }
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Password { get; set; }
    }
}
