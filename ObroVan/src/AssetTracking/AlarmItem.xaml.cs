using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace ObroVan.AssetTracking
{
	public class AlarmItem : UserControl, IComponentConnector
	{
		public static readonly DependencyProperty ShowAlarmProperty = DependencyProperty.Register("ShowAlarm", typeof(bool), typeof(AlarmItem), new UIPropertyMetadata(false, ShowAlarmCallback));

		internal VisualStateGroup VisualStateGroup;

		internal VisualState Normal;

		internal VisualState Show;

		internal VisualState Hiden;

		internal Grid grid;

		internal Image image21;

		internal Label label3;

		internal Label label_Copy15;

		internal System.Windows.Controls.Border border;

		internal StackPanel stack;

		internal System.Windows.Media.TranslateTransform transferCurreny;

		internal Canvas canvas;

		internal TextBlock txtKron;

		internal Label label_Copy16;

		internal Label label_Copy17;

		internal Label label_Copy18;

		internal Label label_Copy19;

		private bool _contentLoaded;

		public bool ShowAlarm
		{
			get
			{
				return bool.Parse(GetValue(ShowAlarmProperty).ToString());
			}
			set
			{
				SetValue(ShowAlarmProperty, value);
			}
		}

		public AlarmItem()
		{
			InitializeComponent();
		}

		private static void ShowAlarmCallback(DependencyObject source, DependencyPropertyChangedEventArgs e)
		{
			AlarmItem alarmItem = source as AlarmItem;
			if (alarmItem.ShowAlarm)
			{
				alarmItem.Visibility = Visibility.Visible;
				VisualStateManager.GoToState(alarmItem, "Show", useTransitions: true);
			}
			else
			{
				VisualStateManager.GoToState(alarmItem, "Hiden", useTransitions: true);
				alarmItem.Visibility = Visibility.Collapsed;
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Uri resourceLocator = new Uri("/AssetTracking;component/alarmitem.xaml", UriKind.Relative);
				Application.LoadComponent(this, resourceLocator);
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
			case 1:
				this.VisualStateGroup = (VisualStateGroup)target;
				break;
			case 2:
				this.Normal = (VisualState)target;
				break;
			case 3:
				this.Show = (VisualState)target;
				break;
			case 4:
				this.Hiden = (VisualState)target;
				break;
			case 5:
				this.grid = (Grid)target;
				break;
			case 6:
				this.image21 = (Image)target;
				break;
			case 7:
				this.label3 = (Label)target;
				break;
			case 8:
				this.label_Copy15 = (Label)target;
				break;
			case 9:
				this.border = (System.Windows.Controls.Border)target;
				break;
			case 10:
				this.stack = (StackPanel)target;
				break;
			case 11:
				this.transferCurreny = (System.Windows.Media.TranslateTransform)target;
				break;
			case 12:
				this.canvas = (Canvas)target;
				break;
			case 13:
				this.txtKron = (TextBlock)target;
				break;
			case 14:
				this.label_Copy16 = (Label)target;
				break;
			case 15:
				this.label_Copy17 = (Label)target;
				break;
			case 16:
				this.label_Copy18 = (Label)target;
				break;
			case 17:
				this.label_Copy19 = (Label)target;
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}
	}
}
