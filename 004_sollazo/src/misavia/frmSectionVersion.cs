/*
 * Shows one section's version compatibility level, preselected from Security, and writes the
 * chosen level back with RepSection.SetVersion when OK is pressed. The combo box index is used
 * directly as the compatibility level, so the order of the translated items must match the level
 * values.
 */
using System;
using System.Windows.Forms;
using sdProtec;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace misavia
{
	public class frmSectionVersion : Form
	{
		private ComboBox cbxCompatibility;
		protected Button butCancel;
		private Button butOK;
		private GroupBox grpSection;
		private Security m_security;
		private RepSection m_section;

		public frmSectionVersion(ControlTextTranslator translator, Security security, RepSection section)
		{
			m_security = security;
			m_section = section;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			translator.TranslateControl ( this );
			// The group caption is a format string whose {0} is replaced by the section's full
			// path.
			grpSection.Text = String.Format ( grpSection.Text, section.rsSection.fldSECTFULLPATH.Value );

			cbxCompatibility.Items.AddRange ( translator.GetItemText ( "cbxCompatibility", "Items" ).Split ( ',' ) );	
			
			// The stored level is cast to int and used as the item index.
			cbxCompatibility.SelectedIndex = (int)m_security.GetSectionCompatbility ( section.rsSection.fldAPPSYSTNAME.Value, section.rsSection.fldSECTFULLPATH.Value );
		}
		#region Designer generated Code
		private void InitializeComponent()
		{
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.grpSection = new System.Windows.Forms.GroupBox();
			this.cbxCompatibility = new System.Windows.Forms.ComboBox();
			this.grpSection.SuspendLayout();
			this.SuspendLayout();
			// 
			// butCancel
			// 
			this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Location = new System.Drawing.Point(288, 68);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(80, 24);
			this.butCancel.TabIndex = 6;
			this.butCancel.Text = "Cancel";
			// 
			// butOK
			// 
			this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.butOK.Location = new System.Drawing.Point(200, 68);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(80, 24);
			this.butOK.TabIndex = 5;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// grpSection
			// 
			this.grpSection.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left);
			this.grpSection.Controls.Add(this.cbxCompatibility);
			this.grpSection.Location = new System.Drawing.Point(8, 8);
			this.grpSection.Name = "grpSection";
			this.grpSection.Size = new System.Drawing.Size(360, 51);
			this.grpSection.TabIndex = 7;
			this.grpSection.TabStop = false;
			this.grpSection.Text = "Version Compatibility For {0} ";
			// 
			// cbxCompatibility
			// 
			this.cbxCompatibility.Cursor = System.Windows.Forms.Cursors.Default;
			this.cbxCompatibility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCompatibility.FormattingEnabled = true;
			this.cbxCompatibility.Location = new System.Drawing.Point(6, 19);
			this.cbxCompatibility.Name = "cbxCompatibility";
			this.cbxCompatibility.Size = new System.Drawing.Size(348, 21);
			this.cbxCompatibility.TabIndex = 86;
			// 
			// frmSectionVersion
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.butCancel;
			this.ClientSize = new System.Drawing.Size(376, 100);
			this.Controls.Add(this.grpSection);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSectionVersion";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Section Version Compatibility";
			this.grpSection.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// If SetVersion fails, the exception carries sError and the form is not closed.
		/// </summary>
		private void butOK_Click(object sender, EventArgs e)
		{
			bool bOk;
			string sError;

			bOk = m_section.SetVersion ( m_security, 
																							m_section.rsSection.fldAPPSYSTNAME.Value,
																							m_section.rsSection.fldSECTFULLPATH.Value,
																							( CompatibilityLevelE ) cbxCompatibility.SelectedIndex,
																							out sError );

			if ( ! bOk )
			{
				throw new Exception ( "Cannot change the version: " + sError );
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

	}
}
