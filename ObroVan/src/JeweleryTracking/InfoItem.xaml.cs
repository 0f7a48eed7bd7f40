using ObroVan.AssetTracking;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace ObroVan.JeweleryTracking
{
	public class InfoItem : UserControl, IComponentConnector
	{
		internal VisualStateGroup VisualStateGroup1;

		internal VisualState Normal;

		internal VisualState Show;

		internal VisualState Hidden;

		internal Grid grid1;

		internal Grid grid;

		internal Image image21;

		internal Label label3;

		internal Label label_Copy15;

		internal Label label_Copy16;

		internal Label label_Copy17;

		internal Label label_Copy19;

		private bool _contentLoaded;

		public InfoItem()
		{
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Uri resourceLocator = new Uri("/AssetTracking;component/infoitem.xaml", UriKind.Relative);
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
				this.Normal = (VisualState)target;
				break;
			case 3:
				this.Show = (VisualState)target;
				break;
			case 4:
				this.Hidden = (VisualState)target;
				break;
			case 5:
				this.grid1 = (Grid)target;
				break;
			case 6:
				this.grid = (Grid)target;
				break;
			case 7:
				this.image21 = (Image)target;
				break;
			case 8:
				this.label3 = (Label)target;
				break;
			case 9:
				this.label_Copy15 = (Label)target;
				break;
			case 10:
				this.label_Copy16 = (Label)target;
				break;
			case 11:
				this.label_Copy17 = (Label)target;
				break;
			case 12:
				this.label_Copy19 = (Label)target;
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}
	}
}
