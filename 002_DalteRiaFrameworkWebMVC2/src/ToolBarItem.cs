namespace DalteRia.Framework.Web.MVC2
{
    /// <summary>
    /// One item of a ToolBar: a command button, a separator or a filler text.
    /// </summary>
    public class ToolBarItem
    {
        public enum ToolBarItemTypeE { CommandButton, Separator, Filler }

        public string Id { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public string ImageCSSClass { get; set; }
        public string Title { get; set; }
        public string Tooltip { get; set; }
        public ToolBarItemTypeE Type { get; set; }
        public string OnClientClick { get; set; }
        /// <summary>
        /// The client script enables the item while the page holds unsaved changes.
        /// </summary>
        public bool RegisterForIsDirty { get; set; }

        public static ToolBarItem CreateSeperator()
        {
            return new ToolBarItem() { Id = string.Empty, Type = ToolBarItemTypeE.Separator, Visible = true };
        }

        public static ToolBarItem CreateFiller(string strText)
        {
            return new ToolBarItem() { Id = string.Empty, Title = strText, Type = ToolBarItemTypeE.Filler, Visible = true };
        }
    }
}
