/*
 * Translates the texts and tooltips of a Windows Forms control tree, looking each translation up
 * through GetItemText by the name of a control, a tool strip item or a component field.
 * TranslateControl starts a recursive walk only when the base holds translations or has a father
 * translator. EnumControls applies SetComponentInfo to every control and descends into tool strip
 * items and menu items. For forms, user controls, toolbars and menus it also reflects over
 * instance fields, which reaches components that sit in no Controls collection. A ToolTip
 * component met during that field scan is handed back by ref and used for the control's children.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using DalteRia.Toolkit.UI;

namespace DalteRia.Toolkit.WF
{
    /// <summary>
    /// This class helps to translate texts in the controls by a theme
    /// </summary>
    public class ControlTextTranslator : ControlTextTranslatorBase, IControlTextTranslator
    {
        #region Constructors
        public ControlTextTranslator(params string[] arrTranslations)
            : base(arrTranslations) { }

        public ControlTextTranslator(Application app, params string[] arrAtomName)
            : base(app, arrAtomName) { }

        public ControlTextTranslator(Application app, string[] arrAtomName, ControlTextTranslator fatherTranslator)
            : base(app, arrAtomName, fatherTranslator) { }

        #endregion

        #region Methods



        /// <summary>
        /// Builds a child translator of the same runtime type as fatherTranslator when that type
        /// has a public (Application, string[], ControlTextTranslator) constructor, so a subclass's
        /// overrides carry down the chain. Otherwise, or when there is no father, a plain
        /// ControlTextTranslator is created.
        /// </summary>
        public static ControlTextTranslator CreateControlTextTranslator(Application app, string[] arrAtomName, ControlTextTranslator fatherTranslator)
        {
            if (fatherTranslator == null)
            {
                return new ControlTextTranslator(app, arrAtomName);
            }
            else
            {
                ConstructorInfo ctorInfo = fatherTranslator.GetType().
                                                    GetConstructor(new Type[] { typeof(Application), typeof(string[]), typeof(ControlTextTranslator) });

                if (ctorInfo == null)
                    return new ControlTextTranslator(app, arrAtomName, fatherTranslator);
                else
                    return ctorInfo.Invoke(new object[] { app, arrAtomName, fatherTranslator }) as ControlTextTranslator;
            }
        }

        /// <summary>
        /// Checks if the control contains some components
        /// including toolbar and menus
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        protected virtual bool IsObjectContainsComponent(object obj)
        {
            // Decides which controls get the reflective field scan in EnumControls; subclasses can
            // override it to add container types.
            if (obj is Form)
                return true;
            else if (obj is UserControl)
                return true;
            else if (obj is ToolBar)
                return true;
            else if (obj is MainMenu)
                return true;
            else if (obj is MenuStrip)
                return true;
            else if (obj is ToolStrip)
                return true;

            return false;
        }

        /// <summary>
        /// Tool strip and toolbar items hold their tooltip in a ToolTipText property, while a
        /// Control needs a ToolTip component to hold it; old-style MenuItem objects are left
        /// unchanged.
        /// </summary>
        protected virtual void SetTooltipText(object obj, string strTooltipText, ToolTip toolTip)
        {
            if (obj is ToolBarButton)
            {
                ((ToolBarButton)obj).ToolTipText = strTooltipText;
            }
            else if (obj is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)obj).ToolTipText = strTooltipText;
            }
            else if (obj is ToolStripItem)
            {
                ((ToolStripItem)obj).ToolTipText = strTooltipText;
            }
            else if (obj is MenuItem)
            {
                // Not supported
                return;
            }
            else if (obj is Control)
            {
                // When EnumComponents found no ToolTip, a new one is created here; it lives only
                // in this call's parameter, so each such control gets its own instance.
                if (toolTip == null)
                {
                    toolTip = new ToolTip();
                }
                toolTip.SetToolTip((Control)obj, strTooltipText);
            }
        }

        /// <summary>
        /// Sets Text on the first matching kind and returns; an object of any other type is left
        /// unchanged.
        /// </summary>
        protected virtual void SetText(object obj, string strItemText)
        {
            if (obj is Control)
            {
                ((Control)obj).Text = strItemText;
                return;
            }

            if (obj is MenuItem)
            {
                ((MenuItem)obj).Text = strItemText;
                return;
            }

            if (obj is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)obj).Text = strItemText;
                return;
            }

            if (obj is ToolStripItem)
            {
                ((ToolStripItem)obj).Text = strItemText;
                return;
            }

            if (obj is ToolBarButton)
            {
                ((ToolBarButton)obj).Text = strItemText;
                return;
            }

            if (obj is ColumnHeader)
            {
                ((ColumnHeader)obj).Text = strItemText;
                return;
            }
        }

        /// <summary>
        /// Looks up Text and Tooltip separately for strObjName. When a lookup returns null and the
        /// name starts with an underscore, it retries without that underscore; for example, field
        /// _btnSave is looked up first as _btnSave and then as btnSave. A null result from both
        /// lookups leaves the current value in place.
        /// </summary>
        protected virtual void SetComponentInfo(object obj, 
                                              string strObjName,
                                              ToolTip toolTip)
        {
            string strItemText;
            strItemText = GetItemText(strObjName, "Text");
            if (strItemText != null)
            {
                SetText(obj, strItemText);
            }
            else if (strObjName.StartsWith("_"))
            {
                // Substring(1) drops only the first underscore, so a name like __x retries as _x.
                strItemText = GetItemText(strObjName.Substring(1, strObjName.Length - 1), "Text");
                if (strItemText != null)
                {
                    SetText(obj, strItemText);
                }
            }

            strItemText = GetItemText(strObjName, "Tooltip");
            if (strItemText != null)
            {
                SetTooltipText(obj, strItemText, toolTip);
                return;
            }
            else
            {
                if (strObjName.StartsWith("_"))
                {
                    strItemText = GetItemText(strObjName.Substring(1, strObjName.Length - 1), "Tooltip");
                    if (strItemText != null)
                    {
                        SetTooltipText(obj, strItemText, toolTip);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the fields of owner's runtime type and then of each base type. Fields holding a
        /// ToolTip set toolTip, and other non-null values that are not Controls are translated by
        /// field name. Controls are skipped here because EnumControls reaches them through
        /// Controls.
        /// </summary>
        private void EnumComponents(Object owner, ref ToolTip toolTip)
        {

            Type tTmp = owner.GetType();


            while (tTmp != null)
            {
                // Compares the first six characters of the assembly name with System, ignoring
                // case; a match clears tTmp, which ends the loop, so framework base classes such
                // as Form are never scanned.
                if (String.Compare(tTmp.Assembly.GetName(false).Name,0, "System",0,6, true)==0)
                {
                    tTmp = null;
                }
                else
                {

                    // GetMembers lists every declared member, and the GetField lookup below drops
                    // those that have no field of that name.
                    MemberInfo[] memInfos = tTmp.GetMembers(
                                                 BindingFlags.DeclaredOnly |
                                                 BindingFlags.Instance |
                                                 BindingFlags.Public |
                                                 BindingFlags.NonPublic |
                                                 BindingFlags.GetField);

                    FieldInfo fieldInfo;
                    object component;

                    foreach (MemberInfo memInfo in memInfos)
                    {
                        fieldInfo = tTmp.GetField(memInfo.Name,
                                                  BindingFlags.Instance |
                                                  BindingFlags.Public |
                                                  BindingFlags.NonPublic);
                        if (fieldInfo != null)
                        {
                            component = fieldInfo.GetValue(owner);
                            if (component != null)
                            {
                                if (component is ToolTip)
                                {
                                    toolTip = component as ToolTip;
                                }
                                else if (!(component is Control))
                                {
                                    SetComponentInfo(component, fieldInfo.Name, toolTip);
                                }
                            }
                        }
                    }

                    tTmp = tTmp.BaseType;
                }
            }
        }

        /// <summary>
        /// Items are translated by their Name; menu items go through EnumToolStripMenuItems so that
        /// their drop-down items are reached as well.
        /// </summary>
        private void EnumToolStrip(ToolStrip toolStrip, ToolTip toolTip)
        {
            foreach (ToolStripItem control in toolStrip.Items)
            {
                if (control is ToolStripMenuItem)
                {
                    EnumToolStripMenuItems(control as ToolStripMenuItem, toolTip);
                }
                else if (control != null)
                {
                    SetComponentInfo(control, control.Name, toolTip);
                }
            }
        }

        /// <summary>
        /// Translates the menu item and then its drop-down items, depth first; drop-down entries
        /// that are not ToolStripMenuItem, such as separators, are skipped.
        /// </summary>
        private void EnumToolStripMenuItems(ToolStripMenuItem mnuItem, ToolTip toolTip)
        {
            SetComponentInfo(mnuItem, mnuItem.Name, toolTip);
            foreach (ToolStripItem item in mnuItem.DropDownItems)
            {
                if (item is ToolStripMenuItem)
                {
                    EnumToolStripMenuItems(item as ToolStripMenuItem, toolTip);
                }
            }
        }

        /// <summary>
        /// Order: ctl itself, then its tool strip items, then the fields of a component container,
        /// then each child control recursively. EnumComponents can replace toolTip, and the new
        /// value then reaches every child of ctl.
        /// </summary>
        private void EnumControls(Control ctl, ToolTip toolTip)
        {
            SetComponentInfo(ctl, ctl.Name, toolTip);
            
            if (ctl is ToolStrip)
            {
                EnumToolStrip(ctl as ToolStrip, toolTip);
            }

            if (IsObjectContainsComponent(ctl))
            {
                EnumComponents(ctl, ref toolTip);
            }

            foreach (Control ctltmp in ctl.Controls)
            {
                EnumControls(ctltmp, toolTip);
            }
        }


        public virtual void TranslateControl(Control ctl)
        {
            // With no translations in m_hash and no father translator there is nothing to look up,
            // so the walk is skipped.
            if (m_hash.Keys.Count != 0 || m_fatherTranslator != null)
            {
                EnumControls(ctl, null);
            }
        }

        /// <summary>
        /// Casts with as, so an argument that is not a Control reaches TranslateControl as null.
        /// </summary>
        void IControlTextTranslator.TranslateControl(object obj)
        {
            Control ctl = obj as Control;
            TranslateControl(ctl);
        }
        #endregion
    }
}
