/*
 * Turns a FieldDef into a list of named, categorised properties for display, with labels fetched
 * once from a ControlTextTranslator. Init must run before any instance is made: it loads every
 * label into static fields, including those of the three nested groups for size, value and mask,
 * and only then sets the flag the constructor checks. The constructor reads the field's attributes
 * by name and parses ControlType and QuState as integers. It then adds the definition entries and
 * one boolean entry per QuState bit, three of them only when frmMain.SQLDesignMode is true.
 * FieldSize, FieldValue and FieldMask are nested property lists, each held as the value of a
 * single entry.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using DalteRia;


namespace sollazo.ShowRowsetTree
{
    public class FieldDetails : ItemProperties
    {
        #region categories
        /// <summary>
        /// Category labels shared by all instances: every definition entry goes under the first,
        /// and every option flag under the second.
        /// </summary>
        static string m_strCatDefinition;
        static string m_strCatOptions;
        #endregion
        #region FldDetailsNameName
        /// <summary>
        /// Labels for the definition entries, filled by Init and null until it runs.
        /// </summary>
        static string m_strFldDetailsNameName;
        static string m_strFldDetailsNameColumn;
        static string m_strFldDetailsNameType;
        static string m_strFldDetailsNameControlType;
        static string m_strFldDetailsNameDescription;
        static string m_strFldDetailsNamePropertyName;
        static string m_strFldDetailsNameSQLCmd;
        static string m_strFldDetailsNameSQLCmdForList;
        static string m_strFldDetailsNameSize;
        static string m_strFldDetailsNameValue;
        static string m_strFldDetailsNameMask;

        /// <summary>
        /// Labels for the option flags; each one pairs with a single bit of QuState in the
        /// constructor.
        /// </summary>
        static string m_strFldOptNameInvisible;
        static string m_strFldOptNameNotSelectable;
        static string m_strFldOptNameFixDefAns;
        static string m_strFldOptNameNoEcho;
        static string m_strFldOptNameRequired;
        static string m_strFldOptNamePK;
        static string m_strFldOptNameNoDBUpd;
        static string m_strFldOptNameNotDBField;
        static string m_strFldOptNameSqlChoiceListOnce;
        static string m_strFldOptNameSqlChoiceListManyTime;
        static string m_strFldOptNameJoinAtValidation;
        static string m_strFldOptNameExecJoin;
        static string m_strFldOptNameValidJoin;
        static string m_strFldOptNameAutoUpdTimeStamp;
        static string m_strFldOptNameAutoInsTimeStamp;
        static string m_strFldOptNameDefValBySql;
        static string m_strFldOptNameWorkField;
        static string m_strFldOptNameUserFlag;
        static string m_strFldOptNameAutoIncrement;
        #endregion

        /// <summary>
        /// Fetches every label by key with the Text property name, then the nested groups' labels,
        /// and sets m_bInit last. Calling it again reloads all labels, but only instances built
        /// afterwards see the new strings. Existing entries keep the string references they were
        /// given.
        /// </summary>
        internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
        {
            #region categories
            m_strCatDefinition = translator.GetItemText("CatDefinition", "Text");
            m_strCatOptions = translator.GetItemText("CatOptions", "Text");

            #region FldDetailsNameName
            m_strFldDetailsNameName = translator.GetItemText("FldDetailsNameName", "Text");
            m_strFldDetailsNameColumn = translator.GetItemText("FldDetailsNameColumn", "Text");
            m_strFldDetailsNameType = translator.GetItemText("FldDetailsNameType", "Text");
            m_strFldDetailsNameControlType = translator.GetItemText("FldDetailsNameControlType", "Text");
            m_strFldDetailsNameDescription = translator.GetItemText("FldDetailsNameDescription", "Text");
            m_strFldDetailsNamePropertyName = translator.GetItemText("FldDetailsNamePropertyName", "Text");
            m_strFldDetailsNameSQLCmd = translator.GetItemText("FldDetailsNameSQLCmd", "Text");
            m_strFldDetailsNameSQLCmdForList = translator.GetItemText("FldDetailsNameSQLCmdForList", "Text");
            m_strFldDetailsNameSize = translator.GetItemText("FldDetailsNameSize", "Text");
            m_strFldDetailsNameValue = translator.GetItemText("FldDetailsNameValue", "Text");
            m_strFldDetailsNameMask = translator.GetItemText("FldDetailsNameMask", "Text");

            m_strFldOptNameInvisible = translator.GetItemText("FldOptNameInvisible", "Text");
            m_strFldOptNameNotSelectable = translator.GetItemText("FldOptNameNotSelectable", "Text");
            m_strFldOptNameFixDefAns = translator.GetItemText("FldOptNameFixDefAns", "Text");
            m_strFldOptNameNoEcho = translator.GetItemText("FldOptNameNoEcho", "Text");
            m_strFldOptNameRequired = translator.GetItemText("FldOptNameRequired", "Text");
            m_strFldOptNamePK = translator.GetItemText("FldOptNamePK", "Text");
            m_strFldOptNameNoDBUpd = translator.GetItemText("FldOptNameNoDBUpd", "Text");
            m_strFldOptNameNotDBField = translator.GetItemText("FldOptNameNotDBField", "Text");
            // The key depends on frmMain.SQLDesignMode at Init time: design mode gets the Once
            // label, otherwise the plain list label. The constructor checks the mode again when
            // adding options, so Init has to run after the mode is settled for the two to agree.
            m_strFldOptNameSqlChoiceListOnce = translator.GetItemText(frmMain.SQLDesignMode ? "FldOptNameSqlChoiceListOnce" : "FldOptNameSqlChoiceList", "Text");
            m_strFldOptNameSqlChoiceListManyTime = translator.GetItemText("FldOptNameSqlChoiceListManyTime", "Text");
            m_strFldOptNameJoinAtValidation = translator.GetItemText("FldOptNameJoinAtValidation", "Text");
            m_strFldOptNameExecJoin = translator.GetItemText("FldOptNameExecJoin", "Text");
            m_strFldOptNameValidJoin = translator.GetItemText("FldOptNameValidJoin", "Text");
            m_strFldOptNameAutoUpdTimeStamp = translator.GetItemText("FldOptNameAutoUpdTimeStamp", "Text");
            m_strFldOptNameAutoInsTimeStamp = translator.GetItemText("FldOptNameAutoInsTimeStamp", "Text");
            m_strFldOptNameDefValBySql = translator.GetItemText("FldOptNameDefValBySql", "Text");
            m_strFldOptNameWorkField = translator.GetItemText("FldOptNameWorkField", "Text");
            m_strFldOptNameUserFlag = translator.GetItemText("FldOptNameUserFlag", "Text");
            m_strFldOptNameAutoIncrement = translator.GetItemText("FldOptNameAutoIncrement", "Text");

            #endregion
            #endregion

            // The nested groups keep their own labels. FieldSize and FieldValue both read the
            // FldDetailsNameMinimun and FldDetailsNameMaximum keys, each into separate fields.
            FieldSize.Init(translator);
            FieldValue.Init(translator);
            FieldMask.Init(translator);

            // Reached only after every lookup above has returned.
            m_bInit = true;
        }
        /// <summary>
        /// Checked by the constructor. It stays false if a translator call in Init throws, so every
        /// later construction throws too.
        /// </summary>
        private static bool m_bInit = false;

        /// <summary>
        /// Builds the entries in a fixed order: eight definition values, then three nested groups,
        /// then the option flags. Values come from the FieldDef itself or from its Attributes by
        /// name, and a missing attribute keeps the default set here.
        /// </summary>
        public FieldDetails(FieldDef fld)
        {
            DalteRia.Attributes attrs;
            DalteRia.Attribute attr;
            // Locals holding the defaults used when attributes are missing or unparsable: no
            // options, empty strings, and NoControl.
            FieldOptions m_eFieldOptions = FieldOptions.Nothing;
            string m_strAltName = String.Empty;
            CtlType m_eCtlType = CtlType.NoControl;
            string m_strChoiceListAtomName = String.Empty;
            string m_strJoinAtomName = String.Empty;
            {
                if (!m_bInit)
                {
                    // Without Init every label would be null, so construction is refused.
                    throw new Exception("Init not called");
                }

                Int32 d;

                // Read once here, so every conditional option below uses the same mode.
                Boolean bSQLDesignMode = frmMain.SQLDesignMode;

                attrs = fld.Attributes;

                attr = attrs["AlternateName"];
                if (attr != null)
                {
                    m_strAltName = attr.Value;
                }

                attr = attrs["ControlType"];
                if (attr != null)
                {
                    // Non-numeric text leaves NoControl. A number is cast without a range check,
                    // so a value outside CtlType is shown as the bare number.
                    if (Int32.TryParse(attr.Value, out d))
                    {
                        m_eCtlType = (CtlType)d;
                    }
                }

                attr = attrs["ChoiceListAtomName"];
                if (attr != null)
                {
                    m_strChoiceListAtomName = attr.Value;
                }

                attr = attrs["JoinAtomName"];
                if (attr != null)
                {
                    m_strJoinAtomName = attr.Value;
                }

                attr = attrs["QuState"];
                if (attr != null)
                {
                    // QuState holds the option bits. For example, 1025 is 0x401, which turns on
                    // the Invisible and Required entries and leaves the rest false. A negative
                    // number such as -1 sets every bit once cast to uint, so all options show
                    // true.
                    if (Int32.TryParse(attr.Value, out d))
                    {
                        m_eFieldOptions = (FieldOptions)d;
                    }
                }

                #region categories
                // Name, column, type and description come straight from the FieldDef; the next
                // four entries come from the attributes read above.
                this.Add(new CustomProperty(m_strFldDetailsNameName, string.Empty, m_strCatDefinition, fld.Name, true, true));
                this.Add(new CustomProperty(m_strFldDetailsNameColumn, string.Empty, m_strCatDefinition, fld.ColName, true, true));
                this.Add(new CustomProperty(m_strFldDetailsNameType, string.Empty, m_strCatDefinition, fld.Type, true, true));
                this.Add(new CustomProperty(m_strFldDetailsNameControlType, string.Empty, m_strCatDefinition, m_eCtlType, true, true));
                this.Add(new CustomProperty(m_strFldDetailsNameDescription, string.Empty, m_strCatDefinition, fld.Desc1, true, true));
                this.Add(new CustomProperty(m_strFldDetailsNamePropertyName, string.Empty, m_strCatDefinition, m_strAltName, true, true));
                // The JoinAtomName attribute fills the SQL command entry, and ChoiceListAtomName
                // fills the one for the list.
                this.Add(new CustomProperty(m_strFldDetailsNameSQLCmd, string.Empty, m_strCatDefinition, m_strJoinAtomName, true, true));
                this.Add(new CustomProperty(m_strFldDetailsNameSQLCmdForList, string.Empty, m_strCatDefinition, m_strChoiceListAtomName, true, true));

                // Size, Value and Mask are single entries whose values are nested property lists
                // built from the same field.
                this.Add(new CustomProperty(m_strFldDetailsNameSize, string.Empty, m_strCatDefinition, new FieldSize(fld), true, true));
                this.Add(new CustomProperty(m_strFldDetailsNameValue, string.Empty, m_strCatDefinition, new FieldValue(fld), true, true));
                this.Add(new CustomProperty(m_strFldDetailsNameMask, string.Empty, m_strCatDefinition, new FieldMask(fld), true, true));

                // Each option entry is true when its bit is set in QuState. The bits are tested
                // independently, so any combination can show.
                this.Add(new CustomProperty(m_strFldOptNameInvisible,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x1) != 0, // ASCA_QUFLD_OPT_INVISIBLE
                    true, true));
                this.Add(new CustomProperty(m_strFldOptNameNotSelectable,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x2) != 0, // ASCA_QUFLD_OPT_NOSELECT
                    true, true));
                // Added only in SQL design mode, like the many-time choice list and default-by-SQL
                // options below; outside that mode these bits are not shown even when set.
                if (bSQLDesignMode)
                {
                    this.Add(new CustomProperty(m_strFldOptNameFixDefAns,
                        string.Empty,
                        m_strCatOptions,
                        ((uint)m_eFieldOptions & 0x4) != 0, // ASCA_QUFLD_OPT_FIX_DEF_ANS
                        true, true));
                }
                this.Add(new CustomProperty(m_strFldOptNameNoEcho,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x8) != 0, // ASCA_QUFLD_OPT_ECHO_ON
                    true, true));
                // Added ahead of PK although its bit, 0x400, is higher; the Add order here does
                // not follow bit order.
                this.Add(new CustomProperty(m_strFldOptNameRequired,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x400) != 0, // ASCA_QUFLD_OPT_FIELD_REQUIRED
                    true, true));
                this.Add(new CustomProperty(m_strFldOptNamePK,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x20) != 0, // ASCA_QUFLD_OPT_PRI_RETVALNAME
                    true, true));
                this.Add(new CustomProperty(m_strFldOptNameNoDBUpd,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x10) != 0, // ASCA_QUFLD_OPT_DB_NO_UPDATE
                    true, true));
                this.Add(new CustomProperty(m_strFldOptNameNotDBField,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x40) != 0, // ASCA_QUFLD_OPT_NOT_DB_FIELD
                    true, true));
                // Always added, but outside design mode its label came from a different key in
                // Init; 0x4000 is tested either way.
                this.Add(new CustomProperty(m_strFldOptNameSqlChoiceListOnce,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x4000) != 0, // ASCA_QUFLD_OPT_CHOICE_SQL2
                    true, true));
                if (bSQLDesignMode)
                {
                    this.Add(new CustomProperty(m_strFldOptNameSqlChoiceListManyTime,
                        string.Empty,
                        m_strCatOptions,
                        ((uint)m_eFieldOptions & 0x8000) != 0, // ASCA_QUFLD_OPT_CHOICE_SQL
                        true, true));
                }
                this.Add(new CustomProperty(m_strFldOptNameJoinAtValidation,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x10000) != 0, // ASCA_QUFLD_OPT_JOIN_ANSWER
                    true, true));
                this.Add(new CustomProperty(m_strFldOptNameExecJoin,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x80) != 0, // ASCA_QUFLD_OPT_JOIN_NOSQL
                    true, true));
                this.Add(new CustomProperty(m_strFldOptNameValidJoin,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x100) != 0, // ASCA_QUFLD_OPT_JOIN_FORCED
                    true, true));
                // The two timestamp options test neighbouring bits 0x800 and 0x1000, so QuState
                // 6144 shows both as true.
                this.Add(new CustomProperty(m_strFldOptNameAutoUpdTimeStamp,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x800) != 0, // ASCA_QUFLD_OPT_UPD_TMSTMP
                    true, true));
                this.Add(new CustomProperty(m_strFldOptNameAutoInsTimeStamp,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x1000) != 0, // ASCA_QUFLD_OPT_INS_TMSTMP
                    true, true));
                if (bSQLDesignMode)
                {
                    this.Add(new CustomProperty(m_strFldOptNameDefValBySql,
                        string.Empty,
                        m_strCatOptions,
                        ((uint)m_eFieldOptions & 0x200) != 0, // ASCA_QUFLD_OPT_DEF_VAL_BY_SQL
                        true, true));
                }
                // No entry tests bit 0x2000 or any bit above 0x80000, so those bits have no
                // visible effect here.
                this.Add(new CustomProperty(m_strFldOptNameWorkField,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x20000) != 0, // ASCA_QUFLD_OPT_WORK_FIELD
                    true, true));
                this.Add(new CustomProperty(m_strFldOptNameUserFlag,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x40000) != 0, // ASCA_QUFLD_OPT_USER_FLAG
                    true, true));
                this.Add(new CustomProperty(m_strFldOptNameAutoIncrement,
                    string.Empty,
                    m_strCatOptions,
                    ((uint)m_eFieldOptions & 0x80000) != 0, // ASCA_QUFLD_OPT_AUTOINCREMENT
                    true, true));
                #endregion
            }
        }

        /// <summary>
        /// The TypeConverter and Editor attributes name the converter and the UITypeEditor that
        /// System.ComponentModel consults when this value appears as an entry.
        /// </summary>
        [TypeConverter(typeof(ExpandableNoNameObjectConverter))]
        [Editor(typeof(CustomCollectionEditor), typeof(UITypeEditor))]
        protected class FieldSize : ItemProperties
        {
            #region FldDetailsNameSize
            /// <summary>
            /// Labels for the three size entries, loaded by this class's Init, which
            /// FieldDetails.Init calls.
            /// </summary>
            static string m_strFldDetailsNameMinimun;
            static string m_strFldDetailsNameMaximum;
            static string m_strFldDetailsNamePrecision;
            #endregion
            internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
            {
                #region FldDetailsNameSize
                m_strFldDetailsNameMinimun = translator.GetItemText("FldDetailsNameMinimun", "Text");
                m_strFldDetailsNameMaximum = translator.GetItemText("FldDetailsNameMaximum", "Text");
                m_strFldDetailsNamePrecision = translator.GetItemText("FldDetailsNamePrecision", "Text");
                #endregion
            }

            /// <summary>
            /// Minimum, maximum and precision come straight from the FieldDef's properties, each
            /// with an empty category string.
            /// </summary>
            public FieldSize(FieldDef fld)
            {
                this.Add(new CustomProperty(m_strFldDetailsNameMinimun, string.Empty, string.Empty, fld.MinSize, true, true));
                this.Add(new CustomProperty(m_strFldDetailsNameMaximum, string.Empty, string.Empty, fld.MaxSize, true, true));
                this.Add(new CustomProperty(m_strFldDetailsNamePrecision, string.Empty, string.Empty, fld.Precision, true, true));
            }

        }

        [TypeConverter(typeof(ExpandableNoNameObjectConverter))]
        [Editor(typeof(CustomCollectionEditor), typeof(UITypeEditor))]
        protected class FieldValue : ItemProperties
        {
            #region FldDetailsNameValue
            /// <summary>
            /// Separate from FieldSize's fields of the same name, although Init loads them from the
            /// same translator keys.
            /// </summary>
            static string m_strFldDetailsNameMinimun;
            static string m_strFldDetailsNameMaximum;
            #endregion

            /// <summary>
            /// Called from FieldDetails.Init; until then both labels are null.
            /// </summary>
            internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
            {
                #region FldDetailsNameValue
                m_strFldDetailsNameMinimun = translator.GetItemText("FldDetailsNameMinimun", "Text");
                m_strFldDetailsNameMaximum = translator.GetItemText("FldDetailsNameMaximum", "Text");
                #endregion
            }

            /// <summary>
            /// Reads the MinValue and MaxValue attributes as raw strings. A missing one shows as
            /// empty, and no parsing or ordering check is made.
            /// </summary>
            public FieldValue(FieldDef fld)
            {
                DalteRia.Attributes attrs;
                DalteRia.Attribute attr;
                string strMaxValue;
                string strMinValue;

                strMaxValue = String.Empty;
                strMinValue = String.Empty;

                attrs = fld.Attributes;

                attr = attrs["MaxValue"];
                if (attr != null)
                {
                    strMaxValue = attr.Value;
                }

                attr = attrs["MinValue"];
                if (attr != null)
                {
                    strMinValue = attr.Value;
                }

                // Minimum is added before maximum, the reverse of the order in which they are
                // read.
                this.Add(new CustomProperty(m_strFldDetailsNameMinimun, string.Empty, string.Empty, strMinValue, true, true));
                this.Add(new CustomProperty(m_strFldDetailsNameMaximum, string.Empty, string.Empty, strMaxValue, true, true));
            }

        }

        [TypeConverter(typeof(ExpandableNoNameObjectConverter))]
        [Editor(typeof(CustomCollectionEditor), typeof(UITypeEditor))]
        protected class FieldMask : ItemProperties
        {
            #region FldDetailsNameMask
            /// <summary>
            /// Labels for the input-mask, display-mask and CDN entries.
            /// </summary>
            static string m_strFldDetailsNameRegExp;
            static string m_strFldDetailsNameDisplayMask;
            static string m_strFldDetailsNameCDNCmd;
            #endregion
            /// <summary>
            /// Called from FieldDetails.Init; until then these labels are null.
            /// </summary>
            internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
            {
                #region FldDetailsNameMask
                m_strFldDetailsNameRegExp = translator.GetItemText("FldDetailsNameRegExp", "Text");
                m_strFldDetailsNameDisplayMask = translator.GetItemText("FldDetailsNameDisplayMask", "Text");
                m_strFldDetailsNameCDNCmd = translator.GetItemText("FldDetailsNameCDNCmd", "Text");
                #endregion
            }

            /// <summary>
            /// The InputMask attribute goes under the RegExp label, OutputMask under the
            /// display-mask label, and CDN under its command label. Missing attributes give empty
            /// strings.
            /// </summary>
            public FieldMask(FieldDef fld)
            {
                DalteRia.Attributes attrs;
                DalteRia.Attribute attr;
                string strOM;
                string strIM;
                string strCDN;

                strOM = String.Empty;
                strIM = String.Empty;
                strCDN = String.Empty;

                attrs = fld.Attributes;

                attr = attrs["OutputMask"];
                if (attr != null)
                {
                    strOM = attr.Value;
                }

                attr = attrs["InputMask"];
                if (attr != null)
                {
                    strIM = attr.Value;
                }

                attr = attrs["CDN"];
                if (attr != null)
                {
                    strCDN = attr.Value;
                }

                // Added input mask first, then output mask, then CDN, regardless of the order in
                // which they were read.
                this.Add(new CustomProperty(m_strFldDetailsNameRegExp, string.Empty, string.Empty, strIM, true, true));
                this.Add(new CustomProperty(m_strFldDetailsNameDisplayMask, string.Empty, string.Empty, strOM, true, true));
                this.Add(new CustomProperty(m_strFldDetailsNameCDNCmd, string.Empty, string.Empty, strCDN, true, true));
            }
        }
    }
}
