/*
 * Builds the box for a rowset tree node: the header shows the real rowset name, and each field of
 * the node's rowset becomes a row whose Tag carries AttributeE flags. Database-linked fields are
 * checked through the database driver and flagged InError when the column is missing or has
 * another physical name. They are also flagged when the column is not nullable and the field
 * options have none of the bits in 0x81C00. Other fields are marked Computed or Join from the
 * group information parsed from the rowset name. Init must run before any instance is created,
 * because the tooltips are built from the translated format strings it stores.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace misavia.ShowRowsetTree
{
    public class PanelItemRowsetTreeDefNode : PanelItem
    {
        /// <summary>
        /// Translated format strings shared by all instances and set by Init. m_strTooltip takes
        /// the field name, type text, column name and physical column name as arguments 0 to 3.
        /// </summary>
        static internal string m_strTooltip;
        static internal string m_strExpression;
        static internal string m_strReqError;
        static internal string m_strPhysError;
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="itemFather">Father item or <b>null</b> in case of root item</param>    
        /// <param name="node">DalteRia RowsetTreeDefNode parameters</param>
        /// <param name="oDDAccessRep">DDAccess on REPOSITORY</param>
        /// <param name="oDDAccessDB">DDAccess on Database</param>
        public PanelItemRowsetTreeDefNode(PanelItemRowsetTreeDefNode itemFather, DalteRia.RowsetTreeDefNode node, DalteRia.DDAccess oDDAccessRep, DalteRia.DDAccess oDDAccessDB, string strWarnings)
            : base(itemFather, node, RepRowset.GetRealRowsetName(node.RowsetDef), DisplayPanel.ItemTypeE.RowsetTreeDefNode, strWarnings)
        {
            // Rows are filled before the height is computed, since the height depends on the row
            // count.
            FillField(oDDAccessRep, oDDAccessDB);
            Height = this.ComputeHeight();
        }
        internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
        {
            m_strTooltip = translator.GetItemText("Tooltip", "Text");
            m_strExpression = translator.GetItemText("Expression", "Text");
            m_strReqError = translator.GetItemText("ReqError", "Text");
            m_strPhysError = translator.GetItemText("PhysError", "Text");
        }
        /// <summary>
        /// Feed the datas in the display control associated to ListView for Fields: Attribut component
        /// </summary>
        /// <param name="oDDAccessRep">DDAccess on REPOSITORY</param>
        /// <param name="oDDAccessDB">DDAccess on Database</param>
        private void FillField(DalteRia.DDAccess oDDAccessRep, DalteRia.DDAccess oDDAccessDB)
        {
            ListViewItem lvi;
            // Type descriptions used in tooltips. Any failure reading them leaves the string
            // empty, so no regex matches and no tooltips are set.
            string       strTypes = "";
            try
            {
                strTypes = DalteRia.Application.GetApplication().GetAtomText("QUTYPE", DalteRia.AtomType.THEMES);
            }
            catch
            {
            }

            Regex rgTheme;
            Match match;
            foreach (DalteRia.FieldDef oField in m_node.RowsetDef.FieldDefs)
            {
                string strSqlExpr = string.Empty;
                bool bColExists = true;
                bool bRequiredIncompatible = false;

                lvi = Items.Add(oField.Name);
                lvi.Name = oField.Name;
                // Every row starts with a Tag of 0, so the flag tests in PanelItem never see null;
                // PrimaryKey then replaces it.
                lvi.Tag = (int)0;
                if (oField.IsPrimaryKey)
                {
                    lvi.Tag = AttributeE.PrimaryKey;
                }
                if (oField.IsDatabaseLinked)
                {
                    lvi.Tag = (PanelItem.AttributeE)lvi.Tag | AttributeE.DatabaseLinked;
                    // CheckFld reports whether the column exists under the expected physical name
                    // and whether a non-nullable column conflicts with the field options. Either
                    // problem adds InError, which PanelItem draws in red.
                    CheckFld(oField, oDDAccessRep, oDDAccessDB, out bColExists, out bRequiredIncompatible);
                    if (!bColExists || bRequiredIncompatible)
                    {
                        lvi.Tag = (PanelItem.AttributeE)lvi.Tag | AttributeE.InError;
                    }
                }
                else
                {
                    // Fields not linked to the database are looked up in the parsed group
                    // information. A match in the computed list adds Computed and keeps its SQL
                    // expression for the tooltip, and a match among any join's destination fields
                    // adds Join.
                    DalteRia.SCStudioHelper.GrpSqlSpicingInfo gsql = DalteRia.SCStudioHelper.ParseGetGrpInfoPt(m_node.RowsetDef.Name);
                    if (gsql != null)
                    {
                        if (gsql.arrComputedFld.Length > 0)
                        {
                            foreach (DalteRia.SCStudioHelper.ComputedFld cComputedFld in gsql.arrComputedFld)
                            {
                                if (cComputedFld.strFldName == oField.Name)
                                {
                                    lvi.Tag = (PanelItem.AttributeE)lvi.Tag | AttributeE.Computed;
                                    strSqlExpr = cComputedFld.strSqlExpr;
                                    break;
                                }
                            }
                        }
                        foreach (DalteRia.SCStudioHelper.Join cJoin in gsql.arrJoin)
                        {
                            foreach (string strFld in cJoin.arrDestFld)
                            {
                                if (strFld == oField.Name)
                                {
                                    lvi.Tag = (PanelItem.AttributeE)lvi.Tag | AttributeE.Join;
                                    break;
                                }
                            }
                        }
                    }

                }
                try
                {
                    rgTheme = new Regex(string.Format("{0}=\\w+:(.+)(\\r\\n|$)", (int) oField.Type));
                    match = rgTheme.Match(strTypes);
                    if (match.Success)
                    {
                        string strTooltip = string.Format(m_strTooltip, oField.Name,
                                                                                match.Groups[1].Value,
                                                                                oField.ColName,
                                                                                oField.ColPhysName);
                        // Extra texts are appended to the base tooltip in this order: the
                        // expression, the required conflict, then the physical name problem.
                        if (!string.IsNullOrEmpty(strSqlExpr))
                        {
                            strTooltip += m_strExpression + " " + strSqlExpr;
                        }
                        if (bRequiredIncompatible)
                        {
                            strTooltip += m_strReqError;
                        }
                        if (!bColExists)
                        {
                            strTooltip += m_strPhysError;
                        }

                        lvi.ToolTipText = strTooltip;
                        
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// check field
        /// </summary>
        /// <param name="fld"></param>
        /// <param name="oDDAccessRep"></param>
        /// <param name="oDDAccessDB"></param>
        /// <param name="bColExists"></param>
        /// <param name="bRequiredIncompatible"></param>
        private void CheckFld(DalteRia.FieldDef fld, DalteRia.DDAccess oDDAccessRep, DalteRia.DDAccess oDDAccessDB, out bool bColExists, out bool bRequiredIncompatible)
        {
            bool bNulls = false;
            string strPhysName = null;
            int iDummy = 0;

            // The driver's return code decides whether the column exists. Only the nullable flag
            // and the physical name outputs are used; the other outputs all go to one dummy
            // variable.
            bColExists = oDDAccessDB.DbDrvGetTblColInfoF(fld.RowsetDef.TableName, fld.ColName, ref iDummy, ref bNulls, ref strPhysName, ref iDummy, ref iDummy, ref iDummy, true) == (int) DalteRia.DbErr.ENOERR;

            if (bColExists)
            {
                // An existing column still counts as missing when its physical name differs from
                // the field's, compared ignoring case. The required conflict is set only when the
                // column disallows nulls and the field options have none of the bits in 0x81C00.
                bColExists = string.Compare(fld.ColPhysName, strPhysName, true) == 0;
                bRequiredIncompatible = !bNulls && (((int)fld.Options & 0x81C00) == 0);
            }
            else
            {
                // A missing column never also reports a required conflict.
                bRequiredIncompatible = false;
            }
        }

    }
}
