using System;
using System.Globalization;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// A field of a rowset. Value is the field's value in the rowset's current line; the
    /// GetValue/SetValue overloads that take a line index read or write any line. Values travel
    /// as strings, null meaning NULL.
    /// </summary>
    public class Field : DalteRiaObject
    {
        private readonly FieldDef m_def;
        private readonly Rowset m_rowset;

        public Field(IntPtr pobj) : base(pobj)
        {
            m_def = (FieldDef)m_init.Data;
            m_rowset = (Rowset)m_init.Owner;
        }

        public FieldDef FieldDef { get { return m_def; } }
        public Rowset Rowset { get { return m_rowset; } }
        public Application Application { get { return m_def.Application; } }
        public string Name { get { return m_def.Name; } }

        public string Value
        {
            get { return GetValue(m_rowset.CurrentLine, false); }
            set { SetValue(m_rowset.CurrentLine, false, SetFieldOpt.Normal, value); }
        }

        public virtual string ExtValue
        {
            get { return GetValue(m_rowset.CurrentLine, true); }
            set { SetValue(m_rowset.CurrentLine, true, SetFieldOpt.Normal, value); }
        }

        public int? ValueAsInt
        {
            get { return GetValueAsInt(m_rowset.CurrentLine); }
            set { SetValueAsInt(m_rowset.CurrentLine, value); }
        }

        public DateTime? ValueAsDateTime
        {
            get { return GetValueAsDateTime(m_rowset.CurrentLine); }
            set { Value = value.HasValue ? value.Value.ToString(FieldDateTime.Format, CultureInfo.InvariantCulture) : null; }
        }

        /// <summary>True when the current line's value differs from the value read from the database.</summary>
        public bool IsChanged
        {
            get { return m_rowset.IsFieldChanged(m_rowset.CurrentLine, m_def.m_index); }
        }

        public bool IsValid
        {
            get { return Validate() == ErrorCode.errNoError; }
            set { }
        }

        public bool IsNull()
        {
            return IsNull(m_rowset.CurrentLine);
        }

        public bool IsNull(int iLine)
        {
            return string.IsNullOrEmpty(m_rowset.GetRaw(iLine, m_def.m_index));
        }

        public string GetValue()
        {
            return Value;
        }

        public string GetValue(int iLine)
        {
            return GetValue(iLine, false);
        }

        /// <summary>A field stands for its definition where one is expected.</summary>
        public static implicit operator FieldDef(Field field)
        {
            return field == null ? null : field.FieldDef;
        }

        /// <summary>
        /// The value of a line; the external value is the choice list's code for the stored value, else the
        /// value as the pages and windows show it (dates and numbers in the current culture).
        /// </summary>
        public virtual string GetValue(int iLine, bool bExtValue)
        {
            string strValue = m_rowset.GetRaw(iLine, m_def.m_index);
            if (bExtValue && strValue != null)
            {
                ChoiceList cl = m_def.ChoiceList;
                string strExt = cl != null && cl.Count > 0 ? cl.ConvertValueToCode(strValue) : null;
                strValue = strExt ?? ToExternal(strValue);
            }
            // a NULL reads as the empty text its callers write, trim and join into keys (IsNull tells it apart)
            return strValue ?? string.Empty;
        }

        /// <summary>The value of a line; a NULL reads as the empty text whether or not useDefaultOnNull asks for it.</summary>
        public string GetValue(int iLine, bool bExtValue = false, bool useDefaultOnNull = false)
        {
            return GetValue(iLine, bExtValue);
        }

        public ErrorResult SetValue(string strValue)
        {
            return SetValue(m_rowset.CurrentLine, false, SetFieldOpt.Normal, strValue);
        }

        public ErrorResult SetValue(int iLine, bool bExtValue, string strValue)
        {
            return SetValue(iLine, bExtValue, SetFieldOpt.Normal, strValue);
        }

        public ErrorResult SetValue(string strValue, bool bExtValue, SetFieldOpt eOpt)
        {
            return SetValue(m_rowset.CurrentLine, bExtValue, eOpt, strValue);
        }

        /// <summary>
        /// Sets a line's value (line -1: the current line). The application's FldChange event is raised once the value is set
        /// (On_Field_Changed, which may cancel it), then after the change, unless the option asks for no event.
        /// </summary>
        public virtual ErrorResult SetValue(int iLine, bool bExtValue, SetFieldOpt eOpt, string strValue)
        {
            if (iLine == -1)
                iLine = m_rowset.CurrentLine;
            if (iLine < 0 || iLine >= m_rowset.LineCount)
                return ErrorCode.errGeneralException;
            if (bExtValue && strValue != null)
            {
                ChoiceList cl = m_def.ChoiceList;
                string strStored = cl != null && cl.Count > 0 ? cl.ConvertCodeToValue(strValue) : null;
                strValue = strStored ?? FromExternal(strValue) ?? strValue;
            }
            // a text the field's type cannot read stays as it is, for Validate to refuse
            strValue = Normalize(strValue) ?? (string.IsNullOrEmpty(strValue) ? null : strValue);
            Application app = Application;
            bool bEvents = eOpt != SetFieldOpt.NoEvent && app != null && m_rowset.RaisesEvents;
            string strOld = m_rowset.GetRaw(iLine, m_def.m_index);
            // a work field (not a column) leaves the line's state as it is
            m_rowset.SetRaw(iLine, m_def.m_index, strValue, !m_def.m_data.Has(FieldDefData.NotDBField));
            if (bEvents)
            {
                // the handlers see the new value; a refusal puts the old one back
                FieldGenEventArgs e = new FieldGenEventArgs(this, FldEvent.On_Field_Changed, iLine);
                app.OnFldChange(e);
                if (e.EventState != EventState.sdStateOk)
                {
                    m_rowset.SetRaw(iLine, m_def.m_index, strOld, false);
                    return ErrorCode.errGeneralException;
                }
                app.OnFldChange(new FieldGenEventArgs(this, FldEvent.FLDEV_AFTERUPDATE, iLine));
                app.OnFldJoin(this, iLine);
            }
            return ErrorCode.errNoError;
        }

        public int? GetValueAsInt(int iLine)
        {
            string s = m_rowset.GetRaw(iLine, m_def.m_index);
            decimal d;
            if (string.IsNullOrEmpty(s) || !decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                return null;
            return (int)d;
        }

        /// <summary>Sets a line's value to 1 (true) or 0 (false), as GetValueAsBoolean reads it.</summary>
        public ErrorResult SetValue(int iLine, bool bValue)
        {
            return SetValueAsInt(iLine, bValue ? 1 : 0);
        }

        public ErrorResult SetValueAsInt(int iLine, int? iValue)
        {
            return SetValue(iLine, false, SetFieldOpt.Normal, iValue.HasValue ? iValue.Value.ToString(CultureInfo.InvariantCulture) : null);
        }

        public DateTime? GetValueAsDateTime(int iLine)
        {
            string s = m_rowset.GetRaw(iLine, m_def.m_index);
            DateTime dt;
            if (string.IsNullOrEmpty(s) || !DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return null;
            return dt;
        }

        public bool GetValueAsBoolean(int iLine)
        {
            int? i = GetValueAsInt(iLine);
            return i.HasValue && i.Value != 0;
        }

        /// <summary>Checks the current line's value: required, size and number format. 0 when valid.</summary>
        public ErrorResult Validate()
        {
            string s = Value;
            if (string.IsNullOrEmpty(s))
                return m_def.IsRequired && !m_def.IsAutoIncrement ? ErrorCode.ValueRequired : ErrorCode.errNoError;
            if (m_def.MaxSize > 0 && this is FieldString && s.Length > m_def.MaxSize)
                return ErrorCode.InvalidValue;
            if (!(this is FieldString) && Normalize(s) == null)
                return ErrorCode.InvalidValue;
            return ErrorCode.errNoError;
        }

        /// <summary>Brings a value to the field's stored form (numbers and dates in invariant culture); null for an empty value or one the type cannot read.</summary>
        internal virtual string Normalize(string strValue)
        {
            return strValue;
        }

        /// <summary>The external form of a stored value (see GetValue).</summary>
        internal virtual string ToExternal(string strValue)
        {
            return strValue;
        }

        /// <summary>The stored form of an external value; null when the type cannot read it.</summary>
        internal virtual string FromExternal(string strValue)
        {
            return Normalize(strValue);
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
