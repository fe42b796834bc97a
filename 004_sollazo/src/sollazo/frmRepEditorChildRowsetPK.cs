/*
 * Key-entry dialog for a new group row, built on the base child dialog. The constructor refreshes
 * the section and module choices and builds the table list from the chosen system and section. The
 * field hooks copy the typed mixed-case name into GRPNAME in upper case, show GRPNAME errors on
 * the case field, and check that field's characters with InnerFieldValid.
 */
using System;
using DalteRia;

namespace sollazo
{
    public partial class frmRepEditorChildRowsetPK : frmRepEditorChildPK
    {
        public frmRepEditorChildRowsetPK()
        {
            InitializeComponent();
        }

        // constructor for dialog
        public frmRepEditorChildRowsetPK(DalteRia.Rowset rs)
            : base(rs, "TITLE_NEW_GROUP")
        {
            InitializeComponent();
            // The section and module lists are read again for the new rowset's system and section.
            fldSectFullPath.FieldDef.ReadChoiceList();
            fldModName.FieldDef.ReadChoiceList();
            // Table choices are filtered by the system and section values the fields hold at this
            // point.
            frmRepEditorChildRowset.BuildTableListV(this.fldTableName.FieldDef, this.fldAppSystName.FieldDef.Value, this.fldSectFullPath.FieldDef.Value);
        }

        // some fields needs to force value
        protected override void OnFieldChanged(object sender, FieldGenEventArgs e)
        {
            // The base constructor runs before InitializeComponent, so hooks can be called while
            // this field is still null.
            if (fldRowsetNameCase != null)
            {
                // For example, typing "Sales" stores "SALES" in GRPNAME.
                if (e.FldEvent == FldEvent.On_Field_Changed && e.FieldDef == fldRowsetNameCase.FieldDef)
                    this.m_rs.RowsetDef.FieldDefs["GRPNAME"].Value = e.FieldDef.Value.ToUpper();
            }

            base.OnFieldChanged(sender, e);
        }

        // Redirect errors on controls
        protected override void AddFieldError(DalteRia.FieldDef fldDef, string strMessage)
        {
            FieldDef fldDefRet;

            // No control on this form is bound to GRPNAME, so its errors are shown on GRPNAMECASE,
            // where the user typed the name.
            if (fldDef == m_rs.RowsetDef.FieldDefs["GRPNAME"])
                fldDefRet = m_rs.RowsetDef.FieldDefs["GRPNAMECASE"];
            else
                fldDefRet = fldDef;

            base.AddFieldError(fldDefRet, strMessage);
        }

        protected override void OnFieldValidChr(object sender, FieldGenEventArgs e)
        {
            if (fldRowsetNameCase != null)
            {
                if (e.FieldDef == fldRowsetNameCase.FieldDef)
                {
                    InnerFieldValid(e);
                    // Returning here skips the base character check for this field.
                    return;
                }
            }
            base.OnFieldValidChr(sender, e);
        }
    }
}
