/*
 * Animates a swipe across the panel through visual states driven by the SwipeScreen property: true
 * enters "Swiping" and false enters "Normal". When the swipe-out storyboard ends, the panel waits
 * two seconds and enters "SwipeIN". When the SwipeIN or Swiping storyboard ends, SwipeScreen is
 * set back to false, which runs the callback again and returns the panel to "Normal".
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace ObroVan.AssetTracking
{
    /// <summary>
    /// Interaction logic for AlarmPanel.xaml
    /// </summary>
    public partial class AlarmPanel : UserControl
    {
        #region Variables
        public static readonly DependencyProperty SwipeScreenProperty =
            DependencyProperty.Register("SwipeScreen", typeof(bool), typeof(AlarmPanel), new UIPropertyMetadata(false, SwipeScreenCallback));
        #endregion

        #region Property
        public bool SwipeScreen
        {
            // The stored value is always a boxed bool, so the parse round trip returns it
            // unchanged.
            get { return Boolean.Parse(GetValue(SwipeScreenProperty).ToString()); }
            set { SetValue(SwipeScreenProperty, value); }
        }
        #endregion

        #region Constructors

        public AlarmPanel()
        {
            InitializeComponent();
        }

        #endregion

        static void SwipeScreenCallback(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            AlarmPanel _Target = source as AlarmPanel;
            if (_Target.SwipeScreen)
                VisualStateManager.GoToState(_Target, "Swiping", true);
            else
                VisualStateManager.GoToState(_Target, "Normal", true);
        }

        private async void SwipeOutStoryboard_Completed(object sender, EventArgs e)
        {
            // The pause does not block the UI thread, and the code after it resumes there for
            // GoToState.
            await Task.Delay(2000);
            VisualStateManager.GoToState(this, "SwipeIN", true);
        }

        private void SwipeINStoryboard_Completed(object sender, EventArgs e)
        {
            SwipeScreen = false;
        }

        private void SwipingStoryboard_Completed(object sender, EventArgs e)
        {
            SwipeScreen = false;
        }
    }
}
