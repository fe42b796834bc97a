namespace sollazo.Delta.DeltaReportForms {
    using System.Windows.Forms;
	using DalteRia.Toolkit;

	public class DeltaHtmlFileLstControl : DeltaReportBaseControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grpDeltaHTMLFileLst;
		private DalteRia.Toolkit.Window.FldTextBox fldASSIGNTYPE;
		private DalteRia.Toolkit.Window.FldLabel lblASSIGNTYPE;
		private DalteRia.Toolkit.Window.FldTextBox fldFLDNAME;
		private DalteRia.Toolkit.Window.FldLabel lblFLDNAME;
		private DalteRia.Toolkit.Window.FldTextBox fldGRPNAME;
		private DalteRia.Toolkit.Window.FldLabel lblGRPNAME;
		private DalteRia.Toolkit.Window.FldTextBox fldHTMLCTLNAME;
		private DalteRia.Toolkit.Window.FldLabel lblHTMLCTLNAME;
		private DalteRia.Toolkit.Window.FldTextBox fldHTMLFORMNAME;
		private DalteRia.Toolkit.Window.FldLabel lblHTMLFORMNAME;
		private DalteRia.Toolkit.Window.FldTextBox fldTextBoxModuleModNameCase;
		private DalteRia.Toolkit.Window.FldLabel fldLabelModuleModNameCase;
		private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
		private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
		private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
		private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
		private DalteRia.Toolkit.Window.FldTextBox fldHTMLFILENAMEUC;
		private DalteRia.Toolkit.Window.FldLabel lblHTMLFILENAME;

		public DeltaHtmlFileLstControl(DalteRia.Toolkit.Window.ControlTextTranslator translator)
            : base(translator)
		{
			// Required for Windows.Forms Class Composition Designer support
			this.InitializeComponent();
		}

        protected override Control GetKeyField()
        {
            return this.fldHTMLCTLNAME;
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpDeltaHTMLFileLst = new System.Windows.Forms.GroupBox();
			this.fldASSIGNTYPE = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblASSIGNTYPE = new DalteRia.Toolkit.Window.FldLabel();
			this.fldFLDNAME = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblFLDNAME = new DalteRia.Toolkit.Window.FldLabel();
			this.fldGRPNAME = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblGRPNAME = new DalteRia.Toolkit.Window.FldLabel();
			this.fldHTMLCTLNAME = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblHTMLCTLNAME = new DalteRia.Toolkit.Window.FldLabel();
			this.fldHTMLFORMNAME = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblHTMLFORMNAME = new DalteRia.Toolkit.Window.FldLabel();
			this.fldTextBoxModuleModNameCase = new DalteRia.Toolkit.Window.FldTextBox();
			this.fldLabelModuleModNameCase = new DalteRia.Toolkit.Window.FldLabel();
			this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
			this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
			this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
			this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
			this.fldHTMLFILENAMEUC = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblHTMLFILENAME = new DalteRia.Toolkit.Window.FldLabel();
			this.grpDeltaHTMLFileLst.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpDeltaHTMLFileLst
			// 
			this.grpDeltaHTMLFileLst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpDeltaHTMLFileLst.Controls.Add(this.fldHTMLFILENAMEUC);
			this.grpDeltaHTMLFileLst.Controls.Add(this.lblHTMLFILENAME);
			this.grpDeltaHTMLFileLst.Controls.Add(this.fldTextBoxModuleModNameCase);
			this.grpDeltaHTMLFileLst.Controls.Add(this.fldLabelModuleModNameCase);
			this.grpDeltaHTMLFileLst.Controls.Add(this.fldLabelSectionSectFullPath);
			this.grpDeltaHTMLFileLst.Controls.Add(this.fldLabelSysAppSystName);
			this.grpDeltaHTMLFileLst.Controls.Add(this.fldTextBoxSectionSectFullPath);
			this.grpDeltaHTMLFileLst.Controls.Add(this.fldTextBoxSysAppSystNameCase);
			this.grpDeltaHTMLFileLst.Controls.Add(this.fldASSIGNTYPE);
			this.grpDeltaHTMLFileLst.Controls.Add(this.lblASSIGNTYPE);
			this.grpDeltaHTMLFileLst.Controls.Add(this.fldFLDNAME);
			this.grpDeltaHTMLFileLst.Controls.Add(this.lblFLDNAME);
			this.grpDeltaHTMLFileLst.Controls.Add(this.fldGRPNAME);
			this.grpDeltaHTMLFileLst.Controls.Add(this.lblGRPNAME);
			this.grpDeltaHTMLFileLst.Controls.Add(this.fldHTMLCTLNAME);
			this.grpDeltaHTMLFileLst.Controls.Add(this.lblHTMLCTLNAME);
			this.grpDeltaHTMLFileLst.Controls.Add(this.fldHTMLFORMNAME);
			this.grpDeltaHTMLFileLst.Controls.Add(this.lblHTMLFORMNAME);
			this.grpDeltaHTMLFileLst.Location = new System.Drawing.Point(16, 15);
			this.grpDeltaHTMLFileLst.Name = "grpDeltaHTMLFileLst";
			this.grpDeltaHTMLFileLst.Size = new System.Drawing.Size(471, 280);
			this.grpDeltaHTMLFileLst.TabIndex = 3;
			this.grpDeltaHTMLFileLst.TabStop = false;
			this.grpDeltaHTMLFileLst.Text = "DeltaHTMLFileLst";
			// 
			// fldASSIGNTYPE
			// 
			this.fldASSIGNTYPE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldASSIGNTYPE.BindReadOnly = true;
			this.fldASSIGNTYPE.BindVisible = true;
			this.fldASSIGNTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAHTMLFILELST", "ASSIGNTYPE");
			this.fldASSIGNTYPE.Location = new System.Drawing.Point(127, 246);
			this.fldASSIGNTYPE.Name = "fldASSIGNTYPE";
			this.fldASSIGNTYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldASSIGNTYPE.Size = new System.Drawing.Size(165, 20);
			this.fldASSIGNTYPE.TabIndex = 12;
			// 
			// lblASSIGNTYPE
			// 
			this.lblASSIGNTYPE.BindVisible = true;
			this.lblASSIGNTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAHTMLFILELST", "ASSIGNTYPE");
			this.lblASSIGNTYPE.Location = new System.Drawing.Point(12, 249);
			this.lblASSIGNTYPE.Name = "lblASSIGNTYPE";
			this.lblASSIGNTYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblASSIGNTYPE.Size = new System.Drawing.Size(100, 22);
			this.lblASSIGNTYPE.TabIndex = 11;
			// 
			// fldFLDNAME
			// 
			this.fldFLDNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldFLDNAME.BindReadOnly = true;
			this.fldFLDNAME.BindVisible = true;
			this.fldFLDNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAHTMLFILELST", "FLDNAME");
			this.fldFLDNAME.Location = new System.Drawing.Point(127, 218);
			this.fldFLDNAME.Name = "fldFLDNAME";
			this.fldFLDNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldFLDNAME.Size = new System.Drawing.Size(165, 20);
			this.fldFLDNAME.TabIndex = 10;
			// 
			// lblFLDNAME
			// 
			this.lblFLDNAME.BindVisible = true;
			this.lblFLDNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAHTMLFILELST", "FLDNAME");
			this.lblFLDNAME.Location = new System.Drawing.Point(12, 221);
			this.lblFLDNAME.Name = "lblFLDNAME";
			this.lblFLDNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblFLDNAME.Size = new System.Drawing.Size(100, 22);
			this.lblFLDNAME.TabIndex = 9;
			// 
			// fldGRPNAME
			// 
			this.fldGRPNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldGRPNAME.BindReadOnly = true;
			this.fldGRPNAME.BindVisible = true;
			this.fldGRPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAHTMLFILELST", "GRPNAME");
			this.fldGRPNAME.Location = new System.Drawing.Point(127, 190);
			this.fldGRPNAME.Name = "fldROWSETNAME";
			this.fldGRPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldGRPNAME.Size = new System.Drawing.Size(165, 20);
			this.fldGRPNAME.TabIndex = 8;
			// 
			// lblGRPNAME
			// 
			this.lblGRPNAME.BindVisible = true;
			this.lblGRPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAHTMLFILELST", "GRPNAME");
			this.lblGRPNAME.Location = new System.Drawing.Point(12, 193);
			this.lblGRPNAME.Name = "lblGRPNAME";
			this.lblGRPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblGRPNAME.Size = new System.Drawing.Size(100, 22);
			this.lblGRPNAME.TabIndex = 7;
			// 
			// fldHTMLCTLNAME
			// 
			this.fldHTMLCTLNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldHTMLCTLNAME.BindReadOnly = true;
			this.fldHTMLCTLNAME.BindVisible = true;
			this.fldHTMLCTLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAHTMLFILELST", "HTMLCTLNAME");
			this.fldHTMLCTLNAME.Location = new System.Drawing.Point(127, 162);
			this.fldHTMLCTLNAME.Name = "fldHTMLCTLNAME";
			this.fldHTMLCTLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldHTMLCTLNAME.Size = new System.Drawing.Size(330, 20);
			this.fldHTMLCTLNAME.TabIndex = 6;
			// 
			// lblHTMLCTLNAME
			// 
			this.lblHTMLCTLNAME.BindVisible = true;
			this.lblHTMLCTLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAHTMLFILELST", "HTMLCTLNAME");
			this.lblHTMLCTLNAME.Location = new System.Drawing.Point(12, 165);
			this.lblHTMLCTLNAME.Name = "lblHTMLCTLNAME";
			this.lblHTMLCTLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblHTMLCTLNAME.Size = new System.Drawing.Size(100, 22);
			this.lblHTMLCTLNAME.TabIndex = 5;
			// 
			// fldHTMLFORMNAME
			// 
			this.fldHTMLFORMNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldHTMLFORMNAME.BindReadOnly = true;
			this.fldHTMLFORMNAME.BindVisible = true;
			this.fldHTMLFORMNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAHTMLFILELST", "HTMLFORMNAME");
			this.fldHTMLFORMNAME.Location = new System.Drawing.Point(127, 134);
			this.fldHTMLFORMNAME.Name = "fldHTMLFORMNAME";
			this.fldHTMLFORMNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldHTMLFORMNAME.Size = new System.Drawing.Size(330, 20);
			this.fldHTMLFORMNAME.TabIndex = 4;
			// 
			// lblHTMLFORMNAME
			// 
			this.lblHTMLFORMNAME.BindVisible = true;
			this.lblHTMLFORMNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAHTMLFILELST", "HTMLFORMNAME");
			this.lblHTMLFORMNAME.Location = new System.Drawing.Point(12, 137);
			this.lblHTMLFORMNAME.Name = "lblHTMLFORMNAME";
			this.lblHTMLFORMNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblHTMLFORMNAME.Size = new System.Drawing.Size(100, 22);
			this.lblHTMLFORMNAME.TabIndex = 3;
			// 
			// fldTextBoxModuleModNameCase
			// 
			this.fldTextBoxModuleModNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldTextBoxModuleModNameCase.BindReadOnly = true;
			this.fldTextBoxModuleModNameCase.BindVisible = true;
			this.fldTextBoxModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
			this.fldTextBoxModuleModNameCase.Location = new System.Drawing.Point(127, 78);
			this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
			this.fldTextBoxModuleModNameCase.Size = new System.Drawing.Size(165, 20);
			this.fldTextBoxModuleModNameCase.TabIndex = 62;
			// 
			// fldLabelModuleModNameCase
			// 
			this.fldLabelModuleModNameCase.BindVisible = true;
			this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
			this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(12, 81);
			this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
			this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(67, 22);
			this.fldLabelModuleModNameCase.TabIndex = 61;
			// 
			// fldLabelSectionSectFullPath
			// 
			this.fldLabelSectionSectFullPath.BindVisible = true;
			this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
			this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
			this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
			this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
			this.fldLabelSectionSectFullPath.TabIndex = 60;
			// 
			// fldLabelSysAppSystName
			// 
			this.fldLabelSysAppSystName.BindVisible = true;
			this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
			this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
			this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
			this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
			this.fldLabelSysAppSystName.TabIndex = 59;
			// 
			// fldTextBoxSectionSectFullPath
			// 
			this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
			this.fldTextBoxSectionSectFullPath.BindVisible = true;
			this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
			this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(127, 50);
			this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
			this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(165, 20);
			this.fldTextBoxSectionSectFullPath.TabIndex = 58;
			// 
			// fldTextBoxSysAppSystNameCase
			// 
			this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
			this.fldTextBoxSysAppSystNameCase.BindVisible = true;
			this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
			this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(127, 22);
			this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
			this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(165, 20);
			this.fldTextBoxSysAppSystNameCase.TabIndex = 57;
			// 
			// fldHTMLFILENAMEUC
			// 
			this.fldHTMLFILENAMEUC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fldHTMLFILENAMEUC.BindReadOnly = true;
			this.fldHTMLFILENAMEUC.BindVisible = true;
			this.fldHTMLFILENAMEUC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAHTMLFILE", "HTMLFILENAMEUC");
			this.fldHTMLFILENAMEUC.Location = new System.Drawing.Point(127, 106);
			this.fldHTMLFILENAMEUC.Name = "fldHTMLFILENAMEUC";
			this.fldHTMLFILENAMEUC.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldHTMLFILENAMEUC.Size = new System.Drawing.Size(330, 20);
			this.fldHTMLFILENAMEUC.TabIndex = 64;
			// 
			// lblHTMLFILENAME
			// 
			this.lblHTMLFILENAME.BindVisible = true;
			this.lblHTMLFILENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAHTMLFILE", "HTMLFILENAME");
			this.lblHTMLFILENAME.Location = new System.Drawing.Point(12, 109);
			this.lblHTMLFILENAME.Name = "lblHTMLFILENAME";
			this.lblHTMLFILENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblHTMLFILENAME.Size = new System.Drawing.Size(89, 22);
			this.lblHTMLFILENAME.TabIndex = 63;
			// 
			// DeltaHtmlFileLstControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpDeltaHTMLFileLst);
			this.MinimumSize = new System.Drawing.Size(500, 314);
			this.Name = "DeltaHtmlFileLstControl";
			this.Size = new System.Drawing.Size(500, 314);
			this.grpDeltaHTMLFileLst.ResumeLayout(false);
			this.grpDeltaHTMLFileLst.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
