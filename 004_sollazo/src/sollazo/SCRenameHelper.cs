/*
 * Renames repository components such as columns, tables, fields, rowset definitions, atoms,
 * programs and modules. It changes the key field of the current rowset row and issues SQL that
 * rewrites the same name in every table that stores it. A static array indexed by ComponentTypeE
 * describes, per type, the fields to update and the tables and columns holding the name, plus any
 * extra WHERE conditions, prefixes, custom SQL or handlers; a null item separates the component's
 * own tables from tables that only reference it. RenameComponent resolves the type, checks
 * uniqueness and characters, may show collected references for confirmation, applies each item in
 * order through SetPKFieldValue and RenameTables, and then commits or rolls back. For
 * module-scoped types, the module type read from SYSTMODULE (global, public, private) decides how
 * far each update reaches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalteRia;
using System.Xml.Serialization;

namespace sollazo
{
	/// <summary>
	/// Stateless static helper: the only shared state is the description array, which the static
	/// constructor fills and every other member only reads, plus the data connection of the rowset
	/// passed in.
	/// </summary>
	public class SCRenameHelper
	{
		/// <summary>
		/// One entry per ComponentTypeE value, found by casting the enum to int; each entry holds
		/// the SB field names, the module-scope flag and the ordered table items.
		/// </summary>
		private static SCComponentRenameInfo[] m_arrComponents;
		/// <summary>
		/// Array size; 13 equals the number of ComponentTypeE members, so every value from COLUMN
		/// (0) to MENUITEM (12) has a slot.
		/// </summary>
		private const int m_iNumOfRenameableEntities = 13;
		/// <summary>
		/// Formatted with the current rowset definition name as {0}; for MODGRP this gives
		/// ...APPSYSTNAME=:MODGRP.APPSYSTNAME AND MODNAME=:MODGRP.MODNAME, so the bound values of
		/// the row being renamed select its own module.
		/// </summary>
		private const string m_strGetModTypeCmd = "SELECT MODTYPE FROM SYSTMODULE WHERE APPSYSTNAME=:{0}.APPSYSTNAME AND MODNAME=:{0}.MODNAME";
		// {0} - the other table name, {1} - this table name, {2} - the referenced column name
		private const string m_strPublicModWhere = "AND ((APPSYSTNAME=:{1}.APPSYSTNAME AND {2}=:{1}.MODNAME) OR "
			+ " EXISTS(SELECT APPSYSTNAME         "
			+ "FROM   SYSTMODULELST "
			+ "\t\t WHERE  (APPSYSTNAME = {0}.APPSYSTNAME) AND (SECTFULLPATH = {0}.SECTFULLPATH) AND (MODNAME = {0}.{2}) AND "
			+ "\t\t        (INCSYSTNAME = :{1}.APPSYSTNAME) AND (INCSECTFULLPATH = :{1}.SECTFULLPATH) AND (INCMODNAME = :{1}.MODNAME)))";
		// {0} - this table name, {1} - the referenced column name
		private const string m_strPrivateModWhere = "AND APPSYSTNAME=:{0}.APPSYSTNAME AND {1}=:{0}.MODNAME";
		// {0} - this table name, {1} - the section full path
		private const string m_strGlobalModWhere = "AND APPSYSTNAME=:{0}.APPSYSTNAME AND SECTFULLPATH Like '{1}%'";
		// {0} - the other table name, {1} - this table name
		private const string m_strPublicAtmWhere = "AND ((APPSYSTNAME=:{1}.APPSYSTNAME AND SECTFULLPATH=:{1}.SECTFULLPATH) OR "
			+ " EXISTS(SELECT APPSYSTNAME         "
			+ "FROM   SYSTMODULELST "
			+ "\t\t WHERE  (APPSYSTNAME = {0}.APPSYSTNAME) AND (SECTFULLPATH = {0}.SECTFULLPATH) AND "
			+ "\t\t        (INCSYSTNAME = :{1}.APPSYSTNAME) AND (INCSECTFULLPATH = :{1}.SECTFULLPATH) AND (INCMODNAME = :{1}.MODNAME)))";
		// {0} - this table name
		private const string m_strPrivateAtmWhere = "AND APPSYSTNAME=:{0}.APPSYSTNAME AND SECTFULLPATH=:{0}.SECTFULLPATH";

		/// <summary>
		/// Order inside each entry matters: items before a null are the component's own tables,
		/// renamed first and never searched for references; items after the null are referencing
		/// tables, searched by GetComponentReferences and skipped by RenameComponent once
		/// references were found. Element 0 also drives the uniqueness check and the module count.
		/// </summary>
		static SCRenameHelper()
		{
			m_arrComponents = new SCComponentRenameInfo[m_iNumOfRenameableEntities];

			// Columns are not module-scoped, so all items always run and no reference search
			// happens.
			m_arrComponents[(int)ComponentTypeE.COLUMN] = new SCComponentRenameInfo(
				new string[] { "COLNAME", "COLNAMECASE" }, false,
				new SCTableRenameInfo("COLNAME", "COLNAME", new string[]{"SYSTCOL", "SYSTTABLECOL", "SYSTTABLEINDCOL", "SYSTTABLEFKCOL", "SYSTQUEST"}),
				new SCTableRenameInfo("COLNAMECASE", "COLNAMECASE", new string[]{"SYSTCOL"})
			);

			// The second item handles foreign-key targets: the rowset's TABLENAME key is mapped to
			// RELTABLENAME in SYSTTABLEFK, which is both compared with the old name and set to the
			// new one.
			m_arrComponents[(int)ComponentTypeE.TABLE] = new SCComponentRenameInfo(
				new string[] { "TABLENAME", "TABLENAMECASE" }, false,
				new SCTableRenameInfo("TABLENAME", "TABLENAME", new string[]{"SYSTTABLE", "SYSTTABLECOL", "SYSTTABLEIND", "SYSTTABLEINDCOL", 
					"SYSTTABLEFK", "SYSTTABLEFKCOL", "MODGRP", "APPQUEST"}),
				new SCTableRenameInfo("TABLENAME", "RELTABLENAME", new string[]{"SYSTTABLEFK"}, new string[]{"TABLENAME", "RELTABLENAME"}),
				new SCTableRenameInfo("TABLENAMECASE", "TABLENAMECASE", new string[]{"SYSTTABLE"})
			);

			// The CTLTEXT item stores names behind a ':' prefix; for controls of types 1 to 3, a
			// field OLD is matched as CTLTEXT=':OLD' and set to SD_CONCAT(':', new value).
			m_arrComponents[(int)ComponentTypeE.FIELD] = new SCComponentRenameInfo(
				new string[] { "QUNAME", "QUNAMECASE" }, false,
				new SCTableRenameInfo("QUNAME", "QUNAME", 
					new string[]{"SYSTQUEST", "SYSTQUESTTXT", "APPMACROQUEST", "APPQUEST", "APPQUESTTXT", "APPCTL", "APPIMPANS", "APPPRTDEF"}),
				new SCTableRenameInfo("QUNAME", "ANSQUNAME", new string[]{"APPIMPANS"}),
				new SCTableRenameInfo("QUNAME", "FLDNAME", new string[]{"MODHTMLFILEASSIGN"}, new string[]{"QUNAME", "FLDNAME"}),
				new SCTableRenameInfo("QUNAME", "CTLTEXT", new string[]{"APPCTL"}, new string[]{"((CTLTYPE = 1) OR (CTLTYPE = 2) OR (CTLTYPE = 3))"}, new string[]{"QUNAME", "CTLTEXT"}, false, null, null, null, ":"),
				new SCTableRenameInfo("QUNAMECASE", "QUNAMECASE", new string[]{"SYSTQUEST"})
			);

			// Group entries have three own-table items and then the null separator. References
			// follow in card and HTML assignment tables, then two SQL commands that delete tool
			// format rows tagged with the old name, and last the handler pair for program standard
			// rowset values.
			m_arrComponents[(int)ComponentTypeE.ROWSETDEF] = new SCComponentRenameInfo(
				new string[] { "GRPNAME", "GRPNAMECASE" }, true,
				new SCTableRenameInfo("GRPNAME", "GRPNAME", new string[]{"MODGRP", "MODGRPTXT", "APPQUEST", "APPQUESTTXT", "APPCTL", "FORMPERSIST", "FORMPERSISTDATA"}),
				new SCTableRenameInfo("GRPNAMECASE", "GRPNAMECASE", new string[]{"MODGRP"}), 
				new SCTableRenameInfo("GRPNAME", "GRPNAME", new string[] { "APPIMPANS", "APPPRTDEF" }, new string[] { "MODNAME", "APPNAME" }),
				null,
				new SCTableRenameInfo("GRPNAME", "GRPNAME", new string[]{"MODCARDGRP", "MODHTMLFILEASSIGN"}),
				new SCTableRenameInfo("GRPNAME", "DELETE FROM APPTOOLFORMATDATA WHERE (APPSYSTNAME=:MODGRP.APPSYSTNAME OR APPSYSTNAME=:GRPMODGRP.APPSYSTNAME) AND TOOLTAG='$OLD_NAME$'", true), 
				new SCTableRenameInfo("GRPNAME", "DELETE FROM APPTOOLFORMAT WHERE (APPSYSTNAME=:MODGRP.APPSYSTNAME OR APPSYSTNAME=:GRPMODGRP.APPSYSTNAME) AND TOOLTAG='$OLD_NAME$'", true),
				new SCTableRenameInfo(RenameProgramStdRowsets, GetProgramStdRowsetRefs)
				);


			// Card references live in APPMACRO and in four SYSTAPP columns; each SYSTAPP item maps
			// CARDNAME to one APPDEF column and MODNAME to APPNAME.
			m_arrComponents[(int)ComponentTypeE.ROWSETTREEDEF] = new SCComponentRenameInfo(
				new string[] { "CARDNAME", "CARDNAMECASE" }, true,
				new SCTableRenameInfo("CARDNAME", "CARDNAME", new string[] { "MODCARD", "MODCARDGRP" }),
				new SCTableRenameInfo("CARDNAMECASE", "CARDNAMECASE", new string[] { "MODCARD" }),
				null,
				new SCTableRenameInfo("CARDNAME", "CARDNAME", new string[] { "APPMACRO" }, new string[]{"MODNAME", "APPNAME"}),
				new SCTableRenameInfo("CARDNAME", "APPDEFQV", new string[] { "SYSTAPP" }, new string[] { "MODNAME", "APPNAME", "CARDNAME", "APPDEFQV" }),
				new SCTableRenameInfo("CARDNAME", "APPDEFQH", new string[] { "SYSTAPP" }, new string[] { "MODNAME", "APPNAME", "CARDNAME", "APPDEFQH"}),
				new SCTableRenameInfo("CARDNAME", "APPDEFIMP", new string[] { "SYSTAPP" }, new string[] { "MODNAME", "APPNAME", "CARDNAME", "APPDEFIMP" }),
				new SCTableRenameInfo("CARDNAME", "APPDEFLST", new string[] { "SYSTAPP" }, new string[] { "MODNAME", "APPNAME", "CARDNAME", "APPDEFLST" })
			);

			// Atoms use literals and bind text as mapped column names: the pair STRTYPE, "1"
			// yields the condition 1=:<rowset>.STRTYPE and LANGUE, ":APPSTRSQL.LANGUE" yields
			// :APPSTRSQL.LANGUE=:<rowset>.LANGUE. The SYSTQUEST and SYSTQUESTTXT items swap in the
			// atom scope clauses, which compare SECTFULLPATH instead of a module column.
			m_arrComponents[(int)ComponentTypeE.ATOM] = new SCComponentRenameInfo(
				new string[] { "STRNAME", "STRNAMECASE" }, true,
				new SCTableRenameInfo("STRNAME", "STRNAME", new string[] { "APPSTR" }, true),
				new SCTableRenameInfo("STRNAMECASE", "STRNAMECASE", new string[] { "APPSTR" }),
				new SCTableRenameInfo("STRNAME", "STRINGDATA1", 
					new string[] { "VCSCKTRANSLOG" }, 
					new string[]{"(NUMDATA1 = 14)"},
					new string[] { "MODNAME", "COMPNAME", "STRNAME", "STRINGDATA1", "STRTYPE", "STRINGDATA3", "LANGUE", "NUMDATA2" }, true),
				new SCTableRenameInfo("STRNAMECASE", "STRINGDATA2", 
					new string[] { "VCSCKTRANSLOG" },
					new string[]{"(NUMDATA1 = 14)"},
					new string[] { "MODNAME", "COMPNAME", "STRNAME", "STRINGDATA1", "STRTYPE", "STRINGDATA3", "LANGUE", "NUMDATA2" }, false),
				null,
				new SCTableRenameInfo("STRNAME", "LISTSQLNAME", new string[] { "APPQUEST" }, null, new string[] { "LANGUE", ":APPSTRSQL.LANGUE", "STRNAME", "LISTSQLNAME", "STRTYPE", "1" }, true),
				new SCTableRenameInfo("STRNAME", "LISTSQLNAME", new string[] { "SYSTQUEST" }, null, new string[] { "LANGUE", ":APPSTRSQL.LANGUE", "STRNAME", "LISTSQLNAME", "STRTYPE", "1" }, 
				    true, m_strPublicAtmWhere, m_strPrivateAtmWhere, m_strGlobalModWhere, null),
				new SCTableRenameInfo("STRNAME", "ANSCHOICE", new string[] { "SYSTQUESTTXT" }, null, new string[] { "LANGUE", ":APPSTRSQL.LANGUE", "STRNAME", "ANSCHOICE", "STRTYPE", "3" }, 
				    true, m_strPublicAtmWhere, m_strPrivateAtmWhere, m_strGlobalModWhere, "@"),
				new SCTableRenameInfo("STRNAME", "SQLNAME", new string[] { "APPQUEST" }, null, new string[] { "LANGUE", ":APPSTRSQL.LANGUE", "STRNAME", "SQLNAME", "STRTYPE", "1" }, true),
				new SCTableRenameInfo("STRNAME", "CTLTEXT", new string[] { "APPCTL" }, new string[] { "((CTLTYPE = 1) OR (CTLTYPE = 2) OR (CTLTYPE = 3))"}, 
					new string[]{"LANGUE", ":APPSTRSQL.LANGUE", "STRNAME", "CTLTEXT", "STRTYPE", "3"}, false, null, null, null, "@")
			);

			// Programs are not module-scoped. The MODNAME item renames module-keyed tables with
			// APPNAME mapped to MODNAME. VCS items only touch rows with COMPTYPE 4. The
			// SYSTMENULIST command rewrites MENUPROG values of the form system,name, binding the
			// new name through $FLD_TO_RENAME$.
			m_arrComponents[(int)ComponentTypeE.PROGRAM] = new SCComponentRenameInfo(
				new string[] { "APPNAME", "APPNAMECASE" }, false,
				new SCTableRenameInfo("APPNAME", "APPNAME", new string[]{
					"SYSTAPP", "SYSTAPPTXT", "APPMACRO", "APPMACROQUEST", "APPIMPANS", "APPSCRFORMAT", "APPTOOLFORMAT", "APPTOOLFORMATDATA", "APPPRTDEF" }),
				new SCTableRenameInfo("APPNAME", "MODNAME", new string[]{
					"SYSTMODULE", "SYSTMODULELST", "SYSTACTION", "SYSTACTIONTXT", "SYSTMITEM", "SYSTMITEMTXT",
					"APPSTR", "APPBLOB", "APPBLOBDATA", 
					"MODHTMLFILE", "MODHTMLFILEASSIGN", 
					"MODGRP", "MODGRPTXT", "APPQUEST", "APPQUESTTXT",
					"MODCARD", "MODCARDGRP", "APPCTL", "FORMPERSIST", "FORMPERSISTDATA", "MODTYPELIB"}, new string[]{"APPNAME", "MODNAME"}),
			
				// VCS stuff
				new SCTableRenameInfo("APPNAME", "COMPNAME", new string[]{"VCSCHECKOUTLST", "VCSCKTRANSLOG", "VCSHISTORY"},
					new string[] {"(COMPTYPE = 4)", "(COMPTYPE = 4)", "(COMPTYPE = 4)"}, 
					new string[] {"APPNAME", "COMPNAME"}, false),
			
				new SCTableRenameInfo("APPNAME", "MBRID", new string[]{"PROTPRGGRPMBR"}, new string[]{"(MBRTYPE = 1)"}, 
					new string[]{"APPSYSTNAME", "MBRSYSTID", "SECTFULLPATH", ":SYSTAPP.SECTFULLPATH", "APPNAME", "MBRID"}, false),

				new SCTableRenameInfo("APPNAME", "PROTECPRGID", new string[]{"SYSTMENULIST"}, new string[]{"APPNAME", "PROTECPRGID"}),

				new SCTableRenameInfo("APPNAME", "UPDATE SYSTMENULIST SET MENUPROG=SD_CONCAT(:SYSTAPP.APPSYSTNAME,SD_CONCAT(',',$FLD_TO_RENAME$)) WHERE MENUPROG=SD_CONCAT(:SYSTAPP.APPSYSTNAME,SD_CONCAT(',','$OLD_NAME$'))",true),
				new SCTableRenameInfo("APPNAMECASE", "APPNAMECASE", new string[]{"SYSTAPP"}),
					
				new SCTableRenameInfo("APPNAMECASE", "MODNAMECASE", new string[]{"SYSTMODULE"}, 
					new string[] {"APPNAME", "MODNAME"})
			);

			// The INCMODNAME item updates SYSTMODULELST rows that include this module, mapping
			// each key column to its INC counterpart.
			m_arrComponents[(int)ComponentTypeE.MODULE] = new SCComponentRenameInfo(
				new string[] { "MODNAME", "MODNAMECASE" }, false,
				new SCTableRenameInfo("MODNAME", "MODNAME", new string[]{
					"SYSTMODULE", "SYSTMODULELST", "SYSTACTION", "SYSTACTIONTXT", "SYSTMITEM", "SYSTMITEMTXT",
					"APPSTR", "APPBLOB", "APPBLOBDATA", 
					"MODHTMLFILE", "MODHTMLFILEASSIGN", 
					"MODGRP", "MODGRPTXT", "APPQUEST", "APPQUESTTXT",
					"MODCARD", "MODCARDGRP", "APPCTL", "FORMPERSIST", "FORMPERSISTDATA", "MODTYPELIB"}),
				
				// VCS stuff
				new SCTableRenameInfo("MODNAME", "COMPNAME", new string[]{"VCSCHECKOUTLST", "VCSCKTRANSLOG", "VCSHISTORY"},
					new string[] {"(COMPTYPE = 4)", "(COMPTYPE = 4)", "(COMPTYPE = 4)"}, 
					new string[] {"MODNAME", "COMPNAME"}, false),

				new SCTableRenameInfo("MODNAME", "INCMODNAME", new string[]{"SYSTMODULELST"}, 
					new string[]{"APPSYSTNAME", "INCSYSTNAME", "SECTFULLPATH", "INCSECTFULLPATH", "MODNAME", "INCMODNAME"}),
				
		
				new SCTableRenameInfo("MODNAMECASE", "MODNAMECASE", new string[]{"SYSTMODULE"})
			);

			// The upper-case column comes first, so the uniqueness check compares HTMLFILENAMEUC
			// with the new name upper-cased.
			m_arrComponents[(int)ComponentTypeE.HTMLFILE] = new SCComponentRenameInfo(
				new string[] { "HTMLFILENAME", "HTMLFILENAMEUC" }, false,
				new SCTableRenameInfo("HTMLFILENAMEUC", "HTMLFILENAMEUC", new string[]{"MODHTMLFILE", "MODHTMLFILEASSIGN"}, true),
				new SCTableRenameInfo("HTMLFILENAME", "HTMLFILENAME", new string[]{"MODHTMLFILE"})
			);

			// Blob references in APPCTL: type 11 controls hold the plain name, type 3 controls
			// hold it behind a '!' prefix.
			m_arrComponents[(int)ComponentTypeE.BLOB] = new SCComponentRenameInfo(
				new string[] { "BLOBNAME", "BLOBNAMECASE" }, true,
				new SCTableRenameInfo("BLOBNAME", "BLOBNAME", new string[]{"APPBLOB", "APPBLOBDATA"}),
				new SCTableRenameInfo("BLOBNAMECASE", "BLOBNAMECASE", new string[]{"APPBLOB"}),
				null,
				new SCTableRenameInfo("BLOBNAME", "CTLTEXT", new string[] { "APPCTL" }, new string[] { "(CTLTYPE = 11)" }, new string[] { "BLOBNAME", "CTLTEXT" }, false),
				new SCTableRenameInfo("BLOBNAME", "CTLTEXT", new string[] { "APPCTL" }, new string[] { "(CTLTYPE = 3)" }, new string[] { "BLOBNAME", "CTLTEXT" }, false, null, null, null, "!")
			);

			// Action references: menu items, names of type 3 controls, and texts of type 3
			// controls prefixed with '#'.
			m_arrComponents[(int)ComponentTypeE.ACTION] = new SCComponentRenameInfo(
				new string[] { "ACTIONNAME" }, true,
				new SCTableRenameInfo("ACTIONNAME", "ACTIONNAME", new string[]{"SYSTACTION", "SYSTACTIONTXT"}),
				null,
				new SCTableRenameInfo("ACTIONNAME", "ACTIONNAME", new string[]{"SYSTMITEM"}),
				new SCTableRenameInfo("ACTIONNAME", "CTLNAME", new string[] { "APPCTL" }, new string[] { "(CTLTYPE = 3)" }, new string[] { "ACTIONNAME", "CTLNAME" }, false),
				new SCTableRenameInfo("ACTIONNAME", "CTLTEXT", new string[] { "APPCTL" }, new string[] { "(CTLTYPE = 3)" }, new string[] { "ACTIONNAME", "CTLTEXT" }, false, null, null, null, "#")
			);

			m_arrComponents[(int)ComponentTypeE.MACRO] = new SCComponentRenameInfo(
				new string[] { "MACROUNIQUENAME" }, false,
				new SCTableRenameInfo("MACROUNIQUENAME", "MACROUNIQUENAME", new string[] { "APPMACRO", "APPMACROQUEST"})
			);

			// The MITEMFATHER item renames the father reference of child menu items.
			m_arrComponents[(int)ComponentTypeE.MENUITEM] = new SCComponentRenameInfo(
				new string[] { "MITEMNAME" }, true,
				new SCTableRenameInfo("MITEMNAME", "MITEMNAME", new string[]{"SYSTMITEM", "SYSTMITEMTXT"}),
				null,
				new SCTableRenameInfo("MITEMNAME", "MITEMFATHER", new string[]{"SYSTMITEM"}, new string[]{"MITEMNAME", "MITEMFATHER"})
				);
		}

		/// <summary>
		/// The name is upper-cased before matching, so case does not matter; several rowsets share
		/// a type (four atom rowsets, MODGRP and GRPMODGRP). Any other name throws before anything
		/// is changed.
		/// </summary>
		private static ComponentTypeE GetComponentTypeFromRowsetName(string strRowsetName)
		{
			ComponentTypeE eType;
			switch (strRowsetName.ToUpper())
			{
				case "SYSTACTION":
					eType = ComponentTypeE.ACTION;
					break;
				case "APPSTRATOM":
				case "APPSTRSQL":
				case "APPSTRSCRIPT":
				case "APPSTRMSCRIPT":
					eType = ComponentTypeE.ATOM;
					break;
				case "APPBLOB":
					eType = ComponentTypeE.BLOB;
					break;
				case "MODCARD":
					eType = ComponentTypeE.ROWSETTREEDEF;
					break;
				case "SYSTCOL":
					eType = ComponentTypeE.COLUMN;
					break;
				case "SYSTQUEST":
					eType = ComponentTypeE.FIELD;
					break;
				case "MODGRP":
				case "GRPMODGRP":
					eType = ComponentTypeE.ROWSETDEF;
					break;
				case "HTMLFILE":
					eType = ComponentTypeE.HTMLFILE;
					break;
				case "MACRO":
					eType = ComponentTypeE.MACRO;
					break;
				case "SYSTMENUITEM":
					eType = ComponentTypeE.MENUITEM;
					break;
				case "SYSTMODULE":
					eType = ComponentTypeE.MODULE;
					break;
				case "SYSTAPP":
					eType = ComponentTypeE.PROGRAM;
					break;
				case "SYSTTABLE":
					eType = ComponentTypeE.TABLE;
					break;
				default:
					throw new ApplicationException("Invalid RowsetDef Name: " + strRowsetName);
			}

			return eType;
		}

		/// <summary>
		/// A change that only alters letter case (Abc to ABC) passes without a query. Otherwise it
		/// builds SELECT &lt;col&gt; FROM &lt;table&gt; WHERE ..., binding every primary key except
		/// SECTFULLPATH to the current row and replacing the renamed key with the quoted new name.
		/// If Execute fails the result stays false.
		/// </summary>
		private static bool EnsureUniqueName(DalteRia.Rowset rs, SCTableRenameInfo info, string strOriginalName, string strNewName)
		{
			bool bIsUnique = false;
			if (string.Compare(strOriginalName, strNewName, true) == 0
				&& string.Compare(strOriginalName, strNewName, false) != 0)
			{
				// changing the casing
				bIsUnique = true;
			}
			else
			{
				DalteRia.RowsetDef rsdef = rs.RowsetDef;
				DalteRia.FieldDefs flds = rsdef.FieldDefs;

				string strSqlCmd = "SELECT " + info.m_strColName + " FROM " + rsdef.TableName + " WHERE ";
				int i = 0;
				foreach (DalteRia.FieldDef fld in flds)
				{
					if (fld.IsPrimaryKey && fld.Name != "SECTFULLPATH")
					{
						if (i != 0)
							strSqlCmd += " AND ";

						i++;
						strSqlCmd += fld.ColName + "=";

						if (fld.ColName == info.m_strColName)
						{
							// Quotes are doubled, so it's becomes 'it''s'; upper-casing follows
							// m_bToUpper of the passed item.
							strSqlCmd += "'" + (info.m_bToUpper ? strNewName.ToUpper() : strNewName).Replace("'", "''") + "'";
						}
						else
						{
							strSqlCmd += ":" + fld.RowsetDef.Name + "." + fld.Name;
						}
					}
				}

				// a program name must be unique among the module names
				if (string.Compare(rsdef.TableName, "SYSTAPP", true) == 0) 
				{
					// With keys APPSYSTNAME and APPNAME, SELECT APPNAME FROM SYSTAPP WHERE
					// APPSYSTNAME=:SYSTAPP.APPSYSTNAME AND APPNAME='NEW' becomes SELECT MODNAME
					// FROM SYSTMODULE WHERE ... AND MODNAME='NEW'. The second replacement only
					// matches an APPNAME condition that follows another key.
					strSqlCmd = strSqlCmd.Replace("SELECT APPNAME FROM SYSTAPP", "SELECT MODNAME FROM SYSTMODULE");
					strSqlCmd = strSqlCmd.Replace("AND APPNAME=", "AND MODNAME=");
				}
				DalteRia.SqlCursor cur;
				if (rs.Application.DataConnection.Execute(strSqlCmd, out cur) == 0)
				{
					// The name counts as unique only when the first fetch reports no data.
					bIsUnique = (cur.Fetch() == DalteRia.ReturnCode.SQL_NO_DATA_FOUND);
					cur.Close();
				}
			}

			return bIsUnique;
		}

		/// <summary>
		/// Writes the new name into each listed field that exists in the second rowset, upper-cased
		/// for enhanced-string fields, and skips names it cannot find. The row ends in the normal
		/// line state whatever the writes did.
		/// </summary>
		private static void UpdateSB(DalteRia.Rowset rsSB, string[] arrSBFields, string strNewName)
		{
			DalteRia.FieldDefs flds = rsSB.RowsetDef.FieldDefs;
			rsSB.LineState = DalteRia.LineState.LineStateNormal;
			DalteRia.FieldDef fld;
			foreach (string inf in arrSBFields)
			{
				fld = flds[inf];
				if (fld != null)
				{
					if (fld.Type == DalteRia.FieldType.FT_ENHANCED_STRING)
					{
						fld.Value = strNewName.ToUpper();
					}
					else
					{
						fld.Value = strNewName;
					}
				}
			}
			rsSB.LineState = DalteRia.LineState.LineStateNormal;
		}

		/// <summary>
		/// Returns false with no change when both names are equal (case-sensitive). A taken name
		/// sets errRenameExists and calls neither commit nor rollback; an invalid name sets
		/// errRenameInvalid and rolls back. Each table item then runs in order and the first
		/// failure stops the loop. Success also needs the size check, then the work is committed
		/// and rsSB updated; any other failure rolls back.
		/// </summary>
		public static bool RenameComponent(sdProtec.Security security, DalteRia.Rowset rs, string strOriginalName, string strNewName, 
			DalteRia.Rowset rsSB, string strSystem, string strSection, ref string strErrorMessage)
		{
			ComponentTypeE eType;
			SCComponentRenameInfo componentInfo;
			DalteRia.Application app;
			DalteRia.FieldDef fldRename = null;
			string strOldValue = string.Empty;
			int iModuleType, iCompCount;
			bool bReferencesFound = false;
			bool bSuccess = false;

			if (!strOriginalName.Equals(strNewName))
			{
				app = rs.Application;
				eType = GetComponentTypeFromRowsetName(rs.RowsetDef.Name);

				int ieType = (int)eType;
				// Guards the enum-to-index cast; out-of-range types leave bSuccess false with no
				// message and no transaction call.
				if (ieType >= 0 && ieType < m_arrComponents.Length)
				{
					componentInfo = m_arrComponents[ieType];

					// Only element 0 is used here; its field and column define the uniqueness
					// query.
					bSuccess = EnsureUniqueName(rs, componentInfo.m_arrTableRenameInfo[0], strOriginalName, strNewName);
					if (!bSuccess)
					{
						strErrorMessage = app.GetAtomText("errRenameExists", DalteRia.AtomType.ErrorMessage);
					}
					else
					{
						bSuccess = IsNameValid(strNewName, eType);
						if (!bSuccess)
						{
							strErrorMessage = app.GetAtomText("errRenameInvalid", DalteRia.AtomType.ErrorMessage);
						}
						else
						{
							if (componentInfo.m_bConsiderModuleType)
							{
								// -1 means scope is not considered; GetModuleType also returns -1
								// when no module is found, and GetUpdateCmd then builds key-only
								// commands.
								iModuleType = GetModuleType(rs);
							}
							else
							{
								iModuleType = -1;
							}

							// first get references to this one, if the component is there more than once
							if (componentInfo.m_bConsiderModuleType)
							{
								// References are searched only when the component appears in more
								// than one module; with a count of 0 or 1, bReferencesFound stays
								// false and reference items are renamed too. Cancelling the dialog
								// sets bSuccess false and leads to the rollback.
								iCompCount = GetComponentCount(componentInfo, rs);
								if (iCompCount > 1 && !GetComponentReferences(componentInfo, rs, strOriginalName, iModuleType, out bReferencesFound))
									bSuccess = false;
							}

							if (bSuccess)
							{
								//actually rename tables
								foreach (SCTableRenameInfo tableInfo in componentInfo.m_arrTableRenameInfo)
								{
									// At the separator: once references were found and confirmed,
									// the loop stops so referencing tables are left alone;
									// otherwise it goes on and renames them.
									if (tableInfo == null)
									{
										if (bReferencesFound)
											break;
										else
											continue;
									}

									if (tableInfo.m_handlerRename != null)
									{
										// strOldValue holds what earlier key items recorded; the
										// only handler item sits at the end of the group entry,
										// after key items have set it.
										bSuccess = tableInfo.m_handlerRename(rs, strOldValue, strNewName, iModuleType);
									}
									else
									{
										// The field is changed in memory before the SQL runs,
										// because the commands bind the new value as
										// :<rowset>.<field> and match the old one as a literal.
										// SetPKFieldValue also records the old value, and later
										// items on the same field find it already renamed and keep
										// that record.
										fldRename = rs.RowsetDef.FieldDefs[tableInfo.m_strFieldName];
										if (fldRename == null)
											throw new ApplicationException("Cannot find field: " + tableInfo.m_strFieldName);

										// update the field value
										bSuccess = SetPKFieldValue(rs, fldRename, strNewName, ref strOldValue, tableInfo.m_bToUpper);
										if (!bSuccess)
										{
											strErrorMessage = app.GetAtomText("errRenameInvalid", DalteRia.AtomType.ErrorMessage);
											break;
										}

										// bReferencesFound is passed as bRenameItemOnly, so after
										// confirmed references the updates ignore module scope and
										// use only the row's keys.
										bSuccess = RenameTables(tableInfo, rs, fldRename,
											strOldValue, iModuleType, bReferencesFound, ref strErrorMessage);
										if (!bSuccess)
											break;
									}
								}
							}
						}

						if (bSuccess)
						{
							// fldRename is the field of the last key item processed.
							bSuccess = SCUtil.CheckOldSizeCompatibility(security, strSystem, strSection, fldRename);
						}

						if (bSuccess)
						{
							// Commit happens only after every item succeeded, and rsSB is updated
							// only after the commit.
							app.DataConnection.Commit();
							UpdateSB(rsSB, componentInfo.m_arrSBFields, strNewName);
						}
						else
						{
							app.DataConnection.Rollback();
						}
					}
				}
			}

			return bSuccess;
		}

		/// <summary>
		/// For every item after the separator, collects the keys of rows that hold the old name. It
		/// takes the WHERE part of the module-scoped update GetUpdateCmd would build and puts the
		/// table's key columns in front, e.g. SELECT &lt;keys&gt; FROM APPMACRO WHERE
		/// CARDNAME='OLD' AND .... Rows are stored per table as space-joined key values without
		/// duplicates. With any found, the result is whether the user pressed OK; with none it is
		/// true; a failed query throws.
		/// </summary>
		private static bool GetComponentReferences(SCComponentRenameInfo componentInfo, DalteRia.Rowset rs, string strOldName,
			int iModuleType, out bool bReferencesFound)
		{
			Dictionary<string, List<string>> dicReferences = new Dictionary<string, List<string>>();
			List<string> lstData;
			DalteRia.FieldDef fldRename = null;
			DalteRia.SqlCursor cur;
			string strReferenceSelectPart, strReferenceCmd, strRetValue;
			int iNumOfPKFound, iNumOfPKFound2, iFoundPart;
			bool bFirstRelatedTable = true;
			bool bReturnValue = true;

			bReferencesFound = false;

			foreach (SCTableRenameInfo info in componentInfo.m_arrTableRenameInfo)
			{
				if (info == null)
				{
					// entire component has been handled
					bFirstRelatedTable = false;
				}
				else if (!bFirstRelatedTable)
				{
					// Reference handlers add their own rows and flag; items with only a rename
					// handler have nothing to search.
					if (info.m_handlerReferences != null)
					{
						bool bSubRefFound;
						info.m_handlerReferences(rs, strOldName, iModuleType, dicReferences, out bSubRefFound);
						if (bSubRefFound)
							bReferencesFound = true;
						continue;
					}
					else if (info.m_handlerRename != null)
					{
						continue;
					}

					fldRename = rs.RowsetDef.FieldDefs[info.m_strFieldName];
					if (fldRename == null)
						throw new ApplicationException("Cannot find field: " + info.m_strFieldName);

					// construct query
					iFoundPart = 0;
					foreach (string strRelatedTable in info.m_arrRelatedTables)
					{
						// SQL-command items carry a single empty table name, so they contribute no
						// references.
						if (string.IsNullOrEmpty(strRelatedTable))
							continue;

						strReferenceSelectPart = GetCmdSelectPart(rs.Application, strRelatedTable, out iNumOfPKFound);
						// iFoundPart is the table position, used to pick the matching WHERE item;
						// bRenameItemOnly is false, so the scope clause is part of the search.
						strReferenceCmd = GetUpdateCmd(info, rs, fldRename, strOldName.Replace("'", "''"), iModuleType, false, iFoundPart, strRelatedTable);

						iNumOfPKFound2 = strReferenceCmd.IndexOf(" WHERE ");
						if (iNumOfPKFound2 == -1)
							throw new Exception("Cannot parse command!");

						if (dicReferences.ContainsKey(strRelatedTable))
							lstData = dicReferences[strRelatedTable];
						else
						{
							lstData = new List<string>();
							dicReferences.Add(strRelatedTable, lstData);
						}

						// Substring keeps " WHERE " itself, giving SELECT k1, k2 FROM <table>
						// WHERE ....
						strReferenceCmd = strReferenceSelectPart + " FROM " + strRelatedTable
							+ strReferenceCmd.Substring(iNumOfPKFound2);

						if (rs.Application.DataConnection.Execute(strReferenceCmd, out cur) == 0)
						{
							using (cur)
							{
								while (cur.Fetch() == DalteRia.ReturnCode.SQL_SUCCESS)
								{
									bReferencesFound = true;

									strRetValue = string.Empty;
									for (iNumOfPKFound2 = 0; iNumOfPKFound2 < iNumOfPKFound; iNumOfPKFound2++)
									{
										strRetValue += cur.GetColumnValue(iNumOfPKFound2);

										if (iNumOfPKFound2 < iNumOfPKFound - 1)
											strRetValue += " ";
									}

									if (!lstData.Contains(strRetValue))
										lstData.Add(strRetValue);
								}
							}
						}
						else
							throw new Exception(rs.Application.Tool.DBErrorMessage);

						iFoundPart++;
					}
				}
			}

			if (bReferencesFound)
			{
				// then show them
				bReturnValue = (frmRenameReferences.ShowDialog(rs.Application, dicReferences, strOldName, rs.RowsetDef.Name) == DialogResult.OK);
			}

			return bReturnValue;
		}

		/// <summary>
		/// Lists the primary key columns of the table's rowset definition, comma-separated, and
		/// returns their count so each fetched row can be read. Throws when no such definition
		/// exists.
		/// </summary>
		private static string GetCmdSelectPart(DalteRia.Application app, string strTableName, out int iColCount)
		{
			string strRetValue;

			DalteRia.RowsetDef rsdef = app.RowsetDefs[GetRowsetName(strTableName)];
			if (rsdef == null)
				throw new Exception("Cannot find RowsetDef");

			strRetValue = "SELECT ";
			iColCount = 0;
			foreach (DalteRia.FieldDef fld in rsdef.FieldDefs)
			{
				if (fld.IsPrimaryKey)
				{
					if (iColCount != 0)
						strRetValue += ", ";

					strRetValue += fld.ColName;
					iColCount++;
				}
			}

			return strRetValue;
		}

		/// <summary>
		/// Rowset definitions are named R_ plus the table name, except MODHTMLFILEASSIGN, which
		/// maps to R_HTMLFILEASSIGN.
		/// </summary>
		private static string GetRowsetName(string strTableName)
		{
			string strRetVal = "R_";
			if (string.Compare(strTableName, "MODHTMLFILEASSIGN", true) == 0)
			{
				strRetVal += "HTMLFILEASSIGN";
			}
			else
			{
				strRetVal += strTableName;
			}

			return strRetVal;
		}

		/// <summary>
		/// Counts the distinct modules whose rows in the first table of element 0 match the current
		/// row's other keys. With keys APPSYSTNAME, SECTFULLPATH, MODNAME and GRPNAME on MODGRP,
		/// the query is SELECT COUNT(DISTINCT MODNAME) FROM MODGRP WHERE
		/// APPSYSTNAME=:MODGRP.APPSYSTNAME AND GRPNAME=:MODGRP.GRPNAME. Returns 0 when there is no
		/// table, the query fails or no row is fetched.
		/// </summary>
		private static int GetComponentCount(SCComponentRenameInfo componentInfo, DalteRia.Rowset rs)
		{
			SCTableRenameInfo info = null;
			DalteRia.SqlCursor cur;
			string strCommand, strTable = null;
			bool bAddAND = false;
			int iCount = 0;

			if (componentInfo.m_arrTableRenameInfo.Length > 0)
			{
				info = componentInfo.m_arrTableRenameInfo[0];
				if (info.m_arrRelatedTables.Length > 0)
					strTable = info.m_arrRelatedTables[0];
			}


			// The APPNAME and MODNAME fields are ignored, so that the modules
			// containing the component are counted.
			if (!string.IsNullOrEmpty(strTable))
			{
				strCommand = string.Format("SELECT COUNT(DISTINCT MODNAME) FROM {0} WHERE ", strTable);
				foreach (FieldDef fld in rs.RowsetDef.FieldDefs)
				{
					if (fld.IsPrimaryKey &&  fld.Name != "SECTFULLPATH" && fld.Name != "MODNAME" && fld.Name != "APPNAME")
					{
						if (bAddAND)
							strCommand += " AND ";
						else
							bAddAND = true;

						// Key names pass through the item's column map, so tables with differently
						// named columns compare the right one.
						strCommand += GetActualColumnName(fld.ColName, info.m_arrColRename) 
							+ "=:" + fld.RowsetDef.Name + "." + fld.Name;
					}
				}

				if (rs.Application.DataConnection.Execute(strCommand, out cur) == 0)
				{
					using (cur)
					{
						// A fetch code of 0 is taken as success; int.Parse throws if the count
						// text is not numeric.
						if (cur.Fetch() == 0)
						{
							iCount = int.Parse(cur.GetColumnValue(0));
						}
					}
				}
			}

			return iCount;
		}

		/// <summary>
		/// Reads MODTYPE for the module of the current row; elsewhere 1 means global, 2 public and
		/// 3 private. Returns -1 when the query fails or finds nothing.
		/// </summary>
		private static int GetModuleType(DalteRia.Rowset rs)
		{
			string strCommand;
			DalteRia.SqlCursor cur;
			int iRetValue = -1;

			strCommand = string.Format(m_strGetModTypeCmd, rs.RowsetDef.Name);

			if (rs.Application.DataConnection.Execute(strCommand, out cur) == 0)
			{
				using (cur)
				{
					if (cur.Fetch() == 0)
					{
						iRetValue = int.Parse(cur.GetColumnValue(0));
					}
				}
			}

			return iRetValue;
		}

		/// <summary>
		/// Changes the in-memory key field with SetFieldB events off, and turns them back on in
		/// finally even if SetValue throws. strOldValue is overwritten only when it is empty or the
		/// field differs from the new name beyond case. Enhanced-string or upper-case items store
		/// and record upper-case values. Returns true without change when the field already equals
		/// the new name.
		/// </summary>
		private static bool SetPKFieldValue(DalteRia.Rowset rs, DalteRia.FieldDef fld,
			string strNewValue, ref string strOldValue, bool bToUpper)
		{
			DalteRia.Application app;
			DalteRia.LineState ineState;
			bool bRetValue = false;

			if (string.Compare(fld.Value, strNewValue, false) == 0)
			{
				// nothing to change
				bRetValue = true;
			}
			else
			{

				app = fld.Application;
				try
				{
					// otherwise the repcon updates the database..
					app.SetEventState(EventMode.EventOff, false, DalteRia.Event.SetFieldB);

					// prevent events from changing line states...
					ineState = rs.LineState;
					rs.LineState = DalteRia.LineState.LineStateNormal;

                    string strOriginalFldValue = fld.Value;
					// Field ABC renamed to abc compares equal ignoring case, so an old value
					// already recorded is kept; if strOldValue is still empty it becomes ABC.
					if ((string.Compare(fld.Value, strNewValue, true) != 0)
						|| string.IsNullOrEmpty(strOldValue))
					{
						strOldValue = strOriginalFldValue;
					}

                    bool IsEnhancedString = bToUpper || (fld.Type == FieldType.FT_ENHANCED_STRING);
					if (IsEnhancedString)
					{
						strOldValue = strOldValue.ToUpper();
					}
					bRetValue = (fld.SetValue(IsEnhancedString ? strNewValue.ToUpper() : strNewValue) == 0);
                    if (!bRetValue)
                    {
                        // A non-zero SetValue result writes the original text back, so the row
                        // keeps its old key.
                        fld.Value = strOriginalFldValue;
                    }

					rs.LineState = ineState;

				}
				finally
				{
					app.SetEventState(EventMode.EventOff, true, DalteRia.Event.SetFieldB);
				}
			}

			return bRetValue;
		}

		/// <summary>
		/// Runs the command from GetUpdateCmd for each related table, passing the table position
		/// for its WHERE item. A non-zero Execute result stores the connection's error message and
		/// marks failure, but later tables still run. An exception marks failure and stops the
		/// loop. Nothing is committed here.
		/// </summary>
		private static bool RenameTables(SCTableRenameInfo info, DalteRia.Rowset rs, DalteRia.FieldDef fldToRename,
			string strOldName, int iModuleType, bool bRenameItemOnly, ref string strErrorMessage)
		{
			DalteRia.Application app;
			DalteRia.SqlCommand cmd = null;
			bool bRetValue = true;
			string strCmd;

			app = rs.Application;

			// escape string, because it can contain single quote marks (e.g. "'")
			strOldName = strOldName.Replace("'", "''");

			int iTableIndex = 0;
			foreach (string strTableName in info.m_arrRelatedTables)
			{
				strCmd = GetUpdateCmd(info, rs, fldToRename, strOldName, iModuleType, bRenameItemOnly, iTableIndex, strTableName);
				try
				{
					using (cmd = app.DataConnection.SqlCommands.Open(strCmd))
					{
						if (cmd.Execute() != 0)
						{
							strErrorMessage = app.DataConnection.ErrorMessage;
							bRetValue = false;
						}
					}
				}
				catch
				{
					bRetValue = false;
					break;
				}

				iTableIndex++;
			}

			return bRetValue;
		}

		/// <summary>
		/// Picks one of three forms. The first is the item's own SQL, with $FLD_TO_RENAME$ bound to
		/// the field and $OLD_NAME$ replaced. The second is a key-only update ignoring SECTFULLPATH
		/// when scope is off, only the item is renamed, or the table is VCS. The third is an update
		/// scoped by module type. strOldName must already have its quotes doubled.
		/// </summary>
		private static string GetUpdateCmd(SCTableRenameInfo info, DalteRia.Rowset rs, DalteRia.FieldDef fldToRename,
			string strOldName, int iModuleType, bool bRenameItemOnly, int iTableIndex, string strTableName)
		{
			string strCommand;

			if (!string.IsNullOrEmpty(info.m_strSqlCmd))
			{
				strCommand = info.m_strSqlCmd.Replace("$FLD_TO_RENAME$", ":" + fldToRename.RowsetDef.Name + "." + fldToRename.Name);
				strCommand = strCommand.Replace("$OLD_NAME$", strOldName);
			}
			else if (iModuleType == -1 || bRenameItemOnly || strTableName.StartsWith("VCS") /* VCS items are bound to their own module */)
			{
				// only rename this item only OR don't consider module scope
				strCommand = GetBasicUpdateCmd(info, rs, strTableName, iTableIndex, fldToRename, strOldName,
					new string[] { "SECTFULLPATH" });
			}
			else
			{
				// rename all items with the specified scope
				strCommand = GetUpdateCmdBasedModType(info, rs, iModuleType, strTableName, iTableIndex, fldToRename,
					strOldName);
			}

			return strCommand;
		}

		/// <summary>
		/// Builds UPDATE &lt;table&gt; SET &lt;col&gt;=&lt;new&gt; WHERE &lt;extra&gt; AND
		/// &lt;keys&gt;. For the ACTION item with prefix '#': UPDATE APPCTL SET
		/// CTLTEXT=SD_CONCAT('#', :SYSTACTION.ACTIONNAME) WHERE (CTLTYPE = 3) AND ...
		/// CTLTEXT='#OLD'. Keys in lstFldsToIgnore are left out. The trailing space lets scope
		/// clauses starting with AND follow.
		/// </summary>
		private static string GetBasicUpdateCmd(SCTableRenameInfo info, DalteRia.Rowset rs, string strTableName,
			int iTableIndex, DalteRia.FieldDef fldToRename, string strOldName, params string[] lstFldsToIgnore)
		{
			string strCommand, strTmp;
			bool bAddAND = false;

			strCommand = "UPDATE " + strTableName + " SET " + info.m_strColName + "=";

			if (string.IsNullOrEmpty(info.m_strPrefix))
			{
				strCommand += ":" + fldToRename.RowsetDef.Name + "." + fldToRename.Name;
			}
			else
			{
				strCommand += "SD_CONCAT('" + info.m_strPrefix + "', :" + fldToRename.RowsetDef.Name + "." + fldToRename.Name + ")";
			}

			strCommand += " WHERE ";

			// first edit condition, then primary keys
			if (info.m_arrTableWhereClause != null)
			{
				// A null or empty entry adds no condition, and the first key is then written
				// without AND.
				strTmp = info.m_arrTableWhereClause[iTableIndex];
				if (strTmp != null && strTmp.Length > 0)
				{
					strCommand += strTmp + " ";
					bAddAND = true;
				}
			}

			foreach (FieldDef fld in rs.RowsetDef.FieldDefs)
			{
				if (!fld.IsPrimaryKey || Array.IndexOf<string>(lstFldsToIgnore, fld.Name) >= 0)
					continue;

				if (bAddAND)
				{
					strCommand += " AND ";
				}
				else
				{
					bAddAND = true;
				}

				strCommand += GetActualColumnName(fld.ColName, info.m_arrColRename) + "=";

				// Reference comparison: only the field being renamed gets the literal old name;
				// other keys bind the row's current values.
				if (fld == fldToRename)
				{
					// NOTE: cannot use :COMPONENT.<fldname> as rename query target, because we need the old value

					// Use prefix-part of the command
					if (string.IsNullOrEmpty(info.m_strPrefix))
					{
						strCommand += "'" + strOldName + "'";
					}
					else
					{
						strCommand += "'" + info.m_strPrefix + strOldName + "'";
					}

				}
				else
				{
					strCommand += ":" + fld.RowsetDef.Name + "." + fld.Name;
				}
			}

			strCommand += " ";

			return strCommand;
		}

		/// <summary>
		/// Builds a key-only update without system, section, module and program keys and appends a
		/// scope clause. Global (1) adds the same system and SECTFULLPATH LIKE '&lt;path&gt;%',
		/// reaching every section whose path starts with this one. Public (2) adds this module or
		/// modules that list it as included in SYSTMODULELST. Private (3) adds the same system and
		/// module. Other values append nothing.
		/// </summary>
		private static string GetUpdateCmdBasedModType(SCTableRenameInfo info, DalteRia.Rowset rs, int iModuleType, string strTableName,
			int iTableIndex, DalteRia.FieldDef fldToRename, string strOldName)
		{
			string strCommand;
			string strRenamedModNameCol;

			strCommand = GetBasicUpdateCmd(info, rs, strTableName, iTableIndex, fldToRename, strOldName,
					new String[]{"APPSYSTNAME", "SECTFULLPATH", "MODNAME", "APPNAME"});

			// The module column can have another name in the target table, such as APPNAME in
			// program tables, so the public and private clauses use the mapped name.
			strRenamedModNameCol = GetActualColumnName("MODNAME", info.m_arrColRename);
			if (iModuleType == 1 /* global */)
			{
				// A null section path becomes empty, which gives LIKE '%'.
				strCommand += String.Format(info.m_strGlobalWhereClause == null ? m_strGlobalModWhere : info.m_strGlobalWhereClause,
					fldToRename.RowsetDef.Name, (fldToRename.RowsetDef.FieldDefs["SECTFULLPATH"].Value ?? string.Empty).Replace("'", "''"));
			}
			else if (iModuleType == 2 /* public */)
			{
				strCommand += String.Format(info.m_strPublicWhereClause == null ? m_strPublicModWhere : info.m_strPublicWhereClause,
					strTableName, fldToRename.RowsetDef.Name, strRenamedModNameCol);
			}
			else if (iModuleType == 3 /* private */)
			{
				strCommand += String.Format(info.m_strPrivateWhereClause == null ? m_strPrivateModWhere : info.m_strPrivateWhereClause,
					fldToRename.RowsetDef.Name, strRenamedModNameCol);
			}

			return strCommand;
		}

		/// <summary>
		/// Compares strColName case-insensitively with the even positions of the pair array and
		/// returns the following element. Without a match or an array, strColName comes back
		/// unchanged. For {"MODNAME","APPNAME"}, modname maps to APPNAME and GRPNAME stays as is; a
		/// trailing unpaired element is never matched.
		/// </summary>
		private static string GetActualColumnName(string strColName, string[] arrColRename)
		{
			string strRetValue = null;
			int i = 0;

			if (arrColRename != null)
			{
				// the strings in this array always contain name pairs
				for (; i < arrColRename.Length - 1; i += 2)
				{
					if (string.Compare(arrColRename[i], strColName, true) == 0)
					{
						strRetValue = arrColRename[i + 1];
						break;
					}
				}
			}

			if (strRetValue == null)
				strRetValue = strColName;

			return strRetValue;
		}

		/// <summary>
		/// Checks whether a string is OK to be a component name.
		/// </summary>
		/// <param name="strName">The name to check.</param>
		/// <param name="eType">The component type.</param>
		/// <returns>True, if valid, false if not.</returns>
		private static bool IsNameValid(string strName, ComponentTypeE eType)
		{
			// All types accept ASCII letters, digits, %, $ and _. HTML files also accept '.', and
			// atoms accept further punctuation including the quote. page.htm passes only for
			// HTMLFILE, and an empty name fails.
			bool bRetValue = true;
			string strOK = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

			if (string.IsNullOrEmpty(strName))
			{
				bRetValue = false;
			}
			else
			{
				char c;
				foreach (char c2 in strName)
				{
					c = c2;
					if (c == '%' || c == '$' || c == '_' || strOK.IndexOf(c) >= 0
						|| eType == ComponentTypeE.HTMLFILE && c == '.'
						|| eType == ComponentTypeE.ATOM && (c == '.' || c == '/' || c == ':' || c == '!' || c == '@'
							|| c == '#' || c == '&' || c == '*' || c == '<' || c == '>' || c == '=' || c == '\''))
					{
						continue;	// character is OK
					}
					else
					{
						bRetValue = false;
						break;
					}
				}
			}

			return bRetValue;
		}

		/// <summary>
		/// Maps the editor item type to the permission key checked by CanRenameComponent; the
		/// module item labelled $ALL is never editable, and unlisted types return false.
		/// </summary>
		internal static bool CanItemBeEdited(frmRepEditorChild.RepEditorChildTypeE eType, string strLabel,
				sdProtec.Security security)
		{
			bool bRetValue = true;
			switch (eType)
			{
				case frmRepEditorChild.RepEditorChildTypeE.RE_ACTION: bRetValue = security.CanRenameComponent("ACTION"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_BLOB: bRetValue = security.CanRenameComponent("BLOB"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSETTREE: bRetValue = security.CanRenameComponent("CARD"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_COLUMN: bRetValue = security.CanRenameComponent("COLUMN"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_ERROR: bRetValue = security.CanRenameComponent("ERROR"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_FIELD: bRetValue = security.CanRenameComponent("FIELD"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_ROWSET: bRetValue = security.CanRenameComponent("GROUP"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_FORM: bRetValue = security.CanRenameComponent("FORM"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_HTMLFILE: bRetValue = security.CanRenameComponent("HTMLFILE"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_MACRO: bRetValue = security.CanRenameComponent("MACRO"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_MENUITEM: bRetValue = security.CanRenameComponent("MENUITEM"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE: bRetValue = security.CanRenameComponent("MESSAGE"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_METASCRIPT: bRetValue = security.CanRenameComponent("METASCRIPT"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT: bRetValue = security.CanRenameComponent("SCRIPT"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_PROGRAM: bRetValue = security.CanRenameComponent("PROGRAM"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_SQL: bRetValue = security.CanRenameComponent("SQL"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_TABLE: bRetValue = security.CanRenameComponent("TABLE"); break;
				case frmRepEditorChild.RepEditorChildTypeE.RE_MODULE:
					if (strLabel == "$ALL")
					{
						bRetValue = false;
					}
					else
					{
						bRetValue = security.CanRenameComponent("MODULE");
					}
					break;
				default:
					bRetValue = false;
					break;
			}
			return bRetValue;
		}

		/// <summary>
		/// Uses the message atom txtConfirmRename plus the rowset name, e.g.
		/// txtConfirmRenameMODGRP, when it exists, otherwise the plain txtConfirmRename.
		/// </summary>
		public static bool ConfirmRename(DalteRia.Rowset rs)
		{
			DalteRia.Application app = rs.Application;
			string strBaseTagName = "txtConfirmRename";

			if (app.IsAtomExist(strBaseTagName + rs.RowsetDef.Name, AtomType.Message))
			{
				strBaseTagName = strBaseTagName + rs.RowsetDef.Name;
			}

			return SCUtil.Confirm(app, strBaseTagName);
		}		
		
		/// <summary>
		/// Matches CustomRenameHandler; a null dictionary makes the shared routine run updates.
		/// </summary>
		public static bool RenameProgramStdRowsets(DalteRia.Rowset rs, string strOldName, string strNewName, int iModuleType)
		{
			bool bFoundRefs;
			return HandleProgramStdRowsets(rs, strOldName, strNewName, iModuleType, null, out bFoundRefs);
		}

		/// <summary>
		/// Matches CustomRefsHandler; with a dictionary the shared routine only records references,
		/// so the empty new name is never used.
		/// </summary>
		public static bool GetProgramStdRowsetRefs(DalteRia.Rowset rs, string strOldName, int iModuleType, 
			Dictionary<string, List<string>> dicReferences, out bool bFoundRefs)
		{
			return HandleProgramStdRowsets(rs, strOldName, string.Empty, iModuleType, dicReferences, out bFoundRefs);
		}

		/// <summary>
		/// Selects program rows with the Rename_SelectPrograms atom, formatted with the escaped old
		/// name, plus a scope clause built like the update path. For each row (program, module,
		/// section) where FindRowsetTree finds no tree named strOldName, it either runs
		/// Rename_UpdateStandardRowsetValue per APPDEF column or records the row under SYSTAPP.
		/// Returns false if rs is not an RCRowset or a statement fails; a failed update stops the
		/// scan.
		/// </summary>
		public static bool HandleProgramStdRowsets(DalteRia.Rowset rs, string strOldName, string strNewName, int iModuleType, 
			Dictionary<string, List<string>> dicReferences, out bool bFoundRefs)
		{
			DalteRia.Application app;
			List<string> lstData;
			bool bRetVal = false;
			DalteRia.SqlCursor cur;
			RCRowset rsCurrentRowset;
			string strAppName, strModName, strSecFullPath;
			string strUpdateCmd;
			string i;
			string[] arrFieldsToRename = new string[] { "APPDEFQV", "APPDEFQH", "APPDEFIMP", "APPDEFLST" };

			bFoundRefs = false;

			app = rs.Application;
			string strSubCmd = app.GetAtomText("Rename_UpdateStandardRowsetValue", AtomType.SQLCOMMAND);
			string strSelCmd = string.Format(app.GetAtomText("Rename_SelectPrograms", AtomType.SQLCOMMAND), QuoteLiteral(strOldName));

			rsCurrentRowset = rs as RCRowset;
			if (rsCurrentRowset != null)
			{
				if (iModuleType == 1) /* global */
				{
					strSelCmd += string.Format(m_strGlobalModWhere, ((DalteRia.Rowset)rsCurrentRowset).RowsetDef.Name,
						Convert.ToString((object)((DalteRia.Field)rsCurrentRowset.fldSECTFULLPATH).Value).Replace("'", "''"));
				}
				else if (iModuleType == 2) /* public */
				{
					// In public scope the other table is SYSTAPP and APPNAME plays the module
					// column.
					strSelCmd += string.Format(m_strPublicModWhere, "SYSTAPP", ((DalteRia.Rowset)rsCurrentRowset).RowsetDef.Name, "APPNAME");
				}
				else if (iModuleType == 3) /* private */
				{
					strSelCmd += string.Format(m_strPrivateModWhere, ((DalteRia.Rowset)rsCurrentRowset).RowsetDef.Name, "APPNAME");
				}

				bRetVal = (app.DataConnection.Execute(strSelCmd, out cur) == 0);
				if (bRetVal)
				{
					using (cur)
					{
						while (cur.Fetch() == ReturnCode.SQL_SUCCESS)
						{
							strAppName = cur.GetColumnValue(0);
							strModName = cur.GetColumnValue(1);
							strSecFullPath = cur.GetColumnValue(2);

							// All three outputs go to one discarded variable; only whether a tree
							// is found matters.
							if (!RepRowsetTree.FindRowsetTree(app, strAppName, strModName, strSecFullPath, strOldName,
								out i, out i, out i))
							{
								if (dicReferences == null)
								{
									foreach (string strField in arrFieldsToRename)
									{
										// Atom slots: {0} the column, {1} to {3} program, module
										// and section, {4} old and {5} new name, each with quotes
										// doubled.
										strUpdateCmd = string.Format(strSubCmd, strField,
											QuoteLiteral(strAppName), QuoteLiteral(strModName), QuoteLiteral(strSecFullPath),
											QuoteLiteral(strOldName), QuoteLiteral(strNewName));
										bRetVal = (app.DataConnection.Execute(strUpdateCmd) == 0);
										if (!bRetVal)
											break;
									}
									if (!bRetVal)
										break;
								}
								else
								{
									if (dicReferences.ContainsKey("SYSTAPP"))
										lstData = dicReferences["SYSTAPP"];
									else
									{
										lstData = new List<string>();
										dicReferences.Add("SYSTAPP", lstData);
									}

									lstData.Add(strAppName + " " + strModName + " " + strSecFullPath);
									bFoundRefs = true;
								}
							}
						}
					}
				}
			}

			return bRetVal;
		}

		/// <summary>
		/// Doubles single quotes for a quoted SQL literal, so it's becomes it''s; null stays null.
		/// </summary>
		private static string QuoteLiteral(string strValue)
		{
			return strValue == null ? null : strValue.Replace("'", "''");
		}


		#region Internal Types

		// Components which has "name"
		// NOTE!!! Make sure that the values of the enums match the indices in the
		// m_arrComponents table (in the right order)!!

		[XmlType("RenameComponentTypeE")]
		public enum ComponentTypeE
		{
			/// <summary>
			/// The explicit zero starts the sequence, so MENUITEM is 12, the last slot of the
			/// 13-entry array.
			/// </summary>
			COLUMN = 0,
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


		/// <summary>
		/// Describes how one component type is renamed: SB fields, scope flag and ordered table
		/// items.
		/// </summary>
		public class SCComponentRenameInfo
		{
			// fields that need to be renamed in system model description
			public string[] m_arrSBFields;

			/// <summary>
			/// Applied in order with a null separator; element 0 must be a table item, since the
			/// uniqueness check and module count read it.
			/// </summary>
			public SCTableRenameInfo[] m_arrTableRenameInfo;

			// indicates whether this component type requires consideration of module type
			// (public, private, global)
			public bool m_bConsiderModuleType;

			public SCComponentRenameInfo(string[] arrSBFields, 
				bool bConsiderModuleType, params SCTableRenameInfo[] arrTableRenameInfo)
			{
				m_arrSBFields = arrSBFields;
				m_bConsiderModuleType = bConsiderModuleType;
				m_arrTableRenameInfo = arrTableRenameInfo;
			}
		}




		// NOTE: all arrays must have the same length, a-priori rule
		public class SCTableRenameInfo
		{
			// field with the primary key which has been edited
			public string m_strFieldName;

			// column in the table which needs to be edited
			public string m_strColName;

			// table names in the database
			public string[] m_arrRelatedTables;

			// additional 'WHERE' sql clauses for the tables apart from the primary key field
			public string[] m_arrTableWhereClause;

			// the name-pairs of the columns whose name differs in the related tables
			// "name1", "new_name1",
			// "name2", "new_name2",...
			public string[] m_arrColRename;

			/// <summary>
			/// When true, both the stored new name and the uniqueness literal are upper-cased.
			/// </summary>
			public bool m_bToUpper;

			/// <summary>
			/// Complete statement used instead of a generated UPDATE; $FLD_TO_RENAME$ and
			/// $OLD_NAME$ are replaced before it runs.
			/// </summary>
			public string m_strSqlCmd;

			/// <summary>
			/// When null, the module-scoped update uses the default clause for that scope.
			/// </summary>
			public string m_strPublicWhereClause;

			public string m_strPrivateWhereClause;

			public string m_strGlobalWhereClause;

			/// <summary>
			/// Text placed before the name, both in the SET value through SD_CONCAT and in the
			/// old-name literal.
			/// </summary>
			public string m_strPrefix;

			/// <summary>
			/// Handler items bypass the generic path: the rename handler runs in RenameComponent,
			/// the reference handler in GetComponentReferences.
			/// </summary>
			public CustomRenameHandler m_handlerRename;
			public CustomRefsHandler m_handlerReferences;


			/// <summary>
			/// Main constructor; the other table-based constructors chain here, leaving scope
			/// clauses, prefix and handlers null.
			/// </summary>
			public SCTableRenameInfo(string strFieldName, string strColName,
				string[] arrRelatedTables, string[] arrTableWhereClause, string[] arrColRename, bool bToUpper, 
				string strSqlCmd)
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

			public SCTableRenameInfo(string strFieldName, string strColName,
				string[] arrRelatedTables, string[] arrTableWhereClause, string[] arrColRename, bool bToUpper)
				:
				this(strFieldName, strColName, arrRelatedTables, arrTableWhereClause, arrColRename, bToUpper, null) { }

			/// <summary>
			/// Adds scope clause overrides and a prefix on top of the main constructor.
			/// </summary>
			public SCTableRenameInfo(string strFieldName, string strColName,
				string[] arrRelatedTables, string[] arrTableWhereClause, string[] arrColRename, 
				bool bToUpper, 
				string strPublicWhereClause, string strPrivateWhereClause, string strGlobalWhereClause,
				string strPrefix)
				:
				this(strFieldName, strColName, arrRelatedTables, arrTableWhereClause, arrColRename, bToUpper, null)
			{
				m_strPublicWhereClause = strPublicWhereClause;
				m_strPrivateWhereClause = strPrivateWhereClause;
				m_strGlobalWhereClause = strGlobalWhereClause;
				m_strPrefix = strPrefix;
			}

			public SCTableRenameInfo(string strFieldName, string strColName,
				string[] arrRelatedTables, string[] arrColRename)
				:
				this(strFieldName, strColName, arrRelatedTables, null, arrColRename, false, null) { }

			public SCTableRenameInfo(string strFieldName, string strColName, string[] arrRelatedTables, bool bToUpper)
				:
				this(strFieldName, strColName, arrRelatedTables, null, null, bToUpper, null) { }

			public SCTableRenameInfo(string strFieldName, string strColName, string[] arrRelatedTables)
				:
				this(strFieldName, strColName, arrRelatedTables, null) { }

			/// <summary>
			/// The single empty table name makes RenameTables run the command exactly once and
			/// keeps the reference search from querying it; m_strColName stays null.
			/// </summary>
			public SCTableRenameInfo(string strFieldName, string strSqlCmd, bool bToUpper)
				:
				this(strFieldName, null, new String[]{""}, null, null, bToUpper, strSqlCmd)
			{}

			/// <summary>
			/// Handler-only item: field, column and table members stay null, so callers check the
			/// handlers before using them.
			/// </summary>
			public SCTableRenameInfo(CustomRenameHandler handlerRename, CustomRefsHandler handlerRefs)
			{
				m_handlerRename = handlerRename;
				m_handlerReferences = handlerRefs;
			}
		}

		/// <summary>
		/// Renames one aspect itself and returns success; false makes RenameComponent roll back.
		/// </summary>
		public delegate bool CustomRenameHandler(DalteRia.Rowset rs, string strOldName, string strNewName, int iModuleType);

		/// <summary>
		/// Adds found rows to dicReferences under a table key and reports through bFoundRefs
		/// whether any were added.
		/// </summary>
		public delegate bool CustomRefsHandler(DalteRia.Rowset rs, string strOldName, int iModuleType,
			Dictionary<string, List<string>> dicReferences, out bool bFoundRefs);

		#endregion
	}
}
