/*
 * A modal dialog that edits two comma-separated lists for a join: pairs of source-table and
 * join-table columns, and destination field names, each shown in its own grid of combo box cells.
 * Callers should fill the combo choices through the Available* setters before assigning
 * DestinationFields or JoinColumns, because those setters drop any name not already among the
 * matching column's items. Once the dialog closes, the getters rebuild the strings from the
 * committed grid rows. Row validation rejects duplicates and blanks, and clicking the image column
 * of a committed row deletes that row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Toolkit.Window;

namespace misavia
{
	public class frmSqlCmdsEditorHelper : Form
	{
		#region Private Members
		/// <summary>
		/// Used only to fetch the text of validation messages.
		/// </summary>
		private	DalteRia.Application m_app = null;
		private Button btnOK;
		private Button btnCancel;
		private TabControl tabAdditionalJoinInfo;
		private TabPage pageDestFlds;
		private TabPage pageJoinCols;
		private DataGridView gridDestFlds;
		private DataGridView gridJoinCols;
		private DataGridViewComboBoxColumn colSrcCol;
		private DataGridViewComboBoxColumn colJoinCol;
		private DataGridViewImageColumn colJoinColumnsDelete;
		private DataGridViewComboBoxColumn colDestFld;
		private DataGridViewImageColumn colDestFieldsDelete;
		
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// InitializeImageColumns has to follow InitializeComponent, since it reads the new row
		/// that each grid holds once it is built. The combo column headers take their text from the
		/// translator's item entries separately.
		/// </summary>
		public frmSqlCmdsEditorHelper(DalteRia.Application app,DalteRia.Toolkit.Window.ControlTextTranslator translator)
		{
			InitializeComponent();

			this.InitializeImageColumns();
			
			this.m_app = app;
			translator.TranslateControl(this);
			this.colSrcCol.HeaderText = translator.GetItemText("colSrcCol", "Text");
			this.colJoinCol.HeaderText = translator.GetItemText("colJoinCol", "Text");
			this.colDestFld.HeaderText = translator.GetItemText("colDestFld", "Text");
		}

		#region Public Properties

		/// <summary>
		/// Like the other two Available* setters, a null or empty list leaves the current items in
		/// place instead of clearing them.
		/// </summary>
		public List<string> AvailableDestinationFields
		{
			set
			{
				if (value != null && value.Count > 0)
				{
					this.colDestFld.Items.Clear();
					this.colDestFld.Items.AddRange(value.ToArray());
				}
			}
		}

		public List<string> AvailableSourceTableColumns
		{
			set
			{
				if (value != null && value.Count > 0)
				{
					this.colSrcCol.Items.Clear();
					this.colSrcCol.Items.AddRange(value.ToArray());
				}
			}
		}

		public List<string> AvailableJoinTableColumns
		{
			set
			{
				if (value != null && value.Count > 0)
				{
					this.colJoinCol.Items.Clear();
					this.colJoinCol.Items.AddRange(value.ToArray());
				}
			}
		}

		/// <summary>
		/// Builds and parses names joined by commas, for example "A,B,C", in grid row order.
		/// </summary>
		public string DestinationFields
		{
			get
			{
				string strFieldNames = string.Empty;
				foreach (DataGridViewRow row in this.gridDestFlds.Rows)
				{
					// Row validation does not block blank destination fields, so committed rows
					// with no value are skipped.
					if (!row.IsNewRow && row.Cells["colDestFld"].Value != null)
					{
						if (strFieldNames != string.Empty)
						{
							strFieldNames += ",";
						}
						strFieldNames += row.Cells["colDestFld"].Value.ToString();
					}
				}
				return strFieldNames;
			}
			set
			{
				// Setting null or empty leaves the grid untouched. Otherwise the grid is refilled
				// with only the known names: "A,X,B" with items A and B yields rows A and B.
				if (!string.IsNullOrEmpty(value))
				{
					string[] strFieldNames = value.Split(',');
					this.gridDestFlds.Rows.Clear();
					foreach (string strName in strFieldNames)
					{
						if (this.colDestFld.Items.Contains(strName))
						{
							this.gridDestFlds.Rows.Add(strName);
						}
					}				
				}
			}
		}

		/// <summary>
		/// Uses "src;join" pairs joined by commas, for example rows (Id, CustId) and (Code,
		/// CustCode) give "Id;CustId,Code;CustCode".
		/// </summary>
		public string JoinColumns
		{
			get
			{
				string strJoinColumns = string.Empty;
				foreach (DataGridViewRow row in this.gridJoinCols.Rows)
				{
					// Both cells of every committed row are read with ToString, so this relies on
					// row validation having kept them filled.
					if (!row.IsNewRow)
					{
						if (strJoinColumns != string.Empty)
						{
							strJoinColumns += ",";
						}
						strJoinColumns += row.Cells["colSrcCol"].Value.ToString() +
							";" + row.Cells["colJoinCol"].Value.ToString();
					}
				}
				return strJoinColumns;
			}
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					string[] strJoinedColumns = value.Split(',');
					this.gridJoinCols.Rows.Clear();
					foreach (string strJoinCol in strJoinedColumns)
					{
						// Each entry needs a ';' so that stritems has a second element.
						string[] stritems = strJoinCol.Split(';');
						string strSrcCol = stritems[0];
						string strJoinCol2 = stritems[1];
						// A pair is kept only when both names are among the items of their combo
						// columns.
						if (this.colJoinCol.Items.Contains(strJoinCol2)
							&& this.colSrcCol.Items.Contains(strSrcCol))
						{
							this.gridJoinCols.Rows.Add(strSrcCol, strJoinCol2);
						}
					}
				}
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Stops the grid from raising its own exception, for example for a cell value missing from
		/// a combo's items, and cancels the change.
		/// </summary>
		private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
			e.Cancel = true;
		}

		/// <summary>
		/// Cancelling keeps the user on the invalid row. The error text is set on both the row and
		/// the offending cell.
		/// </summary>
		private void OnGridRowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
			if (!row.IsNewRow)
			{
				string strMessage;
				if (sender == this.gridDestFlds)
				{
					foreach (object tmpRow in this.gridDestFlds.Rows)
					{
						DataGridViewRow row2 = ((DataGridViewRow)tmpRow);
						if (!row2.IsNewRow && (row2 != row))
						{
							if (row.Cells["colDestFld"].FormattedValue.Equals(
								row2.Cells["colDestFld"].FormattedValue))
							{
								row.ErrorText = row.Cells["colDestFld"].ErrorText = 
									strMessage = this.m_app.GetAtomText("You cannot use this field more than once",
									DalteRia.AtomType.Word);
								e.Cancel = true;
								break;
							}							
						}
					}
				}
				else if (sender == this.gridJoinCols)
				{
					// Both blank checks run; when both cells are blank, each cell keeps its own
					// message but the row shows the join-column one.
					if (string.IsNullOrEmpty(row.Cells["colSrcCol"].FormattedValue.ToString()))
					{
						row.ErrorText = row.Cells["colSrcCol"].ErrorText =
							strMessage = this.m_app.GetAtomText("errSrcTableNameEmpty",
							DalteRia.AtomType.Word);
						e.Cancel = true;
					}
					if (string.IsNullOrEmpty(row.Cells["colJoinCol"].FormattedValue.ToString()))
					{
						row.ErrorText = row.Cells["colJoinCol"].ErrorText =
							strMessage = this.m_app.GetAtomText("errJoinTableNameEmpty",
							DalteRia.AtomType.Word);
						e.Cancel = true;
					}

					// A source-column match is tested before a join-column one, and the loop stops
					// at the first hit, so each row reports one duplicate.
					foreach (object tmpRow in this.gridJoinCols.Rows)
					{
						DataGridViewRow row2 = ((DataGridViewRow)tmpRow);
						if (!row2.IsNewRow && (row2 != row))
						{
							if (row.Cells["colSrcCol"].FormattedValue.Equals(
								row2.Cells["colSrcCol"].FormattedValue))
							{
								row.ErrorText = row.Cells["colSrcCol"].ErrorText =
									strMessage = this.m_app.GetAtomText("errColUsed",
									DalteRia.AtomType.Word);
								e.Cancel = true;
								break;
							}
							else if (row.Cells["colJoinCol"].FormattedValue.Equals(
								row2.Cells["colJoinCol"].FormattedValue))
							{
								row.ErrorText = row.Cells["colJoinCol"].ErrorText =
									strMessage = this.m_app.GetAtomText("errColUsed",
									DalteRia.AtomType.Word);
								e.Cancel = true;
								break;
							}
						}
					}
				}
			}
		}

		private void OnGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
			// Clears the marks on edit; if the row is still invalid, the next validation sets them
			// again.
			row.Cells[e.ColumnIndex].ErrorText = row.ErrorText = string.Empty;
		}

		private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			// A negative row index is a header click; the new row is skipped because it cannot be
			// removed.
			if (e.RowIndex >= 0 && !((DataGridView)sender).Rows[e.RowIndex].IsNewRow)
			{
				if (sender == this.gridJoinCols)
				{
					if (e.ColumnIndex == this.colJoinColumnsDelete.Index)
					{
						this.gridJoinCols.Rows.RemoveAt(e.RowIndex);
					}
				}
				else if (sender == this.gridDestFlds)
				{
					if (e.ColumnIndex == this.colDestFieldsDelete.Index)
					{
						this.gridDestFlds.Rows.RemoveAt(e.RowIndex);
					}
				}
			}
		}

		/// <summary>
		/// Only the row at e.RowIndex is touched, even when several rows are added at once.
		/// </summary>
		private void OnGridRowAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			DataGridView gridView = (DataGridView)sender;
			if (gridView == this.gridJoinCols)
			{
				gridView.Rows[e.RowIndex].Cells["colJoinColumnsDelete"].Value = null;
			}
			else if (gridView == this.gridDestFlds)
			{
				gridView.Rows[e.RowIndex].Cells["colDestFieldsDelete"].Value = null;
			}
		}

		private void InitializeImageColumns()
		{
			// At construction each grid holds just its new row, at index 0.
			this.gridJoinCols.Rows[0].Cells["colJoinColumnsDelete"].Value = null;
			this.gridDestFlds.Rows[0].Cells["colDestFieldsDelete"].Value = null;
		}
		#endregion
		#region Visual Studio .NET Designer Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}	


		/// <summary>
		/// Enter and Esc map to OK and Cancel, and with the control box hidden those buttons are
		/// the way to close the dialog. EditOnEnter opens a cell's combo editor as soon as the cell
		/// gets focus.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSqlCmdsEditorHelper));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabAdditionalJoinInfo = new System.Windows.Forms.TabControl();
			this.pageJoinCols = new System.Windows.Forms.TabPage();
			this.gridJoinCols = new System.Windows.Forms.DataGridView();
			this.colSrcCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colJoinCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colJoinColumnsDelete = new System.Windows.Forms.DataGridViewImageColumn();
			this.pageDestFlds = new System.Windows.Forms.TabPage();
			this.gridDestFlds = new System.Windows.Forms.DataGridView();
			this.colDestFld = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.colDestFieldsDelete = new System.Windows.Forms.DataGridViewImageColumn();
			this.tabAdditionalJoinInfo.SuspendLayout();
			this.pageJoinCols.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridJoinCols)).BeginInit();
			this.pageDestFlds.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridDestFlds)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(331, 251);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(412, 251);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			// 
			// tabAdditionalJoinInfo
			// 
			this.tabAdditionalJoinInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabAdditionalJoinInfo.Controls.Add(this.pageJoinCols);
			this.tabAdditionalJoinInfo.Controls.Add(this.pageDestFlds);
			this.tabAdditionalJoinInfo.Location = new System.Drawing.Point(13, 13);
			this.tabAdditionalJoinInfo.Name = "tabAdditionalJoinInfo";
			this.tabAdditionalJoinInfo.SelectedIndex = 0;
			this.tabAdditionalJoinInfo.Size = new System.Drawing.Size(477, 232);
			this.tabAdditionalJoinInfo.TabIndex = 12;
			// 
			// pageJoinCols
			// 
			this.pageJoinCols.Controls.Add(this.gridJoinCols);
			this.pageJoinCols.Location = new System.Drawing.Point(4, 22);
			this.pageJoinCols.Name = "pageJoinCols";
			this.pageJoinCols.Padding = new System.Windows.Forms.Padding(7);
			this.pageJoinCols.Size = new System.Drawing.Size(469, 206);
			this.pageJoinCols.TabIndex = 1;
			this.pageJoinCols.Text = "Join Columns";
			this.pageJoinCols.UseVisualStyleBackColor = true;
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
			this.gridJoinCols.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.gridJoinCols.Location = new System.Drawing.Point(10, 10);
			this.gridJoinCols.Name = "gridJoinCols";
			this.gridJoinCols.Size = new System.Drawing.Size(449, 186);
			this.gridJoinCols.TabIndex = 0;
			this.gridJoinCols.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnGridRowValidating);
			this.gridJoinCols.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnGridRowAdded);
			this.gridJoinCols.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEndEdit);
			this.gridJoinCols.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellClick);
			this.gridJoinCols.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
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
			// pageDestFlds
			// 
			this.pageDestFlds.Controls.Add(this.gridDestFlds);
			this.pageDestFlds.Location = new System.Drawing.Point(4, 22);
			this.pageDestFlds.Name = "pageDestFlds";
			this.pageDestFlds.Padding = new System.Windows.Forms.Padding(7);
			this.pageDestFlds.Size = new System.Drawing.Size(469, 206);
			this.pageDestFlds.TabIndex = 0;
			this.pageDestFlds.Text = "Destination FieldDefs";
			this.pageDestFlds.UseVisualStyleBackColor = true;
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
			this.gridDestFlds.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.gridDestFlds.Location = new System.Drawing.Point(10, 10);
			this.gridDestFlds.Name = "gridDestFlds";
			this.gridDestFlds.Size = new System.Drawing.Size(449, 186);
			this.gridDestFlds.TabIndex = 0;
			this.gridDestFlds.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnGridRowValidating);
			this.gridDestFlds.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.OnGridRowAdded);
			this.gridDestFlds.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellEndEdit);
			this.gridDestFlds.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellClick);
			this.gridDestFlds.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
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
			// frmSqlCmdsEditorHelper
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(502, 312);
			this.ControlBox = false;
			this.Controls.Add(this.tabAdditionalJoinInfo);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(510, 320);
			this.Name = "frmSqlCmdsEditorHelper";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "More Join Options";
			this.tabAdditionalJoinInfo.ResumeLayout(false);
			this.pageJoinCols.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridJoinCols)).EndInit();
			this.pageDestFlds.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridDestFlds)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
	}
}
