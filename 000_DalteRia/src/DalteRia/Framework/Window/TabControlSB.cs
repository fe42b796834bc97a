namespace DalteRia.Framework.Window
{
    /// <summary>The tabs of a window's selection buffers: the first one lists the tree node's items, each other one a search's results.</summary>
    public class TabControlSB : TabControlExt
    {
    }
}
