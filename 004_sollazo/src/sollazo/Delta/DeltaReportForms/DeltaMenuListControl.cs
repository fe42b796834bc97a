/*
 * A WinForms user control that shows one DELTAMENULIST row as labelled text boxes inside an
 * anchored group box, each text box with BindReadOnly set. The constructor must run
 * InitializeComponent to build and bind these fields. A multiline MENUNOTES field has a link label
 * that raises the base class's text comparison event. The base class gets the APPSYSTNAME box as
 * its key field.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRiaInternal;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    public class DeltaMenuListControl : DeltaReportBaseControl
    {
        System.ComponentModel.IContainer components;
        System.Windows.Forms.GroupBox grpDeltaMenuList;
        DalteRia.Toolkit.Window.FldTextBox fldPROTECPRGID;
        DalteRia.Toolkit.Window.FldLabel lblPROTECPRGID;
        DalteRia.Toolkit.Window.FldTextBox fldACCESSCAT;
        DalteRia.Toolkit.Window.FldLabel lblACCESSCAT;
        DalteRia.Toolkit.Window.FldTextBox fldMENUSDESC;
        DalteRia.Toolkit.Window.FldLabel lblMENUSDESC;
        DalteRia.Toolkit.Window.FldTextBox fldMENUPROG;
        DalteRia.Toolkit.Window.FldLabel lblMENUPROG;
        DalteRia.Toolkit.Window.FldTextBox fldMENUPOS;
        DalteRia.Toolkit.Window.FldLabel lblMENUPOS;
        DalteRia.Toolkit.Window.FldTextBox fldAPPSUBSYSTNAME;
        DalteRia.Toolkit.Window.FldLabel lblAPPSUBSYSTNAME;
        DalteRia.Toolkit.Window.FldTextBox fldAPPSYSTNAME;
        DalteRia.Toolkit.Window.FldLabel lblAPPSYSTNAME;
        DalteRia.Toolkit.Window.FldLinkLabel fldLinkLabelMENUNOTES;
        /// <summary>
        /// Multiline MENUNOTES editor; its FieldDef is what the link click passes on.
        /// </summary>
        DalteRia.DalteRiaField dalteRiaFieldMENUNOTES;

        /// <summary>
        /// Initializes a new instance of the <see cref="M:DeltaMenuListControl"/> class.
        /// </summary>
        /// <param name="translator">The translator.</param>
        public DeltaMenuListControl(DalteRia.Toolkit.Window.ControlTextTranslator translator)
            : base(translator)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Gets the key field.
        /// </summary>
        protected override Control GetKeyField()
        {
            // The topmost field, APPSYSTNAME, serves as the key control.
            return fldAPPSYSTNAME;
        }

        private void fldLinkLabelMENUNOTES_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The click opens nothing here; it only hands the MENUNOTES definition to the base
            // class's comparison event.
            this.RaiseTextComparisonEvent(this.dalteRiaFieldMENUNOTES.FieldDef);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit at x=12 and fields at x=152, in rows 28 pixels apart from y=22 to y=190.
        /// Notes start at 218 and are 90 high, ending at 308 inside the 325-high group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDeltaMenuList = new System.Windows.Forms.GroupBox();
            this.fldLinkLabelMENUNOTES = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.dalteRiaFieldMENUNOTES = new DalteRia.DalteRiaField();
            this.fldPROTECPRGID = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblPROTECPRGID = new DalteRia.Toolkit.Window.FldLabel();
            this.fldACCESSCAT = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblACCESSCAT = new DalteRia.Toolkit.Window.FldLabel();
            this.fldMENUSDESC = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMENUSDESC = new DalteRia.Toolkit.Window.FldLabel();
            this.fldMENUPROG = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMENUPROG = new DalteRia.Toolkit.Window.FldLabel();
            this.fldMENUPOS = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMENUPOS = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPSUBSYSTNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPSUBSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPSYSTNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaMenuList.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaMenuList
            // 
            this.grpDeltaMenuList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaMenuList.Controls.Add(this.fldLinkLabelMENUNOTES);
            this.grpDeltaMenuList.Controls.Add(this.dalteRiaFieldMENUNOTES);
            this.grpDeltaMenuList.Controls.Add(this.fldPROTECPRGID);
            this.grpDeltaMenuList.Controls.Add(this.lblPROTECPRGID);
            this.grpDeltaMenuList.Controls.Add(this.fldACCESSCAT);
            this.grpDeltaMenuList.Controls.Add(this.lblACCESSCAT);
            this.grpDeltaMenuList.Controls.Add(this.fldMENUSDESC);
            this.grpDeltaMenuList.Controls.Add(this.lblMENUSDESC);
            this.grpDeltaMenuList.Controls.Add(this.fldMENUPROG);
            this.grpDeltaMenuList.Controls.Add(this.lblMENUPROG);
            this.grpDeltaMenuList.Controls.Add(this.fldMENUPOS);
            this.grpDeltaMenuList.Controls.Add(this.lblMENUPOS);
            this.grpDeltaMenuList.Controls.Add(this.fldAPPSUBSYSTNAME);
            this.grpDeltaMenuList.Controls.Add(this.lblAPPSUBSYSTNAME);
            this.grpDeltaMenuList.Controls.Add(this.fldAPPSYSTNAME);
            this.grpDeltaMenuList.Controls.Add(this.lblAPPSYSTNAME);
            this.grpDeltaMenuList.Location = new System.Drawing.Point(14, 14);
            this.grpDeltaMenuList.Name = "grpDeltaMenuList";
            this.grpDeltaMenuList.Size = new System.Drawing.Size(471, 325);
            this.grpDeltaMenuList.TabIndex = 3;
            this.grpDeltaMenuList.TabStop = false;
            this.grpDeltaMenuList.Text = "DeltaMenuList";
            // 
            // fldLinkLabelMENUNOTES
            // 
            this.fldLinkLabelMENUNOTES.BindVisible = true;
            this.fldLinkLabelMENUNOTES.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "MENUNOTES");
            this.fldLinkLabelMENUNOTES.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.fldLinkLabelMENUNOTES.Location = new System.Drawing.Point(12, 218);
            this.fldLinkLabelMENUNOTES.Name = "fldLinkLabelMENUNOTES";
            this.fldLinkLabelMENUNOTES.Size = new System.Drawing.Size(100, 23);
            this.fldLinkLabelMENUNOTES.TabIndex = 20;
            this.fldLinkLabelMENUNOTES.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelMENUNOTES_LinkClicked);
            // 
            // dalteRiaFieldMENUNOTES
            // 
            this.dalteRiaFieldMENUNOTES.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldMENUNOTES.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldMENUNOTES.DropDownWidth = 304;
            this.dalteRiaFieldMENUNOTES.FieldName = "MENUNOTES";
            this.dalteRiaFieldMENUNOTES.Location = new System.Drawing.Point(152, 218);
            this.dalteRiaFieldMENUNOTES.Multiline = true;
            this.dalteRiaFieldMENUNOTES.Name = "dalteRiaFieldMENUNOTES";
            this.dalteRiaFieldMENUNOTES.RowsetName = "DELTAMENULIST";
            this.dalteRiaFieldMENUNOTES.Size = new System.Drawing.Size(304, 90);
            this.dalteRiaFieldMENUNOTES.TabIndex = 19;
            // 
            // fldPROTECPRGID
            // 
            this.fldPROTECPRGID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.fldPROTECPRGID.BindReadOnly = true;
            this.fldPROTECPRGID.BindVisible = true;
            this.fldPROTECPRGID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "PROTECPRGID");
            this.fldPROTECPRGID.Location = new System.Drawing.Point(152, 190);
            this.fldPROTECPRGID.Name = "fldPROTECPRGID";
            this.fldPROTECPRGID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldPROTECPRGID.Size = new System.Drawing.Size(141, 20);
            this.fldPROTECPRGID.TabIndex = 16;
            // 
            // lblPROTECPRGID
            // 
            this.lblPROTECPRGID.BindVisible = true;
            this.lblPROTECPRGID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "PROTECPRGID");
            this.lblPROTECPRGID.Location = new System.Drawing.Point(12, 194);
            this.lblPROTECPRGID.Name = "lblPROTECPRGID";
            this.lblPROTECPRGID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPROTECPRGID.Size = new System.Drawing.Size(128, 22);
            this.lblPROTECPRGID.TabIndex = 15;
            // 
            // fldACCESSCAT
            // 
            this.fldACCESSCAT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.fldACCESSCAT.BindReadOnly = true;
            this.fldACCESSCAT.BindVisible = true;
            this.fldACCESSCAT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "ACCESSCAT");
            this.fldACCESSCAT.Location = new System.Drawing.Point(152, 162);
            this.fldACCESSCAT.Name = "fldACCESSCAT";
            this.fldACCESSCAT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldACCESSCAT.Size = new System.Drawing.Size(141, 20);
            this.fldACCESSCAT.TabIndex = 14;
            // 
            // lblACCESSCAT
            // 
            this.lblACCESSCAT.BindVisible = true;
            this.lblACCESSCAT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "ACCESSCAT");
            this.lblACCESSCAT.Location = new System.Drawing.Point(12, 166);
            this.lblACCESSCAT.Name = "lblACCESSCAT";
            this.lblACCESSCAT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblACCESSCAT.Size = new System.Drawing.Size(128, 22);
            this.lblACCESSCAT.TabIndex = 13;
            // 
            // fldMENUSDESC
            // 
            this.fldMENUSDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.fldMENUSDESC.BindReadOnly = true;
            this.fldMENUSDESC.BindVisible = true;
            this.fldMENUSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "MENUSDESC");
            this.fldMENUSDESC.Location = new System.Drawing.Point(152, 134);
            this.fldMENUSDESC.Name = "fldMENUSDESC";
            this.fldMENUSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldMENUSDESC.Size = new System.Drawing.Size(304, 20);
            this.fldMENUSDESC.TabIndex = 12;
            // 
            // lblMENUSDESC
            // 
            this.lblMENUSDESC.BindVisible = true;
            this.lblMENUSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "MENUSDESC");
            this.lblMENUSDESC.Location = new System.Drawing.Point(12, 138);
            this.lblMENUSDESC.Name = "lblMENUSDESC";
            this.lblMENUSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMENUSDESC.Size = new System.Drawing.Size(128, 22);
            this.lblMENUSDESC.TabIndex = 11;
            // 
            // fldMENUPROG
            // 
            this.fldMENUPROG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.fldMENUPROG.BindReadOnly = true;
            this.fldMENUPROG.BindVisible = true;
            this.fldMENUPROG.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "MENUPROG");
            this.fldMENUPROG.Location = new System.Drawing.Point(152, 106);
            this.fldMENUPROG.Name = "fldMENUPROG";
            this.fldMENUPROG.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldMENUPROG.Size = new System.Drawing.Size(304, 20);
            this.fldMENUPROG.TabIndex = 10;
            // 
            // lblMENUPROG
            // 
            this.lblMENUPROG.BindVisible = true;
            this.lblMENUPROG.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "MENUPROG");
            this.lblMENUPROG.Location = new System.Drawing.Point(12, 110);
            this.lblMENUPROG.Name = "lblMENUPROG";
            this.lblMENUPROG.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMENUPROG.Size = new System.Drawing.Size(128, 22);
            this.lblMENUPROG.TabIndex = 9;
            // 
            // fldMENUPOS
            // 
            this.fldMENUPOS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.fldMENUPOS.BindReadOnly = true;
            this.fldMENUPOS.BindVisible = true;
            this.fldMENUPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "MENUPOS");
            this.fldMENUPOS.Location = new System.Drawing.Point(152, 78);
            this.fldMENUPOS.Name = "fldMENUPOS";
            this.fldMENUPOS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldMENUPOS.Size = new System.Drawing.Size(141, 20);
            this.fldMENUPOS.TabIndex = 8;
            // 
            // lblMENUPOS
            // 
            this.lblMENUPOS.BindVisible = true;
            this.lblMENUPOS.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "MENUPOS");
            this.lblMENUPOS.Location = new System.Drawing.Point(12, 82);
            this.lblMENUPOS.Name = "lblMENUPOS";
            this.lblMENUPOS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMENUPOS.Size = new System.Drawing.Size(128, 22);
            this.lblMENUPOS.TabIndex = 7;
            // 
            // fldAPPSUBSYSTNAME
            // 
            this.fldAPPSUBSYSTNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPSUBSYSTNAME.BindReadOnly = true;
            this.fldAPPSUBSYSTNAME.BindVisible = true;
            this.fldAPPSUBSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "APPSUBSYSTNAME");
            this.fldAPPSUBSYSTNAME.Location = new System.Drawing.Point(152, 50);
            this.fldAPPSUBSYSTNAME.Name = "fldAPPSUBSYSTNAME";
            this.fldAPPSUBSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPSUBSYSTNAME.Size = new System.Drawing.Size(141, 20);
            this.fldAPPSUBSYSTNAME.TabIndex = 6;
            // 
            // lblAPPSUBSYSTNAME
            // 
            this.lblAPPSUBSYSTNAME.BindVisible = true;
            this.lblAPPSUBSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "APPSUBSYSTNAME");
            this.lblAPPSUBSYSTNAME.Location = new System.Drawing.Point(12, 53);
            this.lblAPPSUBSYSTNAME.Name = "lblAPPSUBSYSTNAME";
            this.lblAPPSUBSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPSUBSYSTNAME.Size = new System.Drawing.Size(128, 22);
            this.lblAPPSUBSYSTNAME.TabIndex = 5;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPSYSTNAME.BindReadOnly = true;
            this.fldAPPSYSTNAME.BindVisible = true;
            this.fldAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "APPSYSTNAME");
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(152, 22);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(141, 20);
            this.fldAPPSYSTNAME.TabIndex = 4;
            // 
            // lblAPPSYSTNAME
            // 
            this.lblAPPSYSTNAME.BindVisible = true;
            this.lblAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "APPSYSTNAME");
            this.lblAPPSYSTNAME.Location = new System.Drawing.Point(12, 25);
            this.lblAPPSYSTNAME.Name = "lblAPPSYSTNAME";
            this.lblAPPSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPSYSTNAME.Size = new System.Drawing.Size(128, 22);
            this.lblAPPSYSTNAME.TabIndex = 3;
            // 
            // DeltaMenuListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaMenuList);
            this.MinimumSize = new System.Drawing.Size(500, 356);
            this.Name = "DeltaMenuListControl";
            this.Size = new System.Drawing.Size(500, 356);
            this.grpDeltaMenuList.ResumeLayout(false);
            this.grpDeltaMenuList.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
