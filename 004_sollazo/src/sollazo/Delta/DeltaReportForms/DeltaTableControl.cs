/*
 * A WinForms control shows one DELTATABLE record, with the owning DELTASYS name and DELTASECTION
 * path, in a single anchored group box. Each field control carries a rowset and field name and
 * sets binding flags, so no values are copied in here. The base class receives the key field, and
 * clicking the description link raises a text comparison for that field.
 */
namespace sollazo.Delta.DeltaReportForms
{
	using System.Drawing;
	using System.Windows.Forms;
	using DalteRia;
	using DalteRia.Toolkit.Window;

	public class DeltaTableControl : DeltaReportBaseControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox grpDeltaTable;
		private FldLabel lblTABLETYPE;
		private FldLabel lblTABLEMODIF;
		private FldLabel lblTABLECREATION;
		private FldTextBox fldTABLEVERSION;
		private FldLabel lblTABLEVERSION;
		private FldTextBox fldTABLEAUTHOR;
		private FldLabel lblTABLEAUTHOR;
		private FldTextBox fldTABLESUFFIX;
		private FldLabel lblTABLESUFFIX;
		private FldTextBox fldTABLESDESC;
		private FldLabel lblTABLESDESC;
		private FldTextBox fldTABLEPREFIX;
		private FldLabel lblTABLEPREFIX;
		/// <summary>
		/// Placed at the same position and size as fldTABLENAME.
		/// </summary>
		private FldTextBox fldTABLENAMECASE;
		private FldTextBox fldTABLENAME;
		private FldLabel lblTABLENAME;
		/// <summary>
		/// Bound to DELTATABLE.TABLEMODIF; fldTextBox1 is bound to TABLECREATION.
		/// </summary>
		private FldTextBox fldTextBox2;
		private FldTextBox fldTextBox1;
		/// <summary>
		/// Bound to DELTATABLE.TABLETYPE.
		/// </summary>
		private DalteRiaField dalteRiaField1;
		private FldLinkLabel fldLinkLabelTABLEDESC;
		private DalteRiaField dalteRiaFieldTABLEDESC;
		private FldLabel fldLabelSectionSectFullPath;
		private FldLabel fldLabelSysAppSystName;
		private FldTextBox fldTextBoxSectionSectFullPath;
		private FldTextBox fldTextBoxSysAppSystNameCase;

		public DeltaTableControl(ControlTextTranslator translator) : base(translator)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}
		
		#region Protected methodes

		/// <summary>
		/// Hands fldTABLENAME to the base class as the key field.
		/// </summary>
		protected override Control GetKeyField()
		{
			return fldTABLENAME;
		}
		#endregion

		#region events
		private void fldLinkLabelTABLEDESC_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Passes the field definition of the multiline description box, not the link label's.
			RaiseTextComparisonEvent(dalteRiaFieldTABLEDESC.FieldDef);
		}
		#endregion
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is only set if the designer adds components, so it may stay null.
			if( disposing && components != null )
			{
				components.Dispose();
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
			this.grpDeltaTable = new System.Windows.Forms.GroupBox();
			this.fldLabelSectionSectFullPath = new DalteRia.Toolkit.Window.FldLabel();
			this.fldLabelSysAppSystName = new DalteRia.Toolkit.Window.FldLabel();
			this.fldTextBoxSectionSectFullPath = new DalteRia.Toolkit.Window.FldTextBox();
			this.fldTextBoxSysAppSystNameCase = new DalteRia.Toolkit.Window.FldTextBox();
			this.fldLinkLabelTABLEDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.dalteRiaFieldTABLEDESC = new DalteRia.DalteRiaField();
			this.dalteRiaField1 = new DalteRia.DalteRiaField();
			this.fldTextBox2 = new DalteRia.Toolkit.Window.FldTextBox();
			this.fldTextBox1 = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblTABLETYPE = new DalteRia.Toolkit.Window.FldLabel();
			this.lblTABLEMODIF = new DalteRia.Toolkit.Window.FldLabel();
			this.lblTABLECREATION = new DalteRia.Toolkit.Window.FldLabel();
			this.fldTABLEVERSION = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblTABLEVERSION = new DalteRia.Toolkit.Window.FldLabel();
			this.fldTABLEAUTHOR = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblTABLEAUTHOR = new DalteRia.Toolkit.Window.FldLabel();
			this.fldTABLESUFFIX = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblTABLESUFFIX = new DalteRia.Toolkit.Window.FldLabel();
			this.fldTABLESDESC = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblTABLESDESC = new DalteRia.Toolkit.Window.FldLabel();
			this.fldTABLEPREFIX = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblTABLEPREFIX = new DalteRia.Toolkit.Window.FldLabel();
			this.fldTABLENAMECASE = new DalteRia.Toolkit.Window.FldTextBox();
			this.fldTABLENAME = new DalteRia.Toolkit.Window.FldTextBox();
			this.lblTABLENAME = new DalteRia.Toolkit.Window.FldLabel();
			this.grpDeltaTable.SuspendLayout();
			this.SuspendLayout();
            //
            // grpDeltaTable
            //
            this.grpDeltaTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpDeltaTable.Controls.Add(this.fldLabelSectionSectFullPath);
            this.grpDeltaTable.Controls.Add(this.fldLabelSysAppSystName);
            this.grpDeltaTable.Controls.Add(this.fldTextBoxSectionSectFullPath);
            this.grpDeltaTable.Controls.Add(this.fldTextBoxSysAppSystNameCase);
            this.grpDeltaTable.Controls.Add(this.fldLinkLabelTABLEDESC);
            this.grpDeltaTable.Controls.Add(this.dalteRiaFieldTABLEDESC);
            this.grpDeltaTable.Controls.Add(this.dalteRiaField1);
            this.grpDeltaTable.Controls.Add(this.fldTextBox2);
            this.grpDeltaTable.Controls.Add(this.fldTextBox1);
            this.grpDeltaTable.Controls.Add(this.lblTABLETYPE);
            this.grpDeltaTable.Controls.Add(this.lblTABLEMODIF);
            this.grpDeltaTable.Controls.Add(this.lblTABLECREATION);
            this.grpDeltaTable.Controls.Add(this.fldTABLEVERSION);
            this.grpDeltaTable.Controls.Add(this.lblTABLEVERSION);
            this.grpDeltaTable.Controls.Add(this.fldTABLEAUTHOR);
            this.grpDeltaTable.Controls.Add(this.lblTABLEAUTHOR);
            this.grpDeltaTable.Controls.Add(this.fldTABLESUFFIX);
            this.grpDeltaTable.Controls.Add(this.lblTABLESUFFIX);
            this.grpDeltaTable.Controls.Add(this.fldTABLESDESC);
            this.grpDeltaTable.Controls.Add(this.lblTABLESDESC);
            this.grpDeltaTable.Controls.Add(this.fldTABLEPREFIX);
            this.grpDeltaTable.Controls.Add(this.lblTABLEPREFIX);
            this.grpDeltaTable.Controls.Add(this.fldTABLENAMECASE);
            this.grpDeltaTable.Controls.Add(this.fldTABLENAME);
            this.grpDeltaTable.Controls.Add(this.lblTABLENAME);
            this.grpDeltaTable.Location = new System.Drawing.Point(18, 16);
            this.grpDeltaTable.Name = "grpDeltaTable";
            this.grpDeltaTable.Size = new System.Drawing.Size(464, 434);
            this.grpDeltaTable.TabIndex = 3;
            this.grpDeltaTable.TabStop = false;
            this.grpDeltaTable.Text = "DeltaTable";
            //
            // fldLabelSectionSectFullPath
            //
            this.fldLabelSectionSectFullPath.BindVisible = true;
            this.fldLabelSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldLabelSectionSectFullPath.Location = new System.Drawing.Point(12, 53);
            this.fldLabelSectionSectFullPath.Name = "fldLabelSectionSectFullPath";
            this.fldLabelSectionSectFullPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSectionSectFullPath.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSectionSectFullPath.TabIndex = 60;
            //
            // fldLabelSysAppSystName
            //
            this.fldLabelSysAppSystName.BindVisible = true;
            this.fldLabelSysAppSystName.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAME");
            this.fldLabelSysAppSystName.Location = new System.Drawing.Point(12, 25);
            this.fldLabelSysAppSystName.Name = "fldLabelSysAppSystName";
            this.fldLabelSysAppSystName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldLabelSysAppSystName.Size = new System.Drawing.Size(67, 22);
            this.fldLabelSysAppSystName.TabIndex = 59;
            //
            // fldTextBoxSectionSectFullPath
            //
            this.fldTextBoxSectionSectFullPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldTextBoxSectionSectFullPath.BindReadOnly = true;
            this.fldTextBoxSectionSectFullPath.BindVisible = true;
            this.fldTextBoxSectionSectFullPath.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASECTION", "SECTFULLPATH");
            this.fldTextBoxSectionSectFullPath.Location = new System.Drawing.Point(91, 50);
            this.fldTextBoxSectionSectFullPath.Name = "fldTextBoxSectionSectFullPath";
            this.fldTextBoxSectionSectFullPath.Size = new System.Drawing.Size(205, 20);
            this.fldTextBoxSectionSectFullPath.TabIndex = 58;
            //
            // fldTextBoxSysAppSystNameCase
            //
            this.fldTextBoxSysAppSystNameCase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldTextBoxSysAppSystNameCase.BindReadOnly = true;
            this.fldTextBoxSysAppSystNameCase.BindVisible = true;
            this.fldTextBoxSysAppSystNameCase.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTASYS", "APPSYSTNAMECASE");
            this.fldTextBoxSysAppSystNameCase.Location = new System.Drawing.Point(91, 22);
            this.fldTextBoxSysAppSystNameCase.Name = "fldTextBoxSysAppSystNameCase";
            this.fldTextBoxSysAppSystNameCase.Size = new System.Drawing.Size(205, 20);
            this.fldTextBoxSysAppSystNameCase.TabIndex = 57;
            //
            // fldLinkLabelTABLEDESC
            //
            this.fldLinkLabelTABLEDESC.BindVisible = true;
            this.fldLinkLabelTABLEDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLEDESC");
            this.fldLinkLabelTABLEDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.fldLinkLabelTABLEDESC.Location = new System.Drawing.Point(12, 327);
            this.fldLinkLabelTABLEDESC.Name = "fldLinkLabelTABLEDESC";
            this.fldLinkLabelTABLEDESC.Size = new System.Drawing.Size(76, 23);
            this.fldLinkLabelTABLEDESC.TabIndex = 30;
            this.fldLinkLabelTABLEDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.fldLinkLabelTABLEDESC_LinkClicked);
            //
            // dalteRiaFieldTABLEDESC
            //
            this.dalteRiaFieldTABLEDESC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dalteRiaFieldTABLEDESC.BackColor = System.Drawing.SystemColors.Window;
            this.dalteRiaFieldTABLEDESC.DropDownWidth = 360;
            this.dalteRiaFieldTABLEDESC.FieldName = "TABLEDESC";
            this.dalteRiaFieldTABLEDESC.Location = new System.Drawing.Point(91, 327);
            this.dalteRiaFieldTABLEDESC.Multiline = true;
            this.dalteRiaFieldTABLEDESC.Name = "dalteRiaFieldTABLEDESC";
            this.dalteRiaFieldTABLEDESC.RowsetName = "DELTATABLE";
            this.dalteRiaFieldTABLEDESC.Size = new System.Drawing.Size(360, 90);
            this.dalteRiaFieldTABLEDESC.TabIndex = 29;
            //
            // dalteRiaField1
            //
            this.dalteRiaField1.BackColor = System.Drawing.Color.Transparent;
            this.dalteRiaField1.DropDownWidth = 132;
            this.dalteRiaField1.FieldName = "TABLETYPE";
            this.dalteRiaField1.Location = new System.Drawing.Point(91, 302);
            this.dalteRiaField1.Name = "dalteRiaField1";
            this.dalteRiaField1.RowsetName = "DELTATABLE";
            this.dalteRiaField1.Size = new System.Drawing.Size(360, 26);
            this.dalteRiaField1.TabIndex = 28;
            //
            // fldTextBox2
            //
            this.fldTextBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldTextBox2.BindReadOnly = true;
            this.fldTextBox2.BindVisible = true;
            this.fldTextBox2.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLEMODIF");
            this.fldTextBox2.Location = new System.Drawing.Point(91, 274);
            this.fldTextBox2.Name = "fldTextBox2";
            this.fldTextBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTextBox2.Size = new System.Drawing.Size(205, 20);
            this.fldTextBox2.TabIndex = 27;
            //
            // fldTextBox1
            //
            this.fldTextBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldTextBox1.BindReadOnly = true;
            this.fldTextBox1.BindVisible = true;
            this.fldTextBox1.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLECREATION");
            this.fldTextBox1.Location = new System.Drawing.Point(91, 246);
            this.fldTextBox1.Name = "fldTextBox1";
            this.fldTextBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTextBox1.Size = new System.Drawing.Size(205, 20);
            this.fldTextBox1.TabIndex = 26;
            //
            // lblTABLETYPE
            //
            this.lblTABLETYPE.BindVisible = true;
            this.lblTABLETYPE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLETYPE");
            this.lblTABLETYPE.Location = new System.Drawing.Point(12, 302);
            this.lblTABLETYPE.Name = "lblTABLETYPE";
            this.lblTABLETYPE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTABLETYPE.Size = new System.Drawing.Size(67, 22);
            this.lblTABLETYPE.TabIndex = 21;
            //
            // lblTABLEMODIF
            //
            this.lblTABLEMODIF.BindVisible = true;
            this.lblTABLEMODIF.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLEMODIF");
            this.lblTABLEMODIF.Location = new System.Drawing.Point(12, 277);
            this.lblTABLEMODIF.Name = "lblTABLEMODIF";
            this.lblTABLEMODIF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTABLEMODIF.Size = new System.Drawing.Size(67, 22);
            this.lblTABLEMODIF.TabIndex = 19;
            //
            // lblTABLECREATION
            //
            this.lblTABLECREATION.BindVisible = true;
            this.lblTABLECREATION.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLECREATION");
            this.lblTABLECREATION.Location = new System.Drawing.Point(12, 249);
            this.lblTABLECREATION.Name = "lblTABLECREATION";
            this.lblTABLECREATION.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTABLECREATION.Size = new System.Drawing.Size(67, 22);
            this.lblTABLECREATION.TabIndex = 17;
            //
            // fldTABLEVERSION
            //
            this.fldTABLEVERSION.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldTABLEVERSION.BindReadOnly = true;
            this.fldTABLEVERSION.BindVisible = true;
            this.fldTABLEVERSION.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLEVERSION");
            this.fldTABLEVERSION.Location = new System.Drawing.Point(91, 218);
            this.fldTABLEVERSION.Name = "fldTABLEVERSION";
            this.fldTABLEVERSION.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTABLEVERSION.Size = new System.Drawing.Size(205, 20);
            this.fldTABLEVERSION.TabIndex = 16;
            //
            // lblTABLEVERSION
            //
            this.lblTABLEVERSION.BindVisible = true;
            this.lblTABLEVERSION.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLEVERSION");
            this.lblTABLEVERSION.Location = new System.Drawing.Point(12, 222);
            this.lblTABLEVERSION.Name = "lblTABLEVERSION";
            this.lblTABLEVERSION.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTABLEVERSION.Size = new System.Drawing.Size(67, 22);
            this.lblTABLEVERSION.TabIndex = 15;
            //
            // fldTABLEAUTHOR
            //
            this.fldTABLEAUTHOR.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldTABLEAUTHOR.BindReadOnly = true;
            this.fldTABLEAUTHOR.BindVisible = true;
            this.fldTABLEAUTHOR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLEAUTHOR");
            this.fldTABLEAUTHOR.Location = new System.Drawing.Point(91, 190);
            this.fldTABLEAUTHOR.Name = "fldTABLEAUTHOR";
            this.fldTABLEAUTHOR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTABLEAUTHOR.Size = new System.Drawing.Size(205, 20);
            this.fldTABLEAUTHOR.TabIndex = 14;
            //
            // lblTABLEAUTHOR
            //
            this.lblTABLEAUTHOR.BindVisible = true;
            this.lblTABLEAUTHOR.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLEAUTHOR");
            this.lblTABLEAUTHOR.Location = new System.Drawing.Point(12, 194);
            this.lblTABLEAUTHOR.Name = "lblTABLEAUTHOR";
            this.lblTABLEAUTHOR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTABLEAUTHOR.Size = new System.Drawing.Size(67, 22);
            this.lblTABLEAUTHOR.TabIndex = 13;
            //
            // fldTABLESUFFIX
            //
            this.fldTABLESUFFIX.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldTABLESUFFIX.BindReadOnly = true;
            this.fldTABLESUFFIX.BindVisible = true;
            this.fldTABLESUFFIX.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLESUFFIX");
            this.fldTABLESUFFIX.Location = new System.Drawing.Point(91, 162);
            this.fldTABLESUFFIX.Name = "fldTABLESUFFIX";
            this.fldTABLESUFFIX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTABLESUFFIX.Size = new System.Drawing.Size(205, 20);
            this.fldTABLESUFFIX.TabIndex = 12;
            //
            // lblTABLESUFFIX
            //
            this.lblTABLESUFFIX.BindVisible = true;
            this.lblTABLESUFFIX.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLESUFFIX");
            this.lblTABLESUFFIX.Location = new System.Drawing.Point(12, 166);
            this.lblTABLESUFFIX.Name = "lblTABLESUFFIX";
            this.lblTABLESUFFIX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTABLESUFFIX.Size = new System.Drawing.Size(67, 22);
            this.lblTABLESUFFIX.TabIndex = 11;
            //
            // fldTABLESDESC
            //
            this.fldTABLESDESC.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldTABLESDESC.BindReadOnly = true;
            this.fldTABLESDESC.BindVisible = true;
            this.fldTABLESDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLESDESC");
            this.fldTABLESDESC.Location = new System.Drawing.Point(91, 134);
            this.fldTABLESDESC.Name = "fldTABLESDESC";
            this.fldTABLESDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTABLESDESC.Size = new System.Drawing.Size(360, 20);
            this.fldTABLESDESC.TabIndex = 10;
            //
            // lblTABLESDESC
            //
            this.lblTABLESDESC.BindVisible = true;
            this.lblTABLESDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLESDESC");
            this.lblTABLESDESC.Location = new System.Drawing.Point(12, 138);
            this.lblTABLESDESC.Name = "lblTABLESDESC";
            this.lblTABLESDESC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTABLESDESC.Size = new System.Drawing.Size(67, 22);
            this.lblTABLESDESC.TabIndex = 9;
            //
            // fldTABLEPREFIX
            //
            this.fldTABLEPREFIX.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldTABLEPREFIX.BindReadOnly = true;
            this.fldTABLEPREFIX.BindVisible = true;
            this.fldTABLEPREFIX.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLEPREFIX");
            this.fldTABLEPREFIX.Location = new System.Drawing.Point(91, 106);
            this.fldTABLEPREFIX.Name = "fldTABLEPREFIX";
            this.fldTABLEPREFIX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTABLEPREFIX.Size = new System.Drawing.Size(360, 20);
            this.fldTABLEPREFIX.TabIndex = 8;
            //
            // lblTABLEPREFIX
            //
            this.lblTABLEPREFIX.BindVisible = true;
            this.lblTABLEPREFIX.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLEPREFIX");
            this.lblTABLEPREFIX.Location = new System.Drawing.Point(12, 110);
            this.lblTABLEPREFIX.Name = "lblTABLEPREFIX";
            this.lblTABLEPREFIX.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTABLEPREFIX.Size = new System.Drawing.Size(67, 22);
            this.lblTABLEPREFIX.TabIndex = 7;
            //
            // fldTABLENAMECASE
            //
            this.fldTABLENAMECASE.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldTABLENAMECASE.BindReadOnly = true;
            this.fldTABLENAMECASE.BindVisible = true;
            this.fldTABLENAMECASE.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLENAMECASE");
            this.fldTABLENAMECASE.Location = new System.Drawing.Point(91, 78);
            this.fldTABLENAMECASE.Name = "fldTABLENAMECASE";
            this.fldTABLENAMECASE.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTABLENAMECASE.Size = new System.Drawing.Size(205, 20);
            this.fldTABLENAMECASE.TabIndex = 6;
            //
            // fldTABLENAME
            //
            this.fldTABLENAME.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldTABLENAME.BindReadOnly = true;
            this.fldTABLENAME.BindVisible = true;
            this.fldTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLENAME");
            this.fldTABLENAME.Location = new System.Drawing.Point(91, 78);
            this.fldTABLENAME.Name = "fldTABLENAME";
            this.fldTABLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fldTABLENAME.Size = new System.Drawing.Size(205, 20);
            this.fldTABLENAME.TabIndex = 4;
            //
            // lblTABLENAME
            //
            this.lblTABLENAME.BindVisible = true;
            this.lblTABLENAME.FieldFullName = new DalteRia.Toolkit.FldFullName("DELTATABLE", "TABLENAME");
            this.lblTABLENAME.Location = new System.Drawing.Point(12, 78);
            this.lblTABLENAME.Name = "lblTABLENAME";
            this.lblTABLENAME.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTABLENAME.Size = new System.Drawing.Size(67, 22);
            this.lblTABLENAME.TabIndex = 3;
            //
            // DeltaTableControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDeltaTable);
            this.MinimumSize = new System.Drawing.Size(500, 467);
            this.Name = "DeltaTableControl";
            this.Size = new System.Drawing.Size(500, 467);
            this.grpDeltaTable.ResumeLayout(false);
            this.grpDeltaTable.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion
	}
}
