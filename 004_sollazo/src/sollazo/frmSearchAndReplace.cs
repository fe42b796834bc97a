/*
 * Searches and replaces text in the rows of one repository table, picked by the editor's kind.
 * ShowSearchAndReplace builds the window and sorts the table's database-linked fields into key
 * columns and text columns. It also builds a WHERE clause, with its parameter values, that every
 * query reuses. butFind_Click lists one item per matching text column, tagged with the row's
 * rowid, and butReplace_Click updates the checked items by that rowid before refreshing the list.
 * The static s_frmCurrent keeps at most one window open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;

namespace sollazo
{
    /// <summary>
    /// Finds a text in the components of the kind an editor shows (the text columns of its
    /// definition's table), in the editor's system, section and module, or in every system for the
    /// administrator's replace; replaces it in the rows checked. One window at a time, closed with
    /// the editor that opened it.
    /// </summary>
    public class frmSearchAndReplace : Form
    {
        /// <summary>
        /// The rowset tree of each kind of editor, in the order of RepEditorChildTypeE.
        /// </summary>
        private static readonly string[] s_arrRowsetTrees = { "SYSTEM", "SECTION", "COLUMN", "TABLE", "FIELD", "PROGRAM", "MODULE", "GROUP", "FORM",
            "CARD", "HTMLFILE", "SQL", "MESSAGE", "MESSAGE", "USRDEFATTR", "SCRIPT", "METASCRIPT", "BLOB", "ACTION", "SYSTMENUITEM", "CHAINING", "Macro" };

        /// <summary>
        /// The open window: set when one is shown, and cleared by OnClosed only while it still
        /// points to the window that closes.
        /// </summary>
        private static frmSearchAndReplace s_frmCurrent = null;

        private DalteRia.Application m_app;
        /// <summary>
        /// The table behind the rowset tree's first node; every query and update runs on it.
        /// </summary>
        private string m_strTable;
        /// <summary>
        /// Primary key columns in definition order; in the find query they follow rowid, at
        /// positions 1 onward.
        /// </summary>
        private List<string> m_lstKeyColumns = new List<string>();
        /// <summary>
        /// Alpha, varchar and memo columns that are not keys; only these are searched and replaced.
        /// </summary>
        private List<string> m_lstTextColumns = new List<string>();
        /// <summary>
        /// Starts as " WHERE 1=1" so that each bound can be added with " AND ".
        /// </summary>
        private string m_strScope;
        /// <summary>
        /// Value of each named placeholder in m_strScope, keyed by column name.
        /// </summary>
        private Dictionary<string, string> m_dicScope = new Dictionary<string, string>();

        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.Label lblReplace;
        private System.Windows.Forms.TextBox txtReplace;
        private System.Windows.Forms.Button butFind;
        private System.Windows.Forms.Button butReplace;
        private System.Windows.Forms.ListView lvResults;

        private frmSearchAndReplace()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the window for the editor's kind of component (the atoms of its type for an atom
        /// editor); the replace part is shown when bReplace. The module is the public one, or the
        /// private one, whichever is given.
        /// </summary>
        public static void ShowSearchAndReplace(frmBaseSBEditor repEditor, bool bReplace, string strSystem, string strSectFullPath, string strModule,
            string strPrivateModule, frmRepEditorChild.RepEditorChildTypeE eType, bool bAdmin, bool bSQLDesign)
        {
            // The previous window closes first, so its OnClosed clears s_frmCurrent before the new
            // window is stored there.
            if (s_frmCurrent != null)
                s_frmCurrent.Close();
            frmSearchAndReplace frm = new frmSearchAndReplace();
            frm.m_app = DalteRia.Application.GetApplication();
            new ControlTextTranslator(frm.m_app, "txtfrmSearchAndReplace").TranslateControl(frm);
            frm.Text = HierarchyTranslator.ReplaceTagByDescription(frm.Text, bSQLDesign);
            // Without replace, the list has no checkboxes, so CheckedItems stays empty and nothing
            // can be replaced.
            frm.lblReplace.Visible = frm.txtReplace.Visible = frm.butReplace.Visible = frm.lvResults.CheckBoxes = bReplace;

            // eType's integer value indexes s_arrRowsetTrees, so that array must keep the enum's
            // order; both message kinds share one tree.
            RowsetDef rsd = frm.m_app.RowsetTreeDefs[s_arrRowsetTrees[(int)eType]].Nodes[0].RowsetDef;
            frm.m_strTable = rsd.TableName;
            foreach (FieldDef fd in rsd.FieldDefs)
            {
                if (!fd.IsDatabaseLinked)
                    continue;
                // A key column is never searched, even when it holds text, since the else-if only
                // sees non-key fields.
                if (fd.IsPrimaryKey)
                    frm.m_lstKeyColumns.Add(fd.ColName);
                else if (fd.Type == FieldType.Alpha || fd.Type == FieldType.FIELDTYPE_VARCHAR || fd.Type == FieldType.FieldType_Memo)
                    frm.m_lstTextColumns.Add(fd.ColName);
            }
            // The administrator's replace looks in every system; otherwise the editor's system,
            // section and module bound it, each as far as the table holds it.
            frm.m_strScope = " WHERE 1=1";
            if (!bAdmin)
            {
                frm.AddScope(rsd, "APPSYSTNAME", strSystem);
                frm.AddScope(rsd, "SECTFULLPATH", strSectFullPath);
                // An empty public module is not null, so it hides the private module, and AddScope
                // then adds no module bound.
                frm.AddScope(rsd, "MODNAME", strModule ?? strPrivateModule);
            }
            // APPSTR holds several kinds told apart by STRTYPE; this bound applies even to the
            // administrator. RE_SQL, RE_ERROR, RE_MESSAGE and RE_SCRIPT each get their own value,
            // and every other kind gets "5".
            if (frm.m_strTable == "APPSTR")
                frm.AddScope(rsd, "STRTYPE", eType == frmRepEditorChild.RepEditorChildTypeE.RE_SQL ? "1" : eType == frmRepEditorChild.RepEditorChildTypeE.RE_ERROR ? "2"
                    : eType == frmRepEditorChild.RepEditorChildTypeE.RE_MESSAGE ? "3" : eType == frmRepEditorChild.RepEditorChildTypeE.RE_SCRIPT ? "4" : "5");
            s_frmCurrent = frm;
            // The window is modeless and owned by the editor.
            frm.Show(repEditor);
        }

        /// <summary>
        /// The editor that opened the window closes: the window closes with it.
        /// </summary>
        public static void OnParentFormClosing(CancelEventArgs e)
        {
            if (s_frmCurrent != null)
                s_frmCurrent.Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            if (s_frmCurrent == this)
                s_frmCurrent = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// Adds a bound only for a non-empty value in a column the definition has. For example,
        /// system "S" gives " WHERE 1=1 AND APPSYSTNAME = :APPSYSTNAME" with
        /// m_dicScope["APPSYSTNAME"] = "S".
        /// </summary>
        private void AddScope(RowsetDef rsd, string strColumn, string strValue)
        {
            if (!string.IsNullOrEmpty(strValue) && rsd.FieldDefs[strColumn] != null)
            {
                m_strScope += " AND " + strColumn + " = :" + strColumn;
                m_dicScope[strColumn] = strValue;
            }
        }

        /// <summary>
        /// Sets every scope value on the new command; callers set their own parameters afterwards.
        /// </summary>
        private SqlCommand OpenCommand(string strSql)
        {
            SqlCommand cmd = m_app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT);
            foreach (KeyValuePair<string, string> kv in m_dicScope)
                cmd.SetParameterValue(kv.Key, kv.Value);
            return cmd;
        }

        /// <summary>
        /// Lists each text column of each row that holds the text (without case), with the row's
        /// key.
        /// </summary>
        private void butFind_Click(object sender, EventArgs e)
        {
            lvResults.Items.Clear();
            // With nothing to find, or no text column, the list stays empty and no query runs.
            if (txtFind.Text.Length == 0 || m_lstTextColumns.Count == 0)
                return;
            // Column layout: 0 is rowid, then the keys, then the text columns. With keys A and B
            // and texts T and U this gives "SELECT rowid, A, B, T, U FROM table WHERE 1=1 … AND (T
            // LIKE :PATTERN OR U LIKE :PATTERN)".
            string strSql = "SELECT rowid, " + string.Join(", ", m_lstKeyColumns.ToArray()) + (m_lstKeyColumns.Count > 0 ? ", " : "")
                + string.Join(", ", m_lstTextColumns.ToArray()) + " FROM " + m_strTable + m_strScope
                + " AND (" + string.Join(" LIKE :PATTERN OR ", m_lstTextColumns.ToArray()) + " LIKE :PATTERN)";
            using (SqlCommand cmd = OpenCommand(strSql))
            {
                SqlCursor cur;
                cmd.SetParameterValue("PATTERN", "%" + txtFind.Text + "%");
                // On a non-zero return or no cursor, the connection's error is shown and the list
                // stays empty.
                if (cmd.Execute(out cur) != 0 || cur == null)
                {
                    MessageBox.Show(this, m_app.DataConnection.ErrorMessage, this.Text);
                    return;
                }
                using (cur)
                {
                    while (cur.Fetch() == ReturnCode.SQL_SUCCESS)
                    {
                        string[] arrKey = new string[m_lstKeyColumns.Count];
                        for (int i = 0; i < arrKey.Length; i++)
                            arrKey[i] = cur.GetColumnValue(1 + i);
                        for (int i = 0; i < m_lstTextColumns.Count; i++)
                        {
                            // A null column value counts as empty text.
                            string strText = cur.GetColumnValue(1 + arrKey.Length + i) ?? string.Empty;
                            // A row that LIKE matched yields an item only for each column that
                            // holds the text ignoring case, so one row can give several items.
                            if (strText.IndexOf(txtFind.Text, StringComparison.OrdinalIgnoreCase) < 0)
                                continue;
                            ListViewItem item = lvResults.Items.Add(string.Join(" ", arrKey));
                            item.SubItems.Add(m_lstTextColumns[i]);
                            item.SubItems.Add(strText);
                            // The rowid, as a string, is what butReplace_Click updates by.
                            item.Tag = cur.GetColumnValue(0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the text (with its case) in the column of each row checked, then commits; a
        /// failure rolls all back.
        /// </summary>
        private void butReplace_Click(object sender, EventArgs e)
        {
            // With nothing checked, iRet stays 0 and an empty commit follows.
            int iRet = 0;
            foreach (ListViewItem item in lvResults.CheckedItems)
            {
                string strColumn = item.SubItems[1].Text;
                // One UPDATE runs per checked item, on the column named in its second cell; two
                // items of one row update it twice.
                using (SqlCommand cmd = OpenCommand("UPDATE " + m_strTable + " SET " + strColumn + " = REPLACE(" + strColumn + ", :FINDTEXT, :REPLACETEXT) WHERE rowid = :ROWNUMBER"))
                {
                    cmd.SetParameterValue("FINDTEXT", txtFind.Text);
                    cmd.SetParameterValue("REPLACETEXT", txtReplace.Text);
                    cmd.SetParameterValue("ROWNUMBER", (string)item.Tag);
                    iRet = cmd.Execute();
                }
                // The first failure stops the loop, and the rollback below undoes the earlier
                // updates too.
                if (iRet != 0)
                    break;
            }
            if (iRet == 0)
                m_app.DataConnection.Commit();
            else
            {
                m_app.DataConnection.Rollback();
                MessageBox.Show(this, m_app.DataConnection.ErrorMessage, this.Text);
            }
            // Finding again shows the texts as they now stand, after a commit or a rollback.
            butFind_Click(sender, e);
        }

        /// <summary>
        /// Enter runs Find, since it is the accept button. The list's three columns take, in order,
        /// the key, the column name and the text that butFind_Click adds.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFind = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.lblReplace = new System.Windows.Forms.Label();
            this.txtReplace = new System.Windows.Forms.TextBox();
            this.butFind = new System.Windows.Forms.Button();
            this.butReplace = new System.Windows.Forms.Button();
            this.lvResults = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new System.Drawing.Point(12, 15);
            this.lblFind.Name = "lblFind";
            this.lblFind.Text = "Find:";
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(100, 12);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(300, 20);
            this.txtFind.TabIndex = 0;
            // 
            // lblReplace
            // 
            this.lblReplace.AutoSize = true;
            this.lblReplace.Location = new System.Drawing.Point(12, 41);
            this.lblReplace.Name = "lblReplace";
            this.lblReplace.Text = "Replace with:";
            // 
            // txtReplace
            // 
            this.txtReplace.Location = new System.Drawing.Point(100, 38);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.Size = new System.Drawing.Size(300, 20);
            this.txtReplace.TabIndex = 1;
            // 
            // butFind
            // 
            this.butFind.Location = new System.Drawing.Point(410, 10);
            this.butFind.Name = "butFind";
            this.butFind.TabIndex = 2;
            this.butFind.Text = "Find";
            this.butFind.Click += new System.EventHandler(this.butFind_Click);
            // 
            // butReplace
            // 
            this.butReplace.Location = new System.Drawing.Point(410, 36);
            this.butReplace.Name = "butReplace";
            this.butReplace.TabIndex = 3;
            this.butReplace.Text = "Replace";
            this.butReplace.Click += new System.EventHandler(this.butReplace_Click);
            // 
            // lvResults
            // 
            this.lvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvResults.Columns.Add("colKey", "Component", 180);
            this.lvResults.Columns.Add("colColumn", "Column", 100);
            this.lvResults.Columns.Add("colText", "Text", 200);
            this.lvResults.FullRowSelect = true;
            this.lvResults.Location = new System.Drawing.Point(12, 70);
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(473, 250);
            this.lvResults.TabIndex = 4;
            this.lvResults.View = System.Windows.Forms.View.Details;
            // 
            // frmSearchAndReplace
            // 
            this.AcceptButton = this.butFind;
            this.ClientSize = new System.Drawing.Size(497, 332);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.lblReplace);
            this.Controls.Add(this.txtReplace);
            this.Controls.Add(this.butFind);
            this.Controls.Add(this.butReplace);
            this.Controls.Add(this.lvResults);
            this.MinimizeBox = false;
            this.Name = "frmSearchAndReplace";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find and replace";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
