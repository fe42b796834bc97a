/*
 * A WinForms panel that shows one DELTACOL record, with its DELTASYS system name and DELTASECTION
 * path shown read-only above it. Each label and box binds to a rowset field by name. Clicking the
 * description link asks the base control for a text comparison of that field.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace sollazo.Delta.DeltaReportForms
{
	public class DeltaColumnControl : DeltaReportBaseControl
	{
		private IContainer components;
		private GroupBox grpDeltaCol;
		private FldLabel lblCOLMODIF;
		private FldLabel lblCOLCREATION;
		private FldTextBox fldCOLVERSION;
		private FldLabel lblCOLVERSION;
		private FldTextBox fldCOLAUTHOR;
		private FldLabel lblCOLAUTHOR;
		private FldTextBox fldCOLNUMDEC;
		private FldLabel lblCOLNUMDEC;
		private FldTextBox fldCOLMAXSIZE;
		private FldLabel lblCOLMAXSIZE;
		private FldLabel lblCOLTYPE;
		private FldTextBox fldCOLFULLNAME;
		private FldLabel lblCOLFULLNAME;
		private FldTextBox fldCOLSYNONYM;
		private FldLabel lblCOLSYNONYM;
		private FldTextBox fldCOLNAMECASE;
		private FldTextBox fldCOLNAME;
		private FldLabel lblCOLNAME;
		private FldTextBox fldTextBox1;
		private FldTextBox fldTextBox2;
		private DalteRiaField dalteRiaField1;
		private FldLinkLabel fldLinkLabelCOLDESC;
		private DalteRiaField dalteRiaFieldCOLDESC;
		private FldTextBox fldTextBoxSysAppSystNameCase;
		private FldTextBox fldTextBoxSectionSectFullPath;
		private FldLabel fldLabelSectionSectFullPath;
		private FldLabel fldLabelSysAppSystName;

		public DeltaColumnControl(ControlTextTranslator translator) : base(translator)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns the column-name box, which InitializeComponent makes read-only, as the key
		/// field.
		/// </summary>
		protected override Control GetKeyField()
		{
			return fldCOLNAME;
		}

		private void fldLinkLabelCOLDESC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Passes the definition of the multiline COLDESC field beside the link, not the link
			// label's own binding.
			RaiseTextComparisonEvent(dalteRiaFieldCOLDESC.FieldDef);
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it may be null here.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout stays suspended until every child is added to the group box.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpDeltaCol = new GroupBox();
			this.fldLabelSectionSectFullPath = new FldLabel();
			this.fldLabelSysAppSystName = new FldLabel();
			this.fldTextBoxSectionSectFullPath = new FldTextBox();
			this.fldTextBoxSysAppSystNameCase = new FldTextBox();
			this.fldLinkLabelCOLDESC = new FldLinkLabel();
			this.dalteRiaFieldCOLDESC = new DalteRiaField();
			this.dalteRiaField1 = new DalteRiaField();
			this.fldTextBox2 = new FldTextBox();
			this.fldTextBox1 = new FldTextBox();
			this.lblCOLMODIF = new FldLabel();
			this.lblCOLCREATION = new FldLabel();
			this.fldCOLVERSION = new FldTextBox();
			this.lblCOLVERSION = new FldLabel();
			this.fldCOLAUTHOR = new FldTextBox();
			this.lblCOLAUTHOR = new FldLabel();
			this.fldCOLNUMDEC = new FldTextBox();
			this.lblCOLNUMDEC = new FldLabel();
			this.fldCOLMAXSIZE = new FldTextBox();
			this.lblCOLMAXSIZE = new FldLabel();
			this.lblCOLTYPE = new FldLabel();
			this.fldCOLFULLNAME = new FldTextBox();
			this.lblCOLFULLNAME = new FldLabel();
			this.fldCOLSYNONYM = new FldTextBox();
			this.lblCOLSYNONYM = new FldLabel();
			this.fldCOLNAMECASE = new FldTextBox();
			this.fldCOLNAME = new FldTextBox();
			this.lblCOLNAME = new FldLabel();
			this.grpDeltaCol.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpDeltaCol
			// 
			this.grpDeltaCol.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grpDeltaCol.Controls.Add(this.fldLabelSectionSectFullPath);
			this.grpDeltaCol.Controls.Add(this.fldLabelSysAppSystName);
			this.grpDeltaCol.Controls.Add(this.fldTextBoxSectionSectFullPath);
			this.grpDeltaCol.Controls.Add(this.fldTextBoxSysAppSystNameCase);
			this.grpDeltaCol.Controls.Add(this.fldLinkLabelCOLDESC);
			this.grpDeltaCol.Controls.Add(this.dalteRiaFieldCOLDESC);
			this.grpDeltaCol.Controls.Add(this.dalteRiaField1);
			this.grpDeltaCol.Controls.Add(this.fldTextBox2);
			this.grpDeltaCol.Controls.Add(this.fldTextBox1);
			this.grpDeltaCol.Controls.Add(this.lblCOLMODIF);
			this.grpDeltaCol.Controls.Add(this.lblCOLCREATION);
			this.grpDeltaCol.Controls.Add(this.fldCOLVERSION);
			this.grpDeltaCol.Controls.Add(this.lblCOLVERSION);
			this.grpDeltaCol.Controls.Add(this.fldCOLAUTHOR);
			this.grpDeltaCol.Controls.Add(this.lblCOLAUTHOR);
			this.grpDeltaCol.Controls.Add(this.fldCOLNUMDEC);
			this.grpDeltaCol.Controls.Add(this.lblCOLNUMDEC);
			this.grpDeltaCol.Controls.Add(this.fldCOLMAXSIZE);
			this.grpDeltaCol.Controls.Add(this.lblCOLMAXSIZE);
			this.grpDeltaCol.Controls.Add(this.lblCOLTYPE);
			this.grpDeltaCol.Controls.Add(this.fldCOLFULLNAME);
			this.grpDeltaCol.Controls.Add(this.lblCOLFULLNAME);
			this.grpDeltaCol.Controls.Add(this.fldCOLSYNONYM);
			this.grpDeltaCol.Controls.Add(this.lblCOLSYNONYM);
			this.grpDeltaCol.Controls.Add(this.fldCOLNAMECASE);
			this.grpDeltaCol.Controls.Add(this.fldCOLNAME);
			this.grpDeltaCol.Controls.Add(this.lblCOLNAME);
			this.grpDeltaCol.Location = new Point(16, 15);
			this.grpDeltaCol.Name = "grpDeltaCol";
			this.grpDeltaCol.Size = new Size(466, 466);
			this.grpDeltaCol.TabIndex = 4;
			this.grpDeltaCol.TabStop = false;
			this.grpDeltaCol.Text = "DeltaCol";
			// 
			// fldLabelSectionSectFullPath
			// 
			this.fldLabelSectionSectFullPath.BindVisible = true;
			this.fldLabelSectionSectFullPath.FieldFullName = new FldFullName("DELTASECTION", "SECTFULLPATH");
			this.fldLabelSectionSectFullPath.Location = new Point(12, 53);
			this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
			this.fldLabelSectionSectFullPath.RightToLeft = RightToLeft.No;
			this.fldLabelSectionSectFullPath.Size = new Size(67, 22);
			this.fldLabelSectionSectFullPath.TabIndex = 36;
			// 
			// fldLabelSysAppSystName
			// 
			this.fldLabelSysAppSystName.BindVisible = true;
			this.fldLabelSysAppSystName.FieldFullName = new FldFullName("DELTASYS", "APPSYSTNAME");
			this.fldLabelSysAppSystName.Location = new Point(12, 25);
			this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
			this.fldLabelSysAppSystName.RightToLeft = RightToLeft.No;
			this.fldLabelSysAppSystName.Size = new Size(67, 22);
			this.fldLabelSysAppSystName.TabIndex = 35;
			// 
			// fldTextBoxSectionSectFullPath
			// 
			this.fldTextBoxSectionSectFullPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
			this.fldTextBoxSectionSectFullPath.BindVisible = true;
			this.fldTextBoxSectionSectFullPath.FieldFullName = new FldFullName("DELTASECTION", "SECTFULLPATH");
			this.fldTextBoxSectionSectFullPath.Location = new Point(91, 50);
			this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
			this.fldTextBoxSectionSectFullPath.Size = new Size(205, 20);
			this.fldTextBoxSectionSectFullPath.TabIndex = 34;
			// 
			// fldTextBoxSysAppSystNameCase
			// 
			this.fldTextBoxSysAppSystNameCase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
			this.fldTextBoxSysAppSystNameCase.BindVisible = true;
			this.fldTextBoxSysAppSystNameCase.FieldFullName = new FldFullName("DELTASYS", "APPSYSTNAMECASE");
			this.fldTextBoxSysAppSystNameCase.Location = new Point(90, 22);
			this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
			this.fldTextBoxSysAppSystNameCase.Size = new Size(205, 20);
			this.fldTextBoxSysAppSystNameCase.TabIndex = 33;
			// 
			// fldLinkLabelCOLDESC
			// 
			this.fldLinkLabelCOLDESC.BindVisible = true;
			this.fldLinkLabelCOLDESC.FieldFullName = new FldFullName("DELTACOL", "COLDESC");
			this.fldLinkLabelCOLDESC.LinkBehavior = LinkBehavior.HoverUnderline;
			this.fldLinkLabelCOLDESC.Location = new Point(12, 359);
			this.fldLinkLabelCOLDESC.Name = "fldLinkLabelCOLDESC";
			this.fldLinkLabelCOLDESC.Size = new Size(73, 23);
			this.fldLinkLabelCOLDESC.TabIndex = 32;
			this.fldLinkLabelCOLDESC.LinkClicked += new LinkLabelLinkClickedEventHandler(this.fldLinkLabelCOLDESC_LinkClicked);
			// 
			// dalteRiaFieldCOLDESC
			// 
			this.dalteRiaFieldCOLDESC.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dalteRiaFieldCOLDESC.BackColor = SystemColors.Window;
			this.dalteRiaFieldCOLDESC.DropDownWidth = 354;
			this.dalteRiaFieldCOLDESC.FieldName = "COLDESC";
			this.dalteRiaFieldCOLDESC.Location = new Point(91, 359);
			this.dalteRiaFieldCOLDESC.Multiline = true;
			this.dalteRiaFieldCOLDESC.Name = "dalteRiaFieldCOLDESC";
			this.dalteRiaFieldCOLDESC.RowsetName = "DELTACOL";
			this.dalteRiaFieldCOLDESC.Size = new Size(354, 90);
			this.dalteRiaFieldCOLDESC.TabIndex = 31;
			// 
			// dalteRiaField1
			// 
			this.dalteRiaField1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.dalteRiaField1.BackColor = SystemColors.Window;
			this.dalteRiaField1.ComboBoxStyle = ComboBoxStyle.DropDownList;
			this.dalteRiaField1.DropDownWidth = 205;
			this.dalteRiaField1.FieldName = "COLTYPE";
			this.dalteRiaField1.Location = new Point(91, 162);
			this.dalteRiaField1.Name = "dalteRiaField1";
			this.dalteRiaField1.RowsetName = "DELTACOL";
			this.dalteRiaField1.Size = new Size(205, 23);
			this.dalteRiaField1.TabIndex = 30;
			// 
			// fldTextBox2
			// 
			this.fldTextBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fldTextBox2.BackColor = SystemColors.Window;
			this.fldTextBox2.BindReadOnly = false;
			this.fldTextBox2.BindVisible = false;
			this.fldTextBox2.FieldFullName = new FldFullName("DELTACOL", "COLMODIF");
			this.fldTextBox2.Location = new Point(91, 331);
			this.fldTextBox2.Name = "fldTextBox2";
			this.fldTextBox2.RightToLeft = RightToLeft.No;
			this.fldTextBox2.Size = new Size(205, 20);
			this.fldTextBox2.TabIndex = 28;
			// 
			// fldTextBox1
			// 
			this.fldTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fldTextBox1.BackColor = SystemColors.Window;
			this.fldTextBox1.BindReadOnly = false;
			this.fldTextBox1.BindVisible = false;
			this.fldTextBox1.FieldFullName = new FldFullName("DELTACOL", "COLCREATION");
			this.fldTextBox1.Location = new Point(91, 303);
			this.fldTextBox1.Name = "fldTextBox1";
			this.fldTextBox1.RightToLeft = RightToLeft.No;
			this.fldTextBox1.Size = new Size(205, 20);
			this.fldTextBox1.TabIndex = 27;
			// 
			// lblCOLMODIF
			// 
			this.lblCOLMODIF.BindVisible = true;
			this.lblCOLMODIF.FieldFullName = new FldFullName("DELTACOL", "COLMODIF");
			this.lblCOLMODIF.Location = new Point(12, 334);
			this.lblCOLMODIF.Name = "lblCOLMODIF";
			this.lblCOLMODIF.RightToLeft = RightToLeft.No;
			this.lblCOLMODIF.Size = new Size(67, 22);
			this.lblCOLMODIF.TabIndex = 23;
			// 
			// lblCOLCREATION
			// 
			this.lblCOLCREATION.BindVisible = true;
			this.lblCOLCREATION.FieldFullName = new FldFullName("DELTACOL", "COLCREATION");
			this.lblCOLCREATION.Location = new Point(12, 306);
			this.lblCOLCREATION.Name = "lblCOLCREATION";
			this.lblCOLCREATION.RightToLeft = RightToLeft.No;
			this.lblCOLCREATION.Size = new Size(67, 22);
			this.lblCOLCREATION.TabIndex = 21;
			// 
			// fldCOLVERSION
			// 
			this.fldCOLVERSION.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fldCOLVERSION.BackColor = SystemColors.Window;
			this.fldCOLVERSION.BindReadOnly = false;
			this.fldCOLVERSION.BindVisible = false;
			this.fldCOLVERSION.FieldFullName = new FldFullName("DELTACOL", "COLVERSION");
			this.fldCOLVERSION.Location = new Point(91, 275);
			this.fldCOLVERSION.Name = "fldCOLVERSION";
			this.fldCOLVERSION.RightToLeft = RightToLeft.No;
			this.fldCOLVERSION.Size = new Size(205, 20);
			this.fldCOLVERSION.TabIndex = 20;
			// 
			// lblCOLVERSION
			// 
			this.lblCOLVERSION.BindVisible = true;
			this.lblCOLVERSION.FieldFullName = new FldFullName("DELTACOL", "COLVERSION");
			this.lblCOLVERSION.Location = new Point(12, 279);
			this.lblCOLVERSION.Name = "lblCOLVERSION";
			this.lblCOLVERSION.RightToLeft = RightToLeft.No;
			this.lblCOLVERSION.Size = new Size(67, 22);
			this.lblCOLVERSION.TabIndex = 19;
			// 
			// fldCOLAUTHOR
			// 
			this.fldCOLAUTHOR.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fldCOLAUTHOR.BackColor = SystemColors.Window;
			this.fldCOLAUTHOR.BindReadOnly = false;
			this.fldCOLAUTHOR.BindVisible = false;
			this.fldCOLAUTHOR.FieldFullName = new FldFullName("DELTACOL", "COLAUTHOR");
			this.fldCOLAUTHOR.Location = new Point(91, 247);
			this.fldCOLAUTHOR.Name = "fldCOLAUTHOR";
			this.fldCOLAUTHOR.RightToLeft = RightToLeft.No;
			this.fldCOLAUTHOR.Size = new Size(205, 20);
			this.fldCOLAUTHOR.TabIndex = 18;
			// 
			// lblCOLAUTHOR
			// 
			this.lblCOLAUTHOR.BindVisible = true;
			this.lblCOLAUTHOR.FieldFullName = new FldFullName("DELTACOL", "COLAUTHOR");
			this.lblCOLAUTHOR.Location = new Point(12, 251);
			this.lblCOLAUTHOR.Name = "lblCOLAUTHOR";
			this.lblCOLAUTHOR.RightToLeft = RightToLeft.No;
			this.lblCOLAUTHOR.Size = new Size(67, 22);
			this.lblCOLAUTHOR.TabIndex = 17;
			// 
			// fldCOLNUMDEC
			// 
			this.fldCOLNUMDEC.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fldCOLNUMDEC.BackColor = SystemColors.Window;
			this.fldCOLNUMDEC.BindReadOnly = false;
			this.fldCOLNUMDEC.BindVisible = false;
			this.fldCOLNUMDEC.FieldFullName = new FldFullName("DELTACOL", "COLNUMDEC");
			this.fldCOLNUMDEC.Location = new Point(91, 219);
			this.fldCOLNUMDEC.Name = "fldCOLNUMDEC";
			this.fldCOLNUMDEC.RightToLeft = RightToLeft.No;
			this.fldCOLNUMDEC.Size = new Size(205, 20);
			this.fldCOLNUMDEC.TabIndex = 16;
			// 
			// lblCOLNUMDEC
			// 
			this.lblCOLNUMDEC.BindVisible = true;
			this.lblCOLNUMDEC.FieldFullName = new FldFullName("DELTACOL", "COLNUMDEC");
			this.lblCOLNUMDEC.Location = new Point(12, 223);
			this.lblCOLNUMDEC.Name = "lblCOLNUMDEC";
			this.lblCOLNUMDEC.RightToLeft = RightToLeft.No;
			this.lblCOLNUMDEC.Size = new Size(73, 22);
			this.lblCOLNUMDEC.TabIndex = 15;
			// 
			// fldCOLMAXSIZE
			// 
			this.fldCOLMAXSIZE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fldCOLMAXSIZE.BackColor = SystemColors.Window;
			this.fldCOLMAXSIZE.BindReadOnly = false;
			this.fldCOLMAXSIZE.BindVisible = false;
			this.fldCOLMAXSIZE.FieldFullName = new FldFullName("DELTACOL", "COLMAXSIZE");
			this.fldCOLMAXSIZE.Location = new Point(91, 191);
			this.fldCOLMAXSIZE.Name = "fldCOLMAXSIZE";
			this.fldCOLMAXSIZE.RightToLeft = RightToLeft.No;
			this.fldCOLMAXSIZE.Size = new Size(205, 20);
			this.fldCOLMAXSIZE.TabIndex = 14;
			// 
			// lblCOLMAXSIZE
			// 
			this.lblCOLMAXSIZE.BindVisible = true;
			this.lblCOLMAXSIZE.FieldFullName = new FldFullName("DELTACOL", "COLMAXSIZE");
			this.lblCOLMAXSIZE.Location = new Point(12, 195);
			this.lblCOLMAXSIZE.Name = "lblCOLMAXSIZE";
			this.lblCOLMAXSIZE.RightToLeft = RightToLeft.No;
			this.lblCOLMAXSIZE.Size = new Size(67, 22);
			this.lblCOLMAXSIZE.TabIndex = 13;
			// 
			// lblCOLTYPE
			// 
			this.lblCOLTYPE.BindVisible = true;
			this.lblCOLTYPE.FieldFullName = new FldFullName("DELTACOL", "COLTYPE");
			this.lblCOLTYPE.Location = new Point(12, 165);
			this.lblCOLTYPE.Name = "lblCOLTYPE";
			this.lblCOLTYPE.RightToLeft = RightToLeft.No;
			this.lblCOLTYPE.Size = new Size(67, 22);
			this.lblCOLTYPE.TabIndex = 11;
			// 
			// fldCOLFULLNAME
			// 
			this.fldCOLFULLNAME.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fldCOLFULLNAME.BackColor = SystemColors.Window;
			this.fldCOLFULLNAME.BindReadOnly = false;
			this.fldCOLFULLNAME.BindVisible = false;
			this.fldCOLFULLNAME.FieldFullName = new FldFullName("DELTACOL", "COLFULLNAME");
			this.fldCOLFULLNAME.Location = new Point(91, 134);
			this.fldCOLFULLNAME.Name = "fldCOLFULLNAME";
			this.fldCOLFULLNAME.RightToLeft = RightToLeft.No;
			this.fldCOLFULLNAME.Size = new Size(354, 20);
			this.fldCOLFULLNAME.TabIndex = 10;
			// 
			// lblCOLFULLNAME
			// 
			this.lblCOLFULLNAME.BindVisible = true;
			this.lblCOLFULLNAME.FieldFullName = new FldFullName("DELTACOL", "COLFULLNAME");
			this.lblCOLFULLNAME.Location = new Point(12, 138);
			this.lblCOLFULLNAME.Name = "lblCOLFULLNAME";
			this.lblCOLFULLNAME.RightToLeft = RightToLeft.No;
			this.lblCOLFULLNAME.Size = new Size(67, 22);
			this.lblCOLFULLNAME.TabIndex = 9;
			// 
			// fldCOLSYNONYM
			// 
			this.fldCOLSYNONYM.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fldCOLSYNONYM.BackColor = SystemColors.Window;
			this.fldCOLSYNONYM.BindReadOnly = false;
			this.fldCOLSYNONYM.BindVisible = false;
			this.fldCOLSYNONYM.FieldFullName = new FldFullName("DELTACOL", "COLSYNONYM");
			this.fldCOLSYNONYM.Location = new Point(91, 106);
			this.fldCOLSYNONYM.Name = "fldCOLSYNONYM";
			this.fldCOLSYNONYM.RightToLeft = RightToLeft.No;
			this.fldCOLSYNONYM.Size = new Size(205, 20);
			this.fldCOLSYNONYM.TabIndex = 8;
			// 
			// lblCOLSYNONYM
			// 
			this.lblCOLSYNONYM.BindVisible = true;
			this.lblCOLSYNONYM.FieldFullName = new FldFullName("DELTACOL", "COLSYNONYM");
			this.lblCOLSYNONYM.Location = new Point(12, 110);
			this.lblCOLSYNONYM.Name = "lblCOLSYNONYM";
			this.lblCOLSYNONYM.RightToLeft = RightToLeft.No;
			this.lblCOLSYNONYM.Size = new Size(67, 22);
			this.lblCOLSYNONYM.TabIndex = 7;
			// 
			// fldCOLNAMECASE
			// 
			this.fldCOLNAMECASE.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.fldCOLNAMECASE.BackColor = SystemColors.Window;
			this.fldCOLNAMECASE.BindReadOnly = false;
			this.fldCOLNAMECASE.BindVisible = false;
			this.fldCOLNAMECASE.FieldFullName = new FldFullName("DELTACOL", "COLNAMECASE");
			this.fldCOLNAMECASE.Location = new Point(91, 78);
			this.fldCOLNAMECASE.Name = "fldCOLNAMECASE";
			this.fldCOLNAMECASE.RightToLeft = RightToLeft.No;
			this.fldCOLNAMECASE.Size = new Size(205, 20);
			this.fldCOLNAMECASE.TabIndex = 6;
			// 
			// fldCOLNAME
			// 
			this.fldCOLNAME.BackColor = SystemColors.Window;
			this.fldCOLNAME.BindReadOnly = false;
			this.fldCOLNAME.BindVisible = false;
			this.fldCOLNAME.FieldFullName = new FldFullName("DELTACOL", "COLNAME");
			this.fldCOLNAME.Location = new Point(91, 78);
			this.fldCOLNAME.Name = "fldCOLNAME";
			this.fldCOLNAME.ReadOnly = true;
			this.fldCOLNAME.RightToLeft = RightToLeft.No;
			this.fldCOLNAME.Size = new Size(205, 20);
			this.fldCOLNAME.TabIndex = 4;
			// 
			// lblCOLNAME
			// 
			this.lblCOLNAME.BindVisible = true;
			this.lblCOLNAME.FieldFullName = new FldFullName("DELTACOL", "COLNAME");
			this.lblCOLNAME.Location = new Point(12, 82);
			this.lblCOLNAME.Name = "lblCOLNAME";
			this.lblCOLNAME.RightToLeft = RightToLeft.No;
			this.lblCOLNAME.Size = new Size(67, 22);
			this.lblCOLNAME.TabIndex = 3;
			// 
			// DeltaColumnControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.grpDeltaCol);
			this.MinimumSize = new Size(500, 500);
			this.Name = "DeltaColumnControl";
			this.Size = new Size(500, 500);
			this.grpDeltaCol.ResumeLayout(false);
			this.grpDeltaCol.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
