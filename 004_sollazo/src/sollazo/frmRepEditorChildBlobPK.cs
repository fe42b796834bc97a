/*
 * Edits a LISTVIEWBLOB row. Text typed into BLOBNAMECASE is upper-cased and copied into BLOBNAME.
 * Errors raised on BLOBNAME are redirected to BLOBNAMECASE, and per-character checks on that field
 * go to InnerFieldValid.
 */
#region ProjectData
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DalteRia;
#endregion
//
// Child Form Logic
//
namespace sollazo {
    public partial class frmRepEditorChildBlobPK : frmRepEditorChildPK {
        public frmRepEditorChildBlobPK() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
		}

        public frmRepEditorChildBlobPK(Rowset rs): base(rs,"TITLE_NEW_BLOB" ) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void OnFieldChanged(object sender, FieldGenEventArgs e) {
            // fldBlobNameCase stays null until InitializeComponent runs after the base
            // constructor, so this guard covers events raised before then.
            if (fldBlobNameCase != null && e.FldEvent == FldEvent.On_Field_Changed && e.FieldDef == fldBlobNameCase.FieldDef) {
                // For example, typing "MyBlob" stores "MYBLOB" in BLOBNAME, while BLOBNAMECASE
                // keeps the mixed case.
                m_rs.RowsetDef.FieldDefs["BLOBNAME"].Value = e.FieldDef.Value.ToUpper();
            }
            base.OnFieldChanged(sender, e);
        }

        protected override void AddFieldError(FieldDef fldDef, string strMessage) {
            FieldDef fldFinal;
            // BLOBNAME has no control of its own on this form, so its errors are shown against
            // BLOBNAMECASE.
            if (fldDef == m_rs.RowsetDef.FieldDefs["BLOBNAME"]) {
                fldFinal = m_rs.RowsetDef.FieldDefs["BLOBNAMECASE"];
            } else {
                fldFinal = fldDef;
            }
            base.AddFieldError(fldFinal, strMessage);
        }

        protected override void OnFieldValidChr(object sender, FieldGenEventArgs e) {
            // Characters typed into the case field skip the base check.
            if (fldBlobNameCase != null && e.FieldDef == fldBlobNameCase.FieldDef) {
                InnerFieldValid(e);
            } else {
                base.OnFieldValidChr(sender, e);
            }
        }
    }
}
