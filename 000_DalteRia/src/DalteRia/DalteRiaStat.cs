/*
 * Shows the caption of one field in a docked label that cuts long text with an ellipsis. Its
 * FldBinding is given DisplayField, which takes the caption from the binding for AtomName and
 * AtomType. DisplayField then lets the binding show the field's required state by RequiredMode,
 * and its visibility.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia.Toolkit;
using DalteRia.Toolkit.FldControlUtil;

namespace DalteRia
{
    /// <summary>
    /// The caption of a field named by RowsetName and FieldName: the text of the atom AtomName
    /// when one is given, else the field's prompt, in the required style when the field needs a
    /// value (RequiredMode).
    /// </summary>
    public partial class DalteRiaStat : UserControl
    {
        private readonly FldBinding m_binding;
        private readonly Label m_label;
        private HorizontalAlignment m_eTextAlign;

        public DalteRiaStat()
        {
            // The label exists before the binding is made, since DisplayField writes to it.
            m_label = new Label();
            m_label.Dock = DockStyle.Fill;
            m_label.TextAlign = ContentAlignment.MiddleLeft;
            m_label.AutoEllipsis = true;
            Controls.Add(m_label);
            m_binding = new FldBinding(this, DisplayField);
            // Captions are read as Message atoms unless AtomType is set otherwise.
            AtomType = AtomType.Message;
        }

        public string RowsetName
        {
            get { return m_binding.FieldFullName.RowsetName; }
            set { m_binding.FieldFullName = new FldFullName(value, m_binding.FieldFullName.FieldName); }
        }

        public string FieldName
        {
            get { return m_binding.FieldFullName.FieldName; }
            set { m_binding.FieldFullName = new FldFullName(m_binding.FieldFullName.RowsetName, value); }
        }

        /// <summary>The atom whose text is the caption (none: the field's prompt).</summary>
        [DefaultValue(null)]
        public string AtomName { get; set; }

        public AtomType AtomType { get; set; }

        public CtlType ControlType { get; set; }

        [DefaultValue(false)]
        public bool Prefix { get; set; }

        [DefaultValue(RequiredModeE.AutomaticByAction)]
        public RequiredModeE RequiredMode { get; set; }

        [DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment TextAlign
        {
            get { return m_eTextAlign; }
            set
            {
                m_eTextAlign = value;
                // The label's text stays vertically centred and only its horizontal position
                // follows, with Center giving MiddleCenter.
                m_label.TextAlign = value == HorizontalAlignment.Right ? ContentAlignment.MiddleRight
                    : value == HorizontalAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return m_label.Text; }
            set { m_label.Text = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Application Application
        {
            get { return m_binding.Application; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FieldDef FieldDef
        {
            get { return m_binding.FieldDef; }
        }

        private void DisplayField()
        {
            string strCaption = m_binding.GetCaption(AtomName, AtomType);
            // A null caption keeps the text already shown, such as one set through Text.
            if (strCaption != null)
                Text = strCaption;
            m_binding.ShowRequired((int)RequiredMode);
            m_binding.ShowVisible();
        }

        // The framework's RequiredModeE enum.
        public enum RequiredModeE
        {
            /// <summary>
            /// These numbers are what ShowRequired receives from DisplayField; AutomaticByAction is
            /// the default.
            /// </summary>
            AutomaticByAction = 0,
            ALWAYS_REQUIRED = 1,
            NotRequired = 2
        }
    }
}
