/*
 * Backs the login screen: it holds the fields the view binds to, and it signs the user in either
 * online against the server or offline from locally stored accounts. On construction it starts a
 * background task that fills the list of remembered users, loads or creates the settings row, and
 * tries an automatic sign-in with the most recently used stored token. Login sends the typed
 * credentials to the server. It then creates or updates the local user and settings rows and
 * copies the outcome into the static App state. OffLinelogin instead relies on the user picked
 * from that list. All three paths report progress through IsLoading and IsSignin, and most
 * property setters raise PropertyChanged on every assignment, even when the value is unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Input;
using System.Windows.Threading;

using ObroVan.AssetTracking.Db;
using ObroVan.AssetTracking.Identity;
using ObroVan.AssetTracking.Utility;
using ObroVan.AssetTracking.View;
using ObroVan.AssetTracking.ViewModel;

namespace ObroVan.AssetTracking.Model
{
    /// <summary>
    /// Raises its own PropertyChanged event, declared at the end of the class, which the data
    /// property setters invoke directly rather than through NotifyPropertyChanged.
    /// </summary>
    public class LoginModel : BaseViewModel, System.ComponentModel.INotifyPropertyChanged
    {

        #region Define Variables
        private bool canExecute = true;
        private ICommand loginCommand;
        private bool _RemmberMe;
        private string _UserName;
        private System.Security.SecureString _Password;
        /// <summary>
        /// Default server value, kept only when the settings table has no row; the constructor then
        /// saves it as the first stored setting.
        /// </summary>
        private string _ServerIP = "192.168.1.250";
        /// <summary>
        /// Default application name, handled the same way as the server default when no settings
        /// row exists.
        /// </summary>
        private string _AppName = "ObroVan.Web";
        private string _ErrorMsg;
        private Visibility _ShowErrorMsg = Visibility.Collapsed;
        private Visibility _ShowValidateUserName = Visibility.Collapsed;
        private Visibility _ShowValidatePassword = Visibility.Collapsed;
        private Visibility _ShowValidateServerIp = Visibility.Collapsed;
        private Visibility _ShowValidateAppName = Visibility.Collapsed;
        private bool _IsLoading;
        private bool _IsSignin;
        /// <summary>
        /// Filled by the constructor's background task through the dispatcher, because the view
        /// binds to this collection and its changes must happen on the UI thread.
        /// </summary>
        private ObservableCollection<SLookupViewModel> _LoginUserList = new ObservableCollection<SLookupViewModel>();
        /// <summary>
        /// Starts as an empty item rather than null, so the check on Value in OffLinelogin also
        /// catches the case where nothing was picked.
        /// </summary>
        private SLookupViewModel _SelectedUser = new SLookupViewModel();
        #endregion


        #region Properties

        /// <summary>
        ///  Remmber Me Login
        /// </summary>        
        public bool RemmberMe
        {
            get { return _RemmberMe; }
            set
            {
                // Read by Login to decide whether the server token is saved; without it the user
                // is stored with an empty token and is left out of the remembered list on the next
                // start.
                _RemmberMe = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("RemmberMe"));
            }
        }

        /// <summary>
        ///  User Name
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "يجب إدخال اسم المستخدم")]
        public string UserName
        {
            get { return _UserName; }
            set
            {
                _UserName = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("UserName"));
            }
        }

        /// <summary>
        ///  Password
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "يجب إدخال كلمة المرور")]
        public System.Security.SecureString Password
        {
            get { return _Password; }
            set
            {
                // Kept as a SecureString; Login converts it to plain text only for the moment it
                // calls the server.
                _Password = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Password"));
            }
        }

        /// <summary>
        ///  Server IP
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "يجب تحديد عنوان الخادم")]
        public string ServerIP
        {
            get { return _ServerIP; }
            set
            {
                // Used for the server call and, after a successful Login, written into the
                // settings row, so an edited value persists to the next start.
                _ServerIP = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ServerIP"));
            }
        }

        /// <summary>
        ///  App Name
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "يجب إدخال اسم التطبيق")]
        public string AppName
        {
            get { return _AppName; }
            set
            {
                _AppName = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("AppName"));
            }
        }

        /// <summary>
        /// Error Message
        /// </summary>       
        public string ErrorMsg
        {
            get { return _ErrorMsg; }
            set
            {
                // Set by the failure paths of the constructor's automatic sign-in and of Login.
                _ErrorMsg = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ErrorMsg"));
            }
        }

        /// <summary>
        /// Show Error Message
        /// </summary>       
        public Visibility ShowErrorMsg
        {
            get { return _ShowErrorMsg; }
            set
            {
                _ShowErrorMsg = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ShowErrorMsg"));
            }
        }

        public Visibility ShowValidateUserName
        {
            get { return _ShowValidateUserName; }
            set
            {
                _ShowValidateUserName = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ShowValidateUserName"));
            }
        }

        public Visibility ShowValidatePassword
        {
            get { return _ShowValidatePassword; }
            set
            {
                _ShowValidatePassword = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ShowValidatePassword"));
            }
        }

        public Visibility ShowValidateServerIp
        {
            get { return _ShowValidateServerIp; }
            set
            {
                _ShowValidateServerIp = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ShowValidateServerIp"));
            }
        }

        public Visibility ShowValidateAppName
        {
            get { return _ShowValidateAppName; }
            set
            {
                _ShowValidateAppName = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("ShowValidateAppName"));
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
        public bool IsSignin
        {
            get { return _IsSignin; }
            set
            {
                // Becomes true only after a successful automatic, online or offline sign-in; every
                // failure path sets it back to false.
                _IsSignin = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("IsSignin"));
            }
        }
        public ObservableCollection<SLookupViewModel> LoginUserList
        {
            get { return _LoginUserList; }
            set
            {
                _LoginUserList = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("LoginUserList"));
            }
        }

        public SLookupViewModel SelectedUser
        {
            get { return _SelectedUser; }
            set
            {
                _SelectedUser = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("SelectedUser"));
            }
        }

        public ICommand LoginCommand
        {
            // Plain property with no change notification, so a later assignment is not announced
            // to bindings.
            get { return loginCommand; }
            set { loginCommand = value; }
        }
        public string AppVersion
        {
            // Built on each read from the App-level version with a "V " prefix.
            get { return "V " + App.AppVersion; }
        }
        #endregion


        #region Binding Fucntions
        /// <summary>
        /// Starts the startup work on a thread-pool task and returns at once; the task is not
        /// awaited, so bound properties change after the view is already shown.
        /// </summary>
        public LoginModel()
        {
            //-------- LoadUser ------------------
            Task.Run(async () =>
            {
                try
                {
                    // The context is disposed when the task leaves this block, which is after the
                    // awaited automatic sign-in and its save.
                    using (ObroVanAlarmEntities Context = new ObroVanAlarmEntities())
                    {
                        IsLoading = true;

                        AppUser User = null;
                        // Only users who kept a token and whose token has not yet expired are
                        // candidates, both for the offline list and for the automatic sign-in.
                        List<AppUser> UserList = Context.AppUser.Where(e => !string.IsNullOrEmpty(e.Token) && e.TokenExpire > DateTime.Now).ToList();
                        if (UserList != null && UserList.Count() > 0)
                        {
                            // The newest LastloginDate picks the user for the automatic sign-in.
                            // For example, with A at 09:00 and B at 11:30, B is chosen; if two
                            // users share that exact time, the first in list order wins.
                            DateTime LastUserLoginDate = UserList.Where(e => e.TokenExpire > DateTime.Now).Max(e => e.LastloginDate);
                            User = UserList.Where(e => e.LastloginDate == LastUserLoginDate).FirstOrDefault();
                            foreach (var item in UserList)
                            {
                                // Each add is marshalled to the UI thread and awaited before the
                                // next one, so items appear in query order.
                                await Application.Current.Dispatcher.InvokeAsync(() =>
                                {
                                    LoginUserList.Add(new SLookupViewModel() { Key = item.UserName, Value = item.GuidID.ToString() });
                                });
                            }
                        }
                        // Only the first settings row is read, and it is treated as the single
                        // settings record.
                        var Setting = Context.AppSetting.FirstOrDefault();
                        if (Setting != null)
                        {
                            App.ServerIP = Setting.ServerIP;
                            ServerIP = Setting.ServerIP;

                            App.AppName = Setting.AppName;
                            AppName = Setting.AppName;
                            // Nullable POS and location IDs become 0 when unset.
                            App.PoSID = Setting.PoSID.HasValue ? Setting.PoSID.Value : 0;
                            App.LocationID = Setting.LocationID.HasValue ? Setting.LocationID.Value : 0;
                            App.AutoSync = Setting.AutoSync;
                            App.UploadSyncInterval = Setting.UploadSyncInterval;
                            App.DownloadSyncInterval = Setting.DownloadSyncInterval;
                        }
                        else
                        {
                            // With no stored settings, the current ServerIP and AppName defaults
                            // are saved as the first row, along with fixed invoice, camera and
                            // sync defaults; Login uses the same defaults when it has to create
                            // the row.
                            Setting = new AppSetting();
                            App.AppName = AppName;
                            Setting.AppName = AppName;
                            App.ServerIP = ServerIP;
                            Setting.ServerIP = ServerIP;
                            Setting.InvoiceStartNum = 0;
                            Setting.InvoiceYear = DateTime.Now.Year;
                            Setting.InvoiceMonth = 1;
                            Setting.DefualtCameraIndex = 0;
                            Setting.AutoSync = true;
                            Setting.UploadSyncInterval = 1;
                            Setting.DownloadSyncInterval = 10; 
                            Context.AppSetting.Add(Setting);
                            Context.SaveChanges();
                        }


                        // The automatic sign-in runs only when a remembered user was found;
                        // otherwise the screen simply waits for a manual login.
                        if (User != null && (!string.IsNullOrEmpty(User.Token)))
                        {
                            // This overload passes the stored token instead of a password and
                            // returns a text result.
                            String Resualt = await AppAccount.SignIn(
                                 new LoginResultViewModel()
                                 {
                                     Token = User.Token,
                                     UserName = User.UserName,
                                     ID = User.GuidID,
                                     UserID = User.UserID,
                                     TokenExpire = User.TokenExpire,
                                 }
                                 , AppName, ServerIP);
                            // Success is detected by the result text containing "Success"; any
                            // other text shows the same error message Login uses for a null server
                            // result.
                            if (Resualt.Contains("Success"))
                            {
                                App.AppUserGuidID = User.GuidID;
                                App.UserName = User.UserName;
                                App.UserIsAuthenticated = true;
                                // Refreshing LastloginDate keeps this user first for the next
                                // automatic sign-in.
                                User.LastloginDate = DateTime.Now;
                                Context.SaveChanges();
                                IsSignin = true;
                                IsLoading = false;
                                App.UserToken = User.Token;
                                App.UserID = User.UserID;
                            }
                            else
                            {
                                IsLoading = false;
                                IsSignin = false;
                                ErrorMsg = "خطأ , لم يتم الإتصال بالخادم او الخدمة متوقفة حالياَ";
                            }
                        }
                        else
                        {
                            IsLoading = false;
                            IsSignin = false;
                        }
                    }

                }
                catch (Exception ex)
                {

                    // Any exception from the database or the server call is logged and leaves the
                    // screen idle and signed out; ErrorMsg is not set on this path.
                    Operation.AddSystemBug(ex, this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name, "ObroVan./*Lite*/", App.UserName);
                    IsLoading = false;
                    IsSignin = false;
                }
            });
        }
        /// <summary>
        /// Returns true only when the server issues a token. Every failure path clears IsLoading
        /// and IsSignin and sets ErrorMsg, and exceptions are logged and turned into false rather
        /// than rethrown.
        /// </summary>
        public async Task<bool> Login()
        {
            try
            {
                await ValidateAsync();
                IsLoading = true;

                using (ObroVanAlarmEntities Context = new ObroVanAlarmEntities())
                {
                    // A null result is treated as an unreachable server; otherwise the result
                    // carries the token, the user's IDs and the token expiry.
                    LoginResultViewModel LoginResult = await AppAccount.SignIn(UserName, myExtension.ConvertToUnsecureString(Password), RemmberMe, AppName, ServerIP);
                    switch (LoginResult)
                    {
                        case null:
                            IsSignin = IsLoading = false;
                            ErrorMsg = "خطأ , لم يتم الإتصال بالخادم او الخدمة متوقفة حالياَ";
                            return false;
                        // A token equal to "Error" is treated as a wrong user name or password.
                        case LoginResultViewModel l when(l != null && l.Token != "" && l.Token == "Error" ):
                            IsSignin = IsLoading = false;
                            ErrorMsg = "كلمة المرور او أسم المستخدم غير صحيح";
                            return false ;
                        // Any other non-empty token counts as a successful sign-in.
                        case LoginResultViewModel l when (l != null && l.Token != "" && l.Token != "Error"):
                            {
                                // Users are matched by GuidID; SingleOrDefault throws if two rows
                                // share a GuidID, and that exception lands in the catch.
                                AppUser User = Context.AppUser.Where(e => e.GuidID == LoginResult.ID).SingleOrDefault();
                                AppSetting Setting = Context.AppSetting.FirstOrDefault();
                                bool IsNew = false;
                                if (User == null)
                                {
                                    User = new AppUser();
                                    User.GuidID = LoginResult.ID;
                                    User.UserName = LoginResult.UserName;
                                    User.UserID = LoginResult.UserID;
                                    IsNew = true;
                                }
                                // An AppSettingID of 0 marks a row not yet in the database; such a
                                // row gets the same defaults as in the constructor and is added
                                // before saving.
                                if (Setting == null || Setting.AppSettingID == 0)
                                {
                                    Setting = new AppSetting();
                                    Setting.InvoiceStartNum = 0;
                                    Setting.InvoiceYear = DateTime.Now.Year;
                                    Setting.InvoiceMonth = 1;
                                    Setting.DefualtCameraIndex = 0;
                                    Setting.AutoSync = true;
                                    Setting.UploadSyncInterval = 1;
                                    Setting.DownloadSyncInterval = 10;
                                }
                                // TokenExpire.Value requires the result to carry an expiry;
                                // ConvertFromDateTimeOffset decides how its offset is mapped.
                                User.TokenExpire = ConvertFromDateTimeOffset(LoginResult.TokenExpire.Value);
                                // The token is stored only with RemmberMe. An empty token keeps
                                // the user out of the constructor's remembered list next time,
                                // while the expiry and login date are saved either way.
                                User.Token = RemmberMe ? LoginResult.Token : "";
                                User.LastloginDate = DateTime.Now;

                                // Whatever the user entered for AppName and ServerIP overwrites
                                // the stored settings, so the next start uses them.
                                App.AppName = Setting.AppName = AppName;
                                App.ServerIP = Setting.ServerIP = ServerIP;
                                if (Setting.AppSettingID == 0) Context.AppSetting.Add(Setting);
                                if (IsNew) Context.AppUser.Add(User);
                                // Saving happens before the App state is updated, so a failed save
                                // ends in the catch with the user still signed out.
                                await Context.SaveChangesAsync();
                                App.UserID = LoginResult.UserID;
                                App.AppUserGuidID = LoginResult.ID;
                                App.UserName = User.UserName;
                                App.UserIsAuthenticated = true;
                                App.PoSID = Setting.PoSID.HasValue ? Setting.PoSID.Value : 0;
                                App.LocationID = Setting.LocationID.HasValue ? Setting.LocationID.Value : 0;
                                App.AutoSync = Setting.AutoSync;
                                App.UploadSyncInterval = Setting.UploadSyncInterval;
                                App.DownloadSyncInterval = Setting.DownloadSyncInterval;
                                App.UserToken = LoginResult.Token;
                                IsLoading = false;
                                IsSignin = true;
                                return true;
                            }                            
                        // Reached by a result whose Token matches neither guard.
                        default:                        
                           IsSignin = IsLoading = false;
                           ErrorMsg = "خطأ";
                           return false;
                    }
                }
            }
            catch (Exception ex)
            {
                IsSignin = IsLoading = false;
                ErrorMsg = "حدث خطأ عند تسجيل الدخول";
                Operation.AddSystemBug(ex, this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name, "ObroVan.AssetTracking", App.UserName);
                return false;
            }
        }
        /// <summary>
        /// Signs in without the server, using only the account picked from LoginUserList;
        /// App.UserIsAuthenticated is set to false and no token is placed in App state.
        /// </summary>
        public async Task<bool> OffLinelogin()
        {
            try
            {
                IsLoading = true;
                 
                // Catches both a missing selection and the empty placeholder item; the dialog is
                // modal and blocks until it is closed.
                if (SelectedUser == null || string.IsNullOrEmpty(SelectedUser.Value))
                {
                    myMessageBox Message = new myMessageBox(false, "يجب إختيار مستخدم \n أو أن جميع المستخدمين انتهت صلاحيتهم"   );
                    Message.ShowDialog();
                    IsSignin = IsLoading = false;
                    return false;
                }
                using (ObroVanAlarmEntities Context = new ObroVanAlarmEntities())
                {
                    // The item's Value holds the user's GuidID as text, as set in the constructor;
                    // a malformed value throws here and is handled by the catch.
                    Guid tempUserGuidID = new Guid(SelectedUser.Value);
                    // The token expiry is not checked again here; the list was filtered when the
                    // screen was built.
                    AppUser User = await Context.AppUser.Where(e => e.GuidID == tempUserGuidID).SingleOrDefaultAsync();
                    IsLoading = false;
                    IsSignin = true;
                    App.AppUserGuidID = User.GuidID;
                    App.UserName = User.UserName;
                    App.UserIsAuthenticated = false ;
                    return true;
                }

            }
            catch (Exception ex)
            {
                IsSignin = IsLoading = false;
                Operation.AddSystemBug(ex, this.GetType().Name + "." + System.Reflection.MethodBase.GetCurrentMethod().Name, "ObroVan.AssetTracking", App.UserName);

                myMessageBox Message = new myMessageBox(false, "حدث خطأ عند تسجيل الدخول" );
                Message.ShowDialog();

                return false;
            }
        }
        /// <summary>
        /// Maps an offset-bearing expiry to a DateTime. Offset zero gives a UTC-kind value; an
        /// offset equal to the local zone's offset at that moment keeps the clock time and marks it
        /// Local; any other offset keeps the clock time with Unspecified kind. For example, 14:00
        /// +00:00 gives 14:00 Utc, 14:00 +03:00 on a +03:00 machine gives 14:00 Local, and 14:00
        /// +05:00 on that machine gives 14:00 Unspecified without conversion.
        /// </summary>
        static DateTime ConvertFromDateTimeOffset(DateTimeOffset dateTime)
        {
            if (dateTime.Offset.Equals(TimeSpan.Zero))
                return dateTime.UtcDateTime;
            else if (dateTime.Offset.Equals(TimeZoneInfo.Local.GetUtcOffset(dateTime.DateTime)))
                return DateTime.SpecifyKind(dateTime.DateTime, DateTimeKind.Local);
            else
                return dateTime.DateTime;
        }

        #endregion



        #region Signin 

        /// <summary>
        /// Raised directly by the property setters; the null check in each setter avoids a
        /// NullReferenceException when nothing has subscribed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for whatever name is given, with no check that such a property
        /// exists.
        /// </summary>
        public void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }

             
        }
        #endregion
    }
}
