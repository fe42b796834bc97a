using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit;

namespace sollazo.Delta.DeltaReportForms
{
	public class DeltaTableIndControl : sollazo.Delta.DeltaReportForms.DeltaReportBaseControl
	{
		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grpDeltaTableInd;
		private DalteRia.Toolkit.Window.FldTextBox fldINDEXSDESC;
		private DalteRia.Toolkit.Window.FldLabel lblINDEXSDESC;
		private DalteRia.Toolkit.Window.FldTextBox fldINDEXDESC;
		private DalteRia.Toolkit.Window.FldLabel lblINDEXDESC;
		private DalteRia.Toolkit.Window.FldLabel lblINDEXTYPE;
		private DalteRia.Toolkit.Window.FldTextBox fldINDEXNAME;
		private DalteRia.Toolkit.Window.FldLabel lblINDEXNAME;
		private DalteRia.DalteRiaField dalteRiaFieldINDEXTYPE;
		private DalteRia.Toolkit.Window.FldLabel fldLabelSectionSectFullPath;
		private DalteRia.Toolkit.Window.FldLabel fldLabelSysAppSystName;
		private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSectionSectFullPath;
		private DalteRia.Toolkit.Window.FldTextBox fldTextBoxSysAppSystNameCase;
		private DalteRia.Toolkit.Window.FldTextBox fldTABLENAMECASE;
		private DalteRia.Toolkit.Window.FldLabel lblTABLENAME;

		public DeltaTableIndControl(DalteRia.Toolkit.Window.ControlTextTranslator translator) : base(translator) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		protected override Control GetKeyField()
		{
			return fldINDEXNAME;
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.grpDeltaTableInd = new System.Windows.Forms.GroupBox();
			this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
			this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
			this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
			this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
			this.fldTABLENAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblTABLENAME = new DalteRia.Toolkit.Window.FldLabel();
			this.dalteRiaFieldINDEXTYPE = new DalteRia.DalteRiaField();
			this.fldINDEXSDESC = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblINDEXSDESC = new DalteRia.Toolkit.Window.FldLabel();
			this.fldINDEXDESC = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblINDEXDESC = new DalteRia.Toolkit.Window.FldLabel();
			this.lblINDEXTYPE = new DalteRia.Toolkit.Window.FldLabel();
			this.fldINDEXNAME = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblINDEXNAME = new DalteRia.Toolkit.Window.FldLabel();
			this.grpDeltaTableInd.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpDeltaTableInd
			// 
			this.grpDeltaTableInd.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.grpDeltaTableInd.Controls.Add(this.fldLabelSectionSectFullPath);
			this.grpDeltaTableInd.Controls.Add(this.fldLabelSysAppSystName);
			this.grpDeltaTableInd.Controls.Add(this.fldTextBoxSectionSectFullPath);
			this.grpDeltaTableInd.Controls.Add(this.fldTextBoxSysAppSystNameCase);
			this.grpDeltaTableInd.Controls.Add(this.fldTABLENAMECASE);
			this.grpDeltaTableInd.Controls.Add(this.lblTABLENAME);
			this.grpDeltaTableInd.Controls.Add(this.dalteRiaFieldINDEXTYPE);
			this.grpDeltaTableInd.Controls.Add(this.fldINDEXSDESC);
			this.grpDeltaTableInd.Controls.Add(this.lblINDEXSDESC);
			this.grpDeltaTableInd.Controls.Add(this.fldINDEXDESC);
			this.grpDeltaTableInd.Controls.Add(this.lblINDEXDESC);
			this.grpDeltaTableInd.Controls.Add(this.lblINDEXTYPE);
			this.grpDeltaTableInd.Controls.Add(this.fldINDEXNAME);
			this.grpDeltaTableInd.Controls.Add(this.lblINDEXNAME);
			this.grpDeltaTableInd.Location = new System.Drawing.Point(17, 20);
			this.grpDeltaTableInd.Name = "grpDeltaTableInd";
			this.grpDeltaTableInd.Size = new System.Drawing.Size(468, 229);
			this.grpDeltaTableInd.TabIndex = 3;
			this.grpDeltaTableInd.TabStop = false;
			this.grpDeltaTableInd.Text = "DeltaTableInd";
			// 
			// fldLabelSectionSectFullPath
			// 
			this.fldLabelSectionSectFullPath.BindVisible = true;
			this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
			this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
			this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
			this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
			this.fldLabelSectionSectFullPath.TabIndex = 66;
			// 
			// fldLabelSysAppSystName
			// 
			this.fldLabelSysAppSystName.BindVisible = true;
			this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
			this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
			this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
			this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
			this.fldLabelSysAppSystName.TabIndex = 65;
			// 
			// fldTextBoxSectionSectFullPath
			// 
			this.fldTextBoxSectionSectFullPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
			this.fldTextBoxSectionSectFullPath.BindVisible = true;
			this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
			this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(95, 50);
			this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
			this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(205, 20);
			this.fldTextBoxSectionSectFullPath.TabIndex = 64;
			// 
			// fldTextBoxSysAppSystNameCase
			// 
			this.fldTextBoxSysAppSystNameCase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
			this.fldTextBoxSysAppSystNameCase.BindVisible = true;
			this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
			this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(95, 22);
			this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
			this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(205, 20);
			this.fldTextBoxSysAppSystNameCase.TabIndex = 63;
			// 
			// fldTABLENAMECASE
			// 
			this.fldTABLENAMECASE.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fldTABLENAMECASE.BindReadOnly = true;
			this.fldTABLENAMECASE.BindVisible = true;
			this.fldTABLENAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLENAMECASE");
			this.fldTABLENAMECASE.Location = new System.Drawing.Point(95, 78);
			this.fldTABLENAMECASE.Name = "fldTABLENAMECASE";
			this.fldTABLENAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldTABLENAMECASE.Size = new System.Drawing.Size(205, 20);
			this.fldTABLENAMECASE.TabIndex = 62;
			// 
			// lblTABLENAME
			// 
			this.lblTABLENAME.BindVisible = true;
			this.lblTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLENAME");
			this.lblTABLENAME.Location = new System.Drawing.Point(12, 81);
			this.lblTABLENAME.Name = "lblTABLENAME";
			this.lblTABLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblTABLENAME.Size = new System.Drawing.Size(67, 22);
			this.lblTABLENAME.TabIndex = 61;
			// 
			// dalteRiaFieldINDEXTYPE
			// 
			this.dalteRiaFieldINDEXTYPE.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dalteRiaFieldINDEXTYPE.BackColor = System.Drawing.SystemColors.Window;
			this.dalteRiaFieldINDEXTYPE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dalteRiaFieldINDEXTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dalteRiaFieldINDEXTYPE.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.dalteRiaFieldINDEXTYPE.DropDownWidth = 163;
			this.dalteRiaFieldINDEXTYPE.FieldName = "INDEXTYPE";
			this.dalteRiaFieldINDEXTYPE.RowsetName = "DELTATABLEIND";
			this.dalteRiaFieldINDEXTYPE.Location = new System.Drawing.Point(95, 134);
			this.dalteRiaFieldINDEXTYPE.Name = "dalteRiaFieldINDEXTYPE";
			this.dalteRiaFieldINDEXTYPE.Placement = DalteRia.Placement.Default;
			this.dalteRiaFieldINDEXTYPE.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dalteRiaFieldINDEXTYPE.Size = new System.Drawing.Size(205, 23);
			this.dalteRiaFieldINDEXTYPE.TabIndex = 12;
			this.dalteRiaFieldINDEXTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldINDEXSDESC
			// 
			this.fldINDEXSDESC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fldINDEXSDESC.BindReadOnly = true;
			this.fldINDEXSDESC.BindVisible = true;
			this.fldINDEXSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEIND", "INDEXSDESC");
			this.fldINDEXSDESC.Location = new System.Drawing.Point(95, 191);
			this.fldINDEXSDESC.Name = "fldINDEXSDESC";
			this.fldINDEXSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldINDEXSDESC.Size = new System.Drawing.Size(358, 20);
			this.fldINDEXSDESC.TabIndex = 10;
			// 
			// lblINDEXSDESC
			// 
			this.lblINDEXSDESC.BindVisible = true;
			this.lblINDEXSDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEIND", "INDEXSDESC");
			this.lblINDEXSDESC.Location = new System.Drawing.Point(12, 194);
			this.lblINDEXSDESC.Name = "lblINDEXSDESC";
			this.lblINDEXSDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblINDEXSDESC.Size = new System.Drawing.Size(61, 22);
			this.lblINDEXSDESC.TabIndex = 9;
			// 
			// fldINDEXDESC
			// 
			this.fldINDEXDESC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fldINDEXDESC.BindReadOnly = true;
			this.fldINDEXDESC.BindVisible = true;
			this.fldINDEXDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEIND", "INDEXDESC");
			this.fldINDEXDESC.Location = new System.Drawing.Point(95, 163);
			this.fldINDEXDESC.Name = "fldINDEXDESC";
			this.fldINDEXDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldINDEXDESC.Size = new System.Drawing.Size(358, 20);
			this.fldINDEXDESC.TabIndex = 8;
			// 
			// lblINDEXDESC
			// 
			this.lblINDEXDESC.BindVisible = true;
			this.lblINDEXDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEIND", "INDEXDESC");
			this.lblINDEXDESC.Location = new System.Drawing.Point(12, 166);
			this.lblINDEXDESC.Name = "lblINDEXDESC";
			this.lblINDEXDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblINDEXDESC.Size = new System.Drawing.Size(61, 22);
			this.lblINDEXDESC.TabIndex = 7;
			// 
			// lblINDEXTYPE
			// 
			this.lblINDEXTYPE.BindVisible = true;
			this.lblINDEXTYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEIND", "INDEXTYPE");
			this.lblINDEXTYPE.Location = new System.Drawing.Point(12, 135);
			this.lblINDEXTYPE.Name = "lblINDEXTYPE";
			this.lblINDEXTYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblINDEXTYPE.Size = new System.Drawing.Size(61, 22);
			this.lblINDEXTYPE.TabIndex = 5;
			// 
			// fldINDEXNAME
			// 
			this.fldINDEXNAME.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fldINDEXNAME.BindReadOnly = true;
			this.fldINDEXNAME.BindVisible = true;
			this.fldINDEXNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEIND", "INDEXNAME");
			this.fldINDEXNAME.Location = new System.Drawing.Point(95, 106);
			this.fldINDEXNAME.Name = "fldINDEXNAME";
			this.fldINDEXNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fldINDEXNAME.Size = new System.Drawing.Size(358, 20);
			this.fldINDEXNAME.TabIndex = 4;
			// 
			// lblINDEXNAME
			// 
			this.lblINDEXNAME.BindVisible = true;
			this.lblINDEXNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLEIND", "INDEXNAME");
			this.lblINDEXNAME.Location = new System.Drawing.Point(12, 109);
			this.lblINDEXNAME.Name = "lblINDEXNAME";
			this.lblINDEXNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblINDEXNAME.Size = new System.Drawing.Size(61, 22);
			this.lblINDEXNAME.TabIndex = 3;
			// 
			// DeltaTableIndControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grpDeltaTableInd);
			this.MinimumSize = new System.Drawing.Size(500, 222);
			this.Name = "DeltaTableIndControl";
			this.Size = new System.Drawing.Size(500, 265);
			this.grpDeltaTableInd.ResumeLayout(false);
			this.grpDeltaTableInd.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
