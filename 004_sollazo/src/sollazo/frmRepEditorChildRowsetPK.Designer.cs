namespace sollazo
{
    partial class frmRepEditorChildRowsetPK
    {
        #region Init
        private DalteRia.DalteRiaField fldAppSystName;
        private DalteRia.DalteRiaStat staAppSystName;
        private DalteRia.DalteRiaField fldSectFullPath;
        private DalteRia.DalteRiaStat staSectFullPath;
        private DalteRia.DalteRiaField fldModName;
        private DalteRia.DalteRiaStat staModName;
        private DalteRia.DalteRiaField fldTableName;
        private DalteRia.DalteRiaStat staTableName;
        private DalteRia.DalteRiaField fldRowsetNameCase;
        private DalteRia.DalteRiaStat staRowsetNameCase;
        #endregion

        #region Control
        System.ComponentModel.IContainer components;
        #endregion

        #region Dispose
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing && components != null)
                components.Dispose();

            base.Dispose(bDisposing);
        }
        #endregion



        #region InitializeComponent
        private void InitializeComponent()
        {
            this.staModName = new DalteRia.DalteRiaStat();
            this.staSectFullPath = new DalteRia.DalteRiaStat();
            this.fldModName = new DalteRia.DalteRiaField();
            this.fldSectFullPath = new DalteRia.DalteRiaField();
            this.fldAppSystName = new DalteRia.DalteRiaField();
            this.staAppSystName = new DalteRia.DalteRiaStat();
            this.staRowsetNameCase = new DalteRia.DalteRiaStat();
            this.fldRowsetNameCase = new DalteRia.DalteRiaField();
            this.fldTableName = new DalteRia.DalteRiaField();
            this.staTableName = new DalteRia.DalteRiaStat();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 169);
            this.panel1.Size = new System.Drawing.Size(613, 38);
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(439, 7);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(526, 7);
            // 
            // staModName
            // 
            this.staModName.AtomName = "";
            this.staModName.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staModName.ControlType = DalteRia.CtlType.StaticText;
            this.staModName.FieldName = "MODNAME";
            this.staModName.RowsetName = "LISTVIEWGROUP";
            this.staModName.Location = new System.Drawing.Point(8, 74);
            this.staModName.Name = "staModName";
            this.staModName.Prefix = false;
            this.staModName.Size = new System.Drawing.Size(88, 16);
            this.staModName.TabIndex = 26;
            this.staModName.TabStop = false;
            this.staModName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staSectFullPath
            // 
            this.staSectFullPath.AtomName = "";
            this.staSectFullPath.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staSectFullPath.ControlType = DalteRia.CtlType.StaticText;
            this.staSectFullPath.FieldName = "SECTFULLPATH";
            this.staSectFullPath.RowsetName = "LISTVIEWGROUP";
            this.staSectFullPath.Location = new System.Drawing.Point(8, 45);
            this.staSectFullPath.Name = "staSectFullPath";
            this.staSectFullPath.Prefix = false;
            this.staSectFullPath.Size = new System.Drawing.Size(88, 16);
            this.staSectFullPath.TabIndex = 25;
            this.staSectFullPath.TabStop = false;
            this.staSectFullPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldModName
            // 
            this.fldModName.BackColor = System.Drawing.SystemColors.Window;
            this.fldModName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldModName.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldModName.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldModName.DropDownWidth = 200;
            this.fldModName.FieldName = "MODNAME";
            this.fldModName.RowsetName = "LISTVIEWGROUP";
            this.fldModName.Location = new System.Drawing.Point(128, 71);
            this.fldModName.Name = "fldModName";
            this.fldModName.Placement = DalteRia.Placement.OnLeft;
            this.fldModName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldModName.Size = new System.Drawing.Size(200, 22);
            this.fldModName.TabIndex = 0;
            this.fldModName.TabStop = false;
            this.fldModName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSectFullPath
            // 
            this.fldSectFullPath.BackColor = System.Drawing.SystemColors.Window;
            this.fldSectFullPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldSectFullPath.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldSectFullPath.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldSectFullPath.DropDownWidth = 472;
            this.fldSectFullPath.FieldName = "SECTFULLPATH";
            this.fldSectFullPath.RowsetName = "LISTVIEWGROUP";
            this.fldSectFullPath.Location = new System.Drawing.Point(128, 42);
            this.fldSectFullPath.Name = "fldSectFullPath";
            this.fldSectFullPath.Placement = DalteRia.Placement.OnLeft;
            this.fldSectFullPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldSectFullPath.Size = new System.Drawing.Size(472, 22);
            this.fldSectFullPath.TabIndex = 0;
            this.fldSectFullPath.TabStop = false;
            this.fldSectFullPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAppSystName
            // 
            this.fldAppSystName.BackColor = System.Drawing.SystemColors.Window;
            this.fldAppSystName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldAppSystName.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldAppSystName.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldAppSystName.DropDownWidth = 200;
            this.fldAppSystName.FieldName = "APPSYSTNAME";
            this.fldAppSystName.RowsetName = "LISTVIEWGROUP";
            this.fldAppSystName.Location = new System.Drawing.Point(128, 13);
            this.fldAppSystName.Name = "fldAppSystName";
            this.fldAppSystName.Placement = DalteRia.Placement.OnLeft;
            this.fldAppSystName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldAppSystName.Size = new System.Drawing.Size(200, 22);
            this.fldAppSystName.TabIndex = 0;
            this.fldAppSystName.TabStop = false;
            this.fldAppSystName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staAppSystName
            // 
            this.staAppSystName.AtomName = "";
            this.staAppSystName.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAppSystName.ControlType = DalteRia.CtlType.StaticText;
            this.staAppSystName.FieldName = "APPSYSTNAME";
            this.staAppSystName.RowsetName = "LISTVIEWGROUP";
            this.staAppSystName.Location = new System.Drawing.Point(8, 16);
            this.staAppSystName.Name = "staAppSystName";
            this.staAppSystName.Prefix = false;
            this.staAppSystName.Size = new System.Drawing.Size(88, 16);
            this.staAppSystName.TabIndex = 18;
            this.staAppSystName.TabStop = false;
            this.staAppSystName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staRowsetNameCase
            // 
            this.staRowsetNameCase.AtomName = "";
            this.staRowsetNameCase.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staRowsetNameCase.ControlType = DalteRia.CtlType.StaticText;
            this.staRowsetNameCase.FieldName = "GRPNAMECASE";
            this.staRowsetNameCase.RowsetName = "LISTVIEWGROUP";
            this.staRowsetNameCase.Location = new System.Drawing.Point(8, 103);
            this.staRowsetNameCase.Name = "staRowsetNameCase";
            this.staRowsetNameCase.Prefix = false;
            this.staRowsetNameCase.Size = new System.Drawing.Size(104, 16);
            this.staRowsetNameCase.TabIndex = 27;
            this.staRowsetNameCase.TabStop = false;
            this.staRowsetNameCase.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldRowsetNameCase
            // 
            this.fldRowsetNameCase.BackColor = System.Drawing.SystemColors.Window;
            this.fldRowsetNameCase.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldRowsetNameCase.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldRowsetNameCase.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldRowsetNameCase.DropDownWidth = 328;
            this.fldRowsetNameCase.FieldName = "GRPNAMECASE";
            this.fldRowsetNameCase.RowsetName = "LISTVIEWGROUP";
            this.fldRowsetNameCase.Location = new System.Drawing.Point(128, 100);
            this.fldRowsetNameCase.Name = "fldRowsetNameCase";
            this.fldRowsetNameCase.Placement = DalteRia.Placement.OnLeft;
            this.fldRowsetNameCase.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldRowsetNameCase.Size = new System.Drawing.Size(328, 22);
            this.fldRowsetNameCase.TabIndex = 0;
            this.fldRowsetNameCase.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldTableName
            // 
            this.fldTableName.BackColor = System.Drawing.SystemColors.Window;
            this.fldTableName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldTableName.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldTableName.ControlType = DalteRia.CtlType.NoControl;
            this.fldTableName.DropDownWidth = 328;
            this.fldTableName.FieldName = "TABLENAME";
            this.fldTableName.RowsetName = "LISTVIEWGROUP";
            this.fldTableName.Location = new System.Drawing.Point(128, 129);
            this.fldTableName.Name = "fldTableName";
            this.fldTableName.Placement = DalteRia.Placement.OnLeft;
            this.fldTableName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldTableName.Size = new System.Drawing.Size(328, 22);
            this.fldTableName.TabIndex = 1;
            this.fldTableName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staTableName
            // 
            this.staTableName.AtomName = "";
            this.staTableName.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staTableName.ControlType = DalteRia.CtlType.StaticText;
            this.staTableName.FieldName = "TABLENAME";
            this.staTableName.RowsetName = "LISTVIEWGROUP";
            this.staTableName.Location = new System.Drawing.Point(8, 132);
            this.staTableName.Name = "staTableName";
            this.staTableName.Prefix = false;
            this.staTableName.Size = new System.Drawing.Size(104, 16);
            this.staTableName.TabIndex = 29;
            this.staTableName.TabStop = false;
            this.staTableName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // frmRepEditorChildRowsetPK
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(613, 207);
            this.Controls.Add(this.staTableName);
            this.Controls.Add(this.fldTableName);
            this.Controls.Add(this.fldRowsetNameCase);
            this.Controls.Add(this.staRowsetNameCase);
            this.Controls.Add(this.staModName);
            this.Controls.Add(this.staSectFullPath);
            this.Controls.Add(this.fldModName);
            this.Controls.Add(this.fldSectFullPath);
            this.Controls.Add(this.fldAppSystName);
            this.Controls.Add(this.staAppSystName);
            this.Name = "frmRepEditorChildRowsetPK";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Controls.SetChildIndex(this.staAppSystName, 0);
            this.Controls.SetChildIndex(this.fldAppSystName, 0);
            this.Controls.SetChildIndex(this.fldSectFullPath, 0);
            this.Controls.SetChildIndex(this.fldModName, 0);
            this.Controls.SetChildIndex(this.staSectFullPath, 0);
            this.Controls.SetChildIndex(this.staModName, 0);
            this.Controls.SetChildIndex(this.staRowsetNameCase, 0);
            this.Controls.SetChildIndex(this.fldRowsetNameCase, 0);
            this.Controls.SetChildIndex(this.fldTableName, 0);
            this.Controls.SetChildIndex(this.staTableName, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
