// Stand-in for FirstFloor.ModernUI (see Presentation.cs): windows, dialogs, tabs and navigation.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using FirstFloor.ModernUI.Presentation;
using FirstFloor.ModernUI.Windows.Navigation;

namespace FirstFloor.ModernUI.Windows
{
    /// <summary>A page told of its navigation; OnNavigatingFrom may cancel leaving it.</summary>
    public interface IContent
    {
        void OnFragmentNavigation(FragmentNavigationEventArgs e);
        void OnNavigatedFrom(NavigationEventArgs e);
        void OnNavigatedTo(NavigationEventArgs e);
        void OnNavigatingFrom(NavigatingCancelEventArgs e);
    }
}

namespace FirstFloor.ModernUI.Windows.Navigation
{
    public class FragmentNavigationEventArgs : EventArgs
    {
        public string Fragment { get; set; }
    }

    public class NavigationEventArgs : EventArgs
    {
        public Uri Source { get; set; }
        public object Content { get; set; }
    }

    public class NavigatingCancelEventArgs : EventArgs
    {
        public Uri Source { get; set; }
        public bool Cancel { get; set; }
    }
}

namespace FirstFloor.ModernUI.Windows.Controls
{
    /// <summary>Loads the page of a relative XAML URI, telling the pages left and reached.</summary>
    internal static class Navigator
    {
        public static bool Navigate(ContentControl host, Uri source)
        {
            var leaving = new NavigatingCancelEventArgs { Source = source };
            IContent current = host.Content as IContent;
            if (current != null)
            {
                current.OnNavigatingFrom(leaving);
                if (leaving.Cancel)
                    return false;
                current.OnNavigatedFrom(new NavigationEventArgs { Source = source, Content = current });
            }
            host.Content = source == null ? null : Application.LoadComponent(source);
            (host.Content as IContent)?.OnNavigatedTo(new NavigationEventArgs { Source = source, Content = host.Content });
            return true;
        }
    }

    /// <summary>The main window: a menu of link groups over the page of ContentSource.</summary>
    public class ModernWindow : Window
    {
        private Uri m_contentSource;

        public LinkGroupCollection MenuLinkGroups { get; } = new LinkGroupCollection();

        public Uri ContentSource
        {
            get { return m_contentSource; }
            set
            {
                if (Navigator.Navigate(this, value))
                    m_contentSource = value;
            }
        }
    }

    /// <summary>Message dialogs.</summary>
    public class ModernDialog : Window
    {
        public static MessageBoxResult ShowMessage(string text, string title, MessageBoxButton button)
        {
            return MessageBox.Show(text, title, button);
        }
    }

    public enum TabLayout
    {
        Tab,
        List
    }

    /// <summary>Tabs: one link a tab, showing the page of SelectedSource.</summary>
    public class ModernTab : ContentControl
    {
        private Uri m_selectedSource;

        public TabLayout Layout { get; set; }

        public LinkCollection Links { get; } = new LinkCollection();

        public Uri SelectedSource
        {
            get { return m_selectedSource; }
            set
            {
                if (Navigator.Navigate(this, value))
                    m_selectedSource = value;
            }
        }
    }
}
