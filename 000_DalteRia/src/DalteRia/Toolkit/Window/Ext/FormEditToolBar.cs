using System.Windows.Forms;

namespace DalteRia.Toolkit.Window.Ext
{
    /// <summary>The tool bar of a form editor (alignment and layout buttons the editor adds).</summary>
    public class FormEditToolBar : ToolBar
    {
    }
}
