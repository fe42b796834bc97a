// Stand-in for FirstFloor.ModernUI (see Presentation.cs): windows, dialogs, tabs and navigation.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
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
    /// <summary>
    /// Shows the page of a relative XAML URI, made at its first visit and kept for the next ones,
    /// telling the pages left and reached.
    /// </summary>
    internal class PageFrame : ContentControl
    {
        private readonly Dictionary<Uri, object> m_pages = new Dictionary<Uri, object>();

        public bool Navigate(Uri source)
        {
            var leaving = new NavigatingCancelEventArgs { Source = source };
            IContent current = Content as IContent;
            if (current != null)
            {
                current.OnNavigatingFrom(leaving);
                if (leaving.Cancel)
                    return false;
                current.OnNavigatedFrom(new NavigationEventArgs { Source = source, Content = current });
            }
            object page = null;
            // This stub loads the whole URI, fragment included, and never calls
            // OnFragmentNavigation; ModernUI's ModernFrame splits off a fragment and reports it to
            // the page through that method.
            if (source != null && !m_pages.TryGetValue(source, out page))
                m_pages[source] = page = Application.LoadComponent(source);
            Content = page;
            (page as IContent)?.OnNavigatedTo(new NavigationEventArgs { Source = source, Content = page });
            return true;
        }
    }

    /// <summary>
    /// The main window: a menu of its link groups, each opening its links, over the page of
    /// ContentSource; a link shows the page it names.
    /// </summary>
    public class ModernWindow : Window
    {
        private readonly PageFrame m_frame = new PageFrame();
        private Uri m_contentSource;

        public ModernWindow()
        {
            var style = new Style(typeof(MenuItem));
            style.Setters.Add(new Setter(ItemsControl.ItemsSourceProperty, new Binding("Links")));
            style.Setters.Add(new Setter(ItemsControl.DisplayMemberPathProperty, "DisplayName"));
            var menu = new Menu { ItemsSource = MenuLinkGroups, DisplayMemberPath = "DisplayName", ItemContainerStyle = style };
            menu.AddHandler(MenuItem.ClickEvent, new RoutedEventHandler((sender, e) =>
            {
                Link link = ((FrameworkElement)e.OriginalSource).DataContext as Link;
                if (link != null)
                    ContentSource = link.Source;
            }));
            var panel = new DockPanel();
            DockPanel.SetDock(menu, Dock.Top);
            panel.Children.Add(menu);
            panel.Children.Add(m_frame);
            Content = panel;
        }

        public LinkGroupCollection MenuLinkGroups { get; } = new LinkGroupCollection();

        public Uri ContentSource
        {
            get { return m_contentSource; }
            set
            {
                if (value != m_contentSource && m_frame.Navigate(value))
                    m_contentSource = value;
            }
        }
    }

    /// <summary>Message dialogs.</summary>
    public class ModernDialog : Window
    {
        public static MessageBoxResult ShowMessage(string text, string title, MessageBoxButton button)
        {
            // Shows a plain WPF MessageBox; ModernUI's ShowMessage shows a styled ModernDialog
            // with the chosen buttons.
            return MessageBox.Show(text, title, button);
        }
    }

    public enum TabLayout
    {
        Tab,
        List
    }

    /// <summary>
    /// Tabs: its links in a row (Tab) or a column (List) beside the page of SelectedSource; a link
    /// shows the page it names.
    /// </summary>
    public class ModernTab : ContentControl
    {
        private readonly ListBox m_lstLinks = new ListBox { DisplayMemberPath = "DisplayName", SelectedValuePath = "Source" };
        private readonly PageFrame m_frame = new PageFrame();
        private TabLayout m_layout;
        private Uri m_selectedSource;

        public ModernTab()
        {
            m_lstLinks.ItemsSource = Links;
            m_lstLinks.SelectionChanged += (sender, e) => SelectedSource = m_lstLinks.SelectedValue as Uri;
            var panel = new DockPanel();
            panel.Children.Add(m_lstLinks);
            panel.Children.Add(m_frame);
            Content = panel;
            Layout = TabLayout.Tab;
        }

        public TabLayout Layout
        {
            get { return m_layout; }
            set
            {
                m_layout = value;
                var row = new FrameworkElementFactory(typeof(StackPanel));
                row.SetValue(StackPanel.OrientationProperty, value == TabLayout.Tab ? Orientation.Horizontal : Orientation.Vertical);
                m_lstLinks.ItemsPanel = new ItemsPanelTemplate(row);
                DockPanel.SetDock(m_lstLinks, value == TabLayout.Tab ? Dock.Top : Dock.Left);
            }
        }

        public LinkCollection Links { get; } = new LinkCollection();

        public Uri SelectedSource
        {
            get { return m_selectedSource; }
            set
            {
                if (value != m_selectedSource && m_frame.Navigate(value))
                    m_selectedSource = value;
                m_lstLinks.SelectedValue = m_selectedSource;
            }
        }
    }
}
