/*
 * A modal SQL editor. The constructor translates the form and fills the table list from SYSTTABLE,
 * filtered by the caller's where part. Selecting a table fills the column list from SYSTTABLECOL
 * with the same filter and a TABLENAME parameter. A double-click on either list writes a name into
 * the text box through InsertText. ShowQueryEditor returns the edited text on OK and the original
 * text otherwise.
 */
using System;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit.Window;

namespace sollazo
{
    /// <summary>
    /// Edits a SQL text (a command, or an expression) beside the tables of the repository that the
    /// caller's where part lets the editor see (its system and the sections above it) and their
    /// columns; a double-click writes a name at the caret. OK gives the text, Cancel the one given.
    /// </summary>
    public class frmQueryEditor : Form
    {
        private DalteRia.Application m_app;
        /// <summary>
        /// This is appended right after the table name in both queries, and the column query adds "
        /// AND ..." directly after it. It must therefore start with a space and hold its own WHERE
        /// clause with at least one condition.
        /// </summary>
        private string m_strWherePart;
        private bool m_bExpression;

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ListBox lstTables;
        private System.Windows.Forms.ListBox lstColumns;
        private System.Windows.Forms.TextBox txtSql;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;

        private frmQueryEditor(DalteRia.Application app, string strWherePart, string strSql, bool bExpression, HierarchyTranslator hierarchyTranslator)
        {
            InitializeComponent();
            m_app = app;
            m_strWherePart = strWherePart;
            m_bExpression = bExpression;
            txtSql.Text = strSql;
            new ControlTextTranslator(app, "txtfrmQueryEditor").TranslateControl(this);
            // Runs after translation, so tags are replaced in the translated title.
            this.Text = hierarchyTranslator.ReplaceTagByDescription(this.Text);
            // The table list is filled once; the column list stays empty until a table is
            // selected.
            FillList(lstTables, "SELECT TABLENAMECASE FROM SYSTTABLE" + m_strWherePart + " ORDER BY TABLENAMECASE", null);
        }

        public static string ShowQueryEditor(Form owner, Form editor, DalteRia.Application app, string strWherePart, string strSql, HierarchyTranslator hierarchyTranslator)
        {
            return ShowQueryEditor(owner, editor, app, strWherePart, strSql, false, hierarchyTranslator);
        }

        /// <summary>
        /// bExpression: the text is an expression (a column is written alone), else a command (a
        /// column is written with its table).
        /// </summary>
        public static string ShowQueryEditor(Form owner, Form editor, DalteRia.Application app, string strWherePart, string strSql, bool bExpression, HierarchyTranslator hierarchyTranslator)
        {
            using (frmQueryEditor frm = new frmQueryEditor(app, strWherePart, strSql, bExpression, hierarchyTranslator))
            {
                // The owner falls back to editor when it is null. Any result other than OK, such
                // as Cancel or closing the window, returns strSql unchanged.
                return frm.ShowDialog(owner ?? editor) == DialogResult.OK ? frm.txtSql.Text : strSql;
            }
        }

        private void FillList(ListBox lst, string strSql, string strTable)
        {
            // The list is cleared first, so a failed query leaves it empty, not holding stale
            // names.
            lst.Items.Clear();
            using (SqlCommand cmd = m_app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT))
            {
                SqlCursor cur;
                if (strTable != null)
                    cmd.SetParameterValue("TABLENAME", strTable);
                // Rows are read only when Execute returns 0 and yields a cursor. Fetching stops at
                // the first code other than SQL_SUCCESS, and each item is the first column's
                // value.
                if (cmd.Execute(out cur) == 0 && cur != null)
                {
                    using (cur)
                        while (cur.Fetch() == ReturnCode.SQL_SUCCESS)
                            lst.Items.Add(cur.GetColumnValue(0));
                }
            }
        }

        private void InsertText(string strText)
        {
            // This replaces the current selection, or inserts at the caret when nothing is
            // selected; focus then returns to the text so typing can go on.
            txtSql.SelectedText = strText;
            txtSql.Focus();
        }

        private void lstTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstTables.SelectedItem != null)
                FillList(lstColumns, "SELECT COLNAME FROM SYSTTABLECOL" + m_strWherePart + " AND UPPER(TABLENAME)=UPPER(:TABLENAME) ORDER BY COLPOS", (string)lstTables.SelectedItem);
        }

        private void lstTables_DoubleClick(object sender, EventArgs e)
        {
            if (lstTables.SelectedItem != null)
                InsertText((string)lstTables.SelectedItem);
        }

        private void lstColumns_DoubleClick(object sender, EventArgs e)
        {
            if (lstColumns.SelectedItem != null)
                InsertText(m_bExpression ? (string)lstColumns.SelectedItem : lstTables.SelectedItem + "." + lstColumns.SelectedItem);
        }

        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.lstTables = new System.Windows.Forms.ListBox();
            this.lstColumns = new System.Windows.Forms.ListBox();
            this.txtSql = new System.Windows.Forms.TextBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.Location = new System.Drawing.Point(12, 12);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.lstTables);
            this.splitContainer.Panel2.Controls.Add(this.lstColumns);
            this.splitContainer.Size = new System.Drawing.Size(560, 160);
            this.splitContainer.SplitterDistance = 280;
            // 
            // lstTables
            // 
            this.lstTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTables.Name = "lstTables";
            this.lstTables.TabIndex = 1;
            this.lstTables.SelectedIndexChanged += new System.EventHandler(this.lstTables_SelectedIndexChanged);
            this.lstTables.DoubleClick += new System.EventHandler(this.lstTables_DoubleClick);
            // 
            // lstColumns
            // 
            this.lstColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstColumns.Name = "lstColumns";
            this.lstColumns.TabIndex = 2;
            this.lstColumns.DoubleClick += new System.EventHandler(this.lstColumns_DoubleClick);
            // 
            // txtSql
            // 
            this.txtSql.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSql.Location = new System.Drawing.Point(12, 180);
            this.txtSql.Multiline = true;
            this.txtSql.Name = "txtSql";
            this.txtSql.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSql.Size = new System.Drawing.Size(560, 200);
            this.txtSql.TabIndex = 0;
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Location = new System.Drawing.Point(416, 390);
            this.butOK.Name = "butOK";
            this.butOK.TabIndex = 3;
            this.butOK.Text = "OK";
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(497, 390);
            this.butCancel.Name = "butCancel";
            this.butCancel.TabIndex = 4;
            this.butCancel.Text = "Cancel";
            // 
            // frmQueryEditor
            // 
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(584, 425);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.txtSql);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.MinimizeBox = false;
            this.Name = "frmQueryEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SQL editor";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
