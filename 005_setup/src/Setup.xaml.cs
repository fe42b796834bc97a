/*
 * Builds the setup page's view model from the App's InitialVSList and InitialKey, then opens the
 * toolbox tab first when ShowToolboxConfig is set, otherwise the options tab.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Microsoft.Win32;

namespace setup
{
    /// <summary>
    /// Interaction logic for Setup.xaml
    /// </summary>
    public partial class Setup : UserControl
    {
        public Setup()
        {
            InitializeComponent();

            // initial data binding
            App app = Application.Current as App;
            DataContext = new SetupViewModel(app.InitialVSList, app.InitialKey);

            // initial tab
            tabSetup.SelectedSource = new Uri(app.ShowToolboxConfig ? "UI/Toolbox.xaml" : "UI/Options.xaml", UriKind.Relative);
        }
    }
}
