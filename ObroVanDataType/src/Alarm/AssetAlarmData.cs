/*
 * Asset alarm record that adds tag, signal-reading and asset details to the base alarm. It derives
 * its key and tag-type ID from other properties instead of storing them.
 */
using System.Runtime.Serialization;

namespace ObroVan.DataType.Alarm;

[DataContract]
public class AssetAlarmData: AlarmData
{
	/// <summary>
	/// Rebuilt on each read from TagID and AlarmTypeID. For example, tag "T1" with a Motion alarm
	/// gives "T1:2"; the empty setter discards any assigned value.
	/// </summary>
	[DataMember]
	public string AlarmKey {
		get {
			return this.TagID + ":" + this.AlarmTypeID.ToString();
		}
		set { }
	}
	[DataMember]
	public int AssetID { get; set; }
	[DataMember]
	public string AssetName { get; set; }
	[DataMember]
	public string TagID { get; set; }
	[DataMember]
	public int? HardwareID { get; set; }
	[DataMember]
	public string ReadingAntennaName { get; set; }
	[DataMember]
	public float ReadingSSI { get; set; }
	[DataMember]
	public float Antenna_A_SSI { get; set; }
	[DataMember]
	public float Antenna_B_SSI { get; set; }
	[DataMember]
	public int? RoomLocatorID { get; set; }
	/// <summary>
	/// Mirrors TagType. An unset TagType is 0, so this then yields 0.
	/// </summary>
	[DataMember]
	public int TagTypeID { get { return (int)this.TagType; } set { } }
	[DataMember]
	public int? GurdianshipID { get; set; }
	[DataMember]
	public TagType TagType { get; set; }
	[DataMember]
	public string ClassName { get; set; }
	[DataMember]
	public string ParentClassPath { get; set; }
	[DataMember]
	public string ClassPhoto { get; set; }
	[DataMember]
	public decimal AssetWeight { get; set; }
	
}
