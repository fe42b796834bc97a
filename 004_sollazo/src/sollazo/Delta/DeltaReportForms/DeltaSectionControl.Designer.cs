using System.Windows.Forms;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    public class DeltaSectionControl : DeltaReportBaseControl
    {
        private System.ComponentModel.IContainer components = null;
        
        private GroupBox grpDeltaSection;
        private FldTextBox fldFATHERSECT;
        private FldLabel lblFATHERSECT;
        private FldLabel fldLabel1;
        private FldLabel lblSECTCREATION;
        private FldTextBox fldSECTFULLNAME;
        private FldLabel lblSECTFULLNAME;
        private FldTextBox fldSECTNAME;
        private FldLabel lblSECTNAME;
        private FldTextBox fldSECTFULLPATH;
        private FldLabel lblSECTFULLPATH;
        private FldTextBox fldTextBox2;
        private FldTextBox fldTextBox1;
        private FldLinkLabel fldLinkLabelSECTDESC;
        private DalteRia.DalteRiaField dalteRiaFieldSECTDESC;
        private FldLabel fldLabelSysAppSystName;
        private FldTextBox fldTextBoxSysAppSystNameCase;

        public DeltaSectionControl(ControlTextTranslator translator) 
            : base(translator)
        {
            InitializeComponent();
        }

        protected override Control GetKeyField()
        {
            return fldSECTFULLPATH;
        }

        private void fldLinkLabelSECTDESC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RaiseTextComparisonEvent(dalteRiaFieldSECTDESC.FieldDef);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDeltaSection = new System.Windows.Forms.GroupBox();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLinkLabelSECTDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.dalteRiaFieldSECTDESC = new DalteRia.DalteRiaField();
            this.fldTextBox2 = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBox1 = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldFATHERSECT = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblFATHERSECT = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabel1 = new DalteRia.Toolkit.Window.FldLabel();
            this.lblSECTCREATION = new DalteRia.Toolkit.Window.FldLabel();
            this.fldSECTFULLNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblSECTFULLNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldSECTNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblSECTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldSECTFULLPATH = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblSECTFULLPATH = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaSection.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaSection
            // 
            this.grpDeltaSection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaSection.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaSection.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaSection.Controls.Add(this.fldLinkLabelSECTDESC);
            this.grpDeltaSection.Controls.Add(this.dalteRiaFieldSECTDESC);
            this.grpDeltaSection.Controls.Add(this.fldTextBox2);
            this.grpDeltaSection.Controls.Add(this.fldTextBox1);
            this.grpDeltaSection.Controls.Add(this.fldFATHERSECT);
            this.grpDeltaSection.Controls.Add(this.lblFATHERSECT);
            this.grpDeltaSection.Controls.Add(this.fldLabel1);
            this.grpDeltaSection.Controls.Add(this.lblSECTCREATION);
            this.grpDeltaSection.Controls.Add(this.fldSECTFULLNAME);
            this.grpDeltaSection.Controls.Add(this.lblSECTFULLNAME);
            this.grpDeltaSection.Controls.Add(this.fldSECTNAME);
            this.grpDeltaSection.Controls.Add(this.lblSECTNAME);
            this.grpDeltaSection.Controls.Add(this.fldSECTFULLPATH);
            this.grpDeltaSection.Controls.Add(this.lblSECTFULLPATH);
            this.grpDeltaSection.Location = new System.Drawing.Point(20, 16);
            this.grpDeltaSection.Name = "grpDeltaSection";
            this.grpDeltaSection.Size = new System.Drawing.Size(422, 326);
            this.grpDeltaSection.TabIndex = 4;
            this.grpDeltaSection.TabStop = false;
            this.grpDeltaSection.Text = "DeltaSection";
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 55;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(91, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(203, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 54;
            // 
            // fldLinkLabelSECTDESC
            // 
            this.fldLinkLabelSECTDESC.BindVisible = true;
            this.fldLinkLabelSECTDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTDESC");
            this.fldLinkLabelSECTDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.fldLinkLabelSECTDESC.Location = new System.Drawing.Point(12, 218);
            this.fldLinkLabelSECTDESC.Name = "fldLinkLabelSECTDESC";
            this.fldLinkLabelSECTDESC.Size = new System.Drawing.Size(73, 23);
            this.fldLinkLabelSECTDESC.TabIndex = 20;
            this.fldLinkLabelSECTDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelSECTDESC_LinkClicked);
            // 
            // dalteRiaFieldSECTDESC
            // 
            this.dalteRiaFieldSECTDESC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldSECTDESC.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldSECTDESC.DropDownWidth = 310;
            this.dalteRiaFieldSECTDESC.FieldName = "SECTDESC";
            this.dalteRiaFieldSECTDESC.Location = new System.Drawing.Point(91, 218);
            this.dalteRiaFieldSECTDESC.Multiline = true;
            this.dalteRiaFieldSECTDESC.Name = "dalteRiaFieldSECTDESC";
            this.dalteRiaFieldSECTDESC.RowsetName = "DELTASECTION";
            this.dalteRiaFieldSECTDESC.Size = new System.Drawing.Size(310, 90);
            this.dalteRiaFieldSECTDESC.TabIndex = 19;
            // 
            // fldTextBox2
            // 
            this.fldTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBox2.BindReadOnly = true;
            this.fldTextBox2.BindVisible = true;
            this.fldTextBox2.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "LASTMODIFDATE");
            this.fldTextBox2.Location = new System.Drawing.Point(91, 162);
            this.fldTextBox2.Name = "fldTextBox2";
            this.fldTextBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTextBox2.Size = new System.Drawing.Size(203, 20);
            this.fldTextBox2.TabIndex = 18;
            // 
            // fldTextBox1
            // 
            this.fldTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBox1.BindReadOnly = true;
            this.fldTextBox1.BindVisible = true;
            this.fldTextBox1.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTCREATION");
            this.fldTextBox1.Location = new System.Drawing.Point(91, 134);
            this.fldTextBox1.Name = "fldTextBox1";
            this.fldTextBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTextBox1.Size = new System.Drawing.Size(203, 20);
            this.fldTextBox1.TabIndex = 17;
            // 
            // fldFATHERSECT
            // 
            this.fldFATHERSECT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFATHERSECT.BindReadOnly = true;
            this.fldFATHERSECT.BindVisible = true;
            this.fldFATHERSECT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "FATHERSECT");
            this.fldFATHERSECT.Location = new System.Drawing.Point(91, 190);
            this.fldFATHERSECT.Name = "fldFATHERSECT";
            this.fldFATHERSECT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldFATHERSECT.Size = new System.Drawing.Size(203, 20);
            this.fldFATHERSECT.TabIndex = 14;
            // 
            // lblFATHERSECT
            // 
            this.lblFATHERSECT.BindVisible = true;
            this.lblFATHERSECT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "FATHERSECT");
            this.lblFATHERSECT.Location = new System.Drawing.Point(12, 194);
            this.lblFATHERSECT.Name = "lblFATHERSECT";
            this.lblFATHERSECT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFATHERSECT.Size = new System.Drawing.Size(67, 22);
            this.lblFATHERSECT.TabIndex = 13;
            // 
            // fldLabel1
            // 
            this.fldLabel1.BindVisible = true;
            this.fldLabel1.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "LASTMODIFDATE");
            this.fldLabel1.Location = new System.Drawing.Point(12, 165);
            this.fldLabel1.Name = "fldLabel1";
            this.fldLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabel1.Size = new System.Drawing.Size(67, 22);
            this.fldLabel1.TabIndex = 11;
            // 
            // lblSECTCREATION
            // 
            this.lblSECTCREATION.BindVisible = true;
            this.lblSECTCREATION.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTCREATION");
            this.lblSECTCREATION.Location = new System.Drawing.Point(12, 137);
            this.lblSECTCREATION.Name = "lblSECTCREATION";
            this.lblSECTCREATION.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSECTCREATION.Size = new System.Drawing.Size(67, 22);
            this.lblSECTCREATION.TabIndex = 9;
            // 
            // fldSECTFULLNAME
            // 
            this.fldSECTFULLNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSECTFULLNAME.BindReadOnly = true;
            this.fldSECTFULLNAME.BindVisible = true;
            this.fldSECTFULLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLNAME");
            this.fldSECTFULLNAME.Location = new System.Drawing.Point(91, 106);
            this.fldSECTFULLNAME.Name = "fldSECTFULLNAME";
            this.fldSECTFULLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldSECTFULLNAME.Size = new System.Drawing.Size(310, 20);
            this.fldSECTFULLNAME.TabIndex = 8;
            // 
            // lblSECTFULLNAME
            // 
            this.lblSECTFULLNAME.BindVisible = true;
            this.lblSECTFULLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLNAME");
            this.lblSECTFULLNAME.Location = new System.Drawing.Point(12, 110);
            this.lblSECTFULLNAME.Name = "lblSECTFULLNAME";
            this.lblSECTFULLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSECTFULLNAME.Size = new System.Drawing.Size(67, 22);
            this.lblSECTFULLNAME.TabIndex = 7;
            // 
            // fldSECTNAME
            // 
            this.fldSECTNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSECTNAME.BindReadOnly = true;
            this.fldSECTNAME.BindVisible = true;
            this.fldSECTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTNAME");
            this.fldSECTNAME.Location = new System.Drawing.Point(91, 78);
            this.fldSECTNAME.Name = "fldSECTNAME";
            this.fldSECTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldSECTNAME.Size = new System.Drawing.Size(203, 20);
            this.fldSECTNAME.TabIndex = 6;
            // 
            // lblSECTNAME
            // 
            this.lblSECTNAME.BindVisible = true;
            this.lblSECTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTNAME");
            this.lblSECTNAME.Location = new System.Drawing.Point(12, 82);
            this.lblSECTNAME.Name = "lblSECTNAME";
            this.lblSECTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSECTNAME.Size = new System.Drawing.Size(67, 22);
            this.lblSECTNAME.TabIndex = 5;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSECTFULLPATH.BindReadOnly = true;
            this.fldSECTFULLPATH.BindVisible = true;
            this.fldSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(91, 50);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(203, 20);
            this.fldSECTFULLPATH.TabIndex = 4;
            // 
            // lblSECTFULLPATH
            // 
            this.lblSECTFULLPATH.BindVisible = true;
            this.lblSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.lblSECTFULLPATH.Location = new System.Drawing.Point(12, 54);
            this.lblSECTFULLPATH.Name = "lblSECTFULLPATH";
            this.lblSECTFULLPATH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSECTFULLPATH.Size = new System.Drawing.Size(67, 22);
            this.lblSECTFULLPATH.TabIndex = 3;
            // 
            // DeltaSectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaSection);
            this.MinimumSize = new System.Drawing.Size(460, 366);
            this.Name = "DeltaSectionControl";
            this.Size = new System.Drawing.Size(460, 366);
            this.grpDeltaSection.ResumeLayout(false);
            this.grpDeltaSection.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
