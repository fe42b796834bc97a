namespace sollazo {
    partial class frmRepEditorChildBlobPK {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.staModName = new DalteRia.DalteRiaStat();
            this.staSectFullPath = new DalteRia.DalteRiaStat();
            this.fldModName = new DalteRia.DalteRiaField();
            this.fldSectFullPath = new DalteRia.DalteRiaField();
            this.fldAppSystName = new DalteRia.DalteRiaField();
            this.staAppSystName = new DalteRia.DalteRiaStat();
            this.staBlobNameCase = new DalteRia.DalteRiaStat();
            this.fldBlobNameCase = new DalteRia.DalteRiaField();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 142);
            this.panel1.Size = new System.Drawing.Size(613, 38);
            this.panel1.TabIndex = 1;
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(446, 7);
            this.butOk.TabIndex = 0;
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(526, 7);
            this.butCancel.TabIndex = 1;
            // 
            // staModName
            // 
            this.staModName.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staModName.ControlType = DalteRia.CtlType.StaticText;
            this.staModName.FieldName = "MODNAME";
            this.staModName.Location = new System.Drawing.Point(8, 74);
            this.staModName.Name = "staModName";
            this.staModName.Prefix = false;
            this.staModName.RowsetName = "LISTVIEWBLOB";
            this.staModName.Size = new System.Drawing.Size(64, 16);
            this.staModName.TabIndex = 6;
            this.staModName.TabStop = false;
            this.staModName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staSectFullPath
            // 
            this.staSectFullPath.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staSectFullPath.ControlType = DalteRia.CtlType.StaticText;
            this.staSectFullPath.FieldName = "SECTFULLPATH";
            this.staSectFullPath.Location = new System.Drawing.Point(8, 45);
            this.staSectFullPath.Name = "staSectFullPath";
            this.staSectFullPath.Prefix = false;
            this.staSectFullPath.RowsetName = "LISTVIEWBLOB";
            this.staSectFullPath.Size = new System.Drawing.Size(64, 16);
            this.staSectFullPath.TabIndex = 4;
            this.staSectFullPath.TabStop = false;
            this.staSectFullPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldModName
            // 
            this.fldModName.BackColor = System.Drawing.SystemColors.Window;
            this.fldModName.DropDownWidth = 200;
            this.fldModName.FieldName = "MODNAME";
            this.fldModName.Location = new System.Drawing.Point(104, 71);
            this.fldModName.Name = "fldModName";
            this.fldModName.RowsetName = "LISTVIEWBLOB";
            this.fldModName.Size = new System.Drawing.Size(200, 22);
            this.fldModName.TabIndex = 7;
            this.fldModName.TabStop = false;
            // 
            // fldSectFullPath
            // 
            this.fldSectFullPath.BackColor = System.Drawing.SystemColors.Window;
            this.fldSectFullPath.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldSectFullPath.DropDownWidth = 472;
            this.fldSectFullPath.FieldName = "SECTFULLPATH";
            this.fldSectFullPath.Location = new System.Drawing.Point(104, 42);
            this.fldSectFullPath.Name = "fldSectFullPath";
            this.fldSectFullPath.RowsetName = "LISTVIEWBLOB";
            this.fldSectFullPath.Size = new System.Drawing.Size(472, 22);
            this.fldSectFullPath.TabIndex = 5;
            this.fldSectFullPath.TabStop = false;
            // 
            // fldAppSystName
            // 
            this.fldAppSystName.BackColor = System.Drawing.SystemColors.Window;
            this.fldAppSystName.DropDownWidth = 200;
            this.fldAppSystName.FieldName = "APPSYSTNAME";
            this.fldAppSystName.Location = new System.Drawing.Point(104, 13);
            this.fldAppSystName.Name = "fldAppSystName";
            this.fldAppSystName.RowsetName = "LISTVIEWBLOB";
            this.fldAppSystName.Size = new System.Drawing.Size(200, 22);
            this.fldAppSystName.TabIndex = 3;
            this.fldAppSystName.TabStop = false;
            // 
            // staAppSystName
            // 
            this.staAppSystName.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAppSystName.ControlType = DalteRia.CtlType.StaticText;
            this.staAppSystName.FieldName = "APPSYSTNAME";
            this.staAppSystName.Location = new System.Drawing.Point(8, 16);
            this.staAppSystName.Name = "staAppSystName";
            this.staAppSystName.Prefix = false;
            this.staAppSystName.RowsetName = "LISTVIEWBLOB";
            this.staAppSystName.Size = new System.Drawing.Size(88, 16);
            this.staAppSystName.TabIndex = 2;
            this.staAppSystName.TabStop = false;
            this.staAppSystName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staBlobNameCase
            // 
            this.staBlobNameCase.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staBlobNameCase.ControlType = DalteRia.CtlType.StaticText;
            this.staBlobNameCase.FieldName = "BLOBNAMECASE";
            this.staBlobNameCase.Location = new System.Drawing.Point(8, 103);
            this.staBlobNameCase.Name = "staBlobNameCase";
            this.staBlobNameCase.Prefix = false;
            this.staBlobNameCase.RowsetName = "LISTVIEWBLOB";
            this.staBlobNameCase.Size = new System.Drawing.Size(80, 16);
            this.staBlobNameCase.TabIndex = 8;
            this.staBlobNameCase.TabStop = false;
            this.staBlobNameCase.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldBlobNameCase
            // 
            this.fldBlobNameCase.BackColor = System.Drawing.SystemColors.Window;
            this.fldBlobNameCase.DropDownWidth = 328;
            this.fldBlobNameCase.FieldName = "BLOBNAMECASE";
            this.fldBlobNameCase.Location = new System.Drawing.Point(104, 100);
            this.fldBlobNameCase.Name = "fldBlobNameCase";
            this.fldBlobNameCase.RowsetName = "LISTVIEWBLOB";
            this.fldBlobNameCase.Size = new System.Drawing.Size(328, 22);
            this.fldBlobNameCase.TabIndex = 0;
            // 
            // frmRepEditorChildBlobPK
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(613, 180);
            this.Controls.Add(this.fldBlobNameCase);
            this.Controls.Add(this.staBlobNameCase);
            this.Controls.Add(this.staModName);
            this.Controls.Add(this.staSectFullPath);
            this.Controls.Add(this.fldModName);
            this.Controls.Add(this.fldSectFullPath);
            this.Controls.Add(this.fldAppSystName);
            this.Controls.Add(this.staAppSystName);
            this.Name = "frmRepEditorChildBlobPK";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Controls.SetChildIndex(this.staAppSystName, 0);
            this.Controls.SetChildIndex(this.fldAppSystName, 0);
            this.Controls.SetChildIndex(this.fldSectFullPath, 0);
            this.Controls.SetChildIndex(this.fldModName, 0);
            this.Controls.SetChildIndex(this.staSectFullPath, 0);
            this.Controls.SetChildIndex(this.staModName, 0);
            this.Controls.SetChildIndex(this.staBlobNameCase, 0);
            this.Controls.SetChildIndex(this.fldBlobNameCase, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fldErrProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DalteRia.DalteRiaField fldAppSystName;
        private DalteRia.DalteRiaStat staAppSystName;
        private DalteRia.DalteRiaField fldSectFullPath;
        private DalteRia.DalteRiaStat staSectFullPath;
        private DalteRia.DalteRiaField fldModName;
        private DalteRia.DalteRiaStat staModName;
        private DalteRia.DalteRiaField fldBlobNameCase;
        private DalteRia.DalteRiaStat staBlobNameCase;
    }
}
