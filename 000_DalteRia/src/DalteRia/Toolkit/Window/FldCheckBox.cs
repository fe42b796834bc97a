using System;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia.Toolkit.FldControlUtil;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// A check box bound to a field. With a ChoiceIndex it stands for that choice of the field's
    /// choice list in a multiple choice value ("A,B"), or for a bit of a whole number field whose
    /// choice is a power of two ("1056" holds "32"); without one the field is a flag ("1"/"0").
    /// BindEnabled and BindVisible make it follow the field's protection and visibility.
    /// </summary>
    public class FldCheckBox : CheckBox, IFldControl
    {
        private readonly FldBinding m_binding;
        private bool m_bDisplaying;

        public FldCheckBox()
        {
            m_binding = new FldBinding(this, DisplayField);
            ChoiceIndex = -1;
        }

        public FldFullName FieldFullName
        {
            get { return m_binding.FieldFullName; }
            set { m_binding.FieldFullName = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Application Application
        {
            get { return m_binding.Application; }
        }

        [DefaultValue(-1)]
        public int ChoiceIndex { get; set; }

        [DefaultValue(false)]
        public bool BindEnabled { get; set; }

        [DefaultValue(false)]
        public bool BindVisible { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FieldDef FieldDef
        {
            get { return m_binding.FieldDef; }
        }

        private void DisplayField()
        {
            FieldDef fd = FieldDef;
            if (fd == null)
                return;
            m_bDisplaying = true;
            try
            {
                Checked = FldBinding.HasChoice(fd, m_binding.GetValue(false), m_binding.GetChoiceCode(ChoiceIndex));
                if (BindEnabled)
                    Enabled = fd.IsSelectable && m_binding.HasLine;
                if (BindVisible)
                    m_binding.ShowVisible();
            }
            finally
            {
                m_bDisplaying = false;
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (!m_bDisplaying && m_binding.HasLine)
            {
                string strValue = FldBinding.SetChoice(FieldDef, m_binding.GetValue(false), m_binding.GetChoiceCode(ChoiceIndex), Checked);
                if (!m_binding.Commit(strValue, false))
                    DisplayField();
            }
            base.OnCheckedChanged(e);
        }
    }
}
