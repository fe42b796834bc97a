/*
 * Runs the dependency dialog shown before a column is removed, built on frmIntegrity. On OK it
 * first walks the table rows selected by WhereClause. A table is offered for deletion when its
 * column-count query returns 1; otherwise each of its indexes and foreign keys whose count query
 * returns 1 is offered. Each offer asks the user, and the first refusal stops the walk. Only when
 * that pass returns true are the field rows processed: COLNAME is blanked or the rows are deleted,
 * depending on the radio choice. Every step loads a named RowsetTree, reads, edits in memory and
 * writes back, throwing ApplicationException on a missing definition or a non-zero read or write
 * status.
 */
#region US Using Statements

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit.Window;

using DalteRia.Framework.Window.Ext.V1B;
using DalteRia.Toolkit.Window.Ext.V1B;
using DalteRia.Toolkit.Window.V1B;
using DalteRia.Toolkit.V1B;

#endregion

namespace misavia
{
    /// <summary>
    /// Summary description for frmIntegrityColumn.
    /// </summary>
    public class frmIntegrityColumn : frmIntegrity
    {
        #region US Variables Declaration

        /// <summary>
        /// Chooses which count query GetColumnCountFromType opens and which extra name parameter it
        /// binds.
        /// </summary>
        private enum TypeE
        {
            Table,
            Index,
            ForeignKey
        }

        /// <summary>
        /// Null means WhereClause falls back to its built-in filter on SYSTCOL.APPSYSTNAME and
        /// COLNAME.
        /// </summary>
        private string m_strWhereClause;

        private GroupBox grpOptions;
        private RadioButton rdDeleteFld;
        private Panel pnlOptions;
        private System.Windows.Forms.RadioButton rdNullifyCol;

        #endregion
        /// <summary>
        /// With a null application, InitDisplay skips setting the control texts, so the designer
        /// texts stay.
        /// </summary>
        public frmIntegrityColumn()
            : this((DalteRia.Application)null)
        {
        }
        public frmIntegrityColumn(DalteRia.Application app)
            : this(app, null)
        {
        }
        /// <summary>
        /// InitDisplay runs before m_strWhereClause is assigned, which is fine because InitDisplay
        /// never reads it.
        /// </summary>
        public frmIntegrityColumn(DalteRia.Application app, string strWhereClause)
            : base(app)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            InitDisplay();
            m_strWhereClause = strWhereClause;
        }
        #region US Properties

        /// <summary>
        /// Both ManageTableIntegrity and MangageFieldIntegrity pass this clause to their root
        /// rowset, so the table pass and the field pass select rows for the same column.
        /// </summary>
        protected string WhereClause
        {
            get
            {
                return (m_strWhereClause == null) ? "WHERE APPSYSTNAME=:SYSTCOL.APPSYSTNAME AND COLNAME=:SYSTCOL.COLNAME" : m_strWhereClause;
            }
        }

        #endregion
        #region US Other Methods

        protected override void InitDisplay()
        {
            if (m_app != null)
            {
                // The texts are looked up through m_app, so this runs only when an application was
                // supplied.
                SCUtil.SetControlText(m_app, rdNullifyCol, rdDeleteFld, grpOptions);
            }
            base.InitDisplay();
        }

        /// <summary>
        /// fldCol is resolved once, and its Value is written after each SelectLine, so each write
        /// targets the line just selected. bDelete comes from rdDeleteFld.Checked: true deletes the
        /// field line, false keeps it and sets COLNAME to an empty string.
        /// </summary>
        private void NullifyOrDeleteField(Rowset rs, bool bDelete)
        {
            FieldDef fldCol = rs.RowsetDef.FieldDefs["COLNAME"];
            for (int i = 0; i < rs.LineCount; i++)
            {
                rs.SelectLine(i, false, false);
                if (bDelete)
                {
                    rs.DeleteLine();
                }
                else
                {
                    fldCol.Value = string.Empty;
                }
            }
        }
        private void MangageFieldIntegrity()
        {
            // Must only run after ManageTableIntegrity returned true, since OnbtnOKClick relies on
            // the table pass having succeeded or been confirmed.
            RowsetTreeDef tdef = m_app.RowsetTreeDefs["DELFIELDFROMCOL"];
            if (tdef == null)
            {
                throw new System.ApplicationException("Column Integrity : RowsetTreeDef doesn't exist in repository !");
            }
            // Get the tree
            using (RowsetTree tree = tdef.RowsetTrees.Add())
            {
                RowsetTreeDefNode rowsetTreeDefNode;
                // The SQL command is built before the where clause is set on the root node and
                // before ReadFromDb, which reads with that clause.
                tdef.BuildSqlCommand(true);
                Rowset rsField = tree.RootRowset;
                rowsetTreeDefNode = rsField.RowsetTreeDefNode;
                rowsetTreeDefNode.SetSelectSqlWhere(this.WhereClause);
                if (tree.ReadFromDb() != 0)
                {
                    throw new System.ApplicationException("Column Integrity : Cannot read integrity !");
                }
                // The radio state is read here at OK time, so a hidden options group leaves the
                // default rdNullifyCol choice and fields are only blanked.
                this.NullifyOrDeleteField(rsField, rdDeleteFld.Checked);
                if (tree.UpdateToDb() != 0)
                {
                    throw new System.ApplicationException("Column Integrity : Cannot write integrity !");
                }
            }
        }

        /// <summary>
        /// Opens the count query for eType, binds the shared keys, and returns the first column of
        /// the first row as an int, or 0 when Execute yields no cursor. Example: TypeE.Index binds
        /// INDEXNAME plus APPSYSTNAME, SECTFULLPATH and TABLENAME. A result of 1 makes the caller
        /// offer to delete that index. The unused name argument is passed as string.Empty by
        /// callers.
        /// </summary>
        private int GetColumnCountFromType(string strSystemName, string strSectionName, string strTableName, string strIndexName, string strForeignKeyName, TypeE eType)
        {
            SqlCommand sqlCmd = null;
            switch (eType)
            {
                case TypeE.Table:
                    sqlCmd = m_app.DataConnection.SqlCommands.Open(m_app.GetAtomText("GET_COUNT_COLUMNS_FROM_TABLE", AtomType.Sql));
                    break;
                case TypeE.Index:
                    sqlCmd = m_app.DataConnection.SqlCommands.Open(m_app.GetAtomText("GET_COUNT_COLUMNS_FROM_INDEX", AtomType.Sql));
                    sqlCmd.SetParameterValue("INDEXNAME", strIndexName);
                    break;
                case TypeE.ForeignKey:
                    sqlCmd = m_app.DataConnection.SqlCommands.Open(m_app.GetAtomText("GET_COUNT_COLUMNS_FROM_FOREIGNKEY", AtomType.Sql));
                    sqlCmd.SetParameterValue("FKNAME", strForeignKeyName);
                    break;
                default:
                    // With only three enum members, this branch is reached only by a value cast
                    // into TypeE.
                    throw new System.ApplicationException("Column Integrity : Invalid Table Type !");
            }
            // Execute get value
            int result = 0;
            // Disposes the command whichever branch opened it.
            using (sqlCmd)
            {
                sqlCmd.SetParameterValue("APPSYSTNAME", strSystemName);
                sqlCmd.SetParameterValue("SECTFULLPATH", strSectionName);
                sqlCmd.SetParameterValue("TABLENAME", strTableName);
                SqlCursor rs;
                sqlCmd.Execute(out rs);
                if (rs != null)
                {
                    using (rs)
                    {
                        // Get the value...
                        rs.Next();
                        // Next is called once, so only the first row's first column counts.
                        result = SCUtil.ConvertToInt(rs.GetColumnValue(0));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Takes no arguments. The where clause binds to DELSYSTTABLECOL and DELSYSTTABLEFKC
        /// values, and DeleteForeignKeysColumn calls this right after selecting a foreign-key line.
        /// The delete is written by this method's own tree immediately, independent of the caller's
        /// tree.
        /// </summary>
        private void DeleteForeignKey()
        {
            RowsetTreeDef treeDef = m_app.RowsetTreeDefs["DELFK"];
            if (treeDef == null)
            {
                throw new System.ApplicationException("Column Integrity : RowsetTreeDef for ForeignKey Delete doesn't exist in repository !");
            }
            // Get the tree
            using (RowsetTree tree = treeDef.RowsetTrees.Add())
            {
                //  Initialize the where and read the root rowset
                treeDef.BuildSqlCommand(true);
                Rowset rsTableFK = tree.RootRowset;
                RowsetTreeDefNode rootNode = rsTableFK.RowsetTreeDefNode;
                rootNode.SetSelectSqlWhere(@"WHERE APPSYSTNAME=:DELSYSTTABLECOL.APPSYSTNAME AND 
                                         SECTFULLPATH=:DELSYSTTABLECOL.SECTFULLPATH AND 
                                         TABLENAME=:DELSYSTTABLECOL.TABLENAME AND
                                         FKNAME=:DELSYSTTABLEFKC.FKNAME");
                //  Read and delete
                if (tree.ReadFromDb() != 0)
                {
                    throw new System.ApplicationException("Column Integrity : Cannot read ForeignKey for integrity !");
                }
                // DeleteLine acts on the line ReadFromDb left current in the root rowset, then
                // UpdateToDb persists it.
                rsTableFK.DeleteLine();
                if (tree.UpdateToDb() != 0)
                {
                    throw new System.ApplicationException("Column Integrity : Cannot delete ForeignKey for column integrity !");
                }
            }
        }

        /// <summary>
        /// Returns true for an empty rowset and when every single-column key is confirmed. Example:
        /// with three keys where the second returns a count of 1 and the user cancels, the loop
        /// ends after the second and the method returns false. The line position is saved before
        /// the loop and restored after it.
        /// </summary>
        private bool DeleteForeignKeysColumn(string strSystName, string strFullPath, string strTableName, Rowset rsForeignKeys)
        {
            bool bDeleted = true;
            if (rsForeignKeys.LineCount != 0)
            {
                FieldDef fldFKName = rsForeignKeys.RowsetDef.FieldDefs["FKNAME"];
                rsForeignKeys.SaveLinePos();
                for (int i = 0; i < rsForeignKeys.LineCount && bDeleted; ++i)
                {
                    // Selecting the line changes what fldFKName.Value returns for the count query
                    // and the prompt.
                    rsForeignKeys.SelectLine(i, true, false);
                    if (GetColumnCountFromType(strSystName, strFullPath, strTableName, string.Empty,
                                               fldFKName.Value, TypeE.ForeignKey) == 1)
                    {
                        // The confirmation text is formatted with the key name as {0} and the
                        // table name as {1}.
                        if (MessageBox.Show(string.Format(m_app.GetAtomText("ASK_TO_CONFIRM_DELETE_COLUMN_AND_FOREIGNKEY", AtomType.Text), fldFKName.Value, strTableName), 
                            m_app.GetAtomText("ASK_TITLE_WARNING_COLUMN", AtomType.Text),
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            DeleteForeignKey();
                        }
                        else
                        {
                            bDeleted = false;
                        }
                    }
                }
                rsForeignKeys.RestoreLinePos(true);
            }
            return bDeleted;
        }

        /// <summary>
        /// Mirrors DeleteForeignKey for indexes. The where clause binds INDEXNAME from
        /// DELSYSTTABLEINDC, whose line DeleteIndexesColumn has just selected, and the tree is
        /// written at once.
        /// </summary>
        private void DeleteIndex()
        {
            RowsetTreeDef treeDef = m_app.RowsetTreeDefs["DELINDEX"];
            if (treeDef == null)
            {
                throw new System.ApplicationException("Column Integrity : RowsetTreeDef for Index Delete doesn't exist in repository !");
            }
            // Get the tree
            using (RowsetTree tree = treeDef.RowsetTrees.Add())
            {
                //  Initialize the where and read the root rowset
                treeDef.BuildSqlCommand(true);
                Rowset rsTableIndex = tree.RootRowset;
                RowsetTreeDefNode rootNode = rsTableIndex.RowsetTreeDefNode;
                rootNode.SetSelectSqlWhere(@"WHERE APPSYSTNAME=:DELSYSTTABLECOL.APPSYSTNAME AND 
                                         SECTFULLPATH=:DELSYSTTABLECOL.SECTFULLPATH AND 
                                         TABLENAME=:DELSYSTTABLECOL.TABLENAME AND
                                         INDEXNAME=:DELSYSTTABLEINDC.INDEXNAME");
                //  Read and delete
                if (tree.ReadFromDb() != 0)
                {
                    throw new System.ApplicationException("Column Integrity : Cannot Index table for integrity !");
                }
                rsTableIndex.DeleteLine();
                if (tree.UpdateToDb() != 0)
                {
                    throw new System.ApplicationException("Column Integrity : Cannot delete Index for column integrity !");
                }
            }
        }

        /// <summary>
        /// Same contract as DeleteForeignKeysColumn, applied to indexes. It returns true on empty
        /// input and false on the first refused prompt, which ends the loop.
        /// </summary>
        private bool DeleteIndexesColumn(string strSystName, string strFullPath, string strTableName, Rowset rsIndexes)
        {
            bool bDeleted = true;
            if (rsIndexes.LineCount != 0)
            {
                FieldDef fldIndexName = rsIndexes.RowsetDef.FieldDefs["INDEXNAME"];
                rsIndexes.SaveLinePos();
                for (int i = 0; i < rsIndexes.LineCount && bDeleted; ++i)
                {
                    rsIndexes.SelectLine(i, true, false);
                    if (GetColumnCountFromType(strSystName, strFullPath, strTableName, fldIndexName.Value,
                                               string.Empty, TypeE.Index) == 1)
                    {
                        if (MessageBox.Show(string.Format(m_app.GetAtomText("ASK_TO_CONFIRM_DELETE_COLUMN_AND_INDEX", AtomType.Text), fldIndexName.Value, strTableName), 
                            m_app.GetAtomText("ASK_TITLE_WARNING_COLUMN", AtomType.Text),
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            DeleteIndex();
                        }
                        else
                        {
                            bDeleted = false;
                        }
                    }
                }
                rsIndexes.RestoreLinePos(true);
            }
            return bDeleted;
        }

        /// <summary>
        /// Deletes the table keyed by the current DELSYSTTABLECOL values, writing through its own
        /// DELTABLE tree before the caller continues.
        /// </summary>
        private void DeleteTable()
        {
            RowsetTreeDef treeDef = m_app.RowsetTreeDefs["DELTABLE"];
            if (treeDef == null)
            {
                throw new System.ApplicationException("Column Integrity : RowsetTreeDef for table Delete doesn't exist in repository !");
            }
            // Get the tree
            using (RowsetTree tree = treeDef.RowsetTrees.Add())
            {
                //  Initialize the where and read the root rowset
                treeDef.BuildSqlCommand(true);
                Rowset rsMainTable = tree.RootRowset;
                RowsetTreeDefNode rootNode = rsMainTable.RowsetTreeDefNode;
                rootNode.SetSelectSqlWhere(@"WHERE APPSYSTNAME=:DELSYSTTABLECOL.APPSYSTNAME AND 
                                         SECTFULLPATH=:DELSYSTTABLECOL.SECTFULLPATH AND 
                                         TABLENAME=:DELSYSTTABLECOL.TABLENAME");
                //  Read and delete
                if (tree.ReadFromDb() != 0)
                {
                    throw new System.ApplicationException("Column Integrity : Cannot read Table for integrity !");
                }
                rsMainTable.DeleteLine();
                if (tree.UpdateToDb() != 0)
                {
                    throw new System.ApplicationException("Column Integrity : Cannot delete Table for column integrity !");
                }
            }
        }

        /// <summary>
        /// For each table line: a count of 1 offers deleting the whole table. Otherwise its index
        /// and foreign-key children are checked, and because of &amp;&amp; the foreign keys are
        /// skipped once an index prompt is refused. Each visited table line is then marked deleted
        /// in this tree, and the loop stops when bDeleted turns false.
        /// </summary>
        private bool DeleteTablesColumn(Rowset rsTables)
        {
            bool bDeleted = true;
            if (rsTables.LineCount != 0)
            {
                FieldDef fldApp = rsTables.RowsetDef.FieldDefs["APPSYSTNAME"];
                FieldDef fldSection = rsTables.RowsetDef.FieldDefs["SECTFULLPATH"];
                FieldDef fldTable = rsTables.RowsetDef.FieldDefs["TABLENAME"];
                rsTables.SaveLinePos();
                for (int i = 0; i < rsTables.LineCount && bDeleted; ++i)
                {
                    rsTables.SelectLine(i, true, false);
                    // The table keys come from the selected table line itself, so unlike the index
                    // and key paths the arguments change with every iteration.
                    if (GetColumnCountFromType(fldApp.Value, fldSection.Value, fldTable.Value, string.Empty,
                        string.Empty, TypeE.Table) == 1)
                    {
                        if (MessageBox.Show(string.Format(m_app.GetAtomText("ASK_TO_CONFIRM_DELETE_COLUMN_AND_TABLE", AtomType.Text), 
                            fldTable.Value), 
                            m_app.GetAtomText("ASK_TITLE_WARNING_COLUMN", AtomType.Text),
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            DeleteTable();
                        }
                        else
                        {
                            bDeleted = false;
                        }
                    }
                    else
                    {
                        bDeleted = DeleteIndexesColumn(fldApp.Value, fldSection.Value, fldTable.Value,
                            rsTables.ChildRowsets["DELSYSTTABLEINDC"]) &&
                            DeleteForeignKeysColumn(fldApp.Value, fldSection.Value, fldTable.Value, rsTables.ChildRowsets["DELSYSTTABLEFKC"]);
                    }
                    // This deletion only reaches the database if the method returns true and
                    // ManageTableIntegrity then calls UpdateToDb.
                    rsTables.DeleteLine();
                }
                rsTables.RestoreLinePos(true);
            }
            return bDeleted;
        }

        /// <summary>
        /// Returns false when the user refused any prompt. In that case this tree's pending line
        /// deletions are never written. Deletions already committed by DeleteTable, DeleteIndex or
        /// DeleteForeignKey have been written by their own trees.
        /// </summary>
        private bool ManageTableIntegrity()
        {
            RowsetTreeDef tdef = m_app.RowsetTreeDefs["DELTABLEFROMCOL"];
            if (tdef == null)
            {
                throw new System.ApplicationException("Column Integrity : RowsetTreeDef doesn't exist in repository !");
            }
            bool bDeleted = false;
            // Get the tree
            using (RowsetTree tree = tdef.RowsetTrees.Add())
            {
                //  Initialize the where and read the root rowset
                tdef.BuildSqlCommand(true);
                Rowset rsTable = tree.RootRowset;
                RowsetTreeDefNode rowsetTreeDefNode = rsTable.RowsetTreeDefNode;
                rowsetTreeDefNode.SetSelectSqlWhere(this.WhereClause);
                if (tree.ReadFromDb() != 0)
                {
                    throw new System.ApplicationException("Column Integrity : Cannot read integrity !");
                }
                // The assignment records the walk's result both for the write decision and for the
                // return value.
                if ((bDeleted = DeleteTablesColumn(rsTable)) == true)
                {
                    if (tree.UpdateToDb() != 0)
                    {
                        throw new System.ApplicationException("Column Integrity : Cannot write integrity !");
                    }
                }
            }
            return bDeleted;
        }

        #endregion
        #region US Events

        /// <summary>
        /// Sets DialogResult to OK only when both passes ran. Cancel covers a refused confirmation,
        /// a false table pass, or delete chosen with the options group hidden.
        /// </summary>
        private void OnbtnOKClick(object sender, EventArgs e)
        {
            // When we click the OK button, if the user wants to delete fields
            // We must ask him to confirm ...
            DialogResult ret = DialogResult.Cancel;
            // Because && binds tighter than ||, nullifying proceeds without a prompt. Deleting
            // proceeds only when the group is visible, rdDeleteFld is checked and the warning is
            // confirmed with OK.
            if (rdNullifyCol.Checked || grpOptions.Visible && rdDeleteFld.Checked && MessageBox.Show(HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText("ASK_TO_CONFIRM_DELETE_FIELD", AtomType.Text), frmMain.UseOldHierarchy),
                m_app.GetAtomText("ASK_TITLE_WARNING", AtomType.Text),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                // manage daughter tables first. we can fail with good reason.
                if (ManageTableIntegrity() == true)
                {
                    MangageFieldIntegrity();
                    ret = DialogResult.OK;
                }
            }
            // Result
            this.DialogResult = ret;
        }

        #endregion

        /// <summary>
        /// When IntegrityFoundCount is 1, the options group is hidden and its height is removed
        /// from pnlTop and the form. Example: with the designer height of 72, pnlTop shrinks from
        /// 112 to 40 and the form loses 72 pixels.
        /// </summary>
        private void frmIntegrityColumn_Shown(object sender, EventArgs e)
        {
            // is there other dependencies than table in the hierarchy ?
            if (this.IntegrityFoundCount == 1)
            {
                this.grpOptions.Visible = false;
                int nHeight = grpOptions.Height;
                this.pnlTop.Height -= nHeight;
                this.Height -= nHeight;
                // Brings the label in front of pnlTop's other children after the layout change.
                lblIntegMessage.BringToFront();
            }
        }

        /// <summary>
        /// pnlOptions is docked at the bottom of pnlTop with a height of 72, the height the Shown
        /// handler removes. rdNullifyCol starts checked, so nullify is the default choice. This
        /// method also hooks btnOK's Click to OnbtnOKClick and the form's Shown event to
        /// frmIntegrityColumn_Shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.rdNullifyCol = new System.Windows.Forms.RadioButton();
            this.rdDeleteFld = new System.Windows.Forms.RadioButton();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.grpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlOptions);
            this.pnlTop.Size = new System.Drawing.Size(482, 112);
            this.pnlTop.Controls.SetChildIndex(this.lblIntegMessage, 0);
            this.pnlTop.Controls.SetChildIndex(this.pnlOptions, 0);
            // 
            // lblIntegMessage
            // 
            this.lblIntegMessage.Size = new System.Drawing.Size(464, 32);
            // 
            // pnlMain
            // 
            this.pnlMain.Location = new System.Drawing.Point(0, 112);
            this.pnlMain.Size = new System.Drawing.Size(482, 186);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 298);
            // 
            // btnOK
            // 
            this.btnOK.Click += new System.EventHandler(this.OnbtnOKClick);
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.grpOptions);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOptions.Location = new System.Drawing.Point(0, 40);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(482, 72);
            this.pnlOptions.TabIndex = 11;
            // 
            // grpOptions
            // 
            this.grpOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grpOptions.Controls.Add(this.rdNullifyCol);
            this.grpOptions.Controls.Add(this.rdDeleteFld);
            this.grpOptions.Location = new System.Drawing.Point(5, 0);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(473, 72);
            this.grpOptions.TabIndex = 3;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Options d\'effacement";
            // 
            // rdNullifyCol
            // 
            this.rdNullifyCol.Checked = true;
            this.rdNullifyCol.Location = new System.Drawing.Point(8, 16);
            this.rdNullifyCol.Name = "rdNullifyCol";
            this.rdNullifyCol.Size = new System.Drawing.Size(288, 24);
            this.rdNullifyCol.TabIndex = 2;
            this.rdNullifyCol.TabStop = true;
            this.rdNullifyCol.Text = "Nullifier la colonne des champs";
            // 
            // rdDeleteFld
            // 
            this.rdDeleteFld.Location = new System.Drawing.Point(8, 48);
            this.rdDeleteFld.Name = "rdDeleteFld";
            this.rdDeleteFld.Size = new System.Drawing.Size(288, 16);
            this.rdDeleteFld.TabIndex = 1;
            this.rdDeleteFld.Text = "Effacer les champs à la colonne";
            // 
            // frmIntegrityColumn
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(482, 336);
            this.Name = "frmIntegrityColumn";
            this.Text = "frmIntegrityColumn";
            this.Shown += new System.EventHandler(this.frmIntegrityColumn_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.grpOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
