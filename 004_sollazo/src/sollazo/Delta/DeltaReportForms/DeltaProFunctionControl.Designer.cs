using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
    partial class DeltaProFunctionControl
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
            this.grpDeltaProFunction = new System.Windows.Forms.GroupBox();
            this.fldENTRYID = new DalteRia.Toolkit.Window.FldComboBox();
            this.fldFUNCVALUE = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldENTRYSYSTID = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblENTRYSYSTID = new DalteRia.Toolkit.Window.FldLabel();
            this.lblFUNCID = new DalteRia.Toolkit.Window.FldLabel();
            this.lblAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldFUNCID = new DalteRia.Toolkit.Window.FldTextBox();
            this.fldAPPSYSTNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
            this.lnkFUNCNOTES = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldFUNCNOTES = new DalteRia.DalteRiaField();
            this.lblFUNCVALUE = new DalteRia.Toolkit.Window.FldLabel();
            this.fldFUNCCAT = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblFUNCCAT = new DalteRia.Toolkit.Window.FldLabel();
            this.lblENTRYID = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaProFunction.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaProFunction
            // 
            this.grpDeltaProFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaProFunction.Controls.Add(this.fldENTRYID);
            this.grpDeltaProFunction.Controls.Add(this.fldFUNCVALUE);
            this.grpDeltaProFunction.Controls.Add(this.fldENTRYSYSTID);
            this.grpDeltaProFunction.Controls.Add(this.lblENTRYSYSTID);
            this.grpDeltaProFunction.Controls.Add(this.lblFUNCID);
            this.grpDeltaProFunction.Controls.Add(this.lblAPPSYSTNAME);
            this.grpDeltaProFunction.Controls.Add(this.fldFUNCID);
            this.grpDeltaProFunction.Controls.Add(this.fldAPPSYSTNAMECASE);
            this.grpDeltaProFunction.Controls.Add(this.lnkFUNCNOTES);
            this.grpDeltaProFunction.Controls.Add(this.fldFUNCNOTES);
            this.grpDeltaProFunction.Controls.Add(this.lblFUNCVALUE);
            this.grpDeltaProFunction.Controls.Add(this.fldFUNCCAT);
            this.grpDeltaProFunction.Controls.Add(this.lblFUNCCAT);
            this.grpDeltaProFunction.Controls.Add(this.lblENTRYID);
            this.grpDeltaProFunction.Location = new System.Drawing.Point(15, 15);
            this.grpDeltaProFunction.Name = "grpDeltaProFunction";
            this.grpDeltaProFunction.Size = new System.Drawing.Size(468, 394);
            this.grpDeltaProFunction.TabIndex = 0;
            this.grpDeltaProFunction.TabStop = false;
            this.grpDeltaProFunction.Text = "DeltaProFunction";

            // 
            // fldENTRYID
            // 
            this.fldENTRYID.BindEnabled = true;
            this.fldENTRYID.BindVisible = true;
            this.fldENTRYID.FieldFullName = new global::DalteRia.Toolkit.FldFullName("DELTAPROFUNCTION", "ENTRYID");
            this.fldENTRYID.FormattingEnabled = true;
            this.fldENTRYID.Location = new System.Drawing.Point(143, 100);
            this.fldENTRYID.Name = "fldENTRYID";
            this.fldENTRYID.Size = new System.Drawing.Size(245, 21);
            this.fldENTRYID.TabIndex = 7;
            // 
            // fldFUNCVALUE
            // 
            this.fldFUNCVALUE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFUNCVALUE.BindReadOnly = true;
            this.fldFUNCVALUE.BindVisible = true;
            this.fldFUNCVALUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTION", "FUNCVALUE");
            this.fldFUNCVALUE.Location = new System.Drawing.Point(143, 153);
            this.fldFUNCVALUE.Name = "fldFUNCVALUE";
            this.fldFUNCVALUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldFUNCVALUE.Size = new System.Drawing.Size(165, 20);
            this.fldFUNCVALUE.TabIndex = 11;
           
            // 
            // fldENTRYSYSTID
            // 
            this.fldENTRYSYSTID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldENTRYSYSTID.BindReadOnly = true;
            this.fldENTRYSYSTID.BindVisible = true;
            this.fldENTRYSYSTID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTION", "ENTRYSYSTID");
            this.fldENTRYSYSTID.Location = new System.Drawing.Point(143, 74);
            this.fldENTRYSYSTID.Name = "fldENTRYSYSTID";
            this.fldENTRYSYSTID.Size = new System.Drawing.Size(165, 20);
            this.fldENTRYSYSTID.TabIndex = 5;
            // 
            // lblENTRYSYSTID
            // 
            this.lblENTRYSYSTID.AutoSize = true;
            this.lblENTRYSYSTID.BindVisible = true;
            this.lblENTRYSYSTID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTION", "ENTRYSYSTID");
            this.lblENTRYSYSTID.Location = new System.Drawing.Point(12, 77);
            this.lblENTRYSYSTID.Name = "lblENTRYSYSTID";
            this.lblENTRYSYSTID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblENTRYSYSTID.Size = new System.Drawing.Size(66, 13);
            this.lblENTRYSYSTID.TabIndex = 4;
            // 
            // lblFUNCID
            // 
            this.lblFUNCID.AutoSize = true;
            this.lblFUNCID.BindVisible = true;
            this.lblFUNCID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTION", "FUNCID");
            this.lblFUNCID.Location = new System.Drawing.Point(12, 51);
            this.lblFUNCID.Name = "lblFUNCID";
            this.lblFUNCID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFUNCID.Size = new System.Drawing.Size(48, 13);
            this.lblFUNCID.TabIndex = 2;
            // 
            // lblAPPSYSTNAME
            // 
            this.lblAPPSYSTNAME.AutoSize = true;
            this.lblAPPSYSTNAME.BindVisible = true;
            this.lblAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.lblAPPSYSTNAME.Location = new System.Drawing.Point(12, 25);
            this.lblAPPSYSTNAME.Name = "lblAPPSYSTNAME";
            this.lblAPPSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPSYSTNAME.Size = new System.Drawing.Size(41, 13);
            this.lblAPPSYSTNAME.TabIndex = 0;
            // 
            // fldFUNCID
            // 
            this.fldFUNCID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFUNCID.BindReadOnly = true;
            this.fldFUNCID.BindVisible = true;
            this.fldFUNCID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTION", "FUNCID");
            this.fldFUNCID.Location = new System.Drawing.Point(143, 48);
            this.fldFUNCID.Name = "fldFUNCID";
            this.fldFUNCID.Size = new System.Drawing.Size(165, 20);
            this.fldFUNCID.TabIndex = 3;
            // 
            // fldAPPSYSTNAMECASE
            // 
            this.fldAPPSYSTNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPSYSTNAMECASE.BindReadOnly = true;
            this.fldAPPSYSTNAMECASE.BindVisible = true;
            this.fldAPPSYSTNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldAPPSYSTNAMECASE.Location = new System.Drawing.Point(143, 22);
            this.fldAPPSYSTNAMECASE.Name = "fldAPPSYSTNAMECASE";
            this.fldAPPSYSTNAMECASE.Size = new System.Drawing.Size(165, 20);
            this.fldAPPSYSTNAMECASE.TabIndex = 1;
            // 
            // lnkFUNCNOTES
            // 
            this.lnkFUNCNOTES.AutoSize = true;
            this.lnkFUNCNOTES.BindVisible = true;
            this.lnkFUNCNOTES.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTION", "FUNCNOTES");
            this.lnkFUNCNOTES.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkFUNCNOTES.Location = new System.Drawing.Point(12, 179);
            this.lnkFUNCNOTES.Name = "lnkFUNCNOTES";
            this.lnkFUNCNOTES.Size = new System.Drawing.Size(35, 13);
            this.lnkFUNCNOTES.TabIndex = 14;
            this.lnkFUNCNOTES.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelACTIONNOTES_LinkClicked);
            // 
            // fldFUNCNOTES
            // 
            this.fldFUNCNOTES.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFUNCNOTES.BackColor = System.Drawing.SystemColors.Window;
            this.fldFUNCNOTES.DropDownWidth = 326;
            this.fldFUNCNOTES.FieldName = "FUNCNOTES";
            this.fldFUNCNOTES.Location = new System.Drawing.Point(143, 179);
            this.fldFUNCNOTES.Multiline = true;
            this.fldFUNCNOTES.Name = "fldFUNCNOTES";
            this.fldFUNCNOTES.RowsetName = "DELTAPROFUNCTION";
            this.fldFUNCNOTES.Size = new System.Drawing.Size(318, 209);
            this.fldFUNCNOTES.TabIndex = 15;
            // 
            // lblFUNCVALUE
            // 
            this.lblFUNCVALUE.AutoSize = true;
            this.lblFUNCVALUE.BindVisible = true;
            this.lblFUNCVALUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTION", "FUNCVALUE");
            this.lblFUNCVALUE.Location = new System.Drawing.Point(12, 156);
            this.lblFUNCVALUE.Name = "lblFUNCVALUE";
            this.lblFUNCVALUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFUNCVALUE.Size = new System.Drawing.Size(34, 13);
            this.lblFUNCVALUE.TabIndex = 10;
            // 
            // fldFUNCCAT
            // 
            this.fldFUNCCAT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldFUNCCAT.BindReadOnly = true;
            this.fldFUNCCAT.BindVisible = true;
            this.fldFUNCCAT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTION", "FUNCCAT");
            this.fldFUNCCAT.Location = new System.Drawing.Point(143, 127);
            this.fldFUNCCAT.Name = "fldFUNCCAT";
            this.fldFUNCCAT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldFUNCCAT.Size = new System.Drawing.Size(319, 20);
            this.fldFUNCCAT.TabIndex = 9;
            // 
            // lblFUNCCAT
            // 
            this.lblFUNCCAT.AutoSize = true;
            this.lblFUNCCAT.BindVisible = true;
            this.lblFUNCCAT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTION", "FUNCCAT");
            this.lblFUNCCAT.Location = new System.Drawing.Point(12, 130);
            this.lblFUNCCAT.Name = "lblFUNCCAT";
            this.lblFUNCCAT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFUNCCAT.Size = new System.Drawing.Size(49, 13);
            this.lblFUNCCAT.TabIndex = 8;
            // 
            // lblENTRYID
            // 
            this.lblENTRYID.AutoSize = true;
            this.lblENTRYID.BindVisible = true;
            this.lblENTRYID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAPROFUNCTION", "ENTRYID");
            this.lblENTRYID.Location = new System.Drawing.Point(12, 103);
            this.lblENTRYID.Name = "lblENTRYID";
            this.lblENTRYID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblENTRYID.Size = new System.Drawing.Size(58, 13);
            this.lblENTRYID.TabIndex = 6;
            // 
            // DeltaProFunctionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaProFunction);
            this.MinimumSize = new System.Drawing.Size(500, 435);
            this.Name = "DeltaProFunctionControl";
            this.Size = new System.Drawing.Size(500, 435);
            this.grpDeltaProFunction.ResumeLayout(false);
            this.grpDeltaProFunction.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDeltaProFunction;
        private FldLabel lblFUNCVALUE;
        private FldTextBox fldFUNCCAT;
        private FldLabel lblFUNCCAT;
        private FldLabel lblENTRYID;
        private DalteRia.DalteRiaField fldFUNCNOTES;
        private FldLinkLabel lnkFUNCNOTES;
        private FldLabel lblFUNCID;
        private FldLabel lblAPPSYSTNAME;
        private FldTextBox fldFUNCID;
        private FldTextBox fldAPPSYSTNAMECASE;
        private FldTextBox fldENTRYSYSTID;
        private FldLabel lblENTRYSYSTID;
        private FldTextBox fldFUNCVALUE;
        private FldComboBox fldENTRYID;
        
    }
}
