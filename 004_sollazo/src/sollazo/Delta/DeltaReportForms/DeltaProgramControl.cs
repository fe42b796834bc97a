/*
 * Shows one program record in a group box whose designer-bound fields read DELTAPROGRAM columns,
 * plus the system name from DELTASYS and the section path from DELTASECTION. The constructor hides
 * the SQL-only rows when bSQLD is false. The base class is given the APPNAME box as the key field
 * and receives a comparison request when the notes link is clicked.
 */
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;


namespace sollazo.Delta.DeltaReportForms
{
    public partial class DeltaProgramControl: DeltaReportBaseControl
    {
        public DeltaProgramControl(ControlTextTranslator translator, bool bSQLD) : base(translator)
        {
            // Must run first, because it creates the controls whose Visible flags are set below;
            // without it those fields would still be null.
            InitializeComponent();

            // gestion des propriétés Visible des composants qui ne sont visibles qu'en mode SQL
            lblAPPFUNCTION.Visible = bSQLD;
            dalteRiaFieldAPPFUNCTION.Visible = bSQLD;
            lblAPPLOCK.Visible = bSQLD;
            fldCheckBoxAPPLOCK.Visible = bSQLD;
            lblAPPMENUNAME.Visible = bSQLD;
            fldAPPMENUNAME.Visible = bSQLD;
            lblAPPDEFQV.Visible = bSQLD;
            fldAPPDEFQV.Visible = bSQLD;
            lblAPPDEFQH.Visible = bSQLD;
            fldAPPDEFQH.Visible = bSQLD;
            lblAPPDEFIMP.Visible = bSQLD;
            fldAPPDEFIMP.Visible = bSQLD;
            lblAPPDEFLST.Visible = bSQLD;
            fldAPPDEFLST.Visible = bSQLD;
            lblAPPSUBSYSTNAME.Visible = bSQLD;
            fldAPPSUBSYSTNAME.Visible = bSQLD;
        }

        /// <summary>
        /// Hands the APPNAME text box to the base control as this record's key field.
        /// </summary>
        protected override Control GetKeyField()
        {
            return fldAPPNAME;
        }

        private void fldLinkLabelAPPNOTES_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the field definition of the multiline notes field, not the link label, to the
            // base comparison event.
            RaiseTextComparisonEvent(dalteRiaFieldAPPNOTES.FieldDef);
        }
    }
}
