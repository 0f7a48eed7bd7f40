/*
 * Shows or hides a loading indicator from the ShowLoader property: true makes the control visible
 * and enters the "Loading" visual state, and false collapses it and enters "Normal". The default
 * is false and the callback runs only when the value changes, so setting false on a fresh control
 * does nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ObroVan.AssetTracking
{
    /// <summary>
    /// Interaction logic for _loaderView.xaml
    /// </summary>
    public partial class LoaderView : UserControl
    {
        #region Variables
        public static readonly DependencyProperty ShowLoaderProperty =
            DependencyProperty.Register("ShowLoader", typeof(bool), typeof(LoaderView), new UIPropertyMetadata(false, ShowLoaderCallBack));
        #endregion

        #region Property
        public bool ShowLoader
        {
            get { return Boolean.Parse(GetValue(ShowLoaderProperty).ToString()); }
            set { SetValue(ShowLoaderProperty, value); }
        }
        #endregion

        #region Constructors
        public LoaderView()
        {
            InitializeComponent();
        }
        #endregion

        static void ShowLoaderCallBack(DependencyObject source, DependencyPropertyChangedEventArgs e)
        {
            LoaderView _Target = source as LoaderView;
            if ((bool)e.NewValue)
            {
                _Target.Visibility = Visibility.Visible;
                VisualStateManager.GoToState(_Target, "Loading", true);
            }
            else
            {
                // Collapsed removes the control from layout as well as hiding it, unlike Hidden.
                _Target.Visibility = Visibility.Collapsed;
                VisualStateManager.GoToState(_Target, "Normal", true);
            }

            
        }
    }
}
