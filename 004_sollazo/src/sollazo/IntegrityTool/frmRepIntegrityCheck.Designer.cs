namespace sollazo.IntegrityTool
{
    using DalteRia;
    using DalteRia.IntegrityCheckEngine;
    using DalteRia.Toolkit.Window;
    using DalteRia.Toolkit;

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class frmRepIntegrityCheck : System.Windows.Forms.Form
    {

        // NOTE: la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepIntegrityCheck));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlHeaderDark3D = new System.Windows.Forms.Panel();
            this.pnlHeaderBright3D = new System.Windows.Forms.Panel();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.lblSubTitle = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtonBright3d = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlButtonDark3d = new System.Windows.Forms.Panel();
            this.pnlStep1 = new System.Windows.Forms.Panel();
            this.txtSection = new System.Windows.Forms.TextBox();
            this.btnLoadRes = new System.Windows.Forms.Button();
            this.lblLoadRes = new System.Windows.Forms.Label();
            this.txtSystem = new System.Windows.Forms.TextBox();
            this.grpFilter = new System.Windows.Forms.GroupBox();
            this.lblFilterByError = new System.Windows.Forms.Label();
            this.btnAddRemoveErr = new System.Windows.Forms.Button();
            this.lblUsrErrFiltered = new System.Windows.Forms.Label();
            this.btnAddRemCat = new System.Windows.Forms.Button();
            this.fldFilterCat = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldLabel3 = new DalteRia.Toolkit.Window.FldLabel();
            this.fldSyst = new DalteRia.Toolkit.Window.FldLabel();
            this.fldTestComp = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldComponent = new DalteRia.Toolkit.Window.FldLabel();
            this.btnAddRemTst = new System.Windows.Forms.Button();
            this.btnChangeSys = new System.Windows.Forms.Button();
            this.grpErrorType = new System.Windows.Forms.GroupBox();
            this.lblOnlyCritErr = new System.Windows.Forms.Label();
            this.lblErrSerAndCritErr = new System.Windows.Forms.Label();
            this.lblOnlyErr = new System.Windows.Forms.Label();
            this.lblAllErrAndWarn = new System.Windows.Forms.Label();
            this.tbErrorLevel = new System.Windows.Forms.TrackBar();
            this.lblSection = new System.Windows.Forms.Label();
            this.pnlStep2 = new System.Windows.Forms.Panel();
            this.lblPrevErrCount = new System.Windows.Forms.Label();
            this.lvPrevRes = new System.Windows.Forms.ListView();
            this.colErrLevel = new System.Windows.Forms.ColumnHeader();
            this.colErrDesc = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.pgCompTest = new System.Windows.Forms.ProgressBar();
            this.lblPercentTest = new System.Windows.Forms.Label();
            this.pgAllTests = new System.Windows.Forms.ProgressBar();
            this.lblPercentAllTests = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblAllTestsTitle = new System.Windows.Forms.Label();
            this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.cbIncChild = new System.Windows.Forms.CheckBox();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.pnlStep1.SuspendLayout();
            this.grpFilter.SuspendLayout();
            this.grpErrorType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbErrorLevel)).BeginInit();
            this.pnlStep2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.pnlHeaderDark3D);
            this.pnlHeader.Controls.Add(this.pnlHeaderBright3D);
            this.pnlHeader.Controls.Add(this.pbIcon);
            this.pnlHeader.Controls.Add(this.lblSubTitle);
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(614, 72);
            this.pnlHeader.TabIndex = 1;
            // 
            // pnlHeaderDark3D
            // 
            this.pnlHeaderDark3D.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlHeaderDark3D.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHeaderDark3D.Location = new System.Drawing.Point(0, 70);
            this.pnlHeaderDark3D.Name = "pnlHeaderDark3D";
            this.pnlHeaderDark3D.Size = new System.Drawing.Size(614, 1);
            this.pnlHeaderDark3D.TabIndex = 0;
            // 
            // pnlHeaderBright3D
            // 
            this.pnlHeaderBright3D.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlHeaderBright3D.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHeaderBright3D.Location = new System.Drawing.Point(0, 71);
            this.pnlHeaderBright3D.Name = "pnlHeaderBright3D";
            this.pnlHeaderBright3D.Size = new System.Drawing.Size(614, 1);
            this.pnlHeaderBright3D.TabIndex = 4;
            // 
            // pbIcon
            // 
            this.pbIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbIcon.Image")));
            this.pbIcon.Location = new System.Drawing.Point(12, 6);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(48, 48);
            this.pbIcon.TabIndex = 2;
            this.pbIcon.TabStop = false;
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSubTitle.BackColor = System.Drawing.Color.White;
            this.lblSubTitle.Location = new System.Drawing.Point(82, 24);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(520, 41);
            this.lblSubTitle.TabIndex = 1;
            this.lblSubTitle.Text = "Select option and click Next to continue";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(66, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(103, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Integrity Check";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.pnlButtonBright3d);
            this.panelButtons.Controls.Add(this.btnNext);
            this.panelButtons.Controls.Add(this.pnlButtonDark3d);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 364);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(614, 48);
            this.panelButtons.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(527, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlButtonBright3d
            // 
            this.pnlButtonBright3d.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlButtonBright3d.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtonBright3d.Location = new System.Drawing.Point(0, 1);
            this.pnlButtonBright3d.Name = "pnlButtonBright3d";
            this.pnlButtonBright3d.Size = new System.Drawing.Size(614, 1);
            this.pnlButtonBright3d.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(441, 12);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 24);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "&Next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pnlButtonDark3d
            // 
            this.pnlButtonDark3d.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlButtonDark3d.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtonDark3d.Location = new System.Drawing.Point(0, 0);
            this.pnlButtonDark3d.Name = "pnlButtonDark3d";
            this.pnlButtonDark3d.Size = new System.Drawing.Size(614, 1);
            this.pnlButtonDark3d.TabIndex = 2;
            // 
            // pnlStep1
            // 
            this.pnlStep1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStep1.Controls.Add(this.cbIncChild);
            this.pnlStep1.Controls.Add(this.txtSection);
            this.pnlStep1.Controls.Add(this.btnLoadRes);
            this.pnlStep1.Controls.Add(this.lblLoadRes);
            this.pnlStep1.Controls.Add(this.txtSystem);
            this.pnlStep1.Controls.Add(this.grpFilter);
            this.pnlStep1.Controls.Add(this.fldSyst);
            this.pnlStep1.Controls.Add(this.fldTestComp);
            this.pnlStep1.Controls.Add(this.fldComponent);
            this.pnlStep1.Controls.Add(this.btnAddRemTst);
            this.pnlStep1.Controls.Add(this.btnChangeSys);
            this.pnlStep1.Controls.Add(this.grpErrorType);
            this.pnlStep1.Controls.Add(this.lblSection);
            this.pnlStep1.Location = new System.Drawing.Point(0, 72);
            this.pnlStep1.Name = "pnlStep1";
            this.pnlStep1.Size = new System.Drawing.Size(614, 292);
            this.pnlStep1.TabIndex = 2;
            // 
            // txtSection
            // 
            this.txtSection.AcceptsTab = true;
            this.txtSection.Location = new System.Drawing.Point(12, 56);
            this.txtSection.Name = "txtSection";
            this.txtSection.ReadOnly = true;
            this.txtSection.Size = new System.Drawing.Size(450, 20);
            this.txtSection.TabIndex = 4;
            // 
            // btnLoadRes
            // 
            this.btnLoadRes.Location = new System.Drawing.Point(217, 263);
            this.btnLoadRes.Name = "btnLoadRes";
            this.btnLoadRes.Size = new System.Drawing.Size(29, 20);
            this.btnLoadRes.TabIndex = 12;
            this.btnLoadRes.Text = "...";
            this.btnLoadRes.UseVisualStyleBackColor = true;
            this.btnLoadRes.Click += new System.EventHandler(this.btnLoadRes_Click);
            // 
            // lblLoadRes
            // 
            this.lblLoadRes.AutoSize = true;
            this.lblLoadRes.Location = new System.Drawing.Point(9, 267);
            this.lblLoadRes.Name = "lblLoadRes";
            this.lblLoadRes.Size = new System.Drawing.Size(202, 13);
            this.lblLoadRes.TabIndex = 11;
            this.lblLoadRes.Text = "Or load a previous Intregrity check results";
            // 
            // txtSystem
            // 
            this.txtSystem.AcceptsTab = true;
            this.txtSystem.Location = new System.Drawing.Point(12, 18);
            this.txtSystem.Name = "txtSystem";
            this.txtSystem.ReadOnly = true;
            this.txtSystem.Size = new System.Drawing.Size(450, 20);
            this.txtSystem.TabIndex = 1;
            // 
            // grpFilter
            // 
            this.grpFilter.Controls.Add(this.lblFilterByError);
            this.grpFilter.Controls.Add(this.btnAddRemoveErr);
            this.grpFilter.Controls.Add(this.lblUsrErrFiltered);
            this.grpFilter.Controls.Add(this.btnAddRemCat);
            this.grpFilter.Controls.Add(this.fldFilterCat);
            this.grpFilter.Controls.Add(this.fldLabel3);
            this.grpFilter.Location = new System.Drawing.Point(289, 139);
            this.grpFilter.Name = "grpFilter";
            this.grpFilter.Size = new System.Drawing.Size(313, 118);
            this.grpFilter.TabIndex = 10;
            this.grpFilter.TabStop = false;
            this.grpFilter.Text = "Error Filter";
            // 
            // lblFilterByError
            // 
            this.lblFilterByError.AutoSize = true;
            this.lblFilterByError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterByError.Location = new System.Drawing.Point(6, 65);
            this.lblFilterByError.Name = "lblFilterByError";
            this.lblFilterByError.Size = new System.Drawing.Size(85, 13);
            this.lblFilterByError.TabIndex = 11;
            this.lblFilterByError.Text = "By specific error:";
            // 
            // btnAddRemoveErr
            // 
            this.btnAddRemoveErr.Location = new System.Drawing.Point(118, 65);
            this.btnAddRemoveErr.Name = "btnAddRemoveErr";
            this.btnAddRemoveErr.Size = new System.Drawing.Size(149, 31);
            this.btnAddRemoveErr.TabIndex = 13;
            this.btnAddRemoveErr.Text = "Add/Remove error...";
            this.btnAddRemoveErr.UseVisualStyleBackColor = true;
            this.btnAddRemoveErr.Click += new System.EventHandler(this.btnAddRemoveErr_Click);
            // 
            // lblUsrErrFiltered
            // 
            this.lblUsrErrFiltered.AutoSize = true;
            this.lblUsrErrFiltered.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsrErrFiltered.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblUsrErrFiltered.Location = new System.Drawing.Point(6, 83);
            this.lblUsrErrFiltered.Name = "lblUsrErrFiltered";
            this.lblUsrErrFiltered.Size = new System.Drawing.Size(81, 13);
            this.lblUsrErrFiltered.TabIndex = 12;
            this.lblUsrErrFiltered.Text = "0 error to ignore";
            // 
            // btnAddRemCat
            // 
            this.btnAddRemCat.Location = new System.Drawing.Point(274, 38);
            this.btnAddRemCat.Name = "btnAddRemCat";
            this.btnAddRemCat.Size = new System.Drawing.Size(29, 20);
            this.btnAddRemCat.TabIndex = 10;
            this.btnAddRemCat.Text = "...";
            this.btnAddRemCat.UseVisualStyleBackColor = true;
            this.btnAddRemCat.Click += new System.EventHandler(this.btnAddRemCat_Click);
            // 
            // fldFilterCat
            // 
            this.fldFilterCat.BindReadOnly = true;
            this.fldFilterCat.BindVisible = true;
            this.fldFilterCat.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYFORM", "INTEGRITYCATEGORY");
            this.fldFilterCat.Location = new System.Drawing.Point(9, 38);
            this.fldFilterCat.Name = "fldFilterCat";
            this.fldFilterCat.Size = new System.Drawing.Size(258, 20);
            this.fldFilterCat.TabIndex = 9;
            // 
            // fldLabel3
            // 
            this.fldLabel3.AutoSize = true;
            this.fldLabel3.BindVisible = true;
            this.fldLabel3.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYFORM", "INTEGRITYCATEGORY");
            this.fldLabel3.Location = new System.Drawing.Point(6, 22);
            this.fldLabel3.Name = "fldLabel3";
            this.fldLabel3.Size = new System.Drawing.Size(73, 13);
            this.fldLabel3.TabIndex = 8;
            // 
            // fldSyst
            // 
            this.fldSyst.AutoSize = true;
            this.fldSyst.BindVisible = true;
            this.fldSyst.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYFORM", "INTEGRITYSYSTEM");
            this.fldSyst.Location = new System.Drawing.Point(9, 3);
            this.fldSyst.Name = "fldSyst";
            this.fldSyst.Size = new System.Drawing.Size(50, 13);
            this.fldSyst.TabIndex = 0;
            // 
            // fldTestComp
            // 
            this.fldTestComp.BindReadOnly = true;
            this.fldTestComp.BindVisible = true;
            this.fldTestComp.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYFORM", "INTEGRITYCOMPONENT");
            this.fldTestComp.Location = new System.Drawing.Point(12, 113);
            this.fldTestComp.Name = "fldTestComp";
            this.fldTestComp.Size = new System.Drawing.Size(450, 20);
            this.fldTestComp.TabIndex = 7;
            // 
            // fldComponent
            // 
            this.fldComponent.AutoSize = true;
            this.fldComponent.BindVisible = true;
            this.fldComponent.FieldFullName = new DalteRia.Toolkit.FldFullName("INTEGRITYFORM", "INTEGRITYCOMPONENT");
            this.fldComponent.Location = new System.Drawing.Point(9, 97);
            this.fldComponent.Name = "fldComponent";
            this.fldComponent.Size = new System.Drawing.Size(101, 13);
            this.fldComponent.TabIndex = 6;
            // 
            // btnAddRemTst
            // 
            this.btnAddRemTst.Location = new System.Drawing.Point(468, 112);
            this.btnAddRemTst.Name = "btnAddRemTst";
            this.btnAddRemTst.Size = new System.Drawing.Size(29, 20);
            this.btnAddRemTst.TabIndex = 8;
            this.btnAddRemTst.Text = "...";
            this.btnAddRemTst.UseVisualStyleBackColor = true;
            this.btnAddRemTst.Click += new System.EventHandler(this.btnAddRemTst_Click);
            // 
            // btnChangeSys
            // 
            this.btnChangeSys.Location = new System.Drawing.Point(468, 18);
            this.btnChangeSys.Name = "btnChangeSys";
            this.btnChangeSys.Size = new System.Drawing.Size(29, 20);
            this.btnChangeSys.TabIndex = 2;
            this.btnChangeSys.Text = "...";
            this.btnChangeSys.UseVisualStyleBackColor = true;
            this.btnChangeSys.Click += new System.EventHandler(this.btnChangeSys_Click);
            // 
            // grpErrorType
            // 
            this.grpErrorType.Controls.Add(this.lblOnlyCritErr);
            this.grpErrorType.Controls.Add(this.lblErrSerAndCritErr);
            this.grpErrorType.Controls.Add(this.lblOnlyErr);
            this.grpErrorType.Controls.Add(this.lblAllErrAndWarn);
            this.grpErrorType.Controls.Add(this.tbErrorLevel);
            this.grpErrorType.Location = new System.Drawing.Point(12, 139);
            this.grpErrorType.Name = "grpErrorType";
            this.grpErrorType.Size = new System.Drawing.Size(264, 118);
            this.grpErrorType.TabIndex = 9;
            this.grpErrorType.TabStop = false;
            this.grpErrorType.Text = "Error level";
            // 
            // lblOnlyCritErr
            // 
            this.lblOnlyCritErr.AutoSize = true;
            this.lblOnlyCritErr.Location = new System.Drawing.Point(43, 87);
            this.lblOnlyCritErr.Name = "lblOnlyCritErr";
            this.lblOnlyCritErr.Size = new System.Drawing.Size(126, 13);
            this.lblOnlyCritErr.TabIndex = 4;
            this.lblOnlyCritErr.Text = "Include only critical errors";
            // 
            // lblErrSerAndCritErr
            // 
            this.lblErrSerAndCritErr.AutoSize = true;
            this.lblErrSerAndCritErr.Location = new System.Drawing.Point(43, 65);
            this.lblErrSerAndCritErr.Name = "lblErrSerAndCritErr";
            this.lblErrSerAndCritErr.Size = new System.Drawing.Size(161, 13);
            this.lblErrSerAndCritErr.TabIndex = 3;
            this.lblErrSerAndCritErr.Text = "Include serious and critical errors";
            // 
            // lblOnlyErr
            // 
            this.lblOnlyErr.AutoSize = true;
            this.lblOnlyErr.Location = new System.Drawing.Point(43, 44);
            this.lblOnlyErr.Name = "lblOnlyErr";
            this.lblOnlyErr.Size = new System.Drawing.Size(84, 13);
            this.lblOnlyErr.TabIndex = 2;
            this.lblOnlyErr.Text = "Include all errors";
            // 
            // lblAllErrAndWarn
            // 
            this.lblAllErrAndWarn.AutoSize = true;
            this.lblAllErrAndWarn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllErrAndWarn.Location = new System.Drawing.Point(43, 22);
            this.lblAllErrAndWarn.Name = "lblAllErrAndWarn";
            this.lblAllErrAndWarn.Size = new System.Drawing.Size(116, 13);
            this.lblAllErrAndWarn.TabIndex = 1;
            this.lblAllErrAndWarn.Text = "Include all and warning";
            // 
            // tbErrorLevel
            // 
            this.tbErrorLevel.AutoSize = false;
            this.tbErrorLevel.LargeChange = 1;
            this.tbErrorLevel.Location = new System.Drawing.Point(6, 16);
            this.tbErrorLevel.Maximum = 3;
            this.tbErrorLevel.Name = "tbErrorLevel";
            this.tbErrorLevel.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbErrorLevel.Size = new System.Drawing.Size(35, 92);
            this.tbErrorLevel.TabIndex = 0;
            this.tbErrorLevel.Value = 3;
            // 
            // lblSection
            // 
            this.lblSection.AutoSize = true;
            this.lblSection.Location = new System.Drawing.Point(9, 41);
            this.lblSection.Name = "lblSection";
            this.lblSection.Size = new System.Drawing.Size(46, 13);
            this.lblSection.TabIndex = 3;
            this.lblSection.Text = "Section:";
            // 
            // pnlStep2
            // 
            this.pnlStep2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStep2.Controls.Add(this.lblPrevErrCount);
            this.pnlStep2.Controls.Add(this.lvPrevRes);
            this.pnlStep2.Controls.Add(this.pgCompTest);
            this.pnlStep2.Controls.Add(this.lblPercentTest);
            this.pnlStep2.Controls.Add(this.pgAllTests);
            this.pnlStep2.Controls.Add(this.lblPercentAllTests);
            this.pnlStep2.Controls.Add(this.label2);
            this.pnlStep2.Controls.Add(this.lblStatus);
            this.pnlStep2.Controls.Add(this.lblAllTestsTitle);
            this.pnlStep2.Location = new System.Drawing.Point(0, 72);
            this.pnlStep2.Name = "pnlStep2";
            this.pnlStep2.Size = new System.Drawing.Size(614, 292);
            this.pnlStep2.TabIndex = 3;
            this.pnlStep2.Visible = false;
            // 
            // lblPrevErrCount
            // 
            this.lblPrevErrCount.AutoSize = true;
            this.lblPrevErrCount.Location = new System.Drawing.Point(9, 121);
            this.lblPrevErrCount.Name = "lblPrevErrCount";
            this.lblPrevErrCount.Size = new System.Drawing.Size(81, 13);
            this.lblPrevErrCount.TabIndex = 6;
            this.lblPrevErrCount.Text = "Preview results:";
            // 
            // lvPrevRes
            // 
            this.lvPrevRes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPrevRes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colErrLevel,
            this.colErrDesc});
            this.lvPrevRes.FullRowSelect = true;
            this.lvPrevRes.Location = new System.Drawing.Point(8, 138);
            this.lvPrevRes.MultiSelect = false;
            this.lvPrevRes.Name = "lvPrevRes";
            this.lvPrevRes.Size = new System.Drawing.Size(594, 130);
            this.lvPrevRes.SmallImageList = this.imageList;
            this.lvPrevRes.TabIndex = 7;
            this.lvPrevRes.UseCompatibleStateImageBehavior = false;
            this.lvPrevRes.View = System.Windows.Forms.View.Details;
            this.lvPrevRes.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lvPrevRes_ColumnWidthChanging);
            // 
            // colErrLevel
            // 
            this.colErrLevel.Width = 24;
            // 
            // colErrDesc
            // 
            this.colErrDesc.Text = "Results";
            this.colErrDesc.Width = 548;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Warning.png");
            this.imageList.Images.SetKeyName(1, "Error.png");
            // 
            // pgCompTest
            // 
            this.pgCompTest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pgCompTest.Location = new System.Drawing.Point(8, 83);
            this.pgCompTest.Name = "pgCompTest";
            this.pgCompTest.Size = new System.Drawing.Size(594, 16);
            this.pgCompTest.TabIndex = 5;
            // 
            // lblPercentTest
            // 
            this.lblPercentTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPercentTest.Location = new System.Drawing.Point(563, 67);
            this.lblPercentTest.Name = "lblPercentTest";
            this.lblPercentTest.Size = new System.Drawing.Size(39, 13);
            this.lblPercentTest.TabIndex = 4;
            this.lblPercentTest.Text = "0 %";
            this.lblPercentTest.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pgAllTests
            // 
            this.pgAllTests.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pgAllTests.Location = new System.Drawing.Point(8, 32);
            this.pgAllTests.Name = "pgAllTests";
            this.pgAllTests.Size = new System.Drawing.Size(594, 16);
            this.pgAllTests.TabIndex = 2;
            // 
            // lblPercentAllTests
            // 
            this.lblPercentAllTests.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPercentAllTests.Location = new System.Drawing.Point(560, 16);
            this.lblPercentAllTests.Name = "lblPercentAllTests";
            this.lblPercentAllTests.Size = new System.Drawing.Size(42, 13);
            this.lblPercentAllTests.TabIndex = 1;
            this.lblPercentAllTests.Text = "0 %";
            this.lblPercentAllTests.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-125, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "0 / 0 programs";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(9, 67);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(72, 13);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "Test en cours";
            // 
            // lblAllTestsTitle
            // 
            this.lblAllTestsTitle.AutoSize = true;
            this.lblAllTestsTitle.Location = new System.Drawing.Point(9, 16);
            this.lblAllTestsTitle.Name = "lblAllTestsTitle";
            this.lblAllTestsTitle.Size = new System.Drawing.Size(25, 13);
            this.lblAllTestsTitle.TabIndex = 0;
            this.lblAllTestsTitle.Text = "???";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "CheckIntegrityResults.res";
            this.openFileDialog.Filter = "Results files (*.res)|*.res|All files (*.*)|*.*";
            this.openFileDialog.RestoreDirectory = true;
            // 
            // cbIncChild
            // 
            this.cbIncChild.AutoSize = true;
            this.cbIncChild.Location = new System.Drawing.Point(18, 77);
            this.cbIncChild.Name = "cbIncChild";
            this.cbIncChild.Size = new System.Drawing.Size(102, 17);
            this.cbIncChild.TabIndex = 5;
            this.cbIncChild.Text = "Include Children";
            this.cbIncChild.UseVisualStyleBackColor = true;
            // 
            // frmRepIntegrityCheck
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(614, 412);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlStep1);
            this.Controls.Add(this.pnlStep2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRepIntegrityCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Integrity Check";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.pnlStep1.ResumeLayout(false);
            this.pnlStep1.PerformLayout();
            this.grpFilter.ResumeLayout(false);
            this.grpFilter.PerformLayout();
            this.grpErrorType.ResumeLayout(false);
            this.grpErrorType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbErrorLevel)).EndInit();
            this.pnlStep2.ResumeLayout(false);
            this.pnlStep2.PerformLayout();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Implement an Helper for integrity check and interface
        /// </summary>
        public class IntegrityCheckHelper : IntegrityCheckEngine
        {
            private frmRepIntegrityCheck m_frmParent;

            public IntegrityCheckHelper(DalteRia.Application app, frmRepIntegrityCheck frmParent)
                : base(app, string.Empty, frmMain.UseOldHierarchy) {
                m_frmParent = frmParent;
            }

            private void ProcessMessages() {
                System.Windows.Forms.Application.DoEvents();
            }

            protected override void BeginAllTests(List<IntegrityCheckEngine.IntegrityComponentTypeE> arrUnitTesting) {
                m_frmParent.InitIntegrityTestProgress(arrUnitTesting.Count);
            }

            protected override void CompleteAllTests() {
            }

            protected override bool NewIntegrityTest(IntegrityCheckEngine.IntegrityComponentTypeE eIntegrityTestComp, string strTestTitle) {
                m_frmParent.DisplayIntegrityProgress(strTestTitle);

                return m_frmParent.CancelTest;
            }

            protected override void EndIntegrityTest(IntegrityCheckEngine.IntegrityComponentTypeE eIntegrityTestComp) {
                m_frmParent.IncIntegrityTestsProgress();
            }

            protected override void InitIntegrityTest(string strStatus, int iStepCount) {
                bool bCancelStatus = m_frmParent.InitIntegrityTest(strStatus, iStepCount);

                ProcessMessages();

                if (bCancelStatus) {
                    throw new IntegrityCheckEngine.UserCancelException();
                }
            }

            protected override void NextStepIntegrityTest(string strNextStatus) {
                bool bCancelStatus = m_frmParent.NextStepIntegrityTest(strNextStatus);

                ProcessMessages();

                if (bCancelStatus) {
                    throw new IntegrityCheckEngine.UserCancelException();
                }
            }

            protected override void TriggerError(
                IntegrityCheckEngine.IntegrityError  error,
                string[]                             arrPK,
                string[]                             arrParams) {

                m_frmParent.DeclareNewError(error.ErrorId, error.Severity,
                  error.ComponentType, error.Category, arrPK, arrParams,
                  error.GetFormattedMessage(arrPK, arrParams));

                ProcessMessages();
            }

            public override bool IsErrorActive(IntegrityCheckEngine.IntegrityError error) {
                return m_frmParent.IsErrorActive(error);
            }
        }

        private System.ComponentModel.IContainer components;
        private Panel pnlHeader;
        private Panel pnlHeaderDark3D;
        private Panel pnlHeaderBright3D;
        private PictureBox pbIcon;
        private Label lblSubTitle;
        private Label lblTitle;
        private Panel panelButtons;
        private Button btnCancel;
        private Panel pnlButtonBright3d;
        public Button btnNext;
        private Panel pnlButtonDark3d;
        private Panel pnlStep1;
        private Panel pnlStep2;
        private ProgressBar pgAllTests;
        private Label lblPercentAllTests;
        private Label label2;
        private ProgressBar pgCompTest;
        private Label lblPercentTest;
        private Label lblStatus;
        private Label lblAllTestsTitle;
        private Button btnChangeSys;
        private ImageList imageList;
        private ListView lvPrevRes;
        private Label lblPrevErrCount;
        private ColumnHeader colErrLevel;
        private ColumnHeader colErrDesc;
        private Label lblAllErrAndWarn;
        private GroupBox grpErrorType;
        private TrackBar tbErrorLevel;
        private Label lblOnlyErr;
        private Label lblOnlyCritErr;
        private Label lblErrSerAndCritErr;
        private Button btnAddRemTst;
        private DalteRiaInfo dalteRiaInfo;
        private FldTextBox fldTestComp;
        private FldLabel fldComponent;
        private FldLabel fldSyst;
        private GroupBox grpFilter;
        private Button btnAddRemCat;
        private FldTextBox fldFilterCat;
        private FldLabel fldLabel3;
        private Button btnAddRemoveErr;
        private OpenFileDialog openFileDialog;
        private Label lblUsrErrFiltered;
        private TextBox txtSystem;
        private Button btnLoadRes;
        private Label lblLoadRes;
        private Label lblFilterByError;
        private TextBox txtSection;
        private Label lblSection;
        private CheckBox cbIncChild;
    }
}
