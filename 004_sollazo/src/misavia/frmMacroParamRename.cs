/*
 * A modal dialog asks for a new substitution name for a macro parameter. It lets the user confirm
 * only a name that is not empty and is not already found as a ':'-prefixed keyword in the supplied
 * SQL text. ShowRenameForm builds the dialog with the SQL and the current name, shows it, and
 * returns the field's final text together with the dialog result. The OK button starts disabled
 * and is checked again each time the field's text changes.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

#endregion

namespace misavia
{
	public class frmMacroParamRename : Form
	{
		#region member variables

		private DalteRiaInfo					dalteRiaInfo;
		private GroupBox					grpName;
		private DalteRiaStat					lblQUSUBST;
		protected System.Windows.Forms.Button	butCancel;
		private System.Windows.Forms.Button		butOK;
		private DalteRiaField					fldQUSUBST;
		private string						m_strSql = string.Empty;
		private DalteRia.Application			m_app = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor(s)/Destructor

		public frmMacroParamRename()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public frmMacroParamRename( DalteRia.Application app,string strSql,string strSubstitustion):this() 
		{
			this.m_app = app;
			this.m_strSql = strSql;
			this.fldQUSUBST.Text = strSubstitustion;
			SCUtil.SetControlText( this.m_app,this.butOK,this.butCancel,this );
		}

		#endregion

		#region Method(s)

		/// <summary>
		/// strNewSubstitution is filled whatever the result, even on Cancel, so callers must check
		/// the returned DialogResult before using the new name.
		/// </summary>
		public static DialogResult ShowRenameForm( DalteRia.Application app,string strSql,string strSubstitustion,out string strNewSubstitution )
		{
			using( frmMacroParamRename frmParamRename = new frmMacroParamRename( app,strSql,strSubstitustion ) )
			{
				DialogResult dRes = frmParamRename.ShowDialog();
				// The text is read inside the using block, before the form is disposed.
				strNewSubstitution = frmParamRename.fldQUSUBST.Text;
				return dRes;
			}
		}

		#region Event Handler(s)

		private void OnOK(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void OnParamChanged(object sender, System.EventArgs e)
		{
			int nFoundKeywordIndex;
			// StrFindKeyword returning -1 means no match. For example, if the SQL contains :CODE,
			// typing CODE finds that keyword and disables OK, while a name absent from the SQL
			// enables OK.
			if( this.fldQUSUBST.Text == string.Empty || StringUtility.StrFindKeyword( m_strSql,0,out nFoundKeywordIndex,":"+this.fldQUSUBST.Text,(StringUtility.SearchTypeE)(StringUtility.FindKeywordE.stCaseInsensitive|StringUtility.FindKeywordE.stWholeWordOnly|
																			StringUtility.FindKeywordE.stUseProper|StringUtility.FindKeywordE.stUseNumber|StringUtility.FindKeywordE.stNotOnFirstChar) ) != -1 )
				this.butOK.Enabled = false;
			else
				this.butOK.Enabled = true;
		}

		#endregion

		#endregion

		#region Misc

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMacroParamRename));
			this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
			this.grpName = new System.Windows.Forms.GroupBox();
			this.fldQUSUBST = new DalteRia.DalteRiaField();
			this.lblQUSUBST = new DalteRia.DalteRiaStat();
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.grpName.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpName
			// 
			this.grpName.Controls.Add(this.fldQUSUBST);
			this.grpName.Controls.Add(this.lblQUSUBST);
			this.grpName.Location = new System.Drawing.Point(12, 12);
			this.grpName.Name = "grpName";
			this.grpName.Size = new System.Drawing.Size(360, 78);
			this.grpName.TabIndex = 10;
			this.grpName.TabStop = false;
			// 
			// fldQUSUBST
			// 
			this.fldQUSUBST.BackColor = System.Drawing.SystemColors.Window;
			this.fldQUSUBST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldQUSUBST.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldQUSUBST.ControlType = DalteRia.CtlType.Edit;
			this.fldQUSUBST.DropDownWidth = 424;
			this.fldQUSUBST.FieldName = "QUSUBST";
			this.fldQUSUBST.RowsetName = "QUSUBST_RENAME";
			this.fldQUSUBST.Location = new System.Drawing.Point(8, 46);
			this.fldQUSUBST.Name = "fldQUSUBST";
			this.fldQUSUBST.Placement = DalteRia.Placement.Embedded;
			this.fldQUSUBST.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldQUSUBST.Size = new System.Drawing.Size(346, 22);
			this.fldQUSUBST.TabIndex = 11;
			this.fldQUSUBST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.fldQUSUBST.TextChanged += new System.EventHandler(this.OnParamChanged);
			// 
			// lblQUSUBST
			// 
			this.lblQUSUBST.AtomName = "";
			this.lblQUSUBST.AtomType = DalteRia.AtomType.InternalText;
			this.lblQUSUBST.ControlType = DalteRia.CtlType.Static;
			this.lblQUSUBST.FieldName = "QUSUBST";
			this.lblQUSUBST.RowsetName = "QUSUBST_RENAME";
			this.lblQUSUBST.Location = new System.Drawing.Point(8, 24);
			this.lblQUSUBST.Name = "lblQUSUBST";
			this.lblQUSUBST.Prefix = false;
			this.lblQUSUBST.Size = new System.Drawing.Size(128, 16);
			this.lblQUSUBST.TabIndex = 1;
			this.lblQUSUBST.TabStop = false;
			this.lblQUSUBST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(292, 96);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(80, 24);
			this.butCancel.TabIndex = 9;
			this.butCancel.Text = "Cancel";
			// 
			// butOK
			// 
			this.butOK.Enabled = false;
			this.butOK.Location = new System.Drawing.Point(204, 96);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(80, 24);
			this.butOK.TabIndex = 8;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.OnOK);
			// 
			// frmMacroParamRename
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(382, 130);
			this.Controls.Add(this.grpName);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMacroParamRename";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmMacroParamRename";
			this.grpName.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
