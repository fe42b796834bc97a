/*
 * Translates DotNetBar items through the base translator's walk by overriding TranslateItem: a
 * BaseItem is looked up by its own Name, falling back to the name it was reached under, and its
 * sub items follow recursively; any other object goes to the base, and a Bar also passes each of
 * its items on.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DalteRia.Toolkit.Window.Ext
{
    /// <summary>
    /// A control text translator that also translates DotNetBar items: the items held in the
    /// window's fields and the items of its bars and their popups, each by its name.
    /// </summary>
    public class BarControlTextTranslator : ControlTextTranslator
    {
        public BarControlTextTranslator(Application app, params string[] arrAtomName)
            : base(app, arrAtomName)
        {
        }

        public BarControlTextTranslator(Application app, string[] arrAtomName, ControlTextTranslator fatherTranslator)
            : base(app, arrAtomName, fatherTranslator)
        {
        }

        /// <summary>
        /// A BaseItem never reaches the base lookup, so the "_" prefix fallback does not apply to
        /// it.
        /// </summary>
        protected override void TranslateItem(object obj, string strName, System.Windows.Forms.ToolTip toolTip)
        {
            BaseItem item = obj as BaseItem;
            if (item != null)
            {
                // The item's own Name wins; a field "_save" holding an item named "btnSave" looks
                // up "btnSave.Text".
                TranslateBarItem(item, string.IsNullOrEmpty(item.Name) ? strName : item.Name);
                return;
            }
            base.TranslateItem(obj, strName, toolTip);
            if (obj is Bar)
                foreach (BaseItem sub in ((Bar)obj).Items)
                    TranslateBarItem(sub, sub.Name);
        }

        private void TranslateBarItem(BaseItem item, string strName)
        {
            string strText = GetItemText(strName, "Text");
            if (strText != null)
                item.Text = strText;
            string strTip = GetItemText(strName, "Tooltip");
            if (strTip != null)
                item.Tooltip = strTip;
            // Recursion reaches popup items at any depth, each under its own name.
            foreach (BaseItem sub in item.SubItems)
                TranslateBarItem(sub, sub.Name);
        }
    }
}
