/// DO NOT change namespace.
namespace sollazo
{
    using System;
    using DalteRia;
    using sollazo;

    using DalteRia.Toolkit;
    using DalteRia.Toolkit.Window;
    using DalteRia.Toolkit.Window.Ext;

    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;



    /// <summary>DO NOT inherit this class</summary>
    [TypedInstanceClass("CARD", 200)]
    public class RepRowsetTree : sollazo.Internal.BaseRepRowsetTree
    {
        /// <summary>
        /// Links one line of rsRowsetTreeDefNode to its card group ID and child nodes, so the card
        /// group tree can be rebuilt from flat lines.
        /// </summary>
        class NodeInfo
        {
            /// <summary>
            /// Line index in rsRowsetTreeDefNode. It is also used in the dynamic names
            /// "$HIDE_DYNGRP_&lt;line&gt;" and in the "LineNumber" attribute.
            /// </summary>
            internal int m_iLine;
            /// <summary>
            /// Value of CARDGRPID. Children are matched to it through FATHERCARDGRPID.
            /// </summary>
            internal int m_iID;
            internal List<NodeInfo> m_lstChildren;

            internal NodeInfo(int iLine, int iID)
            {
                m_iLine = iLine;
                m_iID = iID;
                m_lstChildren = new List<NodeInfo>();
            }
        }

        /// <summary>
        /// Bit flags read from GRPINSTOPT. A stored value such as 3 means eSupportLineState plus
        /// eSupportDBValues.
        /// </summary>
        [Flags]
        private enum RCnstOptionsE
        {
            /// <summary>
            /// If this bit is set, eSupportDBValues must be set too, otherwise
            /// ValidateRowsetOptions reports an error.
            /// </summary>
            eSupportLineState = 1,
            eSupportDBValues = 2,
            eSupportMEMEvents = 4,
            /// <summary>
            /// If this bit is missing, CARDOPT must be 2 and no line may have a broken key.
            /// </summary>
            eSupportDelLinesVisible = 8
        }

        private enum RowsetTreeDefOptimizationE
        {
            eDisabled,
            eLeafs,
            eAll
        }

        /// <summary>Constructor. Do not use directly.</summary>
        public RepRowsetTree(System.IntPtr pobj) : base(pobj)
        {
        }

        /// <summary>
        /// Get the typed Rowset object for the first rowset of this instance of RepRowsetTree
        /// </summary>
        public RCRowsetTree rsRowsetTree
        {
            get
            {
                // Null when the root rowset is not an RCRowsetTree.
                return RootRowset as RCRowsetTree;
            }
        }

        /// <summary>
        /// Get the typed Rowset object for 'rsRowsetTreeDefNode' rowset of this instance of RepRowsetTree
        /// </summary>
        public RCRowsetTreeDefNode rsRowsetTreeDefNode
        {
            get
            {
                // Current rowset of the MODCARDGRP node. Each line is one card group of the tree.
                return GetCurrentRowset(RowsetTreeDef.FindNode("MODCARDGRP")) as RCRowsetTreeDefNode;
            }
        }

        /// <summary>
        /// Doubles single quotes so that a value can be placed inside a quoted SQL literal.
        /// </summary>
        private static string EscapeSqlLiteral(string strValue)
        {
            // Null is returned as null. For example, O'Brien becomes O''Brien, so the quote cannot
            // close the literal early.
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns true when the card group may be deleted, that is, when no APPMACRO row
        /// references it.
        /// </summary>
        private bool DeleteRowsetTreeIntegrity()
        {
            //this method checks the integrity when deleting a cardgroup (rowset tree)
            CheckIntegrityUI cks = new CheckIntegrityUI(this.Application.DataConnection);
            // This string stays empty if the range list below returns no entries.
            string strRangeIntegrity = string.Empty;
            using (cks)
            {
                //Makes sure that this card is not related
                //with any application module
                if (rsRowsetTree.fldMODNAME.Value == "$ALL")
                {
                    // Uses bind variables taken from MODCARD, not literals, so no escaping is
                    // needed here.
                    strRangeIntegrity = "APPSYSTNAME =:MODCARD.APPSYSTNAME AND CARDNAME=:MODCARD.CARDNAME";
                }
                else
                {
                    List<string[]> lstRangeProgram = RepProgram.GetListOfRangePrograms(this.Application, rsRowsetTree.fldAPPSYSTNAME.Value, rsRowsetTree.fldSECTFULLPATH.Value, rsRowsetTree.fldMODNAME.Value);
                    foreach (string[] arrTofWhere in lstRangeProgram)
                    {
                        // Each entry is formatted into {0}..{2} as system, section path and
                        // application name. Quotes are doubled first so that values containing
                        // quotes still form valid literals.
                        string[] arrEscaped = Array.ConvertAll(arrTofWhere, EscapeSqlLiteral);
                        // Clauses after the first are prefixed with " OR", which gives "(..) OR
                        // (..) OR (..)".
                        strRangeIntegrity += strRangeIntegrity == string.Empty ?
                            string.Format("(APPSYSTNAME='{0}' AND SECTFULLPATH='{1}' AND APPNAME='{2}' AND CARDNAME=:MODCARD.CARDNAME)", arrEscaped) :
                            string.Format(" OR (APPSYSTNAME='{0}' AND SECTFULLPATH='{1}' AND APPNAME='{2}' AND CARDNAME=:MODCARD.CARDNAME)", arrEscaped);
                    }
                }
                //Makes sure that this card is not related
                //with any framework macro
                bool bRet = cks.IsRefencedBy(rsRowsetTree, "APPMACRO", strRangeIntegrity, new string[] { "CARDNAME" }, new string[] { "APPSYSTNAME", "SECTFULLPATH", "APPNAME", "MACROUNIQUENAME" }
                    , HierarchyTranslator.ReplaceTagByDescription(Application.GetAtomText("txtIntegrityRowsetTree", AtomType.Message), frmMain.UseOldHierarchy)
                    , HierarchyTranslator.ReplaceTagByDescription(Application.GetAtomText("txtIntegrityMacroUsedByRsTree", AtomType.Message), frmMain.UseOldHierarchy));
                // IsRefencedBy returns true when a reference exists, so the result is inverted:
                // deleting is allowed only when the group is not referenced.
                return !bRet;
            }
        }


        /// <summary>
        /// Checks that every card group named in the tree still exists. It stops at the first
        /// missing group and reports only that group.
        /// </summary>
        private bool SaveTreeRowsetIntegrity()
        {
            //This method is used to identify broken refences in the node of the tree
            string strAppSystName;
            string strGrpName = string.Empty;
            int iLineCount, iLine;
            bool bNodeFound = false;

            // With zero lines the loop is skipped and bNodeFound keeps its initial false.
            iLineCount = rsRowsetTreeDefNode.LineCount;
            if (iLineCount > 0)
            {
                iLine = 0;
                bNodeFound = true;
                do
                {
                    // Deleted lines are skipped, and bNodeFound keeps the result from the previous
                    // line.
                    if (rsRowsetTreeDefNode.ThisLineState(iLine) != LineState.LineStateDeleted)
                    {
                        // strGrpName keeps the last name checked, so the error below names the
                        // group that was not found.
                        strGrpName = rsRowsetTreeDefNode.fldGRPNAME.GetValue(iLine, false);
                        //Verify if the CardGroup exist
                        bNodeFound = RepRowset.FindRowset(this.Application, rsRowsetTree.fldAPPSYSTNAME.Value, rsRowsetTree.fldSECTFULLPATH.Value, rsRowsetTree.fldMODNAME.Value, strGrpName, out strAppSystName, out strAppSystName, out strAppSystName);
                    }
                    // The loop ends after the last line or as soon as a lookup fails.
                    iLine++;
                }
                while (iLine < iLineCount && bNodeFound != false);
                if (!bNodeFound)
                {
                    // cardgroup does not exist!
                    AddError(HierarchyTranslator.ReplaceTagByDescription(string.Format(this.Application.GetAtomText("ERR_CARD_GROUP_DOESNT_EXIST", AtomType.ErrorMessage), strGrpName), frmMain.UseOldHierarchy));
                }
            }
            return bNodeFound;
        }
        /// <summary>
        /// This is an override. Do not call directly. It is automatically 
        /// called right after pressing the "Save Changes" button.
        /// </summary>
        public override bool ValidateBeforeSave()
        {
            // Returning false stops the save.
            return SaveTreeRowsetIntegrity();
        }
        /// <summary>
        /// This is an override. Do not call directly. It is automatically 
        /// called right after pressing the "Remove" button.
        /// </summary>
        public override bool ValidateBeforeDelete()
        {
            // Returning false stops the removal.
            return DeleteRowsetTreeIntegrity();
        }



        /// <summary>
        /// This method returns a dynamic rowset tree definition based on the rowset tree string
        /// that was set in the RowsetTree property. A dynamic rowset tree is a rowset tree that was
        /// built  in memory loading only its properties and not a dump of one that exists as a file on
        /// the disk.
        /// </summary>
        public DalteRia.RowsetTreeDef BuildDynamicRowsetTreeDef(bool bSpice, bool bAllInfo)
        {
            DalteRia.RowsetTreeDef rstd;
            // Line 0 is treated as the root card group. Its ID starts the tree built by
            // LoadChildNodes.
            NodeInfo niTree = new NodeInfo(0, rsRowsetTreeDefNode.fldCARDGRPID.GetValueAsInt(0).Value);

            #region Load structure
            // The NodeInfo hierarchy must be complete before any definitions are created, because
            // CreateRowsetTreeDefNode only walks it.
            LoadChildNodes(niTree);
            #endregion

            rstd = Application.RowsetTreeDefs.Create("$HIDE_DYNCRD");
            // DestroyDynamicRowsetTreeDef reads this count to know how many "$HIDE_DYNGRP_"
            // definitions to dispose. Without it, none of them are disposed.
            rstd.Attributes.Add("NumberOfCardGroups", rsRowsetTreeDefNode.LineCount.ToString());
            // On failure the partial tree is destroyed. The ref parameter sets rstd to null, so
            // the caller receives null.
            if (!CreateRowsetTreeDefNode(niTree, rstd.Nodes, bSpice,bAllInfo))
            {
                DestroyDynamicRowsetTreeDef(ref rstd);
            }
            
            return rstd;
        }

        /// <summary>
        /// Recursive method to load rowset tree def nodes.
        /// </summary>
        /// <param name="nfCurrent">NodeInfo current node loaded.</param>
        /// <param name="nodes">DalteRia.RowsetTreeDefNodes collection of nodes to load.</param>
        /// <returns>bool true if success.</returns>
        private bool CreateRowsetTreeDefNode(NodeInfo nfCurrent, DalteRia.RowsetTreeDefNodes nodes, bool bSpice, bool bAllInfo)
        {
            string strCardName, strDMLCMD;
            bool bIsPrimaryKeyBroken;
            bool bRet = true;
            // Values are read by line index rather than from the current line, so the current line
            // of the rowset is not moved.
            strCardName = rsRowsetTreeDefNode.fldGRPNAME.GetValue(nfCurrent.m_iLine, false);
            strDMLCMD = rsRowsetTreeDefNode.fldDMLCMD.GetValue(nfCurrent.m_iLine, false);
            // The flag is stored as text, and only "1" counts as broken.
            bIsPrimaryKeyBroken = rsRowsetTreeDefNode.fldISPKBROKEN.GetValue(nfCurrent.m_iLine, false) == "1";
            
            // The loaded rowset is disposed when this block ends. Only the definition built from
            // it is kept in the tree.
            using (RepRowset rs = RepRowset.Load(this.Application, rsRowsetTree.fldAPPSYSTNAME.Value, rsRowsetTree.fldSECTFULLPATH.Value, rsRowsetTree.fldMODNAME.Value, strCardName))
            {
                // The line index makes each group definition name unique within one dynamic tree.
                RowsetDef rsd = rs.BuildDynamicRowsetDef("$HIDE_DYNGRP_" + nfCurrent.m_iLine.ToString(), true, bAllInfo);
                if (rsd != null)
                {
                    DalteRia.RowsetTreeDefNode rstdn = nodes.Add(rsd);
                    rstdn.IsPrimaryKeyBroken = bIsPrimaryKeyBroken;
                    // GetLineNumOfDynamicNode reads this attribute to map a node back to its line.
                    rstdn.Attributes.Add("LineNumber", nfCurrent.m_iLine.ToString());

                    //This verification is here because when we use the Dynamic RowsetTree for
                    //Run-Time (MisaVia) purposes we don't want to include all this information.
                    if(bSpice)
                        SCStudioHelper.ParseCardGroupSpicingInfoF(rstdn.Handle, strDMLCMD);
                    
                    // Children are added depth first under this node. The first failing child
                    // stops the remaining siblings.
                    foreach (NodeInfo niChild in nfCurrent.m_lstChildren)
                    {
                        if (!CreateRowsetTreeDefNode(niChild, rstdn.Nodes, bSpice, bAllInfo))
                        {
                            //Someting went wrong. We need to stop recursive call and return false.
                            bRet = false;
                            break;
                        }
                    }
                }
                else
                {
                    //Someting went wrong. We need to stop recursive call and return false.
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Recursive method to load children nodes in the structure.
        /// </summary>
        /// <param name="nfCurrent">NodeInfo current node loaded.</param>
        private void LoadChildNodes(NodeInfo nfCurrent)
        {
            int rCurrent, iLineCount;
            iLineCount = rsRowsetTreeDefNode.LineCount;
            // Starts at 1 because line 0 is the root. Each call scans every line, so building the
            // tree costs lines times nodes.
            for (rCurrent = 1; rCurrent < iLineCount; rCurrent++)
            {
                if (rsRowsetTreeDefNode.ThisLineState(rCurrent) != LineState.LineStateDeleted)
                {
                    // GetValueAsInt(..).Value throws if FATHERCARDGRPID is null on an undeleted
                    // line.
                    if (nfCurrent.m_iID == rsRowsetTreeDefNode.fldFATHERCARDGRPID.GetValueAsInt(rCurrent).Value)
                    {
                        nfCurrent.m_lstChildren.Add(new NodeInfo(rCurrent, rsRowsetTreeDefNode.fldCARDGRPID.GetValueAsInt(rCurrent).Value));
                    }
                }
            }

            foreach (NodeInfo niChild in nfCurrent.m_lstChildren)
            {
                // Recursion follows parent links only. A cycle in the IDs would recurse without
                // end.
                LoadChildNodes(niChild);
            }
        }

        /// <summary>
        /// Returns the line stored by CreateRowsetTreeDefNode. Returns -1 for a null node or a
        /// missing or non-numeric attribute.
        /// </summary>
        public int GetLineNumOfDynamicNode(DalteRia.RowsetTreeDefNode node)
        {
            DalteRia.Attribute att;
            int lineNum = -1;
            if (node != null)
            {
                att = node.Attributes["LineNumber"];
                if (att == null || !int.TryParse(att.Value, out lineNum))
                    lineNum = -1;
            }
            return lineNum;
        }

        /// <summary>
        /// Destroys a dynamic rowset tree def.
        /// </summary>
        /// <param name="rstd">DalteRia.RowsetTreeDef</param>
        public static void DestroyDynamicRowsetTreeDef(ref DalteRia.RowsetTreeDef rstd)
        {
            // Does nothing if rstd is null. If the count attribute is missing, rstd is neither
            // disposed nor set to null.
            if (rstd != null)
            {
                DalteRia.Application app = rstd.Application;
                DalteRia.RowsetDef rsd = null;
                DalteRia.Attribute att = rstd.Attributes["NumberOfCardGroups"];
                int iNumCardGroups;
                if (att != null && int.TryParse(att.Value, out iNumCardGroups))
                {
                    // The tree is disposed before its group definitions, which are then looked up
                    // by name in app.RowsetDefs.
                    rstd.Dispose();
                    rstd = null;
                    // Disposes names "$HIDE_DYNGRP_0" up to count-1. Names that are not found are
                    // skipped.
                    for (int i = 0; i < iNumCardGroups; i++)
                    {

                        rsd = app.RowsetDefs["$HIDE_DYNGRP_" + i.ToString()];
                        if (rsd != null)
                        {
                            rsd.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a dynamic RowsetTree.
        /// This method returns a RowsetTree instance loaded with the definition 
        /// from the database.
        /// If no RowsetTree was found, then return null.
        /// </summary>
        /// <param name="app">DalteRia.Application object.</param>
        /// <param name="strAppSystName">string name of the application system name.</param>
        /// <param name="strSectFullPath">string section path name.</param> 
        /// <param name="strModName">string module name.</param>
        /// <param name="strrowsettreeName">string name of the RowsetTree.</param>
        /// <returns>RepRowsetTree object</returns>
        public static RepRowsetTree Load(DalteRia.Application app, string strAppSystName, string strSectFullPath, string strModName, string strRowsetTreeName)
        {
            // Stays null when the card is not found in the section, its ancestors or the
            // application system.
            RepRowsetTree retRowsetTree = null;
            // The out arguments overwrite the inputs with the location where the card was actually
            // found. The WHERE values below use those locations.
            if (FindRowsetTree(app, strAppSystName, strSectFullPath, strModName, strRowsetTreeName, out strAppSystName, out strSectFullPath, out strModName))
            {
                retRowsetTree = Create(app);
                // A non-zero return means the SQL could not be built. The empty instance is then
                // returned without data.
                if (retRowsetTree.RowsetTreeDef.BuildSqlCommand() == 0)
                {
                    RCRowsetTree rsRowsetTree = retRowsetTree.rsRowsetTree;

                    if (rsRowsetTree.AddBlankLine() == 0)
                    {
                        rsRowsetTree.fldAPPSYSTNAME.Value = strAppSystName;
                        rsRowsetTree.fldSECTFULLPATH.Value = strSectFullPath;
                        rsRowsetTree.fldMODNAME.Value = strModName;
                        rsRowsetTree.fldCARDNAME.Value = strRowsetTreeName;
                        // Bind variables refer to the MODCARD blank line filled above, so those
                        // fields must be set before ReadFromDb.
                        string strWhere = " WHERE APPSYSTNAME = :MODCARD.APPSYSTNAME AND SECTFULLPATH = :MODCARD.SECTFULLPATH AND MODNAME = :MODCARD.MODNAME AND CARDNAME = :MODCARD.CARDNAME";
                        retRowsetTree.RowsetTreeDef.Nodes[0].SetSelectSqlWhere(strWhere);
                        if (retRowsetTree.ReadFromDb(false) != 0)
                        {
                            // A definition that was found but cannot be read is treated as an
                            // exception, not as a null result.
                            throw new System.ApplicationException("Cannot read the definition for RowsetTree: " + strRowsetTreeName);
                        }
                    }

                }
            }
            return retRowsetTree;
        }

        /// <summary>
        /// Finds a rowset tree in the database, checking first if it's in the current section, then checking in the
        /// ancestor sections, and if nothing was found, check in the application system. Returns true if it's found.
        /// </summary>
        /// <param name="app">DalteRia.Application object.</param>
        /// <param name="strCurrentAppSystName">application system to start searching.</param>
        /// <param name="strCurrentSectFullPath">section to start searching.</param>
        /// <param name="strCurrentModName">module name to start searching.</param>
        /// <param name="strRowsetTreeName">name of rowset tree to find.</param>
        /// <param name="strRealAppSystName">actual applsystname found.</param>
        /// <param name="strRealSectFullPath">actual sectfullpath found.</param>
        /// <param name="strRealModName">actual modname found.</param>
        /// <returns>bool , true if rowset tree was found</returns>
        public static bool FindRowsetTree(DalteRia.Application app, string strCurrentAppSystName, string strCurrentSectFullPath, string strCurrentModName, string strRowsetTreeName, out string strRealAppSystName, out string strRealSectFullPath, out string strRealModName)
        {
            return SCUtil.FindComponent(app, strCurrentAppSystName, strCurrentSectFullPath, strCurrentModName,
                string.Format(" AND MODCARD.CARDNAME='{0}'", EscapeSqlLiteral(strRowsetTreeName)), "MODCARD",
                out strRealAppSystName, out strRealSectFullPath, out strRealModName);
        }

        private static DalteRia.ChoiceList BuildModuleRowsetTreeNameChoiceLst(DalteRia.Application app, string strSystName, string strSectFullPath, string strModName)
        {
            DalteRia.ChoiceList choRowsetTreeName = app.CreateChoiceList(DalteRia.ChoiceType.eCardName);
            // FormatMessage fills the SELECT_CARDNAME template with system, section and module.
            string strSelectCMND = app.Tool.FormatMessage(app.GetAtomText("SELECT_CARDNAME", AtomType.SQLCOMMAND), strSystName, strSectFullPath, strModName);
            choRowsetTreeName.BuildFromDb(strSelectCMND);
            return choRowsetTreeName;
        }

        /// <summary>
        /// This method returns a string containing all choices for  RowsetTree names separated by ',' that are
        /// available for a given app, section and module. The result of this function can be used with the 'insert_choices'
        /// method to create a popup menu.
        /// </summary>
        /// <param name="app">DalteRia.Application</param>
        /// <param name="strSystName">application system name.</param> 
        /// <param name="strSectFullPath">complete section path.</param> 
        /// <param name="strModName">module name.</param>
        /// <returns>string</returns>
        public static string BuildRowsetTreeNameChoiceLst(DalteRia.Application app, string strSystName, string strSectFullPath, string strModName)
        {
            string strRowsetTreelst = string.Empty;
            string strSQLCmnd;
            string strSecSectFullPath = string.Empty;
            SqlCommand sqlComm = null;
            SqlCursor sqlcur;
            DalteRia.ChoiceList choApps;
            DalteRia.ChoiceList chSections;
            DalteRia.ChoiceList chDS = app.CreateChoiceList(ChoiceType.eCardName);
            DalteRia.ChoiceList chDeftDSName = app.CreateChoiceList(ChoiceType.eCardName);
            //Build the ancestor section list
            if (strSystName != string.Empty || strSectFullPath != string.Empty || strModName != string.Empty)
            {
                strSQLCmnd = app.GetAtomText("SELECT_INC_MODULES", AtomType.SQLCOMMAND);
                using (sqlComm = app.DataConnection.SqlCommands.Open(strSQLCmnd, SqlOptimization.Dynamic))
                {
                    sqlComm.SetParameterValue("APPSYSTNAME", strSystName);
                    sqlComm.SetParameterValue("SECTFULLPATH", strSectFullPath);
                    sqlComm.SetParameterValue("MODNAME", strModName);
                    sqlComm.Execute(out sqlcur);
                    using (sqlcur)
                    {
                        while (sqlcur.Fetch() == 0)
                        {
                            choApps = BuildModuleRowsetTreeNameChoiceLst(app, sqlcur.GetColumnValue(0), sqlcur.GetColumnValue(1), sqlcur.GetColumnValue(2));
                            // The names of each included module are merged and sorted into chDS.
                            chDS.MergeFrom(MergeTypeWithSort.eSetParentAndSort, choApps);
                        }
                    }
                }
                sqlComm = null;
                sqlcur = null;
                strSQLCmnd = app.GetAtomText("SELECT_MODULES", AtomType.SQLCOMMAND);
                // Fills chDeftDSName with the section and its ancestors. Each one becomes an OR
                // term.
                SCUtil.BuildAncestorSectionListv(strSectFullPath, chDeftDSName);
                for (int i = 0; i < chDeftDSName.Count; i++)
                {
                    if (strSecSectFullPath != string.Empty)
                        strSecSectFullPath += " OR";
                    // For two sections this gives " SECTFULLPATH = 'A' OR SECTFULLPATH = 'A\B'".
                    strSecSectFullPath += " SECTFULLPATH = '" + EscapeSqlLiteral(chDeftDSName.GetCode(i).Trim()) + "'";
                }
                strSQLCmnd = app.Tool.FormatMessage(strSQLCmnd, strSecSectFullPath);
                using (sqlComm = app.DataConnection.SqlCommands.Open(strSQLCmnd, SqlOptimization.Dynamic))
                {
                    sqlComm.SetParameterValue("APPSYSTNAME", strSystName);
                    sqlComm.SetParameterValue("MODNAME", strModName);
                    sqlComm.Execute(out sqlcur);
                    using (sqlcur)
                    {
                        while (sqlcur.Fetch() == 0)
                        {
                            chSections = BuildModuleRowsetTreeNameChoiceLst(app, sqlcur.GetColumnValue(0), sqlcur.GetColumnValue(1), sqlcur.GetColumnValue(2));
                            chDS.MergeFrom(MergeTypeWithSort.eSetParentAndSort, chSections);
                        }
                    }
                }

                // Sorted by description after both merges, so the order does not depend on query
                // order.
                chDS.Sort(ChoiceSortBy.eDescription, true);
                strRowsetTreelst = chDS.List;
            }
            return strRowsetTreelst;
        }

        /// <summary>
        /// Recursively build an array of all groups names that contains the current record.
        /// </summary>
        /// <param name="iLineIndex">int line number of current card group</param>
        /// <returns>string array</returns>
        private string[] GetListOfParentNodes(int iLineIndex)
        {
            RCRowsetTreeDefNode rs = rsRowsetTreeDefNode;
            DalteRia.Field fldGrpName, fldCardGroupId, fldFatherCardGroupId;
            int iLineCnt;
            string strFatherCardGrpId;
            System.Collections.ArrayList oLstParents = null;
            string[] strLstParents = null;
            iLineCnt = ((DalteRia.Rowset)rs).LineCount;
            // With a single line there can be no parent, so null is returned.
            if (iLineCnt > 1)
            {
                oLstParents = new System.Collections.ArrayList();
                fldGrpName = rs.fldGRPNAME;
                fldCardGroupId = rs.fldCARDGRPID;
                fldFatherCardGroupId = rs.fldFATHERCARDGRPID;
                strFatherCardGrpId = fldFatherCardGroupId.GetValue(iLineIndex, false);
                // A father ID of "0" marks the root and ends the walk. For a chain 0 <- 5 <- 9 and
                // line 9, the result is [name(5)].
                while (strFatherCardGrpId != "0")
                {
                    bool bFound = false;
                    for (int i = 0; i < iLineCnt; i++)
                    {
                        if (fldCardGroupId.GetValue(i, false) == strFatherCardGrpId)
                        {
                            strFatherCardGrpId = fldFatherCardGroupId.GetValue(i, false);
                            // Inserting at the front keeps the root first and the direct parent
                            // last.
                            oLstParents.Insert(0, fldGrpName.GetValue(i, false));
                            bFound = true;
                            break;
                        }
                    }
                    // A father ID that matches no line ends the walk, so unknown IDs cannot loop.
                    if (!bFound)
                    {
                        strFatherCardGrpId = "0";
                    }
                }
                if (oLstParents.Count > 0)
                {
                    strLstParents = (string[])oLstParents.ToArray(typeof(string));
                }
            }
            return strLstParents;
        }

        /// <summary>
        /// Checks that all primary keys of the parent group are in the child group in the right order.
        /// </summary>
        /// <param name="iLineIndex">int index of the card group to check</param>
        /// <param name="strWarnings">string of warnings.</param>
        private void CheckParentTablePKInChildAndInOrder(int iLineIndex, ref string strWarnings)
        {
            RCRowsetTreeDefNode rs = rsRowsetTreeDefNode;
            string[] strLstParents = GetListOfParentNodes(iLineIndex);
            // Root groups have no parent, so there is nothing to check.
            if (strLstParents != null)
            {
                string strGrpChildName = rs.fldGRPNAME.GetValue(iLineIndex, false);
                // The last entry is the direct parent, as returned by GetListOfParentNodes.
                string strGrpParentName = strLstParents[strLstParents.Length - 1];
                string strSelPK = this.Application.GetAtomText("SELECT_GROUP_PK_COLS", AtomType.SQLCOMMAND);
                // The atom text is a format template, and {0} receives the group name.
                string strSqlComChild = string.Format(strSelPK, EscapeSqlLiteral(strGrpChildName));
                string strSqlComParent = string.Format(strSelPK, EscapeSqlLiteral(strGrpParentName));
                System.Collections.ArrayList oLstPKChild = new System.Collections.ArrayList();
                System.Collections.ArrayList oLstPKParent = new System.Collections.ArrayList();
                System.Collections.ArrayList oLstNotIncluded = new System.Collections.ArrayList();
                DalteRia.SqlCursor sqlcur;
                if (this.Application.DataConnection.Execute(strSqlComChild, out sqlcur) == 0)
                {
                    while (sqlcur.Fetch() == 0)
                    {
                        oLstPKChild.Add(sqlcur.GetColumnValue(0));
                    }
                    sqlcur.Close();
                }
                if (this.Application.DataConnection.Execute(strSqlComParent, out sqlcur) == 0)
                {
                    while (sqlcur.Fetch() == 0)
                    {
                        oLstPKParent.Add(sqlcur.GetColumnValue(0));
                    }
                    sqlcur.Close();
                }
                int iPosCh;
                int iPosPa = 0;
                int iSelGrp = default(int);
                bool bOrderMismatch = false;
                // Parent key columns are compared by position. For parent [A,B] and child [B,A], A
                // is at 1 instead of 0, which is a mismatch.
                foreach (string strField in oLstPKParent)
                {
                    iPosCh = oLstPKChild.IndexOf(strField);
                    if (iPosCh == -1)
                    {
                        // A key column missing from the child key is reported only if the child
                        // table lacks the column, or if the lookup fails.
                        if (Application.DataConnection.Execute<int>(Application.GetAtomText("IS_COL_IN_GRP_TABLE", AtomType.SQLCOMMAND), SqlOptimization.OneExec, new { FldName = strField, GrpName = strGrpChildName }, ref iSelGrp) == 0)
                        {
                            if (iSelGrp == 0)
                            {
                                oLstNotIncluded.Add(strField);
                            }
                        }
                        else
                        {
                            oLstNotIncluded.Add(strField);
                        }
                    }
                    else if (iPosCh != iPosPa)
                    {
                        bOrderMismatch = true;
                    }
                    iPosPa++;
                }
                // Missing columns take precedence. The order warning is issued only when every key
                // column is present.
                if (oLstNotIncluded.Count > 0)
                {
                    string strNotInclCol = string.Empty;
                    foreach (string strField in oLstNotIncluded)
                    {
                        if (strNotInclCol != string.Empty)
                            strNotInclCol += ", ";
                        strNotInclCol += strField;
                    }
                    strWarnings += string.Format(HierarchyTranslator.ReplaceTagByDescription(Application.GetAtomText("WAR_PARENT_PK_COLS_NOT_IN_CHILD", AtomType.ErrorMessage), frmMain.UseOldHierarchy), strGrpChildName, strNotInclCol, strGrpParentName);
                }
                else if (bOrderMismatch)
                {
                    strWarnings += string.Format(HierarchyTranslator.ReplaceTagByDescription(Application.GetAtomText("WAR_PK_COLS_ORDER_MISMATCH", AtomType.ErrorMessage), frmMain.UseOldHierarchy), strGrpChildName, strGrpParentName);
                }
            }
        }

        /// <summary>
        /// Validates the instance options of the card group on the given line and adds
        /// an error to the application when they are not valid.
        /// </summary>
        /// <param name="iLineIndex">int number of line to verify.</param>
        /// <returns>bool</returns>
        public bool ValidateRowsetOptions(int iLineIndex)
        {
            bool bRet = true;
            string strError = null;
            // The error text comes from the overload below. This overload only adds it to
            // Application.Errors.
            bRet = ValidateRowsetOptions(iLineIndex, out strError);
            if (!bRet)
            {
                Application.Errors.Add(0, ErrorLevel.FATAL_ERROR, strError, rsRowsetTreeDefNode.fldGRPINSTOPT.FieldDef.Name, ObjType.otyRowsetDef, rsRowsetTreeDefNode.fldGRPINSTOPT.FieldDef);
            }
            return bRet;
        }

        /// <summary>
        /// Returns true if any undeleted line has ISPKBROKEN equal to 1. Null
        /// values are ignored.
        /// </summary>
        private bool IsRstContainBrokenKey()
        {
            RCRowsetTreeDefNode rs = rsRowsetTreeDefNode;
            bool bRet = false;
            if (rs != null)
            {
                for (int i = 0; i < rs.LineCount && !bRet; i++)
                {
                    if (rs.ThisLineState(i) != LineState.LineStateDeleted && !rs.fldISPKBROKEN.IsNull(i))
                    {
                        if (rs.fldISPKBROKEN.GetTypedValue(i) == 1)
                        {
                            bRet = true;
                        }
                    }
                }
            }
            return bRet;
        }
        public bool ValidateRowsetOptions(int iLineIndex, out string strError)
        {
            RepRowsetTree.RCnstOptionsE eConstOpt;
            RCRowsetTreeDefNode rs = rsRowsetTreeDefNode;
            bool bRet = true;
            strError = string.Empty;
            // A null GRPINSTOPT counts as valid.
            if (!rs.fldGRPINSTOPT.IsNull(iLineIndex))
            {
                eConstOpt = (RepRowsetTree.RCnstOptionsE)rs.fldGRPINSTOPT.GetValueAsInt(iLineIndex).Value;
                if (eConstOpt.HasFlag(RepRowsetTree.RCnstOptionsE.eSupportLineState) && !eConstOpt.HasFlag(RepRowsetTree.RCnstOptionsE.eSupportDBValues))
                {
                    strError = this.Application.GetAtomText("ERR_LINESTATE_REQUIRES_DBVALUES", AtomType.ErrorMessage);
                }
                else if (!eConstOpt.HasFlag(RepRowsetTree.RCnstOptionsE.eSupportDelLinesVisible))
                {
                    // Without eSupportDelLinesVisible, the card must use CARDOPT 2. A null CARDOPT
                    // fails the check.
                    if (rsRowsetTree.fldCARDOPT.IsNull() || rsRowsetTree.fldCARDOPT.ValueAsInt != 2)
                    {
                        strError = HierarchyTranslator.ReplaceTagByDescription(this.Application.GetAtomText("ERR_DELLINES_REQUIRED_NO_FULLOPTIMIZATION", AtomType.ErrorMessage), frmMain.UseOldHierarchy);
                    }
                    else if (IsRstContainBrokenKey())
                    {
                        strError = HierarchyTranslator.ReplaceTagByDescription(this.Application.GetAtomText("ERR_BROKENKEY_WITH_NO_DELLINES_VISIBLE", AtomType.ErrorMessage), frmMain.UseOldHierarchy);
                    }
                }
                // Only the first rule that fails is reported, because the checks are in an else
                // chain.
                if (!string.IsNullOrEmpty(strError))
                    bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// Makes sure that all parent tables primary key are included in the child table.
        /// </summary>
        /// <param name="iLineIndex">int number of line to verify.</param>
        /// <param name="strWarnings">string containing warnings to add.</param>
        /// <returns>bool</returns> 
        public bool IsParentKeyIncludedInChild(int iLineIndex, ref string strWarnings)
        {
            RCRowsetTreeDefNode rs = rsRowsetTreeDefNode;
            string strGrpName = rs.fldGRPNAME.GetValue(iLineIndex, false);
            string[] arrStrLine;
            string strLstParents = string.Empty;
            string strSelFieldNames;
            string strLstOfPKColumns = string.Empty;
            DalteRia.SqlCursor sqlcur;
            System.Collections.ArrayList oLstFieldNames = new System.Collections.ArrayList();
            bool bRet = false;
            arrStrLine = GetListOfParentNodes(iLineIndex);
            if (arrStrLine != null)
            {
                foreach (string strLine in arrStrLine)
                {
                    if (strLstParents != string.Empty)
                    {
                        strLstParents += " OR";
                    }
                    // Builds " GRPNAME = 'P1'  OR GRPNAME = 'P2' " for all ancestors, not only the
                    // direct parent.
                    strLstParents += " GRPNAME = '" + EscapeSqlLiteral(strLine) + "' ";
                }
                strSelFieldNames = this.Application.GetAtomText("SELECT_COMMON_FIELDS", DalteRia.AtomType.SQLCOMMAND);
                strSelFieldNames = string.Format(strSelFieldNames, "(" + strLstParents + ")", EscapeSqlLiteral(strGrpName));
                if (Application.DataConnection.Execute(strSelFieldNames, out sqlcur) == 0)
                {
                    string strState;
                    int iFieldState;
                    while (sqlcur.Fetch() == 0)
                    {
                        strState = sqlcur.GetColumnValue(1);
                        // An empty state counts as 0. Otherwise it is parsed as a bit mask, and
                        // the PrimaryKey bit is tested.
                        iFieldState = strState == null || strState == string.Empty ? 0 : int.Parse(strState);
                        if ((iFieldState & (int)RCRowsetField.FieldStateE.PrimaryKey) != 0)
                        {
                            // The same column can come from several ancestors, so duplicates are
                            // skipped.
                            if (!oLstFieldNames.Contains(sqlcur.GetColumnValue(0)))
                            {
                                oLstFieldNames.Add(sqlcur.GetColumnValue(0));
                            }
                        }
                    }
                    sqlcur.Close();
                }
                if (oLstFieldNames.Count > 0)
                {
                    foreach (string strFieldName in oLstFieldNames)
                    {
                        if (strLstOfPKColumns != string.Empty)
                        {
                            strLstOfPKColumns += ", ";
                        }
                        else
                        {
                            // The first name gets a leading space because it is appended directly
                            // after the formatted message.
                            strLstOfPKColumns += " ";
                        }
                        strLstOfPKColumns += strFieldName;
                    }
                    strWarnings += string.Format(HierarchyTranslator.ReplaceTagByDescription(Application.GetAtomText("WAR_PARENT_PK_IN_CHILD", AtomType.ErrorMessage), frmMain.UseOldHierarchy), strGrpName) + strLstOfPKColumns;
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Validate the passed node and its children nodes.
        /// </summary>
        /// <param name="node">TreeNode node to verify its children.</param>
        /// <param name="nodeParent">TreeNode parent to the current node</param>
        /// <param name="strWarnings">string containing warnings to add.</param>
        /// <returns>bool</returns> 
        public bool ValidateNodes(TreeNode node, TreeNode nodeParent, ref string strWarnings)
        {
            RCRowsetTreeDefNode rs = rsRowsetTreeDefNode;
            // Tree node Tags hold rowset bookmarks. A node whose Tag is not an IntPtr throws here.
            int iLineIndex = ((DalteRia.Rowset)rs).LineFromBookmark((IntPtr)node.Tag);
            int iLineParent;
            bool bValid = ValidateRowsetOptions(iLineIndex);
            // On the first invalid group, that node and its line are selected so the user sees it,
            // and its children are not validated.
            if (!bValid)
            {
                node.TreeView.SelectedNode = node;
                ((DalteRia.Rowset)rs).SelectLine(iLineIndex, false, true);
            }
            else
            {
                IsParentKeyIncludedInChild(iLineIndex, ref strWarnings);
                if (nodeParent != null)
                {
                    iLineParent = ((DalteRia.Rowset)rs).LineFromBookmark((IntPtr)nodeParent.Tag);
                    // Key order is not checked when the parent key is marked broken.
                    if (rs.fldISPKBROKEN.GetValue(iLineParent, false) != "1")
                    {
                        CheckParentTablePKInChildAndInOrder(iLineIndex, ref strWarnings);
                    }
                }
                foreach (TreeNode tnChildNode in node.Nodes)
                {
                    bValid = ValidateNodes(tnChildNode, node, ref strWarnings);
                    // Stops at the first invalid descendant, and the failure is passed up to the
                    // root.
                    if (!bValid)
                        break;
                }
            }
            // Only the root call (nodeParent null) adds the closing text, so it appears once.
            if (nodeParent == null && !string.IsNullOrEmpty(strWarnings))
            {
                strWarnings += Application.GetAtomText("txtCorrectBeforeRuntime", AtomType.Message);
            }
            return bValid;
        }

        /// <summary>
        /// Pass iParentLine -1 for a root group to skip the parent key order check.
        /// </summary>
        public string GetNodeWarnings(int iCurrentLine, int iParentLine)
        {
            RCRowsetTreeDefNode rs = rsRowsetTreeDefNode;
            string strWarnings = string.Empty;

            IsParentKeyIncludedInChild(iCurrentLine, ref strWarnings);
            if (iParentLine != -1 && rs.fldISPKBROKEN.GetValue(iParentLine, false) != "1")
            {
                CheckParentTablePKInChildAndInOrder(iCurrentLine, ref strWarnings);
            }
            return strWarnings;
        }
    }
}
