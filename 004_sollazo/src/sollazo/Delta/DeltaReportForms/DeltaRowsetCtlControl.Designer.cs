namespace sollazo.Delta.DeltaReportForms
{
    partial class DeltaRowsetCtlControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
	    private void InitializeComponent()
	    {
            this.grpDeltaGrpCtl = new System.Windows.Forms.GroupBox();
            this.fldCTLNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLINDEX = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLINDEX = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLBITMAP = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLBITMAP = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLACCKEY = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLACCKEY = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLBACKCOLOR = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLBACKCOLOR = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLFONTNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLFONTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLFONTCOLOR = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLFONTCOLOR = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLFONTSTYLE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLFONTSTYLE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLFONTHEIGHT = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLFONTHEIGHT = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLEXTY = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLEXTY = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLEXTX = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLEXTX = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLPOSY = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLPOSY = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLPOSX = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLPOSX = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLREPLACEFLD = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLREPLACEFLD = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLLINK = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLLINK = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLLOCK = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLLOCK = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLTEXT = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLTEXT = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLCLASSNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLCLASSNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLCLASS = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLCLASS = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLTYPE_RAW = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLTYPE_RAW = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLID = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLID = new DalteRia.Toolkit.Window.FldLabel();
            this.fldQUNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblQUNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldCTLUNIQUEID = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblCTLUNIQUEID = new DalteRia.Toolkit.Window.FldLabel();
            this.lblLANGUE = new DalteRia.Toolkit.Window.FldLabel();
            this.dalteRiaFieldLANGUE = new DalteRia.DalteRiaField();
            this.fldGRPNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblGRPNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxModuleModNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLabelModuleModNameCase = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
            this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
            this.grpDeltaGrpCtl.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaGrpCtl
            // 
            this.grpDeltaGrpCtl.Controls.Add(this.fldGRPNAMECASE);
            this.grpDeltaGrpCtl.Controls.Add(this.lblGRPNAME);
            this.grpDeltaGrpCtl.Controls.Add(this.fldTextBoxModuleModNameCase);
            this.grpDeltaGrpCtl.Controls.Add(this.fldLabelModuleModNameCase);
            this.grpDeltaGrpCtl.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaGrpCtl.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaGrpCtl.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaGrpCtl.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaGrpCtl.Controls.Add(this.dalteRiaFieldLANGUE);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLNAME);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLNAME);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLINDEX);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLINDEX);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLBITMAP);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLBITMAP);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLACCKEY);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLACCKEY);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLBACKCOLOR);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLBACKCOLOR);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLFONTNAME);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLFONTNAME);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLFONTCOLOR);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLFONTCOLOR);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLFONTSTYLE);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLFONTSTYLE);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLFONTHEIGHT);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLFONTHEIGHT);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLEXTY);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLEXTY);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLEXTX);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLEXTX);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLPOSY);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLPOSY);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLPOSX);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLPOSX);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLREPLACEFLD);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLREPLACEFLD);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLLINK);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLLINK);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLLOCK);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLLOCK);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLTEXT);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLTEXT);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLCLASSNAME);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLCLASSNAME);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLCLASS);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLCLASS);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLTYPE_RAW);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLTYPE_RAW);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLID);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLID);
            this.grpDeltaGrpCtl.Controls.Add(this.fldQUNAME);
            this.grpDeltaGrpCtl.Controls.Add(this.lblQUNAME);
            this.grpDeltaGrpCtl.Controls.Add(this.fldCTLUNIQUEID);
            this.grpDeltaGrpCtl.Controls.Add(this.lblCTLUNIQUEID);
            this.grpDeltaGrpCtl.Controls.Add(this.lblLANGUE);
            this.grpDeltaGrpCtl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpDeltaGrpCtl.Location = new System.Drawing.Point(12, 12);
            this.grpDeltaGrpCtl.Name = "grpDeltaGrpCtl";
            this.grpDeltaGrpCtl.Size = new System.Drawing.Size(476, 645);
            this.grpDeltaGrpCtl.TabIndex = 3;
            this.grpDeltaGrpCtl.TabStop = false;
            this.grpDeltaGrpCtl.Text = "DeltaGrpCtl";
            // 
            // fldCTLNAME
            // 
            this.fldCTLNAME.BindReadOnly = true;
            this.fldCTLNAME.BindVisible = true;
            this.fldCTLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLNAME");
            this.fldCTLNAME.Location = new System.Drawing.Point(120, 613);
            this.fldCTLNAME.Name = "fldCTLNAME";
            this.fldCTLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLNAME.Size = new System.Drawing.Size(165, 20);
            this.fldCTLNAME.TabIndex = 50;
            // 
            // lblCTLNAME
            // 
            this.lblCTLNAME.BindVisible = true;
            this.lblCTLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLNAME");
            this.lblCTLNAME.Location = new System.Drawing.Point(12, 616);
            this.lblCTLNAME.Name = "lblCTLNAME";
            this.lblCTLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLNAME.Size = new System.Drawing.Size(89, 22);
            this.lblCTLNAME.TabIndex = 49;
            // 
            // fldCTLINDEX
            // 
            this.fldCTLINDEX.BindReadOnly = true;
            this.fldCTLINDEX.BindVisible = true;
            this.fldCTLINDEX.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLINDEX");
            this.fldCTLINDEX.Location = new System.Drawing.Point(120, 585);
            this.fldCTLINDEX.Name = "fldCTLINDEX";
            this.fldCTLINDEX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLINDEX.Size = new System.Drawing.Size(165, 20);
            this.fldCTLINDEX.TabIndex = 48;
            // 
            // lblCTLINDEX
            // 
            this.lblCTLINDEX.BindVisible = true;
            this.lblCTLINDEX.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLINDEX");
            this.lblCTLINDEX.Location = new System.Drawing.Point(12, 588);
            this.lblCTLINDEX.Name = "lblCTLINDEX";
            this.lblCTLINDEX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLINDEX.Size = new System.Drawing.Size(89, 22);
            this.lblCTLINDEX.TabIndex = 47;
            // 
            // fldCTLBITMAP
            // 
            this.fldCTLBITMAP.BindReadOnly = true;
            this.fldCTLBITMAP.BindVisible = true;
            this.fldCTLBITMAP.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLBITMAP");
            this.fldCTLBITMAP.Location = new System.Drawing.Point(120, 557);
            this.fldCTLBITMAP.Name = "fldCTLBITMAP";
            this.fldCTLBITMAP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLBITMAP.Size = new System.Drawing.Size(337, 20);
            this.fldCTLBITMAP.TabIndex = 46;
            // 
            // lblCTLBITMAP
            // 
            this.lblCTLBITMAP.BindVisible = true;
            this.lblCTLBITMAP.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLBITMAP");
            this.lblCTLBITMAP.Location = new System.Drawing.Point(12, 560);
            this.lblCTLBITMAP.Name = "lblCTLBITMAP";
            this.lblCTLBITMAP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLBITMAP.Size = new System.Drawing.Size(89, 22);
            this.lblCTLBITMAP.TabIndex = 45;
            // 
            // fldCTLACCKEY
            // 
            this.fldCTLACCKEY.BindReadOnly = true;
            this.fldCTLACCKEY.BindVisible = true;
            this.fldCTLACCKEY.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLACCKEY");
            this.fldCTLACCKEY.Location = new System.Drawing.Point(348, 529);
            this.fldCTLACCKEY.Name = "fldCTLACCKEY";
            this.fldCTLACCKEY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLACCKEY.Size = new System.Drawing.Size(109, 20);
            this.fldCTLACCKEY.TabIndex = 44;
            // 
            // lblCTLACCKEY
            // 
            this.lblCTLACCKEY.BindVisible = true;
            this.lblCTLACCKEY.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLACCKEY");
            this.lblCTLACCKEY.Location = new System.Drawing.Point(247, 531);
            this.lblCTLACCKEY.Name = "lblCTLACCKEY";
            this.lblCTLACCKEY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLACCKEY.Size = new System.Drawing.Size(89, 22);
            this.lblCTLACCKEY.TabIndex = 43;
            // 
            // fldCTLBACKCOLOR
            // 
            this.fldCTLBACKCOLOR.BindReadOnly = true;
            this.fldCTLBACKCOLOR.BindVisible = true;
            this.fldCTLBACKCOLOR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLBACKCOLOR");
            this.fldCTLBACKCOLOR.Location = new System.Drawing.Point(120, 528);
            this.fldCTLBACKCOLOR.Name = "fldCTLBACKCOLOR";
            this.fldCTLBACKCOLOR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLBACKCOLOR.Size = new System.Drawing.Size(109, 20);
            this.fldCTLBACKCOLOR.TabIndex = 42;
            // 
            // lblCTLBACKCOLOR
            // 
            this.lblCTLBACKCOLOR.BindVisible = true;
            this.lblCTLBACKCOLOR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLBACKCOLOR");
            this.lblCTLBACKCOLOR.Location = new System.Drawing.Point(12, 531);
            this.lblCTLBACKCOLOR.Name = "lblCTLBACKCOLOR";
            this.lblCTLBACKCOLOR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLBACKCOLOR.Size = new System.Drawing.Size(95, 22);
            this.lblCTLBACKCOLOR.TabIndex = 41;
            // 
            // fldCTLFONTNAME
            // 
            this.fldCTLFONTNAME.BindReadOnly = true;
            this.fldCTLFONTNAME.BindVisible = true;
            this.fldCTLFONTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLFONTNAME");
            this.fldCTLFONTNAME.Location = new System.Drawing.Point(348, 501);
            this.fldCTLFONTNAME.Name = "fldCTLFONTNAME";
            this.fldCTLFONTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLFONTNAME.Size = new System.Drawing.Size(109, 20);
            this.fldCTLFONTNAME.TabIndex = 40;
            // 
            // lblCTLFONTNAME
            // 
            this.lblCTLFONTNAME.BindVisible = true;
            this.lblCTLFONTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLFONTNAME");
            this.lblCTLFONTNAME.Location = new System.Drawing.Point(247, 504);
            this.lblCTLFONTNAME.Name = "lblCTLFONTNAME";
            this.lblCTLFONTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLFONTNAME.Size = new System.Drawing.Size(89, 22);
            this.lblCTLFONTNAME.TabIndex = 39;
            // 
            // fldCTLFONTCOLOR
            // 
            this.fldCTLFONTCOLOR.BindReadOnly = true;
            this.fldCTLFONTCOLOR.BindVisible = true;
            this.fldCTLFONTCOLOR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLFONTCOLOR");
            this.fldCTLFONTCOLOR.Location = new System.Drawing.Point(120, 500);
            this.fldCTLFONTCOLOR.Name = "fldCTLFONTCOLOR";
            this.fldCTLFONTCOLOR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLFONTCOLOR.Size = new System.Drawing.Size(109, 20);
            this.fldCTLFONTCOLOR.TabIndex = 38;
            // 
            // lblCTLFONTCOLOR
            // 
            this.lblCTLFONTCOLOR.BindVisible = true;
            this.lblCTLFONTCOLOR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLFONTCOLOR");
            this.lblCTLFONTCOLOR.Location = new System.Drawing.Point(12, 503);
            this.lblCTLFONTCOLOR.Name = "lblCTLFONTCOLOR";
            this.lblCTLFONTCOLOR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLFONTCOLOR.Size = new System.Drawing.Size(95, 22);
            this.lblCTLFONTCOLOR.TabIndex = 37;
            // 
            // fldCTLFONTSTYLE
            // 
            this.fldCTLFONTSTYLE.BindReadOnly = true;
            this.fldCTLFONTSTYLE.BindVisible = true;
            this.fldCTLFONTSTYLE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLFONTSTYLE");
            this.fldCTLFONTSTYLE.Location = new System.Drawing.Point(348, 473);
            this.fldCTLFONTSTYLE.Name = "fldCTLFONTSTYLE";
            this.fldCTLFONTSTYLE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLFONTSTYLE.Size = new System.Drawing.Size(109, 20);
            this.fldCTLFONTSTYLE.TabIndex = 36;
            // 
            // lblCTLFONTSTYLE
            // 
            this.lblCTLFONTSTYLE.BindVisible = true;
            this.lblCTLFONTSTYLE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLFONTSTYLE");
            this.lblCTLFONTSTYLE.Location = new System.Drawing.Point(247, 476);
            this.lblCTLFONTSTYLE.Name = "lblCTLFONTSTYLE";
            this.lblCTLFONTSTYLE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLFONTSTYLE.Size = new System.Drawing.Size(89, 22);
            this.lblCTLFONTSTYLE.TabIndex = 35;
            // 
            // fldCTLFONTHEIGHT
            // 
            this.fldCTLFONTHEIGHT.BindReadOnly = true;
            this.fldCTLFONTHEIGHT.BindVisible = true;
            this.fldCTLFONTHEIGHT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLFONTHEIGHT");
            this.fldCTLFONTHEIGHT.Location = new System.Drawing.Point(120, 472);
            this.fldCTLFONTHEIGHT.Name = "fldCTLFONTHEIGHT";
            this.fldCTLFONTHEIGHT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLFONTHEIGHT.Size = new System.Drawing.Size(109, 20);
            this.fldCTLFONTHEIGHT.TabIndex = 34;
            // 
            // lblCTLFONTHEIGHT
            // 
            this.lblCTLFONTHEIGHT.BindVisible = true;
            this.lblCTLFONTHEIGHT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLFONTHEIGHT");
            this.lblCTLFONTHEIGHT.Location = new System.Drawing.Point(12, 475);
            this.lblCTLFONTHEIGHT.Name = "lblCTLFONTHEIGHT";
            this.lblCTLFONTHEIGHT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLFONTHEIGHT.Size = new System.Drawing.Size(89, 22);
            this.lblCTLFONTHEIGHT.TabIndex = 33;
            // 
            // fldCTLEXTY
            // 
            this.fldCTLEXTY.BindReadOnly = true;
            this.fldCTLEXTY.BindVisible = true;
            this.fldCTLEXTY.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLEXTY");
            this.fldCTLEXTY.Location = new System.Drawing.Point(348, 444);
            this.fldCTLEXTY.Name = "fldCTLEXTY";
            this.fldCTLEXTY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLEXTY.Size = new System.Drawing.Size(109, 20);
            this.fldCTLEXTY.TabIndex = 32;
            // 
            // lblCTLEXTY
            // 
            this.lblCTLEXTY.BindVisible = true;
            this.lblCTLEXTY.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLEXTY");
            this.lblCTLEXTY.Location = new System.Drawing.Point(247, 447);
            this.lblCTLEXTY.Name = "lblCTLEXTY";
            this.lblCTLEXTY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLEXTY.Size = new System.Drawing.Size(89, 22);
            this.lblCTLEXTY.TabIndex = 31;
            // 
            // fldCTLEXTX
            // 
            this.fldCTLEXTX.BindReadOnly = true;
            this.fldCTLEXTX.BindVisible = true;
            this.fldCTLEXTX.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLEXTX");
            this.fldCTLEXTX.Location = new System.Drawing.Point(120, 444);
            this.fldCTLEXTX.Name = "fldCTLEXTX";
            this.fldCTLEXTX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLEXTX.Size = new System.Drawing.Size(109, 20);
            this.fldCTLEXTX.TabIndex = 30;
            // 
            // lblCTLEXTX
            // 
            this.lblCTLEXTX.BindVisible = true;
            this.lblCTLEXTX.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLEXTX");
            this.lblCTLEXTX.Location = new System.Drawing.Point(12, 447);
            this.lblCTLEXTX.Name = "lblCTLEXTX";
            this.lblCTLEXTX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLEXTX.Size = new System.Drawing.Size(89, 22);
            this.lblCTLEXTX.TabIndex = 29;
            // 
            // fldCTLPOSY
            // 
            this.fldCTLPOSY.BindReadOnly = true;
            this.fldCTLPOSY.BindVisible = true;
            this.fldCTLPOSY.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLPOSY");
            this.fldCTLPOSY.Location = new System.Drawing.Point(348, 413);
            this.fldCTLPOSY.Name = "fldCTLPOSY";
            this.fldCTLPOSY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLPOSY.Size = new System.Drawing.Size(109, 20);
            this.fldCTLPOSY.TabIndex = 28;
            // 
            // lblCTLPOSY
            // 
            this.lblCTLPOSY.BindVisible = true;
            this.lblCTLPOSY.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLPOSY");
            this.lblCTLPOSY.Location = new System.Drawing.Point(247, 416);
            this.lblCTLPOSY.Name = "lblCTLPOSY";
            this.lblCTLPOSY.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLPOSY.Size = new System.Drawing.Size(89, 22);
            this.lblCTLPOSY.TabIndex = 27;
            // 
            // fldCTLPOSX
            // 
            this.fldCTLPOSX.BindReadOnly = true;
            this.fldCTLPOSX.BindVisible = true;
            this.fldCTLPOSX.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLPOSX");
            this.fldCTLPOSX.Location = new System.Drawing.Point(120, 416);
            this.fldCTLPOSX.Name = "fldCTLPOSX";
            this.fldCTLPOSX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLPOSX.Size = new System.Drawing.Size(109, 20);
            this.fldCTLPOSX.TabIndex = 26;
            // 
            // lblCTLPOSX
            // 
            this.lblCTLPOSX.BindVisible = true;
            this.lblCTLPOSX.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLPOSX");
            this.lblCTLPOSX.Location = new System.Drawing.Point(12, 419);
            this.lblCTLPOSX.Name = "lblCTLPOSX";
            this.lblCTLPOSX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLPOSX.Size = new System.Drawing.Size(89, 22);
            this.lblCTLPOSX.TabIndex = 25;
            // 
            // fldCTLREPLACEFLD
            // 
            this.fldCTLREPLACEFLD.BindReadOnly = true;
            this.fldCTLREPLACEFLD.BindVisible = true;
            this.fldCTLREPLACEFLD.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLREPLACEFLD");
            this.fldCTLREPLACEFLD.Location = new System.Drawing.Point(120, 388);
            this.fldCTLREPLACEFLD.Name = "fldCTLREPLACEFLD";
            this.fldCTLREPLACEFLD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLREPLACEFLD.Size = new System.Drawing.Size(109, 20);
            this.fldCTLREPLACEFLD.TabIndex = 24;
            // 
            // lblCTLREPLACEFLD
            // 
            this.lblCTLREPLACEFLD.BindVisible = true;
            this.lblCTLREPLACEFLD.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLREPLACEFLD");
            this.lblCTLREPLACEFLD.Location = new System.Drawing.Point(12, 391);
            this.lblCTLREPLACEFLD.Name = "lblCTLREPLACEFLD";
            this.lblCTLREPLACEFLD.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLREPLACEFLD.Size = new System.Drawing.Size(102, 22);
            this.lblCTLREPLACEFLD.TabIndex = 23;
            // 
            // fldCTLLINK
            // 
            this.fldCTLLINK.BindReadOnly = true;
            this.fldCTLLINK.BindVisible = true;
            this.fldCTLLINK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLLINK");
            this.fldCTLLINK.Location = new System.Drawing.Point(348, 361);
            this.fldCTLLINK.Name = "fldCTLLINK";
            this.fldCTLLINK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLLINK.Size = new System.Drawing.Size(109, 20);
            this.fldCTLLINK.TabIndex = 22;
            // 
            // lblCTLLINK
            // 
            this.lblCTLLINK.BindVisible = true;
            this.lblCTLLINK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLLINK");
            this.lblCTLLINK.Location = new System.Drawing.Point(247, 363);
            this.lblCTLLINK.Name = "lblCTLLINK";
            this.lblCTLLINK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLLINK.Size = new System.Drawing.Size(89, 22);
            this.lblCTLLINK.TabIndex = 21;
            // 
            // fldCTLLOCK
            // 
            this.fldCTLLOCK.BindReadOnly = true;
            this.fldCTLLOCK.BindVisible = true;
            this.fldCTLLOCK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLLOCK");
            this.fldCTLLOCK.Location = new System.Drawing.Point(120, 360);
            this.fldCTLLOCK.Name = "fldCTLLOCK";
            this.fldCTLLOCK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLLOCK.Size = new System.Drawing.Size(109, 20);
            this.fldCTLLOCK.TabIndex = 20;
            // 
            // lblCTLLOCK
            // 
            this.lblCTLLOCK.BindVisible = true;
            this.lblCTLLOCK.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLLOCK");
            this.lblCTLLOCK.Location = new System.Drawing.Point(12, 363);
            this.lblCTLLOCK.Name = "lblCTLLOCK";
            this.lblCTLLOCK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLLOCK.Size = new System.Drawing.Size(89, 22);
            this.lblCTLLOCK.TabIndex = 19;
            // 
            // fldCTLTEXT
            // 
            this.fldCTLTEXT.BindReadOnly = true;
            this.fldCTLTEXT.BindVisible = true;
            this.fldCTLTEXT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLTEXT");
            this.fldCTLTEXT.Location = new System.Drawing.Point(120, 331);
            this.fldCTLTEXT.Name = "fldCTLTEXT";
            this.fldCTLTEXT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLTEXT.Size = new System.Drawing.Size(337, 20);
            this.fldCTLTEXT.TabIndex = 18;
            // 
            // lblCTLTEXT
            // 
            this.lblCTLTEXT.BindVisible = true;
            this.lblCTLTEXT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLTEXT");
            this.lblCTLTEXT.Location = new System.Drawing.Point(12, 333);
            this.lblCTLTEXT.Name = "lblCTLTEXT";
            this.lblCTLTEXT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLTEXT.Size = new System.Drawing.Size(89, 22);
            this.lblCTLTEXT.TabIndex = 17;
            // 
            // fldCTLCLASSNAME
            // 
            this.fldCTLCLASSNAME.BindReadOnly = true;
            this.fldCTLCLASSNAME.BindVisible = true;
            this.fldCTLCLASSNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLCLASSNAME");
            this.fldCTLCLASSNAME.Location = new System.Drawing.Point(120, 303);
            this.fldCTLCLASSNAME.Name = "fldCTLCLASSNAME";
            this.fldCTLCLASSNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLCLASSNAME.Size = new System.Drawing.Size(337, 20);
            this.fldCTLCLASSNAME.TabIndex = 16;
            // 
            // lblCTLCLASSNAME
            // 
            this.lblCTLCLASSNAME.BindVisible = true;
            this.lblCTLCLASSNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLCLASSNAME");
            this.lblCTLCLASSNAME.Location = new System.Drawing.Point(12, 306);
            this.lblCTLCLASSNAME.Name = "lblCTLCLASSNAME";
            this.lblCTLCLASSNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLCLASSNAME.Size = new System.Drawing.Size(89, 22);
            this.lblCTLCLASSNAME.TabIndex = 15;
            // 
            // fldCTLCLASS
            // 
            this.fldCTLCLASS.BindReadOnly = true;
            this.fldCTLCLASS.BindVisible = true;
            this.fldCTLCLASS.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLCLASS");
            this.fldCTLCLASS.Location = new System.Drawing.Point(120, 275);
            this.fldCTLCLASS.Name = "fldCTLCLASS";
            this.fldCTLCLASS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLCLASS.Size = new System.Drawing.Size(165, 20);
            this.fldCTLCLASS.TabIndex = 14;
            // 
            // lblCTLCLASS
            // 
            this.lblCTLCLASS.BindVisible = true;
            this.lblCTLCLASS.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLCLASS");
            this.lblCTLCLASS.Location = new System.Drawing.Point(12, 278);
            this.lblCTLCLASS.Name = "lblCTLCLASS";
            this.lblCTLCLASS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLCLASS.Size = new System.Drawing.Size(89, 22);
            this.lblCTLCLASS.TabIndex = 13;
            // 
            // fldCTLTYPE_RAW
            // 
            this.fldCTLTYPE_RAW.BindReadOnly = true;
            this.fldCTLTYPE_RAW.BindVisible = true;
            this.fldCTLTYPE_RAW.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLTYPE_RAW");
            this.fldCTLTYPE_RAW.Location = new System.Drawing.Point(120, 247);
            this.fldCTLTYPE_RAW.Name = "fldCTLTYPE_RAW";
            this.fldCTLTYPE_RAW.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLTYPE_RAW.Size = new System.Drawing.Size(165, 20);
            this.fldCTLTYPE_RAW.TabIndex = 12;
            // 
            // lblCTLTYPE_RAW
            // 
            this.lblCTLTYPE_RAW.BindVisible = true;
            this.lblCTLTYPE_RAW.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLTYPE_RAW");
            this.lblCTLTYPE_RAW.Location = new System.Drawing.Point(12, 250);
            this.lblCTLTYPE_RAW.Name = "lblCTLTYPE_RAW";
            this.lblCTLTYPE_RAW.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLTYPE_RAW.Size = new System.Drawing.Size(89, 22);
            this.lblCTLTYPE_RAW.TabIndex = 11;
            // 
            // fldCTLID
            // 
            this.fldCTLID.BindReadOnly = true;
            this.fldCTLID.BindVisible = true;
            this.fldCTLID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLID");
            this.fldCTLID.Location = new System.Drawing.Point(120, 219);
            this.fldCTLID.Name = "fldCTLID";
            this.fldCTLID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLID.Size = new System.Drawing.Size(165, 20);
            this.fldCTLID.TabIndex = 10;
            // 
            // lblCTLID
            // 
            this.lblCTLID.BindVisible = true;
            this.lblCTLID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLID");
            this.lblCTLID.Location = new System.Drawing.Point(12, 222);
            this.lblCTLID.Name = "lblCTLID";
            this.lblCTLID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLID.Size = new System.Drawing.Size(89, 22);
            this.lblCTLID.TabIndex = 9;
            // 
            // fldQUNAME
            // 
            this.fldQUNAME.BindReadOnly = true;
            this.fldQUNAME.BindVisible = true;
            this.fldQUNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "QUNAME");
            this.fldQUNAME.Location = new System.Drawing.Point(120, 191);
            this.fldQUNAME.Name = "fldQUNAME";
            this.fldQUNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldQUNAME.Size = new System.Drawing.Size(165, 20);
            this.fldQUNAME.TabIndex = 8;
            // 
            // lblQUNAME
            // 
            this.lblQUNAME.BindVisible = true;
            this.lblQUNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "QUNAME");
            this.lblQUNAME.Location = new System.Drawing.Point(12, 193);
            this.lblQUNAME.Name = "lblQUNAME";
            this.lblQUNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblQUNAME.Size = new System.Drawing.Size(89, 22);
            this.lblQUNAME.TabIndex = 7;
            // 
            // fldCTLUNIQUEID
            // 
            this.fldCTLUNIQUEID.BindReadOnly = true;
            this.fldCTLUNIQUEID.BindVisible = true;
            this.fldCTLUNIQUEID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLUNIQUEID");
            this.fldCTLUNIQUEID.Location = new System.Drawing.Point(120, 163);
            this.fldCTLUNIQUEID.Name = "fldCTLUNIQUEID";
            this.fldCTLUNIQUEID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldCTLUNIQUEID.Size = new System.Drawing.Size(165, 20);
            this.fldCTLUNIQUEID.TabIndex = 6;
            // 
            // lblCTLUNIQUEID
            // 
            this.lblCTLUNIQUEID.BindVisible = true;
            this.lblCTLUNIQUEID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "CTLUNIQUEID");
            this.lblCTLUNIQUEID.Location = new System.Drawing.Point(12, 166);
            this.lblCTLUNIQUEID.Name = "lblCTLUNIQUEID";
            this.lblCTLUNIQUEID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCTLUNIQUEID.Size = new System.Drawing.Size(89, 22);
            this.lblCTLUNIQUEID.TabIndex = 5;
            // 
            // lblLANGUE
            // 
            this.lblLANGUE.BindVisible = true;
            this.lblLANGUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPCTL", "LANGUE");
            this.lblLANGUE.Location = new System.Drawing.Point(12, 136);
            this.lblLANGUE.Name = "lblLANGUE";
            this.lblLANGUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLANGUE.Size = new System.Drawing.Size(89, 22);
            this.lblLANGUE.TabIndex = 3;
            // 
            // dalteRiaFieldLANGUE
            // 
            this.dalteRiaFieldLANGUE.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.dalteRiaFieldLANGUE.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldLANGUE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dalteRiaFieldLANGUE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dalteRiaFieldLANGUE.ControlType = DalteRia.CtlType.ChoiceScrollList;
            this.dalteRiaFieldLANGUE.DropDownWidth = 162;
            this.dalteRiaFieldLANGUE.FieldName = "LANGUE";
            this.dalteRiaFieldLANGUE.Location = new System.Drawing.Point(120, 134);
            this.dalteRiaFieldLANGUE.Name = "dalteRiaFieldLANGUE";
            this.dalteRiaFieldLANGUE.Placement = DalteRia.Placement.OnLeft;
            this.dalteRiaFieldLANGUE.RowsetName = "DELTAGRPCTL";
            this.dalteRiaFieldLANGUE.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dalteRiaFieldLANGUE.Size = new System.Drawing.Size(165, 23);
            this.dalteRiaFieldLANGUE.TabIndex = 51;
            this.dalteRiaFieldLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldGRPNAMECASE
            // 
            this.fldGRPNAMECASE.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.fldGRPNAMECASE.BindReadOnly = true;
            this.fldGRPNAMECASE.BindVisible = true;
            this.fldGRPNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "GRPNAMECASE");
            this.fldGRPNAMECASE.Location = new System.Drawing.Point(120, 106);
            this.fldGRPNAMECASE.Name = "fldGRPNAMECASE";
            this.fldGRPNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldGRPNAMECASE.Size = new System.Drawing.Size(165, 20);
            this.fldGRPNAMECASE.TabIndex = 59;
            // 
            // lblGRPNAME
            // 
            this.lblGRPNAME.BindVisible = true;
            this.lblGRPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "GRPNAME");
            this.lblGRPNAME.Location = new System.Drawing.Point(12, 108);
            this.lblGRPNAME.Name = "lblGRPNAME";
            this.lblGRPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGRPNAME.Size = new System.Drawing.Size(102, 22);
            this.lblGRPNAME.TabIndex = 58;
            // 
            // fldTextBoxModuleModNameCase
            // 
            this.fldTextBoxModuleModNameCase.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.fldTextBoxModuleModNameCase.BindReadOnly = true;
            this.fldTextBoxModuleModNameCase.BindVisible = true;
            this.fldTextBoxModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldTextBoxModuleModNameCase.Location = new System.Drawing.Point(120, 78);
            this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
            this.fldTextBoxModuleModNameCase.Size = new System.Drawing.Size(165, 20);
            this.fldTextBoxModuleModNameCase.TabIndex = 57;
            // 
            // fldLabelModuleModNameCase
            // 
            this.fldLabelModuleModNameCase.BindVisible = true;
            this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
            this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(12, 81);
            this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
            this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(67, 22);
            this.fldLabelModuleModNameCase.TabIndex = 56;
            // 
            // fldLabelSectionSectFullPath
            // 
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 55;
            // 
            // fldLabelSysAppSystName
            // 
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 54;
            // 
            // fldTextBoxSectionSectFullPath
            // 
            this.fldTextBoxSectionSectFullPath.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(120, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(165, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 53;
            // 
            // fldTextBoxSysAppSystNameCase
            // 
            this.fldTextBoxSysAppSystNameCase.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(120, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(165, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 52;
            // 
            // DeltaRowsetCtlControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaGrpCtl);
            this.Name = "DeltaRowsetCtlControl";
            this.Size = new System.Drawing.Size(500, 670);
            this.grpDeltaGrpCtl.ResumeLayout(false);
            this.grpDeltaGrpCtl.PerformLayout();
            this.ResumeLayout(false);

	    }
	    #endregion

        private System.Windows.Forms.GroupBox grpDeltaGrpCtl;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLNAME;
        private DalteRia.Toolkit.Window.FldLabel lblCTLNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLINDEX;
        private DalteRia.Toolkit.Window.FldLabel lblCTLINDEX;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLBITMAP;
        private DalteRia.Toolkit.Window.FldLabel lblCTLBITMAP;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLACCKEY;
        private DalteRia.Toolkit.Window.FldLabel lblCTLACCKEY;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLBACKCOLOR;
        private DalteRia.Toolkit.Window.FldLabel lblCTLBACKCOLOR;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLFONTNAME;
        private DalteRia.Toolkit.Window.FldLabel lblCTLFONTNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLFONTCOLOR;
        private DalteRia.Toolkit.Window.FldLabel lblCTLFONTCOLOR;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLFONTSTYLE;
        private DalteRia.Toolkit.Window.FldLabel lblCTLFONTSTYLE;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLFONTHEIGHT;
        private DalteRia.Toolkit.Window.FldLabel lblCTLFONTHEIGHT;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLEXTY;
        private DalteRia.Toolkit.Window.FldLabel lblCTLEXTY;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLEXTX;
        private DalteRia.Toolkit.Window.FldLabel lblCTLEXTX;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLPOSY;
        private DalteRia.Toolkit.Window.FldLabel lblCTLPOSY;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLPOSX;
        private DalteRia.Toolkit.Window.FldLabel lblCTLPOSX;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLREPLACEFLD;
        private DalteRia.Toolkit.Window.FldLabel lblCTLREPLACEFLD;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLLINK;
        private DalteRia.Toolkit.Window.FldLabel lblCTLLINK;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLLOCK;
        private DalteRia.Toolkit.Window.FldLabel lblCTLLOCK;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLTEXT;
        private DalteRia.Toolkit.Window.FldLabel lblCTLTEXT;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLCLASSNAME;
        private DalteRia.Toolkit.Window.FldLabel lblCTLCLASSNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLCLASS;
        private DalteRia.Toolkit.Window.FldLabel lblCTLCLASS;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLTYPE_RAW;
        private DalteRia.Toolkit.Window.FldLabel lblCTLTYPE_RAW;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLID;
        private DalteRia.Toolkit.Window.FldLabel lblCTLID;
        private DalteRia.Toolkit.Window.FldTextBox fldQUNAME;
        private DalteRia.Toolkit.Window.FldLabel lblQUNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldCTLUNIQUEID;
        private DalteRia.Toolkit.Window.FldLabel lblCTLUNIQUEID;
        private DalteRia.Toolkit.Window.FldLabel lblLANGUE;
        private DalteRia.DalteRiaField dalteRiaFieldLANGUE;
        private DalteRia.Toolkit.Window.FldTextBox fldGRPNAMECASE;
        private DalteRia.Toolkit.Window.FldLabel lblGRPNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxModuleModNameCase;
        private DalteRia.Toolkit.Window.FldLabel fldLabelModuleModNameCase;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
    }
}
