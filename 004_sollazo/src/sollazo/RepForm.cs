/*
 * Guards the deletion of a form. Before the delete goes ahead, it asks frmIntegrityRowset whether
 * MODCARDGRP rows in the form's range of modules still refer to it, and returns that check's
 * result.
 */
namespace sollazo
{
    using DalteRia;
    using sollazo.Internal;
    using System;

    [TypedInstanceClass("FORM", 200)]
    public class RepForm : BaseRepForm
    {
        public RepForm(IntPtr pobj) : base(pobj)
        {
        }

        private bool DeleteFormIntegrity()
        {
            frmIntegrityRowset rowset = new frmIntegrityRowset(base.Application, true);
            string strWhere = string.Empty;
            // Builds one parenthesised condition per module returned by GetListOfRangeModules and
            // joins them with OR. Each string[] supplies the three format arguments. For example,
            // modules A and B give "(…MODNAME='A'…) OR (…MODNAME='B'…)". With no modules the
            // clause stays empty.
            foreach (string[] strArray2 in RepModule.GetListOfRangeModules(base.Application, this.rsForm.fldAPPSYSTNAME.Value, this.rsForm.fldSECTFULLPATH.Value, this.rsForm.fldMODNAME.Value))
            {
                strWhere = strWhere + ((strWhere == string.Empty) ? string.Format("(APPSYSTNAME='{0}' AND SECTFULLPATH='{1}' AND MODNAME='{2}' AND GRPNAME=:MODGRP.GRPNAME)", (object[])strArray2) : string.Format(" OR (APPSYSTNAME='{0}' AND SECTFULLPATH='{1}' AND MODNAME='{2}' AND GRPNAME=:MODGRP.GRPNAME)", (object[])strArray2));
            }
            // The rowset is disposed once IsRefencedBy returns. ValidateBeforeDelete passes its
            // result on unchanged.
            using (rowset)
            {
                return rowset.IsRefencedBy(this.rsForm, "MODCARDGRP", strWhere, new string[] { "APPSYSTNAME", "GRPNAME" }, new string[] { "APPSYSTNAME", "SECTFULLPATH", "MODNAME", "CARDNAME" }, base.Application.GetAtomText("txtIntegrityForm", AtomType.Message), sollazo.HierarchyTranslator.ReplaceTagByDescription(base.Application.GetAtomText("txtIntegrityFormUsedByCards", AtomType.Message), frmMain.UseOldHierarchy));
            }
        }

        public override bool ValidateBeforeDelete()
        {
            return this.DeleteFormIntegrity();
        }
    }
}
