namespace sollazo {
    partial class frmSqlCmdsEditor {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSqlCmdsEditor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.splitContainerSelect = new System.Windows.Forms.SplitContainer();
            this.tabModification = new System.Windows.Forms.TabControl();
            this.pageJoin = new System.Windows.Forms.TabPage();
            this.btnJoinDown = new System.Windows.Forms.Button();
            this.btnJoinUp = new System.Windows.Forms.Button();
            this.picAddSqlCmdJoin = new System.Windows.Forms.PictureBox();
            this.gridJoin = new System.Windows.Forms.DataGridView();
            this.colJoinSrcTable = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colJoinJoinTable = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colJoinType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDestFldsAndJoinCols = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMoreJoinOptions = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colJoinDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.pageOrderBy = new System.Windows.Forms.TabPage();
            this.btnOrderDown = new System.Windows.Forms.Button();
            this.btnOrderUp = new System.Windows.Forms.Button();
            this.gridOrderBy = new System.Windows.Forms.DataGridView();
            this.colOrderByColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colOrderByDirection = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colOrderByDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.pageGroupBy = new System.Windows.Forms.TabPage();
            this.btnGroupByDown = new System.Windows.Forms.Button();
            this.btnGroupByUp = new System.Windows.Forms.Button();
            this.gridGroupBy = new System.Windows.Forms.DataGridView();
            this.colGroupBy = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colGroupByDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.pageComputedFields = new System.Windows.Forms.TabPage();
            this.btnComputedDown = new System.Windows.Forms.Button();
            this.btnComputedUp = new System.Windows.Forms.Button();
            this.gridComputedFields = new System.Windows.Forms.DataGridView();
            this.colComputedDestFld = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colExpression = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComputedAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQueryEditor = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colComputedFieldsDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.pageWhere = new System.Windows.Forms.TabPage();
            this.linkQueryEditorWhere = new System.Windows.Forms.LinkLabel();
            this.chkReplaceExistingWhere = new System.Windows.Forms.CheckBox();
            this.textWhere = new System.Windows.Forms.TextBox();
            this.radioUseDefaultSelect = new System.Windows.Forms.RadioButton();
            this.tabPnlSelect = new System.Windows.Forms.TableLayoutPanel();
            this.radioUseCustomSelect = new System.Windows.Forms.RadioButton();
            this.textPreviewSelectCmd = new System.Windows.Forms.TextBox();
            this.lblPreviewSelectCmd = new System.Windows.Forms.Label();
            this.linkQueryEditorSelect = new System.Windows.Forms.LinkLabel();
            this.textSelectCmd = new System.Windows.Forms.TextBox();
            this.pageUpdate = new System.Windows.Forms.TabPage();
            this.tabPnlUpdate = new System.Windows.Forms.TableLayoutPanel();
            this.radioUseDefaultUpdate = new System.Windows.Forms.RadioButton();
            this.linkQueryEditorUpdate = new System.Windows.Forms.LinkLabel();
            this.textUpdateCmd = new System.Windows.Forms.TextBox();
            this.textPreviewUpdateCmd = new System.Windows.Forms.TextBox();
            this.radioUseCustomUpdate = new System.Windows.Forms.RadioButton();
            this.pageInsert = new System.Windows.Forms.TabPage();
            this.tabPnlInsert = new System.Windows.Forms.TableLayoutPanel();
            this.radioUseDefaultInsert = new System.Windows.Forms.RadioButton();
            this.textPreviewInsertCmd = new System.Windows.Forms.TextBox();
            this.radioUseCustomInsert = new System.Windows.Forms.RadioButton();
            this.textInsertCmd = new System.Windows.Forms.TextBox();
            this.linkQueryEditorInsert = new System.Windows.Forms.LinkLabel();
            this.pageDelete = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelDelete = new System.Windows.Forms.TableLayoutPanel();
            this.radioUseDefaultDelete = new System.Windows.Forms.RadioButton();
            this.linkQueryEditorDelete = new System.Windows.Forms.LinkLabel();
            this.textDeleteCmd = new System.Windows.Forms.TextBox();
            this.textPreviewDeleteCmd = new System.Windows.Forms.TextBox();
            this.radioUseCustomDelete = new System.Windows.Forms.RadioButton();
            this.ctxMenuAddSqlCmd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuNewCmdFromFK = new System.Windows.Forms.ToolStripMenuItem();
            this.tabCommands.SuspendLayout();
            this.pageSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSelect)).BeginInit();
            this.splitContainerSelect.Panel1.SuspendLayout();
            this.splitContainerSelect.Panel2.SuspendLayout();
            this.splitContainerSelect.SuspendLayout();
            this.tabModification.SuspendLayout();
            this.pageJoin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddSqlCmdJoin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridJoin)).BeginInit();
            this.pageOrderBy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderBy)).BeginInit();
            this.pageGroupBy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupBy)).BeginInit();
            this.pageComputedFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridComputedFields)).BeginInit();
            this.pageWhere.SuspendLayout();
            this.tabPnlSelect.SuspendLayout();
            this.pageUpdate.SuspendLayout();
            this.tabPnlUpdate.SuspendLayout();
            this.pageInsert.SuspendLayout();
            this.tabPnlInsert.SuspendLayout();
            this.pageDelete.SuspendLayout();
            this.tableLayoutPanelDelete.SuspendLayout();
            this.ctxMenuAddSqlCmd.SuspendLayout();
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
            this.tabCommands.Location = new System.Drawing.Point(7, 7);
            this.tabCommands.Name = "tabCommands";
            this.tabCommands.SelectedIndex = 0;
            this.tabCommands.Size = new System.Drawing.Size(636, 580);
            this.tabCommands.TabIndex = 12;
            // 
            // pageSelect
            // 
            this.pageSelect.Controls.Add(this.splitContainerSelect);
            this.pageSelect.Location = new System.Drawing.Point(4, 22);
            this.pageSelect.Name = "pageSelect";
            this.pageSelect.Padding = new System.Windows.Forms.Padding(7);
            this.pageSelect.Size = new System.Drawing.Size(628, 554);
            this.pageSelect.TabIndex = 0;
            this.pageSelect.Text = "Select";
            this.pageSelect.UseVisualStyleBackColor = true;
            // 
            // splitContainerSelect
            // 
            this.splitContainerSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSelect.Location = new System.Drawing.Point(7, 7);
            this.splitContainerSelect.Name = "splitContainerSelect";
            this.splitContainerSelect.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerSelect.Panel1
            // 
            this.splitContainerSelect.Panel1.Controls.Add(this.tabModification);
            this.splitContainerSelect.Panel1.Controls.Add(this.radioUseDefaultSelect);
            this.splitContainerSelect.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainerSelect.Panel2
            // 
            this.splitContainerSelect.Panel2.Controls.Add(this.tabPnlSelect);
            this.splitContainerSelect.Size = new System.Drawing.Size(614, 540);
            this.splitContainerSelect.SplitterDistance = 175;
            this.splitContainerSelect.TabIndex = 11;
            // 
            // tabModification
            // 
            this.tabModification.Controls.Add(this.pageJoin);
            this.tabModification.Controls.Add(this.pageOrderBy);
            this.tabModification.Controls.Add(this.pageGroupBy);
            this.tabModification.Controls.Add(this.pageComputedFields);
            this.tabModification.Controls.Add(this.pageWhere);
            this.tabModification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabModification.Location = new System.Drawing.Point(3, 24);
            this.tabModification.Name = "tabModification";
            this.tabModification.SelectedIndex = 0;
            this.tabModification.Size = new System.Drawing.Size(608, 148);
            this.tabModification.TabIndex = 7;
            this.tabModification.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabModification_Deselecting);
            // 
            // pageJoin
            // 
            this.pageJoin.Controls.Add(this.btnJoinDown);
            this.pageJoin.Controls.Add(this.btnJoinUp);
            this.pageJoin.Controls.Add(this.picAddSqlCmdJoin);
            this.pageJoin.Controls.Add(this.gridJoin);
            this.pageJoin.Location = new System.Drawing.Point(4, 22);
            this.pageJoin.Name = "pageJoin";
            this.pageJoin.Padding = new System.Windows.Forms.Padding(7);
            this.pageJoin.Size = new System.Drawing.Size(600, 122);
            this.pageJoin.TabIndex = 0;
            this.pageJoin.Text = "Join";
            this.pageJoin.UseVisualStyleBackColor = true;
            // 
            // btnJoinDown
            // 
            this.btnJoinDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnJoinDown.Image = ((System.Drawing.Image)(resources.GetObject("btnJoinDown.Image")));
            this.btnJoinDown.Location = new System.Drawing.Point(568, 43);
            this.btnJoinDown.Name = "btnJoinDown";
            this.btnJoinDown.Size = new System.Drawing.Size(26, 27);
            this.btnJoinDown.TabIndex = 2;
            this.btnJoinDown.UseVisualStyleBackColor = true;
            this.btnJoinDown.Click += new System.EventHandler(this.btnJoinDown_Click);
            // 
            // btnJoinUp
            // 
            this.btnJoinUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnJoinUp.Image = ((System.Drawing.Image)(resources.GetObject("btnJoinUp.Image")));
            this.btnJoinUp.Location = new System.Drawing.Point(568, 10);
            this.btnJoinUp.Name = "btnJoinUp";
            this.btnJoinUp.Size = new System.Drawing.Size(26, 27);
            this.btnJoinUp.TabIndex = 1;
            this.btnJoinUp.UseVisualStyleBackColor = true;
            this.btnJoinUp.Click += new System.EventHandler(this.btnJoinUp_Click);
            // 
            // picAddSqlCmdJoin
            // 
            this.picAddSqlCmdJoin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picAddSqlCmdJoin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAddSqlCmdJoin.Image = ((System.Drawing.Image)(resources.GetObject("picAddSqlCmdJoin.Image")));
            this.picAddSqlCmdJoin.Location = new System.Drawing.Point(10, 101);
            this.picAddSqlCmdJoin.Name = "picAddSqlCmdJoin";
            this.picAddSqlCmdJoin.Size = new System.Drawing.Size(16, 16);
            this.picAddSqlCmdJoin.TabIndex = 85;
            this.picAddSqlCmdJoin.TabStop = false;
            this.picAddSqlCmdJoin.Click += new System.EventHandler(this.picAddSqlCmdJoin_Click);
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
            this.colAlias,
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
            this.gridJoin.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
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
            this.gridJoin.Size = new System.Drawing.Size(552, 85);
            this.gridJoin.TabIndex = 0;
            this.gridJoin.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellClick);
            this.gridJoin.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEndEdit);
            this.gridJoin.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEnter);
            this.gridJoin.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellValueChanged);
            this.gridJoin.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
            this.gridJoin.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.OnSetGridDefaultValues);
            this.gridJoin.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnGridRowAdded);
            this.gridJoin.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.OnGridRowRemoved);
            this.gridJoin.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridRowValidated);
            this.gridJoin.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnGridRowValidating);
            // 
            // colJoinSrcTable
            // 
            this.colJoinSrcTable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colJoinSrcTable.HeaderText = "Source Table";
            this.colJoinSrcTable.MinimumWidth = 100;
            this.colJoinSrcTable.Name = "colJoinSrcTable";
            this.colJoinSrcTable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colJoinJoinTable
            // 
            this.colJoinJoinTable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colJoinJoinTable.HeaderText = "Join Table";
            this.colJoinJoinTable.MinimumWidth = 100;
            this.colJoinJoinTable.Name = "colJoinJoinTable";
            // 
            // colJoinType
            // 
            this.colJoinType.HeaderText = "Join Type";
            this.colJoinType.MinimumWidth = 90;
            this.colJoinType.Name = "colJoinType";
            this.colJoinType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colJoinType.Width = 90;
            // 
            // colAlias
            // 
            this.colAlias.HeaderText = "Join Alias";
            this.colAlias.Name = "colAlias";
            // 
            // colDestFldsAndJoinCols
            // 
            this.colDestFldsAndJoinCols.HeaderText = "Hidden";
            this.colDestFldsAndJoinCols.Name = "colDestFldsAndJoinCols";
            this.colDestFldsAndJoinCols.Visible = false;
            // 
            // colMoreJoinOptions
            // 
            this.colMoreJoinOptions.HeaderText = "";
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
            this.colJoinDelete.HeaderText = "";
            this.colJoinDelete.Image = ((System.Drawing.Image)(resources.GetObject("colJoinDelete.Image")));
            this.colJoinDelete.Name = "colJoinDelete";
            this.colJoinDelete.ToolTipText = "Delete";
            this.colJoinDelete.Width = 20;
            // 
            // pageOrderBy
            // 
            this.pageOrderBy.Controls.Add(this.btnOrderDown);
            this.pageOrderBy.Controls.Add(this.btnOrderUp);
            this.pageOrderBy.Controls.Add(this.gridOrderBy);
            this.pageOrderBy.Location = new System.Drawing.Point(4, 22);
            this.pageOrderBy.Name = "pageOrderBy";
            this.pageOrderBy.Padding = new System.Windows.Forms.Padding(7);
            this.pageOrderBy.Size = new System.Drawing.Size(600, 122);
            this.pageOrderBy.TabIndex = 1;
            this.pageOrderBy.Text = "Order By";
            this.pageOrderBy.UseVisualStyleBackColor = true;
            // 
            // btnOrderDown
            // 
            this.btnOrderDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOrderDown.Image = ((System.Drawing.Image)(resources.GetObject("btnOrderDown.Image")));
            this.btnOrderDown.Location = new System.Drawing.Point(568, 43);
            this.btnOrderDown.Name = "btnOrderDown";
            this.btnOrderDown.Size = new System.Drawing.Size(26, 27);
            this.btnOrderDown.TabIndex = 2;
            this.btnOrderDown.UseVisualStyleBackColor = true;
            this.btnOrderDown.Click += new System.EventHandler(this.btnOrderDown_Click);
            // 
            // btnOrderUp
            // 
            this.btnOrderUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOrderUp.Image = ((System.Drawing.Image)(resources.GetObject("btnOrderUp.Image")));
            this.btnOrderUp.Location = new System.Drawing.Point(568, 10);
            this.btnOrderUp.Name = "btnOrderUp";
            this.btnOrderUp.Size = new System.Drawing.Size(26, 27);
            this.btnOrderUp.TabIndex = 1;
            this.btnOrderUp.UseVisualStyleBackColor = true;
            this.btnOrderUp.Click += new System.EventHandler(this.btnOrderUp_Click);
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
            this.gridOrderBy.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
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
            this.gridOrderBy.Size = new System.Drawing.Size(552, 101);
            this.gridOrderBy.TabIndex = 0;
            this.gridOrderBy.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellClick);
            this.gridOrderBy.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEndEdit);
            this.gridOrderBy.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellValueChanged);
            this.gridOrderBy.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
            this.gridOrderBy.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.OnSetGridDefaultValues);
            this.gridOrderBy.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnGridRowAdded);
            this.gridOrderBy.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.OnGridRowRemoved);
            this.gridOrderBy.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridRowValidated);
            this.gridOrderBy.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnGridRowValidating);
            // 
            // colOrderByColumn
            // 
            this.colOrderByColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOrderByColumn.HeaderText = "Column";
            this.colOrderByColumn.MinimumWidth = 380;
            this.colOrderByColumn.Name = "colOrderByColumn";
            // 
            // colOrderByDirection
            // 
            this.colOrderByDirection.FalseValue = "DESC";
            this.colOrderByDirection.HeaderText = "Ascending";
            this.colOrderByDirection.IndeterminateValue = "DESC";
            this.colOrderByDirection.MinimumWidth = 89;
            this.colOrderByDirection.Name = "colOrderByDirection";
            this.colOrderByDirection.TrueValue = "ASC";
            this.colOrderByDirection.Width = 89;
            // 
            // colOrderByDelete
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colOrderByDelete.DefaultCellStyle = dataGridViewCellStyle8;
            this.colOrderByDelete.HeaderText = "";
            this.colOrderByDelete.Image = ((System.Drawing.Image)(resources.GetObject("colOrderByDelete.Image")));
            this.colOrderByDelete.Name = "colOrderByDelete";
            this.colOrderByDelete.Width = 20;
            // 
            // pageGroupBy
            // 
            this.pageGroupBy.Controls.Add(this.btnGroupByDown);
            this.pageGroupBy.Controls.Add(this.btnGroupByUp);
            this.pageGroupBy.Controls.Add(this.gridGroupBy);
            this.pageGroupBy.Location = new System.Drawing.Point(4, 22);
            this.pageGroupBy.Name = "pageGroupBy";
            this.pageGroupBy.Padding = new System.Windows.Forms.Padding(7);
            this.pageGroupBy.Size = new System.Drawing.Size(600, 122);
            this.pageGroupBy.TabIndex = 2;
            this.pageGroupBy.Text = "Group By";
            this.pageGroupBy.UseVisualStyleBackColor = true;
            // 
            // btnGroupByDown
            // 
            this.btnGroupByDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGroupByDown.Image = ((System.Drawing.Image)(resources.GetObject("btnGroupByDown.Image")));
            this.btnGroupByDown.Location = new System.Drawing.Point(568, 43);
            this.btnGroupByDown.Name = "btnGroupByDown";
            this.btnGroupByDown.Size = new System.Drawing.Size(26, 27);
            this.btnGroupByDown.TabIndex = 2;
            this.btnGroupByDown.UseVisualStyleBackColor = true;
            this.btnGroupByDown.Click += new System.EventHandler(this.btnGroupByDown_Click);
            // 
            // btnGroupByUp
            // 
            this.btnGroupByUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGroupByUp.Image = ((System.Drawing.Image)(resources.GetObject("btnGroupByUp.Image")));
            this.btnGroupByUp.Location = new System.Drawing.Point(568, 10);
            this.btnGroupByUp.Name = "btnGroupByUp";
            this.btnGroupByUp.Size = new System.Drawing.Size(26, 27);
            this.btnGroupByUp.TabIndex = 1;
            this.btnGroupByUp.UseVisualStyleBackColor = true;
            this.btnGroupByUp.Click += new System.EventHandler(this.btnGroupByUp_Click);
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
            this.gridGroupBy.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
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
            this.gridGroupBy.Size = new System.Drawing.Size(552, 101);
            this.gridGroupBy.TabIndex = 0;
            this.gridGroupBy.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellClick);
            this.gridGroupBy.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEndEdit);
            this.gridGroupBy.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellValueChanged);
            this.gridGroupBy.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
            this.gridGroupBy.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.OnSetGridDefaultValues);
            this.gridGroupBy.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnGridRowAdded);
            this.gridGroupBy.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.OnGridRowRemoved);
            this.gridGroupBy.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridRowValidated);
            this.gridGroupBy.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnGridRowValidating);
            // 
            // colGroupBy
            // 
            this.colGroupBy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colGroupBy.HeaderText = "Column";
            this.colGroupBy.MinimumWidth = 400;
            this.colGroupBy.Name = "colGroupBy";
            // 
            // colGroupByDelete
            // 
            this.colGroupByDelete.HeaderText = "";
            this.colGroupByDelete.Image = ((System.Drawing.Image)(resources.GetObject("colGroupByDelete.Image")));
            this.colGroupByDelete.Name = "colGroupByDelete";
            this.colGroupByDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colGroupByDelete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colGroupByDelete.Width = 20;
            // 
            // pageComputedFields
            // 
            this.pageComputedFields.Controls.Add(this.btnComputedDown);
            this.pageComputedFields.Controls.Add(this.btnComputedUp);
            this.pageComputedFields.Controls.Add(this.gridComputedFields);
            this.pageComputedFields.Location = new System.Drawing.Point(4, 22);
            this.pageComputedFields.Name = "pageComputedFields";
            this.pageComputedFields.Padding = new System.Windows.Forms.Padding(7);
            this.pageComputedFields.Size = new System.Drawing.Size(600, 122);
            this.pageComputedFields.TabIndex = 3;
            this.pageComputedFields.Text = "Computed FieldDefs";
            this.pageComputedFields.UseVisualStyleBackColor = true;
            // 
            // btnComputedDown
            // 
            this.btnComputedDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnComputedDown.Image = ((System.Drawing.Image)(resources.GetObject("btnComputedDown.Image")));
            this.btnComputedDown.Location = new System.Drawing.Point(568, 43);
            this.btnComputedDown.Name = "btnComputedDown";
            this.btnComputedDown.Size = new System.Drawing.Size(26, 27);
            this.btnComputedDown.TabIndex = 2;
            this.btnComputedDown.UseVisualStyleBackColor = true;
            this.btnComputedDown.Click += new System.EventHandler(this.btnComputedDown_Click);
            // 
            // btnComputedUp
            // 
            this.btnComputedUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnComputedUp.Image = ((System.Drawing.Image)(resources.GetObject("btnComputedUp.Image")));
            this.btnComputedUp.Location = new System.Drawing.Point(568, 10);
            this.btnComputedUp.Name = "btnComputedUp";
            this.btnComputedUp.Size = new System.Drawing.Size(26, 27);
            this.btnComputedUp.TabIndex = 1;
            this.btnComputedUp.UseVisualStyleBackColor = true;
            this.btnComputedUp.Click += new System.EventHandler(this.btnComputedUp_Click);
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
            this.colComputedAlias,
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
            this.gridComputedFields.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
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
            this.gridComputedFields.Size = new System.Drawing.Size(552, 101);
            this.gridComputedFields.TabIndex = 0;
            this.gridComputedFields.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellClick);
            this.gridComputedFields.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEndEdit);
            this.gridComputedFields.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellValueChanged);
            this.gridComputedFields.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
            this.gridComputedFields.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.OnSetGridDefaultValues);
            this.gridComputedFields.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnGridRowAdded);
            this.gridComputedFields.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.OnGridRowRemoved);
            this.gridComputedFields.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridRowValidated);
            this.gridComputedFields.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnGridRowValidating);
            // 
            // colComputedDestFld
            // 
            this.colComputedDestFld.HeaderText = "Destination Field";
            this.colComputedDestFld.MinimumWidth = 100;
            this.colComputedDestFld.Name = "colComputedDestFld";
            // 
            // colExpression
            // 
            this.colExpression.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colExpression.HeaderText = "Expression";
            this.colExpression.MinimumWidth = 100;
            this.colExpression.Name = "colExpression";
            // 
            // colComputedAlias
            // 
            this.colComputedAlias.HeaderText = "Alias";
            this.colComputedAlias.MinimumWidth = 100;
            this.colComputedAlias.Name = "colComputedAlias";
            // 
            // colQueryEditor
            // 
            this.colQueryEditor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.colQueryEditor.HeaderText = "";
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
            this.colComputedFieldsDelete.HeaderText = "";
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
            this.pageWhere.Size = new System.Drawing.Size(600, 122);
            this.pageWhere.TabIndex = 4;
            this.pageWhere.Text = "Where";
            this.pageWhere.UseVisualStyleBackColor = true;
            // 
            // linkQueryEditorWhere
            // 
            this.linkQueryEditorWhere.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.linkQueryEditorWhere.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkQueryEditorWhere.Location = new System.Drawing.Point(282, 91);
            this.linkQueryEditorWhere.Name = "linkQueryEditorWhere";
            this.linkQueryEditorWhere.Size = new System.Drawing.Size(308, 20);
            this.linkQueryEditorWhere.TabIndex = 9;
            this.linkQueryEditorWhere.TabStop = true;
            this.linkQueryEditorWhere.Text = "Edit Your Where Clause Using the Query Editor";
            this.linkQueryEditorWhere.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkQueryEditorWhere.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOpenQueryEditor);
            // 
            // chkReplaceExistingWhere
            // 
            this.chkReplaceExistingWhere.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chkReplaceExistingWhere.Location = new System.Drawing.Point(10, 88);
            this.chkReplaceExistingWhere.Name = "chkReplaceExistingWhere";
            this.chkReplaceExistingWhere.Size = new System.Drawing.Size(269, 24);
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
            this.textWhere.Size = new System.Drawing.Size(580, 78);
            this.textWhere.TabIndex = 7;
            this.textWhere.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // radioUseDefaultSelect
            // 
            this.radioUseDefaultSelect.AutoSize = true;
            this.radioUseDefaultSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioUseDefaultSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseDefaultSelect.Location = new System.Drawing.Point(3, 3);
            this.radioUseDefaultSelect.Name = "radioUseDefaultSelect";
            this.radioUseDefaultSelect.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.radioUseDefaultSelect.Size = new System.Drawing.Size(608, 21);
            this.radioUseDefaultSelect.TabIndex = 0;
            this.radioUseDefaultSelect.Text = "Use the Auto-Generated Select Command";
            this.radioUseDefaultSelect.UseVisualStyleBackColor = true;
            this.radioUseDefaultSelect.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // tabPnlSelect
            // 
            this.tabPnlSelect.ColumnCount = 2;
            this.tabPnlSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabPnlSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tabPnlSelect.Controls.Add(this.radioUseCustomSelect, 0, 2);
            this.tabPnlSelect.Controls.Add(this.textPreviewSelectCmd, 0, 1);
            this.tabPnlSelect.Controls.Add(this.lblPreviewSelectCmd, 0, 0);
            this.tabPnlSelect.Controls.Add(this.linkQueryEditorSelect, 1, 2);
            this.tabPnlSelect.Controls.Add(this.textSelectCmd, 0, 3);
            this.tabPnlSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPnlSelect.Location = new System.Drawing.Point(0, 0);
            this.tabPnlSelect.Name = "tabPnlSelect";
            this.tabPnlSelect.RowCount = 4;
            this.tabPnlSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tabPnlSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tabPnlSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tabPnlSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tabPnlSelect.Size = new System.Drawing.Size(614, 361);
            this.tabPnlSelect.TabIndex = 10;
            // 
            // radioUseCustomSelect
            // 
            this.radioUseCustomSelect.AutoSize = true;
            this.radioUseCustomSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseCustomSelect.Location = new System.Drawing.Point(3, 146);
            this.radioUseCustomSelect.Name = "radioUseCustomSelect";
            this.radioUseCustomSelect.Size = new System.Drawing.Size(184, 17);
            this.radioUseCustomSelect.TabIndex = 4;
            this.radioUseCustomSelect.Text = "Use the Following Command";
            this.radioUseCustomSelect.UseVisualStyleBackColor = true;
            this.radioUseCustomSelect.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // textPreviewSelectCmd
            // 
            this.textPreviewSelectCmd.AcceptsReturn = true;
            this.textPreviewSelectCmd.AcceptsTab = true;
            this.textPreviewSelectCmd.BackColor = System.Drawing.SystemColors.Window;
            this.tabPnlSelect.SetColumnSpan(this.textPreviewSelectCmd, 2);
            this.textPreviewSelectCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPreviewSelectCmd.Location = new System.Drawing.Point(3, 16);
            this.textPreviewSelectCmd.Multiline = true;
            this.textPreviewSelectCmd.Name = "textPreviewSelectCmd";
            this.textPreviewSelectCmd.ReadOnly = true;
            this.textPreviewSelectCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textPreviewSelectCmd.Size = new System.Drawing.Size(608, 124);
            this.textPreviewSelectCmd.TabIndex = 8;
            // 
            // lblPreviewSelectCmd
            // 
            this.lblPreviewSelectCmd.AutoSize = true;
            this.lblPreviewSelectCmd.Location = new System.Drawing.Point(3, 0);
            this.lblPreviewSelectCmd.Name = "lblPreviewSelectCmd";
            this.lblPreviewSelectCmd.Size = new System.Drawing.Size(275, 13);
            this.lblPreviewSelectCmd.TabIndex = 9;
            this.lblPreviewSelectCmd.Text = "Here is a preview of the command that will be generated:";
            this.lblPreviewSelectCmd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkQueryEditorSelect
            // 
            this.linkQueryEditorSelect.AutoSize = true;
            this.linkQueryEditorSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkQueryEditorSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkQueryEditorSelect.Location = new System.Drawing.Point(402, 143);
            this.linkQueryEditorSelect.Name = "linkQueryEditorSelect";
            this.linkQueryEditorSelect.Size = new System.Drawing.Size(209, 23);
            this.linkQueryEditorSelect.TabIndex = 5;
            this.linkQueryEditorSelect.TabStop = true;
            this.linkQueryEditorSelect.Text = "Edit Your Command Using the Query Editor";
            this.linkQueryEditorSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkQueryEditorSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOpenQueryEditor);
            // 
            // textSelectCmd
            // 
            this.textSelectCmd.AcceptsReturn = true;
            this.textSelectCmd.AcceptsTab = true;
            this.tabPnlSelect.SetColumnSpan(this.textSelectCmd, 2);
            this.textSelectCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textSelectCmd.Location = new System.Drawing.Point(3, 169);
            this.textSelectCmd.Multiline = true;
            this.textSelectCmd.Name = "textSelectCmd";
            this.textSelectCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textSelectCmd.Size = new System.Drawing.Size(608, 189);
            this.textSelectCmd.TabIndex = 6;
            this.textSelectCmd.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // pageUpdate
            // 
            this.pageUpdate.Controls.Add(this.tabPnlUpdate);
            this.pageUpdate.Location = new System.Drawing.Point(4, 22);
            this.pageUpdate.Name = "pageUpdate";
            this.pageUpdate.Padding = new System.Windows.Forms.Padding(7);
            this.pageUpdate.Size = new System.Drawing.Size(628, 554);
            this.pageUpdate.TabIndex = 1;
            this.pageUpdate.Text = "Update";
            this.pageUpdate.UseVisualStyleBackColor = true;
            // 
            // tabPnlUpdate
            // 
            this.tabPnlUpdate.ColumnCount = 2;
            this.tabPnlUpdate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabPnlUpdate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tabPnlUpdate.Controls.Add(this.radioUseDefaultUpdate, 0, 0);
            this.tabPnlUpdate.Controls.Add(this.linkQueryEditorUpdate, 1, 2);
            this.tabPnlUpdate.Controls.Add(this.textUpdateCmd, 0, 3);
            this.tabPnlUpdate.Controls.Add(this.textPreviewUpdateCmd, 0, 1);
            this.tabPnlUpdate.Controls.Add(this.radioUseCustomUpdate, 0, 2);
            this.tabPnlUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPnlUpdate.Location = new System.Drawing.Point(7, 7);
            this.tabPnlUpdate.Name = "tabPnlUpdate";
            this.tabPnlUpdate.RowCount = 4;
            this.tabPnlUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tabPnlUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tabPnlUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tabPnlUpdate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tabPnlUpdate.Size = new System.Drawing.Size(614, 540);
            this.tabPnlUpdate.TabIndex = 5;
            // 
            // radioUseDefaultUpdate
            // 
            this.radioUseDefaultUpdate.AutoSize = true;
            this.radioUseDefaultUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseDefaultUpdate.Location = new System.Drawing.Point(3, 3);
            this.radioUseDefaultUpdate.Name = "radioUseDefaultUpdate";
            this.radioUseDefaultUpdate.Size = new System.Drawing.Size(265, 17);
            this.radioUseDefaultUpdate.TabIndex = 0;
            this.radioUseDefaultUpdate.TabStop = true;
            this.radioUseDefaultUpdate.Text = "Use the Auto-Generated Update Command";
            this.radioUseDefaultUpdate.UseVisualStyleBackColor = true;
            this.radioUseDefaultUpdate.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // linkQueryEditorUpdate
            // 
            this.linkQueryEditorUpdate.AutoSize = true;
            this.linkQueryEditorUpdate.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkQueryEditorUpdate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkQueryEditorUpdate.Location = new System.Drawing.Point(402, 220);
            this.linkQueryEditorUpdate.Name = "linkQueryEditorUpdate";
            this.linkQueryEditorUpdate.Size = new System.Drawing.Size(209, 23);
            this.linkQueryEditorUpdate.TabIndex = 2;
            this.linkQueryEditorUpdate.TabStop = true;
            this.linkQueryEditorUpdate.Text = "Edit Your Command Using the Query Editor";
            this.linkQueryEditorUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkQueryEditorUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOpenQueryEditor);
            // 
            // textUpdateCmd
            // 
            this.textUpdateCmd.AcceptsReturn = true;
            this.textUpdateCmd.AcceptsTab = true;
            this.tabPnlUpdate.SetColumnSpan(this.textUpdateCmd, 2);
            this.textUpdateCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textUpdateCmd.Location = new System.Drawing.Point(3, 246);
            this.textUpdateCmd.Multiline = true;
            this.textUpdateCmd.Name = "textUpdateCmd";
            this.textUpdateCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textUpdateCmd.Size = new System.Drawing.Size(608, 291);
            this.textUpdateCmd.TabIndex = 3;
            this.textUpdateCmd.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // textPreviewUpdateCmd
            // 
            this.textPreviewUpdateCmd.AcceptsReturn = true;
            this.textPreviewUpdateCmd.AcceptsTab = true;
            this.textPreviewUpdateCmd.BackColor = System.Drawing.SystemColors.Window;
            this.tabPnlUpdate.SetColumnSpan(this.textPreviewUpdateCmd, 2);
            this.textPreviewUpdateCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPreviewUpdateCmd.Location = new System.Drawing.Point(3, 26);
            this.textPreviewUpdateCmd.Multiline = true;
            this.textPreviewUpdateCmd.Name = "textPreviewUpdateCmd";
            this.textPreviewUpdateCmd.ReadOnly = true;
            this.textPreviewUpdateCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textPreviewUpdateCmd.Size = new System.Drawing.Size(608, 191);
            this.textPreviewUpdateCmd.TabIndex = 4;
            // 
            // radioUseCustomUpdate
            // 
            this.radioUseCustomUpdate.AutoSize = true;
            this.radioUseCustomUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseCustomUpdate.Location = new System.Drawing.Point(3, 223);
            this.radioUseCustomUpdate.Name = "radioUseCustomUpdate";
            this.radioUseCustomUpdate.Size = new System.Drawing.Size(184, 17);
            this.radioUseCustomUpdate.TabIndex = 1;
            this.radioUseCustomUpdate.TabStop = true;
            this.radioUseCustomUpdate.Text = "Use the Following Command";
            this.radioUseCustomUpdate.UseVisualStyleBackColor = true;
            this.radioUseCustomUpdate.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // pageInsert
            // 
            this.pageInsert.Controls.Add(this.tabPnlInsert);
            this.pageInsert.Location = new System.Drawing.Point(4, 22);
            this.pageInsert.Name = "pageInsert";
            this.pageInsert.Padding = new System.Windows.Forms.Padding(7);
            this.pageInsert.Size = new System.Drawing.Size(628, 554);
            this.pageInsert.TabIndex = 2;
            this.pageInsert.Text = "Insert";
            this.pageInsert.UseVisualStyleBackColor = true;
            // 
            // tabPnlInsert
            // 
            this.tabPnlInsert.ColumnCount = 2;
            this.tabPnlInsert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabPnlInsert.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tabPnlInsert.Controls.Add(this.radioUseDefaultInsert, 0, 0);
            this.tabPnlInsert.Controls.Add(this.textPreviewInsertCmd, 0, 1);
            this.tabPnlInsert.Controls.Add(this.radioUseCustomInsert, 0, 2);
            this.tabPnlInsert.Controls.Add(this.textInsertCmd, 0, 3);
            this.tabPnlInsert.Controls.Add(this.linkQueryEditorInsert, 1, 2);
            this.tabPnlInsert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPnlInsert.Location = new System.Drawing.Point(7, 7);
            this.tabPnlInsert.Name = "tabPnlInsert";
            this.tabPnlInsert.RowCount = 4;
            this.tabPnlInsert.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tabPnlInsert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tabPnlInsert.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tabPnlInsert.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tabPnlInsert.Size = new System.Drawing.Size(614, 540);
            this.tabPnlInsert.TabIndex = 9;
            // 
            // radioUseDefaultInsert
            // 
            this.radioUseDefaultInsert.AutoSize = true;
            this.radioUseDefaultInsert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseDefaultInsert.Location = new System.Drawing.Point(3, 3);
            this.radioUseDefaultInsert.Name = "radioUseDefaultInsert";
            this.radioUseDefaultInsert.Size = new System.Drawing.Size(256, 17);
            this.radioUseDefaultInsert.TabIndex = 4;
            this.radioUseDefaultInsert.Text = "Use the Auto-Generated Insert Command";
            this.radioUseDefaultInsert.UseVisualStyleBackColor = true;
            this.radioUseDefaultInsert.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // textPreviewInsertCmd
            // 
            this.textPreviewInsertCmd.AcceptsReturn = true;
            this.textPreviewInsertCmd.AcceptsTab = true;
            this.textPreviewInsertCmd.BackColor = System.Drawing.SystemColors.Window;
            this.tabPnlInsert.SetColumnSpan(this.textPreviewInsertCmd, 2);
            this.textPreviewInsertCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPreviewInsertCmd.Location = new System.Drawing.Point(3, 26);
            this.textPreviewInsertCmd.Multiline = true;
            this.textPreviewInsertCmd.Name = "textPreviewInsertCmd";
            this.textPreviewInsertCmd.ReadOnly = true;
            this.textPreviewInsertCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textPreviewInsertCmd.Size = new System.Drawing.Size(608, 191);
            this.textPreviewInsertCmd.TabIndex = 8;
            // 
            // radioUseCustomInsert
            // 
            this.radioUseCustomInsert.AutoSize = true;
            this.radioUseCustomInsert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseCustomInsert.Location = new System.Drawing.Point(3, 223);
            this.radioUseCustomInsert.Name = "radioUseCustomInsert";
            this.radioUseCustomInsert.Size = new System.Drawing.Size(184, 17);
            this.radioUseCustomInsert.TabIndex = 5;
            this.radioUseCustomInsert.Text = "Use the Following Command";
            this.radioUseCustomInsert.UseVisualStyleBackColor = true;
            this.radioUseCustomInsert.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // textInsertCmd
            // 
            this.textInsertCmd.AcceptsReturn = true;
            this.textInsertCmd.AcceptsTab = true;
            this.tabPnlInsert.SetColumnSpan(this.textInsertCmd, 2);
            this.textInsertCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textInsertCmd.Location = new System.Drawing.Point(3, 246);
            this.textInsertCmd.Multiline = true;
            this.textInsertCmd.Name = "textInsertCmd";
            this.textInsertCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textInsertCmd.Size = new System.Drawing.Size(608, 291);
            this.textInsertCmd.TabIndex = 7;
            this.textInsertCmd.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // linkQueryEditorInsert
            // 
            this.linkQueryEditorInsert.AutoSize = true;
            this.linkQueryEditorInsert.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkQueryEditorInsert.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkQueryEditorInsert.Location = new System.Drawing.Point(402, 220);
            this.linkQueryEditorInsert.Name = "linkQueryEditorInsert";
            this.linkQueryEditorInsert.Size = new System.Drawing.Size(209, 23);
            this.linkQueryEditorInsert.TabIndex = 6;
            this.linkQueryEditorInsert.TabStop = true;
            this.linkQueryEditorInsert.Text = "Edit Your Command Using the Query Editor";
            this.linkQueryEditorInsert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkQueryEditorInsert.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOpenQueryEditor);
            // 
            // pageDelete
            // 
            this.pageDelete.Controls.Add(this.tableLayoutPanelDelete);
            this.pageDelete.Location = new System.Drawing.Point(4, 22);
            this.pageDelete.Name = "pageDelete";
            this.pageDelete.Padding = new System.Windows.Forms.Padding(7);
            this.pageDelete.Size = new System.Drawing.Size(628, 554);
            this.pageDelete.TabIndex = 3;
            this.pageDelete.Text = "Delete";
            this.pageDelete.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelDelete
            // 
            this.tableLayoutPanelDelete.ColumnCount = 2;
            this.tableLayoutPanelDelete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDelete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelDelete.Controls.Add(this.radioUseDefaultDelete, 0, 0);
            this.tableLayoutPanelDelete.Controls.Add(this.linkQueryEditorDelete, 1, 2);
            this.tableLayoutPanelDelete.Controls.Add(this.textDeleteCmd, 0, 3);
            this.tableLayoutPanelDelete.Controls.Add(this.textPreviewDeleteCmd, 0, 1);
            this.tableLayoutPanelDelete.Controls.Add(this.radioUseCustomDelete, 0, 2);
            this.tableLayoutPanelDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelDelete.Location = new System.Drawing.Point(7, 7);
            this.tableLayoutPanelDelete.Name = "tableLayoutPanelDelete";
            this.tableLayoutPanelDelete.RowCount = 4;
            this.tableLayoutPanelDelete.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDelete.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelDelete.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelDelete.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelDelete.Size = new System.Drawing.Size(614, 540);
            this.tableLayoutPanelDelete.TabIndex = 9;
            // 
            // radioUseDefaultDelete
            // 
            this.radioUseDefaultDelete.AutoSize = true;
            this.radioUseDefaultDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseDefaultDelete.Location = new System.Drawing.Point(3, 3);
            this.radioUseDefaultDelete.Name = "radioUseDefaultDelete";
            this.radioUseDefaultDelete.Size = new System.Drawing.Size(261, 17);
            this.radioUseDefaultDelete.TabIndex = 4;
            this.radioUseDefaultDelete.Text = "Use the Auto-Generated Delete Command";
            this.radioUseDefaultDelete.UseVisualStyleBackColor = true;
            this.radioUseDefaultDelete.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // linkQueryEditorDelete
            // 
            this.linkQueryEditorDelete.AutoSize = true;
            this.linkQueryEditorDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.linkQueryEditorDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkQueryEditorDelete.Location = new System.Drawing.Point(402, 220);
            this.linkQueryEditorDelete.Name = "linkQueryEditorDelete";
            this.linkQueryEditorDelete.Size = new System.Drawing.Size(209, 23);
            this.linkQueryEditorDelete.TabIndex = 6;
            this.linkQueryEditorDelete.TabStop = true;
            this.linkQueryEditorDelete.Text = "Edit Your Command Using the Query Editor";
            this.linkQueryEditorDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkQueryEditorDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnOpenQueryEditor);
            // 
            // textDeleteCmd
            // 
            this.textDeleteCmd.AcceptsReturn = true;
            this.textDeleteCmd.AcceptsTab = true;
            this.tableLayoutPanelDelete.SetColumnSpan(this.textDeleteCmd, 2);
            this.textDeleteCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textDeleteCmd.Location = new System.Drawing.Point(3, 246);
            this.textDeleteCmd.Multiline = true;
            this.textDeleteCmd.Name = "textDeleteCmd";
            this.textDeleteCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textDeleteCmd.Size = new System.Drawing.Size(608, 291);
            this.textDeleteCmd.TabIndex = 7;
            this.textDeleteCmd.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // textPreviewDeleteCmd
            // 
            this.textPreviewDeleteCmd.AcceptsReturn = true;
            this.textPreviewDeleteCmd.AcceptsTab = true;
            this.textPreviewDeleteCmd.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanelDelete.SetColumnSpan(this.textPreviewDeleteCmd, 2);
            this.textPreviewDeleteCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPreviewDeleteCmd.Location = new System.Drawing.Point(3, 26);
            this.textPreviewDeleteCmd.Multiline = true;
            this.textPreviewDeleteCmd.Name = "textPreviewDeleteCmd";
            this.textPreviewDeleteCmd.ReadOnly = true;
            this.textPreviewDeleteCmd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textPreviewDeleteCmd.Size = new System.Drawing.Size(608, 191);
            this.textPreviewDeleteCmd.TabIndex = 8;
            // 
            // radioUseCustomDelete
            // 
            this.radioUseCustomDelete.AutoSize = true;
            this.radioUseCustomDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioUseCustomDelete.Location = new System.Drawing.Point(3, 223);
            this.radioUseCustomDelete.Name = "radioUseCustomDelete";
            this.radioUseCustomDelete.Size = new System.Drawing.Size(184, 17);
            this.radioUseCustomDelete.TabIndex = 5;
            this.radioUseCustomDelete.Text = "Use the Following Command";
            this.radioUseCustomDelete.UseVisualStyleBackColor = true;
            this.radioUseCustomDelete.CheckedChanged += new System.EventHandler(this.OnOption);
            // 
            // ctxMenuAddSqlCmd
            // 
            this.ctxMenuAddSqlCmd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuNewCmdFromFK});
            this.ctxMenuAddSqlCmd.Name = "ctxMenuField";
            this.ctxMenuAddSqlCmd.Size = new System.Drawing.Size(282, 26);
            // 
            // tsMenuNewCmdFromFK
            // 
            this.tsMenuNewCmdFromFK.Name = "tsMenuNewCmdFromFK";
            this.tsMenuNewCmdFromFK.Size = new System.Drawing.Size(281, 22);
            this.tsMenuNewCmdFromFK.Text = "Créer à partir de la définition de la table";
            this.tsMenuNewCmdFromFK.Click += new System.EventHandler(this.tsMenuNewCmdFromFK_Click);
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
            this.MinimumSize = new System.Drawing.Size(658, 610);
            this.Name = "frmSqlCmdsEditor";
            this.Padding = new System.Windows.Forms.Padding(7);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sql Commands Editor";
            this.Load += new System.EventHandler(this.frmSqlCmdsEditor_Load);
            this.tabCommands.ResumeLayout(false);
            this.pageSelect.ResumeLayout(false);
            this.splitContainerSelect.Panel1.ResumeLayout(false);
            this.splitContainerSelect.Panel1.PerformLayout();
            this.splitContainerSelect.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSelect)).EndInit();
            this.splitContainerSelect.ResumeLayout(false);
            this.tabModification.ResumeLayout(false);
            this.pageJoin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAddSqlCmdJoin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridJoin)).EndInit();
            this.pageOrderBy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderBy)).EndInit();
            this.pageGroupBy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridGroupBy)).EndInit();
            this.pageComputedFields.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridComputedFields)).EndInit();
            this.pageWhere.ResumeLayout(false);
            this.pageWhere.PerformLayout();
            this.tabPnlSelect.ResumeLayout(false);
            this.tabPnlSelect.PerformLayout();
            this.pageUpdate.ResumeLayout(false);
            this.tabPnlUpdate.ResumeLayout(false);
            this.tabPnlUpdate.PerformLayout();
            this.pageInsert.ResumeLayout(false);
            this.tabPnlInsert.ResumeLayout(false);
            this.tabPnlInsert.PerformLayout();
            this.pageDelete.ResumeLayout(false);
            this.tableLayoutPanelDelete.ResumeLayout(false);
            this.tableLayoutPanelDelete.PerformLayout();
            this.ctxMenuAddSqlCmd.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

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
        private System.Windows.Forms.TabPage pageJoin;
        private System.Windows.Forms.TabPage pageOrderBy;
        private System.Windows.Forms.TabPage pageGroupBy;
        private System.Windows.Forms.TabPage pageComputedFields;
        private System.Windows.Forms.DataGridView gridGroupBy;
        private System.Windows.Forms.DataGridView gridComputedFields;
        private System.Windows.Forms.DataGridView gridOrderBy;
        private System.Windows.Forms.DataGridView gridJoin;
        private System.Windows.Forms.TabPage pageWhere;
        private System.Windows.Forms.CheckBox chkReplaceExistingWhere;
        private System.Windows.Forms.TextBox textWhere;
        private System.Windows.Forms.LinkLabel linkQueryEditorWhere;
        private System.Windows.Forms.TextBox textPreviewUpdateCmd;
        private System.Windows.Forms.TextBox textPreviewInsertCmd;
        private System.Windows.Forms.TextBox textPreviewDeleteCmd;
        private System.Windows.Forms.TextBox textPreviewSelectCmd;
        private System.Windows.Forms.Label lblPreviewSelectCmd;
        private System.Windows.Forms.TableLayoutPanel tabPnlSelect;
        private System.Windows.Forms.TableLayoutPanel tabPnlUpdate;
        private System.Windows.Forms.TableLayoutPanel tabPnlInsert;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDelete;
        private System.Windows.Forms.SplitContainer splitContainerSelect;
        private System.Windows.Forms.PictureBox picAddSqlCmdJoin;
        private System.Windows.Forms.ContextMenuStrip ctxMenuAddSqlCmd;
        private System.Windows.Forms.ToolStripMenuItem tsMenuNewCmdFromFK;
        private System.Windows.Forms.Button btnOrderUp;
        private System.Windows.Forms.Button btnOrderDown;
        private System.Windows.Forms.DataGridViewComboBoxColumn colOrderByColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colOrderByDirection;
        private System.Windows.Forms.DataGridViewImageColumn colOrderByDelete;
        private System.Windows.Forms.Button btnGroupByDown;
        private System.Windows.Forms.Button btnGroupByUp;
        private System.Windows.Forms.DataGridViewComboBoxColumn colGroupBy;
        private System.Windows.Forms.DataGridViewImageColumn colGroupByDelete;
        private System.Windows.Forms.Button btnComputedDown;
        private System.Windows.Forms.Button btnComputedUp;
        private System.Windows.Forms.DataGridViewComboBoxColumn colComputedDestFld;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExpression;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComputedAlias;
        private System.Windows.Forms.DataGridViewButtonColumn colQueryEditor;
        private System.Windows.Forms.DataGridViewImageColumn colComputedFieldsDelete;
        private System.Windows.Forms.Button btnJoinDown;
        private System.Windows.Forms.Button btnJoinUp;
        private System.Windows.Forms.DataGridViewComboBoxColumn colJoinSrcTable;
        private System.Windows.Forms.DataGridViewComboBoxColumn colJoinJoinTable;
        private System.Windows.Forms.DataGridViewComboBoxColumn colJoinType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlias;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDestFldsAndJoinCols;
        private System.Windows.Forms.DataGridViewButtonColumn colMoreJoinOptions;
        private System.Windows.Forms.DataGridViewImageColumn colJoinDelete;
    }
}
