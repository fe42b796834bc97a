using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace misavia
{
    /// <summary>
    /// Exactly one of m_rowsetDef and m_rowsetTreeDef is set, depending on the constructor used,
    /// and most methods branch on which one is non-null.
    /// </summary>
    public class frmSqlCmdsEditor : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tabCommands;
        private System.Windows.Forms.TabPage pageSelect;
        private System.Windows.Forms.TabPage pageUpdate;
        private System.Windows.Forms.TabPage pageInsert;
        private System.Windows.Forms.TabPage pageDelete;
        private System.Windows.Forms.TextBox textUpdateCmd;
        private System.Windows.Forms.LinkLabel linkQueryEditorUpdate;
        private System.Windows.Forms.RadioButton radioUseCustomUpdate;
        private System.Windows.Forms.RadioButton radioUseDefaultUpdate;
        private System.Windows.Forms.TextBox textInsertCmd;
        private System.Windows.Forms.LinkLabel linkQueryEditorInsert;
        private System.Windows.Forms.RadioButton radioUseCustomInsert;
        private System.Windows.Forms.RadioButton radioUseDefaultInsert;
        private System.Windows.Forms.TextBox textDeleteCmd;
        private System.Windows.Forms.LinkLabel linkQueryEditorDelete;
        private System.Windows.Forms.RadioButton radioUseCustomDelete;
        private System.Windows.Forms.RadioButton radioUseDefaultDelete;
        private System.Windows.Forms.TextBox textSelectCmd;
        private System.Windows.Forms.LinkLabel linkQueryEditorSelect;
        private System.Windows.Forms.RadioButton radioUseCustomSelect;
        private System.Windows.Forms.RadioButton radioUseDefaultSelect;
        private System.Windows.Forms.TabControl tabModification;
        /// <summary>
        /// The join, order by, group by and computed fields pages exist only in rowset mode. The
        /// tree constructor removes them, and saving checks which pages remain before reading a
        /// grid.
        /// </summary>
        private System.Windows.Forms.TabPage pageJoin;
        private System.Windows.Forms.TabPage pageOrderBy;
        private System.Windows.Forms.TabPage pageGroupBy;
        private System.Windows.Forms.TabPage pageComputedFields;
        private System.Windows.Forms.DataGridView gridGroupBy;
        private System.Windows.Forms.DataGridView gridComputedFields;
        private System.Windows.Forms.DataGridView gridOrderBy;
        private System.Windows.Forms.DataGridView gridJoin;
        /// <summary>
        /// Shown only in tree mode; the rowset constructor removes this page, so Where and
        /// ReplaceWhere are saved only for tree nodes.
        /// </summary>
        private TabPage pageWhere;
        private CheckBox chkReplaceExistingWhere;
        private TextBox textWhere;
        private LinkLabel linkQueryEditorWhere;
        private DataGridViewComboBoxColumn colJoinSrcTable;
        private DataGridViewComboBoxColumn colJoinJoinTable;
        private DataGridViewComboBoxColumn colJoinType;
        /// <summary>
        /// Hidden column holding a join row's destination fields and join column pairs in one
        /// string, such as "F1,F2:A;B,C;D". The options dialog writes it, and saving and row
        /// validation split it on the colon.
        /// </summary>
        private DataGridViewTextBoxColumn colDestFldsAndJoinCols;
        private DataGridViewButtonColumn colMoreJoinOptions;
        private DataGridViewImageColumn colJoinDelete;
        private DataGridViewComboBoxColumn colOrderByColumn;
        /// <summary>
        /// Check box column whose TrueValue is "ASC" and whose FalseValue and IndeterminateValue
        /// are "DESC", so the cell value is the direction keyword itself and can be written
        /// straight into ORDER BY.
        /// </summary>
        private DataGridViewCheckBoxColumn colOrderByDirection;
        private DataGridViewImageColumn colOrderByDelete;
        private DataGridViewComboBoxColumn colGroupBy;
        private DataGridViewImageColumn colGroupByDelete;
        /// <summary>
        /// Read-only previews. The update, insert and delete boxes show the defaults captured at
        /// load, while the select box is rebuilt by UpdatePreview after each relevant change.
        /// </summary>
        private TextBox textPreviewUpdateCmd;
        private TextBox textPreviewInsertCmd;
        private TextBox textPreviewDeleteCmd;
        private TextBox textPreviewSelectCmd;
        private Label lblPreviewSelectCmd;
        private DataGridViewComboBoxColumn colComputedDestFld;
        private DataGridViewTextBoxColumn colExpression;
        private DataGridViewButtonColumn colQueryEditor;
        private DataGridViewImageColumn colComputedFieldsDelete;

        /// <summary>
        /// Application taken from the edited rowset or tree; used for atom texts, table and column
        /// lists, and the data connection.
        /// </summary>
        private DalteRia.Application m_app = null;
        /// <summary>
        /// Set only by the rowset constructor; the stored spicing definition lives on its rsRowset
        /// record.
        /// </summary>
        private RepRowset m_rowsetDef = null;
        /// <summary>
        /// Set only by the tree constructor; the edited node's record is its rsRowsetTreeDefNode.
        /// </summary>
        private RepRowsetTree m_rowsetTreeDef = null;
        /// <summary>
        /// Working copy built from the rowset. Previews parse spicing XML into it and build SQL
        /// from it. It is disposed in Dispose, not by the caller.
        /// </summary>
        private RowsetDef m_rsdDynamic = null;
        /// <summary>
        /// Tree counterpart of m_rsdDynamic, released through
        /// RepRowsetTree.DestroyDynamicRowsetTreeDef in Dispose.
        /// </summary>
        private RowsetTreeDef m_rstdDynamic = null;

        /// <summary>
        /// Commands produced before any spicing is parsed, filled by LoadDefaultCommands. They seed
        /// the command text boxes whenever the stored definition has no custom command.
        /// </summary>
        private string m_strDefaultSelect = "";
        private string m_strDefaultUpdate = "";
        private string m_strDefaultInsert = "";
        private string m_strDefaultDelete = "";

        /// <summary>
        /// Backing field for IsDirty. Change it through the property so the Apply button follows
        /// the flag.
        /// </summary>
        private bool m_bIsDirty = false;

        private ControlTextTranslator m_translator = null;
		/// <summary>
		/// Passed to the query editor opened from the command and WHERE links.
		/// </summary>
		private frmRepEditorChild m_frmEditor = null;
        /// <summary>
        /// Handed on to every query editor this dialog opens.
        /// </summary>
        private HierarchyTranslator m_hierarchyTranslator = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Rowset-mode constructor: reads the application from the rowset and keeps only the join,
        /// order by, group by and computed fields pages.
        /// </summary>
        public frmSqlCmdsEditor(frmRepEditorChild frmEditor, RepRowset rowsetDef, HierarchyTranslator hierarchyTranslator)
        {
            m_app = rowsetDef.Application;
            m_rowsetDef = rowsetDef;
            m_frmEditor = frmEditor;
            m_hierarchyTranslator = hierarchyTranslator;
            // The working copy is built before the form exists so that the Load handler and every
            // preview find it; IsValid reports whether it was built.
            m_rsdDynamic = m_rowsetDef.BuildDynamicRowsetDef("", false, false);
            m_translator = new ControlTextTranslator(m_app, new string[] { "TxtFrmSqlCmdsEditor" });
            // Controls have to exist before Translate can set their texts, so this order must
            // stay.
            InitializeComponent();
            Translate();
            // A rowset takes no WHERE modification here, so its page goes;
            // UpdateSpicingDefUsingControlValues then skips Where because the page is no longer in
            // the control.
            tabModification.TabPages.Remove(pageWhere);
        }

        /// <summary>
        /// Tree-mode constructor: edits the spicing of one node of the tree, identified later by
        /// its GRPNAME value.
        /// </summary>
        public frmSqlCmdsEditor(frmRepEditorChild frmEditor, RepRowsetTree rowsetTreeDef, HierarchyTranslator hierarchyTranslator)
        {
            m_app = rowsetTreeDef.Application;
            m_rowsetTreeDef = rowsetTreeDef;
            m_frmEditor = frmEditor;
            m_hierarchyTranslator = hierarchyTranslator;
            // Builds the dynamic tree copy; GeneratePreview later searches it for the node that
            // matches the edited one.
            m_rstdDynamic = m_rowsetTreeDef.BuildDynamicRowsetTreeDef(false, false);
            m_translator = new ControlTextTranslator(m_app, new string[] { "TxtFrmSqlCmdsEditor" });
            InitializeComponent();
            Translate();
            // Tree nodes only take a WHERE modification, so the other four pages are removed and
            // their grids are never read when saving.
            tabModification.TabPages.Remove(pageComputedFields);
            tabModification.TabPages.Remove(pageGroupBy);
            tabModification.TabPages.Remove(pageJoin);
            tabModification.TabPages.Remove(pageOrderBy);
        }

        internal bool IsValid
        {
            get
            {
                // False when neither dynamic copy exists; every preview and validation path reads
                // one of them.
                return m_rsdDynamic != null || m_rstdDynamic != null;
            }
        }

        private void Translate()
        {
            // Translates the form's own controls. Grid columns are not controls, so their headers
            // and tooltips are set below from named translator items.
            m_translator.TranslateControl(this);

            this.colJoinSrcTable.HeaderText = m_translator.GetItemText("colJoinSrcTable", "Text");
            this.colJoinJoinTable.HeaderText = m_translator.GetItemText("colJoinJoinTable", "Text");
            this.colJoinType.HeaderText = m_translator.GetItemText("colJoinType", "Text");
            this.colMoreJoinOptions.ToolTipText = m_translator.GetItemText("colMoreJoinOptions", "Tooltip");
            this.colJoinDelete.ToolTipText = m_translator.GetItemText("colJoinDelete", "Tooltip");

            this.colOrderByColumn.HeaderText = m_translator.GetItemText("colOrderByColumn", "Text");
            this.colOrderByDirection.HeaderText = m_translator.GetItemText("colOrderByDirection", "Text");

            this.colGroupBy.HeaderText = m_translator.GetItemText("colGroupBy", "Text");

            this.colExpression.HeaderText = m_translator.GetItemText("colExpression", "Text");
            this.colComputedDestFld.HeaderText = m_translator.GetItemText("colComputedDestFld", "Text");
        }

        private void frmSqlCmdsEditor_Load(object sender, System.EventArgs e)
        {
            // At this point each grid holds only its new row, so row 0 exists in every grid.
            InitializeImageColumns();
            
            // Combo items must be loaded before the stored values, because
            // LoadControlValuesFromSpicingDef adds only rows whose tables or columns appear in
            // those items.
            LoadGridComboBoxItems();
            // The defaults must exist before the controls are filled, since command boxes with no
            // custom text fall back to them.
            LoadDefaultCommands();
            LoadControlValuesFromSpicingDef();
            // Filling the controls raises TextChanged and CheckedChanged, which mark the form
            // dirty; the reset that follows makes a freshly opened dialog clean with Apply
            // disabled.
            UpdatePreview();

            // mark this editor as clean (not dirty)
            IsDirty = false;
        }

        /// <summary>
        /// Rewrites the node's commands by replacing the dynamic name of the node and of each
        /// ancestor with its real name, walking up until the parent is null. Only whole names are
        /// replaced, so a dynamic name contained in a longer name is left as it is.
        /// </summary>
        private void AdjustRowsetNames(RowsetTreeDefNode node)
        {
            // moving up through the set's parents
            string strSelect = node.SelectSqlCommand;
            string strInsert = node.InsertSqlCommand;
            string strUpdate = node.UpdateSqlCommand;
            string strDelete = node.DeleteSqlCommand;

            RowsetTreeDefNode currentNode = node;
            do
            {
                // Name holds the dynamic definition's temporary name, and GetRealRowsetName gives
                // the name written into the SQL in its place.
                string strTempName = currentNode.RowsetDef.Name;
                string newName = RepRowset.GetRealRowsetName(currentNode.RowsetDef);
                strSelect = ReplaceRowsetName(strSelect, strTempName, newName);
                strInsert = ReplaceRowsetName(strInsert, strTempName, newName);
                strUpdate = ReplaceRowsetName(strUpdate, strTempName, newName);
                strDelete = ReplaceRowsetName(strDelete, strTempName, newName);

                // The parent is cast to RowsetTreeDefNode; the root's parent is null, which ends
                // the loop.
                currentNode = (RowsetTreeDefNode)currentNode.Parent;

            } while (currentNode != null);

            // The rewritten text goes back onto the node, which is where GeneratePreview reads the
            // tree-mode commands from.
            node.SelectSqlCommand = strSelect;
            node.InsertSqlCommand = strInsert;
            node.UpdateSqlCommand = strUpdate;
            node.DeleteSqlCommand = strDelete;
        }

        /// <summary>
        /// Rowset-mode counterpart: only the single dynamic rowset's name is replaced, in all four
        /// strings passed by reference.
        /// </summary>
        private void AdjustRowsetNames(ref string strSelect, ref string strInsert, ref string strUpdate, ref string strDelete)
        {
            string strTempName = m_rsdDynamic.Name;
            string newName = RepRowset.GetRealRowsetName(m_rsdDynamic);
            strSelect = ReplaceRowsetName(strSelect, strTempName, newName);
            strInsert = ReplaceRowsetName(strInsert, strTempName, newName);
            strUpdate = ReplaceRowsetName(strUpdate, strTempName, newName);
            strDelete = ReplaceRowsetName(strDelete, strTempName, newName);
        }

        /// <summary>
        /// Replaces whole-name occurrences only: the lookbehind and lookahead reject a word
        /// character on either side, and Escape makes regex metacharacters in the name literal. For
        /// temporary name T1 and real name ORD, "SELECT T1.A FROM T1" becomes "SELECT ORD.A FROM
        /// ORD", while "T1X" stays. The replacement comes from a match evaluator, so a "$" in the
        /// new name is inserted as plain text and not read as a substitution.
        /// </summary>
        private static string ReplaceRowsetName(string strText, string strTempName, string newName)
        {
            return System.Text.RegularExpressions.Regex.Replace(strText,
                @"(?<!\w)" + System.Text.RegularExpressions.Regex.Escape(strTempName) + @"(?!\w)", m => newName);
        }

        /// <summary>
        /// Finds the node in the dynamic tree whose real rowset name equals the edited node's
        /// GRPNAME value, starting at the top-level nodes; null when none matches.
        /// </summary>
        private RowsetTreeDefNode GetNode()
        {
            RowsetTreeDefNode resultNode = null;
            
            resultNode = GetNode(m_rstdDynamic.Nodes, m_rowsetTreeDef.rsRowsetTreeDefNode.fldGRPNAME.Value); 

            return resultNode;
 
        }

        /// <summary>
        /// Depth-first, pre-order search: each node is compared before its children, a node's
        /// subtree is searched before its next sibling, and the first match wins. It returns null
        /// when nothing in the collection matches.
        /// </summary>
        private RowsetTreeDefNode GetNode(RowsetTreeDefNodes nodes, string strRowsetName)
        {
            RowsetTreeDefNode resultNode = null;

            foreach (RowsetTreeDefNode node in nodes)
            {
                if (RepRowset.GetRealRowsetName(node.RowsetDef) == strRowsetName)
                {

                    resultNode = node;
                    break;
                }
                else
                {
                    // A null result from the subtree lets the loop move on to the next sibling.
                    resultNode = GetNode(node.Nodes, strRowsetName);
                    if (resultNode != null)
                        break;
                }
            }

            return resultNode;
        }

        /// <summary>
        /// With bSpice false nothing is parsed into the dynamic copy, so these are the commands it
        /// produces as built. The select preview is filled later by UpdatePreview, while the other
        /// three preview boxes keep these default texts for the life of the dialog.
        /// </summary>
        private void LoadDefaultCommands()
        {
            GeneratePreview(false, false, ref m_strDefaultSelect, ref m_strDefaultInsert, ref m_strDefaultUpdate, ref m_strDefaultDelete);
            textPreviewInsertCmd.Text = m_strDefaultInsert;
            textPreviewUpdateCmd.Text = m_strDefaultUpdate;
            textPreviewDeleteCmd.Text = m_strDefaultDelete;
        }

        private void LoadControlValuesFromSpicingDef()
        {
            SpicingDefinition spicingDef;
            string[] arrColumns;
            string orderBy;
            string groupBy;
            string strColumn;
            string strDesJoinFlds = "";
            string strColumns = "";
            bool bAsc;


            // Rowset mode reads the stored definition from the rowset record, tree mode from the
            // node record.
            if (m_rowsetDef != null)
            {
                spicingDef = m_rowsetDef.rsRowset.SpicingDefinition;
            }
            else
            {
                spicingDef = m_rowsetTreeDef.rsRowsetTreeDefNode.SpicingDefinition;
            }

            radioUseDefaultSelect.Checked = spicingDef.SelectSqlCmd == null;
            radioUseDefaultUpdate.Checked = spicingDef.UpdateSqlCmd == null;
            radioUseDefaultInsert.Checked = spicingDef.InsertSqlCmd == null;
            radioUseDefaultDelete.Checked = spicingDef.DeleteSqlCmd == null;

            radioUseCustomSelect.Checked = !radioUseDefaultSelect.Checked;
            radioUseCustomUpdate.Checked = !radioUseDefaultUpdate.Checked;
            radioUseCustomInsert.Checked = !radioUseDefaultInsert.Checked;
            radioUseCustomDelete.Checked = !radioUseDefaultDelete.Checked;

            // With no custom command the text box shows the default text, so switching to custom
            // starts from the generated command.
            textSelectCmd.Text = spicingDef.SelectSqlCmd == null ? m_strDefaultSelect : spicingDef.SelectSqlCmd;
            textUpdateCmd.Text = spicingDef.UpdateSqlCmd == null ? m_strDefaultUpdate : spicingDef.UpdateSqlCmd;
            textInsertCmd.Text = spicingDef.InsertSqlCmd == null ? m_strDefaultInsert : spicingDef.InsertSqlCmd;
            textDeleteCmd.Text = spicingDef.DeleteSqlCmd == null ? m_strDefaultDelete : spicingDef.DeleteSqlCmd;

            // display into join grid
            foreach (JoinDefinition jDef in spicingDef.JoinDefinitions)
            {
                // convert the join columns of the spicing definition to a string
                // that fits the string in the grid cell
                strColumns = string.Empty;
                // Each join column pair becomes "src;join", and pairs are separated by commas.
                foreach (JoinColumns jCols in jDef.JoinColumns)
                {
                    if (strColumns != "")
                        strColumns += ",";
                    strColumns = strColumns + jCols.SourceTableColumn + ";" + jCols.JoinTableColumn;
                }

                // convert the dest flds array into a comma seperated 
                // string that fits the string in the grid cell
                strDesJoinFlds = string.Join(",", jDef.DestinationFields.ToArray());
                
                // Add only if source and join tables are valid tables within the rowset
                if (colJoinSrcTable.Items.Contains(jDef.SourceTableName) &&
                    colJoinJoinTable.Items.Contains(jDef.JoinTableName))
                {
                    // Cell layout: destination fields, a colon, then the pairs. For example,
                    // fields F1 and F2 with pairs (A,B) and (C,D) give "F1,F2:A;B,C;D". A join
                    // whose tables are not in the accessible lists is not shown, and a save
                    // rebuilds the definition from the grid alone.
                    gridJoin.Rows.Add(jDef.SourceTableName,
                                      jDef.JoinTableName,
                                      jDef.StringJoinType, // can be null is not set
                                      strDesJoinFlds + ":" + strColumns
                                      );
                }
            };
            // Load the two columns that can be used for sorting and grouping
            LoadTableDependantComboBoxItems();

            // display into order by
            // first trim the Orderby keyword from the orderBy
            orderBy = spicingDef.OrderBy;
            // Parsing expects the layout written when saving: "ORDER BY " (nine characters,
            // compared ignoring case), then comma-separated entries without spaces after the
            // commas, each "column" or "column direction".
            if (orderBy != null && orderBy.StartsWith("ORDER BY ", StringComparison.CurrentCultureIgnoreCase))
            {
                orderBy = orderBy.Substring(9);
                arrColumns = orderBy.Split(new char[] { ',' });
                foreach (string column in arrColumns)
                {
                    bAsc = true;
                    if (column.IndexOf(' ') != -1)
                    {
                        if (column.EndsWith(" DESC",StringComparison.CurrentCultureIgnoreCase))
                            bAsc = false;
                        // The column is the text before the first space. For example, "ORDER BY A
                        // ASC,B DESC" yields A ascending and B descending, and an entry without a
                        // direction counts as ascending.
                        strColumn = column.Split(new char[] { ' ' })[0];
                    }
                    else
                    {
                        strColumn = column;
                    }

                    // Columns absent from the current column list, which comes from the join
                    // tables, are not added.
                    if (colOrderByColumn.Items.Contains(strColumn))
                    {
                        gridOrderBy.Rows.Add(strColumn, bAsc ? "ASC" : "DESC");
                    }
                }
            }

            // display into group by grid
            // trim group from the beginning
            groupBy = spicingDef.GroupBy;
            // Same layout as ORDER BY with "GROUP BY " stripped; each entry must match a combo
            // item exactly, including any spaces.
            if (groupBy != null && groupBy.StartsWith("GROUP BY ",StringComparison.CurrentCultureIgnoreCase))
            {
                groupBy = groupBy.Substring(9);
                arrColumns = groupBy.Split(new char[]{','});
                foreach (string column in arrColumns)
                {
                    if (colGroupBy.Items.Contains(column))
                        gridGroupBy.Rows.Add(column);
                }
            }

            // display into computed fields expressions
            foreach (ComputedField compField in spicingDef.ComputedFields)
            {
                // Only fields present in the rowset's non-database field list are shown.
                if (colComputedDestFld.Items.Contains(compField.FieldName))
                    gridComputedFields.Rows.Add(compField.FieldName, compField.Expression);
            }

            // Fill in WHERE
            textWhere.Text = spicingDef.Where == null ? "" : spicingDef.Where;
            // When the stored flag is true, setting it raises OnReplaceWhereChanged, which
            // rebuilds the preview during load.
            chkReplaceExistingWhere.Checked = spicingDef.ReplaceWhere;
        }

        /// <summary>
        /// Builds a new SpicingDefinition from the controls and never modifies the stored one.
        /// Commands whose default radio is checked stay null, which LoadControlValuesFromSpicingDef
        /// reads back as "use the generated command".
        /// </summary>
        private SpicingDefinition UpdateSpicingDefUsingControlValues()
        {
            // generate the spicing def text accourding to the dialog values
            SpicingDefinition spicingDef;

            JoinDefinition jDef;
            string[] strColumns;
            string[] strColumn;
            string strOrderBy = "";
            string strGroupBy = "";
            string strColumnAndDescription;


            // Generate the SqlCmds
            spicingDef = new SpicingDefinition();

            if (radioUseCustomUpdate.Checked)
            {
                spicingDef.UpdateSqlCmd = textUpdateCmd.Text;
            }

            if (radioUseCustomInsert.Checked)
            {
                spicingDef.InsertSqlCmd = textInsertCmd.Text;
            }

            if (radioUseCustomDelete.Checked)
            {
                spicingDef.DeleteSqlCmd = textDeleteCmd.Text;
            }

            // A custom SELECT is returned at once, so joins, ordering, grouping, computed fields
            // and WHERE are not saved with it; this matches OnOption disabling those tabs for a
            // custom select.
            if (radioUseCustomSelect.Checked)
            {
                spicingDef.SelectSqlCmd = textSelectCmd.Text;
                return spicingDef;
            }

            // Each section is saved only if its page is still in tabModification, which is how the
            // two constructors decide what a definition may hold.
            if (tabModification.TabPages.Contains(pageJoin))
            {
                // Save the joins
                foreach (DataGridViewRow dr in gridJoin.Rows)
                {
                    //If is a real row
                    if (dr.IsNewRow == false)
                    {
                        // Both table cells are read as required values; OnGridRowValidating
                        // rejects rows that leave either of them empty.
                        jDef = new JoinDefinition(dr.Cells["colJoinSrcTable"].Value.ToString(), dr.Cells["colJoinJoinTable"].Value.ToString());

                        // A null join type is left unset on the new definition.
                        if (dr.Cells["colJoinType"].Value != null)
                            jDef.StringJoinType = dr.Cells["colJoinType"].Value.ToString();

                        // Split the string to destination fields and join columns
                        string strDesAndColumnas = dr.Cells[gridJoin.Columns["colDestFldsAndJoinCols"].Index].Value == null ? ":" :
                            dr.Cells[gridJoin.Columns["colDestFldsAndJoinCols"].Index].Value.ToString();
                        // An empty hidden cell is treated as ":" so both halves exist and are
                        // empty. For example, "F1,F2:A;B" gives destination fields F1 and F2 and
                        // the single pair A/B.
                        strColumns = strDesAndColumnas.Split(new char[] { ':' });
                        // Add the destination fields only if there are any
                        if (!string.IsNullOrEmpty(strColumns[0]))
                        {
                            jDef.DestinationFields.AddRange(strColumns[0].Split(new char[] { ',' }));
                        }
                        // Add the join columns
                        if (!string.IsNullOrEmpty(strColumns[1]))
                        {
                            strColumns = strColumns[1].Split(new char[] { ',' });
                            foreach (string strColumnPair in strColumns)
                            {
                                // Each pair is in the format of SrcCol;JoinCol
                                strColumnAndDescription = strColumnPair;
                                // Each pair splits on ";" into the source table column, then the
                                // join table column.
                                strColumn = strColumnAndDescription.Split(new char[] { ';' });
                                jDef.JoinColumns.Add(new JoinColumns(strColumn[0], strColumn[1]));
                            }
                        }

                        spicingDef.JoinDefinitions.Add(jDef);
                    }
                }
            }
            // Save the order by
            if (tabModification.TabPages.Contains(pageOrderBy))
            {
                foreach (DataGridViewRow dr in gridOrderBy.Rows)
                {
                    //If is a real row
                    if (dr.IsNewRow == false)
                    {
                        if (string.IsNullOrEmpty(strOrderBy))
                        {
                            // The keyword is added before the first real row only, so an empty
                            // grid stores an empty string, not null.
                            strOrderBy = "ORDER BY ";
                        }
                        else
                        {
                            strOrderBy += ",";
                        }

                        // if the direction value is null it is treated as DESC
                        strOrderBy += dr.Cells["colOrderByColumn"].Value.ToString() + " " +
                            (dr.Cells["colOrderByDirection"].Value == null ? "DESC" : dr.Cells["colOrderByDirection"].Value.ToString());
                    }
                }
                // For example, rows A (checked) and B (unchecked) give "ORDER BY A ASC,B DESC",
                // the layout the load code parses back.
                spicingDef.OrderBy = strOrderBy;
            }
            // Save the group by
            if (tabModification.TabPages.Contains(pageGroupBy))
            {
                foreach (DataGridViewRow dr in gridGroupBy.Rows)
                {
                    //If is a real row
                    if (dr.IsNewRow == false)
                    {
                        if (string.IsNullOrEmpty(strGroupBy))
                        {
                            strGroupBy = "GROUP BY ";
                        }
                        else
                        {
                            strGroupBy += ",";
                        }
                        strGroupBy += dr.Cells["colGroupBy"].Value.ToString();
                    }
                }
                // For example, columns A and B give "GROUP BY A,B"; an empty grid gives an empty
                // string.
                spicingDef.GroupBy = strGroupBy;
            }

            // Save the computed fields
            if (tabModification.TabPages.Contains(pageComputedFields))
            {
                foreach (DataGridViewRow dr in gridComputedFields.Rows)
                {
                    //If is a real row
                    if (dr.IsNewRow == false)
                    {
                        // The constructor takes the expression first and the destination field
                        // second, the reverse of the grid's column order.
                        spicingDef.ComputedFields.Add(new ComputedField(
                            dr.Cells["colExpression"].Value.ToString(),
                            dr.Cells["colComputedDestFld"].Value.ToString()));
                    }
                }
            }

            // Save the custom where function and replace with function flag
            if (tabModification.TabPages.Contains(pageWhere))
            {
                // Reached only in tree mode, since only the tree constructor keeps the Where page.
                spicingDef.Where = textWhere.Text;
                spicingDef.ReplaceWhere = chkReplaceExistingWhere.Checked;
            }

            return spicingDef;
        }

        /// <summary>
        /// Rowset mode only; in tree mode the join and computed field pages are removed, so these
        /// lists stay empty.
        /// </summary>
        private void LoadGridComboBoxItems()
        {
            // load columns for all different operations
            if (m_rowsetDef != null)
            {
                RCRowset rsRowset = m_rowsetDef.rsRowset;
                string[] strTables;
                string appSysName = rsRowset.fldAPPSYSTNAME.Value;
                string sectFullPath = rsRowset.fldSECTFULLPATH.Value;

                // Tables accessible to the rowset's application system and section feed both join
                // table lists.
                strTables = SCUtil.BuildListOfAccessibleTables(m_app, appSysName, sectFullPath).ToArray();

                // The first entry becomes the join type of each new join row in
                // OnSetGridDefaultValues.
                colJoinType.Items.AddRange("Inner", "Left Outer", "Right Outer","Cross");
                // Computed fields can only target fields the rowset lists as non-database fields.
                colComputedDestFld.Items.AddRange(m_rowsetDef.GetListOfNonDbFields().ToArray()); 
                colJoinSrcTable.Items.AddRange(strTables);
                colJoinJoinTable.Items.AddRange(strTables);
            }
        }

        /// <summary>
        /// Refills the order by and group by column lists from the tables currently in the join
        /// grid, or from the main table when it has none. Clearing first keeps repeated calls, one
        /// for each time the join tab is left, from duplicating items.
        /// </summary>
        private void LoadTableDependantComboBoxItems()
        {
            // load columns for all different operations
            if (m_rowsetDef != null)
            {
                string[] strColumns = RCTable.GetColumnsInTables(m_app, m_rowsetDef.rsRowset.fldAPPSYSTNAME.Value,
                    GetListOfJoinTables(), true).ToArray();
                colGroupBy.Items.Clear();
                colGroupBy.Items.AddRange(strColumns);

                colOrderByColumn.Items.Clear();
                colOrderByColumn.Items.AddRange(strColumns);
            }
        }

        /// <summary>
        /// Rebuilds the select preview with spicing applied and custom commands cleared, so it
        /// shows the generated select with its modifications even while a custom command is set.
        /// The other three results go into one discarded variable.
        /// </summary>
        private void UpdatePreview()
        {
            string strSelect = "", strTemp = "";
            GeneratePreview(true, true, ref strSelect, ref strTemp, ref strTemp, ref strTemp);
            textPreviewSelectCmd.Text = strSelect;
        }

        /// <summary>
        /// Collects distinct table names from both table columns of every join row, join table
        /// before source table, in row order.
        /// </summary>
        private List<string> GetListOfJoinTables()
        {
            // loop throw the rows and collect the distint columns with same type.
            List<string> lstTables = new List<string>();
            string value;

            foreach (DataGridViewRow dr in gridJoin.Rows)
            {
                if (dr.Cells["colJoinJoinTable"].Value != null)
                {
                    value = dr.Cells["colJoinJoinTable"].Value.ToString();
                    if (!string.IsNullOrEmpty(value) && !lstTables.Contains(value))
                        lstTables.Add(value);
                }

                if (dr.Cells["colJoinSrcTable"].Value != null)
                {
                    value = dr.Cells["colJoinSrcTable"].Value.ToString();
                    if (!string.IsNullOrEmpty(value) && !lstTables.Contains(value))
                        lstTables.Add(value);
                }
            }

            // if nothing was added add the main table
            if (lstTables.Count == 0 && m_rowsetDef != null)
                lstTables.Add(((Field)(m_rowsetDef.rsRowset.fldTABLENAME)).Value);
            // When the grid holds no table names, the rowset's own table is returned alone, so in
            // rowset mode the column lists are built from at least one table.
            return lstTables;
        }

        /// <summary>
        /// Leaving the join tab refreshes the order by and group by column lists, because the join
        /// rows decide whose columns are offered.
        /// </summary>
        private void tabModification_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // Check if we are leaving the join tab page
            if (e.TabPage == pageJoin)
            {
                LoadTableDependantComboBoxItems();
            }
        }

        /// <summary>
        /// Produces the four commands from the dynamic copy. With bSpice, the controls become a
        /// SpicingDefinition whose XML is parsed into the dynamic rowset (by name) or the tree node
        /// (by handle); bIgnoreCustom first clears its custom commands. A nonzero parse or build
        /// result leaves the ref strings as the caller passed them. The method is unsafe only so
        /// that the node handle can be passed as a pointer.
        /// </summary>
        private unsafe void GeneratePreview(bool bSpice, bool bIgnoreCustom, ref string strSelect, ref string strInsert, ref string strUpdate, ref string strDelete)
        {
            SpicingDefinition spicingDef = null;
            RowsetTreeDefNode node;

            // Stays 0 when nothing is parsed, so an unspiced call goes straight to building.
            int nRet = 0;

            try
            {
                if (bSpice)
                {
                    spicingDef = UpdateSpicingDefUsingControlValues();

                    if (bIgnoreCustom)
                    {
                        spicingDef.SelectSqlCmd = null;
                        spicingDef.InsertSqlCmd = null;
                        spicingDef.UpdateSqlCmd = null;
                        spicingDef.DeleteSqlCmd = null;
                    }
                }

                if (m_rsdDynamic != null)
                {

                    if (bSpice)
                        nRet = SCStudioHelper.ParseGroupSpicingInfoF(m_rsdDynamic.Name, spicingDef.SaveToXml());

                    if (nRet == 0)
                    {
                        m_rsdDynamic.BuildSqlCommand("", out strSelect, out strInsert, out strUpdate, out strDelete);
                        // The built text names the temporary dynamic rowset; the real name is
                        // written in before the strings reach the caller.
                        AdjustRowsetNames(ref strSelect, ref strInsert, ref strUpdate, ref strDelete);
                    }
                    
                }
                else if (m_rstdDynamic != null)
                {

                    // The matching node is located first because the parse targets that node's
                    // handle, and afterwards its commands are read from it.
                    node = GetNode();
                    if (bSpice)
                        nRet = SCStudioHelper.ParseCardGroupSpicingInfoF((void*)node.Handle, spicingDef.SaveToXml());
                    if (nRet == 0)
                    {
                        // The whole tree is built, and 0 means success; the edited node's commands
                        // are then read from its properties.
                        if (m_rstdDynamic.BuildSqlCommand() == 0)
                        {
                            if (node != null)
                            {
                                // fix name property
                                AdjustRowsetNames(node);

                                // Tree mode reads the commands from the node after
                                // AdjustRowsetNames has rewritten them in place.
                                strSelect = node.SelectSqlCommand;
                                strInsert = node.InsertSqlCommand;
                                strUpdate = node.UpdateSqlCommand;
                                strDelete = node.DeleteSqlCommand;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception from parsing or building puts the errCannotBuildSqlCmd text into
                // all four strings, so callers get text back instead of an exception.
                strSelect = m_app.GetAtomText("errCannotBuildSqlCmd", AtomType.TEXT);
                strInsert = strSelect;
                strUpdate = strSelect;
                strDelete = strSelect;
            }
        }

        /// <summary>
        /// Writes a fresh definition only when something changed; with nothing dirty it returns
        /// true without touching the rowset or node. False means the user declined to save commands
        /// that failed validation.
        /// </summary>
        private bool SetSpicingDef()
        {
            bool bOk = true;
            if (IsDirty)
            {
                if (!ValidateSqlCommands())
                {
                    bOk = false;
                }
                else
                {
                    if (m_rowsetDef != null)
                    {
                        // The definition is rebuilt from the controls here, separately from the
                        // one validation built inside GeneratePreview.
                        m_rowsetDef.rsRowset.SpicingDefinition = UpdateSpicingDefUsingControlValues();
                    }
                    else if (m_rowsetTreeDef != null)
                    {
                        m_rowsetTreeDef.rsRowsetTreeDefNode.SpicingDefinition = UpdateSpicingDefUsingControlValues();
                    }
                }
            }
            return bOk;
        }

        private void OnApply(object sender, System.EventArgs e)
        {
            // Dirty is cleared only after a successful write, which disables Apply until the next
            // edit.
            if(SetSpicingDef())
                IsDirty = false;
        }

        private void OnOK(object sender, System.EventArgs e)
        {
            // When validation is declined the dialog stays open with all edits kept.
            if (SetSpicingDef())
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
		}

        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handles grid data errors, such as a cell value missing from its combo items, so the
            // grid neither throws nor shows its default error dialog; Cancel stops the operation
            // that failed.
            e.Cancel = true;
            e.ThrowException = false;
        }

        // this event is for grids, when a user clicks a cell
        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // make sure that the click was not on top of the new row
            if (e.RowIndex >= 0 && !((DataGridView)sender).Rows[e.RowIndex].IsNewRow)
            {
                // Check if we are in the join datagridview
                if (sender == gridJoin)
                {
                    // Check if clicked on the delete column
                    if (e.ColumnIndex == colJoinDelete.Index)
                    {
                        // RemoveAt raises RowsRemoved, whose handler marks the form dirty and
                        // refreshes the preview.
                        gridJoin.Rows.RemoveAt(e.RowIndex);
                    }
                    else if (e.ColumnIndex == colMoreJoinOptions.Index)
                    {
                        // Separator between destination fields and join column pairs in the hidden
                        // cell.
                        const string txtColon = ":";
                        DataGridViewRow currentRow = gridJoin.Rows[e.RowIndex];

                        if (currentRow.Cells[gridJoin.Columns["colJoinSrcTable"].Index].Value == null ||
                        currentRow.Cells[gridJoin.Columns["colJoinJoinTable"].Index].Value == null)
                        {
                            // The options dialog needs both tables to list their columns, so it is
                            // not opened and the row shows an error instead.
                            currentRow.ErrorText = m_app.GetAtomText("errJoinTablesMissing", AtomType.TEXT);
                            return;
                        }

                        using (frmSqlCmdsEditorHelper frmHelper = new frmSqlCmdsEditorHelper(m_app, m_translator))
                        {
                            string srcTable = null;
                            string joinTable = null;
                            string[] arrTableAndCol;
                            string appSysName;
                            string desColString;

                            srcTable = currentRow.Cells[gridJoin.Columns["colJoinSrcTable"].Index].Value.ToString();
                            joinTable = currentRow.Cells[gridJoin.Columns["colJoinJoinTable"].Index].Value.ToString();
                            // An empty hidden cell is read as ":" so both halves used below exist
                            // and are empty.
                            desColString = currentRow.Cells[gridJoin.Columns["colDestFldsAndJoinCols"].Index].Value == null ? txtColon :
                                currentRow.Cells[gridJoin.Columns["colDestFldsAndJoinCols"].Index].Value.ToString();
                            arrTableAndCol = desColString.Split(new char[] { ':' });


                            // m_rowsetDef is used directly because the join page exists only in
                            // rowset mode.
                            appSysName = m_rowsetDef.rsRowset.fldAPPSYSTNAME.Value;
                            // Offers destination fields from the rowset and the columns of each of
                            // the two chosen tables.
                            frmHelper.AvailableDestinationFields = m_rowsetDef.GetListOfNonDbFieldsWithCol();
                            frmHelper.AvailableJoinTableColumns = RCTable.GetColumnsInTable(m_app, appSysName, joinTable, false);
                            frmHelper.AvailableSourceTableColumns = RCTable.GetColumnsInTable(m_app, appSysName, srcTable, false);

                            frmHelper.DestinationFields = arrTableAndCol[0];
                            frmHelper.JoinColumns = arrTableAndCol[1];

                            if (frmHelper.ShowDialog(Owner) == DialogResult.OK)
                            {
                                // The dialog's two strings are joined back into the "fields:pairs"
                                // layout that saving and validation parse.
                                currentRow.Cells[gridJoin.Columns["colDestFldsAndJoinCols"].Index].Value =
                                    frmHelper.DestinationFields + txtColon + frmHelper.JoinColumns;
                                // Calling the end-edit handler clears any earlier row error and
                                // re-enables OK and Apply after this change made in code.
                                OnGridCellEndEdit(sender, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
                            }
                        }
                    }
                }
                else if (sender == gridOrderBy) // orderby grid
                {
                    if (e.ColumnIndex == colOrderByDelete.Index)
                    {
                        gridOrderBy.Rows.RemoveAt(e.RowIndex);
                    }
                }
                else if (sender == gridGroupBy) // groupby grid
                {
                    if (e.ColumnIndex == colGroupByDelete.Index)
                    {
                        gridGroupBy.Rows.RemoveAt(e.RowIndex);
                    }
                }
                else if (sender == gridComputedFields) // computed fields grid
                {
                    // The computed fields grid is wired to this handler through CellContentClick,
                    // the other three grids through CellClick.
                    if (e.ColumnIndex == colComputedFieldsDelete.Index)
                    {
                        gridComputedFields.Rows.RemoveAt(e.RowIndex);
                    }
                    else if (e.ColumnIndex == colQueryEditor.Index)
                    {
                        DataGridViewCell cell = gridComputedFields.Rows[e.RowIndex].Cells["colExpression"];
                        // The owner is taken as frmMultiRepEditor; its current system name and
                        // section path set the query editor's restriction.
                        frmMultiRepEditor mdiParent = this.Owner as frmMultiRepEditor;
                        string strAppName = mdiParent.CurrentSystemName;
                        // Single quotes in the system name are doubled so it sits inside a quoted
                        // SQL literal; the result reads " WHERE APPSYSTNAME='name' AND " followed
                        // by the section part built by SCUtil.
                        string sectRestriction = " WHERE APPSYSTNAME='" + (strAppName == null ? null : strAppName.Replace("'", "''")) + "' AND "
                            + SCUtil.BuildSectWherePartStr(m_app, strAppName,mdiParent.CurrentSectFullPath) ;

                        // The query editor's result replaces the cell value; a null cell is passed
                        // in as an empty string.
                        cell.Value = frmQueryEditor.ShowQueryEditor(mdiParent,mdiParent.CurrentEditor ,m_app, sectRestriction, 
                            cell.Value == null ? string.Empty : cell.Value.ToString(), true, m_hierarchyTranslator);
                    }
                }
            }
        }

        // this event is for grids, when a new row is added and its default values need to be set
        private void OnSetGridDefaultValues(object sender, DataGridViewRowEventArgs e)
        {
            // Runs when the user starts a new row. A new join row gets the rowset's main table as
            // its source and the first join type, provided the lists have been filled.
            if (sender == gridJoin)
            {
                if (colJoinSrcTable.Items.Count > 0)
                    e.Row.Cells["colJoinSrcTable"].Value = m_rowsetDef.rsRowset.fldTABLENAME.Value;
                if (colJoinType.Items.Count > 0)
                    e.Row.Cells["colJoinType"].Value = colJoinType.Items[0];
            }
            else if (sender == gridOrderBy)
            {
                // Matches the direction column's TrueValue, so new order by rows start ascending
                // with the box checked.
                e.Row.Cells["colOrderByDirection"].Value = "ASC";
            }
        }

        // this event is raised when a grid row was left by the user
        // validate the values in the row and set error messages if nessecaery
        private void OnGridRowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Each failed check sets an error and cancels, which keeps focus in the row. Several
            // checks can fail together; each cell keeps its own message while the row shows the
            // last one set.
            DataGridViewRow currentRow = ((DataGridView)sender).Rows[e.RowIndex];
            const string txtColon = ":";
            string[] arrCols;


            if (!currentRow.IsNewRow)
            {
                if (sender == gridJoin)
                {
                    // Check if the source table is empty
                    if (string.IsNullOrEmpty(currentRow.Cells["colJoinSrcTable"].FormattedValue.ToString()))
                    {
                        SetError(currentRow, colJoinSrcTable, "errSrcTableNameEmpty");
                        e.Cancel = true;
                    }
                    // Check if the join table is empty
                    if (string.IsNullOrEmpty(currentRow.Cells["colJoinJoinTable"].FormattedValue.ToString()))
                    {
                        SetError(currentRow, colJoinJoinTable, "errJoinTableNameEmpty");
                        e.Cancel = true;
                    }
                    // Check the destination fields
                    string strDesJoinFlds = currentRow.Cells["colDestFldsAndJoinCols"].FormattedValue.ToString();
                    // An empty hidden cell becomes ":" so the split yields two parts: destination
                    // fields first, join pairs second.
                    if (strDesJoinFlds == string.Empty)
                        strDesJoinFlds = txtColon;
                    arrCols = strDesJoinFlds.Split(new char[] { ':' });
                    if (string.IsNullOrEmpty(arrCols[0]))
                    {
                        SetError(currentRow, colMoreJoinOptions, "errNoDestFlds");
                        e.Cancel = true;
                    }
                    // Check the join columns
                    if (string.IsNullOrEmpty(arrCols[1]))
                    {
                        SetError(currentRow, colMoreJoinOptions, "errNoJoinCols");
                        e.Cancel = true;
                    }
                }
                else if (sender == gridOrderBy)
                {
                    if (string.IsNullOrEmpty(currentRow.Cells["colOrderByColumn"].FormattedValue.ToString()))
                    {
                        SetError(currentRow, colOrderByColumn, "errNoOrderByCol");
                        e.Cancel = true;
                    }

                    // check that this column is not entered twice
                    foreach (DataGridViewRow dr in gridOrderBy.Rows)
                    {
                        if (dr.IsNewRow == false && dr != currentRow)
                        {
                            // Duplicates are found by comparing formatted values with every other
                            // real row; the first match ends the scan.
                            if (currentRow.Cells["colOrderByColumn"].FormattedValue.Equals(dr.Cells["colOrderByColumn"].FormattedValue))
                            {
                                SetError(currentRow, colOrderByColumn, "errColUsed");
                                e.Cancel = true;
                                break;
                            }
                        }
                    }
                }
                else if (sender == gridGroupBy)
                {

                    // check that this column is not entered twice
                    foreach (DataGridViewRow dr in gridGroupBy.Rows)
                    {
                        // Group by rows get only the duplicate check, with no check for an empty
                        // column.
                        if (dr.IsNewRow == false && dr != currentRow)
                        {
                            if (currentRow.Cells["colGroupBy"].FormattedValue.Equals(dr.Cells["colGroupBy"].FormattedValue))
                            {
                                SetError(currentRow, colGroupBy, "errColUsed");
                                e.Cancel = true;
                                break;
                            }
                        }
                    }
                }
                else if (sender == gridComputedFields)
                {
                    // Check if the expression is empty
                    if (string.IsNullOrEmpty(currentRow.Cells["colExpression"].FormattedValue.ToString()))
                    {
                        SetError(currentRow, colExpression, "errExprEmpty");
                        e.Cancel = true;
                    }
                    // Check if the destination field is empty
                    if (string.IsNullOrEmpty(currentRow.Cells["colComputedDestFld"].FormattedValue.ToString()))
                    {
                        SetError(currentRow, colComputedDestFld, "errDestFldEmpty");
                        e.Cancel = true;
                    }
                    // check that this fld is not entered twice
                    foreach (DataGridViewRow dr in gridComputedFields.Rows)
                    {
                        // A destination field may receive only one expression.
                        if (dr.IsNewRow == false && dr != currentRow)
                        {
                            if (currentRow.Cells["colComputedDestFld"].FormattedValue.Equals(dr.Cells["colComputedDestFld"].FormattedValue))
                            {
                                SetError(currentRow, colComputedDestFld, "errFldUsed");
                                e.Cancel = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the message on both the cell and the row and disables OK and Apply;
        /// OnGridCellEndEdit turns them back on.
        /// </summary>
        private void SetError(DataGridViewRow row, DataGridViewColumn col, string strErrorAtom)
        {
            string strText = m_rowsetDef.Application.GetAtomText(strErrorAtom, AtomType.TEXT);
            row.Cells[col.Name].ErrorText = strText;
            row.ErrorText = strText;
            btnApply.Enabled = false;
            btnOK.Enabled = false;
        }

        // this event is raised when a grid cell editing ended
        private void OnGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Clears only the edited cell's error and the row error, then re-enables both buttons;
            // the next row validation disables them again if a check still fails.
            DataGridViewRow currentRow = ((DataGridView)sender).Rows[e.RowIndex];
            currentRow.Cells[e.ColumnIndex].ErrorText = string.Empty;
            currentRow.ErrorText = string.Empty;
            btnApply.Enabled = true;
            btnOK.Enabled = true;
        }

        private void OnOption(object sender, EventArgs e)
        {
            // Switching a pair raises CheckedChanged for both radios, one losing the check and one
            // gaining it. Both calls read the custom radio, so the resulting state is the same
            // either way.
            if (sender == radioUseDefaultSelect || sender == radioUseCustomSelect)
            {
                bool bSelectIsCustom = radioUseCustomSelect.Checked;
                textSelectCmd.Enabled = bSelectIsCustom;
                linkQueryEditorSelect.Enabled = bSelectIsCustom;
                // A custom select disables the modification tabs and the select preview, since a
                // custom select is saved without any modifications.
                tabModification.Enabled = textPreviewSelectCmd.Enabled = !bSelectIsCustom;
                textPreviewSelectCmd.BackColor = textPreviewSelectCmd.Enabled ? SystemColors.Window : SystemColors.Control;
                // Grid rows take the control colour while a custom select is active, matching the
                // disabled tabs.
                gridOrderBy.AlternatingRowsDefaultCellStyle.BackColor = bSelectIsCustom ? SystemColors.Control : Color.White;
                gridOrderBy.RowsDefaultCellStyle.BackColor = bSelectIsCustom ? SystemColors.Control : Color.White;
                gridJoin.AlternatingRowsDefaultCellStyle.BackColor = bSelectIsCustom ? SystemColors.Control : Color.White;
                gridJoin.RowsDefaultCellStyle.BackColor = bSelectIsCustom ? SystemColors.Control : Color.White;
                gridGroupBy.AlternatingRowsDefaultCellStyle.BackColor = bSelectIsCustom ? SystemColors.Control : Color.White;
                gridGroupBy.RowsDefaultCellStyle.BackColor = bSelectIsCustom ? SystemColors.Control : Color.White;
                gridComputedFields.AlternatingRowsDefaultCellStyle.BackColor = bSelectIsCustom ? SystemColors.Control : Color.White;
                gridComputedFields.RowsDefaultCellStyle.BackColor = bSelectIsCustom ? SystemColors.Control : Color.White;
            }
            else if (sender == radioUseDefaultUpdate || sender == radioUseCustomUpdate)
            {
                textUpdateCmd.Enabled = radioUseCustomUpdate.Checked;
                // For the other commands the preview box stays enabled but is greyed while a
                // custom command is in use.
                textPreviewUpdateCmd.BackColor = radioUseCustomUpdate.Checked ? SystemColors.Control : SystemColors.Window;
                linkQueryEditorUpdate.Enabled = radioUseCustomUpdate.Checked;
            }
            else if (sender == radioUseDefaultInsert || sender == radioUseCustomInsert)
            {
                textInsertCmd.Enabled = radioUseCustomInsert.Checked;
                textPreviewInsertCmd.BackColor = radioUseCustomInsert.Checked ? SystemColors.Control : SystemColors.Window;
                linkQueryEditorInsert.Enabled = radioUseCustomInsert.Checked;
            }
            else if (sender == radioUseDefaultDelete || sender == radioUseCustomDelete)
            {
                textDeleteCmd.Enabled = radioUseCustomDelete.Checked;
                textPreviewDeleteCmd.BackColor = radioUseCustomDelete.Checked ? SystemColors.Control : SystemColors.Window;
                linkQueryEditorDelete.Enabled = radioUseCustomDelete.Checked;
            }

            // Every radio change marks the form dirty, including those made while loading; the
            // Load handler resets the flag afterwards.
            IsDirty = true;
        }

        // this event is raised when the user clicked open in query editor labels
        private void OnOpenQueryEditor(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TextBox txtCommand;

            // Picks the text box tied to the clicked link; any other sender throws.
            if (sender.Equals(linkQueryEditorSelect))
            {
                txtCommand = textSelectCmd;
            }
            else if (sender.Equals(linkQueryEditorUpdate))
            {
                txtCommand = textUpdateCmd;
            }
            else if (sender.Equals(linkQueryEditorDelete))
            {
                txtCommand = textDeleteCmd;
            }
            else if (sender.Equals(linkQueryEditorInsert))
            {
                txtCommand = textInsertCmd;
            }
            else if (sender.Equals(linkQueryEditorWhere))
            {
                txtCommand = textWhere;
            }
            else
            {
                throw new ApplicationException("Unknown Control!!!");
            }
            string appSysName;
            string appSectFullPath;
            // System name and section path come from the rowset record or the tree record,
            // whichever mode the dialog is in.
            if (m_rowsetDef != null)
            {
                appSysName = m_rowsetDef.rsRowset.fldAPPSYSTNAME.Value;
                appSectFullPath = m_rowsetDef.rsRowset.fldSECTFULLPATH.Value;
            }
            else if (m_rowsetTreeDef != null)
            {
                appSysName = m_rowsetTreeDef.rsRowsetTree.fldAPPSYSTNAME.Value;
                appSectFullPath = m_rowsetTreeDef.rsRowsetTree.fldSECTFULLPATH.Value;
            }
            else
            {
                throw new ApplicationException("Invalid Call!!");
            }

            // Built like the computed field restriction, but from the dialog's own definition
            // instead of the owner's current system.
            string sectRestriction = " WHERE APPSYSTNAME='" + (appSysName == null ? null : appSysName.Replace("'", "''")) + "' AND "
                            + SCUtil.BuildSectWherePartStr(m_app, appSysName,appSectFullPath);

            // Unlike the computed field path, this call passes m_frmEditor and omits the extra
            // boolean argument.
            string strText = frmQueryEditor.ShowQueryEditor(this.Owner, m_frmEditor,
                m_app, sectRestriction, txtCommand.Text, m_hierarchyTranslator);
            
            // Only a changed result is assigned, so an unchanged text from the query editor does
            // not go through TextChanged or mark the form dirty.
            if (strText != txtCommand.Text)
                txtCommand.Text = strText;
        }

        /// <summary>
        /// The setter acts only on a real change and keeps the Apply button's Enabled state equal
        /// to the flag.
        /// </summary>
        private bool IsDirty
        {
            get
            {
                return m_bIsDirty;
            }
            set
            {
                if (m_bIsDirty != value)
                {
                    m_bIsDirty = value;
                    btnApply.Enabled = value;
                }
            }
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            // Only the WHERE text feeds the select preview; the custom command boxes do not, so
            // they only mark the form dirty.
            if (sender == textWhere)
            {
                UpdatePreview();
            }
            IsDirty = true;
        }

        private void OnReplaceWhereChanged(object sender, EventArgs e)
        {
            // The replace flag is part of the spicing that builds the preview, so the preview is
            // rebuilt as well.
            UpdatePreview();
            IsDirty = true;
        }

        private void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any committed cell change marks the form dirty; the preview waits until the row
            // validates.
            IsDirty = true;
        }

        /// <summary>
        /// Generates all four commands with spicing applied and custom commands kept, so each is
        /// checked in the form it would be saved in, then checks each one over a data connection.
        /// Failures are collected into one message, and the user decides whether to save anyway,
        /// with No as the default button.
        /// </summary>
        private bool ValidateSqlCommands()
        {
            Connection con = null;
            string strErrorMessage = string.Empty;
            string strTempMessage = string.Empty;
            string strSelectCmd = string.Empty;
            string strUpdateCmd = string.Empty;
            string strInsertCmd = string.Empty;
            string strDeleteCmd = string.Empty;
            bool conIsNew = false;
            bool bResult = true;

            try
            {
                // Get the sql command strings
                GeneratePreview(true, false, ref strSelectCmd, ref strInsertCmd, ref strUpdateCmd, ref strDeleteCmd);
                // Prepare the string to have up to 4 errors dislpayed.
                con = SCUtil.GetDataConnection(m_app, out conIsNew);
                // The atom text is a format string whose placeholder receives the command name;
                // one entry is appended for each failing command.
                strTempMessage = m_app.GetAtomText("errCmdInvalid", AtomType.TEXT);
                // Validate the sql commands
                if (!SCUtil.ValidateSqlCmd(con, strSelectCmd))
                {
                    strErrorMessage += string.Format(strTempMessage, "SELECT");
                    bResult = false;
                }
                
                if (!SCUtil.ValidateSqlCmd(con, strInsertCmd))
                {
                    strErrorMessage += string.Format(strTempMessage, "INSERT");
                    bResult = false;
                }
                              
                if (!SCUtil.ValidateSqlCmd(con, strUpdateCmd))
                {
                    strErrorMessage += string.Format(strTempMessage, "UPDATE");
                    bResult = false;
                }
                                
                if (!SCUtil.ValidateSqlCmd(con, strDeleteCmd))
                {
                    strErrorMessage += string.Format(strTempMessage, "DELETE");
                    bResult = false;
                }


                if (!bResult)
                {
                    strErrorMessage += m_app.GetAtomText("errSaveAnyWay", AtomType.TEXT);

                    // The result becomes true only when the user answers Yes.
                    bResult = MessageBox.Show(strErrorMessage, m_app.GetAtomText("txtPrgTitle", AtomType.TITLE),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                }
            }
            finally
            {
                // Only a connection that GetDataConnection created for this call is disposed. An
                // exception from validation still reaches the caller after this block.
                if (conIsNew)
                    con.Dispose();
            }
            return bResult;
        }

        private void InitializeImageColumns()
        {
            // Every grid holds only its new row at load, so index 0 is that row; its delete image
            // cell is set to null, as OnGridRowAdded does for rows added later.
            const int first = 0;
            // Initialize buttons images in the multi rows
            // see designer to read about available images
            // Joins columns init
            gridJoin.Rows[first].Cells["colJoinDelete"].Value = null;
            // Order by columns init
            gridOrderBy.Rows[first].Cells["colOrderByDelete"].Value = null;
            // Group by columns init
            gridGroupBy.Rows[first].Cells["colGroupByDelete"].Value = null;
            // Computed fields columns init
            gridComputedFields.Rows[first].Cells["colComputedFieldsDelete"].Value = null;
        }

        private void OnGridRowAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // e.RowIndex is the first added row, so when several rows arrive at once only that
            // row's delete cell is reset here.
            DataGridView source = (DataGridView)sender;
            // Here we want to set the backgroundimage of row
            if (source == gridJoin)
            {
                source.Rows[e.RowIndex].Cells["colJoinDelete"].Value = null;
            }
            else if (source == gridOrderBy)
            {
                source.Rows[e.RowIndex].Cells["colOrderByDelete"].Value = null;
            }
            else if (source == gridGroupBy)
            {
                source.Rows[e.RowIndex].Cells["colGroupByDelete"].Value = null;
            }
            else if (source == gridComputedFields)
            {
                source.Rows[e.RowIndex].Cells["colComputedFieldsDelete"].Value = null;
            }
        }

        #region HIGHLIGHT AND UPDATE PREVIEW WHEN LEAVE ROW

        private void OnGridRowValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes the select preview after a real row passes validation; a row whose
            // validation was cancelled does not reach this handler.
            if (e.RowIndex >= 0 && !((DataGridView)sender).Rows[e.RowIndex].IsNewRow)
            {
                UpdatePreview();
            }
        }

        private void OnGridRowRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Deleting rows marks the form dirty and refreshes the preview at once, without
            // waiting for row validation.
            IsDirty = true;
            UpdatePreview();
        }
        #endregion
        #region CLEANUP CODE

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The dynamic copies are released whether or not disposing is true; designer
            // components are released only when it is. Nulling the field prevents a second
            // release.
            if (m_rsdDynamic != null)
            {
                m_rsdDynamic.Dispose();
                m_rsdDynamic = null;
            }
            if (m_rstdDynamic != null)
			{
                // The tree copy is released through RepRowsetTree's helper, which takes the field
                // by reference.
                RepRowsetTree.DestroyDynamicRowsetTreeDef(ref m_rstdDynamic);				
			}
            
            // The base form releases its controls and handles last, after the dynamic copies are
            // gone.
            base.Dispose( disposing );
        }
        #endregion 
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSqlCmdsEditor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabCommands = new System.Windows.Forms.TabControl();
            this.pageSelect = new System.Windows.Forms.TabPage();
            this.lblPreviewSelectCmd = new System.Windows.Forms.Label();
            this.textPreviewSelectCmd = new System.Windows.Forms.TextBox();
            this.tabModification = new System.Windows.Forms.TabControl();
            this.pageJoin = new System.Windows.Forms.TabPage();
            this.gridJoin = new System.Windows.Forms.DataGridView();
            this.colJoinSrcTable = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colJoinJoinTable = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colJoinType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDestFldsAndJoinCols = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMoreJoinOptions = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colJoinDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.pageOrderBy = new System.Windows.Forms.TabPage();
            this.gridOrderBy = new System.Windows.Forms.DataGridView();
            this.colOrderByColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colOrderByDirection = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colOrderByDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.pageGroupBy = new System.Windows.Forms.TabPage();
            this.gridGroupBy = new System.Windows.Forms.DataGridView();
            this.colGroupBy = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colGroupByDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.pageComputedFields = new System.Windows.Forms.TabPage();
            this.gridComputedFields = new System.Windows.Forms.DataGridView();
            this.colComputedDestFld = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colExpression = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQueryEditor = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colComputedFieldsDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.pageWhere = new System.Windows.Forms.TabPage();
            this.linkQueryEditorWhere = new System.Windows.Forms.LinkLabel();
            this.chkReplaceExistingWhere = new System.Windows.Forms.CheckBox();
            this.textWhere = new System.Windows.Forms.TextBox();
            this.textSelectCmd = new System.Windows.Forms.TextBox();
            this.linkQueryEditorSelect = new System.Windows.Forms.LinkLabel();
            this.radioUseCustomSelect = new System.Windows.Forms.RadioButton();
            this.radioUseDefaultSelect = new System.Windows.Forms.RadioButton();
            this.pageUpdate = new System.Windows.Forms.TabPage();
            this.textPreviewUpdateCmd = new System.Windows.Forms.TextBox();
            this.textUpdateCmd = new System.Windows.Forms.TextBox();
            this.linkQueryEditorUpdate = new System.Windows.Forms.LinkLabel();
            this.radioUseCustomUpdate = new System.Windows.Forms.RadioButton();
            this.radioUseDefaultUpdate = new System.Windows.Forms.RadioButton();
            this.pageInsert = new System.Windows.Forms.TabPage();
            this.textPreviewInsertCmd = new System.Windows.Forms.TextBox();
            this.textInsertCmd = new System.Windows.Forms.TextBox();
            this.linkQueryEditorInsert = new System.Windows.Forms.LinkLabel();
            this.radioUseCustomInsert = new System.Windows.Forms.RadioButton();
            this.radioUseDefaultInsert = new System.Windows.Forms.RadioButton();
            this.pageDelete = new System.Windows.Forms.TabPage();
            this.textPreviewDeleteCmd = new System.Windows.Forms.TextBox();
            this.textDeleteCmd = new System.Windows.Forms.TextBox();
            this.linkQueryEditorDelete = new System.Windows.Forms.LinkLabel();
            this.radioUseCustomDelete = new System.Windows.Forms.RadioButton();
            this.radioUseDefaultDelete = new System.Windows.Forms.RadioButton();
            this.tabCommands.SuspendLayout();
            this.pageSelect.SuspendLayout();
            this.tabModification.SuspendLayout();
            this.pageJoin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridJoin)).BeginInit();
            this.pageOrderBy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderBy)).BeginInit();
            this.pageGroupBy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupBy)).BeginInit();
            this.pageComputedFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridComputedFields)).BeginInit();
            this.pageWhere.SuspendLayout();
            this.pageUpdate.SuspendLayout();
            this.pageInsert.SuspendLayout();
            this.pageDelete.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Enabled = false;
            this.btnApply.Location = new System.Drawing.Point(565, 593);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 11;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.OnApply);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(399, 593);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.OnOK);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(482, 593);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            // 
            // tabCommands
            // 
            this.tabCommands.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCommands.Controls.Add(this.pageSelect);
            this.tabCommands.Controls.Add(this.pageUpdate);
            this.tabCommands.Controls.Add(this.pageInsert);
            this.tabCommands.Controls.Add(this.pageDelete);
            this.tabCommands.Location = new System.Drawing.Point(11, 11);
            this.tabCommands.Name = "tabCommands";
            this.tabCommands.SelectedIndex = 0;
            this.tabCommands.Size = new System.Drawing.Size(629, 576);
            this.tabCommands.TabIndex = 12;
            // 
            // pageSelect
            // 
            this.pageSelect.Controls.Add(this.lblPreviewSelectCmd);
            this.pageSelect.Controls.Add(this.textPreviewSelectCmd);
            this.pageSelect.Controls.Add(this.tabModification);
            this.pageSelect.Controls.Add(this.textSelectCmd);
            this.pageSelect.Controls.Add(this.linkQueryEditorSelect);
            this.pageSelect.Controls.Add(this.radioUseCustomSelect);
            this.pageSelect.Controls.Add(this.radioUseDefaultSelect);
            this.pageSelect.Location = new System.Drawing.Point(4, 22);
            this.pageSelect.Name = "pageSelect";
            this.pageSelect.Padding = new System.Windows.Forms.Padding(7);
            this.pageSelect.Size = new System.Drawing.Size(621, 550);
            this.pageSelect.TabIndex = 0;
            this.pageSelect.Text = "Select";
            this.pageSelect.UseVisualStyleBackColor = true;
            // 
            // lblPreviewSelectCmd
            // 
            this.lblPreviewSelectCmd.AutoSize = true;
            this.lblPreviewSelectCmd.Location = new System.Drawing.Point(11, 177);
            this.lblPreviewSelectCmd.Name = "lblPreviewSelectCmd";
            this.lblPreviewSelectCmd.Size = new System.Drawing.Size(275, 13);
            this.lblPreviewSelectCmd.TabIndex = 9;
            this.lblPreviewSelectCmd.Text = "Here is a preview of the command that will be generated:";
            // 
            // textPreviewSelectCmd
            // 
            this.textPreviewSelectCmd.AcceptsReturn = true;
            this.textPreviewSelectCmd.AcceptsTab = true;
            this.textPreviewSelectCmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textPreviewSelectCmd.BackColor = System.Drawing.SystemColors.Window;
            this.textPreviewSelectCmd.Location = new System.Drawing.Point(10, 196);
            this.textPreviewSelectCmd.Multiline = true;
            this.textPreviewSelectCmd.Name = "textPreviewSelectCmd";
            this.textPreviewSelectCmd.ReadOnly = true;
            this.textPreviewSelectCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textPreviewSelectCmd.Size = new System.Drawing.Size(601, 120);
            this.textPreviewSelectCmd.TabIndex = 8;
            // 
            // tabModification
            // 
            this.tabModification.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabModification.Controls.Add(this.pageJoin);
            this.tabModification.Controls.Add(this.pageOrderBy);
            this.tabModification.Controls.Add(this.pageGroupBy);
            this.tabModification.Controls.Add(this.pageComputedFields);
            this.tabModification.Controls.Add(this.pageWhere);
            this.tabModification.Location = new System.Drawing.Point(10, 33);
            this.tabModification.Name = "tabModification";
            this.tabModification.SelectedIndex = 0;
            this.tabModification.Size = new System.Drawing.Size(601, 141);
            this.tabModification.TabIndex = 7;
            this.tabModification.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabModification_Deselecting);
            // 
            // pageJoin
            // 
            this.pageJoin.Controls.Add(this.gridJoin);
            this.pageJoin.Location = new System.Drawing.Point(4, 22);
            this.pageJoin.Name = "pageJoin";
            this.pageJoin.Padding = new System.Windows.Forms.Padding(7);
            this.pageJoin.Size = new System.Drawing.Size(593, 115);
            this.pageJoin.TabIndex = 0;
            this.pageJoin.Text = "Join";
            this.pageJoin.UseVisualStyleBackColor = true;
            // 
            // gridJoin
            // 
            this.gridJoin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridJoin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridJoin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridJoin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colJoinSrcTable,
            this.colJoinJoinTable,
            this.colJoinType,
            this.colDestFldsAndJoinCols,
            this.colMoreJoinOptions,
            this.colJoinDelete});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridJoin.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridJoin.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridJoin.Location = new System.Drawing.Point(10, 10);
            this.gridJoin.Name = "gridJoin";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridJoin.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridJoin.Size = new System.Drawing.Size(572, 94);
            this.gridJoin.TabIndex = 0;
            this.gridJoin.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellValueChanged);
            this.gridJoin.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnGridRowValidating);
            this.gridJoin.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnGridRowAdded);
            this.gridJoin.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEndEdit);
            this.gridJoin.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridRowValidated);
            this.gridJoin.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellClick);
            this.gridJoin.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.OnSetGridDefaultValues);
            this.gridJoin.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
            this.gridJoin.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.OnGridRowRemoved);
            // 
            // colJoinSrcTable
            // 
            this.colJoinSrcTable.HeaderText = "Source Table";
            this.colJoinSrcTable.MinimumWidth = 150;
            this.colJoinSrcTable.Name = "colJoinSrcTable";
            this.colJoinSrcTable.Width = 150;
            // 
            // colJoinJoinTable
            // 
            this.colJoinJoinTable.HeaderText = "Join Table";
            this.colJoinJoinTable.MinimumWidth = 150;
            this.colJoinJoinTable.Name = "colJoinJoinTable";
            this.colJoinJoinTable.Width = 150;
            // 
            // colJoinType
            // 
            this.colJoinType.HeaderText = "Join Type";
            this.colJoinType.MinimumWidth = 90;
            this.colJoinType.Name = "colJoinType";
            this.colJoinType.Width = 90;
            // 
            // colDestFldsAndJoinCols
            // 
            this.colDestFldsAndJoinCols.HeaderText = "Hidden";
            this.colDestFldsAndJoinCols.Name = "colDestFldsAndJoinCols";
            this.colDestFldsAndJoinCols.Visible = false;
            // 
            // colMoreJoinOptions
            // 
            this.colMoreJoinOptions.HeaderText = "\u0085";
            this.colMoreJoinOptions.MinimumWidth = 80;
            this.colMoreJoinOptions.Name = "colMoreJoinOptions";
            this.colMoreJoinOptions.Text = "...";
            this.colMoreJoinOptions.ToolTipText = "Set the Destination FieldDefs and the Join Columns";
            this.colMoreJoinOptions.UseColumnTextForButtonValue = true;
            this.colMoreJoinOptions.Width = 80;
            // 
            // colJoinDelete
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colJoinDelete.DefaultCellStyle = dataGridViewCellStyle4;
            this.colJoinDelete.HeaderText = "\u0085";
            this.colJoinDelete.Image = ((System.Drawing.Image)(resources.GetObject("colJoinDelete.Image")));
            this.colJoinDelete.Name = "colJoinDelete";
            this.colJoinDelete.ToolTipText = "Delete";
            this.colJoinDelete.Width = 20;
            // 
            // pageOrderBy
            // 
            this.pageOrderBy.Controls.Add(this.gridOrderBy);
            this.pageOrderBy.Location = new System.Drawing.Point(4, 22);
            this.pageOrderBy.Name = "pageOrderBy";
            this.pageOrderBy.Padding = new System.Windows.Forms.Padding(7);
            this.pageOrderBy.Size = new System.Drawing.Size(593, 115);
            this.pageOrderBy.TabIndex = 1;
            this.pageOrderBy.Text = "Order By";
            this.pageOrderBy.UseVisualStyleBackColor = true;
            // 
            // gridOrderBy
            // 
            this.gridOrderBy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridOrderBy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.gridOrderBy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridOrderBy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrderByColumn,
            this.colOrderByDirection,
            this.colOrderByDelete});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridOrderBy.DefaultCellStyle = dataGridViewCellStyle6;
            this.gridOrderBy.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridOrderBy.Location = new System.Drawing.Point(10, 10);
            this.gridOrderBy.Name = "gridOrderBy";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridOrderBy.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gridOrderBy.Size = new System.Drawing.Size(572, 94);
            this.gridOrderBy.TabIndex = 0;
            this.gridOrderBy.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellValueChanged);
            this.gridOrderBy.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnGridRowValidating);
            this.gridOrderBy.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnGridRowAdded);
            this.gridOrderBy.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEndEdit);
            this.gridOrderBy.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridRowValidated);
            this.gridOrderBy.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellClick);
            this.gridOrderBy.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.OnSetGridDefaultValues);
            this.gridOrderBy.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
            this.gridOrderBy.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.OnGridRowRemoved);
            // 
            // colOrderByColumn
            // 
            this.colOrderByColumn.HeaderText = "Column";
            this.colOrderByColumn.MinimumWidth = 400;
            this.colOrderByColumn.Name = "colOrderByColumn";
            this.colOrderByColumn.Width = 400;
            // 
            // colOrderByDirection
            // 
            this.colOrderByDirection.FalseValue = "DESC";
            this.colOrderByDirection.HeaderText = "Ascending";
            this.colOrderByDirection.IndeterminateValue = "DESC";
            this.colOrderByDirection.MinimumWidth = 100;
            this.colOrderByDirection.Name = "colOrderByDirection";
            this.colOrderByDirection.TrueValue = "ASC";
            // 
            // colOrderByDelete
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colOrderByDelete.DefaultCellStyle = dataGridViewCellStyle8;
            this.colOrderByDelete.HeaderText = "\u0085";
            this.colOrderByDelete.Image = ((System.Drawing.Image)(resources.GetObject("colOrderByDelete.Image")));
            this.colOrderByDelete.Name = "colOrderByDelete";
            this.colOrderByDelete.Width = 20;
            // 
            // pageGroupBy
            // 
            this.pageGroupBy.Controls.Add(this.gridGroupBy);
            this.pageGroupBy.Location = new System.Drawing.Point(4, 22);
            this.pageGroupBy.Name = "pageGroupBy";
            this.pageGroupBy.Padding = new System.Windows.Forms.Padding(7);
            this.pageGroupBy.Size = new System.Drawing.Size(593, 115);
            this.pageGroupBy.TabIndex = 2;
            this.pageGroupBy.Text = "Group By";
            this.pageGroupBy.UseVisualStyleBackColor = true;
            // 
            // gridGroupBy
            // 
            this.gridGroupBy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridGroupBy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.gridGroupBy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridGroupBy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGroupBy,
            this.colGroupByDelete});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridGroupBy.DefaultCellStyle = dataGridViewCellStyle10;
            this.gridGroupBy.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridGroupBy.Location = new System.Drawing.Point(10, 10);
            this.gridGroupBy.Name = "gridGroupBy";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridGroupBy.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.gridGroupBy.Size = new System.Drawing.Size(572, 94);
            this.gridGroupBy.TabIndex = 0;
            this.gridGroupBy.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellValueChanged);
            this.gridGroupBy.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnGridRowValidating);
            this.gridGroupBy.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnGridRowAdded);
            this.gridGroupBy.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEndEdit);
            this.gridGroupBy.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridRowValidated);
            this.gridGroupBy.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellClick);
            this.gridGroupBy.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.OnSetGridDefaultValues);
            this.gridGroupBy.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
            this.gridGroupBy.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.OnGridRowRemoved);
            // 
            // colGroupBy
            // 
            this.colGroupBy.HeaderText = "Column";
            this.colGroupBy.MinimumWidth = 400;
            this.colGroupBy.Name = "colGroupBy";
            this.colGroupBy.Width = 400;
            // 
            // colGroupByDelete
            // 
            this.colGroupByDelete.HeaderText = "\u0085";
            this.colGroupByDelete.Image = ((System.Drawing.Image)(resources.GetObject("colGroupByDelete.Image")));
            this.colGroupByDelete.Name = "colGroupByDelete";
            this.colGroupByDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colGroupByDelete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colGroupByDelete.Width = 20;
            // 
            // pageComputedFields
            // 
            this.pageComputedFields.Controls.Add(this.gridComputedFields);
            this.pageComputedFields.Location = new System.Drawing.Point(4, 22);
            this.pageComputedFields.Name = "pageComputedFields";
            this.pageComputedFields.Padding = new System.Windows.Forms.Padding(7);
            this.pageComputedFields.Size = new System.Drawing.Size(593, 115);
            this.pageComputedFields.TabIndex = 3;
            this.pageComputedFields.Text = "Computed FieldDefs";
            this.pageComputedFields.UseVisualStyleBackColor = true;
            // 
            // gridComputedFields
            // 
            this.gridComputedFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridComputedFields.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.gridComputedFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridComputedFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colComputedDestFld,
            this.colExpression,
            this.colQueryEditor,
            this.colComputedFieldsDelete});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridComputedFields.DefaultCellStyle = dataGridViewCellStyle13;
            this.gridComputedFields.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridComputedFields.Location = new System.Drawing.Point(10, 10);
            this.gridComputedFields.Name = "gridComputedFields";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridComputedFields.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.gridComputedFields.Size = new System.Drawing.Size(573, 95);
            this.gridComputedFields.TabIndex = 0;
            this.gridComputedFields.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellValueChanged);
            this.gridComputedFields.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnGridRowValidating);
            this.gridComputedFields.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnGridRowAdded);
            this.gridComputedFields.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEndEdit);
            this.gridComputedFields.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridRowValidated);
            this.gridComputedFields.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.OnSetGridDefaultValues);
            this.gridComputedFields.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
            this.gridComputedFields.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.OnGridRowRemoved);
            this.gridComputedFields.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellClick);
            // 
            // colComputedDestFld
            // 
            this.colComputedDestFld.HeaderText = "Destination Field";
            this.colComputedDestFld.MinimumWidth = 100;
            this.colComputedDestFld.Name = "colComputedDestFld";
            // 
            // colExpression
            // 
            this.colExpression.HeaderText = "Expression";
            this.colExpression.MinimumWidth = 380;
            this.colExpression.Name = "colExpression";
            this.colExpression.Width = 380;
            // 
            // colQueryEditor
            // 
            this.colQueryEditor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.colQueryEditor.HeaderText = "\u0085";
            this.colQueryEditor.MinimumWidth = 21;
            this.colQueryEditor.Name = "colQueryEditor";
            this.colQueryEditor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colQueryEditor.Text = "...";
            this.colQueryEditor.ToolTipText = "Edit the expression using the Query Editor";
            this.colQueryEditor.UseColumnTextForButtonValue = true;
            this.colQueryEditor.Width = 21;
            // 
            // colComputedFieldsDelete
            // 
            this.colComputedFieldsDelete.HeaderText = "\u0085";
            this.colComputedFieldsDelete.Image = ((System.Drawing.Image)(resources.GetObject("colComputedFieldsDelete.Image")));
            this.colComputedFieldsDelete.Name = "colComputedFieldsDelete";
            this.colComputedFieldsDelete.Width = 20;
            // 
            // pageWhere
            // 
            this.pageWhere.Controls.Add(this.linkQueryEditorWhere);
            this.pageWhere.Controls.Add(this.chkReplaceExistingWhere);
            this.pageWhere.Controls.Add(this.textWhere);
            this.pageWhere.Location = new System.Drawing.Point(4, 22);
            this.pageWhere.Name = "pageWhere";
            this.pageWhere.Padding = new System.Windows.Forms.Padding(7);
            this.pageWhere.Size = new System.Drawing.Size(593, 115);
            this.pageWhere.TabIndex = 4;
            this.pageWhere.Text = "Where";
            this.pageWhere.UseVisualStyleBackColor = true;
            // 
            // linkQueryEditorWhere
            // 
            this.linkQueryEditorWhere.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkQueryEditorWhere.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkQueryEditorWhere.Location = new System.Drawing.Point(282, 89);
            this.linkQueryEditorWhere.Name = "linkQueryEditorWhere";
            this.linkQueryEditorWhere.Size = new System.Drawing.Size(301, 13);
            this.linkQueryEditorWhere.TabIndex = 9;
            this.linkQueryEditorWhere.TabStop = true;
            this.linkQueryEditorWhere.Text = "Edit Your Where Clause Using the Query Editor";
            this.linkQueryEditorWhere.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkQueryEditorWhere.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOpenQueryEditor);
            // 
            // chkReplaceExistingWhere
            // 
            this.chkReplaceExistingWhere.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkReplaceExistingWhere.Location = new System.Drawing.Point(10, 88);
            this.chkReplaceExistingWhere.Name = "chkReplaceExistingWhere";
            this.chkReplaceExistingWhere.Size = new System.Drawing.Size(262, 17);
            this.chkReplaceExistingWhere.TabIndex = 8;
            this.chkReplaceExistingWhere.Text = "Replace the existing \"where\" clause";
            this.chkReplaceExistingWhere.UseVisualStyleBackColor = true;
            this.chkReplaceExistingWhere.CheckedChanged += new System.EventHandler(this.OnReplaceWhereChanged);
            // 
            // textWhere
            // 
            this.textWhere.AcceptsReturn = true;
            this.textWhere.AcceptsTab = true;
            this.textWhere.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textWhere.Location = new System.Drawing.Point(10, 10);
            this.textWhere.Multiline = true;
            this.textWhere.Name = "textWhere";
            this.textWhere.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textWhere.Size = new System.Drawing.Size(573, 71);
            this.textWhere.TabIndex = 7;
            this.textWhere.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // textSelectCmd
            // 
            this.textSelectCmd.AcceptsReturn = true;
            this.textSelectCmd.AcceptsTab = true;
            this.textSelectCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textSelectCmd.Location = new System.Drawing.Point(10, 342);
            this.textSelectCmd.Multiline = true;
            this.textSelectCmd.Name = "textSelectCmd";
            this.textSelectCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textSelectCmd.Size = new System.Drawing.Size(601, 198);
            this.textSelectCmd.TabIndex = 6;
            this.textSelectCmd.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // linkQueryEditorSelect
            // 
            this.linkQueryEditorSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkQueryEditorSelect.Location = new System.Drawing.Point(311, 321);
            this.linkQueryEditorSelect.Name = "linkQueryEditorSelect";
            this.linkQueryEditorSelect.Size = new System.Drawing.Size(300, 13);
            this.linkQueryEditorSelect.TabIndex = 5;
            this.linkQueryEditorSelect.TabStop = true;
            this.linkQueryEditorSelect.Text = "Edit Your Command Using the Query Editor";
            this.linkQueryEditorSelect.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkQueryEditorSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOpenQueryEditor);
            // 
            // radioUseCustomSelect
            // 
            this.radioUseCustomSelect.AutoSize = true;
            this.radioUseCustomSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseCustomSelect.Location = new System.Drawing.Point(10, 319);
            this.radioUseCustomSelect.Name = "radioUseCustomSelect";
            this.radioUseCustomSelect.Size = new System.Drawing.Size(184, 17);
            this.radioUseCustomSelect.TabIndex = 4;
            this.radioUseCustomSelect.Text = "Use the Following Command";
            this.radioUseCustomSelect.UseVisualStyleBackColor = true;
            this.radioUseCustomSelect.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // radioUseDefaultSelect
            // 
            this.radioUseDefaultSelect.AutoSize = true;
            this.radioUseDefaultSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseDefaultSelect.Location = new System.Drawing.Point(10, 10);
            this.radioUseDefaultSelect.Name = "radioUseDefaultSelect";
            this.radioUseDefaultSelect.Size = new System.Drawing.Size(260, 17);
            this.radioUseDefaultSelect.TabIndex = 0;
            this.radioUseDefaultSelect.Text = "Use the Auto-Generated Select Command";
            this.radioUseDefaultSelect.UseVisualStyleBackColor = true;
            this.radioUseDefaultSelect.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // pageUpdate
            // 
            this.pageUpdate.Controls.Add(this.textPreviewUpdateCmd);
            this.pageUpdate.Controls.Add(this.textUpdateCmd);
            this.pageUpdate.Controls.Add(this.linkQueryEditorUpdate);
            this.pageUpdate.Controls.Add(this.radioUseCustomUpdate);
            this.pageUpdate.Controls.Add(this.radioUseDefaultUpdate);
            this.pageUpdate.Location = new System.Drawing.Point(4, 22);
            this.pageUpdate.Name = "pageUpdate";
            this.pageUpdate.Padding = new System.Windows.Forms.Padding(7);
            this.pageUpdate.Size = new System.Drawing.Size(621, 550);
            this.pageUpdate.TabIndex = 1;
            this.pageUpdate.Text = "Update";
            this.pageUpdate.UseVisualStyleBackColor = true;
            // 
            // textPreviewUpdateCmd
            // 
            this.textPreviewUpdateCmd.AcceptsReturn = true;
            this.textPreviewUpdateCmd.AcceptsTab = true;
            this.textPreviewUpdateCmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textPreviewUpdateCmd.BackColor = System.Drawing.SystemColors.Window;
            this.textPreviewUpdateCmd.Location = new System.Drawing.Point(10, 33);
            this.textPreviewUpdateCmd.Multiline = true;
            this.textPreviewUpdateCmd.Name = "textPreviewUpdateCmd";
            this.textPreviewUpdateCmd.ReadOnly = true;
            this.textPreviewUpdateCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textPreviewUpdateCmd.Size = new System.Drawing.Size(601, 161);
            this.textPreviewUpdateCmd.TabIndex = 4;
            // 
            // textUpdateCmd
            // 
            this.textUpdateCmd.AcceptsReturn = true;
            this.textUpdateCmd.AcceptsTab = true;
            this.textUpdateCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textUpdateCmd.Location = new System.Drawing.Point(10, 235);
            this.textUpdateCmd.Multiline = true;
            this.textUpdateCmd.Name = "textUpdateCmd";
            this.textUpdateCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textUpdateCmd.Size = new System.Drawing.Size(601, 276);
            this.textUpdateCmd.TabIndex = 3;
            this.textUpdateCmd.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // linkQueryEditorUpdate
            // 
            this.linkQueryEditorUpdate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkQueryEditorUpdate.Location = new System.Drawing.Point(311, 214);
            this.linkQueryEditorUpdate.Name = "linkQueryEditorUpdate";
            this.linkQueryEditorUpdate.Size = new System.Drawing.Size(300, 13);
            this.linkQueryEditorUpdate.TabIndex = 2;
            this.linkQueryEditorUpdate.TabStop = true;
            this.linkQueryEditorUpdate.Text = "Edit Your Command Using the Query Editor";
            this.linkQueryEditorUpdate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkQueryEditorUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOpenQueryEditor);
            // 
            // radioUseCustomUpdate
            // 
            this.radioUseCustomUpdate.AutoSize = true;
            this.radioUseCustomUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseCustomUpdate.Location = new System.Drawing.Point(10, 212);
            this.radioUseCustomUpdate.Name = "radioUseCustomUpdate";
            this.radioUseCustomUpdate.Size = new System.Drawing.Size(184, 17);
            this.radioUseCustomUpdate.TabIndex = 1;
            this.radioUseCustomUpdate.TabStop = true;
            this.radioUseCustomUpdate.Text = "Use the Following Command";
            this.radioUseCustomUpdate.UseVisualStyleBackColor = true;
            this.radioUseCustomUpdate.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // radioUseDefaultUpdate
            // 
            this.radioUseDefaultUpdate.AutoSize = true;
            this.radioUseDefaultUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseDefaultUpdate.Location = new System.Drawing.Point(10, 10);
            this.radioUseDefaultUpdate.Name = "radioUseDefaultUpdate";
            this.radioUseDefaultUpdate.Size = new System.Drawing.Size(265, 17);
            this.radioUseDefaultUpdate.TabIndex = 0;
            this.radioUseDefaultUpdate.TabStop = true;
            this.radioUseDefaultUpdate.Text = "Use the Auto-Generated Update Command";
            this.radioUseDefaultUpdate.UseVisualStyleBackColor = true;
            this.radioUseDefaultUpdate.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // pageInsert
            // 
            this.pageInsert.Controls.Add(this.textPreviewInsertCmd);
            this.pageInsert.Controls.Add(this.textInsertCmd);
            this.pageInsert.Controls.Add(this.linkQueryEditorInsert);
            this.pageInsert.Controls.Add(this.radioUseCustomInsert);
            this.pageInsert.Controls.Add(this.radioUseDefaultInsert);
            this.pageInsert.Location = new System.Drawing.Point(4, 22);
            this.pageInsert.Name = "pageInsert";
            this.pageInsert.Padding = new System.Windows.Forms.Padding(7);
            this.pageInsert.Size = new System.Drawing.Size(621, 550);
            this.pageInsert.TabIndex = 2;
            this.pageInsert.Text = "Insert";
            this.pageInsert.UseVisualStyleBackColor = true;
            // 
            // textPreviewInsertCmd
            // 
            this.textPreviewInsertCmd.AcceptsReturn = true;
            this.textPreviewInsertCmd.AcceptsTab = true;
            this.textPreviewInsertCmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textPreviewInsertCmd.BackColor = System.Drawing.SystemColors.Window;
            this.textPreviewInsertCmd.Location = new System.Drawing.Point(10, 33);
            this.textPreviewInsertCmd.Multiline = true;
            this.textPreviewInsertCmd.Name = "textPreviewInsertCmd";
            this.textPreviewInsertCmd.ReadOnly = true;
            this.textPreviewInsertCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textPreviewInsertCmd.Size = new System.Drawing.Size(601, 161);
            this.textPreviewInsertCmd.TabIndex = 8;
            // 
            // textInsertCmd
            // 
            this.textInsertCmd.AcceptsReturn = true;
            this.textInsertCmd.AcceptsTab = true;
            this.textInsertCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textInsertCmd.Location = new System.Drawing.Point(10, 235);
            this.textInsertCmd.Multiline = true;
            this.textInsertCmd.Name = "textInsertCmd";
            this.textInsertCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textInsertCmd.Size = new System.Drawing.Size(601, 276);
            this.textInsertCmd.TabIndex = 7;
            this.textInsertCmd.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // linkQueryEditorInsert
            // 
            this.linkQueryEditorInsert.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkQueryEditorInsert.Location = new System.Drawing.Point(312, 214);
            this.linkQueryEditorInsert.Name = "linkQueryEditorInsert";
            this.linkQueryEditorInsert.Size = new System.Drawing.Size(300, 13);
            this.linkQueryEditorInsert.TabIndex = 6;
            this.linkQueryEditorInsert.TabStop = true;
            this.linkQueryEditorInsert.Text = "Edit Your Command Using the Query Editor";
            this.linkQueryEditorInsert.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkQueryEditorInsert.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOpenQueryEditor);
            // 
            // radioUseCustomInsert
            // 
            this.radioUseCustomInsert.AutoSize = true;
            this.radioUseCustomInsert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseCustomInsert.Location = new System.Drawing.Point(10, 212);
            this.radioUseCustomInsert.Name = "radioUseCustomInsert";
            this.radioUseCustomInsert.Size = new System.Drawing.Size(184, 17);
            this.radioUseCustomInsert.TabIndex = 5;
            this.radioUseCustomInsert.Text = "Use the Following Command";
            this.radioUseCustomInsert.UseVisualStyleBackColor = true;
            this.radioUseCustomInsert.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // radioUseDefaultInsert
            // 
            this.radioUseDefaultInsert.AutoSize = true;
            this.radioUseDefaultInsert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseDefaultInsert.Location = new System.Drawing.Point(10, 10);
            this.radioUseDefaultInsert.Name = "radioUseDefaultInsert";
            this.radioUseDefaultInsert.Size = new System.Drawing.Size(256, 17);
            this.radioUseDefaultInsert.TabIndex = 4;
            this.radioUseDefaultInsert.Text = "Use the Auto-Generated Insert Command";
            this.radioUseDefaultInsert.UseVisualStyleBackColor = true;
            this.radioUseDefaultInsert.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // pageDelete
            // 
            this.pageDelete.Controls.Add(this.textPreviewDeleteCmd);
            this.pageDelete.Controls.Add(this.textDeleteCmd);
            this.pageDelete.Controls.Add(this.linkQueryEditorDelete);
            this.pageDelete.Controls.Add(this.radioUseCustomDelete);
            this.pageDelete.Controls.Add(this.radioUseDefaultDelete);
            this.pageDelete.Location = new System.Drawing.Point(4, 22);
            this.pageDelete.Name = "pageDelete";
            this.pageDelete.Padding = new System.Windows.Forms.Padding(7);
            this.pageDelete.Size = new System.Drawing.Size(621, 550);
            this.pageDelete.TabIndex = 3;
            this.pageDelete.Text = "Delete";
            this.pageDelete.UseVisualStyleBackColor = true;
            // 
            // textPreviewDeleteCmd
            // 
            this.textPreviewDeleteCmd.AcceptsReturn = true;
            this.textPreviewDeleteCmd.AcceptsTab = true;
            this.textPreviewDeleteCmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textPreviewDeleteCmd.BackColor = System.Drawing.SystemColors.Window;
            this.textPreviewDeleteCmd.Location = new System.Drawing.Point(10, 33);
            this.textPreviewDeleteCmd.Multiline = true;
            this.textPreviewDeleteCmd.Name = "textPreviewDeleteCmd";
            this.textPreviewDeleteCmd.ReadOnly = true;
            this.textPreviewDeleteCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textPreviewDeleteCmd.Size = new System.Drawing.Size(601, 161);
            this.textPreviewDeleteCmd.TabIndex = 8;
            // 
            // textDeleteCmd
            // 
            this.textDeleteCmd.AcceptsReturn = true;
            this.textDeleteCmd.AcceptsTab = true;
            this.textDeleteCmd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDeleteCmd.Location = new System.Drawing.Point(10, 235);
            this.textDeleteCmd.Multiline = true;
            this.textDeleteCmd.Name = "textDeleteCmd";
            this.textDeleteCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textDeleteCmd.Size = new System.Drawing.Size(601, 276);
            this.textDeleteCmd.TabIndex = 7;
            this.textDeleteCmd.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // linkQueryEditorDelete
            // 
            this.linkQueryEditorDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkQueryEditorDelete.Location = new System.Drawing.Point(311, 214);
            this.linkQueryEditorDelete.Name = "linkQueryEditorDelete";
            this.linkQueryEditorDelete.Size = new System.Drawing.Size(300, 13);
            this.linkQueryEditorDelete.TabIndex = 6;
            this.linkQueryEditorDelete.TabStop = true;
            this.linkQueryEditorDelete.Text = "Edit Your Command Using the Query Editor";
            this.linkQueryEditorDelete.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkQueryEditorDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOpenQueryEditor);
            // 
            // radioUseCustomDelete
            // 
            this.radioUseCustomDelete.AutoSize = true;
            this.radioUseCustomDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseCustomDelete.Location = new System.Drawing.Point(10, 212);
            this.radioUseCustomDelete.Name = "radioUseCustomDelete";
            this.radioUseCustomDelete.Size = new System.Drawing.Size(184, 17);
            this.radioUseCustomDelete.TabIndex = 5;
            this.radioUseCustomDelete.Text = "Use the Following Command";
            this.radioUseCustomDelete.UseVisualStyleBackColor = true;
            this.radioUseCustomDelete.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // radioUseDefaultDelete
            // 
            this.radioUseDefaultDelete.AutoSize = true;
            this.radioUseDefaultDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseDefaultDelete.Location = new System.Drawing.Point(10, 10);
            this.radioUseDefaultDelete.Name = "radioUseDefaultDelete";
            this.radioUseDefaultDelete.Size = new System.Drawing.Size(261, 17);
            this.radioUseDefaultDelete.TabIndex = 4;
            this.radioUseDefaultDelete.Text = "Use the Auto-Generated Delete Command";
            this.radioUseDefaultDelete.UseVisualStyleBackColor = true;
            this.radioUseDefaultDelete.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // frmSqlCmdsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(650, 624);
            this.Controls.Add(this.tabCommands);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(658, 600);
            this.Name = "frmSqlCmdsEditor";
            this.Padding = new System.Windows.Forms.Padding(7);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sql Commands Editor";
            this.Load += new System.EventHandler(this.frmSqlCmdsEditor_Load);
            this.tabCommands.ResumeLayout(false);
            this.pageSelect.ResumeLayout(false);
            this.pageSelect.PerformLayout();
            this.tabModification.ResumeLayout(false);
            this.pageJoin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridJoin)).EndInit();
            this.pageOrderBy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderBy)).EndInit();
            this.pageGroupBy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupBy)).EndInit();
            this.pageComputedFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridComputedFields)).EndInit();
            this.pageWhere.ResumeLayout(false);
            this.pageWhere.PerformLayout();
            this.pageUpdate.ResumeLayout(false);
            this.pageUpdate.PerformLayout();
            this.pageInsert.ResumeLayout(false);
            this.pageInsert.PerformLayout();
            this.pageDelete.ResumeLayout(false);
            this.pageDelete.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
