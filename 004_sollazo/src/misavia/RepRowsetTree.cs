/*
 * Handles a card whose groups are rows of the MODCARDGRP rowset, linked into a hierarchy by
 * CARDGRPID and FATHERCARDGRPID. Saving requires every non-deleted group to resolve to an existing
 * rowset. Deletion is refused while application macros of programs in range still reference the
 * card. From these rows the class builds a hidden dynamic RowsetTreeDef, one node per group, which
 * has to be released with DestroyDynamicRowsetTreeDef. Static helpers load a card and list card
 * names from the database. Tree-view checks walk the group hierarchy to check group options and to
 * warn about parent primary keys.
 */
using System;
using DalteRia;
using DalteRia.Toolkit.Window;
using System.Collections.Generic;
using System.Windows.Forms;
using misavia.Internal;


namespace misavia
{
    /// <summary>
    /// Description résumée de RepRowsetTree.
    /// </summary>
    [TypedInstanceClassAttribute("CARD", 200)]
    public class RepRowsetTree : BaseRepRowsetTree
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="pobj">pointeur objet</param>
        public RepRowsetTree(IntPtr pobj)
            : base(pobj)
        {
        }

        /// <summary>
        /// Accès au rowset racine qui a était typé par le code spécifique.
        /// </summary>
        public RCRowsetTree rsRowsetTree
        {
            get { return this.RootRowset as RCRowsetTree; }
        }

        /// <summary>
        /// Accès au rowset des groupes de cartes qui a était typé par le code spécifique.
        /// </summary>
        public RCRowsetTreeDefNode rsRowsetTreeDefNode
        {
            // Each call looks up the MODCARDGRP node again and returns the current rowset for it,
            // or null if that rowset is not an RCRowsetTreeDefNode.
            get { return GetCurrentRowset(RowsetTreeDef.FindNode("MODCARDGRP")) as RCRowsetTreeDefNode; }
        }

        /// <summary>
        /// Retourne si une carte n'est utilisé dans aucun programme.
        /// </summary>
        /// <returns></returns>
        bool DeleteRowsetTreeIntegrity()
        {
            bool bIs;
            string strWhere = string.Empty;
            CheckIntegrityUI checkIntegrity = new CheckIntegrityUI(this.Application.DataConnection);
            // Lists the programs in range for this card's system, section path and module. Each
            // entry is an array whose first three values fill the system, section and application
            // placeholders of the filter.
            List<String[]> lstPrograms = RepProgram.GetListOfRangePrograms(this.Application, rsRowsetTree.fldAPPSYSTNAME.Value , rsRowsetTree.fldSECTFULLPATH.Value , rsRowsetTree.fldMODNAME.Value );

            foreach (string[] program in lstPrograms)
            {
                // Apostrophes in each value are doubled before the value is placed in the SQL
                // text.
                string[] astrProgram = Array.ConvertAll<string, string>(program, EscapeSql);
                if (strWhere == string.Empty)
                {
                    // One parenthesised condition is built per program and joined with OR.
                    // CARDNAME stays a bind reference to the card row.
                    strWhere = string.Format("(APPSYSTNAME='{0}' AND SECTFULLPATH='{1}' AND APPNAME='{2}' AND CARDNAME=:MODCARD.CARDNAME)", astrProgram);
                }
                else
                {
                    strWhere += string.Format(" OR (APPSYSTNAME='{0}' AND SECTFULLPATH='{1}' AND APPNAME='{2}' AND CARDNAME=:MODCARD.CARDNAME)", astrProgram);
                }                    
            }
            // The using block disposes the integrity checker once the reference check returns.
            using (checkIntegrity)
            {
                bIs = checkIntegrity.IsRefencedBy(rsRowsetTree, "APPMACRO", strWhere, new string[] { "CARDNAME" }, new string[] { "APPSYSTNAME", "SECTFULLPATH", "APPNAME", "MACROUNIQUENAME" },
                                              HierarchyTranslator.ReplaceTagByDescription(this.Application.GetAtomText("txtIntegrityRowsetTree", AtomType.eAtomTypeText), frmMain.UseOldHierarchy), 
                                              HierarchyTranslator.ReplaceTagByDescription(this.Application.GetAtomText("txtIntegrityMacroUsedByRsTree", AtomType.eAtomTypeText), frmMain.UseOldHierarchy));
            }
            // The result is true when nothing references the card, so deletion may go ahead.
            return !bIs;

        }


        /// <summary>
        /// Vérifie l'intégrité de la table fille par rapport à la table mère.
        /// </summary>
        /// <returns></returns>
        bool SaveTreeRowsetIntegrity()
        {
            String strAppSystName;
            String strSectFullPath;
            String strModName;
            string strGroupName = String.Empty;
            int iCurrentLine;
            int iLineCount;
            bool bExist = true;

            // Lines are read in order until one group cannot be found. Deleted lines are skipped
            // but still move the loop forward.
            iLineCount = rsRowsetTreeDefNode.LineCount;
            if (iLineCount > 0)
            {
                iCurrentLine = 0;
                do
                {
                    if (rsRowsetTreeDefNode.ThisLineState(iCurrentLine) != LineState.eLineStateDeleted)
                    {
                        strGroupName = rsRowsetTreeDefNode.fldGRPNAME.GetValue(iCurrentLine, false);
                        // The out values are required by the FindRowset signature and are not used
                        // here.
                        bExist = RepRowset.FindRowset(this.Application, rsRowsetTree.fldAPPSYSTNAME.Value , rsRowsetTree.fldSECTFULLPATH.Value , rsRowsetTree.fldMODNAME.Value , strGroupName, out strAppSystName, out strSectFullPath, out strModName);
                    }
                    iCurrentLine++;
                } while (iCurrentLine < iLineCount && bExist);

                // When every line is deleted bExist stays true and no error is raised.
                if (!bExist)
                {
                    // The message names the group from the last line checked, which is the group
                    // that could not be found.
                    AddError(HierarchyTranslator.ReplaceTagByDescription(string.Format(this.Application.GetAtomText("ERR_CARD_GROUP_DOESNT_EXIST", AtomType.eAtomTypeError), strGroupName), frmMain.UseOldHierarchy));
                }
            }
            // With no lines at all the method returns true.
            return bExist;
        }

        /// <summary>
        /// Valide la sauvegarde
        /// </summary>
        /// <returns></returns>
        public override bool ValidateBeforeSave()
        {
            return SaveTreeRowsetIntegrity();
        }


        /// <summary>
        /// Valide la suppression
        /// </summary>
        /// <returns></returns>
        public override bool ValidateBeforeDelete()
        {
            return DeleteRowsetTreeIntegrity();
        }

        #region construction d'arbre de rowset


        /// <summary>
        /// One card group in the hierarchy. m_iLine is its line in MODCARDGRP, m_iID is its
        /// CARDGRPID, and m_lstChildren holds the groups whose father ID equals m_iID.
        /// </summary>
        private class NodeInfo
        {
            internal int m_iLine;
            internal int m_iID;
            internal List<NodeInfo> m_lstChildren;
            
            internal NodeInfo(int iLine, int iID)
            {
                this.m_iLine = iLine;
                this.m_iID = iID;
                this.m_lstChildren = new List<NodeInfo>();
            }
        }


        void LoadChildNodes(NodeInfo nfCurrent)
        {
            int iLineCount = this.rsRowsetTreeDefNode.LineCount;
            for (int i = 1; i < iLineCount; i++)
            {
                // Deleted lines are skipped. For example, with a root ID of 10, each non-deleted
                // line whose FATHERCARDGRPID is 10 becomes a child of the root.
                if (this.rsRowsetTreeDefNode.ThisLineState(i) != LineState.eLineStateDeleted &&
                    nfCurrent.m_iID == this.rsRowsetTreeDefNode.fldFATHERCARDGRPID.GetValueAsInt(i))
                {
                    nfCurrent.m_lstChildren.Add(new NodeInfo(i, this.rsRowsetTreeDefNode.fldCARDGRPID.GetValueAsInt(i)));
                }
            }

            // Children are collected first and recursed into afterwards, which builds the tree
            // depth first.
            foreach (NodeInfo node in nfCurrent.m_lstChildren)
            {
                LoadChildNodes(node);
            }
        }


        /// <summary>
        /// Options constructeur du rowset tree def
        /// </summary>
        enum RCnstOptionsE
        {
            /// <summary>
            /// Bit flags read from GRPINSTOPT, for example 3 means line state plus database values.
            /// </summary>
            eSupportLineState = 1,
            eSupportDBValues = 2,
            eSupportMEMEvents = 4,
            eSupportDelLinesVisible = 8,
        }

        /// <summary>
        /// Optimisation du rowset tree def
        /// </summary>
        enum RowsetTreeDefOptimizationE
        {
            /// <summary>
            /// Compared with the card's CARDOPT value. Only eAll (2) allows visible deleted lines.
            /// </summary>
            eDisabled = 0,
            eLeafs = 1,
            eAll = 2
        }

        /// <summary>
        /// Construit la sructure spécifique des choix élémentaire du choix en cascade.
        /// </summary>
        /// <param name="bSpice">Ajoute les informations de spicing des commandes</param>
        /// <param name="bAllInfo">Inclut toutes les informations des groupes</param>
        /// <returns> Le RowsetTreeDef construit</returns>
        public RowsetTreeDef BuildDynamicRowsetTreeDef(bool bSpice, bool bAllInfo)
        {
            RowsetTreeDef rstdDynamicNodes;
            NodeInfo nfRoot = new NodeInfo(0, rsRowsetTreeDefNode.fldCARDGRPID.GetValueAsInt(0));
            LoadChildNodes(nfRoot);

            // The attribute records the line count, deleted lines included.
            // DestroyDynamicRowsetTreeDef depends on it to find every group def named after a
            // line.
            rstdDynamicNodes = Application.RowsetTreeDefs.Add("$HIDE_DYNCRD");
            rstdDynamicNodes.Attributes.Add("NumberOfCardGroups", rsRowsetTreeDefNode.LineCount.ToString());

            // If any node fails, everything built so far is released and the ref variable becomes
            // null, so the caller gets null.
            if (!CreateRowsetTreeDefNode(nfRoot, rstdDynamicNodes.Nodes, bSpice, bAllInfo))
            {
                DestroyDynamicRowsetTreeDef(ref rstdDynamicNodes);
            }

            return rstdDynamicNodes;
        }



        /// <summary>
        /// Construit l'arbornecense du rowset tree
        /// </summary>
        /// <param name="nfCurrent">Node courant</param>
        /// <param name="nodes">Racine</param>
        /// <param name="bSpice">Ajoute les informations de spicing des commandes</param>
        /// <param name="bAllInfo">Inclut toutes les informations des groupes</param>
        unsafe bool CreateRowsetTreeDefNode(NodeInfo nfCurrent, RowsetTreeDefNodes nodes, bool bSpice, bool bAllInfo)
        {
            
            string strGrpName;
            string strSpice;
            string strIsPKBroken;

            RowsetDef rowsetDef;
            RowsetTreeDefNode nodeCardGroup;

            bool bRetVal = true;
            // The group name, the DML spicing text and the broken-primary-key flag come from this
            // node's line.
            strGrpName = this.rsRowsetTreeDefNode.fldGRPNAME.GetValue(nfCurrent.m_iLine, false);
            strSpice = this.rsRowsetTreeDefNode.fldDMLCMD.GetValue(nfCurrent.m_iLine, false);
            strIsPKBroken = this.rsRowsetTreeDefNode.fldISPKBROKEN.GetValue(nfCurrent.m_iLine, false);

            // The card rowset is loaded from the card's own system, section and module and is
            // disposed when the block ends.
            using (RepRowset rsCard = RepRowset.Load(this.Application, rsRowsetTree.fldAPPSYSTNAME.Value, rsRowsetTree.fldSECTFULLPATH.Value, rsRowsetTree.fldMODNAME.Value, strGrpName))
            {


                // Naming the def after the line number, for example "$HIDE_DYNGRP_3", is what lets
                // DestroyDynamicRowsetTreeDef find it again.
                rowsetDef = rsCard.BuildDynamicRowsetDef("$HIDE_DYNGRP_" + nfCurrent.m_iLine, true, bAllInfo);

                if (rowsetDef != null)
                {
                    nodeCardGroup = nodes.Add(rowsetDef);
                    // Only the string "1" marks the primary key as broken.
                    nodeCardGroup.IsPrimaryKeyBroken = (strIsPKBroken == "1");

                    // The line number is stored so that GetLineNumOfDynamicNode can map the node
                    // back to its MODCARDGRP row.
                    nodeCardGroup.Attributes.Add("LineNumber", nfCurrent.m_iLine.ToString());

                    if (bSpice)
                    {
                        //Ajout spicing commande
                        SCStudioHelper.ParseCardGroupSpicingInfoF((void*)nodeCardGroup.Handle, strSpice);
                    }

                    // Children are attached under this node. The first child that fails stops the
                    // loop and makes this node fail too.
                    foreach (NodeInfo nodeChild in nfCurrent.m_lstChildren)
                    {
                        if (!CreateRowsetTreeDefNode(nodeChild, nodeCardGroup.Nodes, bSpice, bAllInfo))
                        {
                            bRetVal = false;
                            break;
                        }
                    }
                }
                else
                {
                    // A null rowset def makes the whole build fail.
                    bRetVal = false;
                }
            }
            return bRetVal;


        }

        /// <summary>
        /// Permet d'obtenir le numéro de ligne d'un node dynamique créé par BuildDynamicRowsetTreeDef
        /// </summary>
        /// <param name="node">Le node</param>
        /// <returns>Le numéro de ligne du node ou -1 si node null</returns>
        public int GetLineNumOfDynamicNode(RowsetTreeDefNode node)
        {
            // Returns -1 for a null node, a missing LineNumber attribute or a value that is not an
            // integer.
            int iLine = -1;
            if (node != null)
            {
                DalteRia.Attribute actant = node.Attributes["LineNumber"];
                if (actant == null || !int.TryParse(actant.Value, out iLine))
                {
                    // TryParse sets iLine to 0 when it fails, so the value is set back to -1
                    // explicitly.
                    iLine = -1;
                }
            }
            return iLine;

        }

        /// <summary>
        /// Detruit un RowsetTreeDef nodes dynamiques créé par BuildDynamicRowsetTreeDef
        /// </summary>
        /// <param name="rstd">Le RowsetTreeDef à détruire</param>
        public static void DestroyDynamicRowsetTreeDef(ref RowsetTreeDef rstd)
        {
            // Nothing is disposed when the NumberOfCardGroups attribute is missing or cannot be
            // parsed.
            if (rstd != null)
            {
                DalteRia.Application app = rstd.Application;
                DalteRia.Attribute atNumberOfCardGroups = rstd.Attributes["NumberOfCardGroups"];
                int iNbOfCardGroup;

                if (atNumberOfCardGroups != null && int.TryParse(atNumberOfCardGroups.Value, out iNbOfCardGroup))
                {
                    // The def is disposed first and the caller's reference cleared. The loop below
                    // then uses the app captured earlier.
                    rstd.Dispose();
                    rstd = null;
                    // Group defs are named by line number, so every line from 0 to count-1 is
                    // tried and lines that have no def are skipped.
                    for (int i = 0; i < iNbOfCardGroup; i++)
                    {
                        RowsetDef rowsetDef = app.RowsetDefs["$HIDE_DYNGRP_" + i.ToString()];
                        if (rowsetDef != null)
                        {
                            rowsetDef.Dispose();
                        }
                    }
                }
            }
        }

        #endregion


        #region Méthodes statique (chargement, recherche, ...)

        /// <summary>
        /// Double les apostrophes d'une valeur insérée dans une requête SQL.
        /// </summary>
        /// <param name="strValue">Valeur à protéger</param>
        /// <returns>La valeur protégée, ou null si la valeur est null</returns>
        private static string EscapeSql(string strValue)
        {
            // Doubling apostrophes turns O'Neil into O''Neil.
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Charge le rowset tree
        /// </summary>
        /// <param name="app">Application MisaVia</param>
        /// <param name="strAppSystName">Composante du rowset tree à charger</param>
        /// <param name="strSectFullPath">Chemin d'accès du rowset tree à charger</param>
        /// <param name="strModName">Module du rowset tree à charger</param>
        /// <param name="strRowsetTreeName">Nom du rowset  tree à charger</param>
        /// <returns>Le rowset tree chargé</returns>
        public static RepRowsetTree Load(DalteRia.Application app, string strAppSystName, string strSectFullPath, string strModName, string strRowsetTreeName)
        {
            // Returns null when the card is not found, when building the SQL command fails or when
            // no blank line can be added.
            RepRowsetTree rtRowsetTree = null;

            // The out values overwrite the input parameters with the location where the card was
            // actually found, and the blank line is filled from that location.
            if (FindRowsetTree(app, strAppSystName, strSectFullPath, strModName, strRowsetTreeName,
                               out strAppSystName, out strSectFullPath, out strModName))
            {
                rtRowsetTree = Create(app);
                if (rtRowsetTree.RowsetTreeDef.BuildSqlCommand() == 0)
                {
                    RCRowsetTree rsRowsetTree = rtRowsetTree.rsRowsetTree;
                    // The blank line supplies the values bound by the :MODCARD.* parameters in the
                    // WHERE clause below.
                    if (rsRowsetTree.AddBlankLine() == 0)
                    {
                        rsRowsetTree.fldAPPSYSTNAME.Value = strAppSystName;
                        rsRowsetTree.fldSECTFULLPATH.Value = strSectFullPath;
                        rsRowsetTree.fldMODNAME.Value = strModName;
                        rsRowsetTree.fldCARDNAME.Value = strRowsetTreeName;
                        string strWhere = " WHERE APPSYSTNAME = :MODCARD.APPSYSTNAME AND SECTFULLPATH = :MODCARD.SECTFULLPATH AND MODNAME = :MODCARD.MODNAME AND CARDNAME = :MODCARD.CARDNAME";
                        rtRowsetTree.RowsetTreeDef.Nodes[0].SetSelectSqlWhere(strWhere);
                        if (rtRowsetTree.ReadFromDb(false) != 0)
                        {
                            // A read failure is reported as an exception rather than a null
                            // result.
                            throw new ApplicationException("Cannot read the definition for RowsetTree: " + strRowsetTreeName);
                        }
                    }
                }
            }
            return rtRowsetTree;
        }

        /// <summary>
        /// Cherche si un rowset tree existe en fonction des paramètres passés et retourne les paramètres de la composante réel où se trouve l'objet trouvé.
        /// </summary>
        /// <param name="app">Application MisaVia</param>
        /// <param name="strCurrentAppSystName">Composante du rowset tree recherché</param>
        /// <param name="strCurrentSectFullPath">Chemin d'accès du rowset tree recherché</param>
        /// <param name="strCurrentModName">Module du rowset tree recherché</param>
        /// <param name="strRowsetTreeName">Nom du rowset tree recherché</param>
        /// <param name="strRealAppSystName">Composante d'appartenance réel du rowset tree recherché</param>
        /// <param name="strRealSectFullPath">Chemin d'accès réel du rowset tree recherché</param>
        /// <param name="strRealModName">Module du rowset tree recherché</param>
        /// <returns>Retourne true si l'objet à été trouvé, sinon false</returns>
        public static bool FindRowsetTree(DalteRia.Application app, string strCurrentAppSystName, string strCurrentSectFullPath, string strCurrentModName, string strRowsetTreeName, out string strRealAppSystName, out string strRealSectFullPath, out string strRealModName)
        {
            // The card-name clause is appended to the component search on the MODCARD table.
            return SCUtil.FindComponent(app, strCurrentAppSystName, strCurrentSectFullPath, strCurrentModName, String.Format(" AND MODCARD.CARDNAME='{0}'", EscapeSql(strRowsetTreeName)),
                                        "MODCARD", out strRealAppSystName, out strRealSectFullPath, out strRealModName);
        }

        /// <summary>
        /// Construit la chaîne de nom des rowset tree en fonction de leurs origines
        /// </summary>
        /// <param name="strSystName">Composante source</param>
        /// <param name="strSectFullPath">Chemin d'accès source</param>
        /// <param name="strModName">Module source</param>
        /// <returns>Chaîne de noms</returns>
        private static ChoiceList BuildModuleRowsetTreeNameChoiceLst(DalteRia.Application app, string strSystName, string strSectFullPath, string strModName)
        {
            ChoiceList choiceLst = app.CreateChoiceList(ChoiceType.eChoiceTypeQry);
            // The query template gets the system, section and module in that order.
            choiceLst.BuildFromDb(app.Tool.FormatMessage(app.GetAtomText("SELECT_CARDNAME", AtomType.eAtomTypeDMLQuery), strSystName, strSectFullPath, strModName));
            return choiceLst;
        }

        /// <summary>
        /// Construit la chaîne de nom des rowset tree en fonction de leurs origines
        /// </summary>
        /// <param name="strSystName">Composante source</param>
        /// <param name="strSectFullPath">Chemin d'accès source</param>
        /// <param name="strModName">Module source</param>
        /// <returns>Chaîne de noms</returns>
        public static string BuildRowsetTreeNameChoiceLst(DalteRia.Application app, string strSystName, string strSectFullPath, string strModName)
        {
            String strSqlQuery = String.Empty;
            String strWhereClause = String.Empty;
            String strChoiceList = String.Empty;
            SqlCommand sqlCmd = null;
            SqlCursor sqlCrs;
            ChoiceList choiceList;
            ChoiceList childList = app.CreateChoiceList(ChoiceType.eChoiceTypeQry);
            ChoiceList sectList = app.CreateChoiceList(ChoiceType.eChoiceTypeQry);

            // When system, section and module are all empty, no query runs and an empty string is
            // returned.
            if (strSystName != String.Empty || strSectFullPath != String.Empty || strModName != String.Empty)
            {
                //On ajoute d'abord les rowset trees des modules d'inclusion
                strSqlQuery = app.GetAtomText("SELECT_INC_MODULES", AtomType.eAtomTypeDMLQuery);
                using (sqlCmd = app.DataConnection.SqlCommands.Open(strSqlQuery, SqlOptimization.SqlOptDefaultSql))
                {
                    #region parse les module d'inclusion
                    // The first query lists the include modules of the given module. Each
                    // resulting module adds its card names to the list.
                    sqlCmd.SetParameterValue("APPSYSTNAME", strSystName);
                    sqlCmd.SetParameterValue("SECTFULLPATH", strSectFullPath);
                    sqlCmd.SetParameterValue("MODNAME", strModName);

                    sqlCmd.Execute(out sqlCrs);
                    using (sqlCrs)
                    {
                        while (sqlCrs.Next() == 0)
                        {
                            choiceList = BuildModuleRowsetTreeNameChoiceLst(app, sqlCrs.GetColumnValue(0), sqlCrs.GetColumnValue(1), sqlCrs.GetColumnValue(2));
                            sectList.MergeFrom(MergeType.eMergeTypeInsert, choiceList);
                            
                        }
                    }
                    #endregion
                }
                // The command and cursor were disposed by their using blocks, and the variables
                // are cleared before they are used again.
                sqlCmd = null;
                sqlCrs = null;

                //On ajoute ensuite les rowset trees du module courant
                strSqlQuery = app.GetAtomText("SELECT_MODULES", AtomType.eAtomTypeDMLQuery);

                // The ancestor sections of the path are gathered into childList. For two ancestors
                // X and Y, the clause becomes " SECTFULLPATH = 'X' OR SECTFULLPATH = 'Y'".
                SCUtil.BuildAncestorSectionListv(strSectFullPath, childList);
                for (int i = 0; i < childList.Count; i++)
                {
                    if (strWhereClause != string.Empty)
                    {
                        strWhereClause += " OR";
                    }
                    strWhereClause += " SECTFULLPATH = '" + EscapeSql(childList.GetCode(i).Trim()) + "'";
                }

                // The OR clause fills the placeholder in the SELECT_MODULES query.
                strSqlQuery = app.Tool.FormatMessage(strSqlQuery, strWhereClause);


                using (sqlCmd = app.DataConnection.SqlCommands.Open(strSqlQuery, SqlOptimization.SqlOptDefaultSql))
                {
                    sqlCmd.SetParameterValue("APPSYSTNAME", strSystName);
                    sqlCmd.SetParameterValue("MODNAME", strModName);

                    sqlCmd.Execute(out sqlCrs);
                    using (sqlCrs)
                    {
                        while (sqlCrs.Next() == 0)
                        {
                            choiceList = BuildModuleRowsetTreeNameChoiceLst(app, sqlCrs.GetColumnValue(0), sqlCrs.GetColumnValue(1), sqlCrs.GetColumnValue(2));
                            sectList.MergeFrom(MergeType.eMergeTypeInsert, choiceList);
                        }
                    }
                }

                // The merged names from the include modules and the ancestor sections are sorted
                // by name before the list string is read.
                sectList.Sort(ChoiceSortBy.eChoiceSortByName, true);
                strChoiceList = sectList.List;
            }
            return strChoiceList;
        }
        #endregion


        #region Vérification des parents



        /// <summary>
        /// Obtient la liste des parents dans l'ordre du plus ancien au plus jeune sans inclure le courant
        /// </summary>
        /// <returns>
        /// Un tableau de string contenant les parents ou null si pas de parents.
        /// </returns>
        private string[] GetListOfParentNodes(int iLineIndex)
        {

            RCRowsetTreeDefNode rs = rsRowsetTreeDefNode;
            string[] astrParents = null;
            System.Collections.ArrayList alstParents = null;
            string strCurrentID;
            int iLineCount = rs.LineCount;

            // With one line or none there can be no parent, so null is returned.
            if (iLineCount > 1)
            {
                alstParents = new System.Collections.ArrayList();
                DalteRia.Field fldGrpName = rs.fldGRPNAME;
                DalteRia.Field fldCardGrpID = rs.fldCARDGRPID;
                DalteRia.Field fldFatherCardGrpId = rs.fldFATHERCARDGRPID;

                strCurrentID = fldFatherCardGrpId.GetValue(iLineIndex, false);
                // Father IDs are followed upward until ID "0" is reached or an ID matches no line.
                // Each ancestor is inserted at the front. For example, if the father is 5, ID 5 is
                // G2 with father 3, and ID 3 is G1 with father 0, the result is [G1, G2].
                while (strCurrentID != "0")
                {
                    bool b = false;
                    for (int i = 0; i < iLineCount; i++)
                    {
                        if (fldCardGrpID.GetValue(i, false) == strCurrentID)
                        {
                            strCurrentID = fldFatherCardGrpId.GetValue(i, false);
                            alstParents.Insert(0, fldGrpName.GetValue(i, false));
                            b = true;
                            break;
                        }
                    }
                    if (!b)
                    {
                        strCurrentID = "0";
                    }
                }
                if (alstParents.Count > 0)
                {
                    astrParents = (string[])alstParents.ToArray(typeof(string));
                }
            }
            return astrParents;
        }

        /// <summary>
        /// Verifie que les colonnes de clé primaire du parent soit aussi
        /// dans la table courante
        /// </summary>
        /// <param name="iLineIndex"></param>
        private void CheckParentTablePKInChildAndInOrder(int iLineIndex, ref string strWarnings)
        {

            RCRowsetTreeDefNode rsCurrent = rsRowsetTreeDefNode;
            string[] astrParents = GetListOfParentNodes(iLineIndex);
            if (astrParents != null)
            {
                string tmpBm = String.Empty;
                System.Collections.ArrayList alstChildPKCol = new System.Collections.ArrayList();
                System.Collections.ArrayList alstParentPKCol = new System.Collections.ArrayList();
                System.Collections.ArrayList alstMissingCol = new System.Collections.ArrayList();
                DalteRia.SqlCursor sqlCrs;
                string strCurGroupName = rsCurrent.fldGRPNAME.GetValue(iLineIndex, false);
                // The immediate parent is the last entry of the ancestor list.
                string strParentGroupName = astrParents[astrParents.Length - 1];
                string strSql = this.Application.GetAtomText("SELECT_GROUP_PK_COLS", AtomType.eAtomTypeDMLQuery);
                string strSqlCurrent = String.Format(strSql, EscapeSql(strCurGroupName));
                string strSqlParent = String.Format(strSql, EscapeSql(strParentGroupName));

                #region Fetche les pk de chaque rowset
                // The same primary-key query is run for the child and for the parent. If a query
                // fails, that list stays empty.
                if (this.Application.DataConnection.Execute(strSqlCurrent, out sqlCrs) == 0)
                {
                    while (sqlCrs.Next() == 0)
                    {
                        alstChildPKCol.Add(sqlCrs.GetColumnValue(0));
                    }
                    sqlCrs.Close();
                }
                if (this.Application.DataConnection.Execute(strSqlParent, out sqlCrs) == 0)
                {
                    while (sqlCrs.Next() == 0)
                    {
                        alstParentPKCol.Add(sqlCrs.GetColumnValue(0));
                    }
                    sqlCrs.Close();
                }
                #endregion

                #region Vérifie que le parent soit présent dans l'enfant et en même ordre
                int iCurrentInParentIndex = 0;
                bool bMisOrder = false;
                // Each parent column must appear in the child at the same position. With parent
                // [A,B] and child [B,A,C], A is found at index 1 instead of 0, which marks the
                // order as wrong.
                foreach (String strCol in alstParentPKCol)
                {
                    int iIndexInChildCols = alstChildPKCol.IndexOf(strCol);

                    if (iIndexInChildCols == -1)
                    {
                        alstMissingCol.Add(strCol);
                    }
                    else if (iIndexInChildCols != iCurrentInParentIndex)
                    {
                        bMisOrder = true;
                    }
                    iCurrentInParentIndex++;
                }
                #endregion

                #region Construit et renvoi les avertissements
                //S'il y a des colonnes manquantes renvoi l'avertissement complet
                if (alstMissingCol.Count > 0)
                {
                    foreach (String strCol in alstMissingCol)
                    {
                        if (tmpBm != String.Empty)
                        {
                            tmpBm += ", ";
                        }
                        tmpBm += strCol;
                    }
                    strWarnings += String.Format(HierarchyTranslator.ReplaceTagByDescription(this.Application.GetAtomText("WAR_PARENT_PK_COLS_NOT_IN_CHILD", AtomType.eAtomTypeError), frmMain.UseOldHierarchy),
                                                strCurGroupName, tmpBm, strParentGroupName);
                }
                else if (bMisOrder)
                {
                    strWarnings += String.Format(HierarchyTranslator.ReplaceTagByDescription(this.Application.GetAtomText("WAR_PK_COLS_ORDER_MISMATCH", AtomType.eAtomTypeError), frmMain.UseOldHierarchy),
                                                strCurGroupName, strParentGroupName);
                }
                #endregion
            }
        }


        /// <summary>
        /// Valide les options de la ligne courante du RowsetTreeDef
        /// </summary>
        /// <param name="iLineIndex">Index de la ligne courante</param>
        /// <returns>Avertissements</returns>
        public bool ValidateRowsetOptions(int iLineIndex)
        {
            bool bOk = true;
            String strError = null;
            bOk = ValidateRowsetOptions(iLineIndex, out strError);
            if (!bOk)
            {
                // The error is attached to the GRPINSTOPT field definition.
                this.Application.Errors.Add(0, ErrorLevel.eErrorLevelError, strError, rsRowsetTreeDefNode.fldGRPINSTOPT.FieldDef.Name, ObjType.eObjTypeFieldDef, rsRowsetTreeDefNode.fldGRPINSTOPT.FieldDef);
            }
            return bOk;

        }

        /// <summary>
        /// Valide les options de la ligne courante du RowsetTreeDef
        /// </summary>
        /// <param name="iLineIndex">Index de la ligne courante</param>
        /// <returns>Avertissements</returns>
        public bool ValidateRowsetOptions(int iLineIndex, out String strError)
        {
            bool bOk = true;
            RCRowsetTreeDefNode rsCurrent;

            rsCurrent = rsRowsetTreeDefNode;
            strError = String.Empty;
            // A null option value is always accepted.
            if (!rsCurrent.fldGRPINSTOPT.IsNull(iLineIndex))
            {
                int iGrpInstOpt = rsCurrent.fldGRPINSTOPT.GetValueAsInt(iLineIndex);

                // Line state (1) requires database values (2). A value of 1 fails and 3 passes.
                if (((iGrpInstOpt & (int)RCnstOptionsE.eSupportLineState) != 0) && ((iGrpInstOpt & (int)RCnstOptionsE.eSupportDBValues) == 0))
                {
                    strError = this.Application.GetAtomText("ERR_LINESTATE_REQUIRES_DBVALUES", AtomType.eAtomTypeError);
                }
                else if (((iGrpInstOpt & (int)RCnstOptionsE.eSupportDelLinesVisible) != 0) && (this.rsRowsetTree.fldCARDOPT.IsNull() || this.rsRowsetTree.fldCARDOPT.ValueAsInt != (int)RowsetTreeDefOptimizationE.eAll))
                {
                    strError = HierarchyTranslator.ReplaceTagByDescription(this.Application.GetAtomText("ERR_DELLINES_REQUIRES_FULLOPTIMIZATION", AtomType.eAtomTypeError), frmMain.UseOldHierarchy);
                }
                if (!string.IsNullOrEmpty(strError))
                {
                    bOk = false;
                }
            }
            return bOk;
        }


        /// <summary>
        /// Warns when primary-key fields of any ancestor group also occur in this group. It returns
        /// true only when such a warning was appended.
        /// </summary>
        public bool IsParentKeyIncludedInChild(int iLineIndex, ref string strWarnings)
        {
            string[] astrParents = GetListOfParentNodes(iLineIndex);
            string strSql;
            string strWhere = string.Empty;
            string strFields = string.Empty;
            String strFieldState;
            DalteRia.SqlCursor sqlCrs;
            System.Collections.ArrayList alstParentPkFields = new System.Collections.ArrayList();
            bool bRetVal = false;

            if (astrParents != null)
            {
                RCRowsetField.FieldStateE enumDefState;
                string strCurrentGroupName = rsRowsetTreeDefNode.fldGRPNAME.GetValue(iLineIndex, false);

                foreach (String strLine in astrParents)
                {
                    if (strWhere != string.Empty)
                    {
                        strWhere += " OR";
                    }
                    // One OR condition is added per ancestor group name.
                    strWhere += " GRPNAME = '" + EscapeSql(strLine) + "' ";
                }

                strSql = this.Application.GetAtomText("SELECT_COMMON_FIELDS", AtomType.eAtomTypeDMLQuery);
                strSql = String.Format(strSql, strWhere, EscapeSql(strCurrentGroupName));

                if (this.Application.DataConnection.Execute(strSql, out sqlCrs) == 0)
                {
                    while (sqlCrs.Next() == 0)
                    {
                        strFieldState = sqlCrs.GetColumnValue(1);
                        // Column 1 holds the field state flags. A null or empty state counts as 0,
                        // meaning no flags.
                        enumDefState = strFieldState == null ? 0 : strFieldState == string.Empty ? 0 : (RCRowsetField.FieldStateE)int.Parse(strFieldState);

                        // The primary-key field names are collected without duplicates.
                        if ((enumDefState & RCRowsetField.FieldStateE.PrimaryKey) != 0 && !alstParentPkFields.Contains(sqlCrs.GetColumnValue(0)))
                        {
                            alstParentPkFields.Add(sqlCrs.GetColumnValue(0));
                        }
                    }
                    sqlCrs.Close();
                }

                if (alstParentPkFields.Count > 0)
                {
                    foreach (string strPKField in alstParentPkFields)
                    {
                        if (strFields != string.Empty)
                        {
                            // The first name gets a leading space and later names get ", ", so the
                            // fields X and Y produce " X, Y".
                            strFields += ", ";
                        }
                        else
                        {
                            strFields += " ";
                        }
                        strFields += strPKField;
                    }
                    strWarnings += String.Format(HierarchyTranslator.ReplaceTagByDescription(this.Application.GetAtomText("WAR_PARENT_PK_IN_CHILD", AtomType.eAtomTypeError), frmMain.UseOldHierarchy), strCurrentGroupName) + strFields;
                    bRetVal = true;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Checks a tree-view node and its subtree depth first. Each node's Tag must hold the
        /// bookmark of its MODCARDGRP line. Warnings build up in strWarnings, and the return value
        /// is false at the first node whose options are invalid.
        /// </summary>
        public bool ValidateNodes(TreeNode node, TreeNode nodeParent, ref string strWarnings)
        {
            RCRowsetTreeDefNode rsRowsetTreeDef = rsRowsetTreeDefNode;
            int iCurrentLine = rsRowsetTreeDef.LineFromBookmark(((IntPtr)node.Tag));
            //si le courant est cassé la validation ne sert plus a rien
            bool ok = ValidateRowsetOptions(iCurrentLine);


            if (ok)
            {
                IsParentKeyIncludedInChild(iCurrentLine, ref strWarnings);

                if (nodeParent != null)
                {
                    // The parent's primary-key check is skipped when the parent line is marked as
                    // broken ("1").
                    int iParentLine = rsRowsetTreeDef.LineFromBookmark(((IntPtr)nodeParent.Tag));


                    //si le parent n'est pas un pk cassée, on vérifie l'inclusion de ses colonnes primaires dans le child
                    if (rsRowsetTreeDef.fldISPKBROKEN.GetValue(iParentLine, false) != "1")
                    {
                        CheckParentTablePKInChildAndInOrder(iCurrentLine, ref strWarnings);
                    }
                }

                foreach (TreeNode nodeChild in node.Nodes)
                {
                    // The first child that fails stops the walk, and the failure passes up to the
                    // caller.
                    ok = ValidateNodes(nodeChild, node, ref strWarnings);
                    if (!ok)
                    {
                        break;
                    }
                }
            }
            else
            {
                // The failing node is selected in the tree view and its line in the rowset, so the
                // user can see which group is wrong.
                node.TreeView.SelectedNode = node;
                rsRowsetTreeDef.SelectLine(iCurrentLine, false, true);
            }

            // Only the outermost call, where nodeParent is null, appends the closing text, so it
            // appears once.
            if (nodeParent == null && !string.IsNullOrEmpty(strWarnings))
            {
                strWarnings += this.Application.GetAtomText("txtCorrectBeforeRuntime", AtomType.eAtomTypeText);
            }

            return ok;
        }

        /// <summary>
        /// Collects the same warnings as ValidateNodes for one line, without checking options and
        /// without walking children. A parent line of -1 means the line has no parent.
        /// </summary>
        public string  GetNodeWarnings(int iCurrentLine, int iParentLine)
        {
            RCRowsetTreeDefNode rsRowsetTreeDef = rsRowsetTreeDefNode;
            string strWarnings = string.Empty;
            
            IsParentKeyIncludedInChild(iCurrentLine, ref strWarnings);

            if (iParentLine != -1)
            {
               
                //si le parent n'est pas un pk cassée, on vérifie l'inclusion de ses colonnes primaires dans le child
                if (rsRowsetTreeDef.fldISPKBROKEN.GetValue(iParentLine, false) != "1")
                {
                    CheckParentTablePKInChildAndInOrder(iCurrentLine, ref strWarnings);
                }

                
            }

            return strWarnings;
        }  
        #endregion
    }
}
