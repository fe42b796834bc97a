/*
 * Builds the main setup window and puts a version number into the title link group. It lets the
 * user move the window by dragging anywhere with the left mouse button.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FirstFloor.ModernUI.Presentation;
using FirstFloor.ModernUI.Windows.Controls;

namespace setup
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : ModernWindow
	{
		public MainWindow()
		{
			this.InitializeComponent();

			lnkGrpMain.DisplayName = string.Format(setup.Properties.Resources.Title, DalteRia.Version.SDVERNUM / 100);
		}

		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			this.DragMove();
		}
	}
}
