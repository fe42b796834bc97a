using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia;
using DalteRia.Framework.Window;

namespace sollazo.Delta.DeltaReportForms
{
	partial class DeltaActionControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private void fldLinkLabelACTIONNOTES_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			RaiseTextComparisonEvent(dalteRiaFieldACTIONNOTES.FieldDef);
		}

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
			private System.Windows.Forms.GroupBox grpDeltaAction;
		private FldLabel lblACTIONSTATE;
		private FldLabel lblACTIONCAT;
		private FldTextBox fldACTIONID;
		private FldLabel lblACTIONID;
		private FldTextBox fldACTIONFULLNAME;
		private FldLabel lblACTIONFULLNAME;
		private FldTextBox fldACTIONNAME;
		private FldLabel lblACTIONNAME;
		private FldCheckBox fldCheckBoxACTIONALIVE;
		private DalteRiaField dalteRiaFieldACTIONCAT;
		private DalteRiaField dalteRiaFieldACTIONNOTES;
		private FldLinkLabel fldLinkLabelACTIONNOTES;
		private FldLabel fldLabelACTIONALIVE;
		private DalteRiaField dalteRiaFieldACTIONSTATE;
		private FldLabel fldLabelSectionSectFullPath;
		private FldLabel fldLabelSysAppSystName;
		private FldTextBox fldTextBoxSectionSectFullPath;
		private FldTextBox fldTextBoxSysAppSystNameCase;
		private FldTextBox fldTextBoxModuleModNameCase;
		private FldLabel fldLabelModuleModNameCase;

		private void InitializeComponent()
		{
			
				this.grpDeltaAction = new System.Windows.Forms.GroupBox();
				this.fldTextBoxModuleModNameCase = new DalteRia.Toolkit.Window.FldTextBox();
				this.fldLabelModuleModNameCase = new DalteRia.Toolkit.Window.FldLabel();
				this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
				this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
				this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
				this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
				this.fldLabelACTIONALIVE = new DalteRia.Toolkit.Window.FldLabel();
				this.fldCheckBoxACTIONALIVE = new DalteRia.Toolkit.Window.FldCheckBox();
				this.dalteRiaFieldACTIONSTATE = new DalteRia.DalteRiaField();
				this.fldLinkLabelACTIONNOTES = new DalteRia.Toolkit.Window.FldLinkLabel();
				this.dalteRiaFieldACTIONNOTES = new DalteRia.DalteRiaField();
				this.dalteRiaFieldACTIONCAT = new DalteRia.DalteRiaField();
				this.lblACTIONSTATE = new DalteRia.Toolkit.Window.FldLabel();
				this.lblACTIONCAT = new DalteRia.Toolkit.Window.FldLabel();
				this.fldACTIONID = new DalteRia.Toolkit.Window.FldTextBox();
				this.lblACTIONID = new DalteRia.Toolkit.Window.FldLabel();
				this.fldACTIONFULLNAME = new DalteRia.Toolkit.Window.FldTextBox();
				this.lblACTIONFULLNAME = new DalteRia.Toolkit.Window.FldLabel();
				this.fldACTIONNAME = new DalteRia.Toolkit.Window.FldTextBox();
				this.lblACTIONNAME = new DalteRia.Toolkit.Window.FldLabel();
				this.grpDeltaAction.SuspendLayout();
				this.SuspendLayout();
				// 
				// grpDeltaAction
				// 
				this.grpDeltaAction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
				this.grpDeltaAction.Controls.Add(this.fldTextBoxModuleModNameCase);
				this.grpDeltaAction.Controls.Add(this.fldLabelModuleModNameCase);
				this.grpDeltaAction.Controls.Add(this.fldLabelSectionSectFullPath);
				this.grpDeltaAction.Controls.Add(this.fldLabelSysAppSystName);
				this.grpDeltaAction.Controls.Add(this.fldTextBoxSectionSectFullPath);
				this.grpDeltaAction.Controls.Add(this.fldTextBoxSysAppSystNameCase);
				this.grpDeltaAction.Controls.Add(this.fldLabelACTIONALIVE);
				this.grpDeltaAction.Controls.Add(this.fldCheckBoxACTIONALIVE);
				this.grpDeltaAction.Controls.Add(this.dalteRiaFieldACTIONSTATE);
				this.grpDeltaAction.Controls.Add(this.fldLinkLabelACTIONNOTES);
				this.grpDeltaAction.Controls.Add(this.dalteRiaFieldACTIONNOTES);
				this.grpDeltaAction.Controls.Add(this.dalteRiaFieldACTIONCAT);
				this.grpDeltaAction.Controls.Add(this.lblACTIONSTATE);
				this.grpDeltaAction.Controls.Add(this.lblACTIONCAT);
				this.grpDeltaAction.Controls.Add(this.fldACTIONID);
				this.grpDeltaAction.Controls.Add(this.lblACTIONID);
				this.grpDeltaAction.Controls.Add(this.fldACTIONFULLNAME);
				this.grpDeltaAction.Controls.Add(this.lblACTIONFULLNAME);
				this.grpDeltaAction.Controls.Add(this.fldACTIONNAME);
				this.grpDeltaAction.Controls.Add(this.lblACTIONNAME);
				this.grpDeltaAction.Location = new System.Drawing.Point(15, 15);
				this.grpDeltaAction.Name = "grpDeltaAction";
				this.grpDeltaAction.Size = new System.Drawing.Size(468, 404);
				this.grpDeltaAction.TabIndex = 3;
				this.grpDeltaAction.TabStop = false;
				this.grpDeltaAction.Text = "DeltaAction";
				
				// 
				// fldTextBoxModuleModNameCase
				// 
				this.fldTextBoxModuleModNameCase.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
				this.fldTextBoxModuleModNameCase.BindReadOnly = true;
				this.fldTextBoxModuleModNameCase.BindVisible = true;
				this.fldTextBoxModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
				this.fldTextBoxModuleModNameCase.Location = new System.Drawing.Point(124, 78);
				this.fldTextBoxModuleModNameCase.Name = "fldTextBoxModuleModNameCase";
				this.fldTextBoxModuleModNameCase.Size = new System.Drawing.Size(165, 20);
				this.fldTextBoxModuleModNameCase.TabIndex = 42;
				// 
				// fldLabelModuleModNameCase
				// 
				this.fldLabelModuleModNameCase.BindVisible = true;
				this.fldLabelModuleModNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAMODULE", "MODNAMECASE");
				this.fldLabelModuleModNameCase.Location = new System.Drawing.Point(12, 81);
				this.fldLabelModuleModNameCase.Name = "fldLabelModuleModNameCase";
				this.fldLabelModuleModNameCase.RightToLeft = System.Windows.Forms.RightToLeft.No;
				this.fldLabelModuleModNameCase.Size = new System.Drawing.Size(67, 22);
				this.fldLabelModuleModNameCase.TabIndex = 41;
								// 
				// fldLabelSectionSectFullPath
				// 
				this.fldLabelSectionSectFullPath.BindVisible = true;
				this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
				this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
				this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
				this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
				this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
				this.fldLabelSectionSectFullPath.TabIndex = 40;
								// 
				// fldLabelSysAppSystName
				// 
				this.fldLabelSysAppSystName.BindVisible = true;
				this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
				this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
				this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
				this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
				this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
				this.fldLabelSysAppSystName.TabIndex = 39;
								// 
				// fldTextBoxSectionSectFullPath
				// 
				this.fldTextBoxSectionSectFullPath.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
				this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
				this.fldTextBoxSectionSectFullPath.BindVisible = true;
				this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
				this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(124, 50);
				this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
				this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(165, 20);
				this.fldTextBoxSectionSectFullPath.TabIndex = 38;
				// 
				// fldTextBoxSysAppSystNameCase
				// 
				this.fldTextBoxSysAppSystNameCase.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
				this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
				this.fldTextBoxSysAppSystNameCase.BindVisible = true;
				this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
				this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(124, 22);
				this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
				this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(165, 20);
				this.fldTextBoxSysAppSystNameCase.TabIndex = 37;
								// 
				// fldLabelACTIONALIVE
				// 
				this.fldLabelACTIONALIVE.BindVisible = true;
				this.fldLabelACTIONALIVE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTION", "ACTIONALIVE");
				this.fldLabelACTIONALIVE.Location = new System.Drawing.Point(12, 268);
				this.fldLabelACTIONALIVE.Name = "fldLabelACTIONALIVE";
				this.fldLabelACTIONALIVE.Size = new System.Drawing.Size(100, 23);
				this.fldLabelACTIONALIVE.TabIndex = 36;
								// 
				// fldCheckBoxACTIONALIVE
				// 
				this.fldCheckBoxACTIONALIVE.BindEnabled = true;
				this.fldCheckBoxACTIONALIVE.BindVisible = true;
				this.fldCheckBoxACTIONALIVE.ChoiceIndex = 0;
				this.fldCheckBoxACTIONALIVE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTION", "ACTIONALIVE");
				this.fldCheckBoxACTIONALIVE.Location = new System.Drawing.Point(124, 267);
				this.fldCheckBoxACTIONALIVE.Name = "fldCheckBoxACTIONALIVE";
				this.fldCheckBoxACTIONALIVE.Size = new System.Drawing.Size(15, 14);
				this.fldCheckBoxACTIONALIVE.TabIndex = 16;
				this.fldCheckBoxACTIONALIVE.Text = "Unavailable";
				this.fldCheckBoxACTIONALIVE.UseVisualStyleBackColor = true;
				// 
				// dalteRiaFieldACTIONSTATE
				// 
				this.dalteRiaFieldACTIONSTATE.BackColor = System.Drawing.Color.Transparent;
				this.dalteRiaFieldACTIONSTATE.DropDownWidth = 123;
				this.dalteRiaFieldACTIONSTATE.FieldName = "ACTIONSTATE";
				this.dalteRiaFieldACTIONSTATE.Location = new System.Drawing.Point(124, 221);
				this.dalteRiaFieldACTIONSTATE.Name = "dalteRiaFieldACTIONSTATE";
				this.dalteRiaFieldACTIONSTATE.RowsetName = "DELTAACTION";
				this.dalteRiaFieldACTIONSTATE.Size = new System.Drawing.Size(123, 50);
				this.dalteRiaFieldACTIONSTATE.TabIndex = 35;
				// 
				// fldLinkLabelACTIONNOTES
				// 
				this.fldLinkLabelACTIONNOTES.BindVisible = true;
				this.fldLinkLabelACTIONNOTES.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTION", "ACTIONNOTES");
				this.fldLinkLabelACTIONNOTES.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
				this.fldLinkLabelACTIONNOTES.Location = new System.Drawing.Point(12, 296);
				this.fldLinkLabelACTIONNOTES.Name = "fldLinkLabelACTIONNOTES";
				this.fldLinkLabelACTIONNOTES.Size = new System.Drawing.Size(100, 20);
				this.fldLinkLabelACTIONNOTES.TabIndex = 34;
				this.fldLinkLabelACTIONNOTES.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelACTIONNOTES_LinkClicked);
								// 
				// dalteRiaFieldACTIONNOTES
				// 
				this.dalteRiaFieldACTIONNOTES.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
				this.dalteRiaFieldACTIONNOTES.BackColor = System.Drawing.SystemColors.Window;
				this.dalteRiaFieldACTIONNOTES.DropDownWidth = 326;
				this.dalteRiaFieldACTIONNOTES.FieldName = "ACTIONNOTES";
				this.dalteRiaFieldACTIONNOTES.Location = new System.Drawing.Point(124, 296);
				this.dalteRiaFieldACTIONNOTES.Multiline = true;
				this.dalteRiaFieldACTIONNOTES.Name = "dalteRiaFieldACTIONNOTES";
				this.dalteRiaFieldACTIONNOTES.RowsetName = "DELTAACTION";
				this.dalteRiaFieldACTIONNOTES.Size = new System.Drawing.Size(326, 90);
				this.dalteRiaFieldACTIONNOTES.TabIndex = 33;
				// 
				// dalteRiaFieldACTIONCAT
				// 
				this.dalteRiaFieldACTIONCAT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
				this.dalteRiaFieldACTIONCAT.BackColor = System.Drawing.SystemColors.Window;
				this.dalteRiaFieldACTIONCAT.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.dalteRiaFieldACTIONCAT.DropDownWidth = 162;
				this.dalteRiaFieldACTIONCAT.FieldName = "ACTIONCAT";
				this.dalteRiaFieldACTIONCAT.Location = new System.Drawing.Point(124, 190);
				this.dalteRiaFieldACTIONCAT.Name = "dalteRiaFieldACTIONCAT";
				this.dalteRiaFieldACTIONCAT.RowsetName = "DELTAACTION";
				this.dalteRiaFieldACTIONCAT.Size = new System.Drawing.Size(165, 23);
				this.dalteRiaFieldACTIONCAT.TabIndex = 32;
				// 
				// lblACTIONSTATE
				// 
				this.lblACTIONSTATE.BindVisible = true;
				this.lblACTIONSTATE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTION", "ACTIONSTATE");
				this.lblACTIONSTATE.Location = new System.Drawing.Point(12, 221);
				this.lblACTIONSTATE.Name = "lblACTIONSTATE";
				this.lblACTIONSTATE.RightToLeft = System.Windows.Forms.RightToLeft.No;
				this.lblACTIONSTATE.Size = new System.Drawing.Size(100, 22);
				this.lblACTIONSTATE.TabIndex = 11;
								// 
				// lblACTIONCAT
				// 
				this.lblACTIONCAT.BindVisible = true;
				this.lblACTIONCAT.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTION", "ACTIONCAT");
				this.lblACTIONCAT.Location = new System.Drawing.Point(12, 194);
				this.lblACTIONCAT.Name = "lblACTIONCAT";
				this.lblACTIONCAT.RightToLeft = System.Windows.Forms.RightToLeft.No;
				this.lblACTIONCAT.Size = new System.Drawing.Size(100, 22);
				this.lblACTIONCAT.TabIndex = 9;
								// 
				// fldACTIONID
				// 
				this.fldACTIONID.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
				this.fldACTIONID.BindReadOnly = true;
				this.fldACTIONID.BindVisible = true;
				this.fldACTIONID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTION", "ACTIONID");
				this.fldACTIONID.Location = new System.Drawing.Point(124, 162);
				this.fldACTIONID.Name = "fldACTIONID";
				this.fldACTIONID.RightToLeft = System.Windows.Forms.RightToLeft.No;
				this.fldACTIONID.Size = new System.Drawing.Size(165, 20);
				this.fldACTIONID.TabIndex = 8;
								// 
				// lblACTIONID
				// 
				this.lblACTIONID.BindVisible = true;
				this.lblACTIONID.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTION", "ACTIONID");
				this.lblACTIONID.Location = new System.Drawing.Point(12, 166);
				this.lblACTIONID.Name = "lblACTIONID";
				this.lblACTIONID.RightToLeft = System.Windows.Forms.RightToLeft.No;
				this.lblACTIONID.Size = new System.Drawing.Size(100, 22);
				this.lblACTIONID.TabIndex = 7;
								// 
				// fldACTIONFULLNAME
				// 
				this.fldACTIONFULLNAME.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
				this.fldACTIONFULLNAME.BindReadOnly = true;
				this.fldACTIONFULLNAME.BindVisible = true;
				this.fldACTIONFULLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTION", "ACTIONFULLNAME");
				this.fldACTIONFULLNAME.Location = new System.Drawing.Point(124, 134);
				this.fldACTIONFULLNAME.Name = "fldACTIONFULLNAME";
				this.fldACTIONFULLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
				this.fldACTIONFULLNAME.Size = new System.Drawing.Size(326, 20);
				this.fldACTIONFULLNAME.TabIndex = 6;
								// 
				// lblACTIONFULLNAME
				// 
				this.lblACTIONFULLNAME.BindVisible = true;
				this.lblACTIONFULLNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTION", "ACTIONFULLNAME");
				this.lblACTIONFULLNAME.Location = new System.Drawing.Point(12, 138);
				this.lblACTIONFULLNAME.Name = "lblACTIONFULLNAME";
				this.lblACTIONFULLNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
				this.lblACTIONFULLNAME.Size = new System.Drawing.Size(100, 22);
				this.lblACTIONFULLNAME.TabIndex = 5;
								// 
				// fldACTIONNAME
				// 
				this.fldACTIONNAME.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
				this.fldACTIONNAME.BindReadOnly = true;
				this.fldACTIONNAME.BindVisible = true;
				this.fldACTIONNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTION", "ACTIONNAME");
				this.fldACTIONNAME.Location = new System.Drawing.Point(124, 106);
				this.fldACTIONNAME.Name = "fldACTIONNAME";
				this.fldACTIONNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
				this.fldACTIONNAME.Size = new System.Drawing.Size(165, 20);
				this.fldACTIONNAME.TabIndex = 4;
								// 
				// lblACTIONNAME
				// 
				this.lblACTIONNAME.BindVisible = true;
				this.lblACTIONNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTAACTION", "ACTIONNAME");
				this.lblACTIONNAME.Location = new System.Drawing.Point(12, 110);
				this.lblACTIONNAME.Name = "lblACTIONNAME";
				this.lblACTIONNAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
				this.lblACTIONNAME.Size = new System.Drawing.Size(100, 22);
				this.lblACTIONNAME.TabIndex = 3;
				
				// 
				// DeltaActionControl
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.Controls.Add(this.grpDeltaAction);
				this.MinimumSize = new System.Drawing.Size(500, 435);
				this.Name = "DeltaActionControl";
				this.Size = new System.Drawing.Size(500, 435);
				this.grpDeltaAction.ResumeLayout(false);
				this.grpDeltaAction.PerformLayout();
				this.ResumeLayout(false);

			
		}

		#endregion
	}
}
