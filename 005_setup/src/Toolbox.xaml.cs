/*
 * Code-behind for the toolbox page; its one button passes the page's DataContext to
 * SetupLauncher.InstallToolboxOfVersion.
 */
using System.Windows.Controls;
using System.Windows;
using Microsoft.Win32;

namespace setup
{
    /// <summary>
    /// Interaction logic for Toolbox.xaml
    /// </summary>
    public partial class Toolbox : UserControl
    {
		public Toolbox()
		{
			InitializeComponent();
		}

		private void btnInstallToolbox_Click(object sender, RoutedEventArgs e)
		{
			SetupLauncher.InstallToolboxOfVersion(DataContext);
		}
	}
}
