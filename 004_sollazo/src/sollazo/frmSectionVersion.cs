/*
 * Dialog that shows and changes the version compatibility level of one repository section. The
 * constructor translates the form, puts the section path into the group title, fills the combo
 * with the translated comma-separated level names and selects the section's current level. OK
 * writes the chosen level back through RepSection.SetVersion.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit.Window;
using sdProtec;

namespace sollazo
{
	public class frmSectionVersion : System.Windows.Forms.Form
	{
		#region Attribut

        private ComboBox cbxCompatibility;
        private Security m_security;
        private RepSection m_section;
        protected System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.GroupBox grpSection;
		
		#endregion Attribut


		#region Construction	

		public frmSectionVersion(ControlTextTranslator translator, Security security, RepSection section)
		{
            m_security = security;
            m_section = section;
            // Required by Windows Form Designer
            InitializeComponent();
            translator.TranslateControl(this);
            grpSection.Text = String.Format(grpSection.Text, section.rsSection.fldSECTFULLPATH.Value);

            // The combo index is cast to and from CompatibilityLevelE, so the translated text must
            // list the levels in the enum's numeric order.
            cbxCompatibility.Items.AddRange(translator.GetItemText("cbxCompatibility", "Items").Split(','));            
            cbxCompatibility.SelectedIndex = (int)m_security.GetSectionCompatbility(section.rsSection.fldAPPSYSTNAME.Value, section.rsSection.fldSECTFULLPATH.Value );
        }

        #endregion Construction	

        #region WindowEvents

        private void butOK_Click(object sender, System.EventArgs e)
        {
            
            string           strErrMsg;

            // Change sectionversion
            bool bOk = m_section.SetVersion(m_security, m_section.rsSection.fldAPPSYSTNAME.Value, m_section.rsSection.fldSECTFULLPATH.Value, (CompatibilityLevelE)cbxCompatibility.SelectedIndex, out strErrMsg);
            // A failed change throws instead of closing, so the dialog result stays unset.
            if (!bOk)
                throw new Exception("Cannot change the version: " + strErrMsg);
            DialogResult = DialogResult.OK ;
            Close();

        }

        #endregion WindowEvents

        #region Windows.Designer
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
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(288, 68);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(80, 24);
            this.butCancel.TabIndex = 6;
            this.butCancel.Text = "Cancel";
            // 
            // butOK
            // 
            this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butOK.Location = new System.Drawing.Point(200, 68);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(80, 24);
            this.butOK.TabIndex = 5;
            this.butOK.Text = "OK";
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // grpSection
            // 
            this.grpSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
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
		#endregion Windows.Designer
	}
}
