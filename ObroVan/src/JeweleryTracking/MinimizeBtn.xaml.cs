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

namespace ObroVan.JeweleryTracking
{
	public class MinimizeBtn : UserControl, IComponentConnector
	{
		internal Label label2;

		private bool _contentLoaded;

		public event EventHandler MinimumButtonClick;

		public MinimizeBtn()
		{
			InitializeComponent();
		}

		private void label2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			MinimumButtonClick?.Invoke(this, new EventArgs());
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Uri resourceLocator = new Uri("/AssetTracking;component/minimizebtn.xaml", UriKind.Relative);
				Application.LoadComponent(this, resourceLocator);
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			if (connectionId != 1)
			{
				_contentLoaded = true;
				return;
			}
			label2 = (Label)target;
			label2.MouseLeftButtonDown += label2_MouseLeftButtonDown;
		}
	}
}
