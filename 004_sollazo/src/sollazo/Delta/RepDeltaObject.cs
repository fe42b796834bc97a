/*
 * Compares two repository sources of an application definition and exports the differences,
 * specializing the generic DeltaObject comparison. FindDelta first binds the system, section,
 * program and module key fields. The base walk then calls the overrides here, which rewrite the
 * generated SQL, filter which kinds of rows and fields are compared, fill name-case columns and
 * compare atom text with optional tolerances and blob contents byte by byte. When the walk starts
 * from a program, matching included-module rows are queued in m_arrModuleId and replayed under the
 * program by CompareModule. ExportToXmlFile walks the resulting delta tree, reloading each node's
 * rows with ReadData, and writes nested XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

using DalteRia;
using DalteRia.Toolkit.Window.Ext;

namespace sollazo.Delta
{
	/// <summary>
	/// Tailors the delta engine to repository rowsets whose definitions are matched by their
	/// upper-cased DELTA* names. The source-2 counterpart of a source-1 node is looked up with
	/// FindSource2Node because the two trees carry different rowset names.
	/// </summary>
	public class RepDeltaObject : DeltaObject
	{
		/// <summary>
		/// Each member is a distinct bit, so selections combine with |. DoWeCompareThisKindOfItem
		/// and DoWeCompareThisItem test them with &amp; against m_eThingToCompare.
		/// </summary>
		[Flags()]
		public enum ThingToCompareE
		{ 
			Columns			= 0x00000001,
			Tables			= 0x00000002,
			Fields			= 0x00000004,
			Programs			= 0x00000008,
			Modules			= 0x00000010,
			ChainingMenu	= 0x00000020,
			GlobalModules	= 0x00000040,
			PublicModules	= 0x00000080,
			Rowset			= 0x00000100,
			GroupCtl		= 0x00000200,
			RowsetTree		= 0x00000400,
			HTMLFile		= 0x00000800,
			GeneralMessage		= 0x00001000,
			ErrorMessage		= 0x00002000,
			SQLCommand			= 0x00004000,
			ScriptAtom		= 0x00008000,
			MetaScriptAtom	= 0x00010000,
			Blob			= 0x00020000,
			Action			= 0x00040000,
			MenuItem			= 0x00080000,
			SecuritySystem			= 0x00100000,
            ApplicationMacros          = 0x00200000,
		}
		/// <summary>
		/// Selection of item kinds to compare. Zero disables every mapped kind, including all atom
		/// rows, while unmapped rowset kinds are still compared.
		/// </summary>
		private ThingToCompareE		m_eThingToCompare;
		public ThingToCompareE ThingToCompare { get { return m_eThingToCompare; } set { m_eThingToCompare = value; } }

		/// <summary>
		/// Key of an included module found identical in both sources: the system, section path and
		/// module name on each side. CompareModule replays these once the module rowsets are being
		/// compared.
		/// </summary>
		private class ModuleId
		{ 
			public string	m_strSysName1;
			public string	m_strSectFullPath1;
			public string	m_strModName1;
			public string	m_strSysName2;
			public string	m_strSectFullPath2;
			public string	m_strModName2;
		}
		
		/// <summary>
		/// Chooses how DeltaAtom rows are selected for a source. NotCheckedOut keeps the generated
		/// SELECT; the other two replace it with the SQL atom SelAtomChkOutToUsr or
		/// SelAtomChkOutToAny.
		/// </summary>
		public enum VCSCompareModeE
		{
			NotCheckedOut	= 0,
			CheckedOutToUsr	= 1,
			CheckedOutToAny	= 2
		}

		/// <summary>
		/// bSQLD switches the SQLD-specific paths: the atom key splicing in
		/// AddPrimaryKeyClauseToSelectCommand, the program fields skipped by MustCompareField and
		/// the labels chosen in GetNodeType.
		/// </summary>
		public RepDeltaObject(RowsetTreeDef rstd, bool bSQLD) : base(rstd)
		{
			m_arrModuleId = new List<ModuleId>(256);
			m_bAlreadyInModule = false;
			m_bSQLD = bSQLD;
		}

		/// <summary>
		/// Key fields of the current row in each source, bound by FindDelta. CompareChildNode and
		/// CompareModule write values into them before comparing child rows, and CompareLinesData
		/// reads the system names.
		/// </summary>
		private Field	m_fldSysName1;
		private Field	m_fldSysName2;
		private Field	m_fldSectFullPath1;
		private Field	m_fldSectFullPath2;
		private Field	m_fldPrgName1;
		private Field	m_fldPrgName2;
		private Field	m_fldModName1;
		private Field	m_fldModName2;
		/// <summary>
		/// Included modules queued by CompareLinesData for later comparison. The list is cleared at
		/// the start of each FindDelta.
		/// </summary>
		private List<ModuleId> m_arrModuleId;
		/// <summary>
		/// True while CompareModule runs, so that the DELTAMODULE branch of CompareChildNode does
		/// not replay the queue from inside a replayed module.
		/// </summary>
		private bool m_bAlreadyInModule;
        private bool m_bSQLD;
		/// <summary>
		/// Set only by the five-argument FindDelta and read by SetVCSAtomsSqlCommand and
		/// AddPrimaryKeyClauseToSelectCommand.
		/// </summary>
		private VCSCompareModeE			m_eVersionSrc1;
		private VCSCompareModeE			m_eVersionSrc2;

        /// <summary>
        /// Tolerances for comparing atom text (STRDESC of DELTAATOM). The five-argument FindDelta
        /// unpacks these combinable bits into the three booleans below.
        /// </summary>
        [Flags()]
		public enum AtomIgnore
		{
			Case		= 0x01,
			Blank		= 0x02,
			EmptyLine	= 0x04,
		}

		private bool					m_bAtomIgnoreCase;
		private bool					m_bAtomIgnoreBlank;
		private bool					m_bAtomIgnoreEmptyLine;
		/// <summary>
		/// Raw option value. Any nonzero value routes STRDESC comparisons through IsAtomEqual.
		/// </summary>
		private AtomIgnore				m_eAtomIgnoreOption;

		/// <summary>
		/// Edits the SQL the base class generated. Each change goes to the source-1 node and then
		/// to its source-2 twin, so both sources run equivalent queries.
		/// </summary>
		protected override void BuildSqlCommand()
		{
			base.BuildSqlCommand();

			// For chaining menus, the system filter and the sort key move from APPSYSTNAME to
			// APPOWNSYSTNAME. Replace changes nothing if the generated text lacks the exact
			// pattern, spacing included.
			RowsetTreeDefNode nodeSrc = this.Source1RowsetTreeDef.FindNode("DeltaMenuList");
			String strWhere = nodeSrc.GetSelectSqlWhere().Replace("WHERE SYSTMENULIST.APPSYSTNAME=",
				"WHERE SYSTMENULIST.APPOWNSYSTNAME=");
			nodeSrc.SetSelectSqlWhere(strWhere);
			String strOrderBy = nodeSrc.GetSelectSqlOrderBy().Replace("ORDER BY SYSTMENULIST.APPSYSTNAME",
				"ORDER BY SYSTMENULIST.APPOWNSYSTNAME");
			nodeSrc.SetSelectSqlOrderBy(strOrderBy);
			nodeSrc = FindSource2Node(nodeSrc);
			strWhere = nodeSrc.GetSelectSqlWhere().Replace("WHERE SYSTMENULIST.APPSYSTNAME=",
				"WHERE SYSTMENULIST.APPOWNSYSTNAME=");
			nodeSrc.SetSelectSqlWhere(strWhere);
			strOrderBy = nodeSrc.GetSelectSqlOrderBy().Replace("ORDER BY SYSTMENULIST.APPSYSTNAME",
				"ORDER BY SYSTMENULIST.APPOWNSYSTNAME");
			nodeSrc.SetSelectSqlOrderBy(strOrderBy);

			nodeSrc = this.Source1RowsetTreeDef.FindNode("DeltaMenuListTxt");
			strWhere = nodeSrc.GetSelectSqlWhere().Replace("WHERE SYSTMENULISTTXT.APPSYSTNAME=",
				"WHERE SYSTMENULISTTXT.APPOWNSYSTNAME=");
			nodeSrc.SetSelectSqlWhere(strWhere);
			strOrderBy = nodeSrc.GetSelectSqlOrderBy().Replace("ORDER BY SYSTMENULISTTXT.APPSYSTNAME",
				"ORDER BY SYSTMENULISTTXT.APPOWNSYSTNAME");
			nodeSrc.SetSelectSqlOrderBy(strOrderBy);
			nodeSrc = FindSource2Node(nodeSrc);
			strWhere = nodeSrc.GetSelectSqlWhere().Replace("WHERE SYSTMENULISTTXT.APPSYSTNAME=",
				"WHERE SYSTMENULISTTXT.APPOWNSYSTNAME=");
			nodeSrc.SetSelectSqlWhere(strWhere);
			strOrderBy = nodeSrc.GetSelectSqlOrderBy().Replace("ORDER BY SYSTMENULISTTXT.APPSYSTNAME",
				"ORDER BY SYSTMENULISTTXT.APPOWNSYSTNAME");
			nodeSrc.SetSelectSqlOrderBy(strOrderBy);

			// Protection entries use another system column. The replacement covers every
			// PROTENTRY.APPSYSTNAME in the whole SELECT, not only the WHERE part.
			nodeSrc = this.Source1RowsetTreeDef.FindNode("DeltaProEntry");
			String strNewSqlCommand = nodeSrc.SelectSqlCommand.Replace("PROTENTRY.APPSYSTNAME", "PROTENTRY.ENTRYSYSTID");
			nodeSrc.SelectSqlCommand = strNewSqlCommand;
			nodeSrc = FindSource2Node(nodeSrc);
			strNewSqlCommand = nodeSrc.SelectSqlCommand.Replace("PROTENTRY.APPSYSTNAME", "PROTENTRY.ENTRYSYSTID");
			nodeSrc.SelectSqlCommand = strNewSqlCommand;

			// Program groups and their members filter on SYSTID instead of APPSYSTNAME.
			nodeSrc = this.Source1RowsetTreeDef.FindNode("DeltaProPrgGrp");
			strNewSqlCommand = nodeSrc.SelectSqlCommand.Replace("PROTPRGGRP.APPSYSTNAME", "PROTPRGGRP.SYSTID");
			nodeSrc.SelectSqlCommand = strNewSqlCommand;
			nodeSrc = FindSource2Node(nodeSrc);
			strNewSqlCommand = nodeSrc.SelectSqlCommand.Replace("PROTPRGGRP.APPSYSTNAME", "PROTPRGGRP.SYSTID");
			nodeSrc.SelectSqlCommand = strNewSqlCommand;

			nodeSrc = this.Source1RowsetTreeDef.FindNode("DeltaProPrgGrpMb");
			strNewSqlCommand = nodeSrc.SelectSqlCommand.Replace("PROTPRGGRPMBR.APPSYSTNAME", "PROTPRGGRPMBR.SYSTID");
			nodeSrc.SelectSqlCommand = strNewSqlCommand;
			nodeSrc = FindSource2Node(nodeSrc);
			strNewSqlCommand = nodeSrc.SelectSqlCommand.Replace("PROTPRGGRPMBR.APPSYSTNAME", "PROTPRGGRPMBR.SYSTID");
			nodeSrc.SelectSqlCommand = strNewSqlCommand;

			// The predicate is appended to the WHERE text already generated, so it relies on that
			// clause being present.
			nodeSrc = this.Source1RowsetTreeDef.FindNode("DeltaModule");
			strWhere = nodeSrc.GetSelectSqlWhere() + " AND SYSTMODULE.MODTYPE <> 3 "; // Do not compare public module.
			nodeSrc.SetSelectSqlWhere(strWhere);
			nodeSrc = FindSource2Node(nodeSrc);
			strWhere = nodeSrc.GetSelectSqlWhere() + " AND SYSTMODULE.MODTYPE <> 3 "; // Do not compare public module.
			nodeSrc.SetSelectSqlWhere(strWhere);

            // Runs last because it may overwrite the whole DeltaAtom SELECT, which would discard
            // any edit made to that node earlier.
            this.SetVCSAtomsSqlCommand();
		}

		/// <summary>
		/// Replaces the DeltaAtom SELECT with a stored SQL atom for each source not in
		/// NotCheckedOut mode. The atom text is fetched from the source-1 application for both
		/// sides.
		/// </summary>
		private void SetVCSAtomsSqlCommand()
		{
			string strSqlCommand;
			Application app = this.Source1RowsetTreeDef.Application;

			if (m_eVersionSrc1 != VCSCompareModeE.NotCheckedOut)
			{
				strSqlCommand = app.GetAtomText(
					(m_eVersionSrc1 == VCSCompareModeE.CheckedOutToUsr) ? "SelAtomChkOutToUsr" : "SelAtomChkOutToAny",
					AtomType.SQLCOMMAND);
				RowsetTreeDefNode nodeAtomSrc = this.Source1RowsetTreeDef.FindNode("DeltaAtom");
				nodeAtomSrc.SelectSqlCommand = strSqlCommand;
			}

			if (m_eVersionSrc2 != VCSCompareModeE.NotCheckedOut)
			{
				strSqlCommand = app.GetAtomText(
					(m_eVersionSrc2 == VCSCompareModeE.CheckedOutToUsr) ? "SelAtomChkOutToUsr" : "SelAtomChkOutToAny",
					AtomType.SQLCOMMAND);
				// The stored command names parent values after the source-1 rowsets (:DELTASYS,
				// :DELTASECTION, :DELTAMODULE, :DELTAATOM). For source 2 each placeholder is
				// renamed to the source-2 twin so it resolves against that tree. For example, if
				// the twin of DeltaSys were named DeltaSys2, :DELTASYS would become :DeltaSys2.
				String strRowsetNameSrc2DeltaSys = FindSource2Node(this.Source1RowsetTreeDef.FindNode("DeltaSys")).Name;
				String strRowsetNameSrc2DeltaSection = FindSource2Node(this.Source1RowsetTreeDef.FindNode("DeltaSection")).Name;
				String strRowsetNameSrc2DeltaModule = FindSource2Node(this.Source1RowsetTreeDef.FindNode("DeltaModule")).Name;
				RowsetTreeDefNode nodeAtomSrc = FindSource2Node(this.Source1RowsetTreeDef.FindNode("DeltaAtom"));
				String strRowsetNameSrc2DeltaAtom = nodeAtomSrc.Name;

				strSqlCommand = strSqlCommand.Replace(":DELTASYS", ":" + strRowsetNameSrc2DeltaSys);
				strSqlCommand = strSqlCommand.Replace(":DELTASECTION", ":" + strRowsetNameSrc2DeltaSection);
				strSqlCommand = strSqlCommand.Replace(":DELTAMODULE", ":" + strRowsetNameSrc2DeltaModule);
				strSqlCommand = strSqlCommand.Replace(":DELTAATOM", ":" + strRowsetNameSrc2DeltaAtom);
				nodeAtomSrc.SelectSqlCommand = strSqlCommand;
			}

		}
		/// <summary>
		/// Applies to an SQLD comparison with a checked-out mode on either side, where the atom
		/// SELECT of either source contains UNION ALL; there the key clause is spliced in by hand.
		/// Every other case, including an atom SELECT without UNION ALL, uses the base method.
		/// </summary>
		protected override String AddPrimaryKeyClauseToSelectCommand(string strSqlCmd, RowsetDef rsd)
        {
            String strResult = String.Empty;
            int iIndex;
            String clause;
            bool bOk = true;

            // If compare SQLD we must modify the sql command to add to the where clause and order by clause the primary key for the
            // rowset DeltaAtom and DeltaAtom from the second source
            // because they have not the same primary keys.
            if (m_bSQLD == true)
            {
                if (m_eVersionSrc1 != VCSCompareModeE.NotCheckedOut || m_eVersionSrc2 != VCSCompareModeE.NotCheckedOut)
                {
                    if (rsd.Name.ToUpper() == "DELTAATOM" || FindSource2Node(Source1RowsetTreeDef.FindNode("DELTAATOM")).Name == rsd.Name)
                    {
                        // The key clause is inserted right before the first UNION ALL, so it ends
                        // the first branch of the union only.
                        iIndex = strSqlCmd.IndexOf("UNION ALL", StringComparison.OrdinalIgnoreCase);
                        if (iIndex != -1)
                        {
                            // Add the primary keys to the where clause
                            clause = AddPrimaryKeyClauseToWhere(" ", rsd);
                            strResult = strSqlCmd.Insert(iIndex, clause + " ");

                            // Add the primary keys to the order by clause.

                            // For DB2 the order by clause is 'ORDER BY LANGUE, STRNAME, STRTYPE'
                            clause = clause.Replace(" STRTYPE", " STRINGDATA3");
                            clause = clause.Replace(" LANGUE", " NUMDATA2");
                            clause = clause.Replace(" STRNAME", " STRINGDATA1");

                            // ORDER BY is searched in the already-modified text. Without it, the
                            // command cannot be completed and an exception is thrown.
                            iIndex = strResult.IndexOf("ORDER BY", StringComparison.OrdinalIgnoreCase);
                            if (iIndex == -1)
                                throw new Exception("The sql command is not valid");
                            strResult = strResult.Insert(iIndex, clause + " ");

                            // Clearing bOk skips the base call below. bOk stays true on every path
                            // that did not splice.
                            bOk = false;
                        }
                    }
                }
            }

            if (bOk == true)
                strResult = base.AddPrimaryKeyClauseToSelectCommand(strSqlCmd, rsd);

			return strResult;
		}
		
		/// <summary>
		/// Row-level filter for atom rows: STRTYPE is cast to AtomType and checked against the
		/// selected bits. Rows without a STRTYPE field, with a null STRTYPE, or with an unlisted
		/// type are compared.
		/// </summary>
		protected override bool DoWeCompareThisItem(Rowset rs)
		{
			Field	fld;
			bool	bDoCompare;

			bDoCompare = true;
			fld = rs.Fields["STRTYPE"];
			if (fld != null && !fld.IsNull())
			{
				switch ((AtomType)fld.ValueAsInt)
				{
					default:							bDoCompare = true;												break;
					case AtomType.SQLCOMMAND:					bDoCompare = ((m_eThingToCompare & ThingToCompareE.SQLCommand) != 0);				break;
					case AtomType.ErrorMessage:				bDoCompare = ((m_eThingToCompare & ThingToCompareE.ErrorMessage) != 0);			break;
					case AtomType.Message:				bDoCompare = ((m_eThingToCompare & ThingToCompareE.GeneralMessage) != 0);			break;
					case AtomType.ScriptText:				bDoCompare = ((m_eThingToCompare & ThingToCompareE.ScriptAtom) != 0);			break;
					case AtomType.MetaScriptAtom:		bDoCompare = ((m_eThingToCompare & ThingToCompareE.MetaScriptAtom) != 0);		break;
				}
			}
			return bDoCompare;
		}

		/// <summary>
		/// Trims the line and collapses each run of whitespace outside quotes into one space,
		/// leaving quoted text intact. arrChrPos maps each output character to its index in
		/// strLine. Example: "  a   b" gives "a b" with positions 2, 3 and 6.
		/// </summary>
		private String ProcessStringForIgnoreSpace(String strLine, out int[] arrChrPos)
		{
			String strResultLine = null;
			StringBuilder sb;
			List<int> listChrPos;
			bool bInString1 = false;
			bool bInString2 = false;
			bool bEscaped = false;
			char chCur;
			int iBegin, i, iSpaceCount;

			// iBegin becomes the end of the text without trailing whitespace, and i then skips
			// leading whitespace. Because i stops at iBegin, an all-blank line yields an empty
			// result.
			iBegin = strLine.Length;
			while (iBegin > 0 && Char.IsWhiteSpace(strLine[iBegin - 1])) iBegin--;
			for (i = 0; i < iBegin && Char.IsWhiteSpace(strLine[i]); i++);

			sb = new StringBuilder(iBegin - i + 1);
			listChrPos = new List<int>(iBegin - i + 1);

			iSpaceCount = 0;
			while (i < iBegin)
			{
				bool bNotAdd = false;

				chCur = strLine[i];
				// Quote tracking: a single quote toggles only outside double quotes and when not
				// escaped, and a double quote toggles whenever not escaped. A backslash inside
				// quotes flips the escape state, so two backslashes cancel out. Outside quotes, a
				// backslash arms the escape for the next character.
				switch (chCur)
				{
					case '\'':
						if (bInString2 == false && bEscaped == false)
						{
							bInString1 = !bInString1;
						}
						bEscaped = false;
						break;

					case '\"':
						if (bEscaped == false)
						{
							bInString2 = !bInString2;
						}
						bEscaped = false;
						break;

					case '\\':
						if (bInString2 == true || bInString1 == true)
						{
							bEscaped = !bEscaped;
						}
						else
						{
							bEscaped = true;
						}
						break;

					default:
						bEscaped = false;
						break;
				}
				// Only unquoted whitespace counts. The first character of a run is written as a
				// plain space, so a tab becomes a space, and the rest of the run is dropped; any
				// other character resets the count.
				if (bInString1 == false && bInString2 == false && Char.IsWhiteSpace(chCur))
				{
					iSpaceCount++;
					if (iSpaceCount > 1)
					{
						bNotAdd = true;
					}
					else
					{
						chCur = ' ';
					}
				}
				else
				{
					iSpaceCount = 0;
				}

				if (!bNotAdd)
				{
					sb.Append(chCur);
					listChrPos.Add(i);
				}
				i++;
			}

			strResultLine = sb.ToString();
			// Comparing with the input means a line that was already normalized reports no
			// position map (null).
			arrChrPos = (strResultLine != strLine) ? listChrPos.ToArray() : null;

			return strResultLine;
		}

		/// <summary>
		/// Normalizes atom text for equality tests. With all three options off, the text is
		/// returned untouched. Otherwise line endings are unified, lines are split, filtered,
		/// upper-cased and blank-collapsed, then rejoined with CRLF. Example with all options: a,
		/// CRLF, CRLF, then "B  c" gives the lines "a", "" and "B  c", then "A" and "B C", and
		/// finally "A" CRLF "B C".
		/// </summary>
		private String ProcessStringForComparison(String strSource, bool bIgnoreCase, bool bIgnoreEmptyLine, 
			bool bIgnoreBlank, out int[] arrLinePos, out int[][] arrChrPosArr)
		{
			String strResult;

			arrLinePos = null;
			arrChrPosArr = null;
			
			if (bIgnoreCase == false && bIgnoreEmptyLine == false && bIgnoreBlank == false)
			{
				strResult = strSource;
			}
			else
			{
				String[] arrLine;
				List<String> listLine;
                List<int> listLineIndex;
                int nLine, nLineCur;
                int[] arrChrPos;

				// CRLF is replaced before lone CR, so each CRLF pair yields one line break rather
				// than two.
				strSource = strSource.Replace("\r\n", "\n").Replace('\r', '\n');
				arrLine = strSource.Split('\n');
				listLine = new List<string>(arrLine.Length);

				// Only exactly empty lines are dropped here, plus whitespace-only lines when
				// blanks are ignored too. listLineIndex holds the original index of each kept line
				// and is set to null when nothing was dropped.
				if (bIgnoreEmptyLine)
				{
					nLineCur = 0;
					listLineIndex = new List<int>(arrLine.Length);
					foreach (String strLine in arrLine)
					{
						if (strLine != String.Empty)
						{
							if (bIgnoreBlank == false || SCUtil.IsNullOrWhiteSpace(strLine) == false)
							{
								listLineIndex.Add(nLineCur);
								if (bIgnoreCase)
								{
									listLine.Add(strLine.ToUpper());
								}
								else
								{
									listLine.Add(strLine);
								}
							}
						}
						nLineCur++;
					}
                    if (listLineIndex.Count == arrLine.Length)
                        listLineIndex = null;
				}
				else
				{
					if (bIgnoreCase)
					{
						foreach (String strLine in arrLine)
						{
							listLine.Add(strLine.ToUpper());
						}
					}
					else
					{
						listLine.AddRange(arrLine);
					}
				}

                // Without the empty-line option, a whitespace-only line is kept but collapses to
                // an empty string. arrChrPosArr is allocated at the first changed line with one
                // slot per kept line, and unchanged lines leave their slot null.
                if (bIgnoreBlank)
                {
                    nLine = listLine.Count;
                    for (nLineCur = 0; nLineCur < nLine; nLineCur++)
                    {
                        listLine[nLineCur] = ProcessStringForIgnoreSpace(listLine[nLineCur], out arrChrPos);
                        if (arrChrPos != null)
                        {
                            if (arrChrPosArr == null)
                                arrChrPosArr = new int[nLine][];
                            arrChrPosArr[nLineCur] = arrChrPos;
                        }
                    }
                }

				// Rejoining with CRLF makes the result independent of the line-ending style the
				// source used.
				strResult = String.Join("\r\n", listLine.ToArray());
			}

			return strResult;
		}

		/// <summary>
		/// Both texts go through the same normalization with the options set by FindDelta, and are
		/// then compared with ordinal string equality. The position maps do not affect the result.
		/// </summary>
		private bool IsAtomEqual(String strAtomContent1, String strAtomContent2)
		{
            int[]	arrChrPos;
            int[][] arrChrPos2;

            strAtomContent1 = ProcessStringForComparison(strAtomContent1, m_bAtomIgnoreCase, m_bAtomIgnoreEmptyLine, m_bAtomIgnoreBlank, out arrChrPos, out arrChrPos2);
            strAtomContent2 = ProcessStringForComparison(strAtomContent2, m_bAtomIgnoreCase, m_bAtomIgnoreEmptyLine, m_bAtomIgnoreBlank, out arrChrPos, out arrChrPos2);

            return strAtomContent1 == strAtomContent2;
		}
		/// <summary>
		/// Only the STRDESC field of DELTAATOM rows gets the tolerant comparison, and only when
		/// some ignore option is set. Every other field uses the base comparison.
		/// </summary>
		protected override bool IsFieldsDataEqual(Field fldSrc1, Field fldSrc2)
		{
			bool bEqual;

			if (m_eAtomIgnoreOption != 0 &&
				fldSrc1.Rowset.RowsetDef.Name.ToUpper() == "DELTAATOM" &&
				fldSrc1.FieldDef.Name.ToUpper() == "STRDESC")
			{
				bEqual = IsAtomEqual(fldSrc1.Value, fldSrc2.Value);
			}
			else
			{
				bEqual = base.IsFieldsDataEqual(fldSrc1, fldSrc2);
			}
			
			return bEqual;
		}
		/// <summary>
		/// Decides whether two matched rows differ. Most DELTA rowsets first fill their empty
		/// name-case column from the name on both rows, then defer to the base. Included-module
		/// rows and blobs have extra rules.
		/// </summary>
		protected override DeltaObject.DiffTypeE CompareLinesData(Rowset rsSrc1, Rowset rsSrc2)
		{
			DeltaObject.DiffTypeE		eDiffType;
			
			switch (rsSrc1.RowsetDef.Name.ToUpper())
			{
				case "DELTAMODULELST":
					Field	fldSysName1;
					Field	fldSectFullPath1;
					Field	fldModName1;
					Field	fldSysName2;
					Field	fldSectFullPath2;
					Field	fldModName2;
					// The INC* fields identify the module a program includes: its system, section
					// path and name.
					fldSysName1 = rsSrc1.Fields["INCSYSTNAME"];
					fldSectFullPath1 = rsSrc1.Fields["INCSECTFULLPATH"];
					fldModName1 = rsSrc1.Fields["INCMODNAME"];
					fldSysName2 = rsSrc2.Fields["INCSYSTNAME"];
					fldSectFullPath2 = rsSrc2.Fields["INCSECTFULLPATH"];
					fldModName2 = rsSrc2.Fields["INCMODNAME"];
					// A different module name means Modified. If source 1 includes the module from
					// the system under comparison, source 2 must include it from its own compared
					// system to count as Same. Otherwise both system names must match exactly.
					// Example: when comparing SYS_A with SYS_B, a module taken from SYS_A on one
					// side and from SYS_B on the other is Same.
					if (fldModName1.Value != fldModName2.Value)
					{
						eDiffType = DiffTypeE.DTE_Modified;
					}
					else if (fldSysName1.Value == m_fldSysName1.Value)
					{
						eDiffType = (fldSysName2.Value == m_fldSysName2.Value) ? DiffTypeE.DTE_Same : DiffTypeE.DTE_Modified;
					}
					else
					{
						eDiffType = (fldSysName1.Value == fldSysName2.Value) ? DiffTypeE.DTE_Same : DiffTypeE.DTE_Modified;
					}

					// The program rowset may have modules
					// Add thes modules to the list to compare when we will compare module.
					if (eDiffType == DiffTypeE.DTE_Same)
					{
						// The matching included module is queued only when the walk started from a
						// program and public modules are selected. CompareChildNode replays the
						// queue after the DELTAMODULE children.
						if (IsComparingProgram() && (m_eThingToCompare & ThingToCompareE.PublicModules) != 0)
						{
							ModuleId modId = new ModuleId();

							modId.m_strSysName1 = fldSysName1.Value;
							modId.m_strSectFullPath1 = fldSectFullPath1.Value;
							modId.m_strModName1 = fldModName1.Value;
							modId.m_strSysName2 = fldSysName2.Value;
							modId.m_strSectFullPath2 = fldSectFullPath2.Value;
							modId.m_strModName2 = fldModName2.Value;

							m_arrModuleId.Add(modId);
						}
					}
					break;

                case "DELTAATOM":
                    // Filling STRNAMECASE first means that a row whose case column is empty is
                    // compared using its name in that column.
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "STRNAME", "STRNAMECASE");
					eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
					break;

                case "DELTABLOB":
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "BLOBNAME", "BLOBNAMECASE");
					eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
					if (eDiffType == DiffTypeE.DTE_Same)
					{
						// Matching metadata is not enough for blobs. The stored bytes under each
						// blob's first child node are compared too, and any byte difference turns
						// Same into Modified.
						if (IsBlobsDataEqual(rsSrc1.Node.Nodes[0], rsSrc2.Node.Nodes[0]) == false)
						{
							eDiffType = DiffTypeE.DTE_Modified;
						}
					}
					break;

                case "DELTACOL":
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "COLNAME", "COLNAMECASE");
					eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
					break;

                case "DELTACRD":
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "CARDNAME", "CARDNAMECASE");
                    eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
					break;

                case "DELTAFLD":
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "QUNAME", "QUNAMECASE");
                    eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
					break;

                case "DELTAGRP":
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "GRPNAME", "GRPNAMECASE");
                    eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
					break;

                case "DELTAHTMLFILE":
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "HTMLFILENAME", "HTMLFILENAMEUC");
					eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
					break;

                case "DELTAMODULE":
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "MODNAME", "MODNAMECASE");
					eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
					break;

                case "DELTAPROGRAM":
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "APPNAME", "APPNAMECASE");
					eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
                    break;

                case "DELTASYS":
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "APPSYSTNAME", "APPSYSTNAMECASE");
					eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
					break;

                case "DELTATABLE":
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "TABLENAME", "TABLENAMECASE");
					eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
					break;

                case "DELTATABLEFK":
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "FKNAME", "FKNAMECASE");
					eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
					break;


                default:
                    eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
                    break;
            }

			return eDiffType;
		}

		/// <summary>
		/// After the base creates the delta node, included-module rows get display tags made of
		/// their first four field values joined with ", ". The other source's tag is read from that
		/// source's active row, unless the row exists on one side only.
		/// </summary>
		protected override DeltaNode AddGuiltyComponent(Rowset rsSrc, DiffTypeE eDiffType)
		{
			DeltaNode deltaNew = base.AddGuiltyComponent(rsSrc, eDiffType);

            // When I added the concept of a mofidied module list (DELTAMODULELST), there is a need to handle the
            // m_objTag1 and m_objTag2 for this rowset.

            String strRsDefNameSrc2;

            // The source-2 twin name is resolved on each call because a row can come from either
            // tree, and this name identifies source-2 included-module rows.
            strRsDefNameSrc2 = FindSource2Node(m_rstdSrc1.FindNode("DELTAMODULELST")).Name;

            if (rsSrc.RowsetDef.Name.ToUpper() == "DELTAMODULELST")
            {
                deltaNew.PrimaryKeyItem.m_objTag1 = rsSrc.Fields[0].Value + ", " + rsSrc.Fields[1].Value + ", " +
                                                    rsSrc.Fields[2].Value + ", " + rsSrc.Fields[3].Value;

                if (eDiffType != DiffTypeE.DTE_Source1Only)
                {
                    Rowset rs = rsSrc.Application.RowsetDefs[strRsDefNameSrc2].ActiveRowset;

                    deltaNew.PrimaryKeyItem.m_objTag2 = rs.Fields[0].Value + ", " + rs.Fields[1].Value + ", " +
                                                        rs.Fields[2].Value + ", " + rs.Fields[3].Value;
                }
            }
            else if (rsSrc.RowsetDef.Name == strRsDefNameSrc2)
            {
                deltaNew.PrimaryKeyItem.m_objTag2 = rsSrc.Fields[0].Value + ", " + rsSrc.Fields[1].Value + ", " +
                                                    rsSrc.Fields[2].Value + ", " + rsSrc.Fields[3].Value;

                if (eDiffType != DiffTypeE.DTE_Source2Only)
                {
                    Rowset rs = rsSrc.Application.RowsetDefs["DELTAMODULELST"].ActiveRowset;

                    deltaNew.PrimaryKeyItem.m_objTag1 = rs.Fields[0].Value + ", " + rs.Fields[1].Value + ", " +
                                                        rs.Fields[2].Value + ", " + rs.Fields[3].Value;
                }
            }

			return deltaNew;
		}

		/// <summary>
		/// Applies the name-case fill to the same columns on both rows.
		/// </summary>
		private void UpdateNameUpperCase(Rowset rsSrc1, Rowset rsSrc2, String strName, String strNameCase)
		{
			UpdateNameUpperCase(rsSrc1, strName, strNameCase);
            UpdateNameUpperCase(rsSrc2, strName, strNameCase);
		}

		/// <summary>
		/// Writes the name into the case column only when that column is null or empty, so an
		/// existing value is kept.
		/// </summary>
		public void UpdateNameUpperCase(Rowset rsSrc, String strName, String strNameCase)
		{
			Field fldNameCase = rsSrc.Fields[strNameCase];
			Field fldName = rsSrc.Fields[strName];
			if (string.IsNullOrEmpty(fldNameCase.Value))
			{
				fldNameCase.Value = fldName.Value;
			}
		}

		/// <summary>
		/// Blanks a field on the current rows of both sources, located by the source-1 rowset name
		/// and its twin.
		/// </summary>
		private void ClearField(String strRowsetName, String strFldName)
		{
			RowsetTreeDefNode nodeSrc1 = m_rstdSrc1.FindNode(strRowsetName);
			RowsetTreeDefNode nodeSrc2 = FindSource2Node(nodeSrc1);
			Rowset rSrc1 = m_rstSrc1.GetCurrentRowset(nodeSrc1);
			Rowset rSrc2 = m_rstSrc2.GetCurrentRowset(nodeSrc2);

			rSrc1.Fields[strFldName].Value = "";
			rSrc2.Fields[strFldName].Value = "";
		}

		/// <summary>
		/// Same fill, applied to the current rows of a named rowset in both trees.
		/// </summary>
		public void UpdateNameUpperCase(String strRowsetName, String strName, String strNameCase)
		{
			RowsetTreeDefNode nodeSrc1 = m_rstdSrc1.FindNode(strRowsetName);
			RowsetTreeDefNode nodeSrc2 = FindSource2Node(nodeSrc1);
			Rowset rSrc1 = m_rstSrc1.GetCurrentRowset(nodeSrc1);
			Rowset rSrc2 = m_rstSrc2.GetCurrentRowset(nodeSrc2);

			UpdateNameUpperCase(rSrc1, rSrc2, strName, strNameCase);
		}

		/// <summary>
		/// Maps each DELTA rowset kind to the selection bit that enables it. DELTAATOM is on when
		/// any atom bit is set, and DoWeCompareThisItem then filters by atom type. DELTABLOBDATA
		/// rows are never compared because blob bytes are checked in CompareLinesData. The nine
		/// protection rowsets share SecuritySystem, and unlisted kinds are compared.
		/// </summary>
		protected override bool DoWeCompareThisKindOfItem(RowsetDef rsd)
		{
			bool bCompare = true;

			switch (rsd.Name.ToUpper())
			{
				case "DELTAACTION":
					bCompare = (m_eThingToCompare & ThingToCompareE.Action) != 0 ? true : false;
					break;

				case "DELTAATOM":
					bCompare = (m_eThingToCompare & (ThingToCompareE.GeneralMessage | ThingToCompareE.ErrorMessage | ThingToCompareE.SQLCommand 
						| ThingToCompareE.ScriptAtom | ThingToCompareE.MetaScriptAtom)) != 0 ? true : false;
					break;

				case "DELTABLOB":
					bCompare = (m_eThingToCompare & ThingToCompareE.Blob) != 0 ? true : false;
					break;

				case "DELTABLOBDATA":
					bCompare = false;
					break;

				case "DELTACOL":
					bCompare = (m_eThingToCompare & ThingToCompareE.Columns) != 0 ? true : false;
					break;

				case "DELTACRD":
					bCompare = (m_eThingToCompare & ThingToCompareE.RowsetTree) != 0 ? true : false;
					break;

				case "DELTAFLD":
					bCompare = (m_eThingToCompare & ThingToCompareE.Fields) != 0 ? true : false;
					break;

				case "DELTAGRP":
					bCompare = (m_eThingToCompare & ThingToCompareE.Rowset) != 0 ? true : false;
					break;

				case "DELTAGRPCTL":
					bCompare = (m_eThingToCompare & ThingToCompareE.GroupCtl) != 0 ? true : false;
					break;

				case "DELTAHTMLFILE":
					bCompare = (m_eThingToCompare & ThingToCompareE.HTMLFile) != 0 ? true : false;
					break;

				case "DELTAMENUITEM":
					bCompare = (m_eThingToCompare & ThingToCompareE.MenuItem) != 0 ? true : false;
					break;

				case "DELTAMENULIST":
					bCompare = (m_eThingToCompare & ThingToCompareE.ChainingMenu) != 0 ? true : false;
					break;

				case "DELTAMODULE":
					bCompare = (m_eThingToCompare & ThingToCompareE.Modules) != 0 ? true : false;	
					break;

				case "DELTAPROGRAM":
					bCompare = (m_eThingToCompare & ThingToCompareE.Programs) != 0 ? true : false;
					break;

                case "DELTAAPPMACRO":
                    bCompare = (m_eThingToCompare & ThingToCompareE.ApplicationMacros) != 0 ? true : false;
                    break;

                case "DELTATABLE":
					bCompare = (m_eThingToCompare & ThingToCompareE.Tables) != 0 ? true : false;
					break;

				case "DELTAPROENTRY":
				case "DELTAPROFUNCTION":
				case "DELTAPROFUNCTXT":
				case "DELTAPROROLEFUNC":
				case "DELTAPROROLE":
				case "DELTAPROROLETXT":
				case "DELTAPROFUNCROLE":
				case "DELTAPROPRGGRP":
				case "DELTAPROPRGGRPMB":
					bCompare = (m_eThingToCompare & ThingToCompareE.SecuritySystem) != 0 ? true : false;
					break;

				default:
					bCompare = true;
					break;
			}

			return bCompare;
		}

		/// <summary>
		/// True when the walk started from the DELTAPROGRAM node, which is what enables queuing and
		/// replaying included modules.
		/// </summary>
		private bool IsComparingProgram()
		{
			if (m_nodeStartRoot.RowsetDef.Name.ToUpper() == "DELTAPROGRAM")				
				return true;
			return false;
		}

		/// <summary>
		/// Compares one queued included module as if it were reached from its own system and
		/// section. It writes the module's system, section and name into the cached key fields of
		/// both sources and pushes one key item per level onto a fresh stack, so new delta nodes
		/// nest under that path. It then compares the module's children and restores the six field
		/// values and the original stack.
		/// </summary>
		private void CompareModule(
			String				strSysName1,
			String				strSectFullPath1,
			String				strModName1,
			String				strSysName2,
			String				strSectFullPath2,
			String				strModName2,
			ProgressEventArgs	e,
			ref int				iDiffCount)
		{
			String strSaveSysName1, strSaveSectFullPath1, strSaveModName1;
			String strSaveSysName2, strSaveSectFullPath2, strSaveModName2;
			DoublePrimaryKeyItem dpki;
			// The caller's stack is set aside so the keys pushed for this module do not mix with
			// the program's path.
			Stack<PrimaryKeyItem> m_stackPrimaryKeyItemOld = m_stackPrimaryKeyItem;
			m_stackPrimaryKeyItem = new Stack<PrimaryKeyItem>(16);

			strSaveSysName1 = m_fldSysName1.Value;
			strSaveSysName2 = m_fldSysName2.Value;
			m_fldSysName1.Value = strSysName1;
			m_fldSysName2.Value = strSysName2;
			dpki = new DoublePrimaryKeyItem(m_fldSysName1.FieldDef.RowsetDef.Name, m_fldSysName1.Rowset, m_fldSysName2.Rowset);
			m_stackPrimaryKeyItem.Push(dpki);

			strSaveSectFullPath1 = m_fldSectFullPath1.Value;
			strSaveSectFullPath2 = m_fldSectFullPath2.Value;
			m_fldSectFullPath1.Value = strSectFullPath1;
			m_fldSectFullPath2.Value = strSectFullPath2;
			dpki = new DoublePrimaryKeyItem(m_fldSectFullPath1.FieldDef.RowsetDef.Name, m_fldSectFullPath1.Rowset, m_fldSectFullPath2.Rowset);
			m_stackPrimaryKeyItem.Push(dpki);

			strSaveModName1 = m_fldModName1.Value;
			strSaveModName2 = m_fldModName2.Value;
			m_fldModName1.Value = strModName1;
			m_fldModName2.Value = strModName2;
			dpki = new DoublePrimaryKeyItem(m_fldModName1.FieldDef.RowsetDef.Name, m_fldModName1.Rowset, m_fldModName2.Rowset);
			m_stackPrimaryKeyItem.Push(dpki);
			
			// Set around the child comparison so that the nested DELTAMODULE pass does not replay
			// the queue again.
			m_bAlreadyInModule = true;
			CompareChildNode(m_fldModName1.Rowset, m_fldModName2.Rowset, e, ref iDiffCount);
			m_bAlreadyInModule = false;

			m_fldSysName1.Value = strSaveSysName1;
			m_fldSysName2.Value = strSaveSysName2;
			m_fldSectFullPath1.Value = strSaveSectFullPath1;
			m_fldSectFullPath2.Value = strSaveSectFullPath2;
			m_fldModName1.Value = strSaveModName1;
			m_fldModName2.Value = strSaveModName2;

			m_stackPrimaryKeyItem = m_stackPrimaryKeyItemOld;
		}

		/// <summary>
		/// Runs the normal child comparison, then adds two passes. After a program's children, the
		/// module rowsets, given the program's name, have their children compared. After a module's
		/// children, each queued included module is compared, but only when the walk started from a
		/// program and is not already inside a replay.
		/// </summary>
		protected override void CompareChildNode(Rowset rsFather1, Rowset rsFather2, ProgressEventArgs e, ref int iDiffCount)
		{
			base.CompareChildNode(rsFather1, rsFather2, e, ref iDiffCount);

			// Handle loop inside program. We compare the content of the pulbic module referenced in the program.
			switch (rsFather1.RowsetDef.Name.ToUpper())
			{
				case "DELTAPROGRAM":
					// Copies the program names into the module name fields of both sources before
					// descending into the module rowsets.
					m_fldModName1.Value = m_fldPrgName1.Value;
					m_fldModName2.Value = m_fldPrgName2.Value;
					CompareChildNode(m_fldModName1.Rowset, m_fldModName2.Rowset, e, ref iDiffCount);
					break;

				case "DELTAMODULE":
					if (IsComparingProgram() && m_bAlreadyInModule == false)
					{
						// ToArray takes a snapshot because comparing a module can reach
						// CompareLinesData and queue more entries, and changing a List during
						// foreach would throw.
						foreach (ModuleId modId in m_arrModuleId.ToArray())
						{
							CompareModule(modId.m_strSysName1, modId.m_strSectFullPath1, modId.m_strModName1,
								modId.m_strSysName2, modId.m_strSectFullPath2, modId.m_strModName2, e, ref iDiffCount);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Binds the cached key fields before the base walk: the system name from the root rowset,
		/// the section path from its first child, and the program and module names from the
		/// DELTAPROGRAM and DELTAMODULE child rowsets. The child index comes from the source-1 tree
		/// and is used for both sources, so both trees must place these children at the same
		/// position.
		/// </summary>
		public override int FindDelta(RowsetTreeDefNode nodeSrc1, out int iDiffCount)
		{
			// Starts each run with an empty module queue so modules from an earlier run are not
			// replayed.
			m_arrModuleId.Clear();

			int		iVal;
			Rowset	rsConfigurationRowset1;
			Rowset	rsConfigurationRowset2;
			Rowset	rsChild1;
			Rowset	rsChild2;

			rsConfigurationRowset1 = Source1RowsetTree.RootRowset;
			rsConfigurationRowset2 = Source2RowsetTree.RootRowset;
			m_fldSysName1 = rsConfigurationRowset1.Fields["APPSYSTNAME"];
			m_fldSysName2 = rsConfigurationRowset2.Fields["APPSYSTNAME"];

			rsConfigurationRowset1 = rsConfigurationRowset1.ChildRowsets[0];	
			rsConfigurationRowset2 = rsConfigurationRowset2.ChildRowsets[0];
			m_fldSectFullPath1 = rsConfigurationRowset1.Fields["SECTFULLPATH"];
			m_fldSectFullPath2 = rsConfigurationRowset2.Fields["SECTFULLPATH"];

			int iIndex;

			iIndex = rsConfigurationRowset1.Node.Nodes["DELTAPROGRAM"].ChildId;
			rsChild1 = rsConfigurationRowset1.ChildRowsets[iIndex];
			rsChild2 = rsConfigurationRowset2.ChildRowsets[iIndex];
			m_fldPrgName1 = rsChild1.Fields["APPNAME"];
			m_fldPrgName2 = rsChild2.Fields["APPNAME"];

			iIndex = rsConfigurationRowset1.Node.Nodes["DELTAMODULE"].ChildId;
			rsChild1 = rsConfigurationRowset1.ChildRowsets[iIndex];
			rsChild2 = rsConfigurationRowset2.ChildRowsets[iIndex];
			m_fldModName1 = rsChild1.Fields["MODNAME"];
			m_fldModName2 = rsChild2.Fields["MODNAME"];

			iVal = base.FindDelta(nodeSrc1, out iDiffCount);

			return iVal;
		}

		/// <summary>
		/// Stores the checked-out modes and the atom-ignore options, then runs the two-argument
		/// FindDelta. These settings stay in the fields for later runs of that overload.
		/// </summary>
		public int FindDelta(
			RowsetTreeDefNode	nodeSrc1, 
			out int				iDiffCount,
			VCSCompareModeE		eVersionSrc1, 
			VCSCompareModeE		eVersionSrc2,
			AtomIgnore			eAtomIgnore)
		{
			int					iVal;
                
			m_eVersionSrc1 = eVersionSrc1;
			m_eVersionSrc2 = eVersionSrc2;
			m_eAtomIgnoreOption = eAtomIgnore;
			// Each flag becomes a boolean; for example, Case | EmptyLine turns on case and
			// empty-line tolerance and leaves blank tolerance off.
			m_bAtomIgnoreCase = ((eAtomIgnore & AtomIgnore.Case) == 0) ? false : true;
			m_bAtomIgnoreBlank = ((m_eAtomIgnoreOption & AtomIgnore.Blank) == 0) ? false : true;
			m_bAtomIgnoreEmptyLine = ((m_eAtomIgnoreOption & AtomIgnore.EmptyLine) == 0) ? false : true;
			
			iVal = FindDelta(nodeSrc1, out iDiffCount);
			return iVal;
		}

		/// <summary>
		/// Outside SQLD, the eight DELTAPROGRAM fields listed are not compared; the rowset name is
		/// matched case-insensitively. All other fields, and every SQLD comparison, follow the base
		/// rule.
		/// </summary>
		protected override bool MustCompareField(FieldDef fld)
		{
			bool	bCompare;

			if (m_bSQLD == false && String.Compare(fld.RowsetDef.Name, "DELTAPROGRAM", true) == 0)
			{
				switch (fld.Name.ToUpper())
				{
					case "APPFUNCTION":
					case "APPLOCK":
					case "APPMENUNAME":
					case "APPDEFQV":
					case "APPDEFQH":
					case "APPDEFIMP":
					case "APPDEFLST":
					case "APPSUBSYSTNAME":
						bCompare = false;
						break;

					default:
						bCompare = base.MustCompareField(fld);
						break;
				}
				
			}
			else
			{
				bCompare = base.MustCompareField(fld);
			}
			
			return bCompare;
		}

		/// <summary>
		/// Reads each source's blob by selecting its BLOBDATA chunks from APPBLOBDATA with the
		/// node's own WHERE clause, ordered by BLOBSEQNO, and concatenating them into one byte
		/// array. A failed query throws ApplicationException carrying the connection's error
		/// message.
		/// </summary>
		private bool IsBlobsDataEqual(RowsetTreeDefNode nodeBlob1, RowsetTreeDefNode nodeBlob2)
		{
			bool bEqual = true;

			// Read all sql data for appblobdata virtual rowset
			// Build the sql command
			String strSqlCommand = "SELECT BLOBDATA,BLOBSEQNO FROM APPBLOBDATA " + nodeBlob1.GetSelectSqlWhere() + " ORDER BY BLOBSEQNO";
			byte[]			arrBytes = null;
			SqlCursor		sqlCursor;
			
			if (Source1Connection.Execute(strSqlCommand, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT | SqlOptimization.CacheData, out sqlCursor) != (int) DataConnection.ReturnCode.OKAY)
				throw new ApplicationException(nodeBlob1.Application.DataConnection.ErrorMessage);

			MemoryStream msData1;

			using (sqlCursor)
			{
				msData1 = new MemoryStream();
				while (sqlCursor.Fetch() == (int) DataConnection.ReturnCode.OKAY)
				{
					// The array returned for each fetched row is appended whole, so chunks join in
					// BLOBSEQNO order.
					sqlCursor.GetColumnRawValue(0, ref arrBytes);
					msData1.Write(arrBytes, 0, arrBytes.Length);
				}
			}
			byte[] arrData1 = msData1.ToArray();
			msData1.Close();

			strSqlCommand = "SELECT BLOBDATA,BLOBSEQNO FROM APPBLOBDATA " + nodeBlob2.GetSelectSqlWhere() + " ORDER BY BLOBSEQNO";

			if (Source2Connection.Execute(strSqlCommand, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT | SqlOptimization.CacheData, out sqlCursor) != (int) DataConnection.ReturnCode.OKAY)
				throw new ApplicationException(nodeBlob2.Application.DataConnection.ErrorMessage);

			MemoryStream msData2;
			using (sqlCursor)
			{
				msData2 = new MemoryStream();
				while (sqlCursor.Fetch() == (int) DataConnection.ReturnCode.OKAY)
				{
					sqlCursor.GetColumnRawValue(0, ref arrBytes);
					msData2.Write(arrBytes, 0, arrBytes.Length);
				}
			}
			byte[] arrData2 = msData2.ToArray();
			msData2.Close();

			// A length mismatch decides at once; otherwise the first differing byte ends the loop.
			// Two empty blobs count as equal.
			if (arrData1.Length != arrData2.Length)
			{
				bEqual = false;
			}
			else
			{
				for (int i = 0; i < arrData1.Length; i++)
				{
					if (arrData1[i] != arrData2[i])
					{
						bEqual = false;
						break;
					}
				}
			}

			return bEqual;
		}

		/// <summary>
		/// Loads both rows for a delta node and refreshes the name-case columns. The case columns
		/// are blanked first because the fill only writes into empty columns, so values from a
		/// previously read row would otherwise remain. After the base read, the system, module and
		/// program columns are refilled, and the switch refills the column for the node's rowset
		/// family.
		/// </summary>
		public override bool ReadData(DeltaNode deltaNode)
		{
			bool bOk;

			ClearField("DELTASYS", "APPSYSTNAMECASE");
			ClearField("DELTAMODULE", "MODNAMECASE");
			ClearField("DELTAPROGRAM", "APPNAMECASE");
			ClearField("DELTAATOM", "STRNAMECASE");
			ClearField("DELTABLOB", "BLOBNAMECASE");
			ClearField("DELTACOL", "COLNAMECASE");
			ClearField("DELTACRD", "CARDNAMECASE");
			ClearField("DELTAFLD", "QUNAMECASE");
			ClearField("DELTAGRP", "GRPNAMECASE");
			ClearField("DELTAHTMLFILE", "HTMLFILENAMEUC");
			ClearField("DELTATABLE", "TABLENAMECASE");
            ClearField("DELTATABLE", "TABLENAMECASE");
			ClearField("DELTATABLEFK", "FKNAMECASE");

			bOk = base.ReadData(deltaNode);
			
			UpdateNameUpperCase("DELTASYS", "APPSYSTNAME", "APPSYSTNAMECASE");
			UpdateNameUpperCase("DELTAMODULE", "MODNAME", "MODNAMECASE");
			UpdateNameUpperCase("DELTAPROGRAM", "APPNAME", "APPNAMECASE");

			// Child rowsets refill their parent's case column. For example, a DELTATABLEFKCOL node
			// refills both the table and the foreign-key case columns.
			switch (deltaNode.PrimaryKeyItem.m_strRowsetDefName.ToUpper())
			{
				case "DELTAATOM":
                    UpdateNameUpperCase("DELTAATOM", "STRNAME", "STRNAMECASE");
					break;

				case "DELTABLOB":
                    UpdateNameUpperCase("DELTABLOB", "BLOBNAME", "BLOBNAMECASE");
					break;

				case "DELTACOL":
                    UpdateNameUpperCase("DELTACOL", "COLNAME", "COLNAMECASE");
					break;

				case "DELTACRD":
				case "DELTACRDGRP":
                    UpdateNameUpperCase("DELTACRD", "CARDNAME", "CARDNAMECASE");
					break;

				case "DELTAFLD":
				case "DELTAFLDTXT":
                    UpdateNameUpperCase("DELTAFLD", "QUNAME", "QUNAMECASE");
					break;

				case "DELTAGRP":
				case "DELTAGRPTXT":
				case "DELTAGRPFLDTXT":
				case "DELTAGRPCTL":
                    UpdateNameUpperCase("DELTAGRP", "GRPNAME", "GRPNAMECASE");
					break;

				case "DELTAHTMLFILE":
				case "DELTAHTMLFILELST":
                    UpdateNameUpperCase("DELTAHTMLFILE", "HTMLFILENAME", "HTMLFILENAMEUC");
					break;

				case "DELTATABLE":
				case "DELTATABLECOL":
				case "DELTATABLEIND":
				case "DELTATABLEFK":
				case "DELTATABLEINDCOL":
					UpdateNameUpperCase("DELTATABLE", "TABLENAME", "TABLENAMECASE");
					break;

				case "DELTATABLEFKCOL":
					UpdateNameUpperCase("DELTATABLE", "TABLENAME", "TABLENAMECASE");
                    UpdateNameUpperCase("DELTATABLEFK", "FKNAME", "FKNAMECASE");
                    break;
            }

			return bOk;
		}

		/// <summary>
		/// Writes a diff element, holding valuesSrc1 and valuesSrc2 children, for each field whose
		/// value differs between the active source-1 row and the same-named field of the active
		/// source-2 row. The fields come from the source-1 rowset, so a field present only in
		/// source 2 is not reported. A missing node or active row throws.
		/// </summary>
		private void WriteDifferences(System.Xml.XmlWriter writer, PrimaryKeyItem pkItem)
		{
			RowsetTreeDefNode node1 = Source1RowsetTreeDef.FindNode(pkItem.m_strRowsetDefName);
			if (node1 == null)
				throw new ApplicationException("WriteDifferences: The Source 1 node could not be null.");
			RowsetTreeDefNode node2 = FindSource2Node(node1);
			if (node2 == null)
				throw new ApplicationException("WriteDifferences: The Source 2 node could not be null.");

			Rowset rsRowset1 = node1.RowsetDef.ActiveRowset;
			Rowset rsRowset2 = node2.RowsetDef.ActiveRowset;
			if (rsRowset1 == null || rsRowset2 == null)
				throw new ApplicationException("WriteDifferences: The sources content could not be null.");

			foreach (Field f in rsRowset1.Fields)
			{
				Field otherField = rsRowset2.Fields[f.FieldDef.Name];

				String strField1 = f.Value;
				String strField2 = otherField.Value;

				// Plain string equality on Value is used here, without the atom tolerances that
				// apply during FindDelta.
				if (strField1 != strField2)
				{    // Then write a difference in the Xml
					writer.WriteStartElement("diff");
					writer.WriteAttributeString("field", f.FieldDef.Name);
					writer.WriteStartElement("valuesSrc1");
					writer.WriteValue(strField1);
					writer.WriteEndElement();
					writer.WriteStartElement("valuesSrc2");
					writer.WriteValue(strField2);
					writer.WriteEndElement();
					writer.WriteEndElement();
				}

			}
		}

		/// <summary>
		/// Maps a rowset definition name to the label written in the node attribute. Group and card
		/// kinds get different labels for SQLD. Any unmapped name throws, so a new DELTA rowset
		/// needs an entry here before it can be exported.
		/// </summary>
		private String GetNodeType(DeltaNode deltaNode, PrimaryKeyItem pkItem)
		{
			String strNodeName;
			String strIndex;
			
			switch (pkItem.m_strRowsetDefName.ToUpper())
			{
				case "DELTASYS":				strNodeName = "System";				break;
				case "DELTASECTION":			strNodeName = "Section";			break;
				case "DELTACOL":				strNodeName = "Column";				break;
				case "DELTATABLE":				strNodeName = "Table";				break;
				case "DELTATABLECOL":			strNodeName = "TableColumn";		break;
				case "DELTATABLEIND":			strNodeName = "TableIndex";			break;
				case "DELTATABLEINDCOL":		strNodeName = "TableIndexColumn";	break;
				case "DELTATABLEFK":			strNodeName = "TableForeignKey";	break;
				case "DELTATABLEFKCOL":			strNodeName = "TableForeignKeyColumn";	break;
				case "DELTAFLD":				strNodeName = "Field";				break;
				case "DELTAFLDTXT":				strNodeName = "FieldText";			break;
				case "DELTAPROGRAM":			strNodeName = "Program";			break;
				case "DELTAPROGRAMTXT":			strNodeName = "ProgramText";		break;
				case "DELTAAPPMACRO":           strNodeName = "Macro";				break;
				case "DELTAAPPMACROARG":		strNodeName = "MacroArgument";		break;
				case "DELTAMODULE":				strNodeName = "Module";				break;
				case "DELTAMODULELST":			strNodeName = "ModuleList";				break;
				case "DELTAGRP":
					if (m_bSQLD == false) strNodeName = "Rowset";
					else
						strNodeName = "Group";			
					break;
				case "DELTAGRPTXT":
					if (m_bSQLD == false) strNodeName = "RowsetText";
					else
						strNodeName = "GroupText";		
					break;
				case "DELTAGRPFLD":
					if (m_bSQLD == false) strNodeName = "RowsetField";
					else
						strNodeName = "GroupField";		
					break;
				case "DELTAGRPFLDTXT":
					if (m_bSQLD == false) strNodeName = "RowsetFieldText";
					else
						strNodeName = "GroupFieldText";	
					break;
				case "DELTAGRPCTL":				strNodeName = "GroupControl";	break;
				case "DELTACRD":
					if (m_bSQLD == false) strNodeName = "RowsetTree";
					else
						strNodeName = "Card";			
					break;
				case "DELTACRDGRP":
					if (m_bSQLD == false) strNodeName = "Node";
					else
						strNodeName = "CardGroup";		
					break;
				case "DELTAHTMLFILE":			strNodeName = "HtmlFile";		break;
				case "DELTAHTMLFILELST":		strNodeName = "HtmlFileList";	break;
			
				// Atoms are labelled by their first key value: "1" to "5" select the five atom
				// labels, and any other value throws.
				case "DELTAATOM":	
					strIndex = deltaNode.PrimaryKeyItem[0];
					switch (strIndex)
					{
					    case "1": strNodeName = "AtomSqlCommand";	break;
					    case "2": strNodeName = "AtomErrorMessage"; break;
					    case "3": strNodeName = "AtomMessage";		break;
					    case "4": strNodeName = "AtomScript";		break;
					    case "5":	strNodeName = "AtomMetaScript";	break;
						default:
							throw new ApplicationException("Unsupported Atom type for the delta node");
					}
					break;

				case "DELTABLOB":				strNodeName = "Blob";				break;
				case "DELTABLOBDATA":			strNodeName = "BlobData";			break;

				case "DELTAACTION":				strNodeName = "Action";				break;
				case "DELTAACTIONTXT":			strNodeName = "ActionText";			break;

				case "DELTAMENUITEM":			strNodeName = "MenuItem";			break;
				case "DELTAMENUITEMTXT":		strNodeName = "MenuItemText";		break;

				case "DELTAMENULIST":			strNodeName = "ChainingMenu";		break;
				case "DELTAMENULISTTXT":		strNodeName = "ChainingMenuText";	break;

				case "DELTAPROENTRY":			strNodeName = "ProtecEntry";				break;
				case "DELTAPROFUNCTION":		strNodeName = "ProtecFunction";				break;
				case "DELTAPROFUNCTXT":			strNodeName = "ProtecFunctionText";			break;
				case "DELTAPROFUNCROLE":		strNodeName = "ProtecFunctionAssignedRole"; break;
				case "DELTAPROROLE":			strNodeName = "ProtecRole";					break;
				case "DELTAPROROLETXT":			strNodeName = "ProtecRoleText";				break;
				case "DELTAPROROLEFUNC":		strNodeName = "ProtecRoleAssignedFunction"; break;
				case "DELTAPROPRGGRP":			strNodeName = "ProtecProgramGroup";			break;
				case "DELTAPROPRGGRPMB":		strNodeName = "ProtecProgramGroupMember";	break;

				default:
					throw new ApplicationException("Unsupported Rowset Name for the delta node");
			}
			
			return strNodeName;
		}
        
        /// <summary>
        /// Walks the delta tree depth first. For each child it reloads both rows with ReadData, so
        /// the active rows that WriteDifferences reads belong to that node. It then writes a delta
        /// element with its node label, type and key values, adds the field differences when the
        /// node is Modified, and nests the node's own children inside.
        /// </summary>
        private void ExportNodeToXml(System.Xml.XmlWriter writer, DeltaNode deltaNode)
        {
            DeltaNode node;

            foreach (PrimaryKeyItem pkItem in deltaNode.Child.Keys)
            {
                node = deltaNode.Child[pkItem];

                ReadData(node);

                writer.WriteStartElement("delta");

                String strNodeName = GetNodeType(node, pkItem);
                writer.WriteAttributeString("node", strNodeName);

                // Format "g" writes the enum member name as the type attribute.
                writer.WriteAttributeString("type", node.DifferenceType.ToString("g"));

                writer.WriteStartElement("keys");
                foreach (String str in node.PrimaryKeyItem)
                {
                    writer.WriteStartElement("key");
                    writer.WriteValue(str);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                if (node.DifferenceType == DiffTypeE.DTE_Modified)
                {
                    writer.WriteStartElement("differences");
                    WriteDifferences(writer, pkItem);
                    writer.WriteEndElement();
                }

                if (node.Child.Count != 0)
                    ExportNodeToXml(writer, node);

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Creates or overwrites the file with four-space indentation and wraps the whole delta
        /// tree in a single deltas root element. Disposing the writer at the end of the using block
        /// flushes it.
        /// </summary>
        public void ExportToXmlFile(String strFilename)
        {
            System.Xml.XmlWriter writer;
            System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "    ";
            using (writer = System.Xml.XmlWriter.Create(strFilename, settings))
            {
                writer.WriteStartElement("deltas");

                ExportNodeToXml(writer, RootDeltaNode);

                writer.WriteEndElement();
            }
        }

    }
}
