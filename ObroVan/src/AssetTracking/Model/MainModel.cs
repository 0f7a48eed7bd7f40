/*
 * Keeps the alarm board's state for the WPF view. Connect opens a WCF duplex channel with this
 * object as the callback target, registers the client, and fills the two observable alarm lists
 * and the indicators. After that, the service pushes changes through the IObroVanAlarmCallback
 * methods. Each of these hands its list or property change to Application.Current's dispatcher,
 * because CallbackBehavior turns off the synchronization context. The channel sits in a static
 * field, so the static CloseAlarm and Logout use whichever channel the last Connect created.
 * App.ServerIsConnected records whether that Connect succeeded.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows;

using ObroVan.AssetTracking.AlarmServiceModel;
using ObroVan.AssetTracking.Db;
using ObroVan.AssetTracking.ViewModel;
using ObroVan.DataType.Alarm;
using ObroVan.DataType.System;
using ObroVan.JeweleryTracking.Security;

namespace ObroVan.AssetTracking.Model
{
    /// <summary>
    /// The alarm board: connects to the alarm service and keeps its live alarms. Callbacks arrive
    /// off the UI thread, so each one is handed to the dispatcher.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class MainModel : IObroVanAlarmCallback, System.ComponentModel.INotifyPropertyChanged
    {
        #region Define Variables
        /// <summary>
        /// Static, so it is shared by every instance; Connect sets it and the static methods use
        /// it.
        /// </summary>
        private static IObroVanAlarm AlarmService;
        private CoreIndicators _Indicators = new CoreIndicators();
        private bool _IsLoading;
        #endregion


        #region Properties
        public ObservableCollection<AssetViewModel> AssetAlarmList { get; } = new ObservableCollection<AssetViewModel>();

        public ObservableCollection<HardwareAlarmData> HardwareAlarmList { get; } = new ObservableCollection<HardwareAlarmData>();

        public CoreIndicators Indicators
        {
            get { return _Indicators; }
            set
            {
                _Indicators = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Indicators"));
            }
        }

        public bool IsLoading
        {
            get { return _IsLoading; }
            set
            {
                _IsLoading = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IsLoading"));
            }
        }
        #endregion


        #region Alarm Service
        /// <summary>
        /// Opens the duplex channel named by App.RunningProtocol, registers this client and loads
        /// the open alarms and the indicators.
        /// </summary>
        public async Task Connect()
        {
            IsLoading = true;
            try
            {
                // InstanceContext(this) routes the service's callbacks to this instance;
                // App.RunningProtocol names the endpoint configuration.
                DuplexChannelFactory<IObroVanAlarm> Factory = new DuplexChannelFactory<IObroVanAlarm>(new InstanceContext(this), App.RunningProtocol);
                // Added before CreateChannel so that the channel is built with this behavior on
                // its endpoint.
                Factory.Endpoint.EndpointBehaviors.Add(new AuthReq());
                AlarmService = Factory.CreateChannel();
                AuthInfo Auth = await AlarmService.InitWCFConnAsync(Environment.MachineName, Environment.OSVersion.ToString(), Environment.MachineName, ClientType.AlarmApp);
                // The MCode returned by InitWCFConnAsync is what registers this client.
                await AlarmService.RegisterClientAsync(Auth.MCode);
                // The lists are appended to, not cleared first.
                foreach (AssetAlarmData Alarm in await AlarmService.GetAssetAlarmListAsync())
                    AssetAlarmList.Add(new AssetViewModel(Alarm));
                foreach (HardwareAlarmData Alarm in await AlarmService.GetHardwareAlarmListAsync())
                    HardwareAlarmList.Add(Alarm);
                Indicators = await AlarmService.GetSystemIndicatorsAsync();
                App.ServerIsConnected = true;
            }
            catch (Exception ex)
            {
                // A failure at any step, even after some alarms were already added, leaves
                // ServerIsConnected false and logs the exception without rethrowing it.
                App.ServerIsConnected = false;
                Operation.AddSystemBug(ex, "MainModel.Connect", "ObroVan.AssetTracking", App.UserName);
            }
            // Reached on both the success and the failure path, so the loading flag is cleared
            // either way.
            IsLoading = false;
        }

        /// <summary>
        /// Asks the service to close the alarm; its card leaves when AlarmClosed comes back.
        /// </summary>
        public static void CloseAlarm(Guid AlarmID, int LocationID)
        {
            // The close reason sent is always UserAction, and the closer is App.UserID.
            AlarmService.CloseAlarm(AlarmID, LocationID, (int)AlarmCloseReason.UserAction, App.UserID);
        }

        public static void Logout()
        {
            // Skipped unless the last Connect succeeded, so a channel that failed to set up is not
            // called.
            if (!App.ServerIsConnected)
                return;
            try
            {
                AlarmService.Logout();
                ((ICommunicationObject)AlarmService).Close();
            }
            catch (Exception ex)
            {
                Operation.AddSystemBug(ex, "MainModel.Logout", "ObroVan.AssetTracking", App.UserName);
            }
            // Set false even when Logout or Close threw, so a second call returns at once.
            App.ServerIsConnected = false;
        }
        #endregion


        #region IObroVanAlarmCallback
        public void NewAssetAlarm(AssetAlarmData newAlarm)
        {
            // InvokeAsync rather than Invoke, so the service's callback thread does not wait on
            // the UI thread.
            Application.Current.Dispatcher.InvokeAsync(() => AssetAlarmList.Add(new AssetViewModel(newAlarm)));
        }

        public void NewHardwareAlarm(HardwareAlarmData newAlarm)
        {
            Application.Current.Dispatcher.InvokeAsync(() => HardwareAlarmList.Add(newAlarm));
        }

        public void AlarmClosed(Guid AlarmID)
        {
            Application.Current.Dispatcher.InvokeAsync(() =>
            {
                // The ID is looked up in both lists, since the callback does not say which kind of
                // alarm closed; an ID found in neither is ignored.
                AssetViewModel Asset = AssetAlarmList.FirstOrDefault(e => e.AlarmID == AlarmID);
                if (Asset != null)
                    AssetAlarmList.Remove(Asset);
                HardwareAlarmData Hardware = HardwareAlarmList.FirstOrDefault(e => e.AlarmID == AlarmID);
                if (Hardware != null)
                    HardwareAlarmList.Remove(Hardware);
            });
        }

        public void SystemIndicatorsChanged(CoreIndicators SystemIndecators)
        {
            // The Indicators setter runs inside the dispatcher call, so its PropertyChanged is
            // raised on the UI thread.
            Application.Current.Dispatcher.InvokeAsync(() => Indicators = SystemIndecators);
        }
        #endregion


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
