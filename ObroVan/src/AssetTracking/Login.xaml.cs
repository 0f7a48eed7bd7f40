/*
 * Runs the sign-in window over a LoginModel cast from its DataContext. The click handlers ask the
 * model to validate, copy each field's validation messages into that field's TextBlock, and call
 * Login or OffLinelogin. The window then waits for the model's PropertyChanged. Once IsSignin
 * turns true, it opens MainWindow and closes itself. A non-empty ErrorMsg makes the error area
 * visible.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using ObroVan.AssetTracking.Model;
using ObroVan.AssetTracking.View;

namespace ObroVan.AssetTracking
{
    /// <summary>
    /// Interaction logic for Login.xaml: signs in, then opens the main window.
    /// </summary>
    public partial class Login : Window
    {
        private LoginModel Model
        {
            get { return (LoginModel)DataContext; }
        }

        public Login()
        {
            InitializeComponent();
            Model.PropertyChanged += Model_PropertyChanged;
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSignin" && Model.IsSignin)
            {
                // Queued rather than run inline, so the new window opens and this one closes after
                // the current property-change notification has returned.
                Dispatcher.InvokeAsync(() =>
                {
                    new MainWindow().Show();
                    Close();
                });
            }
            if (e.PropertyName == "ErrorMsg" && !string.IsNullOrEmpty(Model.ErrorMsg))
                Model.ShowErrorMsg = Visibility.Visible;
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            PasswordBox Box = (PasswordBox)sender;
            // An empty box gives null rather than a zero-length SecureString, so the model sees no
            // password at all.
            Model.Password = Box.SecurePassword.Length == 0 ? null : Box.SecurePassword;
        }

        private async void SignIn_Click(object sender, RoutedEventArgs e)
        {
            Model.ShowErrorMsg = Visibility.Collapsed;
            await Model.ValidateAsync();
            // Read after ValidateAsync has finished, so GetErrors reflects the current input. Each
            // flag is Visible only when its property has errors.
            Model.ShowValidateServerIp = ShowErrors("ServerIP", ServerIpError);
            Model.ShowValidateAppName = ShowErrors("AppName", AppNameError);
            Model.ShowValidateUserName = ShowErrors("UserName", UserNameError);
            Model.ShowValidatePassword = ShowErrors("Password", PasswordError);
            // Any field with errors stops the sign-in before Login is called.
            if (Model.HasErrors)
                return;
            await Model.Login();
        }

        private async void OffLine_Click(object sender, RoutedEventArgs e)
        {
            await Model.OffLinelogin();
        }

        /// <summary>
        /// Puts the property's validation messages into the target and tells whether to show it.
        /// </summary>
        private Visibility ShowErrors(string PropertyName, TextBlock Target)
        {
            IEnumerable<string> Errors = (IEnumerable<string>)Model.GetErrors(PropertyName);
            // Several messages for one property are joined one per line, so two errors "a" and "b"
            // give "a\nb".
            Target.Text = Errors == null ? "" : string.Join("\n", Errors);
            return Errors == null ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
