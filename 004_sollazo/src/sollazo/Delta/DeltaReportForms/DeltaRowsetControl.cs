/*
 * Shows one DELTAGRP row's fields in a group box, gives the base control fldGRPNAME as its key
 * field, and turns clicks on the DMLCMD and GRPDESC link labels into text comparison events for
 * those fields.
 */
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;


namespace sollazo.Delta.DeltaReportForms {
   public partial class DeltaRowsetControl : DeltaReportBaseControl {


      public DeltaRowsetControl(ControlTextTranslator translator) : base(translator) {
         InitializeComponent();
      }


      protected override Control GetKeyField() {
         return fldGRPNAME;
      }

      /// <summary>
      /// InitializeComponent wires this handler and the GRPDESC one to the link labels' LinkClicked
      /// events.
      /// </summary>
      private void fldLinkLabelDMLCMD_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         RaiseTextComparisonEvent(dalteRiaFieldDMLCMD.FieldDef);
      }

      private void fldLinkLabelGRPDESC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         RaiseTextComparisonEvent(dalteRiaFieldGRPDESC.FieldDef);
      }

   }
}
