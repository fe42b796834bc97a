/*
 * Provides an editor dialog for a new module row, built on frmRepEditorChildPK, that binds four
 * labelled fields to the rowset passed in and limits the module-type choice by permissions. The
 * constructor first rebinds the controls from their designer rowset to the caller's rowset. It
 * then reads the application system and section path values and asks the security object which
 * module types may be created. While editing, the name typed in MODNAMECASE is copied upper-cased
 * into MODNAME, and errors reported against MODNAME are shown on MODNAMECASE instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window.Ext;
using sdProtec;

namespace sollazo
{
	/// <summary>
	/// Summary description for frmRepEditorChildModulePK.
	/// </summary>
	public class frmRepEditorChildModulePK : frmRepEditorChildPK
	{
		#region Controls

		private DalteRiaField fldAPPSYSTNAME;
		private DalteRiaStat staAPPSYSTNAME;
		private DalteRiaField fldMODNAMECASE;
		private DalteRiaStat staMODNAMECASE;

		private DalteRiaField fldSECTFULLPATH;
		private DalteRiaStat staSECTFULLPATH;
		private DalteRiaField fldMODTYPE;
        private DalteRiaStat staMODTYPE;
        
		#endregion

		private System.ComponentModel.IContainer components = null;

		public frmRepEditorChildModulePK()
		{
			InitializeComponent();
		}

		public frmRepEditorChildModulePK(Rowset rs, frmBaseSBEditor repEditor)
			: base(rs, "TITLE_NEW_MODULE")
		{
			InitializeComponent();

			// layout specific settings
			string rowsetName = rs.RowsetDef.Name;
			// Rebinding is skipped when the rowset is already named like fldMODNAMECASE's designer
			// value. In that case staAPPSYSTNAME keeps its own designer rowset, which differs from
			// the others.
			if (fldMODNAMECASE.RowsetName != rowsetName)
			{
				fldMODNAMECASE.RowsetName = rowsetName;
				staMODNAMECASE.RowsetName = rowsetName;

				fldAPPSYSTNAME.RowsetName = rowsetName;
				staAPPSYSTNAME.RowsetName = rowsetName;

                fldMODTYPE.RowsetName = rowsetName;
                staMODTYPE.RowsetName = rowsetName;

				fldSECTFULLPATH.RowsetName = rowsetName;
				staSECTFULLPATH.RowsetName = rowsetName;
			}

			// Must run after the rebinding, so that the APPSYSTNAME and SECTFULLPATH values it
			// reads come from the caller's rowset.
			EnforceSecurity(repEditor);
		}

		#region Security

		private void EnforceSecurity(frmBaseSBEditor repEditor)
		{
			// SECURITY
			sdProtec.Security sec = (((frmEditor)repEditor).MainForm as frmMain).Security;

			string strAppSystName = fldAPPSYSTNAME.FieldDef.Value;
			string strSectPath = fldSECTFULLPATH.FieldDef.Value;
			bool bPub = sec.CanCreatePubMod(strAppSystName, strSectPath);
			bool bGlb = sec.CanCreateGlbMod(strAppSystName, strSectPath);

            // No global right selects index 1 and locks the combo. A global right without a public
            // right selects index 0 and locks it. Having both rights resets the field to its
            // default value and leaves the combo enabled.
            if (!bGlb)
            {
                fldMODTYPE.SelectedIndex = 1;
                fldMODTYPE.Enabled = false;
            }
            else
            {
                if (!bPub)
                {
                    fldMODTYPE.SelectedIndex = 0;
                    fldMODTYPE.Enabled = false;
                }
                else
                {
                    fldMODTYPE.FieldDef.Value = fldMODTYPE.FieldDef.DefaultValue;
                }
            }

		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(bDisposing);
		}

        protected override void OnFieldChanged(object sender, FieldGenEventArgs e)
        {
            if (fldMODNAMECASE != null && e.FldEvent == FldEvent.On_Field_Changed && e.FieldDef == fldMODNAMECASE.FieldDef)
            {
                // For example, typing "MyMod" stores "MYMOD" in MODNAME while MODNAMECASE keeps
                // "MyMod". The base handler still runs afterwards for every event.
                m_rs.RowsetDef.FieldDefs["MODNAME"].Value = e.FieldDef.Value.ToUpper();
            }
            base.OnFieldChanged(sender, e);
        }

        // overrides frmRepEditorChild.AddFieldError that refers to ERS.MODNAME
        protected override void AddFieldError(DalteRia.FieldDef fldDef, string strMessage)
        {
            DalteRia.FieldDef fldDef2;
            // The FieldDef objects are compared by reference. Any other field's error passes
            // through unchanged.
            if (fldDef == m_rs.RowsetDef.FieldDefs["MODNAME"])
                fldDef2 = m_rs.RowsetDef.FieldDefs["MODNAMECASE"];
            else 
                fldDef2 = fldDef;
            base.AddFieldError(fldDef2, strMessage);
        }

        // overrides frmRepEditorChild.OnFieldValidChr that has assertions
        protected override void OnFieldValidChr(object sender, FieldGenEventArgs e)
        {
            // Only MODNAMECASE bypasses the base character check; every other field uses it.
            if (fldMODNAMECASE != null && e.FieldDef == fldMODNAMECASE.FieldDef)
                InnerFieldValid(e);
            else
                base.OnFieldValidChr(sender, e);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.staMODNAMECASE = new DalteRia.DalteRiaStat();
			this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
			this.fldMODNAMECASE = new DalteRia.DalteRiaField();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.fldMODTYPE = new DalteRia.DalteRiaField();
			this.staMODTYPE = new DalteRia.DalteRiaStat();
			this.SuspendLayout();
			// 
			// staMODNAMECASE
			// 
			this.staMODNAMECASE.AtomName = "";
			this.staMODNAMECASE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMODNAMECASE.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.staMODNAMECASE.ControlType = DalteRia.CtlType.StaticText;
			this.staMODNAMECASE.FieldName = "MODNAMECASE";
			this.staMODNAMECASE.Location = new System.Drawing.Point(8, 74);
			this.staMODNAMECASE.Name = "staMODNAMECASE";
			this.staMODNAMECASE.Prefix = false;
			this.staMODNAMECASE.RowsetName = "TREEMOD";
			this.staMODNAMECASE.Size = new System.Drawing.Size(96, 16);
			this.staMODNAMECASE.TabIndex = 26;
			this.staMODNAMECASE.TabStop = false;
			this.staMODNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staSECTFULLPATH
			// 
			this.staSECTFULLPATH.AtomName = "";
			this.staSECTFULLPATH.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.staSECTFULLPATH.ControlType = DalteRia.CtlType.StaticText;
			this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 45);
			this.staSECTFULLPATH.Name = "staSECTFULLPATH";
			this.staSECTFULLPATH.Prefix = false;
			this.staSECTFULLPATH.RowsetName = "TREEMOD";
			this.staSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
			this.staSECTFULLPATH.TabIndex = 25;
			this.staSECTFULLPATH.TabStop = false;
			this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMODNAMECASE
			// 
			this.fldMODNAMECASE.AutoHScroll = true;
			this.fldMODNAMECASE.AutoVScroll = false;
			this.fldMODNAMECASE.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODNAMECASE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldMODNAMECASE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldMODNAMECASE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldMODNAMECASE.FieldName = "MODNAMECASE";
			this.fldMODNAMECASE.HideSelection = true;
			this.fldMODNAMECASE.LeftText = false;
			this.fldMODNAMECASE.Location = new System.Drawing.Point(104, 71);
			this.fldMODNAMECASE.Multiline = false;
			this.fldMODNAMECASE.Name = "fldMODNAMECASE";
			this.fldMODNAMECASE.Placement = DalteRia.Placement.Default;
			this.fldMODNAMECASE.RowsetName = "TREEMOD";
			this.fldMODNAMECASE.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldMODNAMECASE.Size = new System.Drawing.Size(200, 22);
			this.fldMODNAMECASE.TabIndex = 0;
			this.fldMODNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
			this.fldSECTFULLPATH.AutoHScroll = true;
			this.fldSECTFULLPATH.AutoVScroll = false;
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.HideSelection = true;
			this.fldSECTFULLPATH.LeftText = false;
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(104, 42);
			this.fldSECTFULLPATH.Multiline = false;
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.Placement = DalteRia.Placement.Default;
			this.fldSECTFULLPATH.RowsetName = "TREEMOD";
			this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATH.TabIndex = 21;
			this.fldSECTFULLPATH.TabStop = false;
			this.fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPSYSTNAME
			// 
			this.fldAPPSYSTNAME.AutoHScroll = true;
			this.fldAPPSYSTNAME.AutoVScroll = false;
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.HideSelection = true;
			this.fldAPPSYSTNAME.LeftText = false;
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 13);
			this.fldAPPSYSTNAME.Multiline = false;
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.Placement = DalteRia.Placement.Default;
			this.fldAPPSYSTNAME.RowsetName = "TREEMOD";
			this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
			this.fldAPPSYSTNAME.TabIndex = 20;
			this.fldAPPSYSTNAME.TabStop = false;
			this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPSYSTNAME
			// 
			this.staAPPSYSTNAME.AtomName = "";
			this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
			this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 16);
			this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
			this.staAPPSYSTNAME.Prefix = false;
			this.staAPPSYSTNAME.RowsetName = "TREESYS";
			this.staAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
			this.staAPPSYSTNAME.TabIndex = 18;
			this.staAPPSYSTNAME.TabStop = false;
			this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMODTYPE
			// 
			this.fldMODTYPE.AutoHScroll = true;
			this.fldMODTYPE.AutoVScroll = false;
			this.fldMODTYPE.BackColor = System.Drawing.SystemColors.Window;
			this.fldMODTYPE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.fldMODTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.fldMODTYPE.ControlType = DalteRia.CtlType.IndependentComboBox;
			this.fldMODTYPE.FieldName = "MODTYPECREATE";
			this.fldMODTYPE.HideSelection = true;
			this.fldMODTYPE.LeftText = false;
			this.fldMODTYPE.Location = new System.Drawing.Point(104, 100);
			this.fldMODTYPE.Multiline = false;
			this.fldMODTYPE.Name = "fldMODTYPE";
			this.fldMODTYPE.Placement = DalteRia.Placement.Default;
			this.fldMODTYPE.RowsetName = "TREEMOD";
			this.fldMODTYPE.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.fldMODTYPE.Size = new System.Drawing.Size(197, 16);
			this.fldMODTYPE.TabIndex = 1;
			this.fldMODTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staMODTYPE
			// 
			this.staMODTYPE.AtomName = "";
			this.staMODTYPE.AtomType = DalteRia.AtomType.UNDEFINED;
			this.staMODTYPE.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.staMODTYPE.ControlType = DalteRia.CtlType.StaticText;
			this.staMODTYPE.FieldName = "MODTYPECREATE";
			this.staMODTYPE.Location = new System.Drawing.Point(8, 103);
			this.staMODTYPE.Name = "staMODTYPE";
			this.staMODTYPE.Prefix = false;
			this.staMODTYPE.RowsetName = "TREEMOD";
			this.staMODTYPE.Size = new System.Drawing.Size(96, 16);
			this.staMODTYPE.TabIndex = 28;
			this.staMODTYPE.TabStop = false;
			this.staMODTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// frmRepEditorChildModulePK
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(620, 175);
			this.Controls.Add(this.staMODTYPE);
			this.Controls.Add(this.fldMODTYPE);
			this.Controls.Add(this.staMODNAMECASE);
			this.Controls.Add(this.staSECTFULLPATH);
			this.Controls.Add(this.fldMODNAMECASE);
			this.Controls.Add(this.fldSECTFULLPATH);
			this.Controls.Add(this.fldAPPSYSTNAME);
			this.Controls.Add(this.staAPPSYSTNAME);
			this.Name = "frmRepEditorChildModulePK";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
			this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.fldMODNAMECASE, 0);
			this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
			this.Controls.SetChildIndex(this.staMODNAMECASE, 0);
			this.Controls.SetChildIndex(this.fldMODTYPE, 0);
			this.Controls.SetChildIndex(this.staMODTYPE, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
