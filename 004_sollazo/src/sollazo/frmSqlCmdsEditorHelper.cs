/*
 * Dialog for editing two lists: pairs of source and join table columns, and a set of destination
 * fields. Callers first fill the combo-box choices through the Available* setters, then load the
 * current values through DestinationFields and JoinColumns, whose setters drop any name not among
 * those choices, so that order matters. Both grids share one set of handlers, which tell them
 * apart by sender. Row validation rejects blanks and duplicates by disabling OK, a finished cell
 * edit enables it again, and closing with OK needs at least one join pair.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using System.Collections.Generic;

namespace sollazo
{
	public class frmSqlCmdsEditorHelper : Form
	{
		/// <summary>
		/// Translates the form's controls, then sets the three combo column headers separately
		/// because translating the form does not cover them.
		/// </summary>
		public frmSqlCmdsEditorHelper(DalteRia.Application app, ControlTextTranslator translator)
		{
			InitializeComponent();
			InitializeImageColumns();

			m_app = app;
			translator.TranslateControl(this);

			colSrcCol.HeaderText		=	translator.GetItemText("colSrcCol", "Text");
			colJoinCol.HeaderText		=	translator.GetItemText("colJoinCol", "Text");
			colDestFld.HeaderText		=	translator.GetItemText("colDestFld", "Text");
		}

		/// <summary>
		/// A null or empty list leaves the existing choices in place rather than clearing them.
		/// </summary>
		public List<string> AvailableDestinationFields
		{
			set
			{
				if (value != null && value.Count > 0)
				{
					colDestFld.Items.Clear();
					colDestFld.Items.AddRange(value.ToArray());
				}
			}
		}

		public List<string> AvailableSourceTableColumns
		{
			set
			{
				if (value != null && value.Count > 0)
				{
					colSrcCol.Items.Clear();		
					colSrcCol.Items.AddRange(value.ToArray());
				}
			}
		}

		public List<string> AvailableJoinTableColumns
		{
			set
			{
				if (value != null && value.Count > 0)
				{
					colJoinCol.Items.Clear();		
					colJoinCol.Items.AddRange(value.ToArray());
				}
			}
		}

		/// <summary>
		/// Reads and writes a comma-separated list, e.g. grid rows A, B and a blank one give "A,B".
		/// </summary>
		public string DestinationFields
		{
			get
			{
				string strRet	=	string.Empty;
				
				foreach (DataGridViewRow row in gridDestFlds.Rows)
				{
					// Row validation does not block blank destination fields: such rows are skipped.
					if (row.IsNewRow || row.Cells["colDestFld"].Value == null)
						continue;

					if (strRet != string.Empty)
						strRet +=	",";
					strRet +=	row.Cells["colDestFld"].Value.ToString();
				}
				return strRet;
			}
			set
			{
				// A null or empty value leaves the grid untouched; otherwise "A,X" with choices
				// {A,B} yields only an A row, since the combo column can show only its listed
				// items.
				if (!string.IsNullOrEmpty(value))
				{
					string[] arrFldNames	=	value.Split(',');
					
					gridDestFlds.Rows.Clear();

					foreach (string strFldName in arrFldNames)
					{
						if (colDestFld.Items.Contains(strFldName))
							gridDestFlds.Rows.Add(new object[1] {strFldName});
					}
				}
			}
		}


		// Join Columns should be in format
		// SrcCol1;JoinCol1,SrcCol2;JoinCol2
		public string JoinColumns
		{
			// Pairs are joined as src;join and then separated by commas, e.g. rows (id, ref_id)
			// and (name, ref_name) give "id;ref_id,name;ref_name".
			get
			{
				string strRet	=	string.Empty;
				
				foreach (DataGridViewRow row in gridJoinCols.Rows)
				{
					if (row.IsNewRow)
						continue;

					if (strRet != string.Empty)
						strRet +=	",";
					strRet +=	row.Cells["colSrcCol"].Value.ToString() + ";" + row.Cells["colJoinCol"].Value.ToString();
				}
				return strRet;
			}
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					string[] arrPairs	=	value.Split(',');
					
					gridJoinCols.Rows.Clear();

					foreach (string strPair in arrPairs)
					{
						string[] arrCols		=	strPair.Split(';');
						string strSrcCol		=	arrCols[0];
						string strJoinCol	=	arrCols[1];

						// A pair is kept only if both names are current choices.
						if (colJoinCol.Items.Contains(strJoinCol) && colSrcCol.Items.Contains(strSrcCol))
							gridJoinCols.Rows.Add(new object[] {strSrcCol, strJoinCol});
					}
				}
			}
		}
		
		#region Eventhandlers

		/// <summary>
		/// Suppresses the grid's exception for an unacceptable cell value and keeps the cell in
		/// edit instead.
		/// </summary>
		private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
			e.Cancel = true;
		}

		/// <summary>
		/// Runs when focus leaves a row, and setting Cancel keeps the user on that row. Values are
		/// compared by FormattedValue, the text the cell displays.
		/// </summary>
		private void OnGridRowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			DataGridViewRow rowCurrent = ((DataGridView)sender).Rows[e.RowIndex];
			if (rowCurrent.IsNewRow)
				return;

			if (sender == gridDestFlds)
			{
				// check if destfld is already used, if so, cancel
				foreach (DataGridViewRow row in gridDestFlds.Rows)
				{
					if (!row.IsNewRow && row != rowCurrent)
					{
						if (rowCurrent.Cells["colDestFld"].FormattedValue.Equals(row.Cells["colDestFld"].FormattedValue))
						{
							SetError(rowCurrent, colDestFld, "errFldUsed");
							e.Cancel		=	true;
							break;
						}
					}
				}
			}
			else if (sender == gridJoinCols)
			{
				if (string.IsNullOrEmpty(rowCurrent.Cells["colSrcCol"].FormattedValue.ToString()))
				{
					SetError(rowCurrent, colSrcCol, "errSrcTableNameEmpty");
					e.Cancel		=	true;
				}

				if (string.IsNullOrEmpty(rowCurrent.Cells["colJoinCol"].FormattedValue.ToString()))
				{
					SetError(rowCurrent, colJoinCol, "errJoinTableNameEmpty");
					e.Cancel		=	true;
				}

				// A join row conflicts if either of its columns repeats another row's same column,
				// so each source column and each join column appears at most once.
				foreach (DataGridViewRow row in gridJoinCols.Rows)
				{
					if (!row.IsNewRow && row != rowCurrent)
					{
						if (rowCurrent.Cells["colSrcCol"].FormattedValue.Equals(row.Cells["colSrcCol"].FormattedValue))
						{
							SetError(rowCurrent, colSrcCol, "errColUsed");
							e.Cancel		=	true;
							break;
						}
						else if (rowCurrent.Cells["colJoinCol"].FormattedValue.Equals(row.Cells["colJoinCol"].FormattedValue))
						{
							SetError(rowCurrent, colJoinCol, "errColUsed");
							e.Cancel		=	true;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears the error on the edited cell and its row and enables OK again; a still-invalid
		/// row is flagged again on the next validation.
		/// </summary>
		private void OnGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewRow rowCurrent		=	((DataGridView)sender).Rows[e.RowIndex];

			rowCurrent.Cells[e.ColumnIndex].ErrorText	=	rowCurrent.ErrorText	=	string.Empty;
			
			btnOK.Enabled	=	true;
		}

		/// <summary>
		/// Looks up the localized message for the atom and puts it on both the cell and the row
		/// before disabling OK.
		/// </summary>
		private void SetError(DataGridViewRow row, DataGridViewColumn col, string strErrorAtom)
		{
			string strError	=	m_app.GetAtomText(strErrorAtom, AtomType.ErrorMessage);
			
			row.Cells[col.Name].ErrorText	=	strError;
			row.ErrorText					=	strError;

			btnOK.Enabled					=	false;
		}

		void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Row index -1 is a header click.
			if (e.RowIndex == -1)
				return;

			DataGridView grid	=	(DataGridView)sender;

			if (grid.Rows.Count == 0)
				return;

			// The uncommitted new row cannot be removed, so clicks on it are ignored.
			if (grid.Rows[e.RowIndex].IsNewRow)
				return;

			if (sender == gridJoinCols)
			{
				if (e.ColumnIndex == colJoinColumnsDelete.Index)
					gridJoinCols.Rows.RemoveAt(e.RowIndex);
			}
			else if (sender == gridDestFlds)
			{
				if (e.ColumnIndex == colDestFieldsDelete.Index)
					gridDestFlds.Rows.RemoveAt(e.RowIndex);
			}
		}

		/// <summary>
		/// Clears the delete-image cell of each added row, matching what InitializeImageColumns
		/// does for the first row.
		/// </summary>
		private void OnGridRowAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			DataGridView grid	=	(DataGridView)sender;

			if (grid == gridJoinCols)
			{
				grid.Rows[e.RowIndex].Cells["colJoinColumnsDelete"].Value		=	null;
			}
			else if (grid == gridDestFlds)
			{
				grid.Rows[e.RowIndex].Cells["colDestFieldsDelete"].Value		=	null;
			}
		}
		
		private void InitializeImageColumns()
		{
			// Row 0 exists at this point because it is the grid's new-row placeholder.
			gridJoinCols.Rows[0].Cells["colJoinColumnsDelete"].Value		=	null;
			gridDestFlds.Rows[0].Cells["colDestFieldsDelete"].Value			=	null;
		}
	
		private void OnClosing(object sender, FormClosingEventArgs e)
		{
			DialogResult diaRes	=	DialogResult;
			if (diaRes != DialogResult.OK)
				return;

			// With user row adding left on, a count of 1 means only the empty new row is present,
			// so the error goes on that row.
			if (gridJoinCols.Rows.Count == 1)
			{
				// nothing to join
				SetError(gridJoinCols.Rows[0], colSrcCol, "errNoJoinCols");
				e.Cancel	=	true;
				return;
			}

			if (gridDestFlds.Rows.Count == 1)
			{
				// An empty destination list only warns, and answering No keeps the dialog open.
				if (System.Windows.Forms.MessageBox.Show(m_app.GetAtomText("warnDestFldEmpty", AtomType.Message), 
					m_app.GetAtomText("txtPrgTitle", AtomType.Message), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == 
					DialogResult.No)
					e.Cancel	=	true;
			}
		}

		#endregion

		#region overrides

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
		
			base.Dispose(disposing);
		}

		#endregion

		/// <summary>
		/// Places each grid in a group box inside a three-row table with OK and Cancel in the
		/// bottom row, and wires both grids to the same handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSqlCmdsEditorHelper));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gridJoinCols = new System.Windows.Forms.DataGridView();
			this.colSrcCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colJoinCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colJoinColumnsDelete = new System.Windows.Forms.DataGridViewImageColumn();
			this.gridDestFlds = new System.Windows.Forms.DataGridView();
			this.colDestFld = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colDestFieldsDelete = new System.Windows.Forms.DataGridViewImageColumn();
			this.grpJoinCols = new System.Windows.Forms.GroupBox();
			this.grpDestFlds = new System.Windows.Forms.GroupBox();
			this.tableJoinOptions = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.gridJoinCols)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridDestFlds)).BeginInit();
			this.grpJoinCols.SuspendLayout();
			this.grpDestFlds.SuspendLayout();
			this.tableJoinOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(340, 396);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(421, 396);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			// 
			// gridJoinCols
			// 
			this.gridJoinCols.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridJoinCols.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridJoinCols.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSrcCol,
            this.colJoinCol,
            this.colJoinColumnsDelete});
			this.gridJoinCols.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
			this.gridJoinCols.Location = new System.Drawing.Point(6, 19);
			this.gridJoinCols.Name = "gridJoinCols";
			this.gridJoinCols.Size = new System.Drawing.Size(478, 164);
			this.gridJoinCols.TabIndex = 0;
			this.gridJoinCols.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellClick);
			this.gridJoinCols.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEndEdit);
			this.gridJoinCols.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
			this.gridJoinCols.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnGridRowAdded);
			this.gridJoinCols.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnGridRowValidating);
			// 
			// colSrcCol
			// 
			this.colSrcCol.HeaderText = "Source Table Column";
			this.colSrcCol.Name = "colSrcCol";
			this.colSrcCol.Width = 190;
			// 
			// colJoinCol
			// 
			this.colJoinCol.HeaderText = "Join Table Column";
			this.colJoinCol.Name = "colJoinCol";
			this.colJoinCol.Width = 190;
			// 
			// colJoinColumnsDelete
			// 
			this.colJoinColumnsDelete.HeaderText = "";
			this.colJoinColumnsDelete.Image = ((System.Drawing.Image)(resources.GetObject("colJoinColumnsDelete.Image")));
			this.colJoinColumnsDelete.MinimumWidth = 20;
			this.colJoinColumnsDelete.Name = "colJoinColumnsDelete";
			this.colJoinColumnsDelete.Width = 20;
			// 
			// gridDestFlds
			// 
			this.gridDestFlds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridDestFlds.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridDestFlds.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDestFld,
            this.colDestFieldsDelete});
			this.gridDestFlds.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
			this.gridDestFlds.Location = new System.Drawing.Point(6, 19);
			this.gridDestFlds.Name = "gridDestFlds";
			this.gridDestFlds.Size = new System.Drawing.Size(478, 164);
			this.gridDestFlds.TabIndex = 0;
			this.gridDestFlds.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellClick);
			this.gridDestFlds.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEndEdit);
			this.gridDestFlds.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
			this.gridDestFlds.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnGridRowAdded);
			this.gridDestFlds.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnGridRowValidating);
			// 
			// colDestFld
			// 
			this.colDestFld.HeaderText = "Field Name";
			this.colDestFld.Name = "colDestFld";
			this.colDestFld.Width = 250;
			// 
			// colDestFieldsDelete
			// 
			this.colDestFieldsDelete.HeaderText = "";
			this.colDestFieldsDelete.Image = ((System.Drawing.Image)(resources.GetObject("colDestFieldsDelete.Image")));
			this.colDestFieldsDelete.MinimumWidth = 20;
			this.colDestFieldsDelete.Name = "colDestFieldsDelete";
			this.colDestFieldsDelete.Width = 20;
			// 
			// grpJoinCols
			// 
			this.tableJoinOptions.SetColumnSpan(this.grpJoinCols, 2);
			this.grpJoinCols.Controls.Add(this.gridJoinCols);
			this.grpJoinCols.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpJoinCols.Location = new System.Drawing.Point(6, 6);
			this.grpJoinCols.Name = "grpJoinCols";
			this.grpJoinCols.Size = new System.Drawing.Size(490, 189);
			this.grpJoinCols.TabIndex = 13;
			this.grpJoinCols.TabStop = false;
			this.grpJoinCols.Text = "Join Columns";
			// 
			// grpDestFlds
			// 
			this.tableJoinOptions.SetColumnSpan(this.grpDestFlds, 2);
			this.grpDestFlds.Controls.Add(this.gridDestFlds);
			this.grpDestFlds.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpDestFlds.Location = new System.Drawing.Point(6, 201);
			this.grpDestFlds.Name = "grpDestFlds";
			this.grpDestFlds.Size = new System.Drawing.Size(490, 189);
			this.grpDestFlds.TabIndex = 13;
			this.grpDestFlds.TabStop = false;
			this.grpDestFlds.Text = "Destination FieldDefs";
			// 
			// tableJoinOptions
			// 
			this.tableJoinOptions.BackColor = System.Drawing.Color.Transparent;
			this.tableJoinOptions.ColumnCount = 2;
			this.tableJoinOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableJoinOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableJoinOptions.Controls.Add(this.grpDestFlds, 0, 1);
			this.tableJoinOptions.Controls.Add(this.btnOK, 0, 2);
			this.tableJoinOptions.Controls.Add(this.grpJoinCols, 0, 0);
			this.tableJoinOptions.Controls.Add(this.btnCancel, 1, 2);
			this.tableJoinOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableJoinOptions.Location = new System.Drawing.Point(0, 0);
			this.tableJoinOptions.Name = "tableJoinOptions";
			this.tableJoinOptions.Padding = new System.Windows.Forms.Padding(3);
			this.tableJoinOptions.RowCount = 3;
			this.tableJoinOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableJoinOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableJoinOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableJoinOptions.Size = new System.Drawing.Size(502, 425);
			this.tableJoinOptions.TabIndex = 14;
			// 
			// frmSqlCmdsEditorHelper
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(502, 425);
			this.ControlBox = false;
			this.Controls.Add(this.tableJoinOptions);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(510, 320);
			this.Name = "frmSqlCmdsEditorHelper";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "More Join Options";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
			((System.ComponentModel.ISupportInitialize)(this.gridJoinCols)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridDestFlds)).EndInit();
			this.grpJoinCols.ResumeLayout(false);
			this.grpDestFlds.ResumeLayout(false);
			this.tableJoinOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Supplies the localized error and message texts.
		/// </summary>
		private DalteRia.Application				m_app;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.DataGridView gridDestFlds;
		private System.Windows.Forms.DataGridView gridJoinCols;
		private System.Windows.Forms.DataGridViewComboBoxColumn colSrcCol;
		private System.Windows.Forms.DataGridViewComboBoxColumn colJoinCol;
		private DataGridViewImageColumn colJoinColumnsDelete;
		private DataGridViewComboBoxColumn colDestFld;
		private DataGridViewImageColumn colDestFieldsDelete;
		private System.Windows.Forms.GroupBox grpJoinCols;
		private System.Windows.Forms.GroupBox grpDestFlds;
		private System.Windows.Forms.TableLayoutPanel tableJoinOptions;
	}
}
