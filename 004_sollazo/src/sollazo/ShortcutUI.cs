/*
 * Edits a keyboard shortcut that a bound field stores as the decimal integer of a Keys value:
 * three check boxes hold Ctrl, Shift and Alt, and a drop-down holds one key from m_ValidKeys.
 * Setting fldAccelerationKey loads the stored value into the controls and subscribes to the field
 * application's FldChange and FldAfterValidAns events. User edits write the value back, with
 * FldChange unsubscribed while writing. On validation, combinations that ToolStripManager rejects
 * are flagged through the ErrorProvider or the application's error list. m_bFilling stops the
 * control from writing back while it loads.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using System.ComponentModel;

namespace sollazo
{
    public class ShortcutUI : UserControl
    {
        private System.Windows.Forms.CheckBox chkCtrl;
        private System.Windows.Forms.CheckBox chkShift;
        private System.Windows.Forms.CheckBox chkAlt;
        private System.Windows.Forms.ComboBox cbxKey;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set through fldAccelerationKey so the event handlers move with the field.
        /// </summary>
        private FieldDef m_fldAccelerationKey = null;
        /// <summary>
        /// True while LoadAccelerationKey sets the controls, so OnChanged ignores the change events
        /// those settings raise.
        /// </summary>
        private bool m_bFilling = false;
        private ErrorProvider m_errorProvider = null;

        /// <summary>
        /// LoadKeys adds items in this order, so a drop-down index is also an index into this
        /// array; GetAccelerationKey depends on that. Example: index 0 is A, index 4 is D0.
        /// </summary>
        private static Keys[] m_ValidKeys = new Keys[] {
            Keys.A,
            Keys.B,
            Keys.C,
            Keys.D,
            Keys.D0,
            Keys.D1,
            Keys.D2,
            Keys.D3,
            Keys.D4,
            Keys.D5,
            Keys.D6,
            Keys.D7,
            Keys.D8,
            Keys.D9,
            Keys.Delete,
            Keys.Down,
            Keys.E,
            Keys.End,
            Keys.F,
            Keys.F1,
            Keys.F10,
            Keys.F11,
            Keys.F12,
            Keys.F13,
            Keys.F14,
            Keys.F15,
            Keys.F16,
            Keys.F17,
            Keys.F18,
            Keys.F19,
            Keys.F2,
            Keys.F20,
            Keys.F21,
            Keys.F22,
            Keys.F23,
            Keys.F24,
            Keys.F3,
            Keys.F4,
            Keys.F5,
            Keys.F6,
            Keys.F7,
            Keys.F8,
            Keys.F9,
            Keys.G,
            Keys.H,
            Keys.I,
            Keys.Insert,
            Keys.J,
            Keys.K,
            Keys.L,
            Keys.Left,
            Keys.M,
            Keys.N,
            Keys.NumLock,
            Keys.NumPad0,
            Keys.NumPad1,
            Keys.NumPad2,
            Keys.NumPad3,
            Keys.NumPad4,
            Keys.NumPad5,
            Keys.NumPad6,
            Keys.NumPad7,
            Keys.NumPad8,
            Keys.NumPad9,
            Keys.O,
            Keys.OemBackslash,
            Keys.OemClear,
            Keys.OemCloseBrackets,
            Keys.Oemcomma,
            Keys.OemMinus,
            Keys.OemOpenBrackets,
            Keys.OemPeriod,
            Keys.OemPipe,
            Keys.Oemplus,
            Keys.OemQuestion,
            Keys.OemQuotes,
            Keys.OemSemicolon,
            Keys.Oemtilde,
            Keys.P,
            Keys.Pause,
            Keys.Q,
            Keys.R,
            Keys.Right,
            Keys.S,
            Keys.Space,
            Keys.T,
            Keys.Tab,
            Keys.U,
            Keys.Up,
            Keys.V,
            Keys.W,
            Keys.X,
            Keys.Y,
            Keys.Z };

        public ShortcutUI()
        {
            InitializeComponent();

            LoadKeys();

            // Handlers are attached after the items are loaded, and they write nothing until a
            // field is bound.
            chkAlt.CheckedChanged += new EventHandler(OnChanged);
            chkCtrl.CheckedChanged += new EventHandler(OnChanged);
            chkShift.CheckedChanged += new EventHandler(OnChanged);
            cbxKey.SelectedIndexChanged += new EventHandler(OnChanged);
        }

        /// <summary>
        /// Writes only when a field is bound, nothing is loading and the active rowset has an
        /// undeleted line. Example: Ctrl with A gives Keys.Control (131072) | Keys.A (65) = 131137,
        /// stored as "131137".
        /// </summary>
        private void OnChanged(object sender, EventArgs e)
        {
            if (!m_bFilling && m_fldAccelerationKey != null)
            {
                Rowset rowset = m_fldAccelerationKey.RowsetDef.ActiveRowset;
                if (rowset != null && rowset.UndelLineCount > 0)
                {
                    // While this control writes the value, FldChange is detached so OnFldChange
                    // does not handle the change this write may raise.
                    m_fldAccelerationKey.Application.FldChange -= new FldChangeEventHandler(OnFldChange);
                    m_fldAccelerationKey.Value = ((int)GetAccelerationKey()).ToString();
                    m_fldAccelerationKey.Application.FldChange += new FldChangeEventHandler(OnFldChange);
                    ResetError();
                }
            }
        }

        /// <summary>
        /// An empty, missing or non-numeric value loads as Keys.None and clears every control. A
        /// key code not in m_ValidKeys leaves the drop-down empty while its modifiers stay checked.
        /// </summary>
        private void LoadAccelerationKey()
        {
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Keys));

            // Load current value
            Keys keyShortcut = Keys.None;
            m_bFilling = true;
            try
            {
                if (fldAccelerationKey != null)
                {
                    string strValue = fldAccelerationKey.Value;
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        Int32 iValue;
                        if (Int32.TryParse(strValue, out iValue))
                        {
                            try
                            {
                                keyShortcut = (Keys)iValue;

                            }
                            catch
                            {
                            }
                        }
                    }
                }

                chkCtrl.Checked = ((keyShortcut & Keys.Control) != Keys.None);
                chkAlt.Checked = ((keyShortcut & Keys.Alt) != Keys.None);
                chkShift.Checked = ((keyShortcut & Keys.Shift) != Keys.None);
                // Example: 131137 masked with KeyCode gives 65, which is A; the Control bit read
                // above is dropped.
                Keys keyCode = keyShortcut & Keys.KeyCode;
                if (keyCode == Keys.None)
                {
                    cbxKey.SelectedIndex = -1;
                }
                else
                {
                    if (IsValidKey(keyCode))
                    {
                        // Selected by text, which matches the strings LoadKeys made with the same
                        // converter.
                        cbxKey.SelectedItem = converter.ConvertToString(keyCode);
                    }
                    else
                    {
                        cbxKey.SelectedIndex = -1;
                    }
                }

            }
            finally
            {
                m_bFilling = false;
            }
        }

        private static bool IsValidKey(Keys keyCode)
        {
            bool bValid = false;

            Keys value;

            foreach (Keys k in m_ValidKeys)
            {
                value = k;
                if (value == keyCode)
                {
                    bValid = true;
                    break;
                }

            }

            return bValid;
        }

        /// <summary>
        /// The selected index maps straight into m_ValidKeys. With no key selected only the
        /// modifiers are returned, and with nothing set the result is Keys.None.
        /// </summary>
        public Keys GetAccelerationKey()
        {
            int sel = cbxKey.SelectedIndex;
            Keys keyShortcut = Keys.None;
            if (chkCtrl.Checked)
            {
                keyShortcut |= Keys.Control;
            }

            if (chkAlt.Checked)
            {
                keyShortcut |= Keys.Alt;
            }

            if (chkShift.Checked)
            {
                keyShortcut |= Keys.Shift;
            }

            if (sel != -1)
            {
                keyShortcut |= m_ValidKeys[sel];
            }

            return keyShortcut;
        }

        private void LoadKeys()
        {
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Keys));

            Keys key;

            foreach (Keys k in m_ValidKeys)
            {
                key = k;

                cbxKey.Items.Add(converter.ConvertToString(key));
            }

        }

        public FieldDef fldAccelerationKey
        {
            get
            {
                return m_fldAccelerationKey;
            }
            // Unsubscribes from the old field's application, loads the new value, then subscribes.
            // Setting null clears the controls, since the load sees Keys.None, and leaves nothing
            // subscribed; Dispose uses this.
            set
            {
                if (m_fldAccelerationKey != null)
                {
                    m_fldAccelerationKey.Application.FldChange -= new FldChangeEventHandler(OnFldChange);
                    m_fldAccelerationKey.Application.FldAfterValidAns -= new FldAfterValidAnsEventHandler(OnFldAfterValidAns);
                }

                m_fldAccelerationKey = value;
                LoadAccelerationKey();

                if (m_fldAccelerationKey != null)
                {
                    m_fldAccelerationKey.Application.FldChange += new FldChangeEventHandler(OnFldChange);
                    m_fldAccelerationKey.Application.FldAfterValidAns += new FldAfterValidAnsEventHandler(OnFldAfterValidAns);
                }
            }
        }

        public ErrorProvider ErrorProvider
        {
            get
            {
                return m_errorProvider;
            }
            set
            {
                m_errorProvider = value;
                // With no ErrorProvider, invalid shortcuts are reported through the application's
                // error list instead.
                if (m_errorProvider != null)
                {
                    m_errorProvider.SetIconAlignment(this, ErrorIconAlignment.MiddleLeft);
                }
            }
        }

        /// <summary>
        /// Raised for every field's validation, but acts only for the bound field.
        /// </summary>
        private void OnFldAfterValidAns(object sender, FieldEventArgs e)
        {
            // Verify if Acceleration Key is valid
            if (e.FieldDef == m_fldAccelerationKey)
            {
                Keys keys = GetAccelerationKey();
                // Keys.None counts as no shortcut. Ctrl+A passes IsValidShortcut, while A alone, a
                // letter with no modifier, fails.
                if (keys == Keys.None || ToolStripManager.IsValidShortcut(keys))
                {
                    ResetError();
                }
                else
                {
                    DalteRia.Application app = m_fldAccelerationKey.Application;

                    string strErrorMsg = app.GetAtomText("InvalidShortcut", AtomType.ErrorMessage);

                    // Sets the event state, then reports the InvalidShortcut text on this control,
                    // or as a fatal error on the field when no ErrorProvider is set.
                    e.EventState = EventState.FIRE_LEXT | EventState.DISPLAY_FIELD;

                    if (m_errorProvider != null)
                    {
                        m_errorProvider.SetError(this, strErrorMsg);
                    }
                    else
                    {
                        app.Errors.Add(0, ErrorLevel.FATAL_ERROR, strErrorMsg, m_fldAccelerationKey.Name, ObjType.OBJTYPE_FIELD_DEF, m_fldAccelerationKey);
                    }
                }
            }
        }

        /// <summary>
        /// LOAD_RECORDS reloads the controls from the field and clears any error. SHOW_WINDOW
        /// copies the field's visibility to this control and to a GroupBox parent, and its
        /// selectability to Enabled.
        /// </summary>
        private void OnFldChange(object sender, FieldGenEventArgs e)
        {
            if (e.FieldDef == m_fldAccelerationKey)
            {
                if (e.FldEvent == FldEvent.LOAD_RECORDS)
                {
                    LoadAccelerationKey();
                    ResetError();
                }
                else if (e.FldEvent == FldEvent.SHOW_WINDOW)
                {
                    bool bVisible = m_fldAccelerationKey.IsVisible;

                    if (this.Parent is GroupBox)
                    {
                        this.Parent.Visible = bVisible;
                    }

                    this.Visible = bVisible;
                    this.Enabled = m_fldAccelerationKey.IsSelectable;
                }
            }

        }

        private void ResetError()
        {
            if (m_errorProvider != null)
            {
                m_errorProvider.SetError(this, string.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_fldAccelerationKey != null)
            {
                // The setter takes the handlers off the field's application, which outlives this control.
                fldAccelerationKey = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkCtrl = new System.Windows.Forms.CheckBox();
            this.chkShift = new System.Windows.Forms.CheckBox();
            this.chkAlt = new System.Windows.Forms.CheckBox();
            this.cbxKey = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // chkCtrl
            // 
            this.chkCtrl.AutoSize = true;
            this.chkCtrl.Location = new System.Drawing.Point(3, 5);
            this.chkCtrl.Name = "chkCtrl";
            this.chkCtrl.Size = new System.Drawing.Size(41, 17);
            this.chkCtrl.TabIndex = 0;
            this.chkCtrl.Text = "Ctrl";
            this.chkCtrl.UseVisualStyleBackColor = true;
            // 
            // chkShift
            // 
            this.chkShift.AutoSize = true;
            this.chkShift.Location = new System.Drawing.Point(50, 5);
            this.chkShift.Name = "chkShift";
            this.chkShift.Size = new System.Drawing.Size(47, 17);
            this.chkShift.TabIndex = 1;
            this.chkShift.Text = "Shift";
            this.chkShift.UseVisualStyleBackColor = true;
            // 
            // chkAlt
            // 
            this.chkAlt.AutoSize = true;
            this.chkAlt.Location = new System.Drawing.Point(103, 5);
            this.chkAlt.Name = "chkAlt";
            this.chkAlt.Size = new System.Drawing.Size(38, 17);
            this.chkAlt.TabIndex = 2;
            this.chkAlt.Text = "Alt";
            this.chkAlt.UseVisualStyleBackColor = true;
            // 
            // cbxKey
            // 
            this.cbxKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxKey.DropDownWidth = 120;
            this.cbxKey.FormattingEnabled = true;
            this.cbxKey.Location = new System.Drawing.Point(147, 3);
            this.cbxKey.Name = "cbxKey";
            this.cbxKey.Size = new System.Drawing.Size(136, 21);
            this.cbxKey.TabIndex = 3;
            // 
            // ShortcutUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbxKey);
            this.Controls.Add(this.chkAlt);
            this.Controls.Add(this.chkShift);
            this.Controls.Add(this.chkCtrl);
            this.Name = "ShortcutUI";
            this.Size = new System.Drawing.Size(286, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
