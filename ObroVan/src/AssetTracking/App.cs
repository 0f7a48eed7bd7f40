/*
 * Keeps process-wide user, location and sync settings in static properties, and prepares the local
 * Entity Framework database when the application object is built. A converter that negates doubles
 * sits beside it. The constructor sets the default cultures, then creates the database, or offers
 * to rebuild it when its schema no longer matches the model. UpdatePoSData writes the location and
 * point-of-sale numbers to both the statics and the single settings row.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ObroVan.AssetTracking.Db;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using ObroVan.Common;
using System.IO;

namespace ObroVan.AssetTracking
{
    /// <summary>
    /// Flips the sign of double values in both directions, so a bound 12.5 shows as -12.5 and -12.5
    /// entered back becomes 12.5; values of any other type pass through unchanged.
    /// </summary>
    public class NegatingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double)
            {
                return -(double)value;
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double)
            {
                return -(double)value;
            }

            return value;
        }
    }
}

namespace ObroVan.AssetTracking
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public static string UserToken { get; set; }
        public static string UserName { get; set; }
        public static int UserID { get; set; }
     
        public static bool IsAppLicensed { get; set; }
        public static Guid AppUserGuidID { get; set; }
     
        public static int PoSID { get; set; }
       
      
      
        public static int LocationID { get; set; }
       
      
      
        public static int InvoiceStartNum { get; set; }
        public static string ServerIP { get; set; }
        public static string AppName { get; set; }
        public static List<int> ChildLocationList { get; set; }
      
        /// <summary>
        /// SingleOrDefault yields null on an empty table and throws when there is more than one
        /// row. Either failure, like a failed save, is caught and logged, not rethrown. The statics
        /// are assigned before SaveChanges, so they keep the new values even when the save fails.
        /// </summary>
        public static void UpdatePoSData(int _LocationID, int _PoSID)
        {
            try
            {
                using (ObroVanAlarmEntities aridirEntities = new ObroVanAlarmEntities())
                {
                    var ast = aridirEntities.AppSetting.SingleOrDefault();
                    ast.LocationID = LocationID = _LocationID;
                    ast.PoSID = PoSID = _PoSID;
                    aridirEntities.SaveChanges();
                }
            }
            catch (Exception ex)
            {
              Operation.AddSystemBug(ex, "App.GetNewInvoiceNum", "ObroVan.Tracking", UserName);
            }



        }


        public static bool UserIsAuthenticated { get; set; }
        public static bool AutoSync { get; set; }
        public static int UploadSyncInterval { get; set; } = 10;
        public static int DownloadSyncInterval { get; set; } = 10;
        /// <summary>
        /// Reads the file version of the executing assembly's file each time it is accessed, not
        /// the assembly version.
        /// </summary>
        public static string AppVersion {
            get { Assembly assem = Assembly.GetExecutingAssembly();
                System.Diagnostics.FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(assem.Location);
                return fileVersionInfo.FileVersion;
            }}
        public static string ServerAppName { get{ return AppName; } }
        public static bool ServerIsConnected { get; set; }
        /// <summary>
        /// A missing Scheme key makes the indexer return null, so the ToString call throws and the
        /// catch returns the default scheme.
        /// </summary>
        public static string AppScheme
        {
            get {
                try
                {
                   return ConfigurationManager.AppSettings["Scheme"].ToString();
                }
                catch
                {
                    return "http://";
                }
            }
        }

        /// <summary>
        /// Falls back the same way as AppScheme when the RunningProtocol key is absent.
        /// </summary>
        public static string RunningProtocol
        {
            get
            {
                try
                {
                    return ConfigurationManager.AppSettings["RunningProtocol"].ToString();
                }
                catch
                {
                    return "ObroVanLiteService";
                }
            }
        }
     


        public App()
        {
            using (ObroVanAlarmEntities aridirEntities = new ObroVanAlarmEntities())
            {
                try
                {
                    string culture = "ar-SA";
                    // Sets the default culture for threads that have not set their own. The
                    // Gregorian calendar then replaces the culture's default calendar, so dates
                    // are read and shown as Gregorian.
                    CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(culture);
                    CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(culture);
                    CultureInfo.DefaultThreadCurrentCulture.DateTimeFormat.Calendar = new GregorianCalendar();

                    // A missing database is created from the model; an existing one is only
                    // checked. With throwIfNoMetadata false, a database without stored model
                    // metadata counts as compatible and is left alone.
                    if (!aridirEntities.Database.Exists())
                    {
                        aridirEntities.Database.Create();
                    }
                    else
                    {
                        if (!aridirEntities.Database.CompatibleWithModel(throwIfNoMetadata: false))
                        {

                            myMessageBox messageBox = new myMessageBox(true, "قاعدة البيانات غير محدثة \n تحديث قاعدة البيانات سيترتب عليه فقد جميع البيانات \nهل تريد التحديث الأن");
                            // Only a confirmed dialog drops and recreates the database, losing all
                            // stored data. Declining just shows a second notice, and the
                            // application goes on with the old schema.
                            if (messageBox.ShowDialog() == true)
                            {
                                aridirEntities.Database.Delete();
                                aridirEntities.Database.CreateIfNotExists();
                            }
                            else
                            {
                                myMessageBox messageBox2 = new myMessageBox(false, "لن يعمل التطبيق بشكل جيد بدون قاعدة بيانات محدثة");
                                messageBox2.ShowDialog();
                            }
                        }

                    }

                }

                catch
                {
                    // Any failure in the culture or database setup lands here, shows the error and
                    // shuts the application down.
                    MessageBox.Show("Can not create database.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    Application.Current.Shutdown();

                }
            }
        }
    }

}
