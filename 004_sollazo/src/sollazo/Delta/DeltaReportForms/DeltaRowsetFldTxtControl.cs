/*
 * A Windows Forms control, derived from DeltaReportBaseControl, that shows read-only fields from
 * the DELTASYS, DELTASECTION, DELTAMODULE, DELTAGRP, DELTAGRPFLD and DELTAGRPFLDTXT rowsets in one
 * group box. The constructor builds the layout, the LANGUE field is handed to the base class as
 * the key field, and clicking the QUHELP link raises a text comparison for that field.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window;

namespace sollazo.Delta.DeltaReportForms
{
	public class DeltaRowsetFldTxtControl : DeltaReportBaseControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grpDeltaGrpFldTxt;
		private FldTextBox fldANSDEFAULT;
		private FldLabel lblANSDEFAULT;
		private FldTextBox fldQUDESC;
		private FldLabel lblQUDESC;
		private FldLabel lblLANGUE;
		private DalteRia.DalteRiaField dalteRiaFieldLANGUE;
		private DalteRia.DalteRiaField dalteRiaFieldQUHELP;
		private FldLinkLabel fldLinkLabelQUHELP;
		private FldTextBox fldTextBoxModuleModNameCase;
		private FldLabel fldLabelModuleModNameCase;
		private FldLabel fldLabelSectionSectFullPath;
		private FldLabel fldLabelSysAppSystName;
		private FldTextBox fldTextBoxSectionSectFullPath;
		private FldTextBox fldTextBoxSysAppSystNameCase;
		private FldTextBox fldGRPNAMECASE;
		private FldLabel lblGRPNAME;
		private FldTextBox fldQUNAME;
		private FldLabel lblQUNAME;

		/// <summary>
		/// The translator goes to the base constructor before InitializeComponent creates the child
		/// controls.
		/// </summary>
		public DeltaRowsetFldTxtControl(ControlTextTranslator translator):base(translator)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Base-class hook; the language field serves as this control's key control.
		/// </summary>
		protected override System.Windows.Forms.Control GetKeyField() 
		{
			return dalteRiaFieldLANGUE;
		}

		/// <summary>
		/// Wired to LinkClicked in InitializeComponent; passes the QUHELP field definition on.
		/// </summary>
		private void fldLinkLabelQUHELP_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			RaiseTextComparisonEvent(dalteRiaFieldQUHELP.FieldDef);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the disposing path releases the designer container; base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );

		}

        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpDeltaGrpFldTxt = new System.Windows.Forms.GroupBox();
			this.fldQUNAME = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblQUNAME = new DalteRia.Toolkit.Window.FldLabel();
			this.fldGRPNAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblGRPNAME = new DalteRia.Toolkit.Window.FldLabel();
			this.fldTextBoxModuleModNameCase = new DalteRia.Toolkit.Window.FldTextBox();
			this.fldLabelModuleModNameCase = new DalteRia.Toolkit.Window.FldLabel();
			this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
			this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
			this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
			this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
			this.fldLinkLabelQUHELP = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.dalteRiaFieldQUHELP = new DalteRia.DalteRiaField();
			this.dalteRiaFieldLANGUE = new DalteRia.DalteRiaField();
			this.fldANSDEFAULT = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblANSDEFAULT = new DalteRia.Toolkit.Window.FldLabel();
			this.fldQUDESC = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblQUDESC = new DalteRia.Toolkit.Window.FldLabel();
			this.lblLANGUE = new DalteRia.Toolkit.Window.FldLabel();
			this.grpDeltaGrpFldTxt.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpDeltaGrpFldTxt
			// 
			this.grpDeltaGrpFldTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpDeltaGrpFldTxt.Controls.Add(this.fldQUNAME);
			this.grpDeltaGrpFldTxt.Controls.Add(this.lblQUNAME);
			this.grpDeltaGrpFldTxt.Controls.Add(this.fldGRPNAMECASE);
			this.grpDeltaGrpFldTxt.Controls.Add(this.lblGRPNAME);
			this.grpDeltaGrpFldTxt.Controls.Add(this.fldTextBoxModuleModNameCase);
			this.grpDeltaGrpFldTxt.Controls.Add(this.fldLabelModuleModNameCase);
			this.grpDeltaGrpFldTxt.Controls.Add(this.fldLabelSectionSectFullPath);
			this.grpDeltaGrpFldTxt.Controls.Add(this.fldLabelSysAppSystName);
			this.grpDeltaGrpFldTxt.Controls.Add(this.fldTextBoxSectionSectFullPath);
			this.grpDeltaGrpFldTxt.Controls.Add(this.fldTextBoxSysAppSystNameCase);
			this.grpDeltaGrpFldTxt.Controls.Add(this.fldLinkLabelQUHELP);
			this.grpDeltaGrpFldTxt.Controls.Add(this.dalteRiaFieldQUHELP);
			this.grpDeltaGrpFldTxt.Controls.Add(this.dalteRiaFieldLANGUE);
			this.grpDeltaGrpFldTxt.Controls.Add(this.fldANSDEFAULT);
			this.grpDeltaGrpFldTxt.Controls.Add(this.lblANSDEFAULT);
			this.grpDeltaGrpFldTxt.Controls.Add(this.fldQUDESC);
			this.grpDeltaGrpFldTxt.Controls.Add(this.lblQUDESC);
			this.grpDeltaGrpFldTxt.Controls.Add(this.lblLANGUE);
			this.grpDeltaGrpFldTxt.Location = new System.Drawing.Point(15, 14);
			this.grpDeltaGrpFldTxt.Name = "grpDeltaGrpFldTxt";
			this.grpDeltaGrpFldTxt.Size = new System.Drawing.Size(466, 352);
			this.grpDeltaGrpFldTxt.TabIndex = 3;
			this.grpDeltaGrpFldTxt.TabStop = false;
			this.grpDeltaGrpFldTxt.Text = "DeltaGrpFldTxt";
			// 
			// fldQUNAME
			// 
			this.fldQUNAME.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fldQUNAME.BindReadOnly = true;
			this.fldQUNAME.BindVisible = true;
			this.fldQUNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "QUNAME");
			this.fldQUNAME.Location = new System.Drawing.Point(149, 131);
			this.fldQUNAME.Name = "fldQUNAME";
			this.fldQUNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldQUNAME.Size = new System.Drawing.Size(165, 20);
			this.fldQUNAME.TabIndex = 52;
			// 
			// lblQUNAME
			// 
			this.lblQUNAME.BindVisible = true;
			this.lblQUNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLD", "QUNAME");
			this.lblQUNAME.Location = new System.Drawing.Point(12, 134);
			this.lblQUNAME.Name = "lblQUNAME";
			this.lblQUNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblQUNAME.Size = new System.Drawing.Size(128, 22);
			this.lblQUNAME.TabIndex = 51;
			// 
			// fldGRPNAMECASE
			// 
			this.fldGRPNAMECASE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fldGRPNAMECASE.BindReadOnly = true;
			this.fldGRPNAMECASE.BindVisible = true;
			this.fldGRPNAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "GRPNAMECASE");
			this.fldGRPNAMECASE.Location = new System.Drawing.Point(149, 103);
			this.fldGRPNAMECASE.Name = "fldGRPNAMECASE";
			this.fldGRPNAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldGRPNAMECASE.Size = new System.Drawing.Size(165, 20);
			this.fldGRPNAMECASE.TabIndex = 50;
			// 
			// lblGRPNAME
			// 
			this.lblGRPNAME.BindVisible = true;
			this.lblGRPNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRP", "GRPNAME");
			this.lblGRPNAME.Location = new System.Drawing.Point(12, 106);
			this.lblGRPNAME.Name = "lblGRPNAME";
			this.lblGRPNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblGRPNAME.Size = new System.Drawing.Size(102, 22);
			this.lblGRPNAME.TabIndex = 49;
			// 
			// fldTextBoxModuleModNameCase
			// 
			this.fldTextBoxModuleModNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fldTextBoxModuleModNameCase.BindReadOnly = true;
			this.fldTextBoxModuleModNameCase.BindVisible = true;
			this.fldTextBoxModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
			this.fldTextBoxModuleModNameCase.Location = new System.Drawing.Point(149, 75);
			this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
			this.fldTextBoxModuleModNameCase.Size = new System.Drawing.Size(165, 20);
			this.fldTextBoxModuleModNameCase.TabIndex = 48;
			// 
			// fldLabelModuleModNameCase
			// 
			this.fldLabelModuleModNameCase.BindVisible = true;
			this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
			this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(12, 78);
			this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
			this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(67, 22);
			this.fldLabelModuleModNameCase.TabIndex = 47;
			// 
			// fldLabelSectionSectFullPath
			// 
			this.fldLabelSectionSectFullPath.BindVisible = true;
			this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
			this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 50);
			this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
			this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
			this.fldLabelSectionSectFullPath.TabIndex = 46;
			// 
			// fldLabelSysAppSystName
			// 
			this.fldLabelSysAppSystName.BindVisible = true;
			this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
			this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
			this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
			this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
			this.fldLabelSysAppSystName.TabIndex = 45;
			// 
			// fldTextBoxSectionSectFullPath
			// 
			this.fldTextBoxSectionSectFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
			this.fldTextBoxSectionSectFullPath.BindVisible = true;
			this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
			this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(149, 47);
			this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
			this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(165, 20);
			this.fldTextBoxSectionSectFullPath.TabIndex = 44;
			// 
			// fldTextBoxSysAppSystNameCase
			// 
			this.fldTextBoxSysAppSystNameCase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
			this.fldTextBoxSysAppSystNameCase.BindVisible = true;
			this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
			this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(149, 19);
			this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
			this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(165, 20);
			this.fldTextBoxSysAppSystNameCase.TabIndex = 43;
			// 
			// fldLinkLabelQUHELP
			// 
			this.fldLinkLabelQUHELP.BindVisible = true;
			this.fldLinkLabelQUHELP.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLDTXT", "QUHELP");
			this.fldLinkLabelQUHELP.Location = new System.Drawing.Point(12, 244);
			this.fldLinkLabelQUHELP.Name = "fldLinkLabelQUHELP";
			this.fldLinkLabelQUHELP.Size = new System.Drawing.Size(131, 23);
			this.fldLinkLabelQUHELP.TabIndex = 29;
			this.fldLinkLabelQUHELP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelQUHELP_LinkClicked);
			// 
			// dalteRiaFieldQUHELP
			// 
			this.dalteRiaFieldQUHELP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dalteRiaFieldQUHELP.BackColor = System.Drawing.SystemColors.Window;
			this.dalteRiaFieldQUHELP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dalteRiaFieldQUHELP.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.dalteRiaFieldQUHELP.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.dalteRiaFieldQUHELP.DropDownWidth = 260;
			this.dalteRiaFieldQUHELP.FieldName = "QUHELP";
			this.dalteRiaFieldQUHELP.RowsetName = "DELTAGRPFLDTXT";
			this.dalteRiaFieldQUHELP.Location = new System.Drawing.Point(149, 244);
			this.dalteRiaFieldQUHELP.Multiline = true;
			this.dalteRiaFieldQUHELP.Name = "dalteRiaFieldQUHELP";
			this.dalteRiaFieldQUHELP.Placement = DalteRia.Placement.OnLeft;
			this.dalteRiaFieldQUHELP.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dalteRiaFieldQUHELP.Size = new System.Drawing.Size(303, 90);
			this.dalteRiaFieldQUHELP.TabIndex = 28;
			this.dalteRiaFieldQUHELP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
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
			this.dalteRiaFieldLANGUE.RowsetName = "DELTAGRPFLDTXT";
			this.dalteRiaFieldLANGUE.Location = new System.Drawing.Point(149, 159);
			this.dalteRiaFieldLANGUE.Name = "dalteRiaFieldLANGUE";
			this.dalteRiaFieldLANGUE.Placement = DalteRia.Placement.OnLeft;
			this.dalteRiaFieldLANGUE.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dalteRiaFieldLANGUE.Size = new System.Drawing.Size(165, 23);
			this.dalteRiaFieldLANGUE.TabIndex = 27;
			this.dalteRiaFieldLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldANSDEFAULT
			// 
			this.fldANSDEFAULT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fldANSDEFAULT.BindReadOnly = true;
			this.fldANSDEFAULT.BindVisible = true;
			this.fldANSDEFAULT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLDTXT", "ANSDEFAULT");
			this.fldANSDEFAULT.Location = new System.Drawing.Point(149, 216);
			this.fldANSDEFAULT.Name = "fldANSDEFAULT";
			this.fldANSDEFAULT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldANSDEFAULT.Size = new System.Drawing.Size(303, 20);
			this.fldANSDEFAULT.TabIndex = 8;
			// 
			// lblANSDEFAULT
			// 
			this.lblANSDEFAULT.BindVisible = true;
			this.lblANSDEFAULT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLDTXT", "ANSDEFAULT");
			this.lblANSDEFAULT.Location = new System.Drawing.Point(12, 221);
			this.lblANSDEFAULT.Name = "lblANSDEFAULT";
			this.lblANSDEFAULT.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblANSDEFAULT.Size = new System.Drawing.Size(131, 22);
			this.lblANSDEFAULT.TabIndex = 7;
			// 
			// fldQUDESC
			// 
			this.fldQUDESC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fldQUDESC.BindReadOnly = true;
			this.fldQUDESC.BindVisible = true;
			this.fldQUDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLDTXT", "QUDESC");
			this.fldQUDESC.Location = new System.Drawing.Point(149, 188);
			this.fldQUDESC.Name = "fldQUDESC";
			this.fldQUDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldQUDESC.Size = new System.Drawing.Size(303, 20);
			this.fldQUDESC.TabIndex = 6;
			// 
			// lblQUDESC
			// 
			this.lblQUDESC.BindVisible = true;
			this.lblQUDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLDTXT", "QUDESC");
			this.lblQUDESC.Location = new System.Drawing.Point(12, 193);
			this.lblQUDESC.Name = "lblQUDESC";
			this.lblQUDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblQUDESC.Size = new System.Drawing.Size(168, 22);
			this.lblQUDESC.TabIndex = 5;
			// 
			// lblLANGUE
			// 
			this.lblLANGUE.BindVisible = true;
			this.lblLANGUE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAGRPFLDTXT", "LANGUE");
			this.lblLANGUE.Location = new System.Drawing.Point(12, 163);
			this.lblLANGUE.Name = "lblLANGUE";
			this.lblLANGUE.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblLANGUE.Size = new System.Drawing.Size(168, 22);
			this.lblLANGUE.TabIndex = 3;
			// 
			// DeltaRowsetFldTxtControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpDeltaGrpFldTxt);
			this.MinimumSize = new System.Drawing.Size(500, 384);
			this.Name = "DeltaRowsetFldTxtControl";
			this.Size = new System.Drawing.Size(500, 384);
			this.grpDeltaGrpFldTxt.ResumeLayout(false);
			this.grpDeltaGrpFldTxt.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
