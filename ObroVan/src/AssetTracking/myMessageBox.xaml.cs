using System.Windows;

namespace ObroVan.AssetTracking
{
    /// <summary>
    /// Modal message: with IsQuestion true it asks, and ShowDialog() is true on yes and false on no;
    /// with false it informs, with one OK button.
    /// </summary>
    public partial class myMessageBox : Window
    {
        public myMessageBox(bool IsQuestion, string Message)
        {
            InitializeComponent();
            MessageText.Text = Message;
            if (!IsQuestion)
            {
                YesButton.Content = "موافق";
                NoButton.Visibility = Visibility.Collapsed;
            }
        }

        private void YesButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void NoButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
