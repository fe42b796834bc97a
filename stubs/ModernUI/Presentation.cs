// Stand-in for FirstFloor.ModernUI (Modern UI for WPF), which no registry serves: the called
// members only, on plain WPF. The XAML namespace http://firstfloorsoftware.com/ModernUI maps here.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://firstfloorsoftware.com/ModernUI", "FirstFloor.ModernUI.Presentation")]
[assembly: XmlnsDefinition("http://firstfloorsoftware.com/ModernUI", "FirstFloor.ModernUI.Windows.Controls")]

namespace FirstFloor.ModernUI.Presentation
{
    /// <summary>Base of the view models: raises PropertyChanged.</summary>
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>A navigation link: a name and the page it shows.</summary>
    public class Link : NotifyPropertyChanged
    {
        public string DisplayName { get; set; }
        public Uri Source { get; set; }
    }

    public class LinkCollection : ObservableCollection<Link>
    {
    }

    /// <summary>A named group of links, shown as the window's menu.</summary>
    [ContentProperty("Links")]
    public class LinkGroup : NotifyPropertyChanged
    {
        private string m_strDisplayName;

        public string DisplayName
        {
            get { return m_strDisplayName; }
            set { m_strDisplayName = value; OnPropertyChanged("DisplayName"); }
        }

        public LinkCollection Links { get; } = new LinkCollection();
    }

    public class LinkGroupCollection : ObservableCollection<LinkGroup>
    {
    }
}
