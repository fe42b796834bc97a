/*
 * Report panel laying out read-only bound fields for one DELTAPROPRGGRP record.
 */
using DalteRia.Toolkit.Window;
using System.Windows.Forms;

namespace sollazo.Delta.DeltaReportForms
{
    public partial class DeltaProPrgGrpControl : DeltaReportBaseControl
    {
        public DeltaProPrgGrpControl(ControlTextTranslator translator)
            : base(translator)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Supplies the PRGGRPID box as this panel's key field.
        /// </summary>
        protected override Control GetKeyField()
        {
            return this.fldPRGGRPID;
        }
    }
}
