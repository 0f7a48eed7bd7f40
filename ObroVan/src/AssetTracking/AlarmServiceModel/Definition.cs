using System;
using System.Runtime.CompilerServices;
using System.ServiceModel;



namespace ObroVan.AssetTracking.AlarmServiceModel
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "ObroVan.Server.Contract", ConfigurationName = "AlarmServiceModel.IObroVanAlarm", CallbackContract = typeof(IObroVanAlarmCallback))]
    public interface IObroVanAlarm
    {        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/InitWCFConn", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/InitWCFConnResponse")]
        ObroVan.DataType.System.AuthInfo InitWCFConn(string MName, string MDesc, string MCode, ObroVan.DataType.System.ClientType Type);
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/InitWCFConn", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/InitWCFConnResponse")]
        System.Threading.Tasks.Task<ObroVan.DataType.System.AuthInfo> InitWCFConnAsync(string MName, string MDesc, string MCode, ObroVan.DataType.System.ClientType Type);
        
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/RegisterClient", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/RegisterClientResponse")]
        void RegisterClient(string MCode);
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/RegisterClient", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/RegisterClientResponse")]
        System.Threading.Tasks.Task RegisterClientAsync(string MCode);
        
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/GetAssetAlarmList", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/GetAssetAlarmListResponse")]
        System.Collections.Generic.List<ObroVan.DataType.Alarm.AssetAlarmData> GetAssetAlarmList();
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/GetAssetAlarmList", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/GetAssetAlarmListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<ObroVan.DataType.Alarm.AssetAlarmData>> GetAssetAlarmListAsync();
        
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/GetHardwareAlarmList", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/GetHardwareAlarmListResponse")]
        System.Collections.Generic.List<ObroVan.DataType.Alarm.HardwareAlarmData> GetHardwareAlarmList();
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/GetHardwareAlarmList", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/GetHardwareAlarmListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<ObroVan.DataType.Alarm.HardwareAlarmData>> GetHardwareAlarmListAsync();
        
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/GetSystemIndicators", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/GetSystemIndicatorsResponse")]
        ObroVan.DataType.System.CoreIndicators GetSystemIndicators();
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/GetSystemIndicators", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/GetSystemIndicatorsResponse")]
        System.Threading.Tasks.Task<ObroVan.DataType.System.CoreIndicators> GetSystemIndicatorsAsync();
        
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/CloseAlarm", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/CloseAlarmResponse")]
        void CloseAlarm(System.Guid AlarmID, int LocationID , int CloseReason , int UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/CloseAlarm", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/CloseAlarmResponse")]
        System.Threading.Tasks.Task CloseAlarmAsync(System.Guid AlarmID, int LocationID , int CloseReason , int UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/IsConnected", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/IsConnectedResponse")]
        bool IsConnected();
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/IsConnected", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/IsConnectedResponse")]
        System.Threading.Tasks.Task<bool> IsConnectedAsync();
        
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/Logout", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/LogoutResponse")]
        void Logout();
        
        [System.ServiceModel.OperationContractAttribute(Action = "ObroVan.Server.Contract/IObroVanAlarm/Logout", ReplyAction = "ObroVan.Server.Contract/IObroVanAlarm/LogoutResponse")]
        System.Threading.Tasks.Task LogoutAsync();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IObroVanAlarmCallback
    {                
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, Action = "ObroVan.Server.Contract/IObroVanAlarm/NewAssetAlarm")]
        void NewAssetAlarm(ObroVan.DataType.Alarm.AssetAlarmData newAlarm);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, Action = "ObroVan.Server.Contract/IObroVanAlarm/NewHardwareAlarm")]
        void NewHardwareAlarm(ObroVan.DataType.Alarm.HardwareAlarmData newAlarm);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, Action = "ObroVan.Server.Contract/IObroVanAlarm/AlarmClosed")]
        void AlarmClosed(Guid AlarmID);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay = true, Action = "ObroVan.Server.Contract/IObroVanAlarm/SystemIndicatorsChanged")]
        void SystemIndicatorsChanged(ObroVan.DataType.System.CoreIndicators SystemIndecators);
    }
}
