/*
 * Shows a modal dialog with a system and program name, lets the user edit a parameter string for
 * that program, and can launch the program from inside the dialog. Callers use the static
 * ShowDialog, which builds the form, puts the caller's parameters in the text box and copies the
 * edited text back on OK. The Execute button passes the stored system and program, with the text
 * as currently typed, to the launcher given at construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DalteRia;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Toolkit.Window;

namespace sollazo
{
	/// <summary>
	/// Shows the system and program to run, edits their launch parameters, and can start the
	/// program directly.
	/// </summary>
	public class frmSQLDPrgLaunchParams : Form
	{
		private string m_strSystem;
		private string m_strProgram;		
		SQLDPrgLauncher m_sqlDPrgLauncher;
		frmRepEditorChildProgram m_parentForm;		
		Button btnOk;
		private Button btnCancel;
		private GroupBox grpParams;
		private Label lblPrgVal;
		private Label lblSystemVal;
		private Label lblPrgName;
		private Label lblSystemName;
		private GroupBox groupBox2;
		private Button btnExecSQLDPrg;
		Label lblParams;
		public TextBox editParams;
		private System.ComponentModel.IContainer components = null;

		#region Public Methods
		public frmSQLDPrgLaunchParams(DalteRia.Application app,frmRepEditorChildProgram parentForm,SQLDPrgLauncher sqlPrgLauncher,
			string strSystem,string strProgram)
		{
			// InitializeComponent must run first, because it creates the controls and sets both
			// value labels to the "???" placeholder that the next lines replace.
			InitializeComponent();
			m_sqlDPrgLauncher = sqlPrgLauncher;
			m_parentForm = parentForm;
			m_strSystem = strSystem;
			m_strProgram = strProgram;
			lblSystemVal.Text = m_strSystem;
		    lblPrgVal.Text = m_strProgram;
			// Translation runs after InitializeComponent, so this.Name is already set and the key
			// is "txtfrmSQLDPrgLaunchParams".
			ControlTextTranslator translator = new ControlTextTranslator(app,"txt" + this.Name);
			translator.TranslateControl(this);
		}

		/// <summary>
		/// strSqlDParameters is written back only when the dialog returns OK. After Cancel it keeps
		/// the caller's value.
		/// </summary>
		public static DialogResult ShowDialog(DalteRia.Application app,frmRepEditorChildProgram parentForm,SQLDPrgLauncher sqlDPrgLauncher,string strSystemName,
			string strAppName,ref string strSqlDParameters)
		{			
			DialogResult dlgRes;
			using (frmSQLDPrgLaunchParams parmsForm = new frmSQLDPrgLaunchParams(app,parentForm,sqlDPrgLauncher,strSystemName,strAppName))
			{
				// This is set before ShowDialog, so the dialog opens showing the caller's current
				// parameters.
				parmsForm.editParams.Text = strSqlDParameters;
				dlgRes = parmsForm.ShowDialog();
				if (dlgRes == DialogResult.OK)
				{
					// The text is read inside the using block, before the form is disposed.
					strSqlDParameters = parmsForm.editParams.Text;
				}
			}
			return dlgRes;
		}
		#endregion
		#region Private Methods		
		private void btnExecSQLDPrg_Click(object sender, System.EventArgs e)
		{
			// Launches using the parameters as currently typed, even if they are never confirmed
			// with OK.
			m_sqlDPrgLauncher.LaunchNewProgram(this.m_strSystem,this.m_strProgram,false,this.editParams.Text);
		}

		/// <summary>
		/// btnOk has no DialogResult set in the designer, so this handler is what closes the form
		/// with OK.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it, and ShowDialog then returns OK.
			DialogResult = DialogResult.OK;
		}
		#endregion
		#region Visual Studio .NET Designer Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, only the base cleanup runs and the component container is
			// left alone.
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
		/// AcceptButton and CancelButton map Enter to btnOk and Esc to btnCancel, and editParams
		/// accepts at most 1800 typed characters.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSQLDPrgLaunchParams));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpParams = new System.Windows.Forms.GroupBox();
			this.lblPrgVal = new System.Windows.Forms.Label();
			this.lblSystemVal = new System.Windows.Forms.Label();
			this.lblPrgName = new System.Windows.Forms.Label();
			this.lblSystemName = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnExecSQLDPrg = new System.Windows.Forms.Button();
			this.lblParams = new System.Windows.Forms.Label();
			this.editParams = new System.Windows.Forms.TextBox();
			this.grpParams.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(204, 193);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "&Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(285, 193);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// grpParams
			// 
			this.grpParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpParams.Controls.Add(this.lblPrgVal);
			this.grpParams.Controls.Add(this.lblSystemVal);
			this.grpParams.Controls.Add(this.lblPrgName);
			this.grpParams.Controls.Add(this.lblSystemName);
			this.grpParams.Controls.Add(this.groupBox2);
			this.grpParams.Controls.Add(this.lblParams);
			this.grpParams.Controls.Add(this.editParams);
			this.grpParams.Location = new System.Drawing.Point(12, 12);
			this.grpParams.Name = "grpParams";
			this.grpParams.Size = new System.Drawing.Size(349, 170);
			this.grpParams.TabIndex = 11;
			this.grpParams.TabStop = false;
			this.grpParams.Text = "Execution Parameters";
			// 
			// lblPrgVal
			// 
			this.lblPrgVal.AutoSize = true;
			this.lblPrgVal.Location = new System.Drawing.Point(84, 42);
			this.lblPrgVal.Name = "lblPrgVal";
			this.lblPrgVal.Size = new System.Drawing.Size(25, 13);
			this.lblPrgVal.TabIndex = 14;
			this.lblPrgVal.Text = "???";
			// 
			// lblSystemVal
			// 
			this.lblSystemVal.AutoSize = true;
			this.lblSystemVal.Location = new System.Drawing.Point(84, 19);
			this.lblSystemVal.Name = "lblSystemVal";
			this.lblSystemVal.Size = new System.Drawing.Size(25, 13);
			this.lblSystemVal.TabIndex = 12;
			this.lblSystemVal.Text = "???";
			// 
			// lblPrgName
			// 
			this.lblPrgName.AutoSize = true;
			this.lblPrgName.Location = new System.Drawing.Point(6, 42);
			this.lblPrgName.Name = "lblPrgName";
			this.lblPrgName.Size = new System.Drawing.Size(52, 13);
			this.lblPrgName.TabIndex = 13;
			this.lblPrgName.Text = "Program :";
			// 
			// lblSystemName
			// 
			this.lblSystemName.AutoSize = true;
			this.lblSystemName.Location = new System.Drawing.Point(6, 19);
			this.lblSystemName.Name = "lblSystemName";
			this.lblSystemName.Size = new System.Drawing.Size(47, 13);
			this.lblSystemName.TabIndex = 11;
			this.lblSystemName.Text = "System :";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnExecSQLDPrg);
			this.groupBox2.Location = new System.Drawing.Point(108, 109);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(214, 45);
			this.groupBox2.TabIndex = 17;
			this.groupBox2.TabStop = false;
			// 
			// btnExecSQLDPrg
			// 
			this.btnExecSQLDPrg.Image = ((System.Drawing.Image)(resources.GetObject("btnExecSQLDPrg.Image")));
			this.btnExecSQLDPrg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnExecSQLDPrg.Location = new System.Drawing.Point(6, 13);
			this.btnExecSQLDPrg.Name = "btnExecSQLDPrg";
			this.btnExecSQLDPrg.Size = new System.Drawing.Size(201, 23);
			this.btnExecSQLDPrg.TabIndex = 0;
			this.btnExecSQLDPrg.Text = "Execute Program...";
			this.btnExecSQLDPrg.UseVisualStyleBackColor = true;
			this.btnExecSQLDPrg.Click += new System.EventHandler(this.btnExecSQLDPrg_Click);
			// 
			// lblParams
			// 
			this.lblParams.AutoSize = true;
			this.lblParams.Location = new System.Drawing.Point(6, 77);
			this.lblParams.Name = "lblParams";
			this.lblParams.Size = new System.Drawing.Size(63, 13);
			this.lblParams.TabIndex = 15;
			this.lblParams.Text = "Parameters:";
			// 
			// editParams
			// 
			this.editParams.Location = new System.Drawing.Point(87, 74);
			this.editParams.MaxLength = 1800;
			this.editParams.Name = "editParams";
			this.editParams.Size = new System.Drawing.Size(235, 20);
			this.editParams.TabIndex = 16;
			// 
			// frmSQLDPrgLaunchParams
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(372, 228);
			this.Controls.Add(this.grpParams);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSQLDPrgLaunchParams";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Program Parameters";
			this.grpParams.ResumeLayout(false);
			this.grpParams.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	
	}
}
