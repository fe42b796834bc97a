/*
 * Keeps a radio button in step with one coded choice of a field, in both directions. The binding
 * made in the constructor is given DisplayField, which sets Checked from the field's value and,
 * when asked, Enabled and the field's visibility. Setting Checked raises OnCheckedChanged, so
 * m_bDisplaying marks those changes as coming from the field and keeps them from being written
 * back. A check made by the user commits the choice's code instead, and a refused commit shows the
 * field again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia.Toolkit.FldControlUtil;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// One choice (ChoiceIndex) of a field's choice list: checked while the field holds that
    /// choice's code, and checking it puts the code into the field. BindEnabled and BindVisible
    /// make it follow the field's protection and visibility.
    /// </summary>
    public class FldRadioButton : RadioButton, IFldControl
    {
        private readonly FldBinding m_binding;
        /// <summary>
        /// True only while DisplayField runs, so the CheckedChanged it causes is not taken for a
        /// user's choice.
        /// </summary>
        private bool m_bDisplaying;

        public FldRadioButton()
        {
            m_binding = new FldBinding(this, DisplayField);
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

        [DefaultValue(0)]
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
                string strCode = m_binding.GetChoiceCode(ChoiceIndex);
                // Unchecked when the choice index has no code or there is no current line, even if
                // the value would match.
                Checked = strCode != null && m_binding.HasLine && strCode == m_binding.GetValue(false);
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
            string strCode = m_binding.GetChoiceCode(ChoiceIndex);
            // Only the button that becomes checked commits; the sibling losing its check raises
            // this too but writes nothing. When the field refuses the code, DisplayField puts the
            // check back where the value says.
            if (!m_bDisplaying && Checked && strCode != null && !m_binding.Commit(strCode, false))
                DisplayField();
            base.OnCheckedChanged(e);
        }
    }
}
