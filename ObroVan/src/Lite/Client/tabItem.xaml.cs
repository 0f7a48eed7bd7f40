using ObroVan.AssetTracking;
using Microsoft.Expression.Interactivity.Media;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace ObroVan.Lite.Client
{
	public class tabItem : UserControl, IComponentConnector
	{
		private Brush _SlectedTextColor;

		private Brush _SlectedBackColor;

		private Brush _TextColor;

		private Brush _BackColor;

		private bool _IsSelected;

		private bool _Selected;

		internal tabItem TabItem;

		internal PlaySoundAction PlaySoundAction_OnMouseEnter;

		internal PlaySoundAction PlaySoundAction_OnMouseClick;

		internal VisualStateGroup VisualStateGroup;

		internal VisualState MouseHover_Selected;

		internal VisualState MouseHover_UnSelected;

		internal VisualState MouseLeave;

		internal VisualState MouseClick;

		internal EasingColorKeyFrame ColorAnimation_SelectedColor_End;

		internal ColorAnimationUsingKeyFrames ColorAnimation_SelectedBackColor;

		internal EasingColorKeyFrame ColorAnimation_SelectedBackColor_End;

		internal System.Windows.Controls.Border border;

		internal TextBlock label_Text;

		internal System.Windows.Shapes.Path path;

		private bool _contentLoaded;

		public int ServiceID { get; set; }

		public Brush SlectedTextColor
		{
			get
			{
				return _SlectedTextColor;
			}
			set
			{
				_SlectedTextColor = value;
			}
		}

		public Brush SlectedBackColor
		{
			get
			{
				return _SlectedBackColor;
			}
			set
			{
				_SlectedBackColor = value;
			}
		}

		public Brush TextColor
		{
			get
			{
				return _TextColor;
			}
			set
			{
				_TextColor = label_Text.Foreground = value;
			}
		}

		public Brush BackColor
		{
			get
			{
				return _BackColor;
			}
			set
			{
				_BackColor = label_Text.Background = value;
			}
		}

		public string Text
		{
			get
			{
				return label_Text.Text.ToString();
			}
			set
			{
				label_Text.Text = value;
			}
		}

		public bool IsSelected
		{
			get
			{
				return _IsSelected;
			}
			set
			{
				_IsSelected = value;
			}
		}

		public bool Selected
		{
			get
			{
				return _Selected;
			}
			set
			{
				if (_Selected == false && value == true)
				{
					ColorAnimation_SelectedBackColor_End.Value = (SlectedBackColor as System.Windows.Media.SolidColorBrush).Color;
					ColorAnimation_SelectedColor_End.Value = (SlectedTextColor as System.Windows.Media.SolidColorBrush).Color;
					VisualStateManager.GoToState(this, "MouseClick", useTransitions: true);
					if (this.TabItemSelected != null)
					{
						this.TabItemSelected(this, new EventArgs());
					}
				}
				else if (value == false)
				{
					VisualStateManager.GoToState(this, "MouseLeave", useTransitions: true);
				}
				_Selected = _IsSelected = value;
			}
		}

		public event EventHandler TabItemSelected;

		public tabItem()
		{
			InitializeComponent();
		}

		private void label_Text_MouseEnter(object sender, MouseEventArgs e)
		{
			if (!IsSelected)
			{
				VisualStateManager.GoToState(this, "MouseHover_UnSelected", useTransitions: true);
			}
		}

		private void label_Text_MouseLeave(object sender, MouseEventArgs e)
		{
			if (!IsSelected)
			{
				VisualStateManager.GoToState(this, "MouseLeave", useTransitions: true);
			}
		}

		private void label_Text_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (!IsSelected)
			{
				ColorAnimation_SelectedBackColor_End.Value = (SlectedBackColor as System.Windows.Media.SolidColorBrush).Color;
				ColorAnimation_SelectedColor_End.Value = (SlectedTextColor as System.Windows.Media.SolidColorBrush).Color;
				VisualStateManager.GoToState(this, "MouseClick", useTransitions: true);
				IsSelected = true;
			}
		}

		private void TabItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
		}

		private void TabItem_MouseEnter(object sender, MouseEventArgs e)
		{
		}

		private void TabItem_MouseLeave(object sender, MouseEventArgs e)
		{
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Uri resourceLocator = new Uri("/AssetTracking;component/usercontrol/tabitem.xaml", UriKind.Relative);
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
				TabItem = (tabItem)target;
				break;
			case 2:
				this.PlaySoundAction_OnMouseEnter = (PlaySoundAction)target;
				break;
			case 3:
				this.PlaySoundAction_OnMouseClick = (PlaySoundAction)target;
				break;
			case 4:
				this.VisualStateGroup = (VisualStateGroup)target;
				break;
			case 5:
				this.MouseHover_Selected = (VisualState)target;
				break;
			case 6:
				this.MouseHover_UnSelected = (VisualState)target;
				break;
			case 7:
				this.MouseLeave = (VisualState)target;
				break;
			case 8:
				this.MouseClick = (VisualState)target;
				break;
			case 9:
				ColorAnimation_SelectedColor_End = (EasingColorKeyFrame)target;
				break;
			case 10:
				ColorAnimation_SelectedBackColor = (ColorAnimationUsingKeyFrames)target;
				break;
			case 11:
				ColorAnimation_SelectedBackColor_End = (EasingColorKeyFrame)target;
				break;
			case 12:
				border = (System.Windows.Controls.Border)target;
				break;
			case 13:
				label_Text = (TextBlock)target;
				label_Text.MouseEnter += label_Text_MouseEnter;
				label_Text.MouseLeave += label_Text_MouseLeave;
				label_Text.MouseLeftButtonDown += label_Text_MouseLeftButtonDown;
				break;
			case 14:
				path = (System.Windows.Shapes.Path)target;
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}
	}
}
