using System.Xml;

namespace DalteRia.Toolkit.Window
{
    /// <summary>A window or control whose layout and settings are kept in a configuration file.</summary>
    public interface IUIConfiguration
    {
        void LoadState(UIConfigurationHelper helper, XmlNode node);
        void SaveState(UIConfigurationHelper helper, XmlNode node);
    }
}
