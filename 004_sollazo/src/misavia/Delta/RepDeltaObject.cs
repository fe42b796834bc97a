/*
 * Compares two repository trees, source 1 and source 2, by plugging into the hooks of DeltaObject,
 * which drives the row-by-row walk. The ThingToCompare bit flags decide which rowset kinds and
 * atom types take part. BuildSqlCommand rewrites the select SQL of several nodes in both trees
 * before any data is read. FindDelta caches the system, section, program and module name fields of
 * both trees, so it must run before any comparison. While a program is compared, matching
 * module-list rows are collected and then replayed by CompareChildNode as nested module
 * comparisons; ReadData fills the "case" name fields around each read.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using DalteRia.Toolkit.Window.Ext;
using DalteRia;

namespace misavia.Delta
{
    /// <summary>
    /// Shared state is the flag mask, the cached name fields of both trees, the collected module
    /// references and the two version modes. The cached fields are overwritten in place by
    /// CompareModule and put back afterwards.
    /// </summary>
    public class RepDeltaObject : DeltaObject
    {
        /// <summary>
        /// Each member is a distinct power of two, so values combine with | and are tested with
        /// &amp;. Example: SqlAtom | ErrorAtom (0x06000) enables the DELTAATOM rowset, and within
        /// it only SQL and error atoms. Some flags gate rowsets with different names: RowsetTree
        /// gates DELTACRD, Rowset gates DELTAGRP, and ChainingMenu gates DELTAMENULIST.
        /// </summary>
        public enum ThingToCompareE
        {
            Column = 0x00001,
            Table = 0x00002,
            Field = 0x00004,
            Program = 0x00008,
            Module = 0x00010,
            ChainingMenu = 0x00020,
            GlobalModule = 0x00040,
            PublicModule = 0x00080,
            Rowset = 0x00100,
            GroupCtl = 0x00200,
            RowsetTree = 0x00400,
            HTMLFile = 0x00800,
            GeneralAtom = 0x01000,
            ErrorAtom = 0x02000,
            SqlAtom = 0x04000,
            ScriptAtom = 0x08000,
            MetaScriptAtom = 0x10000,
            Blob = 0x20000,
            Action = 0x40000,
            Menu = 0x80000,
            Protec = 0x100000,
            Macros = 0x200000
        }

        /// <summary>
        /// Selects the atom query for each source. NotCheckedOut keeps the DeltaAtom query the tree
        /// already has. The other two replace it with the SQL atom text "SelAtomChkOutToUsr" or
        /// "SelAtomChkOutToAny".
        /// </summary>
        public enum VCSCompareModeE
        {
            NotCheckedOut,
            CheckedOutToUsr,
            CheckedOutToAny
        }

        /// <summary>
        /// Defaults to 0. With no flag set, every rowset kind gated in DoWeCompareThisKindOfItem is
        /// skipped, and every atom type listed in DoWeCompareThisItem is skipped.
        /// </summary>
        private ThingToCompareE m_eThingToCompare;
        /// <summary>
        /// These six fields are set by FindDelta to the name fields of the current system, section,
        /// program and module rows of each tree. CompareModule and CompareChildNode write into them
        /// to steer which rows the child comparisons use.
        /// </summary>
        private Field m_fldSysName1;
        private Field m_fldSysName2;
        private Field m_fldSectFullPath1;
        private Field m_fldSectFullPath2;
        private Field m_fldPrgName1;
        private Field m_fldPrgName2;
        private Field m_fldModName1;
        private Field m_fldModName2;
        /// <summary>
        /// Included-module pairs recorded from equal DELTAMODULELST rows. Recording happens only
        /// while a program is compared with the PublicModule flag set. The list is cleared at the
        /// start of each FindDelta; 256 is only the starting capacity.
        /// </summary>
        private List<ModuleId> m_arrModuleId;
        /// <summary>
        /// True only while CompareModule runs its nested comparison. It stops the DELTAMODULE
        /// branch of CompareChildNode from replaying the module list again from inside a replay.
        /// </summary>
        private bool m_bAlreadyInModule;
        /// <summary>
        /// Only the four-argument FindDelta changes these. A later two-argument call keeps the last
        /// modes passed.
        /// </summary>
        private VCSCompareModeE m_eVersionSrc1 = VCSCompareModeE.NotCheckedOut;
        private VCSCompareModeE m_eVersionSrc2 = VCSCompareModeE.NotCheckedOut;
        /// <summary>
        /// Read in two places. AddPrimaryKeyClauseToSelectCommand uses it to enable UNION ALL
        /// handling, and MustCompareField uses it, when false, to skip a set of program fields.
        /// </summary>
        private bool m_bSQLD;

        /// <summary>
        /// The base constructor receives the tree definition. The flag mask stays 0 until
        /// ThingToCompare is set.
        /// </summary>
        public RepDeltaObject(DalteRia.RowsetTreeDef rstd, bool bSQLD) : base(rstd)
        {
            m_arrModuleId = new List<ModuleId>(256);
            m_bAlreadyInModule = false;
            m_bSQLD = bSQLD;
        }

        /// <summary>
        /// Must be set before FindDelta; it is read on every rowset and row during the walk.
        /// </summary>
        public ThingToCompareE ThingToCompare
        {
            get
            {
                return m_eThingToCompare;
            }
            set
            {
                m_eThingToCompare = value;
            }
        }

        /// <summary>
        /// Runs the base SQL build first, then edits its text. Every change is applied to the
        /// source-1 node and to its source-2 counterpart found through FindSource2Node, so both
        /// trees keep matching queries. The edits are plain text replacements, so they only take
        /// effect when the base SQL contains the exact text searched for.
        /// </summary>
        protected override void BuildSqlCommand()
        {
            // Menu
            base.BuildSqlCommand();
            DalteRia.RowsetTreeDefNode rstdNodeSrc1 = base.Source1RowsetTreeDef.FindNode("DeltaMenuList");
            // The menu list is filtered and sorted by APPOWNSYSTNAME instead of APPSYSTNAME.
            string strSqlWhere = rstdNodeSrc1.GetSelectSqlWhere().Replace("WHERE SYSTMENULIST.APPSYSTNAME=", "WHERE SYSTMENULIST.APPOWNSYSTNAME=");
            rstdNodeSrc1.SetSelectSqlWhere(strSqlWhere);
            string strSqlOrderBy1 = rstdNodeSrc1.GetSelectSqlOrderBy().Replace("ORDER BY SYSTMENULIST.APPSYSTNAME", "ORDER BY SYSTMENULIST.APPOWNSYSTNAME");
            rstdNodeSrc1.SetSelectSqlOrderBy(strSqlOrderBy1);
            DalteRia.RowsetTreeDefNode rstdNodeSrc2 = FindSource2Node(rstdNodeSrc1);
            strSqlWhere = rstdNodeSrc2.GetSelectSqlWhere().Replace("WHERE SYSTMENULIST.APPSYSTNAME=", "WHERE SYSTMENULIST.APPOWNSYSTNAME=");
            rstdNodeSrc2.SetSelectSqlWhere(strSqlWhere);
            strSqlOrderBy1 = rstdNodeSrc2.GetSelectSqlOrderBy().Replace("ORDER BY SYSTMENULIST.APPSYSTNAME", "ORDER BY SYSTMENULIST.APPOWNSYSTNAME");
            rstdNodeSrc2.SetSelectSqlOrderBy(strSqlOrderBy1);

            // The menu text rowset gets the same column switch, so its rows stay in the same order
            // as the menu list.
            rstdNodeSrc1 = base.Source1RowsetTreeDef.FindNode("DeltaMenuListTxt");
            strSqlWhere = rstdNodeSrc1.GetSelectSqlWhere().Replace("WHERE SYSTMENULISTTXT.APPSYSTNAME=", "WHERE SYSTMENULISTTXT.APPOWNSYSTNAME=");
            rstdNodeSrc1.SetSelectSqlWhere(strSqlWhere);
            strSqlOrderBy1 = rstdNodeSrc1.GetSelectSqlOrderBy().Replace("ORDER BY SYSTMENULISTTXT.APPSYSTNAME", "ORDER BY SYSTMENULISTTXT.APPOWNSYSTNAME");
            rstdNodeSrc1.SetSelectSqlOrderBy(strSqlOrderBy1);
            rstdNodeSrc2 = FindSource2Node(rstdNodeSrc1);
            strSqlWhere = rstdNodeSrc2.GetSelectSqlWhere().Replace("WHERE SYSTMENULISTTXT.APPSYSTNAME=", "WHERE SYSTMENULISTTXT.APPOWNSYSTNAME=");
            rstdNodeSrc2.SetSelectSqlWhere(strSqlWhere);
            strSqlOrderBy1 = rstdNodeSrc2.GetSelectSqlOrderBy().Replace("ORDER BY SYSTMENULISTTXT.APPSYSTNAME", "ORDER BY SYSTMENULISTTXT.APPOWNSYSTNAME");
            rstdNodeSrc2.SetSelectSqlOrderBy(strSqlOrderBy1);

            // Protec
            rstdNodeSrc1 = base.Source1RowsetTreeDef.FindNode("DeltaProEntry");
            // The whole select command is rewritten, so every occurrence of PROTENTRY.APPSYSTNAME,
            // whether in the select list, filter or ordering, becomes PROTENTRY.ENTRYSYSTID.
            string strSqlCmd = rstdNodeSrc1.SelectSqlCommand.Replace("PROTENTRY.APPSYSTNAME", "PROTENTRY.ENTRYSYSTID");
            rstdNodeSrc1.SelectSqlCommand = strSqlCmd;
            rstdNodeSrc2 = FindSource2Node(rstdNodeSrc1);
            strSqlCmd = rstdNodeSrc2.SelectSqlCommand.Replace("PROTENTRY.APPSYSTNAME", "PROTENTRY.ENTRYSYSTID");
            rstdNodeSrc2.SelectSqlCommand = strSqlCmd;

            // The same whole-command switch is made for the program group table, using SYSTID.
            rstdNodeSrc1 = base.Source1RowsetTreeDef.FindNode("DeltaProPrgGrp");
            strSqlCmd = rstdNodeSrc1.SelectSqlCommand.Replace("PROTPRGGRP.APPSYSTNAME", "PROTPRGGRP.SYSTID");
            rstdNodeSrc1.SelectSqlCommand = strSqlCmd;
            rstdNodeSrc2 = FindSource2Node(rstdNodeSrc1);
            strSqlCmd = rstdNodeSrc2.SelectSqlCommand.Replace("PROTPRGGRP.APPSYSTNAME", "PROTPRGGRP.SYSTID");
            rstdNodeSrc2.SelectSqlCommand = strSqlCmd;

            // The same switch is made for the program group member table.
            rstdNodeSrc1 = base.Source1RowsetTreeDef.FindNode("DeltaProPrgGrpMb");
            strSqlCmd = rstdNodeSrc1.SelectSqlCommand.Replace("PROTPRGGRPMBR.APPSYSTNAME", "PROTPRGGRPMBR.SYSTID");
            rstdNodeSrc1.SelectSqlCommand = strSqlCmd;
            rstdNodeSrc2 = FindSource2Node(rstdNodeSrc1);
            strSqlCmd = rstdNodeSrc2.SelectSqlCommand.Replace("PROTPRGGRPMBR.APPSYSTNAME", "PROTPRGGRPMBR.SYSTID");
            rstdNodeSrc2.SelectSqlCommand = strSqlCmd;

            // Excludes module rows whose MODTYPE is 3. Only an AND term is appended, so the node
            // must already have a WHERE clause for the SQL to be valid.
            rstdNodeSrc1 = base.Source1RowsetTreeDef.FindNode("DeltaModule");
            strSqlWhere = rstdNodeSrc1.GetSelectSqlWhere() + " AND SYSTMODULE.MODTYPE <> 3 ";
            rstdNodeSrc1.SetSelectSqlWhere(strSqlWhere);
            rstdNodeSrc2 = FindSource2Node(rstdNodeSrc1);
            strSqlWhere = rstdNodeSrc2.GetSelectSqlWhere() + " AND SYSTMODULE.MODTYPE <> 3 ";
            rstdNodeSrc2.SetSelectSqlWhere(strSqlWhere);

            // Runs last, so a checked-out mode overrides whatever query the steps above left on
            // the DeltaAtom node.
            SetVCSAtomsSqlCommand();
        }

        /// <summary>
        /// For source 1 the loaded atom text is used unchanged. For source 2 its placeholders are
        /// renamed to the names of the source-2 counterpart nodes. Example: if the counterpart of
        /// DeltaSys is named XSYS, ":DELTASYS" becomes ":XSYS". Without this renaming, the source-2
        /// query would name the source-1 rowsets.
        /// </summary>
        private void SetVCSAtomsSqlCommand()
        {
            DalteRia.Application Application = base.Source1RowsetTreeDef.Application;
            string strSqlCmd;
            if (m_eVersionSrc1 != VCSCompareModeE.NotCheckedOut)
            {
                strSqlCmd = Application.GetAtomText((m_eVersionSrc1 == VCSCompareModeE.CheckedOutToUsr ? "SelAtomChkOutToUsr" : "SelAtomChkOutToAny"), AtomType.SQL);
                DalteRia.RowsetTreeDefNode rstdNodeSrc1 = base.Source1RowsetTreeDef.FindNode("DeltaAtom");
                rstdNodeSrc1.SelectSqlCommand = strSqlCmd;
            }
            if (m_eVersionSrc2 != VCSCompareModeE.NotCheckedOut)
            {
                strSqlCmd = Application.GetAtomText((m_eVersionSrc2 == VCSCompareModeE.CheckedOutToUsr ? "SelAtomChkOutToUsr" : "SelAtomChkOutToAny"), AtomType.SQL);
                string strSys = FindSource2Node(base.Source1RowsetTreeDef.FindNode("DeltaSys")).Name;
                string strSecSrc = FindSource2Node(base.Source1RowsetTreeDef.FindNode("DeltaSection")).Name;
                string strModSrc = FindSource2Node(base.Source1RowsetTreeDef.FindNode("DeltaModule")).Name;
                DalteRia.RowsetTreeDefNode rstdNodeSrc = FindSource2Node(base.Source1RowsetTreeDef.FindNode("DeltaAtom"));
                string strAtomSrc = rstdNodeSrc.Name;

                strSqlCmd = strSqlCmd.Replace(":DELTASYS", ":" + strSys);
                strSqlCmd = strSqlCmd.Replace(":DELTASECTION", ":" + strSecSrc);
                strSqlCmd = strSqlCmd.Replace(":DELTAMODULE", ":" + strModSrc);
                strSqlCmd = strSqlCmd.Replace(":DELTAATOM", ":" + strAtomSrc);
                rstdNodeSrc.SelectSqlCommand = strSqlCmd;
            }
        }

        /// <summary>
        /// The special path applies only when m_bSQLD is set, at least one source is in a
        /// checked-out mode, and the rowset is the atom node of either tree. In that case the
        /// select is two parts joined by UNION ALL, and the key clause is inserted into each part.
        /// Every other case, including an atom query with no UNION ALL, falls through to the base
        /// implementation.
        /// </summary>
        protected override string AddPrimaryKeyClauseToSelectCommand(string strSqlCmd, DalteRia.RowsetDef rsd)
        {
            string strAddPrimKey = String.Empty;
            string strWhereClause;
            int iIndex;
            bool bAddPrimKeyHere = true;

            if (m_bSQLD && (m_eVersionSrc1 != VCSCompareModeE.NotCheckedOut || m_eVersionSrc2 != VCSCompareModeE.NotCheckedOut))
            {
                // The source-1 name is matched without regard to case; the source-2 counterpart is
                // matched by its exact name.
                if (rsd.Name.ToUpper() == "DELTAATOM" || (FindSource2Node(base.Source1RowsetTreeDef.FindNode("DELTAATOM")).Name == rsd.Name))
                     // Atoms : We want to compare all the atoms of both versions, so the sql query (select) use a "UNION ALL" sentence between the two parts (version1, version2)
                     // So we must use a more complex select for these rowset ex : 
                     // SELECT STRNAMECASE, STRNAME, STRTYPE, LANGUE FROM APPWORKFILE WHERE DELTASYS.. DELTASECTION.. AND DELTAMODULE.. UNION ALL SELECT STRNAMECASE ...
                {
                    iIndex = strSqlCmd.IndexOf("UNION ALL", StringComparison.OrdinalIgnoreCase);
                    if (iIndex != -1)
                    {
                        // The clause is built once and inserted, followed by a space, just before
                        // UNION ALL, so it ends the first select.
                        strWhereClause = AddPrimaryKeyClauseToWhere(" ", rsd);
                        strAddPrimKey = strSqlCmd.Insert(iIndex, strWhereClause + " ");
                        // The second select reads the same values from different columns. The copy
                        // of the clause is renamed STRTYPE to STRINGDATA3, LANGUE to NUMDATA2 and
                        // STRNAME to STRINGDATA1 before it is inserted.
                        strWhereClause = strWhereClause.Replace(" STRTYPE", " STRINGDATA3");
                        strWhereClause = strWhereClause.Replace(" LANGUE", " NUMDATA2");
                        strWhereClause = strWhereClause.Replace(" STRNAME", " STRINGDATA1");
                        // ORDER BY is searched in the text that already holds the first insertion,
                        // so the second clause lands after UNION ALL and before the final
                        // ordering.
                        iIndex = strAddPrimKey.IndexOf("ORDER BY", StringComparison.OrdinalIgnoreCase);
                        if (iIndex == -1)
                        {
                            // Without an ORDER BY there is no place to end the second select, so
                            // the method fails instead of returning a query filtered on one side
                            // only.
                            throw new Exception("The sql command is not valid");
                        }
                        strAddPrimKey = strAddPrimKey.Insert(iIndex, strWhereClause + " ");
                        // Stops the base method from adding the key clause a second time.
                        bAddPrimKeyHere = false;
                    }
                }
            }
            if (bAddPrimKeyHere)
            {
                strAddPrimKey = base.AddPrimaryKeyClauseToSelectCommand(strSqlCmd, rsd);
            }
            return strAddPrimKey;
        }

        /// <summary>
        /// Reads STRTYPE as an atom type and checks it against the matching flag. Rows without a
        /// STRTYPE field, or with a null value there, are always compared, and so are atom types
        /// not listed. Example: with only SqlAtom set, an SQL atom gives true and a script atom
        /// gives false.
        /// </summary>
        protected override bool DoWeCompareThisItem(DalteRia.Rowset rs)
        {

            bool bCompareThisAtom = true;
            Field fld;

            fld = rs.Fields["STRTYPE"];

            if (fld != null && !fld.IsNull())
            {
                switch ((DalteRia.AtomType)fld.ValueAsInt)
                {
                    case AtomType.SQL:
                        bCompareThisAtom = ((m_eThingToCompare & ThingToCompareE.SqlAtom) != 0);
                        break;
                    case AtomType.Error:
                        bCompareThisAtom = ((m_eThingToCompare & ThingToCompareE.ErrorAtom) != 0);
                        break;
                    case AtomType.General:
                        bCompareThisAtom = ((m_eThingToCompare & ThingToCompareE.GeneralAtom) != 0);
                        break;
                    case AtomType.Script:
                        bCompareThisAtom = ((m_eThingToCompare & ThingToCompareE.ScriptAtom) != 0);
                        break;
                    case AtomType.Metascript:
                        bCompareThisAtom = ((m_eThingToCompare & ThingToCompareE.MetaScriptAtom) != 0);
                        break;
                    default:
                        bCompareThisAtom = true;
                        break;
                }
            }
            return bCompareThisAtom;
        }

        /// <summary>
        /// Most cases first copy the plain name into its "case" field when that field is empty,
        /// then let the base compare the rows. Rows that were read with a blank case field
        /// therefore compare on their plain name.
        /// </summary>
        protected override DeltaObject.DiffTypeE CompareLinesData(DalteRia.Rowset rsSrc1, DalteRia.Rowset rsSrc2)
        {
            DeltaObject.DiffTypeE eDiffType;
            switch (rsSrc1.RowsetDef.Name.ToUpper())
            {
                // A module-list row names an included module by system, section path and module
                // name, and this case decides whether the two rows point to the same module.
                case "DELTAMODULELST":
                    // We must check if the field INCSYSTNAME is for the user module
                    ModuleId mod_id;
                    Field fldSysSrc1 = rsSrc1.Fields["INCSYSTNAME"];
                    Field fldSysSrc2 = rsSrc2.Fields["INCSYSTNAME"];
                    Field fldSectSrc1 = rsSrc1.Fields["INCSECTFULLPATH"];
                    Field fldSectSrc2 = rsSrc2.Fields["INCSECTFULLPATH"];
                    Field fldModSrc1 = rsSrc1.Fields["INCMODNAME"];
                    Field fldModSrc2 = rsSrc2.Fields["INCMODNAME"];

                    // Different included module names are always reported as a difference.
                    if (fldModSrc1.Value != fldModSrc2.Value)
                    {
                        eDiffType = DeltaObject.DiffTypeE.DiffBecauseModule;
                    }
                    else
                    {
                        // If source 1 includes a module from the system it is itself comparing,
                        // source 2 must include from its own system too. Example: comparing A with
                        // B, A.M against B.M is equal. Otherwise the system names must match: C.M
                        // against C.M is equal, while C.M against D.M is not.
                        if (fldSysSrc1.Value == m_fldSysName1.Value)
                        {
                            eDiffType = (fldSysSrc2.Value == m_fldSysName2.Value) ? DeltaObject.DiffTypeE.IsEqual : DeltaObject.DiffTypeE.DiffBecauseModule;
                        }
                        else
                        {
                            eDiffType = (fldSysSrc1.Value == fldSysSrc2.Value) ? DeltaObject.DiffTypeE.IsEqual : DeltaObject.DiffTypeE.DiffBecauseModule;
                        }
                        // An equal reference is recorded for later replay by CompareChildNode, but
                        // only while a program is compared with PublicModule set.
                        if (eDiffType == DeltaObject.DiffTypeE.IsEqual && IsComparingProgram() && (m_eThingToCompare & ThingToCompareE.PublicModule) != 0)
                        {
                            mod_id = new ModuleId();
                            mod_id.m_strSysName1 = fldSysSrc1.Value;
                            mod_id.m_strSectFullPath1 = fldSectSrc1.Value;
                            mod_id.m_strModName1 = fldModSrc1.Value;
                            mod_id.m_strSysName2 = fldSysSrc2.Value;
                            mod_id.m_strSectFullPath2 = fldSectSrc2.Value;
                            mod_id.m_strModName2 = fldModSrc2.Value;
                            m_arrModuleId.Add(mod_id);
                        }
                    }
                    break;
                case "DELTAATOM":
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "STRNAME", "STRNAMECASE");
                    eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
                    break;
                // Metadata equality is not enough for a blob. The bytes of the first child node
                // are compared too, because DELTABLOBDATA is never compared as a rowset of its
                // own.
                case "DELTABLOB":
                    UpdateNameUpperCase(rsSrc1, rsSrc2, "BLOBNAME", "BLOBNAMECASE");
                    eDiffType = base.CompareLinesData(rsSrc1, rsSrc2);
                    if (eDiffType == DeltaObject.DiffTypeE.IsEqual)
                    {
                        if (!IsBlobsDataEqual(rsSrc1.RowsetTreeDefNode.Nodes[0], rsSrc2.RowsetTreeDefNode.Nodes[0]))
                        {
                            eDiffType = DeltaObject.DiffTypeE.DiffBecauseModule;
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
        /// After the base creates the node, a module-list row in either tree gets a tag for each
        /// side. Each tag is its first four fields joined by ", "; example: fields S, P, M, X give
        /// "S, P, M, X". The other side's tag is read from the active row of the other tree, unless
        /// the diff type says the row exists only on this side.
        /// </summary>
        protected override DeltaNode AddGuiltyComponent(DalteRia.Rowset rsSrc, DeltaObject.DiffTypeE eDiffType)
        {
            DeltaNode deltaNode = null;
            deltaNode = base.AddGuiltyComponent(rsSrc, eDiffType);
            DalteRia.Rowset rs;
            string strRowsetName = "DELTAMODULELST";
            // The source-1 list name is matched without regard to case, while the source-2
            // counterpart name is matched exactly.
            string strRowsetName2 = FindSource2Node(m_rstdSrc1.FindNode(strRowsetName)).Name;
            // In deltamodulelst, we must compare the "real" module
            if (rsSrc.RowsetDef.Name.ToUpper() == strRowsetName)
            {
                deltaNode.PrimaryKeyItem.m_objTag1 = rsSrc.Fields[0].Value + ", " + rsSrc.Fields[1].Value + ", " + rsSrc.Fields[2].Value + ", " + rsSrc.Fields[3].Value;
                if (eDiffType != DiffTypeE.SurplusSrc1)
                {
                    rs = rsSrc.Application.RowsetDefs[strRowsetName2].ActiveRowset;
                    deltaNode.PrimaryKeyItem.m_objTag2 = rs.Fields[0].Value + ", " + rs.Fields[1].Value + ", " + rs.Fields[2].Value + ", " + rs.Fields[3].Value;
                }
            }
            else if (rsSrc.RowsetDef.Name == strRowsetName2)
            {
                deltaNode.PrimaryKeyItem.m_objTag2 = rsSrc.Fields[0].Value + ", " + rsSrc.Fields[1].Value + ", " + rsSrc.Fields[2].Value + ", " + rsSrc.Fields[3].Value;
                if (eDiffType != DiffTypeE.SurplusSrc2)
                {
                    rs = rsSrc.Application.RowsetDefs[strRowsetName].ActiveRowset;
                    deltaNode.PrimaryKeyItem.m_objTag1 = rs.Fields[0].Value + ", " + rs.Fields[1].Value + ", " + rs.Fields[2].Value + ", " + rs.Fields[3].Value;
                }
            }
            return deltaNode;
        }

        /// <summary>
        /// Applies the same fill to the current row of each tree.
        /// </summary>
        private void UpdateNameUpperCase(DalteRia.Rowset rsSrc1, DalteRia.Rowset rsSrc2, string strName, string strNameCase)
        {
            UpdateNameUpperCase(rsSrc1, strName, strNameCase);
            UpdateNameUpperCase(rsSrc2, strName, strNameCase);
        }

        /// <summary>
        /// Copies the name into the case field only when the case field is an empty string. A case
        /// field that already holds a value is kept, even if it differs from the name.
        /// </summary>
        public void UpdateNameUpperCase(DalteRia.Rowset rsSrc, string strName, string strNameCase)
        {
            Field fld = rsSrc.Fields[strNameCase];
            Field fldName = rsSrc.Fields[strName];
            if (fld.Value.Length == 0)
            {
                fld.Value = fldName.Value;
            }
        }

        /// <summary>
        /// Blanks the field in the current row of the node in both trees, so that the next
        /// UpdateNameUpperCase call refills it from the name.
        /// </summary>
        private void ClearField(string strRowsetName, string strFldName)
        {
            DalteRia.RowsetTreeDefNode rstdNode = m_rstdSrc1.FindNode(strRowsetName);
            DalteRia.RowsetTreeDefNode rstdNode2 = FindSource2Node(rstdNode);
            DalteRia.Rowset rs1 = m_rstSrc1.GetCurrentRowset(rstdNode);
            DalteRia.Rowset rs2 = m_rstSrc2.GetCurrentRowset(rstdNode2);
            rs1.Fields[strFldName].Value = "";
            rs2.Fields[strFldName].Value = "";
        }

        /// <summary>
        /// Looks up the current rows of the named node and of its source-2 counterpart, then fills
        /// both.
        /// </summary>
        public void UpdateNameUpperCase(string strRowsetName, string strName, string strNameCase)
        {
            DalteRia.RowsetTreeDefNode rstdNode = m_rstdSrc1.FindNode(strRowsetName);
            DalteRia.RowsetTreeDefNode rstdNode2 = FindSource2Node(rstdNode);
            DalteRia.Rowset rs1 = m_rstSrc1.GetCurrentRowset(rstdNode);
            DalteRia.Rowset rs2 = m_rstSrc2.GetCurrentRowset(rstdNode2);
            UpdateNameUpperCase(rs1, rs2, strName, strNameCase);
        }

        /// <summary>
        /// Maps each rowset name to its flag. DELTAATOM is compared if any of the five atom flags
        /// is set, and all nine protection rowsets share the Protec flag. DELTABLOBDATA is never
        /// compared here; its bytes are checked in CompareLinesData. Rowsets not listed are always
        /// compared.
        /// </summary>
        protected override bool DoWeCompareThisKindOfItem(DalteRia.RowsetDef rsd)
        {
            bool bWeCompareThisRowset = true;
            switch (rsd.Name.ToUpper())
            {
                case "DELTAACTION":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.Action) != 0);
                    break;
                case "DELTAATOM":
                    bWeCompareThisRowset = ((m_eThingToCompare & (ThingToCompareE.SqlAtom | ThingToCompareE.ErrorAtom | ThingToCompareE.GeneralAtom | ThingToCompareE.ScriptAtom | ThingToCompareE.MetaScriptAtom)) != 0);
                    break;
                case "DELTABLOB":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.Blob) != 0);
                    break;
                case "DELTABLOBDATA":
                    bWeCompareThisRowset = false;
                    break;
                case "DELTACOL":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.Column) != 0);
                    break;
                case "DELTACRD":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.RowsetTree) != 0);
                    break;
                case "DELTAFLD":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.Field) != 0);
                    break;
                case "DELTAGRP":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.Rowset) != 0);
                    break;
                case "DELTAGRPCTL":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.GroupCtl) != 0);
                    break;
                case "DELTAHTMLFILE":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.HTMLFile) != 0);
                    break;
                case "DELTAMENUITEM":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.Menu) != 0);
                    break;
                case "DELTAMENULIST":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.ChainingMenu) != 0);
                    break;
                case "DELTAMODULE":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.Module) != 0);
                    break;
                case "DELTAPROGRAM":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.Program) != 0);
                    break;
                case "DELTAAPPMACRO":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.Macros) != 0);
                    break;
                case "DELTATABLE":
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.Table) != 0);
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
                    bWeCompareThisRowset = ((m_eThingToCompare & ThingToCompareE.Protec) != 0);
                    break;
                default:
                    bWeCompareThisRowset = true;
                    break;
            }
            return bWeCompareThisRowset;
        }

        /// <summary>
        /// True when the comparison started at a program node, whatever node is being compared at
        /// the moment.
        /// </summary>
        private bool IsComparingProgram()
        {
            return (m_nodeStartRoot.RowsetDef.Name.ToUpper() == "DELTAPROGRAM");
        }

        /// <summary>
        /// Compares one included module as if it were a child of the current program. The primary
        /// key stack is swapped for a fresh one, and the given names are written into the cached
        /// name fields of both trees. One key item is pushed per level, so the differences found
        /// are keyed by system, section and module. Afterwards all six names and the original stack
        /// are put back, so the outer walk continues on the rows it had before.
        /// </summary>
        private void CompareModule(string strSysName1, string strSectFullPath1, string strModName1, string strSysName2, string strSectFullPath2, string strModName2, DeltaObject.ProgressEventArgs e, ref int iDiffCount)
        {
            Stack<PrimaryKeyItem> stackPrimaryKeyItem = m_stackPrimaryKeyItem;
            // In deltamodulelst, we must compare the "real" module
            m_stackPrimaryKeyItem = new Stack<PrimaryKeyItem>(16);

            string strSysName1Old = m_fldSysName1.Value;
            string strSysName2Old = m_fldSysName2.Value;
            m_fldSysName1.Value = strSysName1;
            m_fldSysName2.Value = strSysName2;
            DoublePrimaryKeyItem item = new DoublePrimaryKeyItem(m_fldSysName1.FieldDef.RowsetDef.Name, m_fldSysName1.Rowset, m_fldSysName2.Rowset);
            m_stackPrimaryKeyItem.Push(item);

            string strSectFullPath1Old = m_fldSectFullPath1.Value;
            string strSectFullPath2Old = m_fldSectFullPath2.Value;
            m_fldSectFullPath1.Value = strSectFullPath1;
            m_fldSectFullPath2.Value = strSectFullPath2;
            item = new DoublePrimaryKeyItem(m_fldSectFullPath1.FieldDef.RowsetDef.Name, m_fldSectFullPath1.Rowset, m_fldSectFullPath2.Rowset);
            m_stackPrimaryKeyItem.Push(item);

            string strModName1Old = m_fldModName1.Value;
            string strModName2Old = m_fldModName2.Value;
            m_fldModName1.Value = strModName1;
            m_fldModName2.Value = strModName2;
            item = new DoublePrimaryKeyItem(m_fldModName1.FieldDef.RowsetDef.Name, m_fldModName1.Rowset, m_fldModName2.Rowset);
            m_stackPrimaryKeyItem.Push(item);


            // Set around the nested call, so that the DELTAMODULE branch reached inside it does
            // not replay the module list again.
            m_bAlreadyInModule = true;
            CompareChildNode(m_fldModName1.Rowset, m_fldModName2.Rowset, e, ref iDiffCount);
            m_bAlreadyInModule = false;

            m_fldSysName1.Value = strSysName1Old;
            m_fldSysName2.Value = strSysName2Old;
            m_fldSectFullPath1.Value = strSectFullPath1Old;
            m_fldSectFullPath2.Value = strSectFullPath2Old;
            m_fldModName1.Value = strModName1Old;
            m_fldModName2.Value = strModName2Old;

            m_stackPrimaryKeyItem = stackPrimaryKeyItem;
        }

        protected override void CompareChildNode(DalteRia.Rowset rsFather1, DalteRia.Rowset rsFather2, DeltaObject.ProgressEventArgs e, ref int iDiffCount)
        {
            // The base call runs first, so the rows below this parent, including any
            // DELTAMODULELST rows, are compared before the extra steps below.
            base.CompareChildNode(rsFather1, rsFather2, e, ref iDiffCount);
            switch (rsFather1.RowsetDef.Name.ToUpper())
            {
                case "DELTAPROGRAM":
                    // A program is also compared with the module of the same name: the program
                    // names are written into the module name fields and that module's children are
                    // walked. That walk reaches the DELTAMODULE case below.
                    m_fldModName1.Value = m_fldPrgName1.Value;
                    m_fldModName2.Value = m_fldPrgName2.Value;
                    CompareChildNode(m_fldModName1.Rowset, m_fldModName2.Rowset, e, ref iDiffCount);
                    break;
                case "DELTAMODULE":
                    if (IsComparingProgram() && !m_bAlreadyInModule)
                    {
                        // Iterates over a copy, because nested comparisons can still add entries
                        // through CompareLinesData. Entries added during this loop are not
                        // replayed by it.
                        foreach (ModuleId mod_id in m_arrModuleId.ToArray())
                        {
                            CompareModule(mod_id.m_strSysName1, mod_id.m_strSectFullPath1, mod_id.m_strModName1,
                                        mod_id.m_strSysName2, mod_id.m_strSectFullPath2, mod_id.m_strModName2,
                                        e, ref iDiffCount);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Clears the module list, then caches the key fields of both trees before the base starts
        /// the walk. It expects the root rowset to be the system, its first child the section, and
        /// the section to have DELTAPROGRAM and DELTAMODULE child nodes.
        /// </summary>
        public override int FindDelta(DalteRia.RowsetTreeDefNode nodeSrc1, out int iDiffCount)
        {
            m_arrModuleId.Clear();
            // On programs, we must also compare the public modules
            // Keep the system name and the module name to compare also the public modules
            int retval;
            DalteRia.Rowset rsSys_1 = base.Source1RowsetTree.RootRowset;
            DalteRia.Rowset rsSys_2 = base.Source2RowsetTree.RootRowset;
            m_fldSysName1 = rsSys_1.Fields["APPSYSTNAME"];
            m_fldSysName2 = rsSys_2.Fields["APPSYSTNAME"];

            // We log the section full path
            rsSys_1 = rsSys_1.ChildRowsets[0];
            rsSys_2 = rsSys_2.ChildRowsets[0];
            m_fldSectFullPath1 = rsSys_1.Fields["SECTFULLPATH"];
            m_fldSectFullPath2 = rsSys_2.Fields["SECTFULLPATH"];

            DalteRia.Rowset rsPrg_1;
            DalteRia.Rowset rsPrg_2;
            // The child index is taken from the source-1 definition and used for both trees, so
            // both trees must have the same shape.
            int j = rsSys_1.RowsetTreeDefNode.Nodes["DELTAPROGRAM"].ChildId;
            rsPrg_1 = rsSys_1.ChildRowsets[j];
            rsPrg_2 = rsSys_2.ChildRowsets[j];
            m_fldPrgName1 = rsPrg_1.Fields["APPNAME"];
            m_fldPrgName2 = rsPrg_2.Fields["APPNAME"];

            DalteRia.Rowset rsModule_1;
            DalteRia.Rowset rsModule_2;
            j = rsSys_1.RowsetTreeDefNode.Nodes["DELTAMODULE"].ChildId;
            rsModule_1 = rsSys_1.ChildRowsets[j];
            rsModule_2 = rsSys_2.ChildRowsets[j];
            m_fldModName1 = rsModule_1.Fields["MODNAME"];
            m_fldModName2 = rsModule_2.Fields["MODNAME"];

            retval = base.FindDelta(nodeSrc1, out iDiffCount);
            return retval;
        }

        // Support : CR N°111026166
        public int FindDelta(DalteRia.RowsetTreeDefNode nodeSrc1, out int iDiffCount, VCSCompareModeE eVersionSrc1, VCSCompareModeE eVersionSrc2)
        {
            // Stores the modes, which SetVCSAtomsSqlCommand and AddPrimaryKeyClauseToSelectCommand
            // read, then runs the normal comparison.
            m_eVersionSrc1 = eVersionSrc1;
            m_eVersionSrc2 = eVersionSrc2;
            return FindDelta(nodeSrc1, out iDiffCount);
        }

        /// <summary>
        /// When m_bSQLD is false, the eight listed DELTAPROGRAM fields are left out of the
        /// comparison; the rowset name is matched without regard to case. Every other field goes to
        /// the base decision.
        /// </summary>
        protected override bool MustCompareField(DalteRia.FieldDef fld)
        {
            bool bMustCompare;
            if (!m_bSQLD && (string.Compare(fld.RowsetDef.Name, "DELTAPROGRAM", true) == 0))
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
                        bMustCompare = false;
                        break;
                    default:
                        bMustCompare = base.MustCompareField(fld);
                        break;
                }
            }
            else
            {
                bMustCompare = base.MustCompareField(fld);
            }
            return bMustCompare;
        }

        /// <summary>
        /// Reads all chunks of each blob in BLOBSEQNO order, joins them into one array per source,
        /// and compares the arrays. Only the joined bytes matter. Example: chunks [1,2] and [3]
        /// against one chunk [1,2,3] are equal. A failing query throws an ApplicationException
        /// carrying the connection's error message.
        /// </summary>
        private bool IsBlobsDataEqual(DalteRia.RowsetTreeDefNode nodeBlob1, DalteRia.RowsetTreeDefNode nodeBlob2)
        {
            bool bEqual = true;
            int i;
            DalteRia.SqlCursor Cursor;

            string strSqlCmd;
            // The WHERE clause of the blob data node selects the chunks that belong to the current
            // blob in this tree.
            strSqlCmd = "SELECT BLOBDATA,BLOBSEQNO FROM APPBLOBDATA " + nodeBlob1.GetSelectSqlWhere() + " ORDER BY BLOBSEQNO";
            if (base.Source1Connection.Execute(strSqlCmd, SqlOptimization.NonServer, out Cursor) != (int)SqlResultConstants.OK)
            {
                throw new System.ApplicationException(nodeBlob1.Application.DataConnection.ErrorMessage);
            }
            byte[] arrBin;
            MemoryStream stream;
            using (Cursor)
            {
                stream = new MemoryStream();
                while (Cursor.Next() == (int)SqlResultConstants.OK)
                {
                    // Column 0 is BLOBDATA; BLOBSEQNO is read only so the rows can be ordered by
                    // it.
                    Cursor.GetColumnRawValue(0, out arrBin);
                    stream.Write(arrBin, 0, arrBin.Length);
                }
            }
            byte[] arrBlob1 = stream.ToArray();
            stream.Close();

            // Source 2 goes through the same steps, using its own connection and its own node's
            // filter.
            strSqlCmd = "SELECT BLOBDATA,BLOBSEQNO FROM APPBLOBDATA " + nodeBlob2.GetSelectSqlWhere() + " ORDER BY BLOBSEQNO";
            if (base.Source2Connection.Execute(strSqlCmd, SqlOptimization.NonServer, out Cursor) != (int)SqlResultConstants.OK)
            {
                throw new System.ApplicationException(nodeBlob2.Application.DataConnection.ErrorMessage);
            }
            using (Cursor)
            {
                stream = new MemoryStream();
                while (Cursor.Next() == (int)SqlResultConstants.OK)
                {
                    Cursor.GetColumnRawValue(0, out arrBin);
                    stream.Write(arrBin, 0, arrBin.Length);
                }
            }
            byte[] arrBlob2 = stream.ToArray();
            stream.Close();

            // Lengths are checked first; the byte loop stops at the first mismatch.
            if (arrBlob1.Length != arrBlob2.Length)
            {
                bEqual = false;
            }
            else
            {
                for (i = 0; i < arrBlob1.Length; i++)
                {
                    if (arrBlob1[i] != arrBlob2[i])
                    {
                        bEqual = false;
                        break;
                    }
                }
            }

            return bEqual;
        }

        // We must do this to deal with case, often the DB column is stored in upper case since uppercase are mandatory
        public override bool ReadData(DeltaObject.DeltaNode deltaNode)
        {
            // Clear the case fields, because they keep old values otherwise
            ClearField("DELTASYS", "APPSYSTNAMECASE");
            // Together with the calls after the read, this makes each case field hold either the
            // value read, or the name when the read left it empty.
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

            // The base read fills the rows for this delta node between the clearing and the
            // refilling.
            bool bRetVal = base.ReadData(deltaNode);

            // System, module and program are refilled for every node. The other case fields are
            // refilled only for the rowset family of the node being read. Example: a
            // DELTATABLEFKCOL node refreshes both the table name and the foreign key name.
            UpdateNameUpperCase("DELTASYS", "APPSYSTNAME", "APPSYSTNAMECASE");
            UpdateNameUpperCase("DELTAMODULE", "MODNAME", "MODNAMECASE");
            UpdateNameUpperCase("DELTAPROGRAM", "APPNAME", "APPNAMECASE");
            // Too long to wait for the rows, thus we must process one by one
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

            return bRetVal;
        }

        /// <summary>
        /// One included-module reference: system, section full path and module name on each side.
        /// It is filled in CompareLinesData and read back by CompareChildNode.
        /// </summary>
        private class ModuleId
        {
            public string m_strSysName1;
            public string m_strSectFullPath1;
            public string m_strModName1;
            public string m_strSysName2;
            public string m_strSectFullPath2;
            public string m_strModName2;
        }
    }
}
