using System.Windows.Forms;

namespace DalteRia.Framework.Window
{
    /// <summary>The panel a tab shows (its Tag holds the where clause its list was read with).</summary>
    public class TabControlPanelExt : Panel
    {
    }
}
