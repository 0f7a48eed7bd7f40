/*
 * Drives the alarm board window. On load it awaits MainModel.Connect, then listens for asset
 * alarms being added so it can set SwipeScreen on the asset control. The tab selection switches
 * which of the two alarm controls is visible. Closing logs out before shutting the application
 * down.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using ObroVan.AssetTracking.Model;

namespace ObroVan.AssetTracking.View
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml: the alarm board shown after sign-in.
    /// </summary>
    public partial class MainWindow : Window
    {
        private MainModel Model
        {
            get { return (MainModel)DataContext; }
        }

        public MainWindow()
        {
            InitializeComponent();
        }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            await Model.Connect();
            // Subscribed only after Connect, so the alarms Connect loads do not set SwipeScreen;
            // only those added later by callbacks do.
            Model.AssetAlarmList.CollectionChanged += AssetAlarmList_CollectionChanged;
        }

        private void AssetAlarmList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
                AssetAlarms.SwipeScreen = true;
        }

        private void hTabControl_OnhTabItemSelectedChange(object sender, hTabItemEventArg arg)
        {
            // Index 0 shows asset alarms and index 1 hardware alarms; any other index hides both.
            AssetAlarms.Visibility = arg.Inedx == 0 ? Visibility.Visible : Visibility.Collapsed;
            HardwareAlarms.Visibility = arg.Inedx == 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        private void MinimizeBtn_MinimumButtonClick(object sender, EventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void CloseButtonControl_CloseButtonClick(object sender, EventArgs e)
        {
            MainModel.Logout();
            Application.Current.Shutdown();
        }
    }
}
