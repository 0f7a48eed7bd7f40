/*
 * Hardware kinds numbered from 1, so zero matches no member.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.Hardware;

[DataContract]
public enum HardwareType
{
	[EnumMember]
	PassiveReader = 1,
	[EnumMember]
	ActiveReader,
	[EnumMember]
	Camera,
	[EnumMember]
	Sirne
}
