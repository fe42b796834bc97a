/*
 * Builds a box for a database table: the header shows the table name, and each column returned by
 * the driver becomes a row. The column's other name goes in a second subitem and its type in the
 * tooltip. The Physical bit of the item type decides which name is the row text, and since the row
 * Tag stays null, rows get no icons or bold text. The table name is read back through the control
 * Name set by the base constructor, and Init must run first to supply the tooltip format strings.
 * BuildColType and GetJoinType turn driver column types and the stored join type into display
 * text.
 */
using System;



using System.Windows.Forms;

namespace misavia.ShowRowsetTree
{
    /// <summary>
    /// Custom Control for display an item (table or rowset)
    /// </summary>
    public class PanelItemTable : PanelItem
    {
        #region Attributes
        /// <summary>
        /// Driver access, used only while the constructor fills the rows.
        /// </summary>
        private DalteRia.DDAccess                                    m_oDDAccess;
        /// <summary>
        /// Defaults to Inner; only the constructor that takes a join type changes it.
        /// </summary>
        private DalteRia.SCStudioHelper.JoinTypeE                    m_eJoinType =  DalteRia.SCStudioHelper.JoinTypeE.Inner;
        /// <summary>
        /// Translated format strings set by Init. m_strTooltip1 takes the name and the type, and
        /// m_strTooltip2 also takes the physical column name.
        /// </summary>
        static internal string                                    m_strTooltip1;
        static internal string                                    m_strTooltip2;
        static internal string                                    m_strUnknown;
        #endregion
             /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="itemFather">Father item (NEVER NULL)</param>
        /// <param name="oDDAccess">DDAccess</param>
        /// <param name="strTblName">Table name to associate</param>
        /// <param name="nodeAssociated">RowsetTreeDefNode associated</param>
        /// <param name="itemType">type of (updatable tables or just read)</param>
        public PanelItemTable(PanelItemTable itemFather, DalteRia.DDAccess oDDAccess, string strTblName, 
                                    DalteRia.RowsetTreeDefNode nodeAssociated, DisplayPanel.ItemTypeE itemType)
            : base(itemFather, nodeAssociated, strTblName, itemType, string.Empty)
        {
            m_oDDAccess = oDDAccess;
            // Filling reads this.Name, which the base constructor has already set to the table
            // name, and must come before the height computation.
            FillColumns();
            Height = this.ComputeHeight();
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="itemFather">Father item (NEVER NULL)</param>
        /// <param name="oDDAccess">DDAccess</param>
        /// <param name="strTblName">Table name to associate</param>
        /// <param name="nodeAssociated">RowsetTreeDefNode associated</param>
        /// <param name="itemType">type of (updatable tables or just read)</param>
        /// <param name="eJoinType">type of jointure</param>
        public PanelItemTable(PanelItemTable itemFather, DalteRia.DDAccess oDDAccess, string strTblName, 
                                    DalteRia.RowsetTreeDefNode nodeAssociated, DisplayPanel.ItemTypeE itemType, Enum eJoinType)
            : this(itemFather, oDDAccess, strTblName, nodeAssociated, itemType)
        {
            // Assigned after the chained constructor has already filled the rows, which do not
            // depend on the join type.
            m_eJoinType = (DalteRia.SCStudioHelper.JoinTypeE)eJoinType;
        }
        internal static void Init(DalteRia.Toolkit.Window.ControlTextTranslator translator)
        {
            m_strTooltip1 = translator.GetItemText("Tooltip1", "Text");
            m_strTooltip2 = translator.GetItemText("Tooltip2", "Text");
            m_strUnknown = translator.GetItemText("UNKNOWN", "Text");

        }

        /// <summary>
        /// Fill columns
        /// </summary>
        private void FillColumns()
        {
            int iICol;
            string strVarPhysicalName = "";
            ListViewItem lvi;
            int    iUnused = 0;
            bool   bColNulls = false;
            string strColPhysicalName = string.Empty;
            int iColType = 0;
            int iColMaxSize = 0;
            int iColNumDec = 0;

            // Columns are read by index from 0 until the driver returns anything other than
            // ENOERR, so a table with no columns or an unknown name gives an empty box.
            iICol = 0;
            while (m_oDDAccess.DbDrvGetNTblColNameF(this.Name,
                iICol,
                ref strVarPhysicalName) == (int)DalteRia.DbErr.ENOERR)
            {
                lvi = Items.Add(strVarPhysicalName);
                lvi.Name = strVarPhysicalName;
                // If the detail call fails, the row keeps only its name, with no subitem or
                // tooltip.
                if (m_oDDAccess.DbDrvGetTblColInfoF(this.Name,
                                                             strVarPhysicalName,
                                                             ref iUnused,
                                                             ref bColNulls,
                                                             ref strColPhysicalName,
                                                             ref iColType,
                                                             ref iColMaxSize,
                                                             ref iColNumDec,
                                                             true) == (int)DalteRia.DbErr.ENOERR)
                {
                    // For physical items, the row shows the physical column name and the subitem
                    // holds the name from the column list; otherwise the row shows that name and
                    // the subitem holds the physical name. Either way, subitem 1 is what PanelItem
                    // reports as the second name when the row is selected.
                    if ((this.Type & DisplayPanel.ItemTypeE.Physical) != 0)
                    {
                        lvi.Name = strColPhysicalName;
                        lvi.Text = strColPhysicalName;
                        lvi.SubItems.Add(strVarPhysicalName).Name = strVarPhysicalName;
                        lvi.ToolTipText = string.Format(m_strTooltip1, strVarPhysicalName, BuildColType(iColType, iColMaxSize, iColNumDec));
                    }
                    else
                    {
                        lvi.SubItems.Add(strColPhysicalName).Name = strColPhysicalName;
                        lvi.ToolTipText = string.Format(m_strTooltip2, strVarPhysicalName, BuildColType(iColType, iColMaxSize, iColNumDec), strColPhysicalName);
                    }
                }
                iICol++;
            }
        }

        /// <summary>
        /// Build the column type as string for display in ToolTips
        /// </summary>
        /// <param name="iColType"></param>
        /// <param name="iColMaxSize"></param>
        /// <param name="iColNumDec"></param>
        /// <returns></returns>
        public static string BuildColType(int iColType, int iColMaxSize, int iColNumDec)
        {
            // Sized types include their size, so VARCHAR with size 50 gives VARCHAR(50). DECIMAL
            // shows integer digits and decimals only when the size is non-zero and larger than the
            // decimal count: size 10 with 2 decimals gives DECIMAL(8 , 2), while size 0 gives
            // DECIMAL.
            string strColType;
            switch (iColType)
            {
                case (int)DalteRia.DbColumnType.VARCHAR:
                    strColType = "VARCHAR(" + iColMaxSize.ToString() + ")";
                    break;
                case (int)DalteRia.DbColumnType.DATETIME:
                    strColType = "DATETIME";
                    break;
                case (int)DalteRia.DbColumnType.DECIMAL:
                    strColType = "DECIMAL";
                    if (iColMaxSize != 0 && iColMaxSize > iColNumDec)
                    {
                        strColType += "(" + (iColMaxSize - iColNumDec).ToString() + " , " + iColNumDec.ToString() + ")";
                    }
                    break;
                case (int)DalteRia.DbColumnType.RAW:
                    strColType = "RAW(" + iColMaxSize.ToString() + ")";
                    break;
                case (int)DalteRia.DbColumnType.INT16:
                    strColType = "INT16";
                    break;
                case (int)DalteRia.DbColumnType.INT32:
                    strColType = "INT32";
                    break;
                case (int)DalteRia.DbColumnType.FLOAT:
                    strColType = "FLOAT";
                    break;
                case (int)DalteRia.DbColumnType.CHAR:
                    strColType = "CHAR(" + iColMaxSize.ToString() + ")";
                    break;
                case (int)DalteRia.DbColumnType.DATE:
                    strColType = "DATE";
                    break;
                case (int)DalteRia.DbColumnType.TIME:
                    strColType = "TIME";
                    break;
                case (int)DalteRia.DbColumnType.BOOLEAN:
                    strColType = "BOOLEAN";
                    break;
                default:
                    strColType = m_strUnknown + (iColMaxSize - iColMaxSize - 1).ToString() + " , " + iColNumDec.ToString() + ")";
                    break;
            }

            return strColType;
        }
        internal static string GetJoinType(PanelItemTable piTable)
        {
            // A null table gives the generic label, and any join type not listed below throws.
            if (piTable == null)
            {
                return "Join";
            }
            switch (piTable.m_eJoinType)
            {
               case DalteRia.SCStudioHelper.JoinTypeE.Cross:
                    return "Cross Join";
                case DalteRia.SCStudioHelper.JoinTypeE.FullOuter:
                    return "Full Outer Join";
                case DalteRia.SCStudioHelper.JoinTypeE.Inner:
                    return "Inner Join";
                case DalteRia.SCStudioHelper.JoinTypeE.LeftOuter:
                    return "Left Outer Join";
                case DalteRia.SCStudioHelper.JoinTypeE.RightOuter:
                    return "Right Outer Join";
                default:
                    throw new Exception("Unknown join type");
            }
        }
    }
}
