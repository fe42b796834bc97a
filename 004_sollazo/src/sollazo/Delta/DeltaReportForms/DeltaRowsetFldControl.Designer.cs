namespace sollazo.Delta.DeltaReportForms
{
	partial class DeltaRowsetFldControl : DeltaReportBaseControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("[DELTAGRPFLD.ATTRSVAL]");
            this.grpDeltaGrpFld = new System.Windows.Forms.GroupBox();
            this.fldLabelQUSTATE = new DalteRia.Toolkit.Window.FldLabel();
            this.dalteRiaField1 = new DalteRia.DalteRiaField();
            this.fldTextBoxModuleModNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLabelModuleModNameCase = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldAttrsListView1 = new sollazo.Delta.DeltaReportForms.FldAttrsListView();
            this.lblATTRSVAL = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCDNCMD = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCDNCMD = new DalteRia.Toolkit.Window.FldLabel();
            this.fldOUTMASK = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblOUTMASK = new DalteRia.Toolkit.Window.FldLabel();
            this.fldINPMASK = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblINPMASK = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLISTSQLNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblLISTSQLNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldSQLNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblSQLNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldPROPNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblPROPNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTABLENAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblTABLENAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldQUNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblQUNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldQUINDEX = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblQUINDEX = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaGrpFld.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaGrpFld
            // 
            this.grpDeltaGrpFld.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaGrpFld.Controls.Add(this.fldLabelQUSTATE);
            this.grpDeltaGrpFld.Controls.Add(this.dalteRiaField1);
            this.grpDeltaGrpFld.Controls.Add(this.fldTextBoxModuleModNameCase);
            this.grpDeltaGrpFld.Controls.Add(this.fldLabelModuleModNameCase);
            this.grpDeltaGrpFld.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaGrpFld.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaGrpFld.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaGrpFld.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaGrpFld.Controls.Add(this.fldAttrsListView1);
            this.grpDeltaGrpFld.Controls.Add(this.lblATTRSVAL);
            this.grpDeltaGrpFld.Controls.Add(this.fldCDNCMD);
            this.grpDeltaGrpFld.Controls.Add(this.lblCDNCMD);
            this.grpDeltaGrpFld.Controls.Add(this.fldOUTMASK);
            this.grpDeltaGrpFld.Controls.Add(this.lblOUTMASK);
            this.grpDeltaGrpFld.Controls.Add(this.fldINPMASK);
            this.grpDeltaGrpFld.Controls.Add(this.lblINPMASK);
            this.grpDeltaGrpFld.Controls.Add(this.fldLISTSQLNAME);
            this.grpDeltaGrpFld.Controls.Add(this.lblLISTSQLNAME);
            this.grpDeltaGrpFld.Controls.Add(this.fldSQLNAME);
            this.grpDeltaGrpFld.Controls.Add(this.lblSQLNAME);
            this.grpDeltaGrpFld.Controls.Add(this.fldPROPNAME);
            this.grpDeltaGrpFld.Controls.Add(this.lblPROPNAME);
            this.grpDeltaGrpFld.Controls.Add(this.fldTABLENAME);
            this.grpDeltaGrpFld.Controls.Add(this.lblTABLENAME);
            this.grpDeltaGrpFld.Controls.Add(this.fldQUNAME);
            this.grpDeltaGrpFld.Controls.Add(this.lblQUNAME);
            this.grpDeltaGrpFld.Controls.Add(this.fldQUINDEX);
            this.grpDeltaGrpFld.Controls.Add(this.lblQUINDEX);
            this.grpDeltaGrpFld.Location = new System.Drawing.Point(14, 13);
            this.grpDeltaGrpFld.Name = "grpDeltaGrpFld";
            this.grpDeltaGrpFld.Size = new System.Drawing.Size(472, 634);
            this.grpDeltaGrpFld.TabIndex = 3;
            this.grpDeltaGrpFld.TabStop = false;
            this.grpDeltaGrpFld.Text = "DeltaGrpFld";
            // 
            // fldLabelQUSTATE
            // 
            this.fldLabelQUSTATE.BindVisible = true;
            this.fldLabelQUSTATE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "QUSTATE");
            this.fldLabelQUSTATE.Location = new System.Drawing.Point(12, 192);
            this.fldLabelQUSTATE.Name = "fldLabelQUSTATE";
            this.fldLabelQUSTATE.Size = new System.Drawing.Size(53, 16);
            this.fldLabelQUSTATE.TabIndex = 61;
            // 
            // dalteRiaField1
            // 
            this.dalteRiaField1.BackColor = System.Drawing.Color.Transparent;
            this.dalteRiaField1.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.dalteRiaField1.DropDownWidth = 267;
            this.dalteRiaField1.FieldName = "QUSTATE";
            this.dalteRiaField1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.dalteRiaField1.Location = new System.Drawing.Point(14, 211);
            this.dalteRiaField1.Name = "dalteRiaField1";
            this.dalteRiaField1.RowsetName = "DeltaGrpFld";
            this.dalteRiaField1.Size = new System.Drawing.Size(454, 161);
            this.dalteRiaField1.TabIndex = 17;
            // 
            // fldTextBoxModuleModNameCase
            // 
            this.fldTextBoxModuleModNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxModuleModNameCase.BindReadOnly = true;
            this.fldTextBoxModuleModNameCase.BindVisible = true;
            this.fldTextBoxModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldTextBoxModuleModNameCase.Location = new System.Drawing.Point(156, 78);
            this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
            this.fldTextBoxModuleModNameCase.Size = new System.Drawing.Size(161, 20);
            this.fldTextBoxModuleModNameCase.TabIndex = 60;
            // 
            // fldLabelModuleModNameCase
            // 
            this.fldLabelModuleModNameCase.BindVisible = true;
            this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(12, 81);
            this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
            this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(67, 22);
            this.fldLabelModuleModNameCase.TabIndex = 59;
            // 
            // fldLabelSectionSectFullPath
            // 
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 58;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 57;
            // 
            // fldTextBoxSectionSectFullPath
            // 
            this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(156, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(161, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 56;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(156, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(161, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 55;
            // 
            // fldAttrsListView1
            // 
            this.fldAttrsListView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAttrsListView1.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "ATTRSVAL");
            this.fldAttrsListView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.fldAttrsListView1.Location = new System.Drawing.Point(156, 546);
            this.fldAttrsListView1.Name = "fldAttrsListView1";
            this.fldAttrsListView1.Size = new System.Drawing.Size(304, 71);
            this.fldAttrsListView1.TabIndex = 27;
            this.fldAttrsListView1.UseCompatibleStateImageBehavior = false;
            this.fldAttrsListView1.View = System.Windows.Forms.View.Details;
            // 
            // lblATTRSVAL
            // 
            this.lblATTRSVAL.BindVisible = true;
            this.lblATTRSVAL.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "ATTRSVAL");
            this.lblATTRSVAL.Location = new System.Drawing.Point(12, 549);
            this.lblATTRSVAL.Name = "lblATTRSVAL";
            this.lblATTRSVAL.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblATTRSVAL.Size = new System.Drawing.Size(128, 22);
            this.lblATTRSVAL.TabIndex = 25;
            // 
            // fldCDNCMD
            // 
            this.fldCDNCMD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldCDNCMD.BindReadOnly = true;
            this.fldCDNCMD.BindVisible = true;
            this.fldCDNCMD.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "CDNCMD");
            this.fldCDNCMD.Location = new System.Drawing.Point(156, 518);
            this.fldCDNCMD.Name = "fldCDNCMD";
            this.fldCDNCMD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCDNCMD.Size = new System.Drawing.Size(304, 20);
            this.fldCDNCMD.TabIndex = 24;
            // 
            // lblCDNCMD
            // 
            this.lblCDNCMD.BindVisible = true;
            this.lblCDNCMD.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "CDNCMD");
            this.lblCDNCMD.Location = new System.Drawing.Point(12, 521);
            this.lblCDNCMD.Name = "lblCDNCMD";
            this.lblCDNCMD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCDNCMD.Size = new System.Drawing.Size(128, 22);
            this.lblCDNCMD.TabIndex = 23;
            // 
            // fldOUTMASK
            // 
            this.fldOUTMASK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldOUTMASK.BindReadOnly = true;
            this.fldOUTMASK.BindVisible = true;
            this.fldOUTMASK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "OUTMASK");
            this.fldOUTMASK.Location = new System.Drawing.Point(156, 490);
            this.fldOUTMASK.Name = "fldOUTMASK";
            this.fldOUTMASK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldOUTMASK.Size = new System.Drawing.Size(304, 20);
            this.fldOUTMASK.TabIndex = 22;
            // 
            // lblOUTMASK
            // 
            this.lblOUTMASK.BindVisible = true;
            this.lblOUTMASK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "OUTMASK");
            this.lblOUTMASK.Location = new System.Drawing.Point(12, 493);
            this.lblOUTMASK.Name = "lblOUTMASK";
            this.lblOUTMASK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOUTMASK.Size = new System.Drawing.Size(128, 22);
            this.lblOUTMASK.TabIndex = 21;
            // 
            // fldINPMASK
            // 
            this.fldINPMASK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldINPMASK.BindReadOnly = true;
            this.fldINPMASK.BindVisible = true;
            this.fldINPMASK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "INPMASK");
            this.fldINPMASK.Location = new System.Drawing.Point(156, 462);
            this.fldINPMASK.Name = "fldINPMASK";
            this.fldINPMASK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldINPMASK.Size = new System.Drawing.Size(304, 20);
            this.fldINPMASK.TabIndex = 20;
            // 
            // lblINPMASK
            // 
            this.lblINPMASK.BindVisible = true;
            this.lblINPMASK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "INPMASK");
            this.lblINPMASK.Location = new System.Drawing.Point(12, 465);
            this.lblINPMASK.Name = "lblINPMASK";
            this.lblINPMASK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblINPMASK.Size = new System.Drawing.Size(128, 22);
            this.lblINPMASK.TabIndex = 19;
            // 
            // fldLISTSQLNAME
            // 
            this.fldLISTSQLNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldLISTSQLNAME.BindReadOnly = true;
            this.fldLISTSQLNAME.BindVisible = true;
            this.fldLISTSQLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "LISTSQLNAME");
            this.fldLISTSQLNAME.Location = new System.Drawing.Point(156, 434);
            this.fldLISTSQLNAME.Name = "fldLISTSQLNAME";
            this.fldLISTSQLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLISTSQLNAME.Size = new System.Drawing.Size(304, 20);
            this.fldLISTSQLNAME.TabIndex = 18;
            // 
            // lblLISTSQLNAME
            // 
            this.lblLISTSQLNAME.BindVisible = true;
            this.lblLISTSQLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "LISTSQLNAME");
            this.lblLISTSQLNAME.Location = new System.Drawing.Point(12, 437);
            this.lblLISTSQLNAME.Name = "lblLISTSQLNAME";
            this.lblLISTSQLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLISTSQLNAME.Size = new System.Drawing.Size(138, 22);
            this.lblLISTSQLNAME.TabIndex = 17;
            // 
            // fldSQLNAME
            // 
            this.fldSQLNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSQLNAME.BindReadOnly = true;
            this.fldSQLNAME.BindVisible = true;
            this.fldSQLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "SQLNAME");
            this.fldSQLNAME.Location = new System.Drawing.Point(156, 406);
            this.fldSQLNAME.Name = "fldSQLNAME";
            this.fldSQLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldSQLNAME.Size = new System.Drawing.Size(304, 20);
            this.fldSQLNAME.TabIndex = 16;
            // 
            // lblSQLNAME
            // 
            this.lblSQLNAME.BindVisible = true;
            this.lblSQLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "SQLNAME");
            this.lblSQLNAME.Location = new System.Drawing.Point(12, 409);
            this.lblSQLNAME.Name = "lblSQLNAME";
            this.lblSQLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSQLNAME.Size = new System.Drawing.Size(128, 22);
            this.lblSQLNAME.TabIndex = 15;
            // 
            // fldPROPNAME
            // 
            this.fldPROPNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldPROPNAME.BindReadOnly = true;
            this.fldPROPNAME.BindVisible = true;
            this.fldPROPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "PROPNAME");
            this.fldPROPNAME.Location = new System.Drawing.Point(156, 378);
            this.fldPROPNAME.Name = "fldPROPNAME";
            this.fldPROPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldPROPNAME.Size = new System.Drawing.Size(304, 20);
            this.fldPROPNAME.TabIndex = 12;
            // 
            // lblPROPNAME
            // 
            this.lblPROPNAME.BindVisible = true;
            this.lblPROPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "PROPNAME");
            this.lblPROPNAME.Location = new System.Drawing.Point(12, 381);
            this.lblPROPNAME.Name = "lblPROPNAME";
            this.lblPROPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPROPNAME.Size = new System.Drawing.Size(128, 22);
            this.lblPROPNAME.TabIndex = 11;
            // 
            // fldTABLENAME
            // 
            this.fldTABLENAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTABLENAME.BindReadOnly = true;
            this.fldTABLENAME.BindVisible = true;
            this.fldTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "TABLENAME");
            this.fldTABLENAME.Location = new System.Drawing.Point(156, 162);
            this.fldTABLENAME.Name = "fldTABLENAME";
            this.fldTABLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTABLENAME.Size = new System.Drawing.Size(161, 20);
            this.fldTABLENAME.TabIndex = 8;
            // 
            // lblTABLENAME
            // 
            this.lblTABLENAME.BindVisible = true;
            this.lblTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "TABLENAME");
            this.lblTABLENAME.Location = new System.Drawing.Point(12, 165);
            this.lblTABLENAME.Name = "lblTABLENAME";
            this.lblTABLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTABLENAME.Size = new System.Drawing.Size(128, 22);
            this.lblTABLENAME.TabIndex = 7;
            // 
            // fldQUNAME
            // 
            this.fldQUNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldQUNAME.BindReadOnly = true;
            this.fldQUNAME.BindVisible = true;
            this.fldQUNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "QUNAME");
            this.fldQUNAME.Location = new System.Drawing.Point(156, 134);
            this.fldQUNAME.Name = "fldQUNAME";
            this.fldQUNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldQUNAME.Size = new System.Drawing.Size(161, 20);
            this.fldQUNAME.TabIndex = 6;
            // 
            // lblQUNAME
            // 
            this.lblQUNAME.BindVisible = true;
            this.lblQUNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "QUNAME");
            this.lblQUNAME.Location = new System.Drawing.Point(12, 137);
            this.lblQUNAME.Name = "lblQUNAME";
            this.lblQUNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblQUNAME.Size = new System.Drawing.Size(128, 22);
            this.lblQUNAME.TabIndex = 5;
            // 
            // fldQUINDEX
            // 
            this.fldQUINDEX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldQUINDEX.BindReadOnly = true;
            this.fldQUINDEX.BindVisible = true;
            this.fldQUINDEX.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "QUINDEX");
            this.fldQUINDEX.Location = new System.Drawing.Point(156, 106);
            this.fldQUINDEX.Name = "fldQUINDEX";
            this.fldQUINDEX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldQUINDEX.Size = new System.Drawing.Size(161, 20);
            this.fldQUINDEX.TabIndex = 4;
            // 
            // lblQUINDEX
            // 
            this.lblQUINDEX.BindVisible = true;
            this.lblQUINDEX.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "QUINDEX");
            this.lblQUINDEX.Location = new System.Drawing.Point(12, 109);
            this.lblQUINDEX.Name = "lblQUINDEX";
            this.lblQUINDEX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblQUINDEX.Size = new System.Drawing.Size(128, 22);
            this.lblQUINDEX.TabIndex = 3;
            // 
            // DeltaRowsetFldControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaGrpFld);
            this.MinimumSize = new System.Drawing.Size(500, 640);
            this.Name = "DeltaRowsetFldControl";
            this.Size = new System.Drawing.Size(500, 650);
            this.grpDeltaGrpFld.ResumeLayout(false);
            this.grpDeltaGrpFld.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grpDeltaGrpFld;
		private DalteRia.Toolkit.Window.FldTextBox fldQUINDEX;
		private DalteRia.Toolkit.Window.FldLabel lblQUINDEX;
		private DalteRia.DalteRiaField dalteRiaField1;
		private DalteRia.Toolkit.Window.FldTextBox fldLISTSQLNAME;
		private DalteRia.Toolkit.Window.FldLabel lblLISTSQLNAME;
		private DalteRia.Toolkit.Window.FldTextBox fldSQLNAME;
		private DalteRia.Toolkit.Window.FldLabel lblSQLNAME;
		private DalteRia.Toolkit.Window.FldTextBox fldPROPNAME;
		private DalteRia.Toolkit.Window.FldLabel lblPROPNAME;
		private DalteRia.Toolkit.Window.FldTextBox fldTABLENAME;
		private DalteRia.Toolkit.Window.FldLabel lblTABLENAME;
		private DalteRia.Toolkit.Window.FldTextBox fldQUNAME;
		private DalteRia.Toolkit.Window.FldLabel lblQUNAME;
		private DalteRia.Toolkit.Window.FldLabel lblATTRSVAL;
		private DalteRia.Toolkit.Window.FldTextBox fldCDNCMD;
		private DalteRia.Toolkit.Window.FldLabel lblCDNCMD;
		private DalteRia.Toolkit.Window.FldTextBox fldOUTMASK;
		private DalteRia.Toolkit.Window.FldLabel lblOUTMASK;
		private DalteRia.Toolkit.Window.FldTextBox fldINPMASK;
		private DalteRia.Toolkit.Window.FldLabel lblINPMASK;
        private FldAttrsListView fldAttrsListView1;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxModuleModNameCase;
        private DalteRia.Toolkit.Window.FldLabel fldLabelModuleModNameCase;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
        private DalteRia.Toolkit.Window.FldLabel fldLabelQUSTATE;
	}
}
