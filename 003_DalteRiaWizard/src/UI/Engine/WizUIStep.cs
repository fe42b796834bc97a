/*
 * Defines the step contract and the status codes returned by the engine's step navigation. Steps
 * share one context dictionary and reach the engine through a back reference.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EnvDTE;

namespace DalteRia.Wizard.UI.Engine
{
   public enum SelectStepStatus
   {
      NoError = 0,
      NoMoreStep = 1,
      /// <summary>
      /// Returned when the current step's CommitStep reports false, so the move is refused.
      /// </summary>
      CannotCommitCurrentStep = 2
   }

   public interface IWizUIStep
   {
      Project Project { get; set; }
      /// <summary>
      /// bFoward tells whether the commit comes from moving forward or backward.
      /// </summary>
      bool CommitStep( bool bFoward );
      bool IsVisibleStep { get; }
      string Header { get; }
      string Description { get; }
      string[] DefaultTranslation { get; }
      Dictionary<string, object> ContextDictionary { get; set; }
      bool ValidatePrerequesite( out string strError );
      /// <summary>
      /// Tells the engine whether moving to the next step is allowed yet.
      /// </summary>
      bool IsReadyForNext { get; }
      IWizUIEngine WizUIEngine { get; set; }

      void ShowStep( bool bFoward );
   }
}
