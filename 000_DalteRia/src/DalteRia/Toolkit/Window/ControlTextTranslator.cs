using System;
using System.Reflection;
using System.Windows.Forms;
using DalteRia.Toolkit.UI;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// Sets the texts and tooltips of a window from its translation atoms ("item.Text=...",
    /// "item.Tooltip=..."): the window, each control by name, the items of its tool strips and the
    /// components the window holds in its fields (menu items, columns, tool bar buttons...).
    /// </summary>
    public class ControlTextTranslator : ControlTextTranslatorBase, IControlTextTranslator
    {
        public ControlTextTranslator(Application app, params string[] arrAtomName)
            : base(app, arrAtomName)
        {
        }

        public ControlTextTranslator(Application app, string[] arrAtomName, ControlTextTranslator fatherTranslator)
            : base(app, arrAtomName, fatherTranslator)
        {
        }

        public virtual void TranslateControl(Control ctl)
        {
            if (ctl == null || (m_hash.Count == 0 && m_fatherTranslator == null))
                return;
            ToolTip toolTip = null;
            TranslateTree(ctl, ref toolTip);
        }

        void IControlTextTranslator.TranslateControl(object obj)
        {
            TranslateControl(obj as Control);
        }

        private void TranslateTree(Control ctl, ref ToolTip toolTip)
        {
            TranslateItem(ctl, ctl.Name, toolTip);
            if (ctl is ToolStrip)
                foreach (ToolStripItem item in ((ToolStrip)ctl).Items)
                    TranslateStripItem(item, toolTip);
            if (ctl is Form || ctl is UserControl)
                TranslateFields(ctl, ref toolTip);
            foreach (Control child in ctl.Controls)
                TranslateTree(child, ref toolTip);
        }

        private void TranslateStripItem(ToolStripItem item, ToolTip toolTip)
        {
            TranslateItem(item, item.Name, toolTip);
            if (item is ToolStripDropDownItem)
                foreach (ToolStripItem sub in ((ToolStripDropDownItem)item).DropDownItems)
                    TranslateStripItem(sub, toolTip);
        }

        /// <summary>
        /// The components held in the fields of the window's own classes (those outside the
        /// System assemblies), each by its field's name; a ToolTip field shows the tooltips of
        /// the controls.
        /// </summary>
        private void TranslateFields(Control owner, ref ToolTip toolTip)
        {
            for (Type t = owner.GetType(); t != null && !t.Assembly.GetName().Name.StartsWith("System", StringComparison.OrdinalIgnoreCase); t = t.BaseType)
            {
                foreach (FieldInfo fi in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    object component = fi.GetValue(owner);
                    if (component is ToolTip)
                        toolTip = (ToolTip)component;
                    else if (component != null && !(component is Control))
                        TranslateItem(component, fi.Name, toolTip);
                }
            }
        }

        /// <summary>Sets the text and tooltip of an item found under its name (or its name without a leading "_").</summary>
        protected virtual void TranslateItem(object obj, string strName, ToolTip toolTip)
        {
            if (string.IsNullOrEmpty(strName))
                return;
            string strText = GetItemText(strName, "Text") ?? (strName.StartsWith("_") ? GetItemText(strName.Substring(1), "Text") : null);
            if (strText != null)
                SetText(obj, strText);
            string strTip = GetItemText(strName, "Tooltip") ?? (strName.StartsWith("_") ? GetItemText(strName.Substring(1), "Tooltip") : null);
            if (strTip != null)
                SetTooltip(obj, strTip, toolTip);
        }

        protected virtual void SetText(object obj, string strText)
        {
            if (obj is Control)
                ((Control)obj).Text = strText;
            else if (obj is MenuItem)
                ((MenuItem)obj).Text = strText;
            else if (obj is ToolStripItem)
                ((ToolStripItem)obj).Text = strText;
            else if (obj is ToolBarButton)
                ((ToolBarButton)obj).Text = strText;
            else if (obj is ColumnHeader)
                ((ColumnHeader)obj).Text = strText;
        }

        protected virtual void SetTooltip(object obj, string strTip, ToolTip toolTip)
        {
            if (obj is ToolStripItem)
                ((ToolStripItem)obj).ToolTipText = strTip;
            else if (obj is ToolBarButton)
                ((ToolBarButton)obj).ToolTipText = strTip;
            else if (obj is Control && toolTip != null)
                toolTip.SetToolTip((Control)obj, strTip);
        }
    }
}
