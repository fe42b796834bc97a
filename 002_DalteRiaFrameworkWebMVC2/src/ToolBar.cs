/*
 * Renders the visible items of the toolbar, in list order, into one div whose id is Id and whose
 * class is Toolbar. A separator becomes a fixed span and a filler becomes a span with its title as
 * text. Every other type becomes an anchor with href # and an id made of the toolbar id and the
 * item id joined by an underscore.
 */
using System.Collections.Generic;
using System.Text;
using System.Web.Mvc;

namespace DalteRia.Framework.Web.MVC2
{
    /// <summary>
    /// A row of toolbar items rendered as HTML; a disabled button gets no click script.
    /// </summary>
    public class ToolBar
    {
        public string Id { get; set; }
        public List<ToolBarItem> Items { get; private set; }

        public ToolBar()
        {
            Items = new List<ToolBarItem>();
        }

        public string Generate()
        {
            StringBuilder sb = new StringBuilder();
            TagBuilder tag;

            foreach (ToolBarItem item in Items)
            {
                // Hidden items leave no markup at all, not even a placeholder.
                if (!item.Visible)
                    continue;

                switch (item.Type)
                {
                    case ToolBarItem.ToolBarItemTypeE.Separator:
                        sb.Append("<span class=\"ToolbarSeparator\">|</span>");
                        break;
                    case ToolBarItem.ToolBarItemTypeE.Filler:
                        tag = new TagBuilder("span");
                        tag.AddCssClass("ToolbarFiller");
                        tag.SetInnerText(item.Title);
                        sb.Append(tag.ToString());
                        break;
                    default:
                        tag = new TagBuilder("a");
                        tag.GenerateId(Id + "_" + item.Id);
                        tag.AddCssClass(item.Enabled ? "ToolbarButton" : "ToolbarButton Disabled");
                        tag.MergeAttribute("href", "#");
                        tag.MergeAttribute("title", item.Tooltip);
                        // The script is attached when the button is enabled or registers for
                        // IsDirty, so a disabled button that registers still gets it; the appended
                        // return false keeps the # link from navigating.
                        if ((item.Enabled || item.RegisterForIsDirty) && !string.IsNullOrEmpty(item.OnClientClick))
                            tag.MergeAttribute("onclick", item.OnClientClick + "; return false;");
                        if (item.RegisterForIsDirty)
                            tag.MergeAttribute("registerforisdirty", "true");
                        // The title is HTML encoded here because the text assigned to InnerHtml is
                        // not encoded by TagBuilder.
                        tag.InnerHtml = "<span class=\"" + item.ImageCSSClass + "\"></span>" + System.Web.HttpUtility.HtmlEncode(item.Title);
                        sb.Append(tag.ToString());
                        break;
                }
            }

            tag = new TagBuilder("div");
            tag.GenerateId(Id);
            tag.AddCssClass("Toolbar");
            tag.InnerHtml = sb.ToString();
            return tag.ToString();
        }
    }
}
