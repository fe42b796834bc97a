/*
 * Lets the user pick a column for an association: either a compatible column from the repository
 * change log, or a new name they type in. Show builds the form, runs it as a modal dialog and
 * reads the user's choice back from the controls before the form is disposed. On load, FillColList
 * offers only change-log columns that match the requested type, size and decimal count and are not
 * already in the table. The radio-button handler and the text-change handler keep the OK button
 * enabled only while the current choice is usable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DalteRia.Toolkit.Window;

namespace sollazo.Normalization
{
	/// <summary>
	/// This form is to have user associate a column.  He can choose either to associate
	/// a column from the repository changelog or create a new one with a type specified
	/// </summary>
	public class frmAssociateRepCol : System.Windows.Forms.Form
	{
		private RepChange m_repChangeLog = null;
		/// <summary>
		/// These three values describe the column being associated, and FillColList offers only
		/// columns that CompareTypes judges compatible with them.
		/// </summary>
		private int m_iColType = 0;
		private int m_iColMaxSize = 0;
		private int m_iColNumDec = 0;
		/// <summary>
		/// Names already in the target table, which FillColList leaves out so the same column is
		/// not offered twice.
		/// </summary>
		private string[] m_arrColsInTable = null;
        
		public frmAssociateRepCol()
		{
			InitializeComponent();
		}
		
		public frmAssociateRepCol(ControlTextTranslator translator, RepChange repChangeLog,
								  int iColType, int iColMaxSize, int iColNumDec, string[] arrColsInTable) : this()
        {
			m_iColType = iColType;
			m_iColMaxSize = iColMaxSize;
			m_iColNumDec = iColNumDec;
			m_repChangeLog = repChangeLog;
			m_arrColsInTable = arrColsInTable;

			translator.TranslateControl(this);
        }

		/// <summary>
		/// The choice is read inside the using block, while the controls still exist. On any result
		/// other than OK, bCreate is false and strNewColName is empty.
		/// </summary>
		public static DialogResult Show(ControlTextTranslator translator, RepChange repChangeLog, 
										int iColType, int iColMaxSize, int iColNumDec, string[] arrColsInTable, 
										out string strNewColName, out bool bCreate)
		{
			DialogResult iRet;
			using(frmAssociateRepCol form = new frmAssociateRepCol(translator, repChangeLog, iColType, iColMaxSize, iColNumDec, arrColsInTable))
			{
				iRet = form.ShowDialog();

				if(iRet == DialogResult.OK)
				{
					bCreate = form.rdoNew.Checked;
					strNewColName = bCreate ? form.txtNewColumn.Text : form.cbxExisting.SelectedItem.ToString();
				}
				else
				{
					bCreate = false;
					strNewColName = string.Empty;
				}
			}
			
			return iRet;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			
			FillColList();

			// If no column qualifies, checking rdoNew fires OnChangeOption, which enables the text
			// box and checks its empty text, so OK starts disabled.
			if(cbxExisting.Items.Count == 0)
			{
				this.rdoExisting.Enabled = false;
				this.rdoNew.Checked = true;
			}
			else
			{
				this.cbxExisting.SelectedIndex = 0;
			}
		}


		private void OnOK(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Only rdoNew.CheckedChanged is wired here, but both radio buttons share groupBox1, so
		/// switching either way fires it. Choosing an existing column re-enables OK directly.
		/// </summary>
		private void OnChangeOption(object sender, System.EventArgs e)
		{
			this.txtNewColumn.Enabled = rdoNew.Checked;
			this.cbxExisting.Enabled = rdoExisting.Checked;

			if(this.txtNewColumn.Enabled)
			{
				this.OnVerifyColumnName(sender, e);
				this.txtNewColumn.Focus();
			}
			if(this.cbxExisting.Enabled)
			{
				this.butOK.Enabled = true;
				this.cbxExisting.Focus();
			}
		}

		private void FillColList()
		{
			cbxExisting.Items.Clear();

			foreach(Column col in m_repChangeLog.Columns.Values)
			{
				if(DDTableCtl.ListViewItemCol.CompareTypes(col.ColType, col.ColMaxSize, col.ColNumDec, m_iColType, m_iColMaxSize, m_iColNumDec) &&
				   Array.IndexOf(this.m_arrColsInTable, col.ColName) == -1)
				{
					this.cbxExisting.Items.Add(col.ColName);
				}
			}
		}

		/// <summary>
		/// OK is disabled when the name is empty or already in the change log. Otherwise
		/// IsAlphaNumeric decides, so "Col_1" enables OK while "Col-1" does not.
		/// </summary>
		private void OnVerifyColumnName(object sender, System.EventArgs e)
		{
			if(m_repChangeLog.FindColumnEntry(txtNewColumn.Text) != null ||
			   txtNewColumn.Text == string.Empty)
			{
				butOK.Enabled = false;
			}
			else
			{
				butOK.Enabled = this.IsAlphaNumeric(txtNewColumn.Text);				
			}
		}

		/// <summary>
		/// Returns true when no character falls outside letters, digits and underscore, so an empty
		/// string also returns true.
		/// </summary>
		public bool IsAlphaNumeric(string str)
		{
			Regex regex = new Regex(@"[^a-zA-Z0-9_]");
			return !regex.IsMatch(str);
		}

		protected override void Dispose( bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rdoExisting;
		private System.Windows.Forms.ComboBox cbxExisting;
		private System.Windows.Forms.RadioButton rdoNew;
		private System.Windows.Forms.TextBox txtNewColumn;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssociateRepCol));
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbxExisting = new System.Windows.Forms.ComboBox();
			this.rdoExisting = new System.Windows.Forms.RadioButton();
			this.txtNewColumn = new System.Windows.Forms.TextBox();
			this.rdoNew = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// butCancel
			// 
			this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(319, 149);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(80, 24);
			this.butCancel.TabIndex = 2;
			this.butCancel.Text = "Cancel";
			// 
			// butOK
			// 
			this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Location = new System.Drawing.Point(231, 149);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(80, 24);
			this.butOK.TabIndex = 1;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.OnOK);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbxExisting);
			this.groupBox1.Controls.Add(this.rdoExisting);
			this.groupBox1.Controls.Add(this.txtNewColumn);
			this.groupBox1.Controls.Add(this.rdoNew);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(387, 131);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// cbxExisting
			// 
			this.cbxExisting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxExisting.FormattingEnabled = true;
			this.cbxExisting.Location = new System.Drawing.Point(32, 42);
			this.cbxExisting.Name = "cbxExisting";
			this.cbxExisting.Size = new System.Drawing.Size(335, 21);
			this.cbxExisting.TabIndex = 0;
			// 
			// rdoExisting
			// 
			this.rdoExisting.AutoSize = true;
			this.rdoExisting.Checked = true;
			this.rdoExisting.Location = new System.Drawing.Point(6, 19);
			this.rdoExisting.Name = "rdoExisting";
			this.rdoExisting.Size = new System.Drawing.Size(161, 17);
			this.rdoExisting.TabIndex = 0;
			this.rdoExisting.TabStop = true;
			this.rdoExisting.Text = "Associate an existing column";
			this.rdoExisting.UseVisualStyleBackColor = true;
			// 
			// txtNewColumn
			// 
			this.txtNewColumn.Enabled = false;
			this.txtNewColumn.Location = new System.Drawing.Point(32, 91);
			this.txtNewColumn.MaxLength = 30;
			this.txtNewColumn.Name = "txtNewColumn";
			this.txtNewColumn.Size = new System.Drawing.Size(334, 20);
			this.txtNewColumn.TabIndex = 2;
			this.txtNewColumn.TextChanged += new System.EventHandler(this.OnVerifyColumnName);
			// 
			// rdoNew
			// 
			this.rdoNew.AutoSize = true;
			this.rdoNew.Location = new System.Drawing.Point(6, 68);
			this.rdoNew.Name = "rdoNew";
			this.rdoNew.Size = new System.Drawing.Size(200, 17);
			this.rdoNew.TabIndex = 1;
			this.rdoNew.TabStop = true;
			this.rdoNew.Text = "Create and associate a new column: ";
			this.rdoNew.UseVisualStyleBackColor = true;
			this.rdoNew.CheckedChanged += new System.EventHandler(this.OnChangeOption);
			// 
			// frmAssociateRepCol
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(411, 184);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAssociateRepCol";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Associate a column";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
