/*
 * Shows one field of a rowset line in whichever WinForms control its type calls for and writes the
 * user's answers back. An FldBinding ties the control to its field: it holds the field definition
 * and current line, is given DisplayField to redraw, and takes answers through Commit.
 * EnsureControl rebuilds the inner control whenever the effective type changes, ApplyLook copies
 * the look properties onto it, and the inner control's events commit through the binding,
 * redrawing the field when the binding refuses a value. The m_bDisplaying flag keeps events raised
 * while the code fills the control from counting as answers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia.Toolkit;
using DalteRia.Toolkit.FldControlUtil;

namespace DalteRia
{
    /// <summary>
    /// The input control of a field named by RowsetName and FieldName. It holds the control its
    /// type asks for (ControlType, else the field definition's control type): a text box, a
    /// fixed text, a combo box or list box of the field's choice list, a check box, radio buttons
    /// or a check box list. It shows the current line's value of the definition's active rowset,
    /// puts the user's answer back into the field once validated, and follows the field's
    /// visibility and protection.
    /// </summary>
    public class DalteRiaField : UserControl
    {
        private readonly FldBinding m_binding;
        private Control m_ctl;
        /// <summary>
        /// No control type has the value -1, so the first EnsureControl always builds a control.
        /// </summary>
        private CtlType m_eBuilt = (CtlType)(-1);
        /// <summary>
        /// True while the code itself fills the control; change events then neither commit nor mark
        /// an edit.
        /// </summary>
        private bool m_bDisplaying;
        /// <summary>
        /// Set when text is typed after the last display or commit; only then does CommitEdit write
        /// the text to the field.
        /// </summary>
        private bool m_bEdited;
        /// <summary>
        /// The choice list text last loaded into the control, so the control is refilled only when
        /// the list changes; null forces a refill.
        /// </summary>
        private string m_strList;
        private CtlType m_eControlType;
        private ComboBoxStyle m_eComboBoxStyle = ComboBoxStyle.DropDownList;
        private int m_iDropDownWidth;
        private int m_iMaxDropDownItems = 8;
        private ScrollBars m_eScrollBars;
        private bool m_bMultiline;
        private HorizontalAlignment m_eTextAlign;
        private bool m_bHideSelection = true;
        private BorderStyle m_eBorderStyle = BorderStyle.Fixed3D;

        public event EventHandler SelectedIndexChanged;

        public DalteRiaField()
        {
            // The binding is given DisplayField to redraw the control and CommitEdit to flush
            // typed text not yet written.
            m_binding = new FldBinding(this, DisplayField);
            m_binding.PendingEdit = CommitEdit;
        }

        #region Binding
        public string RowsetName
        {
            get { return m_binding.FieldFullName.RowsetName; }
            // Each setter keeps the other half of the full name, so RowsetName and FieldName may
            // be set in either order.
            set { m_binding.FieldFullName = new FldFullName(value, m_binding.FieldFullName.FieldName); }
        }

        public string FieldName
        {
            get { return m_binding.FieldFullName.FieldName; }
            set { m_binding.FieldFullName = new FldFullName(m_binding.FieldFullName.RowsetName, value); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FieldDef FieldDef
        {
            get { return m_binding.FieldDef; }
        }

        /// <summary>The kind of control shown; NoControl takes the field definition's.</summary>
        [DefaultValue(CtlType.NoControl)]
        public CtlType ControlType
        {
            get { return m_eControlType; }
            // Before the handle exists nothing is redrawn, and the new type takes effect when the
            // control is next built.
            set { m_eControlType = value; if (IsHandleCreated) DisplayField(); }
        }
        #endregion

        #region Look
        [DefaultValue(ComboBoxStyle.DropDownList)]
        public ComboBoxStyle ComboBoxStyle
        {
            get { return m_eComboBoxStyle; }
            // Each look setter only restyles the current inner control; a control built later gets
            // the same look through EnsureControl.
            set { m_eComboBoxStyle = value; ApplyLook(); }
        }

        [DefaultValue(0)]
        public int DropDownWidth
        {
            get { return m_iDropDownWidth; }
            set { m_iDropDownWidth = value; ApplyLook(); }
        }

        [DefaultValue(8)]
        public int MaxDropDownItems
        {
            get { return m_iMaxDropDownItems; }
            set { m_iMaxDropDownItems = value; ApplyLook(); }
        }

        [DefaultValue(ScrollBars.None)]
        public ScrollBars ScrollBars
        {
            get { return m_eScrollBars; }
            set { m_eScrollBars = value; ApplyLook(); }
        }

        [DefaultValue(false)]
        public bool Multiline
        {
            get { return m_bMultiline; }
            set { m_bMultiline = value; ApplyLook(); }
        }

        [DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment TextAlign
        {
            get { return m_eTextAlign; }
            set { m_eTextAlign = value; ApplyLook(); }
        }

        [DefaultValue(true)]
        public bool HideSelection
        {
            get { return m_bHideSelection; }
            set { m_bHideSelection = value; ApplyLook(); }
        }

        /// <summary>The border of the text box shown (the field control itself has none).</summary>
        [DefaultValue(BorderStyle.Fixed3D)]
        public new BorderStyle BorderStyle
        {
            get { return m_eBorderStyle; }
            set { m_eBorderStyle = value; ApplyLook(); }
        }

        /// <summary>A check box shows its text on the left of the box.</summary>
        [DefaultValue(false)]
        public bool LeftText { get; set; }

        [DefaultValue(false)]
        public bool AutoHScroll { get; set; }

        [DefaultValue(false)]
        public bool AutoVScroll { get; set; }

        [DefaultValue(false)]
        public bool AutoComplete { get; set; }

        [DefaultValue(false)]
        public bool AutoDropDown { get; set; }

        [DefaultValue(Placement.Default)]
        public Placement Placement { get; set; }
        #endregion

        #region Value
        /// <summary>The index in the field's choice list of the choice shown (-1 when none).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get
            {
                // Building first makes the index follow a type change. A radio panel gives the
                // first checked button's position, and a text box, label or check box gives the
                // binding's choice index of the value.
                EnsureControl();
                if (m_ctl is ListControl)
                    return ((ListControl)m_ctl).SelectedIndex;
                if (m_ctl is FlowLayoutPanel)
                {
                    for (int i = 0; i < m_ctl.Controls.Count; i++)
                        if (((RadioButton)m_ctl.Controls[i]).Checked)
                            return i;
                    return -1;
                }
                return m_binding.GetChoiceIndex();
            }
            set
            {
                EnsureControl();
                // The refill runs with m_bDisplaying set, so the list change fires no commit; it
                // is skipped when a display is already under way.
                if (m_ctl is ListControl && !m_bDisplaying)
                {
                    // the field's choice list may have been read again since it was shown
                    m_bDisplaying = true;
                    m_binding.FillChoices(m_ctl is ComboBox ? (System.Collections.IList)((ComboBox)m_ctl).Items : ((ListBox)m_ctl).Items, ref m_strList);
                    m_bDisplaying = false;
                }
                int iCount = m_ctl is ComboBox ? ((ComboBox)m_ctl).Items.Count : m_ctl is ListBox ? ((ListBox)m_ctl).Items.Count : 0;
                // Setting a list's index or checking a radio button raises its change event
                // outside a display, so the choice is committed to the field as a user's pick
                // would be. An index of -1 clears a list's selection, and radio indexes out of
                // range are ignored.
                if (m_ctl is ListControl && value < iCount)
                    ((ListControl)m_ctl).SelectedIndex = value;
                else if (m_ctl is FlowLayoutPanel && value >= 0 && value < m_ctl.Controls.Count)
                    ((RadioButton)m_ctl.Controls[value]).Checked = true;
            }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                // A field never shown (hidden, so without a handle) still reads as its field's value.
                if (m_ctl == null)
                    return FieldDef != null && m_binding.HasLine ? m_binding.GetValue(true) : base.Text;
                return m_ctl.Text;
            }
            set
            {
                if (m_ctl == null)
                    base.Text = value;
                else
                    m_ctl.Text = value;
                // a text the program sets is the field's answer at once (a dialog's work rowset gets its line)
                if (FieldDef != null && !m_binding.HasLine)
                    FieldDef.ExtValue = value;
                // Writing the inner text marks an edit; a commit the field accepts clears that
                // mark, so leaving the control does not write the text again.
                if (m_binding.Commit(value, true))
                    m_bEdited = false;
            }
        }
        #endregion

        /// <summary>The control type shown: the one set, else the field definition's, else a text box; a one-line edit of a field with a choice list is a combo box of it.</summary>
        private CtlType EffectiveType
        {
            get
            {
                FieldDef fd = FieldDef;
                // Example: with no ControlType set, a one-line edit field with a choice list gives
                // IndependentComboBox; with no field definition the control is a text box.
                CtlType eType = m_eControlType != CtlType.NoControl ? m_eControlType
                    : fd != null && fd.ControlType != CtlType.NoControl ? fd.ControlType : CtlType.SINGLE_LINE_EDIT;
                return eType == CtlType.SINGLE_LINE_EDIT && fd != null && fd.IsChoiceAvailable ? CtlType.IndependentComboBox : eType;
            }
        }

        /// <summary>Builds the control the type asks for, when it changed.</summary>
        private void EnsureControl()
        {
            CtlType eType = EffectiveType;
            if (eType == m_eBuilt)
                return;
            // The old control is removed and disposed, and m_strList is cleared, so the new
            // control is filled from scratch.
            if (m_ctl != null)
            {
                Controls.Remove(m_ctl);
                m_ctl.Dispose();
            }
            m_eBuilt = eType;
            m_strList = null;
            switch (eType)
            {
                case CtlType.StaticText:
                    m_ctl = new Label { TextAlign = ContentAlignment.MiddleLeft };
                    break;
                case CtlType.IndependentComboBox:
                    m_ctl = new ComboBox();
                    ((ComboBox)m_ctl).SelectedIndexChanged += OnInnerSelectedIndexChanged;
                    // a combo one may type in (DropDown) writes the text typed as a text box does
                    m_ctl.TextChanged += OnInnerTextChanged;
                    m_ctl.KeyPress += OnInnerKeyPress;
                    // A refused commit cancels validation, so focus stays on the combo until its
                    // text is accepted.
                    m_ctl.Validating += (s, e) => { if (!CommitEdit()) e.Cancel = true; };
                    break;
                case CtlType.ChoiceScrollList:
                    m_ctl = new ListBox { IntegralHeight = false };
                    ((ListBox)m_ctl).SelectedIndexChanged += OnInnerSelectedIndexChanged;
                    break;
                case CtlType.edMultiSelectListBox:
                    m_ctl = new CheckedListBox { IntegralHeight = false, CheckOnClick = true };
                    ((CheckedListBox)m_ctl).SelectedIndexChanged += OnInnerSelectedIndexChanged;
                    ((CheckedListBox)m_ctl).ItemCheck += OnInnerItemCheck;
                    break;
                case CtlType.CheckBox:
                    m_ctl = new CheckBox();
                    ((CheckBox)m_ctl).CheckedChanged += OnInnerCheckedChanged;
                    break;
                case CtlType.RadioButton:
                    // The panel starts empty; DisplayRadioButtons adds one button per choice.
                    m_ctl = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false };
                    break;
                default:
                    // Every other kind, such as input mask and date time, is shown as a text box.
                    m_ctl = new TextBox();
                    m_ctl.TextChanged += OnInnerTextChanged;
                    m_ctl.KeyPress += OnInnerKeyPress;
                    // the text box left (or validated with its form) writes the answer as the field does
                    m_ctl.Validating += (s, e) => { if (!CommitEdit()) e.Cancel = true; };
                    break;
            }
            // The inner control's clicks and text changes are raised again as this control's own
            // events, so handlers on the field see them.
            m_ctl.Dock = DockStyle.Fill;
            m_ctl.Click += (s, e) => OnClick(e);
            m_ctl.DoubleClick += (s, e) => OnDoubleClick(e);
            m_ctl.TextChanged += (s, e) => OnTextChanged(e);
            // ApplyLook runs before Controls.Add, so the new control starts with the look
            // properties already set.
            ApplyLook();
            Controls.Add(m_ctl);
        }

        private void ApplyLook()
        {
            TextBox txt = m_ctl as TextBox;
            ComboBox cbx = m_ctl as ComboBox;
            if (txt != null)
            {
                txt.Multiline = m_bMultiline;
                txt.ScrollBars = m_eScrollBars;
                txt.TextAlign = m_eTextAlign;
                txt.HideSelection = m_bHideSelection;
                txt.BorderStyle = m_eBorderStyle;
            }
            else if (cbx != null)
            {
                cbx.DropDownStyle = m_eComboBoxStyle;
                // A MaxDropDownItems of zero or below is raised to 1, and a DropDownWidth of 0
                // leaves the combo's own width.
                cbx.MaxDropDownItems = Math.Max(1, m_iMaxDropDownItems);
                if (m_iDropDownWidth > 0)
                    cbx.DropDownWidth = m_iDropDownWidth;
            }
            else if (m_ctl is CheckBox)
            {
                ((CheckBox)m_ctl).CheckAlign = LeftText ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }

        /// <summary>Shows the current line's value and the field's visibility and protection.</summary>
        private void DisplayField()
        {
            // Without a field definition only the control is built. The display flag set below is
            // reset in finally even if the binding throws, so later user events are not ignored.
            EnsureControl();
            FieldDef fd = FieldDef;
            if (fd == null)
                return;
            m_bDisplaying = true;
            try
            {
                // Editing needs both a selectable field and a current line; otherwise the text box
                // is read-only and the other controls are disabled.
                bool bEditable = fd.IsSelectable && m_binding.HasLine;
                if (m_ctl is TextBox)
                {
                    TextBox txt = (TextBox)m_ctl;
                    txt.Text = m_binding.GetValue(true);
                    txt.ReadOnly = !bEditable;
                    // MaxLength changes only when the field has a positive MaxSize.
                    if (fd.MaxSize > 0)
                        txt.MaxLength = fd.MaxSize;
                    m_bEdited = false;
                }
                else if (m_ctl is Label)
                {
                    m_ctl.Text = m_binding.GetValue(true);
                }
                else if (m_ctl is CheckBox)
                {
                    // The box shows the prompt as its text. It is checked when the value equals
                    // the choice code at index 1, or "1" when there is no such code; with codes N
                    // and Y, a value of Y checks it.
                    m_ctl.Text = fd.Prompt;
                    ((CheckBox)m_ctl).Checked = m_binding.GetValue(false) == (m_binding.GetChoiceCode(1) ?? "1");
                    m_ctl.Enabled = bEditable;
                }
                else if (m_ctl is FlowLayoutPanel)
                {
                    DisplayRadioButtons();
                    m_ctl.Enabled = bEditable;
                }
                else
                {
                    ListControl lst = (ListControl)m_ctl;
                    // The list is refilled only when the choice list text changed, and the
                    // selection then follows the value's choice index, which is -1 when none
                    // matches.
                    m_binding.FillChoices(m_ctl is ComboBox ? (System.Collections.IList)((ComboBox)m_ctl).Items : ((ListBox)m_ctl).Items, ref m_strList);
                    lst.SelectedIndex = m_binding.GetChoiceIndex();
                    // A combo one may type in, whose value matches no choice, shows the value
                    // itself as its text.
                    if (IsTypedCombo)
                    {
                        m_ctl.Text = m_binding.GetValue(true);
                        m_bEdited = false;
                    }
                    if (m_ctl is CheckedListBox)
                    {
                        CheckedListBox clb = (CheckedListBox)m_ctl;
                        // For a multi-choice field, each item is checked when its code is among
                        // the value's codes.
                        string strValue = m_binding.GetValue(false);
                        for (int i = 0; i < clb.Items.Count; i++)
                            clb.SetItemChecked(i, !IsMultiChoice || FldBinding.HasChoice(strValue, m_binding.GetChoiceCode(i)));
                    }
                    m_ctl.Enabled = bEditable;
                }
                m_binding.ShowVisible();
            }
            finally
            {
                m_bDisplaying = false;
            }
        }

        /// <summary>One radio button per choice of the field's choice list; the field's value is checked.</summary>
        private void DisplayRadioButtons()
        {
            FieldDef fd = FieldDef;
            ChoiceList cl = fd.ChoiceList;
            string strList = cl == null ? "" : cl.List;
            // Buttons are rebuilt only when the choice list text changes; with no choice list the
            // text is empty and the panel has no buttons.
            if (strList != m_strList)
            {
                m_strList = strList;
                m_ctl.Controls.Clear();
                for (int i = 0; cl != null && i < cl.Count; i++)
                {
                    RadioButton rb = new RadioButton { Text = cl.GetDesc(i), AutoSize = true };
                    rb.CheckedChanged += OnInnerCheckedChanged;
                    m_ctl.Controls.Add(rb);
                }
            }
            // Checking runs inside DisplayField's display flag, so these changes commit nothing;
            // an index of -1 leaves every button unchecked.
            int iChoice = m_binding.GetChoiceIndex();
            for (int i = 0; i < m_ctl.Controls.Count; i++)
                ((RadioButton)m_ctl.Controls[i]).Checked = i == iChoice;
        }

        #region Answer
        private void OnInnerTextChanged(object sender, EventArgs e)
        {
            if (!m_bDisplaying)
                m_bEdited = true;
        }

        private void OnInnerKeyPress(object sender, KeyPressEventArgs e)
        {
            // The binding's ValidChar sees each key typed before it reaches the text.
            FldBinding.ValidChar(m_binding, e);
        }

        /// <summary>The answer left is in the field before the control's Leave handlers run.</summary>
        protected override void OnLeave(EventArgs e)
        {
            CommitEdit();
            base.OnLeave(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            // A refused answer cancels validation, keeping focus on the field.
            if (!CommitEdit())
                e.Cancel = true;
            base.OnValidating(e);
        }

        /// <summary>Writes the text typed to the field; false when the field refused it.</summary>
        private bool CommitEdit()
        {
            // Only typed text is written here: a read-only text box, or a combo showing a picked
            // choice, writes nothing, because picks commit through the selection events. Nothing
            // to write counts as success. After a refusal m_bEdited stays set, so the next leave
            // or validation tries again.
            if (m_bEdited && ((m_ctl is TextBox && !((TextBox)m_ctl).ReadOnly) || IsTypedCombo))
            {
                if (!m_binding.Commit(m_ctl.Text, true))
                    return false;
                m_bEdited = false;
            }
            return true;
        }

        /// <summary>A combo one may type in that shows a value none of its choices holds.</summary>
        private bool IsTypedCombo
        {
            // Example: a DropDown combo with "abc" typed, matching no item, has index -1 and
            // counts as typed; once an item is picked it does not.
            get { ComboBox cbx = m_ctl as ComboBox; return cbx != null && cbx.DropDownStyle != ComboBoxStyle.DropDownList && cbx.SelectedIndex < 0; }
        }

        private void OnInnerSelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bDisplaying)
                return;
            int iIndex = ((ListControl)m_ctl).SelectedIndex;
            // The chosen item's code is committed at once, and a refused code redraws the field to
            // restore its value. Multi-choice fields commit through ItemCheck instead, and the
            // event is also raised for a cleared selection.
            if (iIndex >= 0 && !IsMultiChoice && !m_binding.Commit(m_binding.GetChoiceCode(iIndex), false))
                DisplayField();
            else if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>A field whose value lists several codes ("A,B"): a check box list then checks them.</summary>
        private bool IsMultiChoice
        {
            get
            {
                FieldDef fd = FieldDef;
                return fd != null && (fd.Type == FieldType.MultipleCheckboxes || fd.Type == FieldType.multiChoiceOrdered);
            }
        }

        private void OnInnerItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_bDisplaying || !IsMultiChoice)
                return;
            // ItemCheck fires before the check changes, so the new value is built from NewValue; a
            // refused value puts NewValue back to stop the change.
            string strValue = FldBinding.SetChoice(m_binding.GetValue(false), m_binding.GetChoiceCode(e.Index), e.NewValue == CheckState.Checked);
            if (!m_binding.Commit(strValue, false))
                e.NewValue = e.CurrentValue;
        }

        private void OnInnerCheckedChanged(object sender, EventArgs e)
        {
            if (m_bDisplaying)
                return;
            string strValue = null;
            // A check box writes choice code 1 when checked and code 0 when cleared, falling back
            // to "1" and "0" when those codes are missing.
            if (m_ctl is CheckBox)
                strValue = ((CheckBox)m_ctl).Checked ? (m_binding.GetChoiceCode(1) ?? "1") : (m_binding.GetChoiceCode(0) ?? "0");
            else if (((RadioButton)sender).Checked)
                strValue = m_binding.GetChoiceCode(m_ctl.Controls.IndexOf((Control)sender));
            // Picking a radio button raises CheckedChanged on both the button cleared and the
            // button checked. Only the checked one gives a code, taken from its position in the
            // panel, so the cleared one stops here.
            if (strValue == null)
                return;
            // A refused value redraws the field, restoring the buttons or box to the stored value.
            if (!m_binding.Commit(strValue, false))
                DisplayField();
            else if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, EventArgs.Empty);
        }
        #endregion
    }
}
