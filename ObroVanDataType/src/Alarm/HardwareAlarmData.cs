/*
 * Hardware alarm record whose key joins HardwareID and AlarmTypeID. For example, 7 with Disconnect
 * gives "7:13".
 */
using System.Runtime.Serialization;
using ObroVan.DataType.Hardware;

namespace ObroVan.DataType.Alarm;

[DataContract]
public class HardwareAlarmData: AlarmData
{
	[DataMember]
	public string AlarmKey
	{
		get { return this.HardwareID.ToString() + ":" + this.AlarmTypeID.ToString(); }
		set { }
	}
	[DataMember]
	public int HardwareID { get; set; }
	[DataMember]
	public string HardwareIP { get; set; }
	[DataMember]
	public HardwareType HardwareType { get; set; }
}
