/*
 * A tab header control: releasing the left mouse button on its label marks it selected, switches
 * it to the "Selected" visual state and raises hTabItemSelected so a container can react. Setting
 * IsSelected false returns it to the "Normal" state; nothing here deselects the tab again after a
 * click.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ObroVan.AssetTracking {
    /// <summary>
    /// Interaction logic for hTabItem.xaml
    /// </summary>
    public partial class hTabItem : UserControl {

        public event EventHandler hTabItemSelected;

        /// <summary>
        /// Starts false, the default for bool.
        /// </summary>
        private bool _IsSelected = new bool();
        public bool IsSelected {
            get { return _IsSelected; }
            set {
                _IsSelected = value;
                if (!_IsSelected)
                    VisualStateManager.GoToState(this, "Normal", true);
                else
                    VisualStateManager.GoToState(this, "Selected", true);
            }
        }

        public string Text {
            get { return label.Content.ToString(); }
            set { label.Content = value; }
        }

        public string TabName { get; set; }

        public bool ShowSeparator {
            get { return Path_Separator.Visibility == Visibility.Visible; }
            set {
                if (value)
                    Path_Separator.Visibility = Visibility.Visible;
                else
                    Path_Separator.Visibility = Visibility.Hidden;
            }
        }

        public hTabItem() {
            InitializeComponent();
        }

        private void label_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {

        }
        private void MouseClickStoryboard_Completed(object sender, EventArgs e) {
           
        }
        private void label_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Selection happens on button release, and the state is set before the event fires so
            // handlers already see IsSelected as true.
            IsSelected = true;
            // The event is raised only when at least one handler is attached.
            if (hTabItemSelected != null) {
                hTabItemSelected(this, new EventArgs());
            }

        }


    }
}
