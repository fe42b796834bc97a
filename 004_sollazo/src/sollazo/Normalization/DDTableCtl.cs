/*
 * Shows the columns of one table as a single-column details ListView that is paired with a second
 * instance through RelatedTableCtl. One side is a repository table (IsRepTable) and the other the
 * database table, and rows are matched across the pair by physical column name. A repository row
 * can carry a pending new name, which is recorded in the RepChange log. After construction, Init
 * links the partner, fills the rows from DDAccess and sizes the control; icons and fonts are set
 * only by the Init that runs when the partner already has rows. Drag and drop, the rename dialog
 * and undo do not rename rows directly: they raise ChangeRepositoryColumn (and ColumnCreated) for
 * a handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace sollazo.Normalization
{
   public class DDTableCtl : ListView
   {
        /// <summary>
        /// Raised with the repository-side row and the name it should take, from a drop, from
        /// Rename and from Undo (which passes the row's original name).
        /// </summary>
        public delegate void ChangeRepositoryColumnDelegate(ListViewItemCol lviRep, string strNewColName);
        public event ChangeRepositoryColumnDelegate ChangeRepositoryColumn;
        public delegate void ColumnCreatedDelegate(string strNewColName, int iColType, int iColMaxSize, int iColNumDec);
        public event ColumnCreatedDelegate ColumnCreated;

        /// <summary>
        /// Status code of the DDAccess driver calls; any other value is treated as "not found" or,
        /// when enumerating columns, as the end of the list.
        /// </summary>
        private const int DBDRV_SUCCESS = 0;

        /// <summary>
        /// Type codes returned by DDAccess and stored in Column entries; BuildColType and
        /// CompareTypes switch on these values.
        /// </summary>
        private const int REP_TYPE_UNICODE_STR = 1;
        private const int REP_TYPE_DATETIME = 2;
        private const int REP_TYPE_DECIMAL = 3;
        private const int REP_TYPE_BYTES = 4;
        private const int REP_TYPE_INT16 = 5;
        private const int REP_TYPE_INT32 = 6;
        private const int REP_TYPE_FLOAT = 7;
        private const int REP_TYPE_ASCII_STR = 8;
        private const int REP_TYPE_DATE = 9;
        private const int REP_TYPE_TIME = 10;
        private const int REP_TYPE_BOOLEAN = 11;
        private const int REP_TYPE_UNKNOWN = 255;

        private RepChange m_repChangesLog;
        private DDTableCtl m_oRelatedRepCtl;
        private DDAccess m_oDDAccess;
        private string m_strTblName;
        private bool m_bIsRepTable;
        private ControlTextTranslator m_translator;

        /// <summary>
        /// Only configures the list and its single header (the table name, iWidth wide); no rows
        /// exist until Init, and ComputeHeight later makes the control exactly as wide as this
        /// column.
        /// </summary>
        public DDTableCtl(ControlTextTranslator translator,
            RepChange repChangesLog,
            DDAccess oDDAccess,
            string strTableName,
            bool bIsRepTable,
            System.Windows.Forms.ImageList images,
            int iWidth)
            : base()
        {
            m_translator = translator;

            this.RepChangeLog = repChangesLog;
            this.RelatedTableCtl = null;
            this.m_bIsRepTable = bIsRepTable;
            this.m_oDDAccess = oDDAccess;
            this.m_strTblName = strTableName;

            this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.View = View.Details;
            this.SmallImageList = images;
            this.ShowItemToolTips = true;
            this.FullRowSelect = true;
            this.HideSelection = false;
            this.MultiSelect = false;
            // With scrolling off, every row must be visible, which is why ComputeHeight grows the
            // control to fit all items.
            this.Scrollable = false;
            // Required for OnDragOver and OnDragDrop to be raised.
            this.AllowDrop = true;

            // The handle needs to exist before we can use the listview graphics methods indirectly.
            this.CreateGraphics();

            this.Columns.Add(strTableName, iWidth);
        }

        /// <summary>
        /// Must run after both controls are constructed. FillTableColumns looks up partner rows, so
        /// pairing work (icons, italics) only happens for whichever control is initialised second.
        /// </summary>
        public void Init(DDTableCtl relatedCtl)
        {
            this.RelatedTableCtl = relatedCtl;

            FillTableColumns();
            ComputeHeight();
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                // Detaches the handlers that the ContextMenuStrip setter attached, so the menu no
                // longer calls into this control once it is disposed.
                if (ContextMenuStrip != null)
                {
                    ContextMenuStrip.Opening -= OnCtxMnuOpening;
                    ContextMenuStrip.ItemClicked -= OnCtxMnuItemClicked;
                }
            }

            base.Dispose(bDisposing);
        }

        public RepChange RepChangeLog
        {
            get { return m_repChangesLog; }
            set { m_repChangesLog = value; }
        }

        public DDTableCtl RelatedTableCtl
        {
            get { return m_oRelatedRepCtl; }
            set
            {
                m_oRelatedRepCtl = value;

                // Links both directions only when the partner has no link yet, which also stops
                // the two setters from recursing. Assigning null clears only this side's pointer.
                if (m_oRelatedRepCtl != null && m_oRelatedRepCtl.RelatedTableCtl == null)
                {
                    // Try to help the caller by setting the inverse pointer
                    m_oRelatedRepCtl.RelatedTableCtl = this;
                }
            }
        }

        public string TableName => m_strTblName;

        /// <summary>
        /// Counts rows showing the Error icon. Error is set only through UpdateDisplay's lviDB
        /// argument, so in practice it counts database-side rows whose definition conflicts.
        /// </summary>
        public int ErrorCount
        {
            get
            {
                int iErrorCount = 0;

                foreach (ListViewItem lviItem in this.Items)
                {
                    if (lviItem.ImageIndex == (int) ColumnStateE.Error)
                        iErrorCount++;
                }

                return (iErrorCount);
            }
        }

        public bool IsRepTable => m_bIsRepTable;

        public DDAccess DDAccess => m_oDDAccess;

        /// <summary>
        /// One row: ColName is the original name, ColPhysName the physical name used to pair rows
        /// across the two controls, and NewColName a pending rename (empty means none). The setters
        /// refresh Text and tooltip through UpdateText, which casts ListView, so they can only be
        /// used once the item is in a DDTableCtl.
        /// </summary>
        public class ListViewItemCol : ListViewItem
        {
            private string m_strTooltipAll;
            private string m_strTooltip;

            /// <summary>
            /// Shared by all items and created once from the first item's default font;
            /// UpdateDisplay switches between them to flag type mismatches.
            /// </summary>
            private static Font m_fontItalic;
            private static Font m_fontRegular;

            private string m_strNewColName;

            public ListViewItemCol(ControlTextTranslator translator, string strColName, string strColPhysName) : base()
            {
                // Fields are assigned directly rather than through the setters, because UpdateText
                // would fail before the item is added to a list.
                this.m_strColName = strColName;
                this.m_strColPhysName = strColPhysName;
                this.m_strNewColName = string.Empty;
                this.ImageIndex = (int)ColumnStateE.Saved;

                // Set the "italic" font
                if (m_fontItalic == null)
                {
                    m_fontItalic = new Font(Font, FontStyle.Italic);
                    m_fontRegular = new Font(Font, FontStyle.Regular);
                }

                if (m_strTooltipAll == null)
                {
                    // Format strings for UpdateText: the "All" form takes the current name,
                    // physical name and type; the short form takes the name and type. Literal
                    // backslash-n sequences in the translated text become real line breaks.
                    m_strTooltipAll = translator.GetItemText("lblTooltipAll", "Text").Replace("\\n", "\n");
                    m_strTooltip = translator.GetItemText("lblTooltip", "Text").Replace("\\n", "\n");
                }
            }

            public string ColName
            {
                get { return m_strColName; }
                set
                {
                    m_strColName = value;
                    UpdateText();
                }
            }

            public string ColPhysName
            {
                get { return m_strColPhysName; }
                set
                {
                    m_strColPhysName = value;
                    UpdateText();
                }
            }

            public string NewColName
            {
                get { return m_strNewColName; }
                set
                {
                    m_strNewColName = value;
                    UpdateText();
                }
            }

            /// <summary>
            /// Example: ColName "A" with NewColName "" gives "A"; with NewColName "B" gives "B".
            /// </summary>
            public string CurrentColName => m_strNewColName != string.Empty ? m_strNewColName : m_strColName;

            /// <summary>
            /// Builds display text from a type code. Examples: string code with size 50 gives
            /// "VARCHAR(50)"; decimal with size 10 and 2 decimals gives "DECIMAL(8 , 2)" (size
            /// minus decimals, then decimals); decimal with size 0, or size not above the decimals,
            /// gives plain "DECIMAL".
            /// </summary>
            public static string BuildColType(int iColType, int iColMaxSize, int iColNumDec)
            {
                string strDisplayColType;

                switch (iColType)
                {
                    case REP_TYPE_UNICODE_STR:
                        strDisplayColType = "VARCHAR(" + iColMaxSize.ToString() + ")";
                        break;
                    case REP_TYPE_DATETIME:
                        strDisplayColType = "DATETIME";
                        break;
                    case REP_TYPE_DECIMAL:
                        strDisplayColType = "DECIMAL";
                        if (iColMaxSize != 0 && iColMaxSize > iColNumDec)
                            strDisplayColType += "(" + (iColMaxSize - iColNumDec).ToString() + " , " + iColNumDec.ToString() + ")";
                        break;
                    case REP_TYPE_BYTES:
                        strDisplayColType = "RAW(" + iColMaxSize.ToString() + ")";
                        break;
                    case REP_TYPE_INT16:
                        strDisplayColType = "INT16";
                        break;
                    case REP_TYPE_INT32:
                        strDisplayColType = "INT32";
                        break;
                    case REP_TYPE_FLOAT:
                        strDisplayColType = "FLOAT";
                        break;
                    case REP_TYPE_ASCII_STR:
                        strDisplayColType = "CHAR(" + iColMaxSize.ToString() + ")";
                        break;
                    case REP_TYPE_DATE:
                        strDisplayColType = "DATE";
                        break;
                    case REP_TYPE_TIME:
                        strDisplayColType = "TIME";
                        break;
                    case REP_TYPE_BOOLEAN:
                        strDisplayColType = "BOOLEAN";
                        break;
                    case REP_TYPE_UNKNOWN:
                    default:
                        strDisplayColType = "UNKNOWN(" + (iColMaxSize - iColMaxSize - 1).ToString() + " , " + iColNumDec.ToString() + ")";
                        break;
                }

                return (strDisplayColType);
            }

            /// <summary>
            /// Gets the repository type for the current (possibly renamed) name. It first asks the
            /// driver; on failure, only the repository side falls back to the RepChange log, and it
            /// throws if the log has no entry. On the database side a failed lookup returns false
            /// with all outputs zero.
            /// </summary>
            public bool GetColType(out int iColType, out int iColMaxSize, out int iColNumDec)
            {
                bool bKnownType = false;
                string strColName;
                Column column;

                iColType = 0;
                iColMaxSize = 0;
                iColNumDec = 0;

                DDTableCtl dDTableCtl = (this.ListView as DDTableCtl);

                if (dDTableCtl != null)
                {
                    strColName = CurrentColName;

                    if (dDTableCtl.DDAccess.DbDrvGetColInfoF(strColName, ref iColType, ref iColMaxSize, ref iColNumDec, true) == DBDRV_SUCCESS)
                    {
                        bKnownType = true;
                    }
                    else if (dDTableCtl.IsRepTable)
                    {
                        column = dDTableCtl.RepChangeLog.FindColumnEntry(strColName);
                        if (column != null)
                        {
                            iColType = column.ColType;
                            iColMaxSize = column.ColMaxSize;
                            iColNumDec = column.ColNumDec;
                            bKnownType = true;
                        }
                        else
                        {
                            throw new Exception("Cannot find column: " + strColName);
                        }
                    }

                }

                return (bKnownType);
            }

            public string ColType // The datatype of the column in the repository or in the database.
            {
                get
                {
                    string strColType = "";
                    int iColType, iColMaxSize, iColNumDec;

                    if (GetColType(out iColType, out iColMaxSize, out iColNumDec))
                    {
                        strColType = BuildColType(iColType, iColMaxSize, iColNumDec);
                    }

                    return (strColType);
                }
            }

            /// <summary>
            /// Gets the table column's definition by table name and original ColName. If the column
            /// is not in the table, or a rename is pending, the type, size and decimals are
            /// replaced by the log entry for the pending or original name, while position,
            /// nullability and physical name stay as the table lookup left them. It throws when the
            /// log has no such entry, and unlike GetColType it does this on both sides.
            /// </summary>
            public bool GetTblColType(out int iColPos, out bool bNullAccepted, out string strColPhysName, out int iColType, out int iColMaxSize, out int iColNumDec)
            {
                bool bColumnInTable = false;

                iColPos = 0;
                bNullAccepted = false;
                strColPhysName = string.Empty;
                iColType = 0;
                iColMaxSize = 0;
                iColNumDec = 0;

                DDTableCtl dDTableCtl = (this.ListView as DDTableCtl);

                if (dDTableCtl != null)
                {
                    if (dDTableCtl.DDAccess.DbDrvGetTblColInfoF(dDTableCtl.TableName, this.ColName, ref iColPos, ref bNullAccepted, ref strColPhysName, ref iColType, ref iColMaxSize, ref iColNumDec, true) == DBDRV_SUCCESS)
                    {
                        bColumnInTable = true;
                    }

                    if (!bColumnInTable || this.NewColName != string.Empty)
                    {
                        string strLookupColName = (this.NewColName != string.Empty) ? this.NewColName : this.ColName;
                        Column column = dDTableCtl.RepChangeLog.FindColumnEntry(strLookupColName);
                        if (column != null)
                        {
                            iColType = column.ColType;
                            iColMaxSize = column.ColMaxSize;
                            iColNumDec = column.ColNumDec;
                            bColumnInTable = true;
                        }
                        else
                        {
                            throw new Exception("Cannot find column: " + strLookupColName);
                        }
                    }
                }

                return (bColumnInTable);
            }

            /// <summary>
            /// Example output: "VARCHAR(20) NOT NULL"; empty when GetTblColType returns false.
            /// </summary>
            public string TblColType // The datatype of the column in the repository or in the database.
            {
                get
                {
                    var display = string.Empty;
                    var iColPos = 0;
                    var bNullAccepted = false;
                    var strColPhysName = string.Empty;
                    var iColType = 0;
                    var iColMaxSize = 0;
                    var iColNumDec = 0;

                    if (GetTblColType(out iColPos, out bNullAccepted, out strColPhysName, out iColType, out iColMaxSize, out iColNumDec))
                    {
                        display = BuildColType(iColType, iColMaxSize, iColNumDec) + (bNullAccepted ? " NULL" : " NOT NULL");
                    }

                    return (display);
                }
            }

            /// <summary>
            /// Acts only on repository-side rows and does nothing on the database side. The rename
            /// is logged first, then NewColName is set (which refreshes the text), then the paired
            /// database row is re-evaluated: an error icon when its definition conflicts, and
            /// italics when the types are incompatible.
            /// </summary>
            public void RenameColumn(string strNewColName)
            {
                DDTableCtl dDTableCtl;
                ListViewItemCol lviRelatedItem;
                var bIsErrorState = false;
                var bTypeMisMatchError = false;

                dDTableCtl = this.ListView as DDTableCtl;

                if (dDTableCtl != null && dDTableCtl.IsRepTable)
                {
                    dDTableCtl.RepChangeLog.RenameColumn(dDTableCtl.TableName, strNewColName, this.ColName, this.ColPhysName);

                    this.NewColName = strNewColName;

                    lviRelatedItem = FindRelatedItem();

                    if (lviRelatedItem != null)
                    {
                        // The database row's check returns bUnique, so false (a definition
                        // conflict) becomes the error state.
                        bIsErrorState = !lviRelatedItem.CheckForDifferentColDefs(this.ColName, this.CurrentColName);

                        bTypeMisMatchError = !CheckRepAndDbTypeCompatibility();
                    }

                    UpdateDisplay(lviRelatedItem, bIsErrorState, bTypeMisMatchError);
                }
            }

            /// <summary>
            /// Shows Changed while a pending name differs from the original, otherwise Saved, and
            /// uses italics for a type mismatch. The paired database row copies the font and gets
            /// Error or Saved. Because that row lives in the other control, its own ListView is
            /// asked to redraw it.
            /// </summary>
            public void UpdateDisplay(ListViewItemCol lviDB, bool bDifferentDefsError, bool bTypeMisMatchError)
            {
                this.ImageIndex = ((ColName != NewColName) && (NewColName != string.Empty)) ? (int)ColumnStateE.Changed : (int)ColumnStateE.Saved;

                if (bTypeMisMatchError)
                    this.Font = m_fontItalic;
                else
                    this.Font = m_fontRegular;

                if (lviDB != null)
                {
                    lviDB.Font = Font;
                    lviDB.ImageIndex = bDifferentDefsError ? (int)ColumnStateE.Error : (int)ColumnStateE.Saved;
                    lviDB.ListView.RedrawItems(lviDB.Index, lviDB.Index, false);
                }
            }

            /// <summary>
            /// Only valid for database-side rows, which throw otherwise. Returns bUnique (true
            /// means compatible) and ignores whether the column exists in the table.
            /// </summary>
            private bool CheckForDifferentColDefs(string strOriginalColName, string strCurrentColName)
            {
                DDTableCtl dDTableCtl;
                string strColPhysName = null;
                bool bUnique = true;

                dDTableCtl = (DDTableCtl)ListView;

                if (dDTableCtl.IsRepTable)
                {
                    throw new Exception("Programming Error - CheckForDifferentColDefs called for a repository item");
                }

                dDTableCtl.CheckForDifferentColDefs(strOriginalColName, strCurrentColName, out strColPhysName, out bUnique);

                return (bUnique);
            }
        
            /// <summary>
            /// Looks in the partner control for a row with the same physical name, compared
            /// case-insensitively. It is null when there is no partner or no match.
            /// </summary>
            public ListViewItemCol FindRelatedItem()
            {
                ListViewItemCol lviRelatedItem = null;
                DDTableCtl dDTableCtl = this.ListView as DDTableCtl;

                if (dDTableCtl != null)
                {
                    if (dDTableCtl.RelatedTableCtl != null)
                    {
                        lviRelatedItem = dDTableCtl.RelatedTableCtl.FindColumn(ColPhysName);
                    }
                }

                return (lviRelatedItem);
            }

            public ListViewItemCol FindAndSelectRelatedItem()
            {
                ListViewItemCol lvi = null;

                lvi = FindRelatedItem();
                if (lvi != null)
                {
                    // Highlight it
                    lvi.Selected = true;
                }

                return (lvi);
            }

            /// <summary>
            /// Repository rows show the current name, prefixed with "*" when it differs from the
            /// physical name other than by case. For example, physical "CUST_ID" with current
            /// "cust_id" shows no star, while current "CustomerId" shows "*CustomerId". Database
            /// rows show the physical name. Building the tooltip calls TblColType, which can throw
            /// when the log lacks the column.
            /// </summary>
            public void UpdateText()
            {
                if (((DDTableCtl)ListView).IsRepTable)
                {
                    var strNewName = CurrentColName;

                    if (!strNewName.Equals(ColPhysName, StringComparison.OrdinalIgnoreCase))
                    {
                        this.Text = "*" + strNewName;
                        ToolTipText = string.Format(m_strTooltipAll, strNewName, ColPhysName, TblColType);
                    }
                    else
                    {
                        this.Text = strNewName;
                        ToolTipText = string.Format(m_strTooltip, strNewName, TblColType);
                    }
                }
                else
                {
                    this.Text = ColPhysName;
                    ToolTipText = ColPhysName + " " + TblColType;
                }
            }

            /// <summary>
            /// Always compares the repository side's repository type with the database side's table
            /// type, whichever side this row is on. The Get methods' return values are ignored, so
            /// a failed lookup compares zeros.
            /// </summary>
            public bool CheckRepAndDbTypeCompatibility()
            {
                ListViewItemCol lviRelatedItem;
                int iColType, iColMaxSize, iColNumDec;
                int iRelColType, iRelColMaxSize, iRelColNumDec;
                int iColPos;
                bool bNullAccepted;
                string strColPhysName;

                bool bSameType = false;

                lviRelatedItem = FindRelatedItem();

                if (lviRelatedItem == null)
                {
                    // If we can't find the related item, we'll consider the type match.
                    bSameType = true;
                }
                else
                {
                    if (((DDTableCtl)ListView).IsRepTable)
                    {
                        GetColType(out iColType, out iColMaxSize, out iColNumDec);
                        lviRelatedItem.GetTblColType(out iColPos, out bNullAccepted, out strColPhysName, out iRelColType, out iRelColMaxSize, out iRelColNumDec);
                    }
                    else
                    {
                        GetTblColType(out iColPos, out bNullAccepted, out strColPhysName, out iColType, out iColMaxSize, out iColNumDec);
                        lviRelatedItem.GetColType(out iRelColType, out iRelColMaxSize, out iRelColNumDec);
                    }

                    bSameType = CompareTypes(iColType, iColMaxSize, iColNumDec, iRelColType, iRelColMaxSize, iRelColNumDec);
                }

                return (bSameType);
            }

            /// <summary>
            /// Type codes must match. Fixed-size types (date/time, integers, float, boolean) need
            /// nothing more; all others also need equal size and decimals. For example, VARCHAR(20)
            /// against VARCHAR(30) is false, while INT32 against INT32 is true whatever sizes are
            /// passed.
            /// </summary>
            public static bool CompareTypes(int iColType, int iColMaxSize, int iColNumDec, int iRelColType, int iRelColMaxSize, int iRelColNumDec)
            {
                bool bSameType = false;
                
                if (iColType == iRelColType)
                {
                    switch (iColType)
                    {
                        case REP_TYPE_DATETIME:
                        case REP_TYPE_INT16:
                        case REP_TYPE_INT32:
                        case REP_TYPE_FLOAT:
                        case REP_TYPE_DATE:
                        case REP_TYPE_TIME:
                        case REP_TYPE_BOOLEAN:
                            bSameType = true;
                            break;


                        default:
                            bSameType = iColMaxSize == iRelColMaxSize && iColNumDec == iRelColNumDec;
                            break;
                    }
                }

                return (bSameType);
            }

            /// <summary>
            /// Produces "TABLE(name type)", or "(name type)" when strTableName is null. The name is
            /// the current name on the repository side and the physical name otherwise.
            /// </summary>
            private string GetItemStatusText(bool bIsRepTable, string strTableName)
            {
                string strStatusText = string.Empty;

                if(strTableName!=null)
                    strStatusText += strTableName;

                strStatusText += "(";

                if (bIsRepTable)
                    strStatusText += CurrentColName;
                else
                    strStatusText += ColPhysName;

                strStatusText += " " + TblColType + ")";

                return (strStatusText);
            }

            /// <summary>
            /// Always puts the repository side on the left: "T(New VARCHAR(20) NOT NULL) -&gt;
            /// (PHYS ...)" from the repository side, and "(New ...) &lt;- T(PHYS ...)" from the
            /// database side. "(???)" stands in when there is no paired row. As a side effect it
            /// selects the paired row in the partner.
            /// </summary>
            public string GetStatusText()
            {
                ListViewItemCol lviOtherItem;
                string strItemStatusText, strOtherItemStatusText;
                string strStatusMessage = string.Empty;

                DDTableCtl dDTableCtl = (ListView as DDTableCtl);
                bool isRepTable = dDTableCtl.IsRepTable;
                var tableName = dDTableCtl.TableName;

                strItemStatusText = GetItemStatusText(isRepTable, tableName);

                lviOtherItem = FindAndSelectRelatedItem();

                if (lviOtherItem != null)
                {
                    strOtherItemStatusText = lviOtherItem.GetItemStatusText(!isRepTable, null);
                }
                else
                {
                    strOtherItemStatusText = "(???)";
                }

                if (isRepTable)
                {
                    strStatusMessage = strItemStatusText + " -> " + strOtherItemStatusText;
                }
                else
                {
                    strStatusMessage = strOtherItemStatusText + " <- " + strItemStatusText;
                }

                return (strStatusMessage);
            }

            /// <summary>
            /// Commits a pending rename into ColName and copies it to the paired row's ColName, so
            /// later table lookups on both sides use the new name. The icon is reset to Saved even
            /// when nothing was pending.
            /// </summary>
            public void ClearIsDirty()
            {
                if(NewColName!=String.Empty)
                {
                    ColName = NewColName;
                    NewColName = string.Empty;

                    ListViewItemCol lviRelatedItem = FindRelatedItem();
                    if (lviRelatedItem != null)
                    {
                        lviRelatedItem.ColName = ColName;
                    }
                }
                ImageIndex = (int) ColumnStateE.Saved;
            }

            private string m_strColName;

            private string m_strColPhysName;
        }

        #region Drag and Drop support

        /// <summary>
        /// Values are used directly as ImageIndex, so they index the SmallImageList passed to the
        /// constructor.
        /// </summary>
        private enum ColumnStateE
        {
            Changed = 0,
            Error = 1,
            Saved = 2
        }

        /// <summary>
        /// Checks the repository-side rows (this control's rows, or the partner's when this is the
        /// database side) for a current name exactly equal (case-sensitive) to the proposed one,
        /// and returns false on a match. On the database side a partner is required.
        /// </summary>
        private bool EnsureColumnIsNotAlreadyInTable(string strNewColName)
        {
            var bCanDrop = true;
            var items = IsRepTable ? Items : RelatedTableCtl.Items;

            foreach (ListViewItemCol item in items)
            {
                var strColName = item.CurrentColName;
                if (strColName == strNewColName)
                {
                    bCanDrop = false;
                    break;
                }
            }

            return (bCanDrop);
        }

        /// <summary>
        /// Allows a Move only when all of these hold: the source is a row from the other control of
        /// the same kind, or a plain ListViewItem; the pointer is over a row whose table type can
        /// be found; the dragged column's type is compatible with it; and the name is not already
        /// used on the repository side. Hovering also selects the row under the pointer and its
        /// paired row.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            ListViewItemCol lvi;
            DDTableCtl dDTableCtl;
            Column column;

            base.OnDragOver(e);

            var bDraggedSourceValid = false;
            var bDragAllowed = false;
            var strNewColName = string.Empty;
            var iColPtr = -1;
            var lviPos = PointToClient(new Point(e.X, e.Y));
            // GetItemAt returns null between or below rows, and that null simply disables the
            // drop.
            var purgedRepCol = (ListViewItemCol)GetItemAt(lviPos.X, lviPos.Y);
            var iColType = -1;
            var iColMaxSize = -1;
            var iColNumDec = -1;
            var iRelColType = -1;
            var iRelColMaxSize = -1;
            var iRelColNumDec = -1;

            if (e.Data.GetDataPresent(typeof(ListViewItemCol)))
            {
                dDTableCtl = (DDTableCtl)((ListViewItemCol)e.Data.GetData(typeof(ListViewItemCol))).ListView;

                // Dropping onto the control the row came from, or onto a control of the other
                // kind, is rejected.
                if (this != dDTableCtl && IsRepTable == dDTableCtl.IsRepTable)
                {
                    bDraggedSourceValid = true;
                }
            }
            else if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                bDraggedSourceValid = true;
            }

            if (bDraggedSourceValid == true && Items.Count > 0)
            {
                if (purgedRepCol != null)
                {
                    purgedRepCol.Selected = true;

                    if(IsRepTable)
                    {
                        // On the repository side the target switches to the paired database row
                        // when there is one, so the comparison uses the table column's type.
                        ListViewItemCol lviOtherRepCol = purgedRepCol.FindAndSelectRelatedItem();

                        if (lviOtherRepCol != null)
                            purgedRepCol = lviOtherRepCol;
                    }
                    else
                    {
                        purgedRepCol.FindAndSelectRelatedItem();
                    }
                }

                if (purgedRepCol!=null && purgedRepCol.GetTblColType(out iColPtr, out _, out _, out iColType, out iColMaxSize, out iColNumDec))
                {
                    if (e.Data.GetDataPresent(typeof(ListViewItemCol)))
                    {
                        lvi = (ListViewItemCol)e.Data.GetData(typeof(ListViewItemCol));
                        strNewColName = lvi.CurrentColName;

                        if(!IsRepTable)
                        {
                            // On the database side the dragged row is replaced by its repository
                            // partner, whose type is compared; without a partner the drop is
                            // refused. The name was already taken from the dragged row.
                            lvi = lvi.FindRelatedItem();
                        }

                        if (lvi != null)
                        {
                            if (lvi.GetTblColType(out iColPtr, out _, out _, out iRelColType, out iRelColMaxSize, out iRelColNumDec))
                            {
                                if (ListViewItemCol.CompareTypes(iColType, iColMaxSize, iColNumDec,
                                    iRelColType, iRelColMaxSize, iRelColNumDec))
                                {
                                    bDragAllowed = true;
                                }
                            }
                        }
                    }
                    else if (e.Data.GetDataPresent(typeof(ListViewItem)))
                    {
                        // A plain item's Text is taken as a repository column name; an empty name,
                        // or one missing from the log, refuses the drop.
                        strNewColName = ((ListViewItem)e.Data.GetData(typeof(ListViewItem))).Text;
                        if (strNewColName != string.Empty)
                        {
                            column = RepChangeLog.FindColumnEntry(strNewColName);
                            if (column != null &&
                                ListViewItemCol.CompareTypes(iColType, iColMaxSize, iColNumDec,
                                column.ColType, column.ColMaxSize, column.ColNumDec))
                            {
                                bDragAllowed = true;
                            }
                        }
                    }
                    if (bDragAllowed == true)
                    {
                        bDragAllowed = EnsureColumnIsNotAlreadyInTable(strNewColName);
                    }
                }
            }

            if (bDragAllowed == true)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Starts the drag carrying the ListViewItemCol itself, which is what the target's
        /// OnDragOver and OnDragDrop look for.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);

            // Set the drag item
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Does not repeat OnDragOver's checks; WinForms delivers a drop only when the last effect
        /// was not None. It resolves the repository-side target row and the name, then raises
        /// ChangeRepositoryColumn; it changes no row itself.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            ListViewItemCol lvi;
            Point pt;
            string strNewColName = string.Empty;

            base.OnDragDrop(e);

            if (Items.Count > 0)
            {
                pt = PointToClient(new Point(e.X, e.Y));
                var repItem = (ListViewItemCol)GetItemAt(pt.X, pt.Y);

                if(!IsRepTable)
                {
                    // On the database side the row under the pointer is exchanged for its
                    // repository partner, because changes always target repository rows.
                    repItem = repItem.FindRelatedItem();
                }

                if (repItem != null)
                {
                    if (e.Data.GetDataPresent(typeof(ListViewItemCol)))
                    {
                        lvi = (ListViewItemCol)e.Data.GetData(typeof(ListViewItemCol));

                        if(!IsRepTable)
                        {
                            lvi = lvi.FindRelatedItem();
                        }

                        if (lvi!=null)
                        {
                            strNewColName = lvi.CurrentColName;
                        }
                    }
                    else if (e.Data.GetDataPresent(typeof(ListViewItem)))
                    {
                        strNewColName = ((ListViewItem)e.Data.GetData(typeof(ListViewItem))).Text;
                    }

                    if (strNewColName != string.Empty)
                    {
                        OnChangeRepositoryColumn(repItem, strNewColName);
                    }
                }
            }
        }
        #endregion

        #region Rename support

        /// <summary>
        /// Takes the type to match from the table column when the database-side row is in error or
        /// italic (a conflict or mismatch); otherwise it uses the repository row's repository type.
        /// The dialog is given that type and the names already in this control. A new column
        /// requested there is created in the log and announced by ColumnCreated before
        /// ChangeRepositoryColumn is raised for the repository row. Returns true whenever a row was
        /// selected, even if the dialog was cancelled.
        /// </summary>
        public bool Rename()
        {
            var selectionOccured = false;

            if (SelectedItems.Count == 0)
                return (selectionOccured);
            
            int iRepColType = 0;
            int iRepColMaxSize = 0;
            int iRepColNumDec = 0;
            bool bColTypeFound = false;
            string strNewColName;
            bool bToBeCreated = false;

            var selectedItem = (ListViewItemCol)SelectedItems[0];
            var otherItem = selectedItem.FindRelatedItem();
            // Whichever control was clicked, lviCurItem is the database-side row and lviOtherItem
            // the repository-side row (either may be null).
            var lviCurItem = IsRepTable ? otherItem : selectedItem;
            var lviOtherItem = IsRepTable ? selectedItem : otherItem;

            if (lviCurItem != null && (lviCurItem.ImageIndex == (int)ColumnStateE.Error || lviCurItem.Font.Italic))
            {
                bColTypeFound = lviCurItem.GetTblColType(out int iTblColPos, out bool bTblNullAccepted, out string strTblColPhysName, out iRepColType, out iRepColMaxSize, out iRepColNumDec);
            }
            else if (lviOtherItem != null)
            {
                bColTypeFound = lviOtherItem.GetColType(out iRepColType, out iRepColMaxSize, out iRepColNumDec);
            }

            if (bColTypeFound && frmAssociateRepCol.Show(m_translator, RepChangeLog, iRepColType, iRepColMaxSize, iRepColNumDec, GetColsInTable(), out strNewColName, out bToBeCreated) == DialogResult.OK)
            {
                if (bToBeCreated)
                {
                    bColTypeFound = RepChangeLog.CreateColumn(strNewColName, iRepColType, iRepColMaxSize, iRepColNumDec, false);
                    {
                        if (bColTypeFound)
                            OnColumnCreated(strNewColName, iRepColType, iRepColMaxSize, iRepColNumDec);
                    }
                }
                if (bColTypeFound)
                    OnChangeRepositoryColumn(lviOtherItem, strNewColName);
            }
            selectionOccured = true;

            return (selectionOccured);
        }

        #endregion

        #region Context menu processing

        /// <summary>
        /// Moves the Opening and ItemClicked handlers from the old menu to the new one, so each
        /// assigned menu has the handlers attached once; Dispose relies on this pairing.
        /// </summary>
        public override ContextMenuStrip ContextMenuStrip
        {
            get { return (base.ContextMenuStrip); }
            set
            {
                if (base.ContextMenuStrip != null)
                {
                    base.ContextMenuStrip.Opening -= OnCtxMnuOpening;
                    base.ContextMenuStrip.ItemClicked -= OnCtxMnuItemClicked;
                }

                if (value != null)
                {
                    value.Opening += OnCtxMnuOpening;
                    value.ItemClicked += OnCtxMnuItemClicked;
                }

                base.ContextMenuStrip = value;
            }
        }
        private void OnCtxMnuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reacts only when the menu opens over this control, so one menu can serve both
            // controls. With no selection the menu is cancelled. The menu must contain an item
            // named "mnuUndo", whose visibility follows CanUndo.
            if ((sender as ContextMenuStrip).SourceControl == this)
            {
                // Enable some options
                if (SelectedItems.Count == 0)
                {
                    e.Cancel = true;
                    return;
                }

                ContextMenuStrip.Items["mnuUndo"].Visible = CanUndo;
            }
        }

        private void OnCtxMnuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var lvi = ((ContextMenuStrip)sender).SourceControl;
            // When SourceControl is null, the control with focus handles the click. Any item other
            // than "mnuRename" is treated as Undo.
            if (lvi == this || (lvi == null && this.Focused))
            {
                if (e.ClickedItem.Name.Equals("mnuRename"))
                    OnMnuRename();
                else
                    OnMnuUndo();
            }
        }

        /// <summary>
        /// True when the selected row or its paired row shows the Changed icon, which UpdateDisplay
        /// sets for a pending rename.
        /// </summary>
        public bool CanUndo
        {
            get
            {
                var bReturn = false;

                if (SelectedItems.Count != 0)
                {
                    var selectedItem = (ListViewItemCol)SelectedItems[0];
                    var otherItem = selectedItem.FindRelatedItem();

                    // If the item itself or the related one is dirty, then undo is possible
                    if (selectedItem.ImageIndex == (int)ColumnStateE.Changed
                        || (otherItem != null && otherItem.ImageIndex == (int)ColumnStateE.Changed))
                       bReturn = true;
                }

                return (bReturn);
            }
        }
        #endregion
        #region Utility functions
        /// <summary>
        /// One current name per row, in display order, passed to the rename dialog.
        /// </summary>
        private string[] GetColsInTable()
        {
            string[] strArray = new string[this.Items.Count];
            var iPtr = 0;

            foreach (ListViewItemCol col in Items)
            {
                strArray[iPtr] = col.CurrentColName;
                iPtr++;
            }
            return strArray;
        }
        #endregion
        #region Menu: Associate Repository Column
        private void OnMnuRename()
        {
            Rename();
        }
        #endregion

        #region Menu: Undo Change
        private void OnMnuUndo()
        {
            Undo();
        }

        /// <summary>
        /// Works on the repository-side row even when invoked from the database side. It raises
        /// ChangeRepositoryColumn with the row's original ColName, then clears NewColName locally.
        /// Returns true when a row was selected.
        /// </summary>
        public bool Undo()
        {
            ListViewItemCol lviRepItem;
            bool bRenamed = false;

            if (SelectedItems.Count > 0)
            {
                lviRepItem = (ListViewItemCol)SelectedItems[0];

                if (!IsRepTable)
                {
                    lviRepItem = lviRepItem.FindRelatedItem();
                }

                OnChangeRepositoryColumn(lviRepItem, lviRepItem.ColName);

                lviRepItem.NewColName = string.Empty;
                bRenamed = true;
            }

            return (bRenamed);
        }
        #endregion

        #region Error detection and handling
        /// <summary>
        /// Height is the first row's top plus 4 plus one row height per item; for example, a top of
        /// 20, rows 17 high and 5 items give 20 + 4 + 85 = 109. With no rows, a temporary empty row
        /// is added only to measure these and then removed.
        /// </summary>
        private void ComputeHeight()
        {
            Rectangle rcItem;
            int iYPos;

            // First compute the vertical positions
            if (Items.Count == 0)
            {
                ListViewItem lviTemp = Items.Add("");
                rcItem = GetItemRect(0);
                Point pt = lviTemp.Position;
                iYPos = pt.Y;
                Items.Clear();
            }
            else
            {
                rcItem = GetItemRect(0);
                iYPos = Items[0].Position.Y;
            }

            Width = Columns[0].Width;
            this.Height = iYPos + 4 + (Items.Count * rcItem.Height);
        }

        /// <summary>
        /// Repository types are compared only from the database side (bCheckRep = !IsRepTable), so
        /// on the repository side bUnique always stays true.
        /// </summary>
        private bool CheckForDifferentColDefs(string strOriginalColName, string strCurrentColName, out string strColPhysName, out bool bUnique)
        {
            return CheckForDifferentColDefs(DDAccess, TableName, !IsRepTable, strOriginalColName, strCurrentColName, out strColPhysName, out bUnique);
        }

        /// <summary>
        /// Returns true when the original name is a column of strTableName, with strColPhysName
        /// filled by the driver (it starts as the original name). bUnique turns false when the
        /// repository type of the current name disagrees with the table type. Types the driver
        /// knows that are equal in all three values pass at once. Types known only from the log are
        /// judged by CompareTypes. Other differences are re-read with the flag false and judged by
        /// DbDrvCmpColTypeB. A name unknown to both the driver and the log throws.
        /// </summary>
        private bool CheckForDifferentColDefs(DDAccess ddAccess, string strTableName, bool bCheckRep, string strOriginalColName, string strCurrentColName, out string strColPhysName, out bool bUnique)
        {
            var bError = false;
            var bCurrentColIsUnknown = false;
            bUnique = true;
            bool bNullAccepted = false;
            int iTblColPos = -1, iTblColType = -1, iTblMaxSize = -1, iTblNumDecs = -1;
            int iColType = -1, iColMaxSize = -1, iColNumDecs = -1;
            strColPhysName = strOriginalColName;

            if (ddAccess.DbDrvGetTblColInfoF(strTableName, strOriginalColName, ref iTblColPos, ref bNullAccepted, ref strColPhysName, ref iTblColType, ref iTblMaxSize, ref iTblNumDecs, true) == DBDRV_SUCCESS)
            {
                bError = true;

                if (bCheckRep)
                {
                    if (ddAccess.DbDrvGetColInfoF(strCurrentColName, ref iColType, ref iColMaxSize, ref iColNumDecs, true) != DBDRV_SUCCESS)
                    {
                        bCurrentColIsUnknown = true;
                        // Use the repository info
                        Column column = RepChangeLog.FindColumnEntry(strCurrentColName);
                        if (column != null)
                        {
                            iColType = column.ColType;
                            iColMaxSize = column.ColMaxSize;
                            iColNumDecs = column.ColNumDec;
                        }
                        else
                        {
                            throw new Exception("Cannot find column: " + strCurrentColName);
                        }
                    }

                    if (iTblColType != iColType || iTblMaxSize != iColMaxSize || iTblNumDecs != iColNumDecs)
                    {
                        if (bCurrentColIsUnknown)
                        {
                            bUnique = ListViewItemCol.CompareTypes(iColType, iColMaxSize, iColNumDecs,
                                iTblColType, iTblMaxSize, iTblNumDecs);
                        }
                        else
                        {
                            ddAccess.DbDrvGetColInfoF(strCurrentColName, ref iColType, ref iColMaxSize, ref iColNumDecs, false);

                            if (!ddAccess.DbDrvCmpColTypeB(iTblColType, iTblMaxSize, iTblNumDecs, iColType, iColMaxSize, iColNumDecs))
                                bUnique = false;
                        }
                    }
                }
            }

            return (bError);
        }

        /// <summary>
        /// Enumerates table columns by index until the driver stops returning success, adding a row
        /// for each column found in the table. When the partner already has rows, UpdateDisplay is
        /// always called on the repository row with the database row as lviDB, so the error icon
        /// lands on the database side.
        /// </summary>
        private void FillTableColumns()
        {
            int iTblColPtr = 0;
            string strTblColName = null;
            string strColPhysName = null;
            
            while (m_oDDAccess.DbDrvGetNTblColNameF(m_strTblName, iTblColPtr, ref strTblColName) == DBDRV_SUCCESS)
            {
                if (CheckForDifferentColDefs(strTblColName, strTblColName, out strColPhysName, out var bUnique))
                {
                    var lviCol = new ListViewItemCol(m_translator, strTblColName, strColPhysName);
                    Items.Add(lviCol);
                    // Called after Add because UpdateText needs the owning ListView.
                    lviCol.UpdateText();

                    var lviRelatedItem = lviCol.FindRelatedItem();

                    if (lviRelatedItem != null)
                    {
                        var bIsTypeMisMatchError = !lviCol.CheckRepAndDbTypeCompatibility();

                        if (IsRepTable)
                            lviCol.UpdateDisplay(lviRelatedItem, !bUnique, bIsTypeMisMatchError);
                        else
                            lviRelatedItem.UpdateDisplay(lviCol, !bUnique, bIsTypeMisMatchError);
                    }
                }
                iTblColPtr++;
            }
        }

        /// <summary>
        /// Stops at the first column whose definition differs. Table columns and the comparison
        /// both use ddAccess and strTableName.
        /// </summary>
        public bool IsTableInError(DDAccess ddAccess, string strTableName)
        {
            var strColName = string.Empty;
            string strColPhysName;
            bool bUnique;
            var bFound = false;
            var iColPtr = 0;

            while (ddAccess.DbDrvGetNTblColNameF(strTableName, iColPtr, ref strColName) == DBDRV_SUCCESS)
            {
                // Always checks repository types (bCheckRep true), using each column's own name as
                // the current name; the existence result is ignored and only bUnique matters. This
                // does not consult this control's rows or pending renames.
                CheckForDifferentColDefs(ddAccess, strTableName, true, strColName, strColName, out strColPhysName, out bUnique);

                if (!bUnique)
                {
                    bFound = true;
                    break;
                }
                iColPtr++;
            }

            return (bFound);
        }

        #endregion

        public ListViewItemCol SelectColumn(string strColPhysName)
        {
            var foundItem = FindColumn(strColPhysName);
            if (foundItem != null)
            {
                foundItem.Selected = true;
            }

            return (foundItem);
        }

        /// <summary>
        /// Returns the first row whose physical name matches, ignoring case, or null.
        /// </summary>
        public ListViewItemCol FindColumn(string strColPhysName)
        {
            ListViewItemCol foundItem = null;

            foreach (ListViewItemCol col in Items)
            {
                if (string.Compare(col.ColPhysName, strColPhysName, true) == 0)
                {
                    foundItem = col;
                    break;
                }
            }

            return (foundItem);
        }

        protected virtual void OnChangeRepositoryColumn(ListViewItemCol lviRep, string strNewRepColName)
        {
            ChangeRepositoryColumn?.Invoke(lviRep, strNewRepColName);
        }

        protected virtual void OnColumnCreated(string strNewRepColName, int iColType, int iColMaxSize, int iColNumDec)
        {
            ColumnCreated?.Invoke(strNewRepColName, iColType, iColMaxSize, iColNumDec);
        }

        /// <summary>
        /// Commits pending names only on the repository side; each item's ClearIsDirty also updates
        /// its paired database row. Refresh redraws the icons reset to Saved.
        /// </summary>
        public virtual void ClearIsDirty()
        {
            // We need to clear isdirty flags and copy the new name into the existing name to reflect the
            // fact the data is now saved
            if (IsRepTable)
            {
                foreach (ListViewItemCol item in Items)
                { 
                        item.ClearIsDirty();
                }

                Refresh();
            }
        }
    }
}
