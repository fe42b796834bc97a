/*
 * Edits one row of a rowset, binding four label and field pairs to the rowset passed to the
 * constructor and locking STRTYPE to the atom type's numeric value. Text typed into STRNAMECASE is
 * copied in uppercase into STRNAME, and errors raised on STRNAME are shown on STRNAMECASE, which
 * has a control here while STRNAME has none. Character checks use a fixed allowed set, except for
 * STRNAMECASE, which goes through InnerFieldValid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia;

namespace sollazo
{
	// This is used for PK'ed tables that are updatable 
	public class frmRepEditorChildAtomPK : frmRepEditorChildPK
    {
        private DalteRia.DalteRiaStat staAPPSYSTNAME;
        private DalteRia.DalteRiaField fldAPPSYSTNAME;
        private DalteRia.DalteRiaField fldSECTFULLPATH;
        private DalteRia.DalteRiaStat staSECTFULLPATH;
        private DalteRia.DalteRiaField fldMODNAME;
        private DalteRia.DalteRiaStat staMODNAME;
        private DalteRia.DalteRiaStat staSTRNAMECASE;
        private DalteRia.DalteRiaField fldSTRNAMECASE;

        private System.ComponentModel.IContainer components = null;

        public frmRepEditorChildAtomPK()
        {
            this.InitializeComponent();
        }

        public frmRepEditorChildAtomPK(Rowset rs, AtomType eAtomType, string strTitleNew) :
            base(rs, strTitleNew)
        {
            this.InitializeComponent();
            // InitializeComponent binds every control to "LISTVIEWMESSAGE", so this rebinding must
            // come after that call.
            string strName = rs.RowsetDef.Name;

            staAPPSYSTNAME.RowsetName = strName;
            fldAPPSYSTNAME.RowsetName = strName;

            fldSECTFULLPATH.RowsetName = strName;
            staSECTFULLPATH.RowsetName = strName;

            staMODNAME.RowsetName = strName;
            fldMODNAME.RowsetName = strName;

            fldSTRNAMECASE.RowsetName = strName;
            staSTRNAMECASE.RowsetName = strName;

            // The "d" format writes the enum as its integer value, not its name. A rowset without
            // STRTYPE is left unchanged.
            FieldDef fldStrType = rs.RowsetDef.FieldDefs["STRTYPE"];
            if (fldStrType != null)
            {
                fldStrType.SetValue(
                    Enum.Format(typeof(AtomType), eAtomType, "d"),
                    false,
                    SetFieldOpt.SetReadonly);
            }

        }

		protected override void Dispose( bool bDisposing )
		{
			if( bDisposing && components != null )
			{
				components.Dispose();
			}

			base.Dispose( bDisposing );
		}


		protected override void OnFieldChanged(object sender, FieldGenEventArgs e)
        {
            // Only the changed event of STRNAMECASE triggers the copy; the base handler runs
            // afterwards in every case.
            if (e.Field != null && fldSTRNAMECASE != null &&
                e.FldEvent == FldEvent.On_Field_Changed && e.FieldDef == fldSTRNAMECASE.FieldDef)
            {
                m_rs.Fields["STRNAME"].Value = e.Field.Value.ToUpper();
            }

            base.OnFieldChanged(sender, e);
        }

        protected override void AddFieldError(
            DalteRia.FieldDef fldDef,
            string strMessage)
        {
            FieldDef fldErrorDef;
            // Errors on STRNAME are redirected to STRNAMECASE because STRNAME has no control on
            // this form.
            if (fldDef == m_rs.RowsetDef.FieldDefs["STRNAME"])
            {
                fldErrorDef = m_rs.RowsetDef.FieldDefs["STRNAMECASE"];
            }
            else
            {
                fldErrorDef = fldDef;
            }

            base.AddFieldError(fldErrorDef, strMessage);
        }

        protected override bool ValidFieldChar(FieldDef fldDef, char cr)
        {
            // Letters, digits and the listed punctuation are allowed; the space character is not.
            return base.ValidFieldChar(
                fldDef,
                cr,
                "./_:!~@#$%&*<>='0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz");
        }

        protected override void OnFieldValidChr(object sender, FieldGenEventArgs e)
        {
            // For STRNAMECASE, InnerFieldValid replaces the base check.
            if (fldSTRNAMECASE != null && e.FieldDef == fldSTRNAMECASE.FieldDef)
            {
                InnerFieldValid(e);
            }
            else
            {
                base.OnFieldValidChr(sender, e);
            }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.staSECTFULLPATH = new DalteRia.DalteRiaStat();
            this.fldMODNAME = new DalteRia.DalteRiaField();
            this.staMODNAME = new DalteRia.DalteRiaStat();
            this.fldSTRNAMECASE = new DalteRia.DalteRiaField();
            this.staSTRNAMECASE = new DalteRia.DalteRiaStat();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 142);
            this.panel1.Size = new System.Drawing.Size(620, 38);
            // 
            // butOk
            // 
            this.butOk.Location = new System.Drawing.Point(446, 7);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(533, 7);
            // 
            // staAPPSYSTNAME
            // 
            this.staAPPSYSTNAME.AtomName = "";
            this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.Message;
            this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.staAPPSYSTNAME.RowsetName = "LISTVIEWMESSAGE";
            this.staAPPSYSTNAME.Location = new System.Drawing.Point(8, 16);
            this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
            this.staAPPSYSTNAME.Prefix = false;
            this.staAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
            this.staAPPSYSTNAME.TabIndex = 2;
            this.staAPPSYSTNAME.TabStop = false;
            this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldAPPSYSTNAME
            // 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldAPPSYSTNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.fldAPPSYSTNAME.DropDownWidth = 200;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "LISTVIEWMESSAGE";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 13);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.Placement = DalteRia.Placement.Default;
            this.fldAPPSYSTNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(200, 22);
            this.fldAPPSYSTNAME.TabIndex = 3;
            this.fldAPPSYSTNAME.TabStop = false;
            this.fldAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSECTFULLPATH
            // 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.fldSECTFULLPATH.DropDownWidth = 500;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "LISTVIEWMESSAGE";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(104, 42);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.Placement = DalteRia.Placement.Default;
            this.fldSECTFULLPATH.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 24);
            this.fldSECTFULLPATH.TabIndex = 4;
            this.fldSECTFULLPATH.TabStop = false;
            this.fldSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staSECTFULLPATH
            // 
            this.staSECTFULLPATH.AtomName = "";
            this.staSECTFULLPATH.AtomType = DalteRia.AtomType.Message;
            this.staSECTFULLPATH.ControlType = DalteRia.CtlType.StaticText;
            this.staSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.staSECTFULLPATH.RowsetName = "LISTVIEWMESSAGE";
            this.staSECTFULLPATH.Location = new System.Drawing.Point(8, 45);
            this.staSECTFULLPATH.Name = "staSECTFULLPATH";
            this.staSECTFULLPATH.Prefix = false;
            this.staSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
            this.staSECTFULLPATH.TabIndex = 5;
            this.staSECTFULLPATH.TabStop = false;
            this.staSECTFULLPATH.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldMODNAME
            // 
            this.fldMODNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMODNAME.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldMODNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMODNAME.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.fldMODNAME.DropDownWidth = 501;
            this.fldMODNAME.FieldName = "MODNAME";
            this.fldMODNAME.RowsetName = "LISTVIEWMESSAGE";
            this.fldMODNAME.Location = new System.Drawing.Point(104, 71);
            this.fldMODNAME.Name = "fldMODNAME";
            this.fldMODNAME.Placement = DalteRia.Placement.Default;
            this.fldMODNAME.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldMODNAME.Size = new System.Drawing.Size(501, 25);
            this.fldMODNAME.TabIndex = 6;
            this.fldMODNAME.TabStop = false;
            this.fldMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staMODNAME
            // 
            this.staMODNAME.AtomName = "";
            this.staMODNAME.AtomType = DalteRia.AtomType.Message;
            this.staMODNAME.ControlType = DalteRia.CtlType.StaticText;
            this.staMODNAME.FieldName = "MODNAME";
            this.staMODNAME.RowsetName = "LISTVIEWMESSAGE";
            this.staMODNAME.Location = new System.Drawing.Point(8, 74);
            this.staMODNAME.Name = "staMODNAME";
            this.staMODNAME.Prefix = false;
            this.staMODNAME.Size = new System.Drawing.Size(96, 16);
            this.staMODNAME.TabIndex = 7;
            this.staMODNAME.TabStop = false;
            this.staMODNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // fldSTRNAMECASE
            // 
            this.fldSTRNAMECASE.BackColor = System.Drawing.SystemColors.Window;
            this.fldSTRNAMECASE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldSTRNAMECASE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldSTRNAMECASE.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.fldSTRNAMECASE.DropDownWidth = 300;
            this.fldSTRNAMECASE.FieldName = "STRNAMECASE";
            this.fldSTRNAMECASE.RowsetName = "LISTVIEWMESSAGE";
            this.fldSTRNAMECASE.Location = new System.Drawing.Point(104, 100);
            this.fldSTRNAMECASE.Name = "fldSTRNAMECASE";
            this.fldSTRNAMECASE.Placement = DalteRia.Placement.Default;
            this.fldSTRNAMECASE.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldSTRNAMECASE.Size = new System.Drawing.Size(300, 22);
            this.fldSTRNAMECASE.TabIndex = 0;
            this.fldSTRNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // staSTRNAMECASE
            // 
            this.staSTRNAMECASE.AtomName = "";
            this.staSTRNAMECASE.AtomType = DalteRia.AtomType.Message;
            this.staSTRNAMECASE.ControlType = DalteRia.CtlType.StaticText;
            this.staSTRNAMECASE.FieldName = "STRNAMECASE";
            this.staSTRNAMECASE.RowsetName = "LISTVIEWMESSAGE";
            this.staSTRNAMECASE.Location = new System.Drawing.Point(8, 103);
            this.staSTRNAMECASE.Name = "staSTRNAMECASE";
            this.staSTRNAMECASE.Prefix = false;
            this.staSTRNAMECASE.Size = new System.Drawing.Size(96, 16);
            this.staSTRNAMECASE.TabIndex = 9;
            this.staSTRNAMECASE.TabStop = false;
            this.staSTRNAMECASE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // frmRepEditorChildAtomPK
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.WhiteSpace;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(620, 180);
            this.Controls.Add(this.staSTRNAMECASE);
            this.Controls.Add(this.fldSTRNAMECASE);
            this.Controls.Add(this.staMODNAME);
            this.Controls.Add(this.fldMODNAME);
            this.Controls.Add(this.staSECTFULLPATH);
            this.Controls.Add(this.fldSECTFULLPATH);
            this.Controls.Add(this.fldAPPSYSTNAME);
            this.Controls.Add(this.staAPPSYSTNAME);
            this.Name = "frmRepEditorChildAtomPK";
            this.Controls.SetChildIndex(this.staAPPSYSTNAME, 0);
            this.Controls.SetChildIndex(this.fldAPPSYSTNAME, 0);
            this.Controls.SetChildIndex(this.fldSECTFULLPATH, 0);
            this.Controls.SetChildIndex(this.staSECTFULLPATH, 0);
            this.Controls.SetChildIndex(this.fldMODNAME, 0);
            this.Controls.SetChildIndex(this.staMODNAME, 0);
            this.Controls.SetChildIndex(this.fldSTRNAMECASE, 0);
            this.Controls.SetChildIndex(this.staSTRNAMECASE, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
