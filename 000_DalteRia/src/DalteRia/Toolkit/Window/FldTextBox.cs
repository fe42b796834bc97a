/*
 * Binds a text box to a field through FldBinding. DisplayField writes the value, MaxLength,
 * visibility and read-only state into the box, and typed text is written back only when the box is
 * validated or through the PendingEdit delegate. m_bEdited records whether the text was typed
 * since it was last shown, so an untouched box never rewrites the field. m_bDisplaying keeps the
 * text set by DisplayField from counting as an edit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia.Toolkit.FldControlUtil;

namespace DalteRia.Toolkit.Window
{
    /// <summary>
    /// A text box bound to a field: it shows the current line's value and puts the text typed in
    /// it back into the field when it is validated. BindVisible and BindReadOnly make it follow
    /// the field's visibility and protection.
    /// </summary>
    public class FldTextBox : TextBox, IFldControl
    {
        private readonly FldBinding m_binding;
        private bool m_bDisplaying;
        /// <summary>
        /// Set by user text changes; cleared after each display and after each accepted commit.
        /// </summary>
        private bool m_bEdited;

        public FldTextBox()
        {
            m_binding = new FldBinding(this, DisplayField);
            // Hands CommitEdit to the binding as PendingEdit, so typed text can be committed
            // outside OnValidating too.
            m_binding.PendingEdit = CommitEdit;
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

        [DefaultValue(false)]
        public bool BindVisible { get; set; }

        [DefaultValue(false)]
        public bool BindReadOnly { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FieldDef FieldDef
        {
            get { return m_binding.FieldDef; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Field Field
        {
            get { return m_binding.Field; }
        }

        private void DisplayField()
        {
            FieldDef fd = FieldDef;
            if (fd == null)
                return;
            m_bDisplaying = true;
            try
            {
                Text = m_binding.GetValue(true);
                m_bEdited = false;
                // A MaxSize of 0 or less leaves MaxLength as it was.
                if (fd.MaxSize > 0)
                    MaxLength = fd.MaxSize;
                if (BindVisible)
                    m_binding.ShowVisible();
                if (BindReadOnly)
                    ReadOnly = !fd.IsSelectable || !m_binding.HasLine;
            }
            finally
            {
                m_bDisplaying = false;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!m_bDisplaying)
                m_bEdited = true;
            base.OnTextChanged(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            FldBinding.ValidChar(m_binding, e);
            base.OnKeyPress(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // Refused text cancels validation, so focus stays in the box with the typed text still
            // shown.
            if (!CommitEdit())
                e.Cancel = true;
            base.OnValidating(e);
        }

        /// <summary>Writes the text typed to the field; false when the field refused it.</summary>
        private bool CommitEdit()
        {
            // A read-only box never commits, even with the edit flag set; true is returned so
            // validation goes on.
            if (m_bEdited && !ReadOnly)
            {
                if (!m_binding.Commit(Text, true))
                    return false;
                m_bEdited = false;
            }
            return true;
        }
    }
}
