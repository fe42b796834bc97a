/*
 * A combo box bound through FldBinding. When the binding calls DisplayField, the items are
 * refilled from the field's choice list and the line's code is selected. A choice the user makes
 * commits that item's code, and a refused commit redisplays the field. m_bDisplaying keeps the
 * selection made during display from being committed back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia.Toolkit.FldControlUtil;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// A combo box listing the values of a field's choice list: it selects the current line's
    /// code, and choosing an item puts that item's code into the field. BindEnabled and
    /// BindVisible make it follow the field's protection and visibility.
    /// </summary>
    public class FldComboBox : ComboBox, IFldControl
    {
        private readonly FldBinding m_binding;
        private bool m_bDisplaying;
        /// <summary>
        /// Passed by ref to FillChoices on every display and used nowhere else here, so FillChoices
        /// can keep it from one display to the next.
        /// </summary>
        private string m_strList;

        public FldComboBox()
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string RowsetName
        {
            // It is read-only here and throws when FieldFullName is null.
            get { return FieldFullName.RowsetName; }
        }

        [DefaultValue(false)]
        public bool BindEnabled { get; set; }

        [DefaultValue(false)]
        public bool BindVisible { get; set; }

        private void DisplayField()
        {
            FieldDef fd = m_binding.FieldDef;
            if (fd == null)
                return;
            m_bDisplaying = true;
            try
            {
                m_binding.FillChoices(Items, ref m_strList);
                // Setting SelectedIndex raises OnSelectedIndexChanged. m_bDisplaying, set above,
                // stops that from writing the displayed code back into the field.
                SelectedIndex = m_binding.GetChoiceIndex();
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

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // An index of -1 (nothing chosen, or the items cleared) commits nothing.
            if (!m_bDisplaying && SelectedIndex >= 0 && !m_binding.Commit(m_binding.GetChoiceCode(SelectedIndex), false))
                DisplayField();
            base.OnSelectedIndexChanged(e);
        }
    }
}
