/*
 * Code-behind for an options page whose three buttons each pass the page's DataContext to a
 * SetupLauncher action: clean the toolbox cache, check for blocked files, or launch setup.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Shell;


namespace setup
{
    /// <summary>
    /// Interaction logic for Options.xaml
    /// </summary>
    public partial class Options : UserControl
    {
		public Options()
		{
			InitializeComponent();
		}

		private void btnCteanToolboxCache_Click(object sender, RoutedEventArgs e)
		{
			SetupLauncher.CleanToolboxCache(DataContext);
		}
		private void btnVerifyBlocked_Click(object sender, RoutedEventArgs e)
		{
			SetupLauncher.VerifyBlocked(DataContext);
		}
		private void btnLaunchSetup_Click(object sender, RoutedEventArgs e)
		{
			SetupLauncher.Launch(DataContext);
		}
	}
}
