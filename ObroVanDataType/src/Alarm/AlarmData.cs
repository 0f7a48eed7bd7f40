/*
 * Defines the data-contract enums for alarm kinds, tag kinds and close reasons, and the base alarm
 * record that asset and hardware alarms extend. Each enum starts at 1, so a zero value matches no
 * named member. The record holds its alarm kind both as an enum and as a numeric ID, and the
 * AlarmType setter links the two.
 */
using System;
using System.Runtime.Serialization;

namespace ObroVan.DataType.Alarm;

[DataContract]
public enum AlarmType
{
	[EnumMember]
	Lost = 1,
	[EnumMember]
	Motion,
	[EnumMember]
	Tamper,
	[EnumMember]
	NotDetected,
	[EnumMember]
	OutOfReaderCoverage,
	[EnumMember]
	ZoneChange,
	[EnumMember]
	UnAuthZone,
	[EnumMember]
	LocationChange,
	[EnumMember]
	OnGate,
	[EnumMember]
	Panic,
	[EnumMember]
	BatteryLow,
	[EnumMember]
	FailedToConnect,
	[EnumMember]
	Disconnect,
	[EnumMember]
	Disabled,
	[EnumMember]
	Interference
}

[DataContract]
public enum TagType
{
	[EnumMember]
	Active = 1,
	[EnumMember]
	Passive,
}

[DataContract]
public enum AlarmCloseReason
{
	[EnumMember]
	TagRecoverd = 1,
	[EnumMember]
	TagReAttached,
	[EnumMember]
	TagStopMotion,
	[EnumMember]
	TagBatteryFull,
	[EnumMember]
	TagReturnToAuthZone,
	[EnumMember]
	TagReturnToAuthLocation,
	[EnumMember]
	TagChangeLocation,
	[EnumMember]
	TagDetected,
	[EnumMember]
	TagCovered,
	[EnumMember]
	PanicReleased,
	[EnumMember]
	ReaderNotStable,
	[EnumMember]
	ReaderReconnected,
	[EnumMember]
	ReaderDisabled,
	[EnumMember]
	NormalInterfirence,
	[EnumMember]
	SystemReloaded,
	[EnumMember]
	UserAction,
	[EnumMember]
	HardwareUserAction,
	[EnumMember]
	ItemUntrackable
}

[DataContract]
public class AlarmData
{
	[DataMember]
	AlarmType _AlarmType;
	[DataMember]
	public Guid AlarmID { get; set; }
	[DataMember]
	public int LocationID { get; set; }
	[DataMember]
	public string LocationName { get; set; }
	[DataMember]
	public string ParentLocationPath { get; set; }
	/// <summary>
	/// Numeric form of AlarmType. The derived classes build their AlarmKey from this value rather
	/// than from the enum.
	/// </summary>
	[DataMember]
	public int AlarmTypeID { get; set; }
	[DataMember]
	public int CreatorTypeID { get; set; }
	[DataMember]
	public AlarmType AlarmType
	{
		get
		{
			return _AlarmType;
		}
		// Only this setter links the two values. For example, assigning Tamper stores 3 in
		// AlarmTypeID, but assigning AlarmTypeID directly leaves the enum as it was.
		set
		{
			_AlarmType = value;
			this.AlarmTypeID = (int)_AlarmType;
		}
	}
	[DataMember]
	public DateTime AlarmTime { get; set; }
	[DataMember]
	public int? ZoneID { get; set; }
	[DataMember]
	public string ZoneName { get; set; }
	[DataMember]
	public bool ISaved { get; set; }
	[DataMember]
	public bool IsSynced { get; set; }
	[DataMember]
	public int? CloseReasonID { get; set; }
	[DataMember]
	public DateTime? CloseDate { get; set; }
	[DataMember]
	public int? ClosedByUser { get; set; }
	[DataMember]
	public int? OwnerUserID { get; set; }
	[DataMember]
	public int StatusID { get; set; }
}
