/*
 * Shows one table's columns in a one-column details list and pairs it with a second control, so
 * that a repository-side list and a database-table list can be matched row by row on physical
 * column name. Init links the two controls and fills the rows from the DDAccess driver. Each pair
 * is then marked as saved, renamed, in error or type-mismatched through its icon and its italic
 * font. Renames come from a context-menu dialog or from dragging a column onto a row; both paths
 * raise ChangeRepositoryColumn instead of renaming rows here. Pending names stay on each
 * ListViewItemCol until ClearIsDirty commits them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DalteRia;

namespace misavia.Normalization
{
    public class DDTableCtl : ListView
    {
        #region Delegates

        /// <summary>
        /// Raised with the repository-side item and the name it should take. The rename, drop and
        /// undo paths in this control only raise this event; none of them calls RenameColumn.
        /// </summary>
        public event ChangeRepositoryColumnDelegate ChangeRepositoryColumn;
        public delegate void ChangeRepositoryColumnDelegate(ListViewItemCol lviRep, string strNewColName);

        /// <summary>
        /// Raised only after RepChangeLog.CreateColumn has succeeded for a column typed in the
        /// rename dialog, and before ChangeRepositoryColumn is raised for the same name.
        /// </summary>
        public event ColumnCreatedDelegate ColumnCreated;
        public delegate void ColumnCreatedDelegate(string strNewColName, int iColType, int iColMaxSize, int iColNumDec);
        #endregion Delegates
        #region Fields

        /// <summary>
        /// The numeric values double as indexes into SmallImageList, so ImageIndex alone records a
        /// row's state and the image list must follow this order.
        /// </summary>
        private enum ColumnStateE {
            Changed = 0,
            Error = 1,
            Saved = 2
        }

        private RepChange m_repChangesLog = null;
        /// <summary>
        /// Partner control: the repository list for a table list, or the reverse. FindRelatedItem
        /// and the drag checks depend on it being set.
        /// </summary>
        private DDTableCtl m_oRelatedRepCtl = null;
        private DDAccess m_oDDAccess = null;
        private string m_strTblName = null;
        private bool m_bIsRepTable = false;
        private DalteRia.Toolkit.Window.ControlTextTranslator m_translator = null;
        #endregion Fields

        #region Methods

        /// <summary>
        /// Only configures the list. Rows are not loaded until Init is called with the partner
        /// control.
        /// </summary>
        public DDTableCtl(DalteRia.Toolkit.Window.ControlTextTranslator translator, RepChange repChangesLog, DDAccess oDDAccess, string strTableName, bool bIsRepTable, ImageList images, int iWidth) {
            m_translator = translator;
            RepChangeLog = repChangesLog;
            RelatedTableCtl = null;
            m_bIsRepTable = bIsRepTable;
            m_oDDAccess = oDDAccess;
            m_strTblName = strTableName;

            // Set form behaviour
            HeaderStyle = ColumnHeaderStyle.Nonclickable;
            View = View.Details;
            SmallImageList = images;
            ShowItemToolTips = true;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = false;
            // Scrolling is off, so ComputeHeight must size the control to show every row.
            Scrollable = false;
            AllowDrop = true;
            CreateGraphics();

            // The single column takes the table name as its header and sets the width that
            // ComputeHeight later copies to the control.
            Columns.Add(strTableName, iWidth);
        }

        /// <summary>
        /// Whichever control is filled second is the one that applies icons and fonts. When the
        /// first control fills, its partner has no rows yet, so FindRelatedItem returns null and
        /// UpdateDisplay is skipped.
        /// </summary>
        public void Init(DDTableCtl relatedCtl) {
            RelatedTableCtl = relatedCtl;

            FillTableColumns();
            ComputeHeight();
        }

        /// <summary>
        /// Removes the handlers that the ContextMenuStrip setter attached, so a shared menu stops
        /// calling into this disposed control.
        /// </summary>
        protected override void Dispose(bool bDisposing) {
            if (bDisposing && ContextMenuStrip != null) {
                ContextMenuStrip.Opening -= OnCtxMnuOpening;
                ContextMenuStrip.ItemClicked -= OnCtxMnuItemClicked;
            }

            base.Dispose(bDisposing);
        }

        #region ContextMenu Management
        /// <summary>
        /// Moves the Opening and ItemClicked handlers from the old menu to the new one, so
        /// replacing or clearing the menu never leaves handlers subscribed twice.
        /// </summary>
        public override ContextMenuStrip ContextMenuStrip
        {
            get {
                return base.ContextMenuStrip;
            }
            set {
                if (ContextMenuStrip != null) {
                    ContextMenuStrip.Opening -= OnCtxMnuOpening;
                    ContextMenuStrip.ItemClicked -= OnCtxMnuItemClicked;
                }

                if (value != null) {
                    value.Opening += OnCtxMnuOpening;
                    value.ItemClicked += OnCtxMnuItemClicked;
                }

                base.ContextMenuStrip = value;
            }
        }

        private void OnCtxMnuOpening(object sender, System.ComponentModel.CancelEventArgs e) {
            // One menu can be shared by both paired controls, so each control reacts only when it
            // is the menu's source control.
            if ((sender as ContextMenuStrip).SourceControl == this) {
                if (this.SelectedItems.Count == 0) {
                    e.Cancel = true;
                } else {
                    // keep only undo menu entry if required
                    ListViewItemCol oSelectedItem = (ListViewItemCol)SelectedItems[0];
                    ListViewItemCol oRelatedItem = oSelectedItem.FindRelatedItem();

                    // Undo is offered when either side of the pair is in the Changed state. The
                    // menu must contain an item named "mnuUndo", or the indexer returns null.
                    if (oSelectedItem.ImageIndex == (int)ColumnStateE.Changed ||
                        oRelatedItem != null && oRelatedItem.ImageIndex == (int)ColumnStateE.Changed) {
                        ContextMenuStrip.Items["mnuUndo"].Visible = true;
                    } else {
                        ContextMenuStrip.Items["mnuUndo"].Visible = false;
                    }
                }
            }
        }

        void OnCtxMnuItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e) {
            if ((sender as ContextMenuStrip).SourceControl == this) {
                // Any clicked item other than "mnuRename" is treated as undo.
                if (e.ClickedItem.Name.Equals("mnuRename")) {
                    OnMnuRename();
                } else {
                    OnMnuUndo();
                }
            }
        }

        #endregion

        private void OnMnuRename() {
            string strNewColName;
            bool bNew;
            bool bFound = false;

            ListViewItemCol lviColumn = (ListViewItemCol)SelectedItems[0];
            ListViewItemCol lviRelatedColumn = lviColumn.FindRelatedItem();

            // The selected row and its partner are sorted into repository and table roles,
            // whichever control the menu opened on.
            ListViewItemCol lviRepository = IsRepTable ? lviColumn : lviRelatedColumn;
            ListViewItemCol lviTable = IsRepTable ? lviRelatedColumn : lviColumn;

            int iColPos;
            int iColType = 0;
            bool bNullAccepted;
            string strColPhysName;
            int iColMaxSize = 0;
            int iColNumDec = 0;

            // When the table side shows a definition error or a type mismatch (italic font), the
            // dialog is seeded with the physical table column type. Otherwise it takes the
            // repository column's current type.
            if (lviTable != null && (lviTable.ImageIndex == (int)ColumnStateE.Error || lviTable.Font.Italic)) {
                bFound = lviTable.GetTblColType(out iColPos, out bNullAccepted, out strColPhysName, out iColType, out iColMaxSize, out iColNumDec);
            } else if (lviRepository != null) {
                bFound = lviRepository.GetColType(out iColType, out iColMaxSize, out iColNumDec);
            }

            if (bFound) {
                // The dialog receives the current names of this control's rows and reports whether
                // the chosen name is a new repository column.
                if (frmAssociateRepCol.Show(m_translator, RepChangeLog, iColType, iColMaxSize, iColNumDec, GetColsInTable(), out strNewColName, out bNew) == DialogResult.OK) {
                    bool bOk = true;

                    if (bNew) {
                        // A new column must exist in the change log before anything is renamed to
                        // it, so a failed create stops the whole rename.
                        bOk = RepChangeLog.CreateColumn(strNewColName, iColType, iColMaxSize, iColNumDec, false);

                        if (bOk) {
                            this.OnColumnCreated(strNewColName, iColType, iColMaxSize, iColNumDec);
                        }
                    }

                    if (bOk) {
                        this.OnChangeRepositoryColumn(lviRepository, strNewColName);
                    }
                }
            }
        }

        /// <summary>
        /// Returns each row's current name, pending renames included, in list order. An empty list
        /// gives an empty array.
        /// </summary>
        private string[] GetColsInTable() {
            string[] oList = new string[Items.Count];
            int i = 0;

            foreach (ListViewItemCol lviCol in Items) {
                oList[i] = lviCol.CurrentColName;
                i++;
            }

            return oList;
        }

        private void OnMnuUndo() {
            // Undo always acts on the repository-side item. A table-control selection is swapped
            // for its partner first.
            ListViewItemCol lviColumn = (ListViewItemCol)SelectedItems[0];
            if (!IsRepTable) {
                // we are the db table, so update the repository column
                lviColumn = lviColumn.FindRelatedItem();
            }

            // The event is raised with the original ColName while NewColName still holds the
            // pending name. NewColName is cleared only afterwards, which reverts CurrentColName
            // and the row text.
            this.OnChangeRepositoryColumn(lviColumn, lviColumn.ColName);
            lviColumn.NewColName = String.Empty;
        }

        #region Drag

        protected override void OnDragOver(DragEventArgs e) {
            string strName = string.Empty;
            bool bDrag = false;
            bool bTypesMatch = false;

            base.OnDragOver(e);

            // A ListViewItemCol is accepted only from the other control of the same kind
            // (repository to repository, or table to table). A plain ListViewItem is accepted from
            // any source and looked up by its text.
            if (e.Data.GetDataPresent(typeof(ListViewItemCol))) {
                DDTableCtl lvSource = ((ListViewItemCol)e.Data.GetData(typeof(ListViewItemCol))).ListView as DDTableCtl;

                if (this != lvSource && IsRepTable == lvSource.IsRepTable) {
                    bDrag = true;
                }
            } else if (e.Data.GetDataPresent(typeof(ListViewItem))) {
                bDrag = true;
            }

            if (bDrag) {
                if (Items.Count > 0) {
                    System.Drawing.Point clientPoint = this.PointToClient(new Point(e.X, e.Y));
                    // Hovering selects the row under the cursor and its partner. On the repository
                    // side the target becomes the table-side partner, so the type check always
                    // reads a physical table column.
                    ListViewItemCol targetItem = (ListViewItemCol)GetItemAt(clientPoint.X, clientPoint.Y);

                    if (targetItem != null) {
                        targetItem.Selected = true;
                        if (IsRepTable) {
                            ListViewItemCol relatedTargetItem = targetItem.FindAndSelectRelatedItem();

                            if (relatedTargetItem != null) {
                                targetItem = relatedTargetItem;
                            }

                        } else
                            targetItem.FindAndSelectRelatedItem();
                    }

                    int iLvDraggedColType, iLvDraggedColMaxSize, iLvDraggedColNumDec;
                    int iRepTargetColType, iRepTargetColMaxSize, iRepTargetColNumDec;

                    bool bNullAccepted;
                    string strColPhysName;
                    int iColPos;

                    // GetTblColType on the target supplies the type the drop must match. When
                    // there is no target row, or no type is found, the effect stays None.
                    if (targetItem != null && targetItem.GetTblColType(out iColPos, out bNullAccepted, out strColPhysName, out iRepTargetColType, out iRepTargetColMaxSize, out iRepTargetColNumDec)) {
                        if (e.Data.GetDataPresent(typeof(ListViewItemCol))) {
                            ListViewItemCol dragItem = (ListViewItemCol)e.Data.GetData(typeof(ListViewItemCol));
                            strName = dragItem.CurrentColName;

                            // In a table control the dragged item is swapped for its partner
                            // before its type is read.
                            if (!IsRepTable) {
                                dragItem = dragItem.FindRelatedItem();
                            }

                            if (dragItem != null &&
                                dragItem.GetTblColType(out iColPos, out bNullAccepted, out strColPhysName, out iLvDraggedColType, out iLvDraggedColMaxSize, out iLvDraggedColNumDec) &&
                                ListViewItemCol.CompareTypes(iRepTargetColType, iRepTargetColMaxSize, iRepTargetColNumDec,
                                                             iLvDraggedColType, iLvDraggedColMaxSize, iLvDraggedColNumDec))
                                bTypesMatch = true;

                        } else if (e.Data.GetDataPresent(typeof(ListViewItem))) {
                            strName = ((ListViewItem)e.Data.GetData(typeof(ListViewItem))).Text;

                            if (strName != String.Empty) {
                                // A plain item's text must name a column in the change log. Its
                                // stored type triple is compared with the target's.
                                Column oColumn = RepChangeLog.FindColumnEntry(strName);

                                if (oColumn != null &&
                                     ListViewItemCol.CompareTypes(iRepTargetColType, iRepTargetColMaxSize, iRepTargetColNumDec,
                                     oColumn.ColType, oColumn.ColMaxSize, oColumn.ColNumDec)) {
                                    bTypesMatch = true;
                                }
                            }
                        }

                        if (bTypesMatch) {
                            // Even when the types match, the drop is refused if the name is
                            // already a current name on the repository side. This keeps one
                            // repository name per row.
                            bTypesMatch = EnsureColumnIsNotAlreadyInTable(strName);
                        }
                    }
                }
            }

            if (bTypesMatch) {
                e.Effect = DragDropEffects.Move;
            } else {
                e.Effect = DragDropEffects.None;
            }
        }
        protected override void OnItemDrag(ItemDragEventArgs e) {
            base.OnItemDrag(e);

            // The item itself is the drag payload, which is why OnDragOver and OnDragDrop can
            // query it with typeof(ListViewItemCol).
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// WinForms raises the drop only when OnDragOver left a non-None effect, so no type or
        /// duplicate check is repeated here.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e) {
            string strName = string.Empty;

            base.OnDragDrop(e);

            if (this.Items.Count > 0) {
                System.Drawing.Point clientPoint = this.PointToClient(new Point(e.X, e.Y));
                ListViewItemCol targetItem = (ListViewItemCol)GetItemAt(clientPoint.X, clientPoint.Y);

                // The event always carries the repository-side item. A drop on a table row is
                // redirected to that row's partner.
                if (!IsRepTable) {
                    targetItem = targetItem.FindRelatedItem();
                }

                if (targetItem != null) {
                    if (e.Data.GetDataPresent(typeof(ListViewItemCol))) {
                        ListViewItemCol dragItem = (ListViewItemCol)e.Data.GetData(typeof(ListViewItemCol));

                        if (!IsRepTable) {
                            dragItem = dragItem.FindRelatedItem();
                        }

                        if (dragItem != null) {
                            strName = dragItem.CurrentColName;
                        }

                    } else if (e.Data.GetDataPresent(typeof(ListViewItem))) {
                        strName = ((ListViewItem)e.Data.GetData(typeof(ListViewItem))).Text;
                    }

                    // An empty name means no usable source (for example, a table item without a
                    // partner), and then no event is raised.
                    if (strName != String.Empty) {
                        this.OnChangeRepositoryColumn(targetItem, strName);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when no repository-side row has this current name. The comparison is
        /// ordinal and case-sensitive. A table control looks in its partner's rows, so
        /// RelatedTableCtl must be set.
        /// </summary>
        private bool EnsureColumnIsNotAlreadyInTable(string strNewColName) {
            ListView.ListViewItemCollection items;
            string strCurrentColName;
            bool bOk = true;

            items = IsRepTable ? Items : RelatedTableCtl.Items;

            foreach (ListViewItemCol lviCol in items) {
                strCurrentColName = lviCol.CurrentColName;

                if (strCurrentColName == strNewColName) {
                    bOk = false;
                    break;
                }
            }
            return bOk;
        }

        private void ComputeHeight() {
            Rectangle rIconRect;
            int iTopStart;

            // With no rows, one temporary empty row is added to measure the row height and the top
            // offset, and is then removed.
            if (this.Items.Count == 0) {
                ListViewItem itemTmp = this.Items.Add("");
                rIconRect = this.GetItemRect(0);
                iTopStart = itemTmp.Position.Y;
                Items.Clear();
            } else {
                rIconRect = this.GetItemRect(0);
                iTopStart = Items[0].Position.Y;
            }

            this.Width = (int)Columns[0].Width;
            // Height is the first row's top, plus 4, plus one row height per item. For example, a
            // top of 20, a row height of 17 and 3 rows give 20 + 4 + 51 = 75.
            this.Height = iTopStart + 4 + Items.Count * rIconRect.Height;
        }

        #endregion Drag

        #endregion Methods

        #region Properties

        public RepChange RepChangeLog {
            get { return m_repChangesLog; }
            set { m_repChangesLog = value; }
        }

        /// <summary>
        /// Setting the link also links the partner back when it has none. For example,
        /// a.RelatedTableCtl = b sets b.RelatedTableCtl = a; that nested call sees a already linked
        /// and stops.
        /// </summary>
        public DDTableCtl RelatedTableCtl {
            get { return m_oRelatedRepCtl; }
            set {
                m_oRelatedRepCtl = value;

                if (m_oRelatedRepCtl != null && m_oRelatedRepCtl.RelatedTableCtl == null) {
                    m_oRelatedRepCtl.RelatedTableCtl = this;
                }
            }
        }

        public string TableName {
            get { return m_strTblName; }
        }

        /// <summary>
        /// Counts rows whose icon is the Error state. These are table-side rows whose definitions
        /// differ from the repository.
        /// </summary>
        public int ErrorCount {
            get {
                int iErrors = 0;

                foreach (ListViewItem item in Items) {
                    if (item.ImageIndex == (int)(ColumnStateE.Error)) {
                        iErrors++;
                    }
                }

                return iErrors;
            }
        }

        public bool IsRepTable {
            get { return m_bIsRepTable; }
        }

        public DDAccess DDAccess {
            get { return m_oDDAccess; }
        }
        #endregion Properties

        /// <summary>
        /// Only a table control compares its columns with the repository; a repository control just
        /// checks that the column exists in the table.
        /// </summary>
        private bool CheckForDifferentColDefs(string strOriginalColName, string strCurrentColName, out string strColPhysName, out bool bUnique) {
            return CheckForDifferentColDefs(DDAccess, TableName, !IsRepTable, strOriginalColName, strCurrentColName, out strColPhysName, out bUnique);
        }

        /// <summary>
        /// Returns whether the driver knows the table column, and sets bUnique to false when a
        /// repository comparison finds incompatible types. strColPhysName starts as the original
        /// name, so it keeps that name when the lookup fails.
        /// </summary>
        private bool CheckForDifferentColDefs(DDAccess ddAccess, string strTableName, bool bCheckRep, string strOriginalColName, string strCurrentColName, out string strColPhysName, out bool bUnique) {
            Column oColumn;

            bool bNullAccepted = false;
            bool bRepColFound = false;
            bool bTblColFound = false;

            int iTblColType = -1, iTblColMaxSize = -1, iTblColNumDec = -1;
            int iRepColType = -1, iRepColMaxSize = -1, iRepColNumDec = -1;
            int iColPos = -1;

            bUnique = true;
            strColPhysName = strOriginalColName;

            if (ddAccess.DbDrvGetTblColInfoF(strTableName, strOriginalColName, ref iColPos, ref bNullAccepted, ref strColPhysName, ref iTblColType, ref iTblColMaxSize, ref iTblColNumDec, true) == DDAccess.DD_ACC_SUCCESS) {
                bTblColFound = true;

                if (bCheckRep) {
                    // When the driver has no repository column under this name, the type is taken
                    // from the change log, and an exception is thrown if the log has none either.
                    // bRepColFound marks that the log was the source.
                    if (ddAccess.DbDrvGetColInfoF(strCurrentColName, ref iRepColType, ref iRepColMaxSize, ref iRepColNumDec, true) != DDAccess.DD_ACC_SUCCESS) {
                        bRepColFound = true;

                        oColumn = RepChangeLog.FindColumnEntry(strCurrentColName);
                        if (oColumn != null) {
                            iRepColType = oColumn.ColType;
                            iRepColMaxSize = oColumn.ColMaxSize;
                            iRepColNumDec = oColumn.ColNumDec;
                        } else throw new Exception("Cannot find column: " + strCurrentColName);
                    }

                    // Identical triples skip any comparison and leave bUnique true.
                    if (iTblColType != iRepColType ||
                        iTblColMaxSize != iRepColMaxSize ||
                        iTblColNumDec != iRepColNumDec) {
                        if (bRepColFound) {
                            bUnique = ListViewItemCol.CompareTypes(iRepColType, iRepColMaxSize, iRepColNumDec,
                                                                     iTblColType, iTblColMaxSize, iTblColNumDec);
                        } else {
                            // For a driver-known column, the type is read again with the last flag
                            // false, and the driver's own DbDrvCmpColTypeB decides compatibility
                            // instead of CompareTypes.
                            ddAccess.DbDrvGetColInfoF(strCurrentColName, ref iRepColType, ref iRepColMaxSize, ref iRepColNumDec, false);
                            if (!ddAccess.DbDrvCmpColTypeB(iTblColType, iTblColMaxSize, iTblColNumDec,
                                                     iRepColType, iRepColMaxSize, iRepColNumDec)) {
                                bUnique = false;
                            }
                        }
                    }
                }
            }
            return bTblColFound;
        }

        private void FillTableColumns() {
            int iCol;

            string strColName = null;
            string strColPhysName = null;

            bool bColFound;

            ListViewItemCol lvi;
            ListViewItemCol lviRepItem;

            iCol = 0;
            // Column indexes are read from 0 upward until the driver stops returning success.
            // Columns the table lookup cannot find are skipped.
            while (m_oDDAccess.DbDrvGetNTblColNameF(m_strTblName, iCol, ref strColName) == DDAccess.DD_ACC_SUCCESS) {
                bool bSameType;
                bool bError;

                // Both names are the same because freshly loaded rows have no pending rename. The
                // logical name is also the name looked up in the repository.
                bColFound = CheckForDifferentColDefs(strColName, strColName, out strColPhysName, out bSameType);

                if (bColFound) {
                    lvi = new ListViewItemCol(m_translator, strColName, strColPhysName);

                    // The row must be in the list before UpdateText runs, because UpdateText casts
                    // ListView to DDTableCtl.
                    this.Items.Add(lvi);
                    lvi.UpdateText();

                    lviRepItem = lvi.FindRelatedItem();

                    if (lviRepItem != null) {
                        bError = !lvi.CheckRepAndDbTypeCompatibility();

                        // UpdateDisplay always runs on the repository-side item and receives the
                        // table-side item as its partner.
                        if (IsRepTable) {
                            lvi.UpdateDisplay(lviRepItem, !bSameType, bError);
                        } else {
                            lviRepItem.UpdateDisplay(lvi, !bSameType, bError);
                        }
                    }
                }
                iCol++;
            }
        }

        /// <summary>
        /// Stops at the first column whose definitions differ. The checks inside use the given
        /// table name and DDAccess.
        /// </summary>
        public bool IsTableInError(DDAccess ddAccess, string strTableName) {
            // Unlike the instance fill, this passes the repository check explicitly and uses the
            // given DDAccess and table name. Only the change-log fallback comes from this control.
            // A table with no columns returns false.
            string strColName = string.Empty;
            string strColPhysName;
            bool bSame;

            bool bError = false;
            int iCol = 0;

            while (ddAccess.DbDrvGetNTblColNameF(strTableName, iCol, ref strColName) == DDAccess.DD_ACC_SUCCESS) {
                CheckForDifferentColDefs(ddAccess, strTableName, true, strColName, strColName, out strColPhysName, out bSame);

                if (!bSame) {
                    bError = true;
                    break;
                }

                iCol++;
            }

            return bError;
        }

        #region Columns Management
        public ListViewItemCol SelectColumn(string strColPhysName) {
            ListViewItemCol lvi = null;
            lvi = FindColumn(strColPhysName);

            if (lvi != null)
                lvi.Selected = true;

            return lvi;
        }

        /// <summary>
        /// Matches on physical name, ignoring case, and returns the first match or null.
        /// </summary>
        public ListViewItemCol FindColumn(string strColPhysName) {
            ListViewItemCol lviCol = null;

            foreach (ListViewItemCol lvi in Items) {
                if (String.Compare(lvi.ColPhysName, strColPhysName, true) == 0) {
                    lviCol = lvi;
                    break;
                }
            }
            return lviCol;
        }
        #endregion Columns Management

        #region Event Triggers

        /// <summary>
        /// Raising is skipped when nobody has subscribed.
        /// </summary>
        protected virtual void OnChangeRepositoryColumn(ListViewItemCol lviRep, string strNewRepColName) {
            if (ChangeRepositoryColumn != null) {
                ChangeRepositoryColumn(lviRep, strNewRepColName);
            }
        }

        protected virtual void OnColumnCreated(string strNewRepColName, int iColType, int iColMaxSize, int iColNumDec) {
            if (ColumnCreated != null) {
                ColumnCreated(strNewRepColName, iColType, iColMaxSize, iColNumDec);
            }
        }
        #endregion Event Triggers

        #region Save

        /// <summary>
        /// Pending renames live only on repository-side rows, so a table control does nothing.
        /// Refresh repaints the icons reset to Saved.
        /// </summary>
        public virtual void ClearIsDirty() {
            if (IsRepTable) {
                foreach (ListViewItemCol lvi in Items) {
                    lvi.ClearIsDirty();
                }

                this.Refresh();
            }
        }
        #endregion Save

        #region ListViewItemCol Class

        /// <summary>
        /// Holds three names: ColName as loaded, ColPhysName from the table, and NewColName as a
        /// pending rename, where an empty string means none. The setters call UpdateText, so the
        /// item must already belong to a DDTableCtl.
        /// </summary>
        public class ListViewItemCol : ListViewItem
        {
            #region Fields

            /// <summary>
            /// These fonts are static and built from the first item's font, so every row in every
            /// control shares them.
            /// </summary>
            private static Font m_fontItalic = null;
            private static Font m_fontRegular = null;

            private string m_strNewColName;
            private string m_strColName;
            private string m_strColPhysName;

            private string m_strTooltipAll = null;
            private string m_strTooltip = null;

            #endregion Fields

            #region Methods

            #region Ctor
            public ListViewItemCol(DalteRia.Toolkit.Window.ControlTextTranslator translator, string strColName, string strColPhysName) {
                m_strColName = strColName;
                m_strColPhysName = strColPhysName;
                m_strNewColName = String.Empty;
                ImageIndex = (int)ColumnStateE.Saved;

                if (m_fontItalic == null) {
                    m_fontItalic = new Font(this.Font, System.Drawing.FontStyle.Italic);
                    m_fontRegular = new Font(this.Font, System.Drawing.FontStyle.Regular);
                }

                if (m_strTooltipAll == null) {
                    // Translator texts may contain a literal backslash-n pair, which is turned
                    // into a real line break for the tooltips.
                    m_strTooltipAll = translator.GetItemText("lblTooltipAll", "Text").Replace(@"\" + "n", "\n");
                    m_strTooltip = translator.GetItemText("lblTooltip", "Text").Replace(@"\" + "n", "\n");
                }
            }

            #endregion Ctor

            #region Column Name management

            public string ColName {
                get {
                    return m_strColName;
                }
                set {
                    m_strColName = value;
                    UpdateText();
                }
            }

            public string ColPhysName {
                get {
                    return m_strColPhysName;
                }
                set {
                    m_strColPhysName = value;
                    UpdateText();
                }
            }

            public string NewColName {
                get {
                    return m_strNewColName;
                }

                set {
                    m_strNewColName = value;
                    UpdateText();
                }
            }

            public string CurrentColName {
                get {
                    // The pending name wins when set; otherwise the loaded name.
                    return m_strNewColName == String.Empty ? m_strColName : m_strNewColName;
                }
            }
            #endregion Column Name Management

            #region Column Type Management

            /// <summary>
            /// Maps driver type codes to display text. A DECIMAL shows its integer digits and its
            /// decimals: a size of 10 with 2 decimals gives "DECIMAL(8 , 2)". The bracket is
            /// omitted when the size is 0 or does not exceed the decimals.
            /// </summary>
            public static string BuildColType(int iColType, int iColMaxSize, int iColNumDec) {
                string ColType;

                switch (iColType) {
                    case 1:
                        ColType = "VARCHAR(" + iColMaxSize.ToString() + ")"; break;
                    case 2:
                        ColType = "DATETIME"; break;
                    case 3:
                        ColType = "DECIMAL";

                        if (iColMaxSize != 0 && iColMaxSize > iColNumDec) {
                            ColType += "(" + (iColMaxSize - iColNumDec).ToString() + " , " + iColNumDec.ToString() + ")";
                        }

                        break;
                    case 4:
                        ColType = "RAW(" + iColMaxSize.ToString() + ")"; break;
                    case 5:
                        ColType = "INT16"; break;
                    case 6:
                        ColType = "INT32"; break;
                    case 7:
                        ColType = "FLOAT"; break;
                    case 8:
                        ColType = "CHAR(" + iColMaxSize.ToString() + ")"; break;
                    case 9:
                        ColType = "DATE"; break;
                    case 10:
                        ColType = "TIME"; break;
                    case 11:
                        ColType = "BOOLEAN"; break;
                    case 255:
                    default:
                        ColType = "UNKNOWN(" + (iColMaxSize - iColMaxSize - 1).ToString() + " , " + iColNumDec.ToString() + ")"; break;
                }

                return ColType;
            }

            /// <summary>
            /// Looks up the current name in the driver's repository. A repository control falls
            /// back to the change log and throws when the name is in neither. A table control
            /// returns false with all values zero.
            /// </summary>
            public bool GetColType(out int iColType, out int iColMaxSize, out int iColNumDec) {
                bool bFound = false;
                iColType = 0;
                iColMaxSize = 0;
                iColNumDec = 0;

                string strCurrentColName;
                DDTableCtl lvSource = ListView as DDTableCtl;

                if (lvSource != null) {
                    // Current column name
                    strCurrentColName = CurrentColName;

                    if (lvSource.DDAccess.DbDrvGetColInfoF(strCurrentColName, ref iColType, ref iColMaxSize, ref iColNumDec, true) == DDAccess.DD_ACC_SUCCESS) {
                        bFound = true;
                    } else if (lvSource.IsRepTable) {
                        Column oColumn = lvSource.RepChangeLog.FindColumnEntry(strCurrentColName);
                        if (oColumn != null) {
                            iColType = oColumn.ColType;
                            iColMaxSize = oColumn.ColMaxSize;
                            iColNumDec = oColumn.ColNumDec;
                            bFound = true;
                        } else throw new Exception("Cannot find column: " + strCurrentColName);
                    }
                }
                return bFound;
            }

            public string ColType {
                get {
                    string ColType = "";

                    int iColType;
                    int iColMaxSize;
                    int iColNumDec;

                    if (GetColType(out iColType, out iColMaxSize, out iColNumDec)) {
                        ColType = BuildColType(iColType, iColMaxSize, iColNumDec);
                    }

                    return ColType;
                }
            }

            /// <summary>
            /// Reads the physical column by ColName. When that fails, or a rename is pending, the
            /// type is replaced by the change-log entry for the pending name (else ColName), while
            /// position, nullability and physical name stay from the driver. An exception is thrown
            /// when the log has no entry.
            /// </summary>
            public bool GetTblColType(out int iColPos, out bool bNullAccepted, out string strColPhysName,
                                      out int iColType, out int iColMaxSize, out int iColNumDec) {
                bool bFound = false;

                iColType = 0;
                iColMaxSize = 0;
                iColNumDec = 0;

                iColPos = 0;
                bNullAccepted = false;
                strColPhysName = string.Empty;

                DDTableCtl lvSource = ListView as DDTableCtl;

                if (lvSource != null) {
                    if (lvSource.DDAccess.DbDrvGetTblColInfoF(lvSource.TableName, ColName, ref iColPos, ref bNullAccepted, ref strColPhysName, ref iColType, ref iColMaxSize, ref iColNumDec, true) == DDAccess.DD_ACC_SUCCESS) {
                        bFound = true;
                    }

                    if (!bFound || NewColName != String.Empty) {
                        Column oColumn = lvSource.RepChangeLog.FindColumnEntry(NewColName != String.Empty ? NewColName : ColName);
                        if (oColumn != null) {
                            iColType = oColumn.ColType;
                            iColMaxSize = oColumn.ColMaxSize;
                            iColNumDec = oColumn.ColNumDec;
                            bFound = true;
                        } else throw new Exception("Cannot find column: " + NewColName);
                    }
                }
                return bFound;
            }

            public string TblColType {
                get {
                    string strTblColType = String.Empty;

                    int iColType;
                    int iColMaxSize;
                    int iColNumDec;

                    int iColPos;
                    bool bNullAccepted;
                    string strColPhysName;

                    // For example, a code of 1 with a size of 30 that is not nullable reads
                    // "VARCHAR(30) NOT NULL". When GetTblColType finds nothing, the result is
                    // empty.
                    if (GetTblColType(out iColPos, out bNullAccepted, out strColPhysName, out iColType, out iColMaxSize, out iColNumDec)) {
                        strTblColType = BuildColType(iColType, iColMaxSize, iColNumDec) +
                        (bNullAccepted ? " NULL" : " NOT NULL");
                    }

                    return strTblColType;
                }
            }
            #endregion Column Type Management

            #region Rename

            /// <summary>
            /// Acts only on repository-side rows. The rename is logged before NewColName is set, so
            /// the log holds it even though the row display changes only afterwards.
            /// </summary>
            public void RenameColumn(string strNewColName) {
                ListViewItemCol lviRelatedItem;
                DDTableCtl lvParent;

                bool bSameDef = false;
                bool bSameType = false;

                lvParent = ListView as DDTableCtl;

                if (lvParent != null && lvParent.IsRepTable) {
                    lvParent.RepChangeLog.RenameColumn(lvParent.TableName, strNewColName, ColName, ColPhysName);
                    NewColName = strNewColName;

                    lviRelatedItem = FindRelatedItem();

                    if (lviRelatedItem != null) {
                        // Both flags are true on a problem, which matches UpdateDisplay's error
                        // parameters. With no partner, both stay false.
                        bSameDef = !lviRelatedItem.CheckForDifferentColDefs(ColName, CurrentColName);
                        bSameType = !this.CheckRepAndDbTypeCompatibility();
                    }

                    this.UpdateDisplay(lviRelatedItem, bSameDef, bSameType);
                }
            }

            public void UpdateDisplay(ListViewItemCol lviDB, bool bDifferentDefsError, bool bTypeMisMatchError) {
                // A pending name equal to ColName counts as saved.
                ImageIndex = (int)((ColName != NewColName && NewColName != String.Empty) ? ColumnStateE.Changed : ColumnStateE.Saved);

                if (bTypeMisMatchError) {
                    Font = m_fontItalic;
                } else {
                    Font = m_fontRegular;
                }

                // The partner row copies the font and shows Error or Saved. Only its own row is
                // redrawn, because its control may be the other list.
                if (lviDB != null) {
                    lviDB.Font = Font;
                    lviDB.ImageIndex = (int)(bDifferentDefsError ? ColumnStateE.Error : ColumnStateE.Saved);
                    lviDB.ListView.RedrawItems(lviDB.Index, lviDB.Index, false);
                }
            }

            /// <summary>
            /// Must run on a table-side item. It returns the compatibility result of the control's
            /// check, not whether the table column was found.
            /// </summary>
            private bool CheckForDifferentColDefs(string strOriginalColName, string strCurrentColName) {
                DDTableCtl lvSource;
                string strColPhysName = null;
                bool bSameType = true;

                lvSource = (DDTableCtl)ListView;

                if (lvSource.IsRepTable) {
                    throw new Exception("Programming Error - CheckForDifferentColDefs called for a repository item");
                }

                lvSource.CheckForDifferentColDefs(strOriginalColName, strCurrentColName, out strColPhysName, out bSameType);

                return bSameType;
            }
            #endregion Rename

            #region Search For Related Column
            /// <summary>
            /// Pairs rows across the two controls by physical name. It returns null when the
            /// control is unlinked or has no matching row.
            /// </summary>
            public ListViewItemCol FindRelatedItem() {
                ListViewItemCol lviCol = null;
                DDTableCtl lvSource;

                lvSource = ListView as DDTableCtl;

                if (lvSource != null && lvSource.RelatedTableCtl != null) {
                    lviCol = lvSource.RelatedTableCtl.FindColumn(ColPhysName);
                }
                return lviCol;
            }

            public ListViewItemCol FindAndSelectRelatedItem() {
                ListViewItemCol lviCol = null;

                lviCol = FindRelatedItem();
                if (lviCol != null)
                    lviCol.Selected = true;

                return lviCol;
            }
            #endregion Search For Related Column

            #region Special Display Rules
            /// <summary>
            /// A repository row shows its current name, prefixed with "*" when that name differs
            /// from the physical name, ignoring case. A table row always shows the physical name.
            /// </summary>
            public void UpdateText() {
                if (((DDTableCtl)ListView).IsRepTable) {
                    String strColName = CurrentColName;
                    if (!strColName.Equals(ColPhysName, StringComparison.OrdinalIgnoreCase)) {
                        Text = "*" + strColName;
                        ToolTipText = String.Format(m_strTooltipAll, strColName, ColPhysName, TblColType);
                    } else {
                        Text = strColName;
                        ToolTipText = String.Format(m_strTooltip, strColName, TblColType);
                    }
                } else {
                    Text = ColPhysName;
                    ToolTipText = ColPhysName + " " + TblColType;
                }
            }

            public bool CheckRepAndDbTypeCompatibility() {
                ListViewItemCol lviRelatedItem;

                int iColType;
                int iColMaxSize;
                int iColNumDec;

                int iRelColType;
                int iRelColMaxSize;
                int iRelColNumDec;

                int iColPos;
                bool bNullAccepted;
                string strColPhysName;

                bool bCompatible = false;
                lviRelatedItem = FindRelatedItem();

                // A row without a partner counts as compatible.
                if (lviRelatedItem == null) {
                    bCompatible = true;
                } else {
                    // Whichever side calls, the repository type (GetColType) is compared with the
                    // physical table type (GetTblColType).
                    if (((DDTableCtl)ListView).IsRepTable) {
                        GetColType(out iColType, out iColMaxSize, out iColNumDec);
                        lviRelatedItem.GetTblColType(out iColPos, out bNullAccepted, out strColPhysName, out iRelColType, out iRelColMaxSize, out iRelColNumDec);
                    } else {
                        GetTblColType(out iColPos, out bNullAccepted, out strColPhysName, out iColType, out iColMaxSize, out iColNumDec);
                        lviRelatedItem.GetColType(out iRelColType, out iRelColMaxSize, out iRelColNumDec);
                    }
                    bCompatible = CompareTypes(iColType, iColMaxSize, iColNumDec, iRelColType, iRelColMaxSize, iRelColNumDec);
                }
                return bCompatible;
            }

            /// <summary>
            /// Codes 2, 5, 6, 7, 9, 10 and 11 match on type alone. Any other code also needs equal
            /// size and decimals, so VARCHAR sizes 30 and 40 do not match.
            /// </summary>
            public static bool CompareTypes(int iColType, int iColMaxSize, int iColNumDec, int iRelColType, int iRelColMaxSize, int iRelColNumDec) {
                bool bCompatible = false;

                if (iColType == iRelColType) {
                    switch (iColType) {
                        case 2:
                        case 5:
                        case 6:
                        case 7:
                        case 9:
                        case 10:
                        case 11:
                            bCompatible = true;
                            break;
                        default:
                            bCompatible = iColMaxSize == iRelColMaxSize && iColNumDec == iRelColNumDec;
                            break;
                    }
                }
                return bCompatible;
            }
            #endregion Special Display Rules

            #region Status Bar Output
            /// <summary>
            /// Builds text such as "T(NAME VARCHAR(30) NOT NULL)". A null table name drops the
            /// prefix, which is how the partner's part is written.
            /// </summary>
            private string GetItemStatusText(bool bIsRepTable, string strTableName) {
                string strStatusText = string.Empty;
                if (strTableName != null) {
                    strStatusText += strTableName;
                }

                strStatusText += "(";

                if (bIsRepTable) {
                    strStatusText += CurrentColName;
                } else {
                    strStatusText += ColPhysName;
                }

                strStatusText += " " + TblColType + ")";
                return strStatusText;
            }

            public string GetStatusText() {
                ListViewItemCol lviRelatedItem;
                DDTableCtl parent;

                bool bIsRepTable;
                string strTableName;

                string strRelatedText;
                string strStatusText = string.Empty;

                parent = ListView as DDTableCtl;

                bIsRepTable = parent.IsRepTable;
                strTableName = parent.TableName;

                strStatusText = GetItemStatusText(bIsRepTable, strTableName);

                // Selecting the partner is a side effect of building the status text.
                lviRelatedItem = FindAndSelectRelatedItem();

                if (lviRelatedItem != null) {
                    strRelatedText = lviRelatedItem.GetItemStatusText(!bIsRepTable, null);
                } else strRelatedText = "(???)";

                // The repository part is always on the left: "rep -> table" from a repository row,
                // and "rep <- table" from a table row. "(???)" stands in for a missing partner.
                if (bIsRepTable) {
                    strStatusText = strStatusText + " -> " + strRelatedText;
                } else {
                    strStatusText = strRelatedText + " <- " + strStatusText;
                }
                return strStatusText;
            }
            #endregion Status Bar Output

            #region Save Management

            public void ClearIsDirty() {
                if (NewColName != String.Empty) {
                    // The pending name becomes the loaded name on this row and on its partner, so
                    // later CheckForDifferentColDefs calls use the committed name.
                    ColName = NewColName;
                    NewColName = String.Empty;

                    ListViewItemCol lviRelatedItem = FindRelatedItem();
                    if (lviRelatedItem != null)
                        lviRelatedItem.ColName = ColName;
                }

                ImageIndex = (int)ColumnStateE.Saved;
            }
            #endregion Save Management
            #endregion Methods
        }
        #endregion ListViewItemCol Class
    }
}
