/*
 * Declares the sync-table and client-type enums and the operations contract that an implementer
 * supplies. Each Init method receives a list of records of one kind, with separate partial
 * variants for assets and locations. The hardware methods address a device by IP and location ID,
 * and CloseAlarm identifies an alarm by its Guid and location.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ObroVan.DataType.Alarm;
using ObroVan.DataType.Asset;
using ObroVan.DataType.Hardware;

namespace ObroVan.DataType.System;

/// <summary>
/// Numbered from 1: Asset is 1 and PassiveReader is 7.
/// </summary>
[DataContract]
public enum SyncTable
{
	[EnumMember]
	Asset = 1,
	[EnumMember]
	Location,
	[EnumMember]
	Switch,
	[EnumMember]
	Core,
	[EnumMember]
	Siren,
	[EnumMember]
	ActiveReader,
	[EnumMember]
	PassiveReader
}

public interface IOperation
{
	void InitSwitch(List<SwitchData> SwitchList);
	void InitCore(List<SystemCoreData> CoreList);
	void InitSiren(List<SirenData> SirenList);
	void InitActiveReader(List<ActiveReaderData> ReaderList);
	void InitPassiveReader(List<PassiveReaderData> ReaderList);
	void InitAsset(List<AssetInfoData> AssetList);
	void InitAssetAlarm(List<AssetAlarmData> AssetAlarmList);
	void InitHardwareAlarm(List<HardwareAlarmData> HardwareAlarmList);
	void InitAssetPartial(List<AssetInfoData> AssetList);
	void InitLocationPartial(List<LocationData> LocationList);
	void InitLocation(List<LocationData> LocationList);
	/// <summary>
	/// Each hardware command takes the device's IP together with its location ID; TestSiren also
	/// takes the siren's own ID.
	/// </summary>
	void TurnOffHardware(string HardwareIP, int HardwareLocationID);
	void TurnOnHardware(string HardwareIP, int HardwareLocationID);
	void RestartHardware(string HardwareIP, int HardwareLocationID);
	void StopHardware(string HardwareIP, int HardwareLocationID);
	void StartHardware(string HardwareIP, int HardwareLocationID);
	void TestSiren(string HardwareIP, int SirenID, int SirenLocationID);
	void CloseAlarm(Guid AlarmID, int LocationID);
}

[DataContract]
public enum ClientType
{
	[EnumMember]
	Web = 1,
	[EnumMember]
	RegisterApp,
	[EnumMember]
	AlarmApp,
	[EnumMember]
	Core,
	[EnumMember]
	Branch,
	[EnumMember]
	Infra,
	[EnumMember]
	CoreManager
}
