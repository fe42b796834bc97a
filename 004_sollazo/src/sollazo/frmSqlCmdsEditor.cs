using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DalteRia;
using DalteRia.Toolkit.Window;
using System.Drawing;
using System.ComponentModel;
using System.Linq;

namespace sollazo {
    public partial class frmSqlCmdsEditor : Form {
        private DalteRia.Application m_app;
        private RepRowset m_rowsetDef;
        private RepRowsetTree m_rowsetTreeDef;
        private DalteRia.RowsetDef m_rsdDynamic;
        private DalteRia.RowsetTreeDef m_rstdDynamic;
        private string m_strDefaultSelect = ""; // store default select to control if found selected command is custom or default in Spicing form
        private string m_strDefaultUpdate = ""; // store default update to control if found selected command is custom or default in Spicing form
        private string m_strDefaultInsert = ""; // store default insert to control if found selected command is custom or default in Spicing form
        private string m_strDefaultDelete = ""; // store default delete to control if found selected command is custom or default in Spicing form
        private bool m_bIsDirty;
        private ControlTextTranslator m_translator;
        private frmRepEditorChild m_frmEditor;
        private HierarchyTranslator m_hierarchyTranslator;
        /// <summary>
        /// Liste des tables accessibles (none until Load reads them: the join grid enters its first
        /// cell when it makes its handle, before Load)
        /// </summary>
        private List<String> m_lstAccessibleTables = new List<String>();
        /// <summary>
        /// Permet d'empêcher certains traitements pendant le chargement de la grille
        /// </summary>
        private Boolean m_bFilling = false;
        /// <summary>
        /// indique si le form est en lecture seul
        /// </summary>
        private Boolean m_bReadOnly;

        /// <summary>
        /// Initializes a new instance of the <see cref="frmSqlCmdsEditor"/> class.
        /// </summary>
        /// <param name="frmEditor">The frm editor.</param>
        /// <param name="rowsetDef">The rowset def.</param>
        /// <param name="bReadOnly">if set to <c>true</c> [read only].</param>
        /// <param name="hierarchyTranslator">The hierarchy translator.</param>
        public frmSqlCmdsEditor(frmRepEditorChild frmEditor, RepRowset rowsetDef, Boolean bReadOnly, HierarchyTranslator hierarchyTranslator, UIConfigurationHelper configHelper) {
            m_app = rowsetDef.Application;
            m_rowsetDef = rowsetDef;
            m_frmEditor = frmEditor;
            m_bReadOnly = bReadOnly;
            m_bFilling = false;
            m_hierarchyTranslator = hierarchyTranslator;
            // A private dynamic definition is built so previews and parsing never modify the
            // edited rowset.
            m_rsdDynamic = m_rowsetDef.BuildDynamicRowsetDef(string.Empty, false, false);
            m_translator = new ControlTextTranslator(m_app, "TxtFrmSqlCmdsEditor");
            InitializeComponent();
            // Translate needs the columns created by InitializeComponent, so it must come after
            // it.
            Translate();
            // A single rowset has no Where page. Its joins, order, grouping and computed fields
            // are edited instead.
            tabModification.TabPages.Remove(this.pageWhere);
            configHelper.RegisterForm(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmSqlCmdsEditor"/> class.
        /// </summary>
        /// <param name="frmEditor">The frm editor.</param>
        /// <param name="rowsetDef">The rowset def.</param>
        /// <param name="hierarchyTranslator">The hierarchy translator.</param>
        public frmSqlCmdsEditor(frmRepEditorChild frmEditor, RepRowset rowsetDef, HierarchyTranslator hierarchyTranslator, UIConfigurationHelper configHelper)
            : this(frmEditor, rowsetDef, false, hierarchyTranslator, configHelper) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmSqlCmdsEditor"/> class.
        /// </summary>
        /// <param name="frmEditor">The frm editor.</param>
        /// <param name="rowsetTreeDef">The rowset tree def.</param>
        /// <param name="bReadOnly">if set to <c>true</c> [read only].</param>
        /// <param name="hierarchyTranslator">The hierarchy translator.</param>
        public frmSqlCmdsEditor(frmRepEditorChild frmEditor, RepRowsetTree rowsetTreeDef, Boolean bReadOnly, HierarchyTranslator hierarchyTranslator, UIConfigurationHelper configHelper) {
            m_app = rowsetTreeDef.Application;
            m_rowsetTreeDef = rowsetTreeDef;
            m_frmEditor = frmEditor;
            m_bReadOnly = bReadOnly;
            m_hierarchyTranslator = hierarchyTranslator;
            // The tree variant builds a dynamic tree definition. Only its Where page is kept
            // below.
            m_rstdDynamic = m_rowsetTreeDef.BuildDynamicRowsetTreeDef(false, false);
            m_translator = new ControlTextTranslator(m_app, "TxtFrmSqlCmdsEditor");
            InitializeComponent();
            Translate();
            // With these four pages removed, UpdateSpicingDefUsingControlValues reads only the
            // Where settings for a tree.
            tabModification.TabPages.Remove(this.pageComputedFields);
            tabModification.TabPages.Remove(this.pageGroupBy);
            tabModification.TabPages.Remove(this.pageJoin);
            tabModification.TabPages.Remove(this.pageOrderBy);
            configHelper.RegisterForm(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmSqlCmdsEditor"/> class.
        /// </summary>
        /// <param name="frmEditor">The frm editor.</param>
        /// <param name="rowsetTreeDef">The rowset tree def.</param>
        /// <param name="hierarchyTranslator">The hierarchy translator.</param>
        public frmSqlCmdsEditor(frmRepEditorChild frmEditor, RepRowsetTree rowsetTreeDef, HierarchyTranslator hierarchyTranslator, UIConfigurationHelper configHelper)
            : this(frmEditor, rowsetTreeDef, false, hierarchyTranslator, configHelper) {
        }

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        internal bool IsValid {
            get {
                // The form is usable only when the constructor could build a dynamic definition of
                // either kind.
                return m_rsdDynamic != null || m_rstdDynamic != null;
            }
        }

        /// <summary>
        /// Translates this instance.
        /// </summary>
        private void Translate() {
            m_translator.TranslateControl(this);
            colJoinSrcTable.HeaderText = m_translator.GetItemText("colJoinSrcTable", "Text");
            colJoinJoinTable.HeaderText = m_translator.GetItemText("colJoinJoinTable", "Text");
            colJoinType.HeaderText = m_translator.GetItemText("colJoinType", "Text");
            colAlias.HeaderText = m_translator.GetItemText("colAlias", "Text");
            colMoreJoinOptions.ToolTipText = m_translator.GetItemText("colMoreJoinOptions", "Tooltip");
            colJoinDelete.ToolTipText = m_translator.GetItemText("colJoinDelete", "Tooltip");
            colOrderByColumn.HeaderText = m_translator.GetItemText("colOrderByColumn", "Text");
            colOrderByDirection.HeaderText = m_translator.GetItemText("colOrderByDirection", "Text");
            colGroupBy.HeaderText = m_translator.GetItemText("colGroupBy", "Text");
            colExpression.HeaderText = m_translator.GetItemText("colExpression", "Text");
            colComputedDestFld.HeaderText = m_translator.GetItemText("colComputedDestFld", "Text");
            colComputedAlias.HeaderText = m_translator.GetItemText("colAlias", "Text");
        }

        /// <summary>
        /// Handles the Load event of the frmSqlCmdsEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmSqlCmdsEditor_Load(object sender, EventArgs e) {
            InitializeImageColumns();
            LoadGridComboBoxItems();
            // Defaults must exist before the spicing values load, because a null stored command
            // falls back to these strings.
            LoadDefaultCommands();
            LoadControlValuesFromSpicingDef();
            // Build the preview
            UpdatePreview();
            // Register for event only after filling the grid
            gridComputedFields.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(OnGridComputedEditingControlShowing);
            // Setting radios and text during load fires OnOption and OnTextChanged, which mark the
            // form dirty. This resets the flag so only user edits enable Apply.
            IsDirty = false;
        }

        /// <summary>
        /// Adjusts the rowset names.
        /// </summary>
        /// <param name="node">The node.</param>
        private void AdjustRowsetNames(RowsetTreeDefNode node) {
            DalteRia.RowsetTreeDefNode parentNode;
            String selectSQLCommand = node.SelectSqlCommand;
            String insertSQLCommand = node.InsertSqlCommand;
            String updateSQLCommand = node.UpdateSqlCommand;
            String deleteSQLCommand = node.DeleteSqlCommand;
            parentNode = node;
            while (parentNode != null) {
                string fldRowsetName = parentNode.RowsetDef.Name;
                string newName = RepRowset.GetRealRowsetName(parentNode.RowsetDef);
                // Every ancestor's internal name is replaced in all four commands, walking from
                // the node up to the root. Parent is cast to a node each step, and the loop ends
                // at a null parent.
                selectSQLCommand = RepRowset.ReplaceRowsetName(selectSQLCommand, fldRowsetName, newName);
                insertSQLCommand = RepRowset.ReplaceRowsetName(insertSQLCommand, fldRowsetName, newName);
                updateSQLCommand = RepRowset.ReplaceRowsetName(updateSQLCommand, fldRowsetName, newName);
                deleteSQLCommand = RepRowset.ReplaceRowsetName(deleteSQLCommand, fldRowsetName, newName);
                parentNode = (DalteRia.RowsetTreeDefNode)parentNode.Parent;
            }
            node.SelectSqlCommand = selectSQLCommand;
            node.InsertSqlCommand = insertSQLCommand;
            node.UpdateSqlCommand = updateSQLCommand;
            node.DeleteSqlCommand = deleteSQLCommand;
        }

        /// <summary>
        /// Adjusts the rowset names.
        /// </summary>
        /// <param name="strSelect">The STR select.</param>
        /// <param name="strInsert">The STR insert.</param>
        /// <param name="strUpdate">The STR update.</param>
        /// <param name="strDelete">The STR delete.</param>
        private void AdjustRowsetNames(ref string strSelect, ref string strInsert, ref string strUpdate, ref string strDelete) {
            // Only whole occurrences of the internal name are replaced, not one inside a longer
            // identifier.
            string fldRowsetName = m_rsdDynamic.Name;

            string newName = RepRowset.GetRealRowsetName(m_rsdDynamic);
            strSelect = RepRowset.ReplaceRowsetName(strSelect, fldRowsetName, newName);
            strInsert = RepRowset.ReplaceRowsetName(strInsert, fldRowsetName, newName);
            strUpdate = RepRowset.ReplaceRowsetName(strUpdate, fldRowsetName, newName);
            strDelete = RepRowset.ReplaceRowsetName(strDelete, fldRowsetName, newName);
        }

        /// <summary>
        /// Gets the node.
        /// </summary>
        /// <returns></returns>
        private DalteRia.RowsetTreeDefNode GetNode() {
            DalteRia.RowsetTreeDefNode node = null;

            // The node is looked up by the group name stored on this tree record, compared with
            // the real rowset names.
            node = GetNode(m_rstdDynamic.Nodes, m_rowsetTreeDef.rsRowsetTreeDefNode.fldGRPNAME.Value);
            return node;
        }

        /// <summary>
        /// Gets the node.
        /// </summary>
        /// <param name="nodes">The nodes.</param>
        /// <param name="strRowsetName">Name of the STR rowset.</param>
        /// <returns></returns>
        private DalteRia.RowsetTreeDefNode GetNode(DalteRia.RowsetTreeDefNodes nodes, string strRowsetName) {
            DalteRia.RowsetTreeDefNode node = null;

            foreach (DalteRia.RowsetTreeDefNode rowsetTreeDefNode in nodes) {
                // The search is depth first, checking each node before its children, and returns
                // the first match. It returns null when nothing matches or the collection is
                // empty.
                if (RepRowset.GetRealRowsetName(rowsetTreeDefNode.RowsetDef) == strRowsetName) {
                    node = rowsetTreeDefNode;
                    break;
                }

                node = GetNode(rowsetTreeDefNode.Nodes, strRowsetName);
                if (node != null)
                    break;
            }
            return node;
        }

        /// <summary>
        /// Loads the default commands.
        /// </summary>
        private void LoadDefaultCommands() {
            string strError;
            // Passing false for bSpice builds the commands without any spicing, so these outputs
            // are the pure defaults. The defaults are also shown later when a command has no
            // custom text.
            GeneratePreview(false, false, out m_strDefaultSelect, out m_strDefaultInsert, out m_strDefaultUpdate, out m_strDefaultDelete, out strError);
            textPreviewInsertCmd.Text = m_strDefaultInsert;
            textPreviewUpdateCmd.Text = m_strDefaultUpdate;
            textPreviewDeleteCmd.Text = m_strDefaultDelete;
        }

        /// <summary>
        /// Checks if the join already exist in the grid.
        /// </summary>
        /// <param name="joinDef">The join def.</param>
        /// <returns></returns>
        private bool CheckJoinExist(JoinDefinition joinDef) {
            DataGridViewRowCollection rows = gridJoin.Rows;
            bool res = false;
            for (int i = 0; i < rows.Count; i++) {
                object[] row = new object[5];
                DataGridViewRow dgvRow = rows[i];
                row[0] = dgvRow.Cells[0].Value;
                row[1] = dgvRow.Cells[1].Value;
                row[2] = dgvRow.Cells[4].Value;
                row[3] = dgvRow.Cells[3].Value != null ? dgvRow.Cells[3].Value : "";


                string sourceTableName = (string)row[0];
                string joinTableName = (string)row[1];
                string destinationFieldsJoinCols = (string)row[2];
                string joinTableAlias = (string)row[3];
                if (joinDef.SourceTableName == sourceTableName &&
                    joinDef.JoinTableName == joinTableName &&
                    joinDef.JoinTableAlias == joinTableAlias &&
                    !String.IsNullOrEmpty(destinationFieldsJoinCols)) {
                    // The hidden join cell holds "destination fields:join column pairs". The
                    // destination fields are comma separated, and each pair is "a;b" with pairs
                    // comma separated. For example, "F1,F2:COLA;COLB,COLC;COLD" splits into two
                    // destination fields and two pairs. Any other number of ':' parts is rejected.
                    string[] fieldsJoinsCols = destinationFieldsJoinCols.Split(':');
                    if (fieldsJoinsCols.Length != 2)
                        throw new ApplicationException("Invalid row formatting.");
                    // Index 0 is the destination list and index 1 the pair list, matching the
                    // order AddJoinRows writes them in.
                    string[] joinColsArr = fieldsJoinsCols[0].Split(',');
                    string[] fieldsArr = fieldsJoinsCols[1].Split(',');
                    // Pairs are compared one by one only when both lists have the same lengths as
                    // in the grid row. Otherwise this row never counts as a match.
                    if ((joinDef.JoinColumns.Count == fieldsArr.Length) && (joinDef.DestinationFields.Count == joinColsArr.Length)) {
                        int i1 = 0;
                        do {
                            string[] fldJoin = fieldsArr[i1].Split(';');
                            if (fldJoin.Length != 2)
                                throw new ApplicationException("Invalid join field formatting.");
                            res = ((fldJoin[0] == joinDef.JoinColumns[i1].SourceTableColumn) &&
                                  (fldJoin[1] == joinDef.JoinColumns[i1].JoinTableColumn));
                            ++i1;
                        } while (i1 < fieldsArr.Length && !res);
                        if (res) {
                            i1 = 0;
                            do {
                                res = joinColsArr[i1] == joinDef.DestinationFields[i1];
                                ++i1;
                            } while (i1 < joinColsArr.Length && !res);
                        }
                    }
                    // The first matching row ends the search; res stays false when no row matches
                    // or the grid is empty.
                    if (res)
                        break;
                }
            }
            return res;
        }

        /// <summary>
        /// Adds the join rows.
        /// </summary>
        /// <param name="lstJoinDef">The LST join def.</param>
        private void AddJoinRows(List<JoinDefinition> lstJoinDef) {
            string strFieldJoins;
            string strDestinationFields;
            foreach (JoinDefinition joinDef in lstJoinDef) {
                //JoinColumns
                strFieldJoins = string.Empty;
                foreach (JoinColumns joinColumn in joinDef.JoinColumns) {
                    if (strFieldJoins != "")
                        strFieldJoins += ",";
                    strFieldJoins += joinColumn.SourceTableColumn + ";" + joinColumn.JoinTableColumn;
                }
                strDestinationFields = string.Join(",", joinDef.DestinationFields.ToArray());
                //On ajoute la ligne s'il n'est pas déjà présente
                if (m_lstAccessibleTables.Contains(joinDef.SourceTableName) && m_lstAccessibleTables.Contains(joinDef.JoinTableName) && !CheckJoinExist(joinDef)) {
                    // m_bFilling stops OnGridCellEnter from rebuilding the cell's combo lists
                    // while rows are being added from code. The finally block resets it even when
                    // Add throws.
                    m_bFilling = true;
                    try {
						// The last value is built as destinations + ":" + pairs, the same format
						// the hidden column is parsed with elsewhere. For example, destination
						// "F1" with one pair gives "F1:SRC;JOIN".
						gridJoin.Rows.Add(new object[] { joinDef.SourceTableName, joinDef.JoinTableName, joinDef.StringJoinType, joinDef.JoinTableAlias, strDestinationFields + ":" + strFieldJoins });
                    }
                    finally {
                        m_bFilling = false;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the control values from spicing def.
        /// </summary>
        private void LoadControlValuesFromSpicingDef() {
            SpicingDefinition spicingDef;
            string[] tabGroupBy, tabOrderBy;
            if (m_rowsetDef != null)
                spicingDef = m_rowsetDef.rsRowset.SpicingDefinition;
            else
                spicingDef = m_rowsetTreeDef.rsRowsetTreeDefNode.SpicingDefinition;

            // A null command means default, and any stored text, even an empty string, counts as
            // custom.
            radioUseDefaultSelect.Checked = (spicingDef.SelectSqlCmd == null);
            radioUseDefaultUpdate.Checked = (spicingDef.UpdateSqlCmd == null);
            radioUseDefaultInsert.Checked = (spicingDef.InsertSqlCmd == null);
            radioUseDefaultDelete.Checked = (spicingDef.DeleteSqlCmd == null);

            radioUseCustomSelect.Checked = (!radioUseDefaultSelect.Checked);
            radioUseCustomUpdate.Checked = (!radioUseDefaultUpdate.Checked);
            radioUseCustomInsert.Checked = (!radioUseDefaultInsert.Checked);
            radioUseCustomDelete.Checked = (!radioUseDefaultDelete.Checked);
            // Stored commands are converted to CRLF because a multiline TextBox shows a bare "\n"
            // without a line break. A null stored command means the default is in use, so the
            // generated default is shown instead.
            textSelectCmd.Text = (spicingDef.SelectSqlCmd == null ? m_strDefaultSelect : spicingDef.SelectSqlCmd.Replace("\n", "\r\n"));
            textUpdateCmd.Text = (spicingDef.UpdateSqlCmd == null ? m_strDefaultUpdate : spicingDef.UpdateSqlCmd.Replace("\n", "\r\n"));
            textInsertCmd.Text = (spicingDef.InsertSqlCmd == null ? m_strDefaultInsert : spicingDef.InsertSqlCmd.Replace("\n", "\r\n"));
            textDeleteCmd.Text = (spicingDef.DeleteSqlCmd == null ? m_strDefaultDelete : spicingDef.DeleteSqlCmd.Replace("\n", "\r\n"));

            // Joins must be loaded before the table-dependent lists. The order and group columns
            // below are only accepted if they exist in the tables these joins bring in.
            AddJoinRows(spicingDef.JoinDefinitions);
            LoadTableDependantComboBoxItems();

            string strOrderBy = spicingDef.OrderBy;
            // A stored clause is split only when it starts with the keyword, compared
            // case-insensitively. Otherwise it is ignored.
            if (strOrderBy != null && strOrderBy.StartsWith("ORDER BY ", StringComparison.CurrentCultureIgnoreCase)) {
                // 9 is the length of "ORDER BY ". For example, "ORDER BY A DESC,B" leaves "A
                // DESC,B", which gives A descending and B ascending.
                strOrderBy = strOrderBy.Substring(9);
                tabOrderBy = strOrderBy.Split(',');
                foreach (string str in tabOrderBy) {
                    string strOrderByCol;
                    bool bOrderByAsc = true;
                    // A token without a space is a bare column and defaults to ascending. With a
                    // space, only a trailing " DESC" makes it descending, and the column is the
                    // text before the first space.
                    if (str.IndexOf(' ') != -1) {
                        if (str.EndsWith(" DESC", StringComparison.CurrentCultureIgnoreCase))
                            bOrderByAsc = false;
                        strOrderByCol = str.Split(' ')[0];
                    }
                    else
                        strOrderByCol = str;

                    // Columns that are not in the current column list are dropped silently, so a
                    // stale clause loses entries instead of failing.
                    if (colOrderByColumn.Items.Contains(strOrderByCol))
                        gridOrderBy.Rows.Add(new object[] { strOrderByCol, bOrderByAsc ? "ASC" : "DESC" });
                }
            }

            string strGroupBy = spicingDef.GroupBy;
            if (strGroupBy != null && strGroupBy.StartsWith("GROUP BY ", StringComparison.CurrentCultureIgnoreCase)) {
                // 9 is also the length of "GROUP BY ". Each comma-separated name is kept only if
                // it is in the column list.
                strGroupBy = strGroupBy.Substring(9);
                tabGroupBy = strGroupBy.Split(',');
                foreach (string str in tabGroupBy) {
                    if (colGroupBy.Items.Contains(str))
                        gridGroupBy.Rows.Add(new object[] { str });
                }
            }

            foreach (ComputedField computedField in spicingDef.ComputedFields) {
                if (colComputedDestFld.Items.Contains(computedField.FieldName))
                    gridComputedFields.Rows.Add(new object[] { computedField.FieldName, computedField.Expression, computedField.ExpressionAlias });
            }

            textWhere.Text = (spicingDef.Where == null ? "" : spicingDef.Where);
            chkReplaceExistingWhere.Checked = spicingDef.ReplaceWhere;

 
            // The invalid-spicing warning comes after all values are loaded, so the dialog still
            // opens with whatever could be read.
            if (spicingDef.SpicingInError) {
                MessageBox.Show(m_app.GetAtomText("errInvalidSpicing", AtomType.ErrorMessage), m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Updates the spicing def using control values.
        /// </summary>
        /// <returns></returns>
        private SpicingDefinition UpdateSpicingDefUsingControlValues() {
            SpicingDefinition spicingDef = new SpicingDefinition();
            string strGroupByList = "";
            string strOrderByList = "";

            if (radioUseCustomUpdate.Checked)
                spicingDef.UpdateSqlCmd = textUpdateCmd.Text;

            if (radioUseCustomInsert.Checked)
                spicingDef.InsertSqlCmd = textInsertCmd.Text;

            if (radioUseCustomDelete.Checked)
                spicingDef.DeleteSqlCmd = textDeleteCmd.Text;

            if (radioUseCustomSelect.Checked)
                spicingDef.SelectSqlCmd = textSelectCmd.Text;

            // The join, order, group, computed and where settings are stored only when the
            // generated select is in use. With a custom select they are dropped from the
            // definition.
            if (!radioUseCustomSelect.Checked) {
                // Pages removed by the constructor are skipped, so a tree definition never reads
                // grids the user could not see.
                if (tabModification.TabPages.Contains(pageJoin)) {
                    foreach (DataGridViewRow row in gridJoin.Rows) {
                        if (row.IsNewRow)
                            continue;

                        JoinDefinition joinDef = new JoinDefinition(row.Cells["colJoinSrcTable"].Value.ToString(),
                            row.Cells["colJoinJoinTable"].Value.ToString());
                        joinDef.StringJoinType = row.Cells["colJoinType"].Value.ToString();
                        joinDef.JoinTableAlias = row.Cells["colAlias"].Value != null ? row.Cells["colAlias"].Value.ToString() : "";
                        //destFldsEtjoinCols permet de stocker la liste des destination field + les champs qui ont permis la jointure
                        string destFldsEtjoinCols = row.Cells["colDestFldsAndJoinCols"].Value == null ? ":" : row.Cells["colDestFldsAndJoinCols"].Value.ToString();
                        string[] tabDestFldsEtjoinCols = destFldsEtjoinCols.Split(':');
                        //Modification pour gérer les clés multi-champs pour une join
                        if (!String.IsNullOrEmpty(tabDestFldsEtjoinCols[0]))
                            joinDef.DestinationFields.AddRange(tabDestFldsEtjoinCols[0].Split(','));

                        if (!String.IsNullOrEmpty(tabDestFldsEtjoinCols[1])) {
                            string[] tabFieldJoins = tabDestFldsEtjoinCols[1].Split(',');
                            foreach (string fldJoins in tabFieldJoins) {
                                string[] fldJoin = fldJoins.Split(';');
                                // Each pair is read as source column then join column, matching
                                // the order AddJoinRows writes them in.
                                joinDef.JoinColumns.Add(new JoinColumns(fldJoin[0], fldJoin[1]));
                            }
                        }

                        spicingDef.JoinDefinitions.Add(joinDef);
                    }
                }

                if (tabModification.TabPages.Contains(pageOrderBy)) {
                    foreach (DataGridViewRow row in gridOrderBy.Rows) {
                        if (row.IsNewRow)
                            continue;

                        // The keyword is prepended only before the first column, and later columns
                        // get a comma. For example, rows A (ASC) and B (DESC) give "ORDER BY A
                        // ASC,B DESC". With no rows the clause is an empty string.
                        if (string.IsNullOrEmpty(strOrderByList))
                            strOrderByList = "ORDER BY ";
                        else
                            strOrderByList += ",";
                        // A missing direction value is written as DESC. The check box column also
                        // maps false and indeterminate to DESC and true to ASC.
                        strOrderByList += row.Cells["colOrderByColumn"].Value.ToString() + " " + (row.Cells["colOrderByDirection"].Value == null ? "DESC" : row.Cells["colOrderByDirection"].Value.ToString());
                    }
                    spicingDef.OrderBy = strOrderByList;
                }

                if (tabModification.TabPages.Contains(pageGroupBy)) {
                    foreach (DataGridViewRow row in gridGroupBy.Rows) {
                        if (row.IsNewRow)
                            continue;

                        // The group clause is built the same way: rows A and B give "GROUP BY
                        // A,B".
                        if (string.IsNullOrEmpty(strGroupByList))
                            strGroupByList = "GROUP BY ";
                        else
                            strGroupByList += ",";
                        strGroupByList += row.Cells["colGroupBy"].Value.ToString();
                    }
                    spicingDef.GroupBy = strGroupByList;
                }

                if (tabModification.TabPages.Contains(pageComputedFields)) {
                    foreach (DataGridViewRow row in gridComputedFields.Rows) {
                        if (row.IsNewRow)
                            continue;

                        ComputedField computedField = new ComputedField(row.Cells["colExpression"].Value.ToString(),
                            row.Cells["colComputedDestFld"].Value.ToString());
                        if (row.Cells["colComputedAlias"].Value != null)
                            computedField.ExpressionAlias = row.Cells["colComputedAlias"].Value.ToString();
                        spicingDef.ComputedFields.Add(computedField);
                    }
                }

                if (tabModification.TabPages.Contains(pageWhere)) {
                    spicingDef.Where = textWhere.Text;
                    spicingDef.ReplaceWhere = chkReplaceExistingWhere.Checked;
                }
            }
            return spicingDef;
        }

        /// <summary>
        /// Gets the join alias for current row.
        /// </summary>
        /// <returns></returns>
        private List<String> GetJoinAlias() {
            DataGridViewRow curRow = gridJoin.CurrentRow;
            List<String> lstAllTables = new List<String>(m_lstAccessibleTables.Count);
            if (curRow != null) {
                foreach (DataGridViewRow row in gridJoin.Rows) {
                    // Only aliases from rows above the current one are offered. A join can refer
                    // only to tables introduced earlier in the list.
                    if (row.Index < curRow.Index) {
                        String alias = (String)row.Cells["colAlias"].Value;
                        if (!String.IsNullOrEmpty(alias) && !lstAllTables.Contains(alias))
                            lstAllTables.Add(alias);
                    }
                }
            }
            return lstAllTables;

        }

        /// <summary>
        /// Gets the list of destination table.
        /// Include only table present for join
        /// </summary>
        /// <returns></returns>
        private string[] GetDestinationTableList() {
            List<String> lstAllTables = GetJoinAlias();
            // The join table list is the aliases from earlier rows followed by every accessible
            // table. Duplicates between the two groups are kept.
            lstAllTables.AddRange(m_lstAccessibleTables);
			return lstAllTables.ToArray();
        }

        /// <summary>
        /// Gets the list of source tables
        /// </summary>
        /// <returns></returns>
        private string[] GetSourceTableList() {
            List<String> lstAllTables = new List<String>();
            DataGridViewRow curRow = gridJoin.CurrentRow;
            if (curRow != null) {
                lstAllTables = GetJoinAlias();
                // Source tables are the base table plus the aliases and join tables of earlier
                // rows. With no current row the list is empty.
                lstAllTables.Add(m_rowsetDef.rsRowset.fldTABLENAME.Value);
                for (int i = 0; i < curRow.Index; i++) {
                    DataGridViewRow row = gridJoin.Rows[i];
                    String strJoinTable = (String)row.Cells["colJoinJoinTable"].Value;
                    if (!lstAllTables.Contains(strJoinTable))
                        lstAllTables.Add(strJoinTable);
                }
            }
            string[] tabList = lstAllTables.ToArray();
            return tabList;
        }

        /// <summary>
        /// Loads the grid combo box items.
        /// </summary>
        private void LoadGridComboBoxItems() {
            if (m_rowsetDef != null) {
                RCRowset rr = m_rowsetDef.rsRowset;
                String strAppSystName = rr.fldAPPSYSTNAME.Value;
                String strSectFullPath = rr.fldSECTFULLPATH.Value;

                m_lstAccessibleTables = SCUtil.BuildListOfAccessibleTables(m_app, strAppSystName, strSectFullPath);

                colJoinType.Items.AddRange(new object[] { "Inner", "Left Outer", "Right Outer", "Cross" });
                colComputedDestFld.Items.AddRange(m_rowsetDef.GetListOfNonDbFields().ToArray());
                string[] listTable = m_lstAccessibleTables.ToArray();
				colJoinSrcTable.Items.AddRange(listTable);
                colJoinJoinTable.Items.AddRange(listTable);
            }
        }

        /// <summary>
        /// Loads the table dependant combo box items.
        /// </summary>
        private void LoadTableDependantComboBoxItems() {
            if (m_rowsetDef != null) {
                string[] items;
                List<string> lstJoinTable = GetListOfJoinTables(out Dictionary<string, List<string>> dicAlias);
                // C'est bizarre, il n'y a pas de méthode des DalteRia pour faire ça...
                List<string> availableField = RCTable.GetColumnsInTables(m_app, m_rowsetDef.rsRowset.fldAPPSYSTNAME.Value, lstJoinTable, dicAlias, true, true);
                items = availableField.ToArray();

                colGroupBy.Items.Clear();
                colGroupBy.Items.AddRange(items);
                colOrderByColumn.Items.Clear();
                colOrderByColumn.Items.AddRange(items);
            }
        }

        /// <summary>
        /// Updates the preview.
        /// </summary>
        private void UpdatePreview() {
            string selectPreview, insertPreview, updatePreview, deletePreview, strError;
            GeneratePreview(true, true, out selectPreview, out insertPreview, out updatePreview, out deletePreview, out strError);

            textPreviewSelectCmd.Text = selectPreview;
        }

        /// <summary>
        /// Gets the list of join tables.
        /// </summary>
        /// <param name="dicAlias"></param>
        /// <returns></returns>
        private List<String> GetListOfJoinTables(out Dictionary<string, List<string>> dicAlias) {
            List<string> res = new List<string>();
            dicAlias = new Dictionary<string, List<string>>();
            foreach (DataGridViewRow row in gridJoin.Rows) {
                if (row.Cells["colJoinJoinTable"].Value != null) {
					string strJoinTable = row.Cells["colJoinJoinTable"].Value.ToString();
					if (!String.IsNullOrEmpty(strJoinTable)) {
						if (!res.Contains(strJoinTable))
							res.Add(strJoinTable);
						if (row.Cells["colAlias"].Value != null) {
							string strAlias = row.Cells["colAlias"].Value.ToString();
							if (!String.IsNullOrEmpty(strAlias)) {
								List<string> lstAlias;
								if (!dicAlias.ContainsKey(strJoinTable)) {
									lstAlias = new List<string>();
									dicAlias.Add(strJoinTable, lstAlias);
								}
								else
									lstAlias = dicAlias[strJoinTable];

								lstAlias.Add(strAlias);
							}
						}
					}
                }

                if (row.Cells["colJoinSrcTable"].Value != null) {
					string strSourceTable = row.Cells["colJoinSrcTable"].Value.ToString();
					if (!String.IsNullOrEmpty(strSourceTable)) {
						if (!res.Contains(strSourceTable))
							res.Add(strSourceTable);
					}
                }
            }
            // Without any join rows, the base table alone supplies the columns.
            if ((res.Count == 0) && (m_rowsetDef != null))
                res.Add(m_rowsetDef.rsRowset.fldTABLENAME.Value);
            return res;
        }

        /// <summary>
        /// Gets the real table name of join from the alias.
        /// </summary>
        /// <param name="strAlias"></param>
        /// <returns></returns>
        private string GetAliasTable(string strAlias) {
            string res = strAlias;
            foreach (DataGridViewRow row in gridJoin.Rows) {
                // Aliases are matched case-insensitively. If no row uses the alias, the text is
                // returned unchanged as a table name.
                if (String.Compare((row.Cells["colAlias"].Value) as string, strAlias, true) == 0) {
                    res = row.Cells["colJoinJoinTable"].Value.ToString();
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Handles the Deselecting event of the tabModification control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TabControlCancelEventArgs"/> instance containing the event data.</param>
        private void tabModification_Deselecting(object sender, TabControlCancelEventArgs e) {
            if (e.TabPage == pageJoin) {
                // Leaving the Join page refreshes the order and group column lists, because the
                // set of joined tables may have changed.
                LoadTableDependantComboBoxItems();
            }
        }

        /// <summary>
        /// Generates the preview.
        /// </summary>
        /// <param name="strSelect">The STR select.</param>
        /// <param name="strInsert">The STR insert.</param>
        /// <param name="strUpdate">The STR update.</param>
        /// <param name="strDelete">The STR delete.</param>
        /// <returns></returns>
        private bool GeneratePreview(bool bSpice, bool bIgnoreCustom, out string strSelect, out string strInsert, out string strUpdate, out string strDelete, out string strError) {
            bool bOk = true;
            SpicingDefinition spicingDef = null;
            DalteRia.RowsetTreeDefNode node;
            DalteRia.RowsetDef rowsetDef = null;

            int err = 0;
            strError = "";
            strSelect = "";
            strInsert = "";
            strUpdate = "";
            strDelete = "";

            try {
                if (bSpice) {
                    spicingDef = UpdateSpicingDefUsingControlValues();
                    if (bIgnoreCustom) {
                        // Custom commands are cleared so the preview always shows the generated
                        // select built from the shaping tabs.
                        spicingDef.SelectSqlCmd = null;
                        spicingDef.InsertSqlCmd = null;
                        spicingDef.UpdateSqlCmd = null;
                        spicingDef.DeleteSqlCmd = null;
                    }
                }

                if (m_rsdDynamic != null) {
                    string strAppSystName = m_rowsetDef.rsRowset.fldAPPSYSTNAME.Value;
                    // The spicing is parsed into the dynamic definition first. A non-zero code
                    // stops the build and is reported in strError.
                    if (bSpice)
                        err = DalteRia.SCStudioHelper.ParseGroupSpicingInfoF(strAppSystName, m_rsdDynamic.Name, spicingDef.SaveToXml());
                    if (err == 0) {
                        // The build uses the dynamic copy made in the constructor, so previews
                        // never change the edited rowset itself.
                        m_rsdDynamic.BuildSqlCommand("", out strSelect, out strInsert, out strUpdate, out strDelete);
                        // The generated text uses the dynamic definition's name, which is swapped
                        // for the real rowset name here.
                        AdjustRowsetNames(ref strSelect, ref strInsert, ref strUpdate, ref strDelete);
                    }
                    else {
                        strError = String.Format("Error code {0} parsing spicing", err);
                        bOk = false;
                    }
                }
                else if (m_rstdDynamic != null) {
                    node = GetNode();
                    if (bSpice)
                        err = DalteRia.SCStudioHelper.ParseCardGroupSpicingInfoF(node.Handle, spicingDef.SaveToXml());
                    if (err == 0) {
                        // A tree builds all its node commands at once, and a non-zero result is a
                        // failure. The commands are then read from the node that matches this
                        // group.
                        if (m_rstdDynamic.BuildSqlCommand() == 0) {
                            if (node != null) {
                                AdjustRowsetNames(node);
                                strSelect = node.SelectSqlCommand;
                                strInsert = node.InsertSqlCommand;
                                strUpdate = node.UpdateSqlCommand;
                                strDelete = node.DeleteSqlCommand;
                            }
                        }
                        else
                            bOk = false;
                    }
                    else {
                        strError = String.Format("Error code {0} parsing spicing", err);
                        bOk = false;
                    }
                }

            }
            catch {
                bOk = false;
            }
            // On any failure, including an exception, all four outputs receive the same error
            // text, so the preview boxes show the message instead of SQL.
            if (!bOk) {
                strSelect = m_app.GetAtomText("errCannotBuildSqlCmd", AtomType.ErrorMessage);

                // With no application error recorded, the parse error text, if any, is appended.
                // Otherwise only the first recorded error is used.
                if (m_app.Errors.Count == 0)
                    strError = strSelect + "\r\n" + strError;
                else {
                    DalteRia.Error error = m_app.Errors[0];
                    string strMsg = error.Msg;
                    rowsetDef = error.ObjType == DalteRia.ObjType.otyRowsetDef ? (error.Obj() as DalteRia.RowsetDef) : null;
                    if (rowsetDef != null) {
                        string strOldName, strNewName;
                        strOldName = rowsetDef.Name;
                        strNewName = RepRowset.GetRealRowsetName(rowsetDef);
                        // The error text is rewritten to use the real rowset name, just as
                        // generated commands are.
                        strMsg = strMsg.Replace(strOldName, strNewName);
                    }
                    strError = strSelect + "\r\n" + strMsg;
                }

                strInsert = strSelect;
                strUpdate = strSelect;
                strDelete = strSelect;
            }

            return bOk;
        }

        /// <summary>
        /// Sets the spicing def.
        /// </summary>
        /// <returns></returns>
        private bool SetSpicingDef() {
            bool result = true;
            // When nothing changed, nothing is validated or stored, and the call reports success.
            if (IsDirty) {
                // Failed validation that the user declines to save anyway keeps the dialog open
                // and leaves the definition untouched.
                if (ValidateSqlCommands() == false) {
                    result = false;
                }
                else {
                    if (m_rowsetDef != null)
                        m_rowsetDef.rsRowset.SpicingDefinition = UpdateSpicingDefUsingControlValues();
                    else if (m_rowsetTreeDef != null)
                        m_rowsetTreeDef.rsRowsetTreeDefNode.SpicingDefinition = UpdateSpicingDefUsingControlValues();
                }
            }
            return result;
        }

        /// <summary>
        /// Handles the Click event of the btnApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnApply(object sender, EventArgs e) {
            // Apply clears the dirty flag only after a successful save, which also disables Apply
            // again.
            if (SetSpicingDef()) {
                IsDirty = false;
            }
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnOK(object sender, EventArgs e) {
            if (SetSpicingDef()) {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Handles the DataError event of the OnGrid control to avoid error message when selecting an unrecorded value in a combo box
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewDataErrorEventArgs"/> instance containing the event data.</param>
        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e) {
            // Cancelling here stops the grid's default error dialog when a combo cell holds a
            // value missing from its list, for example after a table list shrinks.
            e.Cancel = true;
            e.ThrowException = false;
        }

        /// <summary>
        /// Handles the Enter event of the OnGrid control
        /// Set the grid combo box values to increase smartness.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void OnGridCellEnter(object sender, DataGridViewCellEventArgs e) {
            if (!m_bFilling) {
                // Indicate to change combobox source according to already selected values
                if ((e.ColumnIndex == colJoinSrcTable.Index) || (e.ColumnIndex == colJoinJoinTable.Index)) {
                    // This handler is only attached to gridJoin, so the cast to the join grid's
                    // cells holds.
                    DataGridViewComboBoxCell cbCell = (DataGridViewComboBoxCell)gridJoin.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // The lists are per cell and rebuilt on each entry, so each row only offers
                    // tables valid above it.
                    cbCell.Items.Clear();
                    cbCell.Items.AddRange((e.ColumnIndex == colJoinSrcTable.Index) ? GetSourceTableList() : GetDestinationTableList());
                }
            }
        }


        /// <summary>
        /// Get a list of non repeatable column names					
        /// </summary>
        /// <param name="strAppSystName"></param>
        /// <param name="strJoinTableName"></param>
        /// <param name="bPhysicalName"></param>
        /// <returns></returns>
        private List<String> GetColumnsInTable(String strAppSystName, String strJoinTableName, Boolean bPhysicalName) {
            return RCTable.GetColumnsInTable(m_app, strAppSystName, strJoinTableName, false, bPhysicalName);
        }

        /// <summary>
        /// Escapes a value used inside a SQL string literal.
        /// </summary>
        /// <param name="strValue">The value.</param>
        /// <returns></returns>
        private static string EscapeSqlLiteral(string strValue) {
            // A null value passes through as null, and every single quote is doubled.
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Handles the CellClick event of the OnGrid control
        /// Manage actions internal to the grid (delete, more option, query editor)
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void OnCellClick(object sender, DataGridViewCellEventArgs e) {
            if (!m_bReadOnly) {
                if (e.RowIndex >= 0 && !((DataGridView)sender).Rows[e.RowIndex].IsNewRow) {
                    if (sender == gridJoin) { //Ce sont les évènements pour le onglet : Join
                        if (e.ColumnIndex == colJoinDelete.Index) { //Suppression du join
                            gridJoin.Rows.RemoveAt(e.RowIndex);
                            return;
                        }
                        if (e.ColumnIndex == colMoreJoinOptions.Index) {  //Option de jointures multiples
                            DataGridViewRow row = gridJoin.Rows[e.RowIndex];
                            string strToolTip;
                            // Both tables are needed before their columns can be listed, so the
                            // row is flagged and no dialog opens.
                            if (row.Cells["colJoinSrcTable"].Value == null || row.Cells["colJoinJoinTable"].Value == null) {
                                strToolTip = m_app.GetAtomText("errJoinTablesMissing", AtomType.ErrorMessage);
                                row.ErrorText = strToolTip;
                                return;
                            }
                            String strSourceColumnName, strJoinColumnName;
                            using (frmSqlCmdsEditorHelper frm = new frmSqlCmdsEditorHelper(m_app, m_translator)) {
                                strSourceColumnName = row.Cells["colJoinSrcTable"].Value.ToString();
                                strJoinColumnName = row.Cells["colJoinJoinTable"].Value.ToString();
                                string strDestinationFieldsJoinCols = row.Cells["colDestFldsAndJoinCols"].Value == null ? ":" : row.Cells["colDestFldsAndJoinCols"].Value.ToString();
                                string[] tabFieldJoins = strDestinationFieldsJoinCols.Split(':');

                                string strAppSystName = m_rowsetDef.rsRowset.fldAPPSYSTNAME.Value;

                                //ICI on récupère la liste des champs disponible pour la clause join
                                frm.AvailableDestinationFields = m_rowsetDef.GetListOfNonDbFieldsWithCol();
                                // Aliases are resolved to table names first, because columns are
                                // read from real tables.
                                frm.AvailableJoinTableColumns = GetColumnsInTable(strAppSystName, GetAliasTable(strJoinColumnName), false);
                                frm.AvailableSourceTableColumns = GetColumnsInTable(strAppSystName, GetAliasTable(strSourceColumnName), false);
                                // The two halves of the hidden cell feed the dialog. An empty cell
                                // was mapped to ":", giving two empty halves.
                                frm.DestinationFields = tabFieldJoins[0];
                                frm.JoinColumns = tabFieldJoins[1];

                                if (frm.ShowDialog(this) == DialogResult.OK) {
                                    row.Cells["colDestFldsAndJoinCols"].Value = frm.DestinationFields + ":" + frm.JoinColumns;
                                    // Edit end is raised by hand because the value was set from
                                    // code. This clears the row's error text and re-enables OK and
                                    // Apply.
                                    OnGridCellEndEdit(sender, new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
                                }
                            }
                        }
                    }
                    else if (sender == gridOrderBy) { //Ce sont les évènements pour le onglet : OrderBy
                        if (e.ColumnIndex == colOrderByDelete.Index) { //Suppression du orderby
                            gridOrderBy.Rows.RemoveAt(e.RowIndex);
                            return;
                        }
                    }
                    else if (sender == gridGroupBy) { //Ce sont les évènements pour le onglet : GroupBy
                        if (e.ColumnIndex == colGroupByDelete.Index) { //Suppression du groupby
                            gridGroupBy.Rows.RemoveAt(e.RowIndex);
                            return;
                        }
                    }
                    else if (sender == gridComputedFields) { //Ce sont les évènements pour le onglet : ComputedFields
                        if (e.ColumnIndex == colComputedFieldsDelete.Index) { //Suppression du computed field
                            gridComputedFields.Rows.RemoveAt(e.RowIndex);
                            return;
                        }
                        if (e.ColumnIndex == colQueryEditor.Index) {
                            DataGridViewCell cellExpress = gridComputedFields.Rows[e.RowIndex].Cells["colExpression"];
                            frmMultiRepEditor parentForm = Owner as frmMultiRepEditor;
                            string parentSystemName = parentForm.CurrentSystemName;
                            // The system name is placed inside a quoted literal, so quotes are
                            // doubled. For example, a'b becomes a''b.
                            string strWherePart = string.Format(" WHERE APPSYSTNAME='{0}' AND ", EscapeSqlLiteral(parentSystemName));
                            strWherePart += SCUtil.BuildSectWherePartStr(m_app, parentSystemName, parentForm.CurrentSectFullPath);
                            string strExpression = frmQueryEditor.ShowQueryEditor(parentForm, parentForm.CurrentEditor, m_app, strWherePart,
                                cellExpress.Value == null ? string.Empty : cellExpress.Value.ToString(), true, m_hierarchyTranslator);
                            cellExpress.Value = strExpression;
                        }
                    }
                }
            }
        }
        #region Default value, Validation and reset Error

        /// <summary>
        /// Handles the DefaultValuesNeeded event of the OnGrid control
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewRowEventArgs"/> instance containing the event data.</param>
        private void OnSetGridDefaultValues(object sender, DataGridViewRowEventArgs e) {
            if (!m_bReadOnly) {
                if (sender == gridJoin) {
                    // A new join row starts from the base table when any source tables are listed.
                    if (colJoinSrcTable.Items.Count > 0)
                        e.Row.Cells["colJoinSrcTable"].Value = m_rowsetDef.rsRowset.fldTABLENAME.Value;

                    // Index 1 is "Left Outer" in the list filled by LoadGridComboBoxItems. That
                    // list order must be kept for this default.
                    if (colJoinType.Items.Count > 1)
                        e.Row.Cells["colJoinType"].Value = colJoinType.Items[1];
                }
                else if (sender == gridOrderBy) {
                    e.Row.Cells["colOrderByDirection"].Value = "ASC";
                }
            }
        }

        /// <summary>
        /// Handles the Validation event of the OnGrid control in order to add error messages
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellCancelEventArgs"/> instance containing the event data.</param>
        private void OnGridRowValidating(object sender, DataGridViewCellCancelEventArgs e) {
            if (!m_bReadOnly) {
                DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
                if (!row.IsNewRow) {
                    if (sender == gridJoin) {
                        if (String.IsNullOrEmpty(row.Cells["colJoinSrcTable"].FormattedValue.ToString())) {
                            SetError(row, colJoinSrcTable, "errSrcTableNameEmpty");
                            // Cancelling row validation keeps focus on the row until it is fixed.
                            e.Cancel = true;
                        }
                        if (String.IsNullOrEmpty(row.Cells["colJoinJoinTable"].FormattedValue.ToString())) {
                            SetError(row, colJoinJoinTable, "errJoinTableNameEmpty");
                            e.Cancel = true;
                        }

                        string strAlias = row.Cells["colAlias"].FormattedValue.ToString();
                        if (!String.IsNullOrEmpty(strAlias)) {
                            //On vérifie le doublon dans l'alias
                            foreach (DataGridViewRow rowAlias in gridJoin.Rows) {
                                if (rowAlias != row) {
                                    // Duplicate aliases are compared case-insensitively, matching
                                    // how GetAliasTable resolves them.
                                    if (string.Compare(rowAlias.Cells["colAlias"].FormattedValue.ToString(), strAlias, true) == 0) {
                                        SetError(row, colAlias, "errAliasAlreadyExist");
                                        e.Cancel = true;
                                        break;
                                    }
                                }
                            }
                        }

                        String strDestinationFields = row.Cells["colDestFldsAndJoinCols"].FormattedValue.ToString();
                        if (strDestinationFields == "")
                            strDestinationFields = ":";
                        string[] tabFields = strDestinationFields.Split(':');
                        // A join row without join columns is refused. The empty cell maps to ":"
                        // so index 1 always exists.
                        if (String.IsNullOrEmpty(tabFields[1])) {
                            SetError(row, colMoreJoinOptions, "errNoJoinCols");
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (sender == gridOrderBy) {
                        if (String.IsNullOrEmpty(row.Cells["colOrderByColumn"].FormattedValue.ToString())) {
                            SetError(row, colOrderByColumn, "errNoOrderByCol");
                            e.Cancel = true;
                        }

                        foreach (DataGridViewRow currRow in gridOrderBy.Rows) {
                            if (currRow.IsNewRow)
                                continue;
                            // The same column may appear only once in the order list; the group
                            // and computed lists below follow the same rule.
                            if (currRow != row && row.Cells["colOrderByColumn"].FormattedValue.Equals(currRow.Cells["colOrderByColumn"].FormattedValue)) {
                                SetError(row, colOrderByColumn, "errColUsed");
                                e.Cancel = true;
                                break;
                            }
                        }
                    }
                    else if (sender == gridGroupBy) {
                        foreach (DataGridViewRow currRow in gridGroupBy.Rows) {
                            if (currRow.IsNewRow)
                                continue;
                            if (currRow != row && row.Cells["colGroupBy"].FormattedValue.Equals(currRow.Cells["colGroupBy"].FormattedValue)) {
                                SetError(row, colGroupBy, "errColUsed");
                                e.Cancel = true;
                                break;
                            }
                        }
                    }
                    else if (sender == gridComputedFields) {
                        if (String.IsNullOrEmpty(row.Cells["colExpression"].FormattedValue.ToString())) {
                            SetError(row, colExpression, "errExprEmpty");
                            e.Cancel = true;
                        }
                        if (String.IsNullOrEmpty(row.Cells["colComputedDestFld"].FormattedValue.ToString())) {
                            SetError(row, colComputedDestFld, "errDestFldEmpty");
                            e.Cancel = true;
                        }
                        else {
                            foreach (DataGridViewRow currRow in gridComputedFields.Rows) {
                                if (currRow.IsNewRow)
                                    continue;
                                if (currRow != row && row.Cells["colComputedDestFld"].FormattedValue.Equals(currRow.Cells["colComputedDestFld"].FormattedValue)) {
                                    SetError(row, colComputedDestFld, "errFldUsed");
                                    e.Cancel = true;
                                    break;
                                }
                            }
                        }
                        if (String.IsNullOrEmpty(row.Cells["colComputedAlias"].FormattedValue.ToString())) {
                            SetError(row, colComputedAlias, "errExprAliasEmpty");
                            e.Cancel = true;
                        }
                        else {
                            foreach (DataGridViewRow currRow in gridComputedFields.Rows) {
                                if (currRow.IsNewRow)
                                    continue;
                                if (currRow != row && row.Cells["colComputedAlias"].FormattedValue.Equals(currRow.Cells["colComputedAlias"].FormattedValue)) {
                                    SetError(row, colComputedAlias, "errExprAliasAlreadyExist");
                                    e.Cancel = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called whenver the editing control is instantiated.  Set a bool to indicate editing started
        /// </summary>
        void OnGridComputedEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            if (((DataGridView)sender).CurrentCell.ColumnIndex == colComputedDestFld.Index) {
                ComboBox cbo = e.Control as ComboBox;
                if (cbo != null) {
                    // The editing combo is reused between cells, so removing first keeps exactly
                    // one subscription.
                    cbo.SelectedIndexChanged -= this.OnDestFieldComputedSelectionChanged;
                    cbo.SelectedIndexChanged += this.OnDestFieldComputedSelectionChanged;
                }
            }
        }

        /// <summary>
        /// Called whenever the combo box value changes
        /// </summary>
        private void OnDestFieldComputedSelectionChanged(object sender, EventArgs e) {
            DataGridViewComboBoxEditingControl myCombo = sender as DataGridViewComboBoxEditingControl;
            DataGridViewRow row = gridComputedFields.Rows[myCombo.EditingControlRowIndex];

            // Alias Is same as Destination Field
            row.Cells["colComputedAlias"].Value = myCombo.EditingControlFormattedValue;
        }

        private void SetError(DataGridViewRow row, DataGridViewColumn col, string strErrorAtom) {
            string strError = ((DalteRia.RowsetTree)m_rowsetDef).Application.GetAtomText(strErrorAtom, DalteRia.AtomType.ErrorMessage);
            row.Cells[col.Name].ErrorText = strError;
            row.ErrorText = strError;
            // Prevent an exit invalid
            btnApply.Enabled = false;
            btnOK.Enabled = false;
        }

        /// <summary>
        /// Handles the CellEndEdit event of the OnGrid control
        /// To reset the error messages
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void OnGridCellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (!m_bReadOnly) {
                DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
                // Any finished edit clears the row's errors and re-enables both buttons.
                // Validation then sets them again if the row is still wrong.
                row.Cells[e.ColumnIndex].ErrorText = string.Empty;
                row.ErrorText = string.Empty;
                // Allow exit
                btnApply.Enabled = true;
                btnOK.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Handles the CheckedChanged event of the OnOption control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnOption(object sender, EventArgs e) {
            if (!m_bReadOnly) {
                if (sender == radioUseDefaultSelect || sender == radioUseCustomSelect) {
                    // The pair is kept exclusive by hand because the two select radios sit in
                    // different containers.
                    if (sender == radioUseDefaultSelect)
                        radioUseCustomSelect.Checked = !(radioUseDefaultSelect.Checked);
                    else
                        radioUseDefaultSelect.Checked = !(radioUseCustomSelect.Checked);

                    bool bEnableMagic = radioUseCustomSelect.Checked;
                    textSelectCmd.Enabled = bEnableMagic;
                    linkQueryEditorSelect.Enabled = bEnableMagic;
                    // The shaping tabs and the preview are enabled only for the generated select.
                    tabModification.Enabled = textPreviewSelectCmd.Enabled = !bEnableMagic;
                    textPreviewSelectCmd.BackColor = (textPreviewSelectCmd.Enabled ? SystemColors.Window : SystemColors.Control);

					// The grids are greyed when the shaping tabs are disabled, so their look
					// matches their state.
					gridOrderBy.AlternatingRowsDefaultCellStyle.BackColor = bEnableMagic ? SystemColors.Control : System.Drawing.Color.White;
					gridOrderBy.RowsDefaultCellStyle.BackColor = bEnableMagic ? SystemColors.Control : System.Drawing.Color.White;
					gridJoin.AlternatingRowsDefaultCellStyle.BackColor = bEnableMagic ? SystemColors.Control : System.Drawing.Color.White;
					gridJoin.RowsDefaultCellStyle.BackColor = bEnableMagic ? SystemColors.Control : System.Drawing.Color.White;
					gridGroupBy.AlternatingRowsDefaultCellStyle.BackColor = bEnableMagic ? SystemColors.Control : System.Drawing.Color.White;
					gridGroupBy.RowsDefaultCellStyle.BackColor = bEnableMagic ? SystemColors.Control : System.Drawing.Color.White;
					gridComputedFields.AlternatingRowsDefaultCellStyle.BackColor = bEnableMagic ? SystemColors.Control : System.Drawing.Color.White;
					gridComputedFields.RowsDefaultCellStyle.BackColor = bEnableMagic ? SystemColors.Control : System.Drawing.Color.White;
                }
                else if (sender == radioUseDefaultUpdate || sender == radioUseCustomUpdate) {
                    textUpdateCmd.Enabled = radioUseCustomUpdate.Checked;
                    textPreviewUpdateCmd.BackColor = (radioUseCustomUpdate.Checked ? SystemColors.Control : SystemColors.Window);
                    linkQueryEditorUpdate.Enabled = radioUseCustomUpdate.Checked;
                }
                else if (sender == radioUseDefaultInsert || sender == radioUseCustomInsert) {
                    textInsertCmd.Enabled = radioUseCustomInsert.Checked;
                    textPreviewInsertCmd.BackColor = (radioUseCustomInsert.Checked ? SystemColors.Control : SystemColors.Window);
                    linkQueryEditorInsert.Enabled = radioUseCustomInsert.Checked;
                }
                else if (sender == radioUseDefaultDelete || sender == radioUseCustomDelete) {
                    textDeleteCmd.Enabled = radioUseCustomDelete.Checked;
                    textPreviewDeleteCmd.BackColor = (radioUseCustomDelete.Checked ? SystemColors.Control : SystemColors.Window);
                    linkQueryEditorDelete.Enabled = radioUseCustomDelete.Checked;
                }
                // Any radio change, including those made while loading, marks the form dirty,
                // which is why Load resets the flag.
                IsDirty = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the linkOpenQueryEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void OnOpenQueryEditor(object sender, LinkLabelLinkClickedEventArgs e) {
            TextBox textBox;
            if (sender.Equals(linkQueryEditorSelect)) textBox = textSelectCmd;
            else if (sender.Equals(linkQueryEditorUpdate)) textBox = textUpdateCmd;
            else if (sender.Equals(linkQueryEditorInsert)) textBox = textInsertCmd;
            else if (sender.Equals(linkQueryEditorDelete)) textBox = textDeleteCmd;
            else if (sender.Equals(linkQueryEditorWhere)) textBox = textWhere;
            else throw new ApplicationException("Unknown Control!!!");

            // Initialize value of query editor 
            // This query editor allows to select data on all systems, we mustn't!
            string strAppSystName, strSectFullPath;
            // The query editor is limited to the current system and section through this where
            // part.
            if (m_rowsetDef != null) {
                strAppSystName = m_rowsetDef.rsRowset.fldAPPSYSTNAME.Value;
                strSectFullPath = m_rowsetDef.rsRowset.fldSECTFULLPATH.Value;
            }
            else if (m_rowsetTreeDef != null) {
                strAppSystName = m_rowsetTreeDef.rsRowsetTree.fldAPPSYSTNAME.Value;
                strSectFullPath = m_rowsetTreeDef.rsRowsetTree.fldSECTFULLPATH.Value;
            }
            else {
                throw new ApplicationException("Invalid Call!!");
            }
            string strWherePart = string.Format(" WHERE APPSYSTNAME='{0}' AND ", EscapeSqlLiteral(strAppSystName));
            strWherePart += SCUtil.BuildSectWherePartStr(m_app, strAppSystName, strSectFullPath);
            String strSQLCmd = frmQueryEditor.ShowQueryEditor(this.Owner, m_frmEditor, m_app, strWherePart, textBox.Text, m_hierarchyTranslator);
            // Assigning only on change avoids firing TextChanged and marking the form dirty when
            // the editor returns the same text.
            if (strSQLCmd != textBox.Text) {
                textBox.Text = strSQLCmd;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is dirty; otherwise, <c>false</c>.
        /// </value>
        private bool IsDirty {
            get {
                return m_bIsDirty;
            }
            set {
                // Apply follows the dirty flag, updated only when the flag actually changes.
                if (m_bIsDirty != value) {
                    m_bIsDirty = value;
                    btnApply.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the TextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnTextChanged(object sender, EventArgs e) {
            // Only the where text affects the preview, because custom command text is ignored by
            // UpdatePreview.
            if (sender == textWhere)
                UpdatePreview();
            IsDirty = true;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the checkBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnReplaceWhereChanged(object sender, EventArgs e) {
            UpdatePreview();
            IsDirty = true;
        }

        /// <summary>
        /// Handles the CellValueChanged event of the grid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (!m_bReadOnly) {
                IsDirty = true;
            }
        }

        /// <summary>
        /// Validates the sql commands by building the statement within the db and validate it through prepare.
        /// </summary>
        private bool ValidateSqlCommands() {
            DalteRia.Connection conn = null;
            String strMsgErr = string.Empty;
            string strWhere = string.Empty;
            string strSelect, strInsert, strUpdate, strDelete;
            bool mustClose = false;
            bool habilitedValidation = true;
            try {
                // strWhere starts as the build error text and collects one message per invalid
                // command.
                habilitedValidation = GeneratePreview(true, false, out strSelect, out strInsert, out strUpdate, out strDelete, out strWhere);
                // The commands are checked against the database only if the build succeeded. A
                // failed build returns false with no message.
                if (habilitedValidation) {
                    conn = SCUtil.GetDataConnection(m_app, out mustClose);
                    if (conn != null) {
                        string strErr = m_app.GetAtomText("errCmdInvalid", AtomType.ErrorMessage);

                        if (!SCUtil.ValidateSqlCmd(conn, strSelect)) {
                            strWhere += string.Format(strErr, "SELECT");
                            habilitedValidation = false;
                        }
                        if (!SCUtil.ValidateSqlCmd(conn, strInsert)) {
                            strWhere += string.Format(strErr, "INSERT");
                            habilitedValidation = false;
                        }
                        if (!SCUtil.ValidateSqlCmd(conn, strUpdate)) {
                            strWhere += string.Format(strErr, "UPDATE");
                            habilitedValidation = false;
                        }
                        if (!SCUtil.ValidateSqlCmd(conn, strDelete)) {
                            strWhere += string.Format(strErr, "DELETE");
                            habilitedValidation = false;
                        }
                        if (!habilitedValidation) {
                            strWhere += m_app.GetAtomText("errSaveAnyWay", AtomType.ErrorMessage);
                            // The user may still save invalid commands; No is the default button.
                            habilitedValidation = (MessageBox.Show(strWhere, m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
                        }
                    }
                    else
                        MessageBox.Show(m_app.GetAtomText("errInvalidDataConnection", AtomType.ErrorMessage), m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            finally {
                // The connection is disposed only when the helper reported that this call owns it.
                if (mustClose && (conn != null))
                    conn.Dispose();
            }
            return habilitedValidation;
        }

        /// <summary>
        /// Initializes the image columns.
        /// </summary>
        private void InitializeImageColumns() {
            // The delete cells of the placeholder rows are reset before any row is loaded.
            gridJoin.Rows[0].Cells["colJoinDelete"].Value = null;
            gridOrderBy.Rows[0].Cells["colOrderByDelete"].Value = null;
            gridGroupBy.Rows[0].Cells["colGroupByDelete"].Value = null;
            gridComputedFields.Rows[0].Cells["colComputedFieldsDelete"].Value = null;
        }

        /// <summary>
        /// Handles the RowsAdded event of the grid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewRowsAddedEventArgs">DataGridViewRowsAddedEventArgs</see> instance containing the event data.</param>
        private void OnGridRowAdded(object sender, DataGridViewRowsAddedEventArgs e) {
            if (!m_bReadOnly) {
                DataGridView currGrid = (DataGridView)sender;
                if (currGrid == gridJoin) {
                    // The delete cell of each added row gets the same reset as the placeholder
                    // row.
                    currGrid.Rows[e.RowIndex].Cells["colJoinDelete"].Value = null;
                }
                else if (currGrid == gridOrderBy) {
                    currGrid.Rows[e.RowIndex].Cells["colOrderByDelete"].Value = null;
                }
                else if (currGrid == gridGroupBy) {
                    currGrid.Rows[e.RowIndex].Cells["colGroupByDelete"].Value = null;
                }
                else if (currGrid == gridComputedFields) {
                    currGrid.Rows[e.RowIndex].Cells["colComputedFieldsDelete"].Value = null;
                }
            }
        }

        /// <summary>
        /// Handles the RowValidated event of the grid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void OnGridRowValidated(object sender, DataGridViewCellEventArgs e) {
            if (!m_bReadOnly) {
                if (e.RowIndex >= 0 && !((DataGridView)sender).Rows[e.RowIndex].IsNewRow) {
                    // The preview is rebuilt once a real row is validated, not on every cell
                    // change.
                    UpdatePreview();
                }
            }
        }

        /// <summary>
        /// Handles the RowsRemoved event of the grid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewRowsRemovedEventArgs">DataGridViewRowsRemovedEventArgs</see> instance containing the event data.</param>
        private void OnGridRowRemoved(object sender, DataGridViewRowsRemovedEventArgs e) {
            if (!m_bReadOnly) {
                IsDirty = true;
                // Removing a row changes the clauses, so the form is marked dirty and the preview
                // is rebuilt.
                UpdatePreview();
            }
        }

        /// <summary>
        /// Adjusts the ui for RO mode. Called when the form is loaded
        /// </summary>
        private void AdjustROMode() {
            if (m_bReadOnly) {
                //radio buttons
                radioUseDefaultSelect.Enabled = false;
                radioUseCustomSelect.Enabled = false;
                radioUseDefaultUpdate.Enabled = false;
                radioUseCustomUpdate.Enabled = false;
                radioUseDefaultInsert.Enabled = false;
                radioUseCustomInsert.Enabled = false;
                radioUseDefaultDelete.Enabled = false;
                radioUseCustomDelete.Enabled = false;
                chkReplaceExistingWhere.Enabled = false;

                //buttons
                btnOK.Enabled = false;

                //textboxes
                textWhere.ReadOnly = true;
                textWhere.BackColor = SystemColors.Control;
                linkQueryEditorWhere.Enabled = false;

                textSelectCmd.ReadOnly = true;
                textSelectCmd.BackColor = SystemColors.Control;

                textPreviewSelectCmd.ReadOnly = true;
                textPreviewSelectCmd.BackColor = SystemColors.Control;

                linkQueryEditorSelect.Enabled = false;

                textUpdateCmd.ReadOnly = true;
                textUpdateCmd.BackColor = SystemColors.Control;

                textPreviewUpdateCmd.ReadOnly = true;
                textPreviewUpdateCmd.BackColor = SystemColors.Control;

                linkQueryEditorUpdate.Enabled = false;

                textInsertCmd.ReadOnly = true;
                textInsertCmd.BackColor = SystemColors.Control;

                textPreviewInsertCmd.ReadOnly = true;
                textPreviewInsertCmd.BackColor = SystemColors.Control;

                linkQueryEditorInsert.Enabled = false;

                textDeleteCmd.ReadOnly = true;
                textDeleteCmd.BackColor = SystemColors.Control;

                textPreviewDeleteCmd.ReadOnly = true;
                textPreviewDeleteCmd.BackColor = SystemColors.Control;

                linkQueryEditorDelete.Enabled = false;

                //grids
                gridJoin.ReadOnly = true;
                gridJoin.RowsDefaultCellStyle.BackColor = SystemColors.Control;

                gridOrderBy.ReadOnly = true;
                gridOrderBy.RowsDefaultCellStyle.BackColor = SystemColors.Control;

                gridGroupBy.ReadOnly = true;
                gridGroupBy.RowsDefaultCellStyle.BackColor = SystemColors.Control;

                gridComputedFields.ReadOnly = true;
                gridComputedFields.RowsDefaultCellStyle.BackColor = SystemColors.Control;

                //tabs
                tabModification.Enabled = radioUseDefaultSelect.Checked;
            }
        }

        /// <summary>
        /// Called when the form is loaded. Adjust the ui display.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e) {
            // The base call raises Load, so the stored values are in place before read-only mode
            // reads radioUseDefaultSelect.
            base.OnLoad(e);
            AdjustROMode();
        }

        /// <summary>
        /// Moves the grid row up.
        /// Only move rows of select part
        /// </summary>
        /// <param name="dataGrid"></param>
        private void MoveGridRow(DataGridView dataGrid, bool bUp) {
            DataGridViewSelectedRowCollection selectedRow = dataGrid.SelectedRows;
            int maxRow = dataGrid.Rows.Count;
            int selectedRowCount = selectedRow.Count;
            // On vérifie que l'on n'a pas sélectionner tous les éléments et que l'on fait pas partie des possibilités ne n'impomporte quelle opération
            if (selectedRowCount != 0 && selectedRowCount != maxRow - 1) { // Pour avoir moins de conditions dans l'algo, on considère que si il y a un élément mais il n'existe pas : nouvelle ligne manquante !
                // The new row is filtered out and the rest sorted by index, so the block is moved
                // in grid order whatever order the user selected it in.
                List<DataGridViewRow> lstSortedRow = selectedRow.Cast<DataGridViewRow>().Where(row => !row.IsNewRow).OrderBy(row => row.Index).ToList();
                selectedRowCount = lstSortedRow.Count;
                if (selectedRowCount == 0)
                    return;
                DataGridViewRow firstElemSelectedRow = lstSortedRow[0];
                // The last real row sits at maxRow - 2 because the new row is last. An up move
                // needs the first selected row above index 0, and a down move needs the last
                // selected row above that bottom row.
                if ((bUp && firstElemSelectedRow.Index != 0) || (!bUp && lstSortedRow[selectedRowCount - 1].Index != maxRow - 2)) {
                    // The block is reinserted starting one step above or below its first row. For
                    // example, rows 2 and 3 moved up give dest = 1, so they land at 1 and 2 and
                    // the old row 1 slides to 3.
                    int dest = firstElemSelectedRow.Index + (bUp ? -1 : 1);
                    List<DataGridViewRow> lstNewRows = new List<DataGridViewRow>(selectedRowCount);
                    foreach (DataGridViewRow row in lstSortedRow) {
                        //Pour pouvoir réinserer plus facilement et avoir les bonnes valeurs, on créer des clones (le clone se crée sans les cellules). Si apres on choisi une cellule, la valeur sera set dans le onCellValidated, rien à faire
                        DataGridViewRow newRow = (DataGridViewRow)row.Clone();
                        for (int i = 0; i < row.Cells.Count; i++)
                            newRow.Cells[i].Value = row.Cells[i].Value;
                        lstNewRows.Add(newRow);
                        // Every selected row is removed before any is inserted, so dest is an
                        // index into the grid without the block. This is why moving down still
                        // works with dest = first index + 1.
                        dataGrid.Rows.Remove(row);
                    }
                    foreach (DataGridViewRow row in lstNewRows) {
                        // Inserting at consecutive positions keeps the relative order of the block
                        // and reselects it for repeated clicks.
                        dataGrid.Rows.Insert(dest++, row);
                        row.Selected = true;
                    }

                    // Row order is significant in the generated clauses, so the preview is rebuilt
                    // after a move.
                    UpdatePreview();
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the picAddSqlCmdJoin control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void picAddSqlCmdJoin_Click(object sender, EventArgs e) {
            PictureBox pic = (PictureBox)sender;
            // The menu opens just below the picture, and the picture is kept in Tag for the menu
            // handlers.
            ctxMenuAddSqlCmd.Show(pic, 0, pic.Height + 4);
            ctxMenuAddSqlCmd.Tag = pic;
        }

        /// <summary>
        /// Builds the join from def.
        /// </summary>
        private void BuildJoinFromDef() {
            RCRowset r = m_rowsetDef.rsRowset;
            RCRowsetField rf = m_rowsetDef.rsRowsetField;
            // Joins are proposed from the table definition only when the rowset has fields.
            if (rf.LineCount != 0) {
                using (TableRelationshipHelper tableRelationshipHelper = new TableRelationshipHelper(m_app, r.fldTABLENAME.Value, r.fldAPPSYSTNAME.Value, r.fldSECTFULLPATH.Value)) {
                    List<JoinDefinition> lstJoinDef = tableRelationshipHelper.GetTableJoinList(m_rowsetDef.GetListOfDbFields(), m_rowsetDef.GetNonDbFields());
                    if (lstJoinDef.Count != 0) {
                        AddJoinRows(lstJoinDef);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the tsMenuNewCmdFromFK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tsMenuNewCmdFromFK_Click(object sender, EventArgs e) {
            BuildJoinFromDef();
        }

        /// <summary>
        /// Handles the Click event of the btnOrderUp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOrderUp_Click(object sender, EventArgs e) {
            MoveGridRow(gridOrderBy, true);
        }

        /// <summary>
        /// Handles the Click event of the btnOrderDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOrderDown_Click(object sender, EventArgs e) {
            MoveGridRow(gridOrderBy, false);
        }

        /// <summary>
        /// Handles the Click event of the btnGroupByUp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnGroupByUp_Click(object sender, EventArgs e) {
            MoveGridRow(gridGroupBy, true);
        }

        /// <summary>
        /// Handles the Click event of the btnGroupByDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnGroupByDown_Click(object sender, EventArgs e) {
            MoveGridRow(gridGroupBy, false);
        }

        /// <summary>
        /// Handles the Click event of the btnComputedUp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnComputedUp_Click(object sender, EventArgs e) {
            MoveGridRow(gridComputedFields, true);
        }

        /// <summary>
        /// Handles the Click event of the btnComputedDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnComputedDown_Click(object sender, EventArgs e) {
            MoveGridRow(gridComputedFields, false);
        }

        /// <summary>
        /// Handles the Click event of the btnJoinUp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnJoinUp_Click(object sender, EventArgs e) {
            MoveGridRow(gridJoin, true);
        }

        /// <summary>
        /// Handles the Click event of the btnJoinDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnJoinDown_Click(object sender, EventArgs e) {
            MoveGridRow(gridJoin, false);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Form"></see> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            if (m_rsdDynamic != null) {
                // The field is cleared after disposal so a second Dispose call does nothing.
                m_rsdDynamic.Dispose();
                m_rsdDynamic = null;
            }
            if (m_rstdDynamic != null) {
                // The tree definition is released through its own helper, which takes the field by
                // reference.
                RepRowsetTree.DestroyDynamicRowsetTreeDef(ref m_rstdDynamic);
            }

            base.Dispose(disposing);
        }
    }
}
