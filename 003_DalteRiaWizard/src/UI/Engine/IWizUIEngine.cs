/*
 * Drives navigation between wizard steps and reports whether each move succeeded, along with the
 * current step index and the step count.
 */
using System;
using System.Windows.Controls;

namespace DalteRia.Wizard.UI.Engine
{
   public interface IWizUIEngine
   {
      SelectStepStatus SelectNextStep();
      SelectStepStatus SelectPreviousStep();
      void UpdateValidationState();
      /// <summary>
      /// Returns false when the prerequisites fail, with the reason in strError.
      /// </summary>
      bool ValidatePrerequesite( string[] arrKey, Type[] arrTypes, out string strError );
      int CurrentStep { get; }
      int StepCount { get; }

      void OnUICultureChanged();
   }
}
