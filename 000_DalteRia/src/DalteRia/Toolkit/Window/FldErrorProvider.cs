using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia.Toolkit.FldControlUtil;

namespace DalteRia.Toolkit.Window
{
    /// <summary>Shows the error of a field beside the control bound to it.</summary>
    public class FldErrorProvider : ErrorProvider
    {
        private readonly List<Control> m_controls = new List<Control>();

        public FldErrorProvider()
        {
        }

        public FldErrorProvider(IContainer container)
            : base(container)
        {
        }

        /// <summary>Shows the text beside the first control under ctlContainer bound to the field (beside ctlContainer when none is).</summary>
        public void AddError(Control ctlContainer, FieldDef fldDef, string strText)
        {
            Control ctl = FindFieldControl(ctlContainer, fldDef) ?? ctlContainer;
            if (ctl == null)
                return;
            // beside the control where its container shows the icon, else before it (a narrow dialog would cut it)
            if (ctl.Parent != null && ctl.Right + GetIconPadding(ctl) + Icon.Width > ctl.Parent.ClientSize.Width)
                SetIconAlignment(ctl, ErrorIconAlignment.MiddleLeft);
            SetError(ctl, strText);
            m_controls.Add(ctl);
        }

        /// <summary>Clears the errors shown.</summary>
        public void Reset()
        {
            foreach (Control ctl in m_controls)
                SetError(ctl, string.Empty);
            m_controls.Clear();
        }

        private static Control FindFieldControl(Control ctlContainer, FieldDef fldDef)
        {
            if (ctlContainer == null || fldDef == null)
                return null;
            foreach (Control ctl in ctlContainer.Controls)
            {
                if ((ctl is DalteRiaField && ((DalteRiaField)ctl).FieldDef == fldDef)
                    || (ctl is IFldControl && !(ctl is Label) && fldDef.RowsetDef != null && ((IFldControl)ctl).FieldFullName != null
                        && ((IFldControl)ctl).FieldFullName.RowsetName == fldDef.RowsetDef.Name && ((IFldControl)ctl).FieldFullName.FieldName == fldDef.Name))
                    return ctl;
                Control found = FindFieldControl(ctl, fldDef);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
