/*
 * Shows the unused repository column names as a checklist and returns the names the user checked.
 * The constructor fills the list view from lstUnused and then translates the control texts. Show
 * reads the checked items before the using block disposes the form.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DalteRia.Toolkit.Window;

namespace sollazo.Normalization
{
	/// <summary>
	/// This form is used to have user select the main columns to be deleted
	/// </summary>
	public class frmDelUnusedCol : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbxMainCols;
		private System.Windows.Forms.Label lblInstruction;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.ListView lvCols;
		private System.Windows.Forms.ColumnHeader columnHeader1;

		public frmDelUnusedCol()
		{
			InitializeComponent();
		}

		public frmDelUnusedCol(List<string> lstUnused, ControlTextTranslator translator) : this()
		{
			foreach(string str in lstUnused)
			{
				this.lvCols.Items.Add(str);
			}

			translator.TranslateControl(this);
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// lstToBeDeleted is created before the dialog opens, so it comes back empty rather than
		/// null when the dialog ends with any result other than OK.
		/// </summary>
		public static void Show(ControlTextTranslator translator, List<string> lstUnused, out List<string> lstToBeDeleted)
		{
			lstToBeDeleted = new List<string>();
			using(frmDelUnusedCol frm = new frmDelUnusedCol(lstUnused, translator))
			{
				if(frm.ShowDialog() == DialogResult.OK)
				{
					foreach(ListViewItem li in frm.lvCols.CheckedItems)
					{
						lstToBeDeleted.Add(li.Text);
					}
				}
			}
		}

		#region Windows Form Designer generated code
		
		protected override void Dispose( bool disposing )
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
		

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDelUnusedCol));
			this.gbxMainCols = new System.Windows.Forms.GroupBox();
			this.lvCols = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.lblInstruction = new System.Windows.Forms.Label();
			this.butOK = new System.Windows.Forms.Button();
			this.gbxMainCols.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxMainCols
			// 
			this.gbxMainCols.Controls.Add(this.lvCols);
			this.gbxMainCols.Controls.Add(this.lblInstruction);
			this.gbxMainCols.Location = new System.Drawing.Point(13, 13);
			this.gbxMainCols.Name = "gbxMainCols";
			this.gbxMainCols.Size = new System.Drawing.Size(326, 241);
			this.gbxMainCols.TabIndex = 1;
			this.gbxMainCols.TabStop = false;
			this.gbxMainCols.Text = "The following repository columns are not used:";
			// 
			// lvCols
			// 
			this.lvCols.CheckBoxes = true;
			this.lvCols.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.lvCols.FullRowSelect = true;
			this.lvCols.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvCols.Location = new System.Drawing.Point(6, 34);
			this.lvCols.Name = "lvCols";
			this.lvCols.ShowItemToolTips = true;
			this.lvCols.Size = new System.Drawing.Size(314, 201);
			this.lvCols.TabIndex = 4;
			this.lvCols.UseCompatibleStateImageBehavior = false;
			this.lvCols.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "";
			this.columnHeader1.Width = 234;
			// 
			// lblInstruction
			// 
			this.lblInstruction.AutoSize = true;
			this.lblInstruction.Location = new System.Drawing.Point(3, 18);
			this.lblInstruction.Name = "lblInstruction";
			this.lblInstruction.Size = new System.Drawing.Size(243, 13);
			this.lblInstruction.TabIndex = 1;
			this.lblInstruction.Text = "Please select the repository columns to be deleted";
			// 
			// butOK
			// 
			this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Location = new System.Drawing.Point(135, 261);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(80, 24);
			this.butOK.TabIndex = 9;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.OnOK);
			// 
			// frmDelUnusedCol
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(351, 297);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.gbxMainCols);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDelUnusedCol";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Delete unused repository columns";
			this.gbxMainCols.ResumeLayout(false);
			this.gbxMainCols.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
