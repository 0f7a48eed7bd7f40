using ObroVan.Lite;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace ObroVan.AssetTracking
{
	public class CloseButtonControl : UserControl, IComponentConnector
	{
		internal VisualStateGroup VisualStateGroup1;

		internal VisualState MouseOverClose;

		internal VisualState NormalClose;

		internal Border border1;

		internal Label label2;

		private bool _contentLoaded;

		public event EventHandler CloseButtonClick;

		public CloseButtonControl()
		{
			InitializeComponent();
		}

		private void label2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			CloseButtonClick?.Invoke(this, new EventArgs());
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Uri resourceLocator = new Uri("/AssetTracking;component/closebuttoncontrol.xaml", UriKind.Relative);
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
				this.VisualStateGroup1 = (VisualStateGroup)target;
				break;
			case 2:
				this.MouseOverClose = (VisualState)target;
				break;
			case 3:
				this.NormalClose = (VisualState)target;
				break;
			case 4:
				this.border1 = (Border)target;
				break;
			case 5:
				this.label2 = (Label)target;
				this.label2.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.label2_MouseLeftButtonDown);
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}
	}
}
