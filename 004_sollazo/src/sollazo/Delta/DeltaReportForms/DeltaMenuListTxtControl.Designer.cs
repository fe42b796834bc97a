namespace sollazo.Delta.DeltaReportForms {
    partial class DeltaMenuListTxtControl {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if( disposing && (components != null) )
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Code généré par le Concepteur de composants
        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.grpDeltaMenuListTxt = new System.Windows.Forms.GroupBox();
            this.fldAPPSUBSYSTNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPSUBSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.fldAPPSYSTNAME = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLabel();
            this.dalteRiaFieldLANGUE = new DalteRia.DalteRiaField();
            this.fldMENUDESC = new DalteRia.Toolkit.Window.FldTextBox();
            this.lblMENUDESC = new DalteRia.Toolkit.Window.FldLabel();
            this.lblLANGUE = new DalteRia.Toolkit.Window.FldLabel();
            this.grpDeltaMenuListTxt.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeltaMenuListTxt
            // 
            this.grpDeltaMenuListTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDeltaMenuListTxt.Controls.Add(this.fldAPPSUBSYSTNAME);
            this.grpDeltaMenuListTxt.Controls.Add(this.lblAPPSUBSYSTNAME);
            this.grpDeltaMenuListTxt.Controls.Add(this.fldAPPSYSTNAME);
            this.grpDeltaMenuListTxt.Controls.Add(this.lblAPPSYSTNAME);
            this.grpDeltaMenuListTxt.Controls.Add(this.dalteRiaFieldLANGUE);
            this.grpDeltaMenuListTxt.Controls.Add(this.fldMENUDESC);
            this.grpDeltaMenuListTxt.Controls.Add(this.lblMENUDESC);
            this.grpDeltaMenuListTxt.Controls.Add(this.lblLANGUE);
            this.grpDeltaMenuListTxt.Location = new System.Drawing.Point(13, 14);
            this.grpDeltaMenuListTxt.Name = "grpDeltaMenuListTxt";
            this.grpDeltaMenuListTxt.Size = new System.Drawing.Size(467, 145);
            this.grpDeltaMenuListTxt.TabIndex = 3;
            this.grpDeltaMenuListTxt.TabStop = false;
            this.grpDeltaMenuListTxt.Text = "DeltaMenuListTxt";
            // 
            // fldAPPSUBSYSTNAME
            // 
            this.fldAPPSUBSYSTNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPSUBSYSTNAME.BindReadOnly = true;
            this.fldAPPSUBSYSTNAME.BindVisible = true;
            this.fldAPPSUBSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "APPSUBSYSTNAME");
            this.fldAPPSUBSYSTNAME.Location = new System.Drawing.Point(106, 50);
            this.fldAPPSUBSYSTNAME.Name = "fldAPPSUBSYSTNAME";
            this.fldAPPSUBSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPSUBSYSTNAME.Size = new System.Drawing.Size(174, 20);
            this.fldAPPSUBSYSTNAME.TabIndex = 11;
            // 
            // lblAPPSUBSYSTNAME
            // 
            this.lblAPPSUBSYSTNAME.BindVisible = true;
            this.lblAPPSUBSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "APPSUBSYSTNAME");
            this.lblAPPSUBSYSTNAME.Location = new System.Drawing.Point(12, 53);
            this.lblAPPSUBSYSTNAME.Name = "lblAPPSUBSYSTNAME";
            this.lblAPPSUBSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPSUBSYSTNAME.Size = new System.Drawing.Size(85, 22);
            this.lblAPPSUBSYSTNAME.TabIndex = 10;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldAPPSYSTNAME.BindReadOnly = true;
            this.fldAPPSYSTNAME.BindVisible = true;
            this.fldAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "APPSYSTNAME");
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(106, 22);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(174, 20);
            this.fldAPPSYSTNAME.TabIndex = 9;
            // 
            // lblAPPSYSTNAME
            // 
            this.lblAPPSYSTNAME.BindVisible = true;
            this.lblAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULIST", "APPSYSTNAME");
            this.lblAPPSYSTNAME.Location = new System.Drawing.Point(12, 25);
            this.lblAPPSYSTNAME.Name = "lblAPPSYSTNAME";
            this.lblAPPSYSTNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAPPSYSTNAME.Size = new System.Drawing.Size(85, 22);
            this.lblAPPSYSTNAME.TabIndex = 8;
            // 
            // dalteRiaFieldLANGUE
            // 
            this.dalteRiaFieldLANGUE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dalteRiaFieldLANGUE.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldLANGUE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dalteRiaFieldLANGUE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dalteRiaFieldLANGUE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.dalteRiaFieldLANGUE.DropDownWidth = 162;
            this.dalteRiaFieldLANGUE.FieldName = "LANGUE";
            this.dalteRiaFieldLANGUE.RowsetName = "DELTAMENULISTTXT";
            this.dalteRiaFieldLANGUE.Location = new System.Drawing.Point(106, 78);
            this.dalteRiaFieldLANGUE.Name = "dalteRiaFieldLANGUE";
            this.dalteRiaFieldLANGUE.Placement = DalteRia.Placement.PlaceBottom;
            this.dalteRiaFieldLANGUE.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dalteRiaFieldLANGUE.Size = new System.Drawing.Size(174, 23);
            this.dalteRiaFieldLANGUE.TabIndex = 7;
            this.dalteRiaFieldLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldMENUDESC
            // 
            this.fldMENUDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fldMENUDESC.BindReadOnly = true;
            this.fldMENUDESC.BindVisible = true;
            this.fldMENUDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULISTTXT", "MENUDESC");
            this.fldMENUDESC.Location = new System.Drawing.Point(106, 107);
            this.fldMENUDESC.Name = "fldMENUDESC";
            this.fldMENUDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldMENUDESC.Size = new System.Drawing.Size(344, 20);
            this.fldMENUDESC.TabIndex = 6;
            // 
            // lblMENUDESC
            // 
            this.lblMENUDESC.BindVisible = true;
            this.lblMENUDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULISTTXT", "MENUDESC");
            this.lblMENUDESC.Location = new System.Drawing.Point(12, 110);
            this.lblMENUDESC.Name = "lblMENUDESC";
            this.lblMENUDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMENUDESC.Size = new System.Drawing.Size(61, 22);
            this.lblMENUDESC.TabIndex = 5;
            // 
            // lblLANGUE
            // 
            this.lblLANGUE.BindVisible = true;
            this.lblLANGUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMENULISTTXT", "LANGUE");
            this.lblLANGUE.Location = new System.Drawing.Point(12, 79);
            this.lblLANGUE.Name = "lblLANGUE";
            this.lblLANGUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblLANGUE.Size = new System.Drawing.Size(61, 22);
            this.lblLANGUE.TabIndex = 3;
            // 
            // DeltaMenuListTxtControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaMenuListTxt);
            this.MinimumSize = new System.Drawing.Size(500, 176);
            this.Name = "DeltaMenuListTxtControl";
            this.Size = new System.Drawing.Size(500, 176);
            this.grpDeltaMenuListTxt.ResumeLayout(false);
            this.grpDeltaMenuListTxt.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpDeltaMenuListTxt;
        private DalteRia.Toolkit.Window.FldTextBox fldMENUDESC;
        private DalteRia.Toolkit.Window.FldLabel lblMENUDESC;
        private DalteRia.Toolkit.Window.FldLabel lblLANGUE;
        private DalteRia.DalteRiaField dalteRiaFieldLANGUE;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPSUBSYSTNAME;
        private DalteRia.Toolkit.Window.FldLabel lblAPPSUBSYSTNAME;
        private DalteRia.Toolkit.Window.FldTextBox fldAPPSYSTNAME;
        private DalteRia.Toolkit.Window.FldLabel lblAPPSYSTNAME;
    }
}
