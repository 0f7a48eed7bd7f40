/*
 * A bordered item whose close button, once the user confirms in a dialog, closes the alarm held in
 * that button's Tag by passing its AlarmID and LocationID to MainModel.CloseAlarm. Any exception
 * is logged and shown in an error dialog.
 */
using ObroVan.AssetTracking.Db;
using ObroVan.AssetTracking.Model;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
namespace ObroVan.AssetTracking {
    /// <summary>
    /// Interaction logic for item_borderControl.xaml
    /// </summary>
    public partial class item_borderControl : UserControl {

        public event EventHandler RemoveButtonClick;


        public item_borderControl() {
            InitializeComponent();
        }

        void CloseButton_btn_CloseButtonClick(object sender, EventArgs e) {
            try {
                myMessageBox msg = new myMessageBox(true, "هل تريد غلق من الأنذار");
                if (msg.ShowDialog().Value) {
                    // The sender must be a CloseButtonControl whose Tag holds an AssetViewModel;
                    // otherwise the cast throws and the catch below reports it.
                    var liste = (ObroVan.AssetTracking.ViewModel.AssetViewModel)((CloseButtonControl)sender).Tag;
                    MainModel.CloseAlarm(liste.AlarmID, liste.LocationID);
                }
            }
            catch (Exception ex) {
                Operation.AddSystemBug(ex, "item_borderControl.CloseButton_btn_CloseButtonClick", "ObroVan.AssetTracking", App.UserName);
                new myMessageBox(false, "حدث خطأ عند غلق الأنذار").ShowDialog();
            }
        }
    }
}
