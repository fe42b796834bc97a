/*
 * Renames repository components (columns, tables, fields, rowset definitions, atoms, programs,
 * modules and others) inside one database transaction, and carries the new name into the tables
 * listed for each component type. A static table, m_arrComponents, maps each ComponentTypeE to the
 * rsSB fields to refresh and to an ordered list of SCTableRenameInfo entries. Each entry names a
 * source field, a target column and the tables to update, plus optional WHERE filters, column
 * remappings, prefixes, SQL statements or custom handlers. RenameComponent drives the work: it
 * derives the type from the rowset name, checks that the new name is unused and uses allowed
 * characters, may ask the user about references found in other modules, then sets the key field
 * and runs the statements that GetUpdateCmd builds for each entry. After the uniqueness check
 * passes it commits and refreshes rsSB when all later steps succeed, and rolls back otherwise.
 */
using System;
using System.Collections.Generic;
using DalteRia;
using repWin;
using repAppWin;
using sdProtec;
using System.Windows.Forms;

namespace misavia
{
    public partial class SCRenameHelper
    {
        #region Delegates
        /// <summary>
        /// Custom rename step that RenameComponent calls in place of the table-driven update. It
        /// receives the old key value captured by earlier entries and the module type (-1 when the
        /// component ignores module types), and its return value becomes the current result.
        /// </summary>
        public delegate bool CustomRenameHandler(Rowset rs, string strOldName, string strNewName, int iModuleType);
        /// <summary>
        /// Custom reference scan that GetComponentReferences calls for entries after the null
        /// separator. It adds table-to-row-description lists to dicReferences and reports through
        /// bFoundRefs whether it added anything.
        /// </summary>
        public delegate bool CustomRefsHandler(Rowset rs, string strOldName, int iModuleType, Dictionary<string, List<string>> dicReferences, out bool bFoundRefs);
        #endregion

        #region Constants
        /// <summary>
        /// Length of m_arrComponents. Each slot is addressed by casting a ComponentTypeE value, so
        /// this must stay at least the number of enum members, which is 13 now (COLUMN through
        /// MENUITEM).
        /// </summary>
        private const int m_iNumOfRenameableEntities = 13;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the per-type rename tables once, before first use. The order inside each entry
        /// list matters: entry 0 drives EnsureUniqueName and GetComponentCount, a null element
        /// marks where the reference-dependent entries start, and entries run in sequence, so later
        /// ones see the key field already holding the new name.
        /// </summary>
        static SCRenameHelper()
        {
            m_arrComponents = new SCComponentRenameInfo[m_iNumOfRenameableEntities];

            // Columns: COLNAME is rewritten in five system tables, while the case-preserving
            // COLNAMECASE copy lives only in SYSTCOL. There is no null separator and
            // m_bConsiderModuleType is false, so no reference scan happens.
            m_arrComponents[(int)ComponentTypeE.COLUMN] =
                new SCComponentRenameInfo(new string[] {"COLNAME", "COLNAMECASE" }, false,
                                          new SCTableRenameInfo("COLNAME", "COLNAME", new string[] { "SYSTCOL", "SYSTTABLECOL", "SYSTTABLEINDCOL", "SYSTTABLEFKCOL", "SYSTQUEST" }),
                                          new SCTableRenameInfo("COLNAMECASE", "COLNAMECASE", new string[] { "SYSTCOL" })
                                 );
            // Tables: SYSTTABLEFK also stores the referenced table in RELTABLENAME, so a second
            // entry SETs that column from the same field. No remapping is given, so its WHERE
            // still compares the key columns under the rowset's own column names.
            m_arrComponents[(int)ComponentTypeE.TABLE] =
                new SCComponentRenameInfo(new string[] {"TABLENAME", "TABLENAMECASE" }, false,
                                          new SCTableRenameInfo("TABLENAME", "TABLENAME", new string[] { "SYSTTABLE", "SYSTTABLECOL", "SYSTTABLEIND", "SYSTTABLEINDCOL", "SYSTTABLEFK", "SYSTTABLEFKCOL", "MODGRP", "APPQUEST" }
                                       ),
                                          new SCTableRenameInfo("TABLENAME", "RELTABLENAME", new string[] { "SYSTTABLEFK" }),
                                          new SCTableRenameInfo("TABLENAMECASE", "TABLENAMECASE", new string[] { "SYSTTABLE" })
                                 );
            // Fields: the APPCTL.CTLTEXT entry applies only to CTLTYPE 1, 2 or 3 and uses prefix
            // ':', so SET writes ':' plus the new name and WHERE matches ':' plus the old one. The
            // MODHTMLFILEASSIGN entry remaps the QUNAME key to FLDNAME.
            m_arrComponents[(int)ComponentTypeE.FIELD] =
                new SCComponentRenameInfo(new string[] {"QUNAME", "QUNAMECASE" }, false,
                                          new SCTableRenameInfo("QUNAME", "QUNAME", new string[] { "SYSTQUEST", "SYSTQUESTTXT", "APPMACROQUEST", "APPQUEST", "APPQUESTTXT", "APPCTL", "APPIMPANS", "APPPRTDEF" }),
                                          new SCTableRenameInfo("QUNAME", "ANSQUNAME", new string[] { "APPIMPANS" }),
                                          new SCTableRenameInfo("QUNAME", "FLDNAME", new string[] { "MODHTMLFILEASSIGN" }, new string[] { "QUNAME", "FLDNAME" }),
                                          new SCTableRenameInfo("QUNAME", "CTLTEXT", new string[] { "APPCTL" }, new string[] { "((CTLTYPE = 1) OR (CTLTYPE = 2) OR (CTLTYPE = 3))" }, new string[] { "QUNAME", "CTLTEXT" }, false, null, null, null, ":"),
                                          new SCTableRenameInfo("QUNAMECASE", "QUNAMECASE", new string[] { "SYSTQUEST" })
                                 );
            // Rowset definitions: the entries before the null (GRPNAME, GRPNAMECASE, and
            // APPIMPANS/APPPRTDEF with the MODNAME key compared as APPNAME) run whenever the
            // update loop is reached. The entries after it are the ones GetComponentReferences
            // scans, and they are skipped once the user has confirmed listed references. The last
            // entry hands off to RenameProgramStdRowsets and GetProgramStdRowsetRefs.
            m_arrComponents[(int)ComponentTypeE.ROWSETDEF] =
                new SCComponentRenameInfo(new string[] { "GRPNAME", "GRPNAMECASE" }, true,
                                           new SCTableRenameInfo("GRPNAME", "GRPNAME", new string[] { "MODGRP", "MODGRPTXT", "APPQUEST", "APPQUESTTXT", "APPCTL", "FORMPERSIST", "FORMPERSISTDATA" }),
                                           new SCTableRenameInfo("GRPNAMECASE", "GRPNAMECASE", new string[] { "MODGRP" }),
                                           new SCTableRenameInfo("GRPNAME", "GRPNAME", new string[] { "APPIMPANS", "APPPRTDEF" }, new string[] { "MODNAME", "APPNAME" }),
                                           null,
                                           new SCTableRenameInfo("GRPNAME", "GRPNAME", new string[] { "MODCARDGRP", "MODHTMLFILEASSIGN" }),
                                           new SCTableRenameInfo("GRPNAME", "DELETE FROM APPTOOLFORMATDATA WHERE (APPSYSTNAME=:MODGRP.APPSYSTNAME OR APPSYSTNAME=:GRPMODGRP.APPSYSTNAME) AND TOOLTAG='$OLD_NAME$'", true),
                                           new SCTableRenameInfo("GRPNAME", "DELETE FROM APPTOOLFORMAT WHERE (APPSYSTNAME=:MODGRP.APPSYSTNAME OR APPSYSTNAME=:GRPMODGRP.APPSYSTNAME) AND TOOLTAG='$OLD_NAME$'", true),
                                           new SCTableRenameInfo(RenameProgramStdRowsets, GetProgramStdRowsetRefs)
                                 );
            // Rowset trees: after the null, APPMACRO and the four SYSTAPP columns APPDEFQV,
            // APPDEFQH, APPDEFIMP and APPDEFLST are updated. Each of these entries remaps MODNAME
            // to APPNAME and CARDNAME to the target column, so the WHERE matches the old card name
            // in that column.
            m_arrComponents[(int)ComponentTypeE.ROWSETTREEDEF] = 
                new SCComponentRenameInfo(new string[] { "CARDNAME", "CARDNAMECASE" }, true,
                                          new SCTableRenameInfo("CARDNAME", "CARDNAME", new string[] { "MODCARD", "MODCARDGRP" }),
                                          new SCTableRenameInfo("CARDNAMECASE", "CARDNAMECASE", new string[] { "MODCARD" }),
                                          null,
                                          new SCTableRenameInfo("CARDNAME", "CARDNAME", new string[] { "APPMACRO" }, new string[] { "MODNAME", "APPNAME" }),
                                          new SCTableRenameInfo("CARDNAME", "APPDEFQV", new string[] { "SYSTAPP" }, new string[] { "MODNAME", "APPNAME", "CARDNAME", "APPDEFQV" }),
                                          new SCTableRenameInfo("CARDNAME", "APPDEFQH", new string[] { "SYSTAPP" }, new string[] { "MODNAME", "APPNAME", "CARDNAME", "APPDEFQH"}),
                                          new SCTableRenameInfo("CARDNAME", "APPDEFIMP", new string[] { "SYSTAPP" }, new string[] { "MODNAME", "APPNAME", "CARDNAME", "APPDEFIMP" }),
                                          new SCTableRenameInfo("CARDNAME", "APPDEFLST", new string[] { "SYSTAPP" }, new string[] { "MODNAME", "APPNAME", "CARDNAME", "APPDEFLST" })
                                 );
            // Atoms: the first entry upper-cases, so EnsureUniqueName checks the upper-cased new
            // name. After the null, remapping pairs turn keys into fixed tests. For example, if
            // LANGUE and STRTYPE are key fields of the atom rowset, the LISTSQLNAME entry's WHERE
            // gains ':APPSTRSQL.LANGUE=:<rowset>.LANGUE' and '1=:<rowset>.STRTYPE', so it changes
            // rows only when the renamed atom's STRTYPE is 1. The SYSTQUEST and SYSTQUESTTXT
            // entries replace the scope templates with the atom variants.
            m_arrComponents[(int)ComponentTypeE.ATOM] = 
                new SCComponentRenameInfo(new string[] { "STRNAME", "STRNAMECASE" }, true,
                                          new SCTableRenameInfo("STRNAME", "STRNAME", new string[] { "APPSTR" }, true),
                                          new SCTableRenameInfo("STRNAMECASE", "STRNAMECASE", new string[] { "APPSTR" }),
                                          new SCTableRenameInfo("STRNAME", "STRINGDATA1", new string[] { "VCSCKTRANSLOG" }, new string[] { "(NUMDATA1 = 14)" }, 
                                                                new string[] { "MODNAME", "COMPNAME", "STRNAME", "STRINGDATA1", "STRTYPE", "STRINGDATA3", "LANGUE", "NUMDATA2" }, true),
                                          new SCTableRenameInfo("STRNAMECASE", "STRINGDATA2", new string[] { "VCSCKTRANSLOG" }, new string[] { "(NUMDATA1 = 14)" }, 
                                                                new string[] { "MODNAME", "COMPNAME", "STRNAME", "STRINGDATA1", "STRTYPE", "STRINGDATA3", "LANGUE", "NUMDATA2" }, false),
                                          null,
                                          new SCTableRenameInfo("STRNAME", "LISTSQLNAME", new string[] { "APPQUEST" }, null, new string[] { "LANGUE", ":APPSTRSQL.LANGUE", "STRNAME", "LISTSQLNAME", "STRTYPE", "1" }, true),
                                          new SCTableRenameInfo("STRNAME", "LISTSQLNAME", new string[] { "SYSTQUEST" }, null,
                                                    new string[] { "LANGUE", ":APPSTRSQL.LANGUE", "STRNAME", "LISTSQLNAME", "STRTYPE", "1" }, true,
                                                    m_strPublicAtmWhere, m_strPrivateAtmWhere, m_strGlobalModWhere, null),
                                        new SCTableRenameInfo("STRNAME", "ANSCHOICE", new string[] { "SYSTQUESTTXT" }, null,
                                                    new string[] { "LANGUE", ":APPSTRSQL.LANGUE", "STRNAME", "ANSCHOICE", "STRTYPE", "3" }, true,
                                                    m_strPublicAtmWhere, m_strPrivateAtmWhere, m_strGlobalModWhere, "@"),
                                          new SCTableRenameInfo("STRNAME", "SQLNAME", new string[] { "APPQUEST" }, null, new string[] { "LANGUE", ":APPSTRSQL.LANGUE", "STRNAME", "SQLNAME", "STRTYPE", "1" }, true),
                                          new SCTableRenameInfo("STRNAME", "CTLTEXT", new string[] { "APPCTL" }, new string[] { "((CTLTYPE = 1) OR (CTLTYPE = 2) OR (CTLTYPE = 3))" }, new string[] { "LANGUE", ":APPSTRSQL.LANGUE", "STRNAME", "CTLTEXT", "STRTYPE", "3" }, false,
                                                                null, null, null, "@")
                                 );
            // Programs: a program's name is also stored as MODNAME in module-level tables (APPNAME
            // remapped to MODNAME), as COMPNAME in the VCS tables for COMPTYPE 4, and as MBRID in
            // PROTPRGGRPMBR for MBRTYPE 1. m_bConsiderModuleType is false, so iModuleType stays -1
            // and every statement here takes either the SQL-command path or the basic path in
            // GetUpdateCmd.
            m_arrComponents[(int)ComponentTypeE.PROGRAM] = 
                new SCComponentRenameInfo(new string[] { "APPNAME", "APPNAMECASE" }, false,
                                          new SCTableRenameInfo("APPNAME", "APPNAME", new string[] { "SYSTAPP", "SYSTAPPTXT", "APPMACRO", "APPMACROQUEST", "APPIMPANS", "APPSCRFORMAT", "APPTOOLFORMAT", "APPTOOLFORMATDATA", "APPPRTDEF" }),
                                          new SCTableRenameInfo("APPNAME", "MODNAME", new string[] { "SYSTMODULE", "SYSTMODULELST", "SYSTACTION", "SYSTACTIONTXT", "SYSTMITEM", "SYSTMITEMTXT", "APPSTR", "APPBLOB", "APPBLOBDATA",
                                                                    "MODHTMLFILE", "MODHTMLFILEASSIGN", "MODGRP", "MODGRPTXT", "APPQUEST", "APPQUESTTXT", "MODCARD", "MODCARDGRP", "APPCTL", "FORMPERSIST", "FORMPERSISTDATA", "MODTYPELIB"
                                                                  }, 
                                                                  new string[] { "APPNAME", "MODNAME" }),
                                          new SCTableRenameInfo("APPNAME", "COMPNAME", new string[] { "VCSCHECKOUTLST", "VCSCKTRANSLOG", "VCSHISTORY" }, 
                                                                new string[] { "(COMPTYPE = 4)", "(COMPTYPE = 4)", "(COMPTYPE = 4)" }, new string[] { "APPNAME", "COMPNAME" }, false),
                                          new SCTableRenameInfo("APPNAME", "MBRID", new string[] { "PROTPRGGRPMBR" }, new string[] { "(MBRTYPE = 1)" }, 
                                                                new string[] { "APPSYSTNAME", "MBRSYSTID", "SECTFULLPATH", ":SYSTAPP.SECTFULLPATH", "APPNAME", "MBRID" }, false),
                                          new SCTableRenameInfo("APPNAME", "PROTECPRGID", new string[] { "SYSTMENULIST" }, new string[] { "APPNAME", "PROTECPRGID" }),
                                          new SCTableRenameInfo("APPNAME", "UPDATE SYSTMENULIST SET MENUPROG=SD_CONCAT(:SYSTAPP.APPSYSTNAME,SD_CONCAT(',',$FLD_TO_RENAME$)) WHERE MENUPROG=SD_CONCAT(:SYSTAPP.APPSYSTNAME,SD_CONCAT(',','$OLD_NAME$'))", true),
                                          new SCTableRenameInfo("APPNAMECASE", "APPNAMECASE", new string[] {"SYSTAPP"}),
                                          new SCTableRenameInfo("APPNAMECASE", "MODNAMECASE", new string[] {"SYSTMODULE"}, new string[]{"APPNAME", "MODNAME"})
                                 );
            // Modules: besides MODNAME in the module-level tables, SYSTMODULELST.INCMODNAME is
            // renamed where other modules include this one, with the include columns remapped onto
            // the key fields.
            m_arrComponents[(int)ComponentTypeE.MODULE] =
                new SCComponentRenameInfo(new string[] { "MODNAME", "MODNAMECASE" }, false,
                                          new SCTableRenameInfo("MODNAME", "MODNAME", new string[] { "SYSTMODULE", "SYSTMODULELST", "SYSTACTION", "SYSTACTIONTXT", "SYSTMITEM", "SYSTMITEMTXT", "APPSTR", "APPBLOB", "APPBLOBDATA",
                                                                    "MODHTMLFILE", "MODHTMLFILEASSIGN", "MODGRP", "MODGRPTXT", "APPQUEST", "APPQUESTTXT", "MODCARD", "MODCARDGRP", "APPCTL", "FORMPERSIST", "FORMPERSISTDATA", "MODTYPELIB" }),
                                          new SCTableRenameInfo("MODNAME", "COMPNAME", new string[] {"VCSCHECKOUTLST", "VCSCKTRANSLOG", "VCSHISTORY"}, 
                                                                                       new string[]{"(COMPTYPE = 4)", "(COMPTYPE = 4)", "(COMPTYPE = 4)"}, new string[] {"MODNAME", "COMPNAME"}, false),
                                          new SCTableRenameInfo("MODNAME", "INCMODNAME", new string[] {"SYSTMODULELST"},
                                                                                    new string[] {"APPSYSTNAME", "INCSYSTNAME", "SECTFULLPATH", "INCSECTFULLPATH", "MODNAME", "INCMODNAME"}),
                                          new SCTableRenameInfo("MODNAMECASE", "MODNAMECASE", new string[] {"SYSTMODULE"})
                                 );
            // HTML files: the upper-case HTMLFILENAMEUC entry comes first, so uniqueness is
            // checked on the upper-cased name. The display-case name is updated only in
            // MODHTMLFILE.
            m_arrComponents[(int)ComponentTypeE.HTMLFILE] = 
                new SCComponentRenameInfo(new string[] { "HTMLFILENAME", "HTMLFILENAMEUC" }, false,
                                          new SCTableRenameInfo("HTMLFILENAMEUC", "HTMLFILENAMEUC", new string[] { "MODHTMLFILE", "MODHTMLFILEASSIGN" }, true),
                                          new SCTableRenameInfo("HTMLFILENAME", "HTMLFILENAME", new string[] { "MODHTMLFILE" })
                                 );
            // Blobs: after the null, APPCTL.CTLTEXT is updated for CTLTYPE 11 with the plain name,
            // and for CTLTYPE 3 with prefix '!', matching '!' plus the old name.
            m_arrComponents[(int)ComponentTypeE.BLOB] =
                new SCComponentRenameInfo(new string[] { "BLOBNAME", "BLOBNAMECASE" }, true,
                                          new SCTableRenameInfo("BLOBNAME", "BLOBNAME", new string[] { "APPBLOB", "APPBLOBDATA" }),
                                          new SCTableRenameInfo("BLOBNAMECASE", "BLOBNAMECASE", new string[] { "APPBLOB" }),
                                          null,
                                          new SCTableRenameInfo("BLOBNAME", "CTLTEXT", new string[] { "APPCTL" }, new string[] { "(CTLTYPE = 11)" }, new string[] { "BLOBNAME", "CTLTEXT" }, false),
                                          new SCTableRenameInfo("BLOBNAME", "CTLTEXT", new string[] { "APPCTL" }, new string[] { "(CTLTYPE = 3)" }, new string[] { "BLOBNAME", "CTLTEXT" }, false,
                                                                null, null, null, "!")
                                 );
            // Actions: only ACTIONNAME is refreshed in rsSB. After the null, SYSTMITEM and the
            // APPCTL rows with CTLTYPE 3 are updated: CTLNAME gets the plain name and CTLTEXT gets
            // prefix '#'.
            m_arrComponents[(int)ComponentTypeE.ACTION] =
                new SCComponentRenameInfo(new string[]{ "ACTIONNAME"}, true,
                                          new SCTableRenameInfo("ACTIONNAME", "ACTIONNAME", new string[] { "SYSTACTION", "SYSTACTIONTXT" }),
                                          null,
                                          new SCTableRenameInfo("ACTIONNAME", "ACTIONNAME", new string[] { "SYSTMITEM" }),
                                          new SCTableRenameInfo("ACTIONNAME", "CTLNAME", new string[] { "APPCTL" }, new string[] { "(CTLTYPE = 3)" }, new string[] { "ACTIONNAME", "CTLNAME" }, false),
                                          new SCTableRenameInfo("ACTIONNAME", "CTLTEXT", new string[] { "APPCTL" }, new string[] { "(CTLTYPE = 3)" }, new string[] { "ACTIONNAME", "CTLTEXT" }, false,
                                                                null, null, null, "#")
                                 );
            // Macros: a single entry with no module-type handling and no reference scan.
            m_arrComponents[(int)ComponentTypeE.MACRO] =
                new SCComponentRenameInfo(new string[] { "MACROUNIQUENAME" }, false,
                                          new SCTableRenameInfo("MACROUNIQUENAME", "MACROUNIQUENAME", new string[] { "APPMACRO", "APPMACROQUEST" })
                                 );
            // Menu items: the entry after the null renames MITEMFATHER in child items, matching
            // the old name in that column through the remapping.
            m_arrComponents[(int)ComponentTypeE.MENUITEM] =
                new SCComponentRenameInfo(new string[] { "MITEMNAME" }, true,
                                          new SCTableRenameInfo("MITEMNAME", "MITEMNAME", new string[] { "SYSTMITEM", "SYSTMITEMTXT" }),
                                          null,
                                          new SCTableRenameInfo("MITEMNAME", "MITEMFATHER", new string[] { "SYSTMITEM" }, new string[] { "MITEMNAME", "MITEMFATHER" })
                                 );
        }
        #endregion

        #region Custom Enums
        /// <summary>
        /// The values serve as indexes into m_arrComponents through (int) casts. The XML attribute
        /// only fixes the serialized type name.
        /// </summary>
        [System.Xml.Serialization.XmlTypeAttribute("RenameComponentTypeE")]
        public enum ComponentTypeE
        {
            COLUMN,
            TABLE,
            FIELD,
            ROWSETDEF,
            ROWSETTREEDEF,
            ATOM,
            PROGRAM,
            MODULE,
            HTMLFILE,
            BLOB,
            ACTION,
            MACRO,
            MENUITEM
        }
        #endregion

        #region SCRenameInfo Class
        /// <summary>
        /// Rename description for one component type: which rsSB fields to refresh, whether module
        /// types scope the statements, and the ordered table entries.
        /// </summary>
        public class SCComponentRenameInfo
        {
            #region Fields
            /// <summary>
            /// Field names that UpdateSB looks up in rsSB after commit; names the rowset lacks are
            /// skipped.
            /// </summary>
            public string[] m_arrSBFields;
            /// <summary>
            /// Ordered entries. Index 0 must be non-null because EnsureUniqueName and
            /// GetComponentCount read it. A null element separates the entries applied in every
            /// rename from those skipped after confirmed references.
            /// </summary>
            public SCTableRenameInfo[] m_arrTableRenameInfo;
            /// <summary>
            /// When true, RenameComponent reads the module type, counts the modules holding the
            /// component and may scan for references. When false, the module type passed on is -1.
            /// </summary>
            public bool m_bConsiderModuleType;
            #endregion

            #region Constructor
            /// <summary>
            /// The params array lets the static constructor list entries inline, including null
            /// separators, which are stored as given.
            /// </summary>
            public SCComponentRenameInfo(string[] arrSBFields, bool bConsiderModuleType, params SCTableRenameInfo[] arrTableRenameInfo)
            {
                m_arrSBFields = arrSBFields;
                m_bConsiderModuleType = bConsiderModuleType;
                m_arrTableRenameInfo = arrTableRenameInfo;
            }
            #endregion
        }
        #endregion

        #region SCTableRenameInfo Class
        public partial class SCTableRenameInfo
        {
            #region Fields
            /// <summary>
            /// Name of the rowset field that receives the new value. RenameComponent throws when
            /// the rowset has no such field.
            /// </summary>
            public string m_strFieldName;
            /// <summary>
            /// Column written by SET in each related table, and the column selected in the
            /// uniqueness query.
            /// </summary>
            public string m_strColName;
            /// <summary>
            /// Tables that get one generated statement each, in array order.
            /// </summary>
            public string[] m_arrRelatedTables;
            /// <summary>
            /// Optional filters parallel to m_arrRelatedTables: element i is placed first in the
            /// WHERE for table i, so the array needs an element for every table position.
            /// </summary>
            public string[] m_arrTableWhereClause;
            /// <summary>
            /// Flat pairs mapping a rowset column name to the name used in the target table; for
            /// example {"QUNAME","FLDNAME"} makes QUNAME appear as FLDNAME. A replacement may also
            /// be a constant or a bind parameter.
            /// </summary>
            public string[] m_arrColRename;
            /// <summary>
            /// Upper-cases the new name in SetPKFieldValue and in the literal of EnsureUniqueName.
            /// </summary>
            public bool m_bToUpper;
            /// <summary>
            /// Complete statement used instead of a generated UPDATE; GetUpdateCmd substitutes its
            /// $FLD_TO_RENAME$ and $OLD_NAME$ tokens.
            /// </summary>
            public string m_strSqlCmd;
            /// <summary>
            /// Format templates that replace m_strPublicModWhere, m_strPrivateModWhere and
            /// m_strGlobalModWhere for this entry; null keeps the defaults.
            /// </summary>
            public string m_strPublicWhereClause;
            public string m_strPrivateWhereClause;
            public string m_strGlobalWhereClause;
            /// <summary>
            /// Text placed before both the new value and the old literal. For example '#' gives SET
            /// CTLTEXT=SD_CONCAT('#', ...) and WHERE ... CTLTEXT='#Old'.
            /// </summary>
            public string m_strPrefix;
            /// <summary>
            /// When set, RenameComponent calls this instead of updating tables.
            /// </summary>
            public CustomRenameHandler m_handlerRename;
            /// <summary>
            /// When set, GetComponentReferences calls this instead of querying tables.
            /// </summary>
            public CustomRefsHandler m_handlerReferences;
            #endregion

            #region Constructor
            /// <summary>
            /// Primary constructor. The others chain here, and every member not passed in starts
            /// out null.
            /// </summary>
            public SCTableRenameInfo(string strFieldName, string strColName, string[] arrRelatedTables, string[] arrTableWhereClause, string[] arrColRename, bool bToUpper, string strSqlCmd)
            {
                m_strFieldName = strFieldName;
                m_strColName = strColName;
                m_arrRelatedTables = arrRelatedTables;
                m_arrTableWhereClause = arrTableWhereClause;
                m_arrColRename = arrColRename;
                m_bToUpper = bToUpper;
                m_strSqlCmd = strSqlCmd;
                m_strPublicWhereClause = null;
                m_strPrivateWhereClause = null;
                m_strGlobalWhereClause = null;
                m_strPrefix = null;
                m_handlerRename = null;
                m_handlerReferences = null;
            }
            /// <summary>
            /// Same as the primary constructor without a SQL command.
            /// </summary>
            public SCTableRenameInfo(string strFieldName, string strColName, string[] arrRelatedTables, string[] arrTableWhereClause, string[] arrColRename, bool bToUpper)
                : this(strFieldName, strColName, arrRelatedTables, arrTableWhereClause, arrColRename, bToUpper, null)
            {
            }
            /// <summary>
            /// Adds per-entry scope templates and a prefix. The chained call sets them to null
            /// first, and they are then overwritten here.
            /// </summary>
            public SCTableRenameInfo(string strFieldName, string strColName, string[] arrRelatedTables, string[] arrTableWhereClause, string[] arrColRename, bool bToUpper, string strPublicWhereClause, string strPrivateWhereClause, string strGlobalWhereClause, string strPrefix)
                : this(strFieldName, strColName, arrRelatedTables, arrTableWhereClause, arrColRename, bToUpper, null)
            {
                m_strPublicWhereClause = strPublicWhereClause;
                m_strPrivateWhereClause = strPrivateWhereClause;
                m_strGlobalWhereClause = strGlobalWhereClause;
                m_strPrefix = strPrefix;
            }
            /// <summary>
            /// For entries that need column remapping but no filters and no upper-casing.
            /// </summary>
            public SCTableRenameInfo(string strFieldName, string strColName, string[] arrRelatedTables, string[] arrColRename)
                : this(strFieldName, strColName, arrRelatedTables, null, arrColRename, false, null)
            {
            }
            /// <summary>
            /// For entries that differ from the plain form only by upper-casing.
            /// </summary>
            public SCTableRenameInfo(string strFieldName, string strColName, string[] arrRelatedTables, bool bToUpper)
                : this(strFieldName, strColName, arrRelatedTables, null, null, bToUpper, null)
            {
            }
            /// <summary>
            /// Plain entry: same column names, no filters, no upper-casing.
            /// </summary>
            public SCTableRenameInfo(string strFieldName, string strColName, string[] arrRelatedTables)
                : this(strFieldName, strColName, arrRelatedTables, null)
            {
            }
            /// <summary>
            /// Handler-only entry. It does not chain, so the field, column and table members keep
            /// their default null, and callers must check the handlers before using them.
            /// </summary>
            public SCTableRenameInfo(CustomRenameHandler handlerRename, CustomRefsHandler handlerRefs)
            {
                m_handlerRename = handlerRename;
                m_handlerReferences = handlerRefs;
            }
            #endregion
        }
        #endregion

        #region Methods
        /// <summary>
        /// Maps a rowset definition name, compared case-insensitively, to its component type.
        /// Several atom rowsets share ATOM, and MODGRP and GRPMODGRP share ROWSETDEF. Any other
        /// name throws ApplicationException, which RenameComponent does not catch.
        /// </summary>
        private static ComponentTypeE GetComponentTypeFromRowsetName(string strRowsetName)
        {
            ComponentTypeE eType;
            switch (strRowsetName.ToUpper())
            {
                case "SYSTACTION": eType = ComponentTypeE.ACTION; break;
                case "APPSTR":
                case "APPSTRSQL":
                case "APPSTRSCRIPT":
                case "APPSTRMSCRIPT": eType = ComponentTypeE.ATOM; break;
                case "APPBLOB": eType = ComponentTypeE.BLOB; break;
                case "MODCARD": eType = ComponentTypeE.ROWSETTREEDEF; break;
                case "SYSTCOL": eType = ComponentTypeE.COLUMN; break;
                case "SYSTQUEST": eType = ComponentTypeE.FIELD; break;
                case "MODGRP":
                case "GRPMODGRP": eType = ComponentTypeE.ROWSETDEF; break;
                case "HTMLFILE": eType = ComponentTypeE.HTMLFILE; break;
                case "APPMACRO": eType = ComponentTypeE.MACRO; break;
                case "SYSTMENUITEM": eType = ComponentTypeE.MENUITEM; break;
                case "SYSTMODULE": eType = ComponentTypeE.MODULE; break;
                case "SYSTAPP": eType = ComponentTypeE.PROGRAM; break;
                case "SYSTTABLE": eType = ComponentTypeE.TABLE; break;
                default: throw new ApplicationException("Invalid RowsetDef Name: " + strRowsetName);
            }

            return eType;
        }

        /// <summary>
        /// Returns true when no row with the new name exists under the same key. The query selects
        /// the entry's column from the rowset's own table and matches every primary-key field
        /// except SECTFULLPATH: the renamed column against the new name as a quoted literal, the
        /// rest against :Rowset.Field bind parameters. A failed query leaves the result false, and
        /// the caller then reports the name as already existing.
        /// </summary>
        private static bool EnsureUniqueName(Rowset rs, SCTableRenameInfo info, string strOriginalName, string strNewName)
        {
            bool bUnique = false;

            int fieldCount = 0;
            // A change only in letter case, such as 'Orders' to 'ORDERS', is the same component,
            // so it is accepted without a query.
            if (String.Compare(strOriginalName, strNewName, true) == 0 && String.Compare(strOriginalName, strNewName, false) != 0)
            {
                bUnique = true;
            }
            else
            {
                RowsetDef rsd = rs.RowsetDef;
                // The WHERE is filled from the primary keys below; fieldCount decides whether an
                // AND is needed.
                string cmdText = "SELECT " + info.m_strColName + " FROM " + rsd.TableName + " WHERE ";

                FieldDefs fieldDefs = rsd.FieldDefs;
                foreach (FieldDef fd in fieldDefs)
                {
                    if ((fd.IsPrimaryKey == true) && (fd.Name != "SECTFULLPATH"))
                    {
                        if (fieldCount != 0)
                        {
                            cmdText += " AND ";
                        }

                        fieldCount++;

                        cmdText += fd.ColName + "=";
                        if (fd.ColName == info.m_strColName)
                        {
                            // Single quotes are doubled so that a name like O'Brien stays inside
                            // the literal as 'O''Brien'.
                            cmdText += "'" + (info.m_bToUpper ? strNewName.ToUpper() : strNewName).Replace("'", "''") + "'";
                        }
                        else
                        {
                            // Other keys are bound to the current line, so the search stays within
                            // the same system and parent component.
                            cmdText += ":" + fd.RowsetDef.Name + "." + fd.Name;
                        }
                    }
                }

                // For programs the query is redirected to MODNAME in SYSTMODULE, so a new program
                // name must not match an existing module name under the same keys.
                if (String.Compare(rsd.TableName, "SYSTAPP", true) == 0)
                {
                    cmdText = cmdText.Replace("SELECT APPNAME FROM SYSTAPP", "SELECT MODNAME FROM SYSTMODULE");
                    cmdText = cmdText.Replace("AND APPNAME=", "AND MODNAME=");
                }

                SqlCursor sqlCursor;
                if (rs.Application.DataConnection.Execute(cmdText, out sqlCursor) == (Int32)DalteRia.Result.OK)
                {
                    // Unique exactly when the first Next returns END_OF_FILE, that is, when the
                    // query found no row.
                    bUnique = sqlCursor.Next() == (Int32)DalteRia.Result.END_OF_FILE;

                    sqlCursor.Close();
                }
            }

            return bUnique;
        }

        /// <summary>
        /// Copies the new name into the listed rsSB fields after a commit. CHAR fields receive the
        /// upper-case form and other types the name as typed. The line state is set to EDIT for the
        /// writes and then to NONE, not back to its previous value.
        /// </summary>
        private static void UpdateSB(Rowset rsSB, string[] arrSBFields, string strNewName)
        {
            FieldDefs fieldDefs = rsSB.RowsetDef.FieldDefs;
            rsSB.LineState = LineState.EDIT;

            foreach (string strFldName in arrSBFields)
            {
                FieldDef fd = fieldDefs[strFldName];
                if (fd != null)
                {
                    if (fd.Type == FieldType.CHAR)
                    {
                        fd.Value = strNewName.ToUpper();
                    }
                    else
                    {
                        fd.Value = strNewName;
                    }
                }
            }

            rsSB.LineState = LineState.NONE;
        }

        /// <summary>
        /// Entry point. It returns false without a message when the names are exactly equal.
        /// Otherwise the steps run in order: uniqueness, character validity, the optional reference
        /// check, then for each table entry setting the key field and running its statements, and
        /// finally SCUtil.CheckOldSizeCompatibility. strErrorMessage is set for duplicate or
        /// invalid names and for statements that return an error, but not when the user cancels the
        /// reference dialog.
        /// </summary>
        public static bool RenameComponent(Security security, Rowset rs, string strOriginalName, string strNewName, Rowset rsSB, string strSystem, string strSection,
                                           ref string strErrorMessage)
        {
            ComponentTypeE eType;
            SCComponentRenameInfo ci;

            FieldDef fldPK = null; // initialization only to skip compiler warnings
            // Old key value captured by SetPKFieldValue and shared across entries. It starts empty
            // so that the first entry records the field's value before overwriting it.
            string strOldPKValue = String.Empty;

            int iIndex;
            int iCompCount;
            int iModuleType;

            bool bReferencesFound = false;
            bool bResult = false;

            if (!strOriginalName.Equals(strNewName))
            {
                Application app = rs.Application;
                eType = GetComponentTypeFromRowsetName(rs.RowsetDef.Name);
                iIndex = (int)eType;

                // Guards against an enum value that has no slot in m_arrComponents.
                if (iIndex >= 0 && iIndex < m_arrComponents.Length)
                {
                    //Get rename info
                    ci = m_arrComponents[iIndex];

                    // Ensure that name is unique
                    bResult = EnsureUniqueName(rs, ci.m_arrTableRenameInfo[0], strOriginalName, strNewName);
                    if (!bResult)
                    {
                        strErrorMessage = app.GetAtomText("errRenameExists", AtomType.ERROR);
                    }
                    else
                    {
                        // Ensure that name is valid
                        bResult = IsNameValid(strNewName, eType);
                        if (!bResult)
                        {
                            strErrorMessage = app.GetAtomText("errRenameInvalid", AtomType.ERROR);
                        }
                        else
                        {
                            // -1 tells GetUpdateCmd to build the basic statement without module
                            // scoping.
                            iModuleType = ci.m_bConsiderModuleType ? GetModuleType(rs) : -1;

                            if (ci.m_bConsiderModuleType)
                            {
                                // References are looked for only when the same component key
                                // exists in more than one module. A count of 0 or 1 skips the
                                // dialog.
                                iCompCount = GetComponentCount(ci, rs);
                                if (iCompCount > 1)
                                {
                                    // False here means the user did not confirm the reference
                                    // dialog. bReferencesFound records whether any reference was
                                    // listed.
                                    if (!GetComponentReferences(ci, rs, strOriginalName, iModuleType, out bReferencesFound))
                                    {
                                        bResult = false;
                                    }
                                }
                            }

                            if (bResult)
                            {
                                // Update rename tables
                                foreach (SCTableRenameInfo info in ci.m_arrTableRenameInfo)
                                {
                                    // After a confirmed reference dialog, the null separator ends
                                    // the loop, so the entries after it, whose references were
                                    // listed, are not updated.
                                    if (info == null && bReferencesFound)
                                    {
                                        break;
                                    }

                                    if (info != null)
                                    {
                                        if (info.m_handlerRename != null)
                                        {
                                            // The handler receives the old value captured by
                                            // earlier entries, not strOriginalName. The loop does
                                            // not stop on its result, so a false result stands
                                            // only if no later entry sets bResult again.
                                            bResult = info.m_handlerRename(rs, strOldPKValue, strNewName, iModuleType);
                                        }
                                        else
                                        {
                                            // Get PK field
                                            fldPK = rs.RowsetDef.FieldDefs[info.m_strFieldName];
                                            if (fldPK == null)
                                            {
                                                // An entry naming a field this rowset lacks throws
                                                // instead of returning false.
                                                throw new ApplicationException("Cannot find field: " + info.m_strFieldName);
                                            }

                                            // Set new name value
                                            bResult = SetPKFieldValue(rs, fldPK, strNewName, ref strOldPKValue, info.m_bToUpper);
                                            if (!bResult)
                                            {
                                                strErrorMessage = app.GetAtomText("errRenameInvalid", AtomType.ERROR);
                                                break;
                                            }
                                            else
                                            {
                                                // Perform table updates
                                                bResult = RenameTables(info, rs, fldPK, strOldPKValue, iModuleType, bReferencesFound, ref strErrorMessage);
                                                if (!bResult)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Runs only when every earlier step succeeded. fldPK is the last field set
                        // by a table-driven entry.
                        if (bResult)
                        {
                            bResult = SCUtil.CheckOldSizeCompatibility(security, strSystem, strSection, fldPK);
                        }

                        // Commit/Rollback
                        if (bResult)
                        {
                            // The commit comes before UpdateSB, so rsSB shows only names that were
                            // stored.
                            app.DataConnection.Commit();
                            UpdateSB(rsSB, ci.m_arrSBFields, strNewName);
                        }
                        else
                        {
                            // Also undoes statements that were already applied. This point is
                            // reached only after the uniqueness check passed.
                            app.DataConnection.Rollback();
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Looks for rows that still carry the old name in the tables of the entries after the null
        /// separator, and lists them to the user. For each such table it reuses the WHERE of the
        /// module-scoped UPDATE the rename would run, and selects the target table's key columns
        /// instead. Returns true when nothing was found or the user confirms the dialog; database
        /// failures throw.
        /// </summary>
        private static bool GetComponentReferences(SCComponentRenameInfo componentInfo, Rowset rs, string strOldName, int iModuleType, out bool bReferencesFound)
        {
            Dictionary<string, List<string>> dicReferences = new Dictionary<string,List<string>>();

            List<string> lstRef;
            FieldDef fldPK = null; // initialization only to skip compiler warnings
            SqlCursor sqlCursor;

            string strSelectPart;
            string strFullCmd, strTmpCmd, strRefName;

            int iIndex, iWhereIndex;
            int iColCount;

            // Stays true until the null separator. Entries before it are skipped here because the
            // rename applies them in every case.
            bool bExecutableMode = true;
            bool bResult = true;

            bReferencesFound = false;

            foreach (SCTableRenameInfo info in componentInfo.m_arrTableRenameInfo)
            {
                if (info == null)
                {
                    bExecutableMode = false;
                }
                else if (!bExecutableMode)
                {
                    if (info.m_handlerReferences != null)
                    {
                        // The handler reports through its own flag, which is merged into
                        // bReferencesFound so that earlier finds are kept.
                        bool bHandlerRefs;
                        info.m_handlerReferences(rs, strOldName, iModuleType, dicReferences, out bHandlerRefs);
                        bReferencesFound = bReferencesFound || bHandlerRefs;
                    }
                    else if (info.m_handlerRename == null)
                    {
                        // Get PK field
                        fldPK = rs.RowsetDef.FieldDefs[info.m_strFieldName];
                        if (fldPK == null)
                        {
                            throw new ApplicationException("Cannot find field: " + info.m_strFieldName);
                        }


                        // Position in m_arrRelatedTables, matching the index GetBasicUpdateCmd
                        // uses for m_arrTableWhereClause. Empty names are skipped before this
                        // index advances.
                        iIndex = 0;
                        foreach (string strTableName in info.m_arrRelatedTables)
                        {
                            if (String.IsNullOrEmpty(strTableName))
                            {
                                continue;
                            }

                            strSelectPart = GetCmdSelectPart(rs.Application, strTableName, out iColCount);
                            // bRenameItemOnly is false, so module scoping applies. The old name is
                            // escaped here because GetUpdateCmd embeds it as a literal.
                            strTmpCmd = GetUpdateCmd(info, rs, fldPK, strOldName.Replace("'", "''"), iModuleType, false, iIndex, strTableName);

                            // Everything from ' WHERE ' onward is reused; a command without that
                            // substring throws.
                            iWhereIndex = strTmpCmd.IndexOf(" WHERE ");
                            if (iWhereIndex == -1)
                            {
                                throw new Exception("Cannot parse command!");
                            }

                            // For example, if table T's rowset has key columns A and B, this gives
                            // 'SELECT A, B FROM T WHERE ...'.
                            strFullCmd = strSelectPart + " FROM " + strTableName + strTmpCmd.Substring(iWhereIndex);

                            // Add new list in dictionary if needed.
                            if (dicReferences.ContainsKey(strTableName))
                            {
                                lstRef = dicReferences[strTableName];
                            }
                            else
                            {
                                lstRef = new List<string>();
                                dicReferences.Add(strTableName, lstRef);
                            }

                            // Each row becomes its key values joined by single spaces, for example
                            // 'SYS1 MOD1', and duplicates within one table are dropped.
                            if (rs.Application.DataConnection.Execute(strFullCmd, out sqlCursor) == (int)Result.OK)
                            {
                                using (sqlCursor)
                                {
                                    while (sqlCursor.Next() == (Int32)Result.OK)
                                    {
                                        bReferencesFound = true;

                                        strRefName = String.Empty;
                                        for (int iCol = 0; iCol < iColCount; iCol++)
                                        {
                                            strRefName += sqlCursor.GetColumnValue(iCol);
                                            if (iCol < iColCount - 1)
                                            {
                                                strRefName += " ";
                                            }
                                        }

                                        if (!lstRef.Contains(strRefName))
                                        {
                                            lstRef.Add(strRefName);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A failed query aborts the scan with the tool's database message;
                                // RenameComponent does not catch it.
                                throw new Exception(rs.Application.Tool.DBErrorMessage);
                            }

                            iIndex ++;
                        }
                    }
                }
            }

            // The dialog appears only when something was found, so an empty scan counts as
            // confirmed.
            if (bReferencesFound)
            {
                bResult = frmRenameReferences.ShowDialog(rs.Application, dicReferences, strOldName, rs.RowsetDef.Name) == DialogResult.OK;
            }

            return bResult;
        }

        /// <summary>
        /// Builds 'SELECT col1, col2, ...' from the primary-key columns of the table's rowset
        /// definition, and reports how many columns it listed so the caller can read each row. The
        /// rowset is found through GetRowsetName, and an unknown one throws.
        /// </summary>
        private static string GetCmdSelectPart(Application app, string strTableName, out int iColCount)
        {
            string strSelectCmd;
            RowsetDef rsd = app.RowsetDefs[GetRowsetName(strTableName)];
            if (rsd == null)
            {
                throw new Exception("Cannot find RowsetDef");
            }

            strSelectCmd = "SELECT ";

            iColCount = 0;

            foreach (FieldDef fld in rsd.FieldDefs)
            {
                if (fld.IsPrimaryKey)
                {
                    if (iColCount != 0)
                    {
                        strSelectCmd += ", ";
                    }

                    strSelectCmd += fld.ColName;

                    iColCount++;
                }
            }

            return strSelectCmd;
        }

        /// <summary>
        /// Rowset definitions are named 'R_' plus the table name, except MODHTMLFILEASSIGN, whose
        /// rowset is R_HTMLFILEASSIGN. For example APPCTL gives R_APPCTL.
        /// </summary>
        private static string GetRowsetName(string strTableName)
        {
            string strRowsetName = "R_";
            
            if (String.Compare(strTableName, "MODHTMLFILEASSIGN", true) == 0)
            {
                strRowsetName += "HTMLFILEASSIGN";
            }
            else
            {
                strRowsetName += strTableName;
            }

            return strRowsetName;
        }

        /// <summary>
        /// Counts distinct MODNAME values in the first table of the first entry among rows sharing
        /// this component's key, ignoring SECTFULLPATH, MODNAME and APPNAME. This tells how many
        /// modules hold a component with this name; the keys are bound to the current line, which
        /// still holds the old values. Returns 0 when there is no table or the query fails.
        /// </summary>
        private static int GetComponentCount(SCComponentRenameInfo componentInfo, Rowset rs)
        {
            SCTableRenameInfo info = null;
            SqlCursor sqlCursor;

            string strComponentCountCmd;
            string strModTable = null;
            
            bool bHasWhere = false;
            int iCount = 0;

            // Assumes the first entry is non-null; every component in the static table starts with
            // a table entry.
            if (componentInfo.m_arrTableRenameInfo.Length > 0)
            {
                info = componentInfo.m_arrTableRenameInfo[0];
                if (info.m_arrRelatedTables.Length > 0)
                {
                    strModTable = info.m_arrRelatedTables[0];
                }
            }

            if (!String.IsNullOrEmpty(strModTable))
            {
                strComponentCountCmd = String.Format("SELECT COUNT(DISTINCT MODNAME) FROM {0} WHERE ", strModTable);
                foreach (FieldDef fld in rs.RowsetDef.FieldDefs)
                {
                    if (fld.IsPrimaryKey && fld.Name != "SECTFULLPATH" && fld.Name != "MODNAME" && fld.Name != "APPNAME")
                    {
                        if (bHasWhere)
                        {
                            strComponentCountCmd += " AND ";
                        }
                        else
                        {
                            bHasWhere = true;
                        }

                        // Column names are remapped with the first entry's pairs; for example a
                        // rowset key QUNAME with {"QUNAME","FLDNAME"} is compared as FLDNAME.
                        strComponentCountCmd += GetActualColumnName(fld.ColName, info.m_arrColRename) + "=:" + fld.RowsetDef.Name + "." + fld.Name;
                    }
                }

                if (rs.Application.DataConnection.Execute(strComponentCountCmd, out sqlCursor) == (int)Result.OK)
                {
                    using (sqlCursor)
                    {
                        if (sqlCursor.Next() == (int)Result.OK)
                        {
                            // Parsed directly, so a non-numeric value would throw FormatException.
                            iCount = Int32.Parse(sqlCursor.GetColumnValue(0));
                        }
                    }
                }
            }

            return iCount;
        }

        /// <summary>
        /// Reads MODTYPE for the module of the rowset's current line through bind parameters on
        /// APPSYSTNAME and MODNAME. Returns -1 when the query fails or finds no module, and -1
        /// turns off module scoping later.
        /// </summary>
        private static int GetModuleType(Rowset rs)
        {
            string strModTypeCmd;
            SqlCursor sqlCursor;
            int iModType = -1;

            strModTypeCmd = String.Format(m_strGetModTypeCmd, rs.RowsetDef.Name);
            if (rs.Application.DataConnection.Execute(strModTypeCmd, out sqlCursor) == (int)Result.OK)
            {
                using (sqlCursor)
                {
                    if (sqlCursor.Next() == (int)Result.OK)
                    {
                        iModType = Int32.Parse(sqlCursor.GetColumnValue(0));
                    }
                }
            }

            return iModType;
        }

        /// <summary>
        /// Writes the new value into a key field with APP_DATACHANGED events blocked and the line
        /// briefly in EDIT state. strOldValue is replaced only when the current value differs from
        /// the new one ignoring case, or when it is still empty. Example: ORDERS renamed to Sales
        /// on a CHAR field makes the field SALES and strOldValue ORDERS. A later call then sees
        /// SALES against Sales, which are equal ignoring case, and keeps ORDERS.
        /// </summary>
        private static bool SetPKFieldValue(Rowset rs, FieldDef fld, string strNewValue, ref string strOldValue, bool bToUpper)
        {
            Application app;

            LineState eLineState;
            string strTmp;
            bool bUpperCase;
            bool bResult = false;

            // An exact match needs no write and leaves strOldValue untouched.
            if (String.Compare(fld.Value, strNewValue, false) == 0)
            {
                bResult = true;
            }
            else
            {
                app = fld.Application;
                try
                {
                    app.SetEventState(EventMode.BLOCK, false, Event.APP_DATACHANGED);

                    eLineState = rs.LineState;
                    rs.LineState = LineState.EDIT;

                    strTmp = fld.Value;

                    if (String.Compare(fld.Value, strNewValue, true) != 0 || String.IsNullOrEmpty(strOldValue))
                    {
                        strOldValue = strTmp;
                    }

                    // CHAR fields are upper-cased even when bToUpper is false.
                    bUpperCase = bToUpper || fld.Type == FieldType.CHAR;
                    // SetValue returning 0 counts as success; on any other value the previous
                    // value is written back.
                    bResult = fld.SetValue(bUpperCase ? strNewValue.ToUpper() : strNewValue) == 0;
                    if (!bResult)
                    {
                        fld.Value = strTmp;
                    }

                    rs.LineState = eLineState;
                }
                finally
                {
                    // Event blocking is undone even if the write throws.
                    app.SetEventState(EventMode.BLOCK, true, Event.APP_DATACHANGED);
                }
            }

            return bResult;
        }

        /// <summary>
        /// Runs one generated statement per related table, in order. A statement that returns an
        /// error records the connection's message and marks failure, but the loop still goes on to
        /// the next table. An exception marks failure and stops the loop without setting a message.
        /// The caller's commit or rollback decides whether anything is kept.
        /// </summary>
        private static bool RenameTables(SCTableRenameInfo info, Rowset rs, FieldDef fldToRename, string strOldName, int iModuleType, bool bRenameItemOnly, ref string strErrorMessage)
        {
            Application app;
            SqlCommand sqlCmd = null;

            string strUpdateCmd;
            bool bResult = true;
            int iIndex;

            app = rs.Application;
            // Escaped once here because the generated statements embed the old name inside quotes.
            strOldName = strOldName.Replace("'", "''");
            
            iIndex = 0;
            foreach (string strTableName in info.m_arrRelatedTables)
            {
                strUpdateCmd = GetUpdateCmd(info, rs, fldToRename, strOldName, iModuleType, bRenameItemOnly, iIndex, strTableName);

                try
                {
                    using (sqlCmd = app.DataConnection.SqlCommands.Open(strUpdateCmd))
                    {
                        if (sqlCmd.Execute() != (int)Result.OK)
                        {
                            strErrorMessage = app.DataConnection.ErrorMessage;
                            bResult = false;
                        }
                    }
                }
                catch
                {
                    bResult = false;
                    break;
                }

                // Index into m_arrTableWhereClause for the next table.
                iIndex++;
            }

            return bResult;
        }

        /// <summary>
        /// Chooses how to build the statement. A configured SQL command has its tokens replaced.
        /// With a known module type, not item-only, and a table not starting with VCS, a
        /// module-scoped UPDATE is built. Otherwise a basic UPDATE matches every key except
        /// SECTFULLPATH.
        /// </summary>
        private static string GetUpdateCmd(SCTableRenameInfo info, Rowset rs, FieldDef fldToRename, string strOldName, int iModuleType, bool bRenameItemOnly, int iTableIndex, string strTableName)
        {
            string strUpdateCmd;
            if (!String.IsNullOrEmpty(info.m_strSqlCmd))
            {
                // Build rename command
                strUpdateCmd = info.m_strSqlCmd.Replace("$FLD_TO_RENAME$", ":" + fldToRename.RowsetDef.Name + "." + fldToRename.Name);
                // strOldName arrives already quote-escaped from both callers.
                strUpdateCmd = strUpdateCmd.Replace("$OLD_NAME$", strOldName);
            }
            else if (iModuleType != -1 && !bRenameItemOnly && !strTableName.StartsWith("VCS")) // VCS compID set name in the pk we dont want it in the where.
            {
                strUpdateCmd = GetUpdateCmdBasedModType(info, rs, iModuleType, strTableName, iTableIndex, fldToRename, strOldName);
            }
            else
            {
                strUpdateCmd = GetBasicUpdateCmd(info, rs, strTableName, iTableIndex, fldToRename, strOldName, "SECTFULLPATH");
            }

            return strUpdateCmd;
        }

        /// <summary>
        /// Builds 'UPDATE table SET column=&lt;new&gt; WHERE &lt;filter&gt; AND &lt;key
        /// conditions&gt; '. The renamed field is compared with the old name as a literal, and
        /// every other primary-key field not in lstFldsToIgnore with its bind parameter, all under
        /// remapped column names. Example: the ACTION CTLTEXT entry for APPCTL yields SET
        /// CTLTEXT=SD_CONCAT('#', :R.ACTIONNAME) WHERE (CTLTYPE = 3)  AND ... CTLTEXT='#Old' ...,
        /// where R is the rowset name.
        /// </summary>
        private static string GetBasicUpdateCmd(SCTableRenameInfo info, Rowset rs, string strTableName, int iTableIndex, FieldDef fldToRename, string strOldName, params string[] lstFldsToIgnore)
        {
            string strUpdateCmd, strTableWhere;
            bool bHasWhere = false;

            // Build UPDATE command
            strUpdateCmd = "UPDATE " + strTableName + " SET " + info.m_strColName + "=";

            // Is a prefix needed ? (used for prefixing labels with '#', used for parameter replacement)
            if (String.IsNullOrEmpty(info.m_strPrefix))
            {
                strUpdateCmd += ":" + fldToRename.RowsetDef.Name + "." + fldToRename.Name;
            }
            else
            {
                strUpdateCmd += "SD_CONCAT('" + info.m_strPrefix + "', :" + fldToRename.RowsetDef.Name + "." + fldToRename.Name + ")";
            }

            // Add where conditions
            strUpdateCmd += " WHERE ";

            if (info.m_arrTableWhereClause != null)
            {
                // Indexed by table position, so the array must have an element for each table.
                strTableWhere = info.m_arrTableWhereClause[iTableIndex];
                if (!String.IsNullOrEmpty(strTableWhere))
                {
                    strUpdateCmd += strTableWhere + " ";
                    bHasWhere = true;
                }
            }

            foreach (FieldDef fd in rs.RowsetDef.FieldDefs)
            {
                if (fd.IsPrimaryKey && Array.IndexOf<string>(lstFldsToIgnore, fd.Name) == -1)
                {
                    if (bHasWhere)
                    {
                        strUpdateCmd += " AND ";
                    }
                    else
                    {
                        bHasWhere = true;
                    }

                    strUpdateCmd += GetActualColumnName(fd.ColName, info.m_arrColRename) + "=";

                    // Reference comparison: only the field being renamed gets the old-name
                    // literal, because its bind parameter already holds the new value during a
                    // rename.
                    if (fd == fldToRename)
                    {
                        if(String.IsNullOrEmpty(info.m_strPrefix))
                        {
                            strUpdateCmd += "'" + strOldName + "'";
                        }
                        else
                        {
                            strUpdateCmd += "'" + info.m_strPrefix + strOldName + "'";
                        }
                    }
                    else
                    {
                        strUpdateCmd += ":" + fd.RowsetDef.Name + "." + fd.Name;
                    }
                }
            }

            // The trailing space lets GetUpdateCmdBasedModType append its 'AND ...' fragment
            // directly.
            strUpdateCmd += " ";

            return strUpdateCmd;
        }

        /// <summary>
        /// Builds the basic UPDATE without the system, section, module and program keys, then
        /// appends a scope clause chosen by iModuleType. Type 1 formats the global template with
        /// the rowset name and the current SECTFULLPATH value, type 2 the public template with the
        /// table, rowset and module column, and type 3 the private template. Any other value
        /// appends nothing. Templates set on the entry replace the defaults.
        /// </summary>
        private static string GetUpdateCmdBasedModType(SCTableRenameInfo info, Rowset rs, int iModuleType, string strTableName, int iTableIndex, FieldDef fldToRename, string strOldName)
        {
            string strUpdateCmd = GetBasicUpdateCmd(info, rs, strTableName, iTableIndex, fldToRename, strOldName, "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "APPNAME");
            string strModNameColName = GetActualColumnName("MODNAME", info.m_arrColRename);
            if (iModuleType == 1)
            {
                // The SECTFULLPATH value is inserted as text, not bound, and matched as a LIKE
                // prefix, so a value X matches every SECTFULLPATH that starts with X.
                strUpdateCmd += String.Format(info.m_strGlobalWhereClause == null ? m_strGlobalModWhere : info.m_strGlobalWhereClause, fldToRename.RowsetDef.Name, fldToRename.RowsetDef.FieldDefs["SECTFULLPATH"].Value);
            }
            else if (iModuleType == 2)
            {
                // {0} is the target table so the EXISTS subquery can refer to its columns; {2} is
                // the target's module column after remapping.
                strUpdateCmd += String.Format(info.m_strPublicWhereClause == null ? m_strPublicModWhere : info.m_strPublicWhereClause, strTableName, fldToRename.RowsetDef.Name, strModNameColName);
            }
            else if (iModuleType == 3)
            {
                strUpdateCmd += String.Format(info.m_strPrivateWhereClause == null ? m_strPrivateModWhere : info.m_strPrivateWhereClause, fldToRename.RowsetDef.Name, strModNameColName);
            }

            return strUpdateCmd;
        }

        /// <summary>
        /// Looks strColName up case-insensitively at the even positions of the pair array and
        /// returns the element after the match. With no match or a null array the name comes back
        /// unchanged. A trailing unpaired element is never matched because the loop stops before
        /// Length - 1.
        /// </summary>
        private static string GetActualColumnName(string strColName, string[] arrColRename)
        {
            string strActualColName = null;
            if (arrColRename != null)
            {
                for (int iIndex = 0; iIndex < arrColRename.Length - 1; iIndex = iIndex + 2)
                {
                    if (String.Compare(arrColRename[iIndex], strColName, true) == 0)
                    {
                        strActualColName = arrColRename[iIndex + 1];
                        break;
                    }
                }
            }

            if (strActualColName == null)
            {
                strActualColName = strColName;
            }

            return strActualColName;
        }

        /// <summary>
        /// Accepts only ASCII letters, digits, %, $ and _, plus '.' for HTML files and a set of
        /// punctuation for atoms. Null or empty names fail. For example 'Order_2' passes for any
        /// type, 'page.htm' only for HTMLFILE or ATOM, and 'my name' for none, because of the
        /// space.
        /// </summary>
        private static bool IsNameValid(string strName, ComponentTypeE eType)
        {
            bool bResult = true;
            // Valid chars: letters, numbers, underscore and hidden chars
            const string strValidChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz%$_";

            if (String.IsNullOrEmpty(strName))
            {
                bResult = false;
            }
            else
            {
                // Validate chars
                foreach (char c in strName)
                {
                    if (strValidChars.IndexOf(c) == -1)
                    {
                        // Check too for exceptions
                        if(!((eType == ComponentTypeE.HTMLFILE && c == '.') ||
                           (eType == ComponentTypeE.ATOM && (c == '.' || c == '/' || c == ':' || c == '!' || c == '@' || c == '#' || c == '&' || c == '*' || c == '<' || c == '>' || c == '=' || c == '\''))))
                        {
                            bResult = false;
                            break;
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Maps an editor item type to the key passed to Security.CanRenameComponent. The module
        /// labelled '$ALL' and any type not listed cannot be renamed.
        /// </summary>
        internal static bool CanItemBeEdited(frmRepEditorChild.RepEditorChildTypeE eType, string strLabel, Security security)
        {
            bool bCanEdit = true;

            switch (eType)
            {
                case frmRepEditorChild.RepEditorChildTypeE.RE_ACTION: bCanEdit = security.CanRenameComponent("ACTION"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_BLOB: bCanEdit = security.CanRenameComponent("BLOB"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSETTREE: bCanEdit = security.CanRenameComponent("CARD"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_COLUMN: bCanEdit = security.CanRenameComponent("COLUMN"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_ERROR: bCanEdit = security.CanRenameComponent("ERROR"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_FIELD: bCanEdit = security.CanRenameComponent("FIELD"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSET: bCanEdit = security.CanRenameComponent("GROUP"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_FORM: bCanEdit = security.CanRenameComponent("FORM"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_HTMLFILE: bCanEdit = security.CanRenameComponent("HTMLFILE"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_MACRO: bCanEdit = security.CanRenameComponent("MACRO"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_MENUITEM: bCanEdit = security.CanRenameComponent("MENUITEM"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE: bCanEdit = security.CanRenameComponent("MESSAGE"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_METASCRIPT: bCanEdit = security.CanRenameComponent("METASCRIPT"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT: bCanEdit = security.CanRenameComponent("SCRIPT"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_PROGRAM: bCanEdit = security.CanRenameComponent("PROGRAM"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_SQL: bCanEdit = security.CanRenameComponent("SQL"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_TABLE: bCanEdit = security.CanRenameComponent("TABLE"); break;
                case frmRepEditorChild.RepEditorChildTypeE.RE_MODULE:
                    if (strLabel == "$ALL")
                    {
                        bCanEdit = false;
                    }
                    else
                    {
                        bCanEdit = security.CanRenameComponent("MODULE");
                    }
                    break;
                default: bCanEdit = false; break;
            }

            return bCanEdit;
        }

        /// <summary>
        /// Asks for confirmation with the rowset-specific string atom 'txtConfirmRename' plus the
        /// rowset name when it exists, and with the generic atom otherwise. For example a MODGRP
        /// rowset uses txtConfirmRenameMODGRP if that atom is defined.
        /// </summary>
        public static bool ConfirmRename(Rowset rs)
        {
            string strConfirmName;
            Application app = rs.Application;

            strConfirmName = "txtConfirmRename";
            if (app.IsAtomExist(strConfirmName + rs.RowsetDef.Name, AtomType.STRING))
            {
                strConfirmName += rs.RowsetDef.Name;
            }

            return SCUtil.Confirm(app, strConfirmName);
        }

        /// <summary>
        /// CustomRenameHandler adapter: runs HandleProgramStdRowsets in update mode, with no
        /// dictionary, and discards the found flag.
        /// </summary>
        public static bool RenameProgramStdRowsets(Rowset rs, string strOldName, string strNewName, int iModuleType)
        {
            bool bFoundRefs;
            return HandleProgramStdRowsets(rs, strOldName, strNewName, iModuleType, null, out bFoundRefs);
        }

        /// <summary>
        /// CustomRefsHandler adapter: runs HandleProgramStdRowsets in collect mode with an empty
        /// new name.
        /// </summary>
        public static bool GetProgramStdRowsetRefs(Rowset rs, string strOldName, int iModuleType, Dictionary<string, List<string>> dicReferences, out bool bFoundRefs)
        {
            return HandleProgramStdRowsets(rs, strOldName, String.Empty, iModuleType, dicReferences, out bFoundRefs);
        }

        /// <summary>
        /// Works through the programs returned by a select built from string atoms. With
        /// dicReferences null it runs the 'Rename_UpdateStandardRowsetValue' statement for each of
        /// the four APPDEF columns of each program; otherwise it lists each program under SYSTAPP.
        /// It works only on an RCRowset: for any other rowset it returns false and reports nothing.
        /// </summary>
        public static bool HandleProgramStdRowsets(Rowset rs, string strOldName, string strNewName, int iModuleType, Dictionary<string, List<string>> dicReferences, out bool bFoundRefs)
        {
            string[] arrFlds = new string[] { "APPDEFQV", "APPDEFQH", "APPDEFIMP", "APPDEFLST" };

            Application app;
            List<string> lstRef;

            string strSelCmd;

            string strProgram;
            string strModName;
            string strMode;

            string strTarget;
            string strTmp;

            bool bResult = false;
            SqlCursor sqlCursor;
            RCRowset rcRs;

            string strConfirm;

            bFoundRefs = false;
            app = rs.Application;

            strConfirm = app.GetAtomText("Rename_UpdateStandardRowsetValue");
            // The SELECT text comes from the 'Rename_SelectPrograms' string atom with the old name
            // at {0}; scope clauses are appended to its end.
            strSelCmd = String.Format(app.GetAtomText("Rename_SelectPrograms"), strOldName);

            rcRs = rs as RCRowset;
            if (rcRs != null)
            {
                // Same scoping as GetUpdateCmdBasedModType, but against SYSTAPP, whose module
                // column is APPNAME.
                if (iModuleType == 1)
                {
                    strSelCmd += String.Format(m_strGlobalModWhere, rcRs.RowsetDef.Name, rcRs.fldSECTFULLPATH.Value);
                }
                else if (iModuleType == 2)
                {
                    strSelCmd += String.Format(m_strPublicModWhere, "SYSTAPP", rcRs.RowsetDef.Name, "APPNAME");
                }
                else if (iModuleType == 3)
                {
                    strSelCmd += String.Format(m_strPrivateModWhere, rcRs.RowsetDef.Name, "APPNAME");
                }

                // In collect mode the result is only whether this query ran; when it returns no
                // rows the result stays true.
                bResult = app.DataConnection.Execute(strSelCmd, out sqlCursor) == (int)Result.OK;
                if (bResult)
                {
                    using (sqlCursor)
                    {
                        while (sqlCursor.Fetch() == (int)Result.OK)
                        {
                            // Columns are read by position: module, mode, then program.
                            strModName = sqlCursor.GetColumnValue(0);
                            strMode = sqlCursor.GetColumnValue(1);
                            strProgram = sqlCursor.GetColumnValue(2);

                            // Rows for which RepRowsetTree.FindRowsetTree returns true for the old
                            // name are skipped; the three out values are discarded.
                            if (RepRowsetTree.FindRowsetTree(app, strModName, strMode, strProgram, strOldName, out strTmp, out strTmp, out strTmp))
                            {
                                continue;
                            }

                            if (dicReferences == null)
                            {
                                foreach(string strFld in arrFlds)
                                {
                                    // Template arguments in order: {0} column, {1} module, {2}
                                    // mode, {3} program, {4} old name, {5} new name. Update mode
                                    // stops at the first failure, which also ends the program
                                    // loop.
                                    strTarget = String.Format(strConfirm, strFld, strModName, strMode, strProgram, strOldName, strNewName);
                                    bResult = app.DataConnection.Execute(strTarget) == (int)Result.OK;
                                    if (!bResult)
                                    {
                                        break;
                                    }
                                }

                                if (!bResult)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                if (dicReferences.ContainsKey("SYSTAPP"))
                                {
                                    lstRef = dicReferences["SYSTAPP"];
                                }
                                else
                                {
                                    lstRef = new List<string>();
                                    dicReferences.Add("SYSTAPP", lstRef);
                                }

                                // Each program adds 'module mode program' to the SYSTAPP list,
                                // without the duplicate check used in GetComponentReferences.
                                lstRef.Add(strModName + " " + strMode + " " + strProgram);
                                bFoundRefs = true;
                            }
                        }
                    }
                }
            }

            return bResult;
        }
        #endregion

        #region Fields
        /// <summary>
        /// Bind parameters on {0}, the rowset name, read the module of the rowset's current line.
        /// </summary>
        private const string m_strGetModTypeCmd = "SELECT MODTYPE FROM SYSTMODULE WHERE APPSYSTNAME=:{0}.APPSYSTNAME AND MODNAME=:{0}.MODNAME";
        /// <summary>
        /// Public scope: {0} target table, {1} rowset, {2} module column. It matches rows of the
        /// rowset's own module and rows whose module includes that module according to
        /// SYSTMODULELST.
        /// </summary>
        private const string m_strPublicModWhere = "AND ((APPSYSTNAME=:{1}.APPSYSTNAME AND {2}=:{1}.MODNAME) OR " +
                                                             " EXISTS(SELECT APPSYSTNAME" +
                                                            "         FROM   SYSTMODULELST \t\t WHERE  (APPSYSTNAME = {0}.APPSYSTNAME) AND (SECTFULLPATH = {0}.SECTFULLPATH) AND (MODNAME = {0}.{2}) AND " +
                                                            "\t\t        (INCSYSTNAME = :{1}.APPSYSTNAME) AND (INCSECTFULLPATH = :{1}.SECTFULLPATH) AND (INCMODNAME = :{1}.MODNAME)))";
        /// <summary>
        /// Private scope: same system and module as the rowset line; {0} is the rowset and {1} the
        /// module column.
        /// </summary>
        private const string m_strPrivateModWhere = "AND APPSYSTNAME=:{0}.APPSYSTNAME AND {1}=:{0}.MODNAME";
        /// <summary>
        /// Global scope: same system and any SECTFULLPATH starting with {1}, which is inserted as
        /// literal text.
        /// </summary>
        private const string m_strGlobalModWhere = "AND APPSYSTNAME=:{0}.APPSYSTNAME AND SECTFULLPATH Like '{1}%'";
        /// <summary>
        /// Atom variant of the public scope: it compares SECTFULLPATH instead of the module column,
        /// so {2} is not used.
        /// </summary>
        private const string m_strPublicAtmWhere = "AND ((APPSYSTNAME=:{1}.APPSYSTNAME AND SECTFULLPATH=:{1}.SECTFULLPATH) OR " +
                                                             " EXISTS(SELECT APPSYSTNAME" +
                                                            "         FROM   SYSTMODULELST \t\t WHERE  (APPSYSTNAME = {0}.APPSYSTNAME) AND (SECTFULLPATH = {0}.SECTFULLPATH) AND " +
                                                            "\t\t        (INCSYSTNAME = :{1}.APPSYSTNAME) AND (INCSECTFULLPATH = :{1}.SECTFULLPATH) AND (INCMODNAME = :{1}.MODNAME)))";
        /// <summary>
        /// Atom variant of the private scope, matching by system and section; the module column
        /// argument is not used.
        /// </summary>
        private const string m_strPrivateAtmWhere = "AND APPSYSTNAME=:{0}.APPSYSTNAME AND SECTFULLPATH=:{0}.SECTFULLPATH";

        /// <summary>
        /// Indexed by (int)ComponentTypeE and filled by the static constructor.
        /// </summary>
        private static SCComponentRenameInfo[] m_arrComponents;
        #endregion
    }
}
