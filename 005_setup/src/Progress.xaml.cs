/*
 * Shows setup output on a progress page and blocks navigation away while work runs. Static fields
 * tie background callers to the most recently built page. StartProgress navigates here and sets
 * the waiting flag, WriteLine appends text through the page's dispatcher, and StopProgress clears
 * the flag.
 */
using System;
using System.Windows.Controls;
using FirstFloor.ModernUI.Windows;
using FirstFloor.ModernUI.Windows.Controls;
using FirstFloor.ModernUI.Windows.Navigation;
using System.Windows;
using System.Windows.Threading;

namespace setup
{
    /// <summary>
    /// Interaction logic for Progress.xaml
    /// </summary>
    public partial class Progress : UserControl, IContent
    {
        /// <summary>
        /// Null until the first page is constructed, so WriteLine output sent before then is
        /// dropped.
        /// </summary>
        private static Progress m_progressCurrent = null;
        private static bool m_bWaiting = false;

		public Progress()
        {
            InitializeComponent();
            m_progressCurrent = this;

            // StartProgress sets the flag before navigation builds this page, so the constructor
            // applies it.
            if (m_bWaiting)
                SetWaitingState(true);
        }

        private void btnReturn_Click(object sender, RoutedEventArgs e)
        {
            ((ModernWindow)Application.Current.MainWindow).ContentSource = new Uri("UI/Setup.xaml", UriKind.Relative);
        }

        public static void WriteLine(String strMessage)
        {
            if (m_progressCurrent != null)
            {
                // Marshals the append to the UI thread so background code can write output; Invoke
                // waits for it to finish.
                m_progressCurrent.Dispatcher.Invoke(new Action(() =>
                    {
                        m_progressCurrent.txtOutput.Text += strMessage + "\r\n";
                        m_progressCurrent.scrollOutput.ScrollToEnd();
                    }));
            }
        }

        /// <summary>
        /// Touches the window without the dispatcher, so it must be called on the UI thread.
        /// </summary>
        static internal void StartProgress()
        {
            ModernWindow win = (ModernWindow)Application.Current.MainWindow;
            win.ContentSource = new Uri("UI/Progress.xaml", UriKind.Relative);
            m_bWaiting = true;
            if (m_progressCurrent != null)
                m_progressCurrent.SetWaitingState(true);
        }
        static internal void StopProgress()
        {
            m_bWaiting = false;
            // A page created later sees m_bWaiting as false, so only an existing page needs updating.
            if (m_progressCurrent != null)
                m_progressCurrent.Dispatcher.Invoke(new Action(()=>{ m_progressCurrent.SetWaitingState(false); }));
            
        }

        /// <summary>
        /// Entering the waiting state clears old output; leaving it re-enables Return and hides the
        /// bar but keeps the text.
        /// </summary>
        private void SetWaitingState(bool bWaiting)
        {
            if (bWaiting)
                txtOutput.Text = String.Empty;

            btnReturn.IsEnabled = !bWaiting;
            progressBar.Visibility = (bWaiting ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed);
        }

        // IContent interface
        public void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
            // Keeps the user on this page until StopProgress clears the flag.
            if (m_bWaiting)
                e.Cancel = true;
        }

        public void OnFragmentNavigation(FragmentNavigationEventArgs e)
        {
        }

        public void OnNavigatedFrom(NavigationEventArgs e)
        {
        }

        public void OnNavigatedTo(NavigationEventArgs e)
        {
        }
    }
}
