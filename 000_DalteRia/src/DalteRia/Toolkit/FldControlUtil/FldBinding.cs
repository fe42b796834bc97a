using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DalteRia.Toolkit.FldControlUtil
{
    /// <summary>
    /// The link between a field control and its field: the control shows the value of the
    /// current line of the definition's active rowset, and an answer typed in it is validated
    /// (FldBeforeValidAns, the field's own checks, FldAfterValidAns) before it stays in the field.
    /// From its making (its window not made yet) to its window's end, the control follows every change
    /// of the field's value and every line of its rowset made current to be shown.
    /// </summary>
    internal sealed class FldBinding
    {
        private static readonly ConditionalWeakTable<Control, FldBinding> s_bindings = new ConditionalWeakTable<Control, FldBinding>();
        private static WeakReference s_focused = new WeakReference(null);

        private readonly Control m_ctl;
        private readonly Action m_display;

        /// <summary>Writes the control's pending edit to the field (false: refused); set by the controls that keep an edit until they are left.</summary>
        public Func<bool> PendingEdit;
        private Application m_appAttached;
        private bool? m_bVisibleShown;

        public FldBinding(Control ctl, Action display)
        {
            m_ctl = ctl;
            m_display = display;
            FieldFullName = new FldFullName();
            s_bindings.Remove(ctl);
            s_bindings.Add(ctl, this);
            ctl.HandleCreated += OnHandleCreated;
            ctl.HandleDestroyed += OnHandleDestroyed;
            ctl.Disposed += delegate { Detach(); };
            Attach();
            ctl.Enter += delegate
            {
                s_focused = new WeakReference(this);
                if (FocusedFieldChanged != null)
                    FocusedFieldChanged(this, EventArgs.Empty);
            };
        }

        /// <summary>Raised when a field control gets the focus (FocusedFieldDef changed).</summary>
        public static event EventHandler FocusedFieldChanged;

        /// <summary>The field of the field control that had the focus last (the field the field commands act on).</summary>
        public static FieldDef FocusedFieldDef
        {
            get
            {
                FldBinding binding = s_focused.Target as FldBinding;
                return binding == null ? null : binding.FieldDef;
            }
        }

        public FldFullName FieldFullName { get; set; }

        /// <summary>The application set for the control, else the current one.</summary>
        public Application Application
        {
            get { return m_appAttached ?? Application.GetApplication(); }
        }

        public FieldDef FieldDef
        {
            get { return FieldFullName == null ? null : FieldFullName.GetFieldDef(Application); }
        }

        /// <summary>
        /// The field the control shows: of the named definition's active rowset or, when a rowset of
        /// another definition over the same table holding a field of that name was selected since,
        /// of that one (a key dialog named after the list's rowset edits the editor's new line; the
        /// rule the SQL host variables :TABLE.FIELD follow). Null when none.
        /// </summary>
        public Field Field
        {
            get
            {
                FieldDef fd = FieldDef;
                if (fd == null)
                    return null;
                RowsetDef own = fd.RowsetDef;
                if (own == null || string.IsNullOrEmpty(own.TableName))
                    return fd.ActiveField;
                RowsetDef best = own.ActiveRowset == null ? null : own;
                foreach (RowsetDef def in fd.Application.RowsetDefs)
                {
                    if (def == own || def.ActiveRowset == null || (best != null && def.m_lastSelection <= best.m_lastSelection))
                        continue;
                    // a definition and the delta's copy of it for the second source hold the lines of two sources, never the same line
                    if (def.Name == own.Name + DalteRia.Toolkit.Window.Ext.DeltaObject.Source2Suffix || own.Name == def.Name + DalteRia.Toolkit.Window.Ext.DeltaObject.Source2Suffix)
                        continue;
                    // nor do two nodes of one rowset tree (a list and the sections using it, both on its table)
                    if (own.ActiveRowset != null && own.ActiveRowset.RowsetTree != null && def.ActiveRowset.RowsetTree == own.ActiveRowset.RowsetTree)
                        continue;
                    if (string.Equals(def.TableName, own.TableName, StringComparison.OrdinalIgnoreCase) && def.FieldDefs[fd.Name] != null)
                        best = def;
                }
                return best == own ? fd.ActiveField : best == null ? null : best.ActiveRowset.Fields[fd.Name];
            }
        }

        /// <summary>True when the active rowset has a current line to show.</summary>
        public bool HasLine
        {
            get
            {
                Field f = Field;
                return f != null && f.Rowset.CurrentLine >= 0 && f.Rowset.CurrentLine < f.Rowset.LineCount;
            }
        }

        /// <summary>The current line's value ("" when there is no line).</summary>
        public string GetValue(bool bExtValue)
        {
            Field f = Field;
            if (f == null || !HasLine)
                return string.Empty;
            return f.GetValue(f.Rowset.CurrentLine, bExtValue) ?? string.Empty;
        }

        /// <summary>
        /// Puts an answer into the field. FldBeforeValidAns may refuse it; the field checks its
        /// form; FldAfterValidAns may refuse it then. A refused answer leaves the old value, raises
        /// FldOnError with the reason and returns false.
        /// </summary>
        public bool Commit(string strValue, bool bExtValue)
        {
            Field f = Field;
            if (f == null || !HasLine)
                return true;
            int iLine = f.Rowset.CurrentLine;
            if ((strValue ?? "") == (f.GetValue(iLine, bExtValue) ?? ""))
                return true;

            Application app = f.Application;
            string strOld = f.GetValue(iLine, false);
            string strError = null;
            int iErrors = app.Errors.Count;
            FieldEventArgs e = new FieldEventArgs(f);
            app.OnFldValidAns(false, e);
            if (e.EventState == EventState.sdStateOk)
            {
                ErrorCode err = (ErrorCode)f.SetValue(iLine, bExtValue, SetFieldOpt.Normal, strValue);
                // a text the field's type cannot hold (letters in a number) leaves no value
                if (err == ErrorCode.errNoError && !string.IsNullOrEmpty(strValue) && !HoldsTypedValue(f, f.GetValue(iLine, false)))
                    err = ErrorCode.InvalidValue;
                if (err == ErrorCode.errNoError)
                    err = (ErrorCode)f.Validate();
                if (err != ErrorCode.errNoError && err != ErrorCode.ValueRequired)
                {
                    strError = f.FieldDef.Prompt + ": " + err;
                }
                else
                {
                    e = new FieldEventArgs(f);
                    app.OnFldValidAns(true, e);
                }
            }
            if (strError == null && e.EventState == EventState.sdStateOk)
                return true;

            f.SetValue(iLine, false, SetFieldOpt.NoEvent, strOld);
            if (strError == null)
                strError = app.Errors.Count > iErrors ? app.Errors.LastMessage : f.FieldDef.Prompt;
            FieldGenEventArgs ge = new FieldGenEventArgs(f, FldEvent.WhenValidate, iLine);
            ge.ErrorText = strError;
            app.OnFldOnError(ge);
            return false;
        }

        /// <summary>
        /// True when a stored value is one of the field's type: a number for a numeric field, a date
        /// for a date field (the field keeps a text it could not convert as it was typed).
        /// </summary>
        internal static bool HoldsTypedValue(Field f, string strStored)
        {
            if (string.IsNullOrEmpty(strStored))
                return false;
            if (f is FieldInt || f is FieldDecimal)
            {
                decimal d;
                return decimal.TryParse(strStored, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out d);
            }
            if (f is FieldDateTime)
            {
                DateTime dt;
                return DateTime.TryParse(strStored, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt)
                    || DateTime.TryParse(strStored, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out dt);
            }
            return true;
        }

        /// <summary>Raises FldValidChr for a typed character; a character the handlers refuse is dropped.</summary>
        public static void ValidChar(FldBinding binding, KeyPressEventArgs e)
        {
            Field f = binding.Field;
            if (f == null || char.IsControl(e.KeyChar) || !binding.HasLine)
                return;
            FieldGenEventArgs ge = new FieldGenEventArgs(f, FldEvent.On_Field_Changed, f.Rowset.CurrentLine);
            ge.Character = e.KeyChar;
            f.Application.OnFldValidChr(ge);
            if (ge.EventState != EventState.sdStateOk)
                e.Handled = true;
        }

        /// <summary>The caption of the field: an atom's text when one is named, else the field's prompt.</summary>
        public string GetCaption(string strAtomName, AtomType eAtomType)
        {
            Application app = Application;
            if (!string.IsNullOrEmpty(strAtomName) && app != null)
                return app.GetAtomText(strAtomName, eAtomType);
            FieldDef fd = FieldDef;
            return fd == null ? null : fd.Prompt;
        }

        /// <summary>Shows the field's prompt as the control's text, in the required style when the field needs a value.</summary>
        public void ShowCaption(int iRequiredMode, bool bBindVisible)
        {
            FieldDef fd = FieldDef;
            if (fd == null)
                return;
            m_ctl.Text = fd.Prompt;
            ShowRequired(iRequiredMode);
            if (bBindVisible)
                ShowVisible();
        }

        /// <summary>
        /// Shows or hides the control when the field's visibility changed since it was last shown,
        /// so a control hidden or shown by its form keeps that state while the field's does not change.
        /// </summary>
        public void ShowVisible()
        {
            FieldDef fd = FieldDef;
            if (fd != null && m_bVisibleShown != fd.IsVisible)
            {
                m_bVisibleShown = fd.IsVisible;
                m_ctl.Visible = fd.IsVisible;
            }
        }

        /// <summary>
        /// Shows a caption in the required style (bold) when the field needs a value: by its
        /// definition in automatic mode (0), always (1), never (2).
        /// </summary>
        public void ShowRequired(int iRequiredMode)
        {
            FieldDef fd = FieldDef;
            bool bRequired = iRequiredMode == 1 || (iRequiredMode == 0 && fd != null && fd.IsRequired);
            FontStyle eStyle = bRequired ? m_ctl.Font.Style | FontStyle.Bold : m_ctl.Font.Style & ~FontStyle.Bold;
            if (eStyle != m_ctl.Font.Style)
                m_ctl.Font = new Font(m_ctl.Font, eStyle);
        }

        /// <summary>The value a choice of the field's choice list stores, or null when there is no such choice.</summary>
        public string GetChoiceCode(int iChoiceIndex)
        {
            FieldDef fd = FieldDef;
            ChoiceList cl = fd == null ? null : fd.ChoiceList;
            return cl == null || iChoiceIndex < 0 || iChoiceIndex >= cl.Count ? null : cl.GetValue(iChoiceIndex);
        }

        /// <summary>
        /// The choice's code as a flag when the field is a whole number whose choice is a bit
        /// (a field of flags: "1056" holds "32"), else 0.
        /// </summary>
        public static long GetChoiceFlag(FieldDef fd, string strCode)
        {
            long lFlag;
            if (fd == null || (fd.Type != FieldType.Integer && fd.Type != FieldType.ptSmallIntCompType && fd.Type != FieldType.ptLongIntCompType)
                || !long.TryParse(strCode, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out lFlag) || lFlag <= 0 || (lFlag & (lFlag - 1)) != 0)
                return 0;
            return lFlag;
        }

        /// <summary>True when a field of flags' value has the flag.</summary>
        public static bool HasFlag(string strValue, long lFlag)
        {
            long lValue;
            return long.TryParse(strValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out lValue) && (lValue & lFlag) != 0;
        }

        /// <summary>A field of flags' value with the flag set or cleared (no value counts as 0).</summary>
        public static string SetFlag(string strValue, long lFlag, bool bOn)
        {
            long lValue;
            long.TryParse(strValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out lValue);
            return (bOn ? lValue | lFlag : lValue & ~lFlag).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>True when a field's value holds a choice: its flag in a field of flags, else as HasChoice.</summary>
        public static bool HasChoice(FieldDef fd, string strValue, string strCode)
        {
            long lFlag = GetChoiceFlag(fd, strCode);
            return lFlag != 0 ? HasFlag(strValue, lFlag) : HasChoice(strValue, strCode);
        }

        /// <summary>A field's value with a choice added or taken out: its flag in a field of flags, else as SetChoice.</summary>
        public static string SetChoice(FieldDef fd, string strValue, string strCode, bool bOn)
        {
            long lFlag = GetChoiceFlag(fd, strCode);
            return lFlag != 0 ? SetFlag(strValue, lFlag, bOn) : SetChoice(strValue, strCode, bOn);
        }

        /// <summary>
        /// True when a value holds a choice: a multiple choice value lists its choices' values separated
        /// by commas ("A,B" holds "B"); without a value the value is a flag ("1" or any other
        /// number but 0).
        /// </summary>
        public static bool HasChoice(string strValue, string strCode)
        {
            if (strCode == null)
            {
                decimal d;
                return decimal.TryParse(strValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d) && d != 0;
            }
            return Array.IndexOf((strValue ?? "").Split(','), strCode) >= 0;
        }

        /// <summary>The value with the choice added or taken out (a flag becomes "1" or "0").</summary>
        public static string SetChoice(string strValue, string strCode, bool bOn)
        {
            if (strCode == null)
                return bOn ? "1" : "0";
            System.Collections.Generic.List<string> codes = new System.Collections.Generic.List<string>();
            foreach (string strPart in (strValue ?? "").Split(','))
                if (strPart.Length > 0 && strPart != strCode)
                    codes.Add(strPart);
            if (bOn)
                codes.Add(strCode);
            return string.Join(",", codes.ToArray());
        }

        /// <summary>
        /// Fills a list control's items with the descriptions of the field's choice list when the list
        /// changed since strLastList; true when the items were filled again.
        /// </summary>
        public bool FillChoices(System.Collections.IList items, ref string strLastList)
        {
            FieldDef fd = FieldDef;
            ChoiceList cl = fd == null ? null : fd.ChoiceList;
            string strList = cl == null ? "" : cl.List;
            if (strList == strLastList)
                return false;
            strLastList = strList;
            items.Clear();
            for (int i = 0; cl != null && i < cl.Count; i++)
                items.Add(cl.GetDesc(i));
            return true;
        }

        /// <summary>The index in the choice list of the current line's value (-1 when none).</summary>
        public int GetChoiceIndex()
        {
            FieldDef fd = FieldDef;
            ChoiceList cl = fd == null ? null : fd.ChoiceList;
            return cl == null || !HasLine ? -1 : cl.FindValue(GetValue(false));
        }

        private void OnHandleCreated(object sender, EventArgs e)
        {
            Attach();
            m_display();
            // Mono shows a window once its creation (this event) is done, as it was to be when made:
            // one its field hides is hidden again then
            if (m_bVisibleShown == false)
                m_ctl.BeginInvoke((MethodInvoker)delegate
                {
                    if (m_bVisibleShown == false && !m_ctl.IsDisposed)
                    {
                        m_ctl.Visible = true;
                        m_ctl.Visible = false;
                    }
                });
        }

        private void OnHandleDestroyed(object sender, EventArgs e)
        {
            Detach();
        }

        private void Attach()
        {
            Application app = Application.GetApplication();
            if (app != m_appAttached)
            {
                Detach();
                m_appAttached = app;
                if (app != null)
                {
                    app.FldChange += OnFldChange;
                    app.LineDisplayed += OnLineDisplayed;
                }
            }
        }

        private void Detach()
        {
            if (m_appAttached != null)
            {
                m_appAttached.FldChange -= OnFldChange;
                m_appAttached.LineDisplayed -= OnLineDisplayed;
            }
            m_appAttached = null;
        }

        /// <summary>True when the field definition is the control's or one of the same name over the same table.</summary>
        private bool IsShown(FieldDef fdChanged)
        {
            FieldDef fd = FieldDef;
            if (fd == null || fdChanged == fd)
                return fd != null;
            return string.Equals(fdChanged.Name, fd.Name, StringComparison.OrdinalIgnoreCase) && fd.RowsetDef != null && fdChanged.RowsetDef != null
                && !string.IsNullOrEmpty(fd.RowsetDef.TableName) && string.Equals(fd.RowsetDef.TableName, fdChanged.RowsetDef.TableName, StringComparison.OrdinalIgnoreCase);
        }

        private void OnFldChange(object sender, FieldGenEventArgs e)
        {
            if (e.FldEvent == FldEvent.FLDEV_AFTERUPDATE && e.FieldDef != null && IsShown(e.FieldDef))
                m_display();
        }

        private void OnLineDisplayed(Rowset rs)
        {
            Field f = Field;
            if (f != null && f.Rowset == rs)
                m_display();
        }

        /// <summary>
        /// Writes the edits still pending in the field controls under a control (a text typed and
        /// not yet left, as when a toolbar command runs); false when a value was refused.
        /// </summary>
        public static bool CommitEdits(Control ctl)
        {
            FldBinding binding;
            if (ctl == null)
                return true;
            bool bOk = true;
            if (s_bindings.TryGetValue(ctl, out binding) && binding.PendingEdit != null)
                bOk = binding.PendingEdit();
            foreach (Control child in ctl.Controls)
                bOk &= CommitEdits(child);
            return bOk;
        }

        /// <summary>Shows again the value and state of every field control under ctl.</summary>
        public static void DisplayFields(Control ctl)
        {
            FldBinding binding;
            if (ctl == null)
                return;
            if (s_bindings.TryGetValue(ctl, out binding))
                binding.m_display();
            foreach (Control child in ctl.Controls)
                DisplayFields(child);
        }
    }
}
