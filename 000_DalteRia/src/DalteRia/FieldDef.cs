using System;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// A field of a rowset definition. Its Value is the field's value in the current line of the
    /// definition's active rowset, the same value a ":ROWSET.FIELD" host variable reads.
    /// </summary>
    public class FieldDef : DalteRiaObject
    {
        // The framework's OptionE enum.
        [Flags]
        public enum OptionE
        {
            FldOptNotNull = 1,
            FldOptUpdNotNull = 2
        }
        // The framework's TypeE enum.
        public enum TypeE
        {
            FldUnknown = 0,
            FldString = 1,
            FldChar = 2,
            FldInt16 = 3,
            FldInt32 = 4,
            FldFloat = 5,
            FldDecimal = 6,
            FldDate = 7,
            FldBigDate = 8,
            FldBigTime = 9,
            FldBoolean = 10,
            FldBinary = 11
        }

        internal FieldDefData m_data;
        internal RowsetDef m_rowsetDef;
        internal int m_index;
        private Application m_app;
        private Attributes m_attributes;
        private ChoiceList m_choiceList;

        public FieldDef(IntPtr pobj) : base(pobj)
        {
            m_app = m_init.App;
            m_data = (FieldDefData)m_init.Data;
            m_rowsetDef = m_init.Owner as RowsetDef;
            m_attributes = new Attributes(m_data.Attributes);
        }

        public Application Application { get { return m_app; } }
        public RowsetDef RowsetDef { get { return m_rowsetDef; } }
        public string Name { get { return m_data.Name; } }
        public string AlternateName { get { return string.IsNullOrEmpty(m_data.AlternateName) ? m_data.Name : m_data.AlternateName; } }
        public string ColName { get { return m_data.ColName; } }
        public string ColPhysName { get { return string.IsNullOrEmpty(m_data.ColPhysName) ? m_data.ColName : m_data.ColPhysName; } }
        public string TableName { get { return m_data.TableName; } }
        public FieldType Type { get { return m_data.Type; } }
        public CtlType ControlType { get { return m_data.ControlType; } set { m_data.ControlType = value; } }
        public int MaxSize { get { return m_data.MaxSize; } }
        public int MinSize { get { return m_data.MinSize; } }
        public int Precision { get { return m_data.Precision; } }
        public string MinValue { get { return m_data.MinValue; } }
        public string MaxValue { get { return m_data.MaxValue; } }
        public string InputMask { get { return m_data.InputMask; } }
        public string OutputMask { get { return m_data.OutputMask; } }
        public virtual string Prompt { get { return m_data.Prompt ?? m_data.Name; } set { m_data.Prompt = value; } }
        public virtual string HelpText { get { return m_data.HelpText; } set { m_data.HelpText = value; } }
        public string Desc1 { get { return m_data.Desc1; } }
        public string Desc2 { get { return m_data.Desc2; } }
        public string DefaultValue { get { return m_data.DefaultValue; } set { m_data.DefaultValue = value; } }
        /// <summary>The SQL atom the choice list is read with (null when the list is fixed text).</summary>
        public string ChoiceListAtomName { get { return m_data.ChoiceSqlName; } set { m_data.ChoiceSqlName = value; m_choiceList = null; } }
        /// <summary>True when the field has a choice list (fixed text or SQL atom).</summary>
        public bool IsChoiceAvailable { get { return !string.IsNullOrEmpty(m_data.ChoiceText) || !string.IsNullOrEmpty(m_data.ChoiceSqlName); } }
        public string JoinAtomName { get { return m_data.JoinAtomName; } }
        public FieldOptions Options { get { return (FieldOptions)m_data.State; } }
        public Attributes Attributes { get { return m_attributes; } }
        public bool IsDetached { get { return m_rowsetDef == null; } }

        public bool IsPrimaryKey { get { return m_data.Has(FieldDefData.PrimaryKey); } }
        public bool IsRequired { get { return m_data.Has(FieldDefData.ValueRequired); } set { m_data.Set(FieldDefData.ValueRequired, value); } }
        public bool IsVisible { get { return !m_data.Has(FieldDefData.Invisible); } set { m_data.Set(FieldDefData.Invisible, !value); } }
        public bool IsSelectable { get { return !m_data.Has(FieldDefData.NotSelectable); } set { m_data.Set(FieldDefData.NotSelectable, !value); } }
        public bool IsPassword { get { return m_data.Has(FieldDefData.Password); } }
        public bool IsUserFlagOn { get { return m_data.Has(FieldDefData.UserFlagOn); } }
        public bool IsAutoIncrement { get { return m_data.Has(FieldDefData.AutoIncrement); } }
        public bool IsModifiable { get { return !m_data.Has(FieldDefData.NoDBUpdate); } }
        /// <summary>True when the field is read from and written to a table column.</summary>
        public bool IsDatabaseLinked
        {
            get { return !m_data.Has(FieldDefData.NotDBField) && string.IsNullOrEmpty(m_data.SqlName) && !string.IsNullOrEmpty(m_data.ColName); }
        }

        /// <summary>The field's choice list, built on first use from its ANSCHOICE text or SQL atom.</summary>
        public ChoiceList ChoiceList
        {
            get
            {
                if (m_choiceList == null && m_app != null)
                    m_choiceList = m_app.BuildFieldChoiceList(this);
                return m_choiceList;
            }
        }

        /// <summary>The field of the active rowset, or null when the definition has none.</summary>
        internal Field ActiveField
        {
            get
            {
                Rowset rs = m_rowsetDef == null ? null : m_rowsetDef.ActiveRowset;
                return rs == null ? null : rs.Fields[m_index];
            }
        }

        /// <summary>
        /// The active field to write: a rowset holding no line (a dialog's work rowset) gets a blank
        /// one, so the value is kept; a work rowset's definition without a rowset gets one.
        /// </summary>
        private Field WorkField
        {
            get
            {
                Field f = ActiveField;
                if (f == null && m_rowsetDef != null && string.IsNullOrEmpty(m_rowsetDef.TableName))
                {
                    m_rowsetDef.Rowsets.Create(RowsetType.Default);
                    f = ActiveField;
                }
                if (f != null && f.Rowset.LineCount == 0)
                    f.Rowset.AddBlankLine();
                return f;
            }
        }

        public string Value
        {
            get { Field f = ActiveField; return f == null ? null : f.Value; }
            set { Field f = WorkField; if (f != null) f.Value = value; }
        }

        public virtual string ExtValue
        {
            get { Field f = ActiveField; return f == null ? null : f.GetValue(f.Rowset.CurrentLine, true); }
            set { Field f = WorkField; if (f != null) f.ExtValue = value; }
        }

        public int? ValueAsInt
        {
            get { Field f = ActiveField; return f == null ? null : f.ValueAsInt; }
            set { Field f = WorkField; if (f != null) f.ValueAsInt = value; }
        }

        public bool IsChanged { get { Field f = ActiveField; return f != null && f.IsChanged; } }

        /// <summary>Whether the active field's value is valid (set false: it is validated again, as Field.IsValid).</summary>
        public bool IsValid
        {
            get { Field f = ActiveField; return f == null || f.IsValid; }
            set { Field f = ActiveField; if (f != null) f.IsValid = value; }
        }

        /// <summary>True when the active line's value is empty.</summary>
        public bool IsNull
        {
            get { Field f = ActiveField; return f == null || f.IsNull(); }
        }

        /// <summary>A line's value in the active rowset.</summary>
        public string GetValue(int iLine, bool bExtValue)
        {
            Field f = ActiveField;
            return f == null ? null : f.GetValue(iLine, bExtValue);
        }

        public string GetValue(bool bExtValue)
        {
            Field f = ActiveField;
            return f == null ? null : f.GetValue(f.Rowset.CurrentLine, bExtValue);
        }

        public ErrorResult SetValue(string strValue)
        {
            Field f = WorkField;
            return f == null ? ErrorCode.errGeneralException : f.SetValue(strValue);
        }

        public ErrorResult SetValue(string strValue, bool bExtValue)
        {
            Field f = WorkField;
            return f == null ? ErrorCode.errGeneralException : f.SetValue(f.Rowset.CurrentLine, bExtValue, strValue);
        }

        public ErrorResult SetValue(string strValue, bool bExtValue, SetFieldOpt eOpt)
        {
            Field f = WorkField;
            return f == null ? ErrorCode.errGeneralException : f.SetValue(f.Rowset.CurrentLine, bExtValue, eOpt, strValue);
        }

        /// <summary>Checks the active line's value against this definition; 0 when valid.</summary>
        public ErrorResult Validate()
        {
            Field f = ActiveField;
            return f == null ? ErrorCode.errNoError : f.Validate();
        }

        /// <summary>
        /// Shows the choice list in a small list dialog and puts the chosen code into the field.
        /// Returns 0 when a choice was made.
        /// </summary>
        public int PopupChoiceList(string strTitle)
        {
            ChoiceList cl = ChoiceList;
            return cl == null ? -1 : cl.Popup(strTitle, this);
        }

        /// <summary>Opens a multi-line editor on the active value; the value is kept on OK.</summary>
        public int PopupMemoEditor()
        {
            Field f = ActiveField;
            if (f == null)
                return -1;
            string strValue = f.Value;
            if (!DalteRiaInternal.Dialogs.EditText(Prompt, ref strValue))
                return 1;
            f.Value = strValue;
            return 0;
        }

        /// <summary>Builds the choice list again (its SQL atom is read again).</summary>
        public int ReadChoiceList()
        {
            m_choiceList = m_app.BuildFieldChoiceList(this);
            return 0;
        }

        /// <summary>Forgets the choice list so the next use builds it again.</summary>
        public void Refresh()
        {
            m_choiceList = null;
        }

        internal Field CreateField(Rowset rs)
        {
            return m_app.CreateObj<Field>(this, rs);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
