using System.Windows.Forms;
using DalteRia.Toolkit;

namespace sollazo.Delta.DeltaReportForms
{
    partial class DeltaSysControl : DeltaReportBaseControl
    {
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
            this.grpDELTASYS = new System.Windows.Forms.GroupBox();
            this.dalteRiaFieldSYSTLANGUE = new DalteRia.DalteRiaField();
            this.fldLinkLabelSYSTNOTES = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.dalteRiaFieldSYSTNOTES = new DalteRia.DalteRiaField();
            this.fldTextBox3 = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBox2 = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldTextBox1 = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblLASTMODIFDATE = new DalteRia.Toolkit.Window.FldLabel();
            this.lblCREATIONDATE = new DalteRia.Toolkit.Window.FldLabel();
            this.lblSYSTMODIF = new DalteRia.Toolkit.Window.FldLabel();
            this.lblSYSTLANGUE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldSYSTDESC = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblSYSTDESC = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPSYSTNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldAPPSYSTNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDELTASYS.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDELTASYS
            // 
            this.grpDELTASYS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDELTASYS.Controls.Add(this.dalteRiaFieldSYSTLANGUE);
            this.grpDELTASYS.Controls.Add(this.fldLinkLabelSYSTNOTES);
            this.grpDELTASYS.Controls.Add(this.dalteRiaFieldSYSTNOTES);
            this.grpDELTASYS.Controls.Add(this.fldTextBox3);
            this.grpDELTASYS.Controls.Add(this.fldTextBox2);
            this.grpDELTASYS.Controls.Add(this.fldTextBox1);
            this.grpDELTASYS.Controls.Add(this.lblLASTMODIFDATE);
            this.grpDELTASYS.Controls.Add(this.lblCREATIONDATE);
            this.grpDELTASYS.Controls.Add(this.lblSYSTMODIF);
            this.grpDELTASYS.Controls.Add(this.lblSYSTLANGUE);
            this.grpDELTASYS.Controls.Add(this.fldSYSTDESC);
            this.grpDELTASYS.Controls.Add(this.lblSYSTDESC);
            this.grpDELTASYS.Controls.Add(this.fldAPPSYSTNAMECASE);
            this.grpDELTASYS.Controls.Add(this.fldAPPSYSTNAME);
            this.grpDELTASYS.Controls.Add(this.lblAPPSYSTNAME);
            this.grpDELTASYS.Location = new System.Drawing.Point(15, 14);
            this.grpDELTASYS.Name = "grpDELTASYS";
            this.grpDELTASYS.Size = new System.Drawing.Size(451, 344);
            this.grpDELTASYS.TabIndex = 4;
            this.grpDELTASYS.TabStop = false;
            this.grpDELTASYS.Text = "DELTASYS";
            // 
            // dalteRiaFieldSYSTLANGUE
            // 
            this.dalteRiaFieldSYSTLANGUE.BackColor = System.Drawing.Color.Transparent;
            this.dalteRiaFieldSYSTLANGUE.DropDownWidth = 114;
            this.dalteRiaFieldSYSTLANGUE.FieldName = "SYSTLANGUE";
            this.dalteRiaFieldSYSTLANGUE.Location = new System.Drawing.Point(158, 78);
            this.dalteRiaFieldSYSTLANGUE.Name = "dalteRiaFieldSYSTLANGUE";
            this.dalteRiaFieldSYSTLANGUE.RowsetName = "DELTASYS";
            this.dalteRiaFieldSYSTLANGUE.Size = new System.Drawing.Size(114, 76);
            this.dalteRiaFieldSYSTLANGUE.TabIndex = 38;
            // 
            // fldLinkLabelSYSTNOTES
            // 
            this.fldLinkLabelSYSTNOTES.BindVisible = true;
            this.fldLinkLabelSYSTNOTES.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "SYSTNOTES");
            this.fldLinkLabelSYSTNOTES.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.fldLinkLabelSYSTNOTES.Location = new System.Drawing.Point(12, 238);
            this.fldLinkLabelSYSTNOTES.Name = "fldLinkLabelSYSTNOTES";
            this.fldLinkLabelSYSTNOTES.Size = new System.Drawing.Size(100, 23);
            this.fldLinkLabelSYSTNOTES.TabIndex = 37;
            this.fldLinkLabelSYSTNOTES.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelSYSTNOTES_LinkClicked);
            // 
            // dalteRiaFieldSYSTNOTES
            // 
            this.dalteRiaFieldSYSTNOTES.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldSYSTNOTES.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldSYSTNOTES.DropDownWidth = 279;
            this.dalteRiaFieldSYSTNOTES.FieldName = "SYSTNOTES";
            this.dalteRiaFieldSYSTNOTES.Location = new System.Drawing.Point(158, 238);
            this.dalteRiaFieldSYSTNOTES.Multiline = true;
            this.dalteRiaFieldSYSTNOTES.Name = "dalteRiaFieldSYSTNOTES";
            this.dalteRiaFieldSYSTNOTES.RowsetName = "DELTASYS";
            this.dalteRiaFieldSYSTNOTES.Size = new System.Drawing.Size(279, 90);
            this.dalteRiaFieldSYSTNOTES.TabIndex = 36;
            // 
            // fldTextBox3
            // 
            this.fldTextBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBox3.BindReadOnly = true;
            this.fldTextBox3.BindVisible = true;
            this.fldTextBox3.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "LASTMODIFDATE");
            this.fldTextBox3.Location = new System.Drawing.Point(158, 182);
            this.fldTextBox3.Name = "fldTextBox3";
            this.fldTextBox3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTextBox3.Size = new System.Drawing.Size(199, 20);
            this.fldTextBox3.TabIndex = 35;
            // 
            // fldTextBox2
            // 
            this.fldTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBox2.BindReadOnly = true;
            this.fldTextBox2.BindVisible = true;
            this.fldTextBox2.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "CREATIONDATE");
            this.fldTextBox2.Location = new System.Drawing.Point(158, 154);
            this.fldTextBox2.Name = "fldTextBox2";
            this.fldTextBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTextBox2.Size = new System.Drawing.Size(199, 20);
            this.fldTextBox2.TabIndex = 34;
            // 
            // fldTextBox1
            // 
            this.fldTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldTextBox1.BindReadOnly = true;
            this.fldTextBox1.BindVisible = true;
            this.fldTextBox1.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "SYSTMODIF");
            this.fldTextBox1.Location = new System.Drawing.Point(158, 210);
            this.fldTextBox1.Name = "fldTextBox1";
            this.fldTextBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTextBox1.Size = new System.Drawing.Size(279, 20);
            this.fldTextBox1.TabIndex = 33;
            // 
            // lblLASTMODIFDATE
            // 
            this.lblLASTMODIFDATE.BindVisible = true;
            this.lblLASTMODIFDATE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "LASTMODIFDATE");
            this.lblLASTMODIFDATE.Location = new System.Drawing.Point(12, 185);
            this.lblLASTMODIFDATE.Name = "lblLASTMODIFDATE";
            this.lblLASTMODIFDATE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLASTMODIFDATE.Size = new System.Drawing.Size(134, 22);
            this.lblLASTMODIFDATE.TabIndex = 23;
            // 
            // lblCREATIONDATE
            // 
            this.lblCREATIONDATE.BindVisible = true;
            this.lblCREATIONDATE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "CREATIONDATE");
            this.lblCREATIONDATE.Location = new System.Drawing.Point(12, 157);
            this.lblCREATIONDATE.Name = "lblCREATIONDATE";
            this.lblCREATIONDATE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCREATIONDATE.Size = new System.Drawing.Size(134, 22);
            this.lblCREATIONDATE.TabIndex = 21;
            // 
            // lblSYSTMODIF
            // 
            this.lblSYSTMODIF.BindVisible = true;
            this.lblSYSTMODIF.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "SYSTMODIF");
            this.lblSYSTMODIF.Location = new System.Drawing.Point(12, 213);
            this.lblSYSTMODIF.Name = "lblSYSTMODIF";
            this.lblSYSTMODIF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSYSTMODIF.Size = new System.Drawing.Size(134, 22);
            this.lblSYSTMODIF.TabIndex = 19;
            // 
            // lblSYSTLANGUE
            // 
            this.lblSYSTLANGUE.BindVisible = true;
            this.lblSYSTLANGUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "SYSTLANGUE");
            this.lblSYSTLANGUE.Location = new System.Drawing.Point(12, 78);
            this.lblSYSTLANGUE.Name = "lblSYSTLANGUE";
            this.lblSYSTLANGUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSYSTLANGUE.Size = new System.Drawing.Size(134, 22);
            this.lblSYSTLANGUE.TabIndex = 11;
            // 
            // fldSYSTDESC
            // 
            this.fldSYSTDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldSYSTDESC.BindReadOnly = true;
            this.fldSYSTDESC.BindVisible = true;
            this.fldSYSTDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "SYSTDESC");
            this.fldSYSTDESC.Location = new System.Drawing.Point(158, 49);
            this.fldSYSTDESC.Name = "fldSYSTDESC";
            this.fldSYSTDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldSYSTDESC.Size = new System.Drawing.Size(279, 20);
            this.fldSYSTDESC.TabIndex = 10;
            // 
            // lblSYSTDESC
            // 
            this.lblSYSTDESC.BindVisible = true;
            this.lblSYSTDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "SYSTDESC");
            this.lblSYSTDESC.Location = new System.Drawing.Point(12, 53);
            this.lblSYSTDESC.Name = "lblSYSTDESC";
            this.lblSYSTDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSYSTDESC.Size = new System.Drawing.Size(134, 22);
            this.lblSYSTDESC.TabIndex = 9;
            // 
            // fldAPPSYSTNAMECASE
            // 
            this.fldAPPSYSTNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPSYSTNAMECASE.BindReadOnly = true;
            this.fldAPPSYSTNAMECASE.BindVisible = true;
            this.fldAPPSYSTNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldAPPSYSTNAMECASE.Location = new System.Drawing.Point(158, 21);
            this.fldAPPSYSTNAMECASE.Name = "fldAPPSYSTNAMECASE";
            this.fldAPPSYSTNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPSYSTNAMECASE.Size = new System.Drawing.Size(199, 20);
            this.fldAPPSYSTNAMECASE.TabIndex = 8;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BindReadOnly = true;
            this.fldAPPSYSTNAME.BindVisible = true;
            this.fldAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(158, 21);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(199, 20);
            this.fldAPPSYSTNAME.TabIndex = 4;
            // 
            // lblAPPSYSTNAME
            // 
            this.lblAPPSYSTNAME.BindVisible = true;
            this.lblAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.lblAPPSYSTNAME.Location = new System.Drawing.Point(12, 25);
            this.lblAPPSYSTNAME.Name = "lblAPPSYSTNAME";
            this.lblAPPSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPSYSTNAME.Size = new System.Drawing.Size(134, 22);
            this.lblAPPSYSTNAME.TabIndex = 3;
            // 
            // DeltaSysControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDELTASYS);
            this.Name = "DeltaSysControl";
            this.MinimumSize = new System.Drawing.Size(486, 372);
            this.Size = new System.Drawing.Size(486, 372);
            this.grpDELTASYS.ResumeLayout(false);
            this.grpDELTASYS.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDELTASYS;
        private DalteRia.Toolkit.Window.FldLabel lblLASTMODIFDATE;
        private DalteRia.Toolkit.Window.FldLabel lblCREATIONDATE;
        private DalteRia.Toolkit.Window.FldLabel lblSYSTMODIF;
        private DalteRia.Toolkit.Window.FldLabel lblSYSTLANGUE;
        private DalteRia.Toolkit.Window.FldTextBox fldSYSTDESC;
        private DalteRia.Toolkit.Window.FldLabel lblSYSTDESC;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPSYSTNAMECASE;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPSYSTNAME;
        private DalteRia.Toolkit.Window.FldLabel lblAPPSYSTNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBox1;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBox3;
        private DalteRia.Toolkit.Window.FldTextBox fldTextBox2;
        private DalteRia.Toolkit.Window.FldLinkLabel fldLinkLabelSYSTNOTES;
        private DalteRia.DalteRiaField dalteRiaFieldSYSTNOTES;
        private DalteRia.DalteRiaField dalteRiaFieldSYSTLANGUE;
    }
}
