/*
 * Runs a multi-page wizard as a WPF dialog that shows one step control at a time in panelMain and
 * moves between steps with Back, Next and Finish. Each step is a UserControl that must also
 * implement IWizUIStep. The constructor gives every step this engine and the shared context
 * dictionary, then shows the first visible step. Moving forward commits the current step first;
 * steps that report themselves hidden are shown, committed and passed over without stopping. A
 * failure while showing a step is logged and becomes a WizardCancelledException. Finish either
 * closes the dialog with a true result or, with Shift or Ctrl held, saves the context through the
 * project.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using Keyboard = System.Windows.Input.Keyboard;
using Key = System.Windows.Input.Key;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using UserControl = System.Windows.Controls.UserControl;

using DalteRia.Wizard.Generator.Info;
using Microsoft.VisualStudio.TemplateWizard; 
using DalteRia.Toolkit.WPF;
using DalteRia.Toolkit;
using EnvDTE;
using Window = System.Windows.Window;

namespace DalteRia.Wizard.UI.Engine
{
    /// <summary>
    /// Interaction logic for WizUIEngine.xaml
    /// </summary>
    public partial class WizUIEngine : Window, IWizUIEngine
    {
        /// <summary>
        /// Step controls in display order. Every entry must implement IWizUIStep, because the code
        /// casts each one with as and uses the result directly.
        /// </summary>
        private UserControl[] m_arrSteps; 
        /// <summary>
        /// Shared state that every step can read and write; ValidatePrerequesite checks it and
        /// SaveToFile persists it.
        /// </summary>
        private ContextDictionary m_dictContext;
        /// <summary>
        /// Index of the step on screen, -1 until the constructor's first SelectNextStep. It can end
        /// on a hidden step when navigation runs past the last visible one.
        /// </summary>
        private int m_iCurStepIndex;
        /// <summary>
        /// The step on screen, null before the first one is shown; UpdateValidationState treats
        /// null as not ready.
        /// </summary>
        private IWizUIStep m_curStep;
        /// <summary>
        /// Stays null in the designer, so Translate and OnUICultureChanged check it before use.
        /// </summary>
        protected WpfControlTextTranslator m_translator;
        private Project m_project;
        
        #region Constructor
        public WizUIEngine()
        {
            this.InitializeComponent();

            // Translation waits for Loaded so the named controls from the XAML are in place.
            this.Loaded += new RoutedEventHandler(WizUIEngine_Loaded);
        }
        public WizUIEngine(UserControl[] arrSteps, ContextDictionary dictContext, 
                           Project project, string[] arrTranslation)
            :this()
        {
            m_arrSteps = arrSteps;
            m_dictContext = dictContext;
            m_project = project;

            // Every step is wired to the engine and the shared context before any of them is
            // shown.
            foreach (UserControl ctl in m_arrSteps)
            {
                IWizUIStep step = ctl as IWizUIStep;
                step.WizUIEngine = this;
                step.ContextDictionary = m_dictContext;
            }
            m_iCurStepIndex = -1;
            m_curStep = null;
            // The translator is built only at run time, so the designer never reads the
            // translation resource.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                m_translator = new WpfControlTextTranslator(this.GetDefaultTranslation());
                if (arrTranslation != null)
                {
                    m_translator.MergeDictionary(arrTranslation, true);
                }
            }

            // With no current step the commit is skipped, and the search for a visible step starts
            // at index 0.
            SelectNextStep();
        }

        public WizUIEngine(UserControl[] arrSteps, ContextDictionary dictContext, Project project)
            : this(arrSteps, dictContext, project, null)
        {
        }
        #endregion

        #region Public properties
        public int CurrentStep
        {
            get { return m_iCurStepIndex; }
        }
        public int StepCount
        {
            get { return m_arrSteps.Length; }
        }
        public Dictionary<string, object> ContextDictionary
        {
            get { return m_dictContext;  }
        }
        #endregion

        protected string[] GetDefaultTranslation()
        {
            // Windows line breaks are normalised first, so that no entry keeps a trailing carriage
            // return after the split.
            return Translations      .Wizard_Controls.Replace("\r\n", "\n").Split('\n');
        }
        /// <summary>
        /// Gives the indexes of the first and last steps whose IsVisibleStep is true, or -1 for
        /// both when none is. For example, visibility false, true, true, false gives 1 and 2.
        /// </summary>
        private void GetFirstAndLastVisibleStep(out int iFirstStep, out int iLastStep)
        {
            iFirstStep = -1;
            iLastStep = -1;

            for (int i = 0; i < m_arrSteps.Length; i++)
            {
                IWizUIStep step = m_arrSteps[i] as IWizUIStep;
                if (step.IsVisibleStep)
                {
                    if (iFirstStep == -1)
                    {
                        iFirstStep = i;
                    }
                    iLastStep = i;
                }
            }
        }

        #region Private methods
        /// <summary>
        /// Back is enabled only past the first visible step. Next and Finish take turns: Next shows
        /// before the last visible step and Finish shows from it onward. With visible steps 1 and
        /// 2, index 1 shows a disabled Back and Next, and index 2 shows Back and Finish.
        /// </summary>
        private void UpdateButtonState()
        {
            int iFirstStep;
            int iLastStep;
            this.GetFirstAndLastVisibleStep(out iFirstStep, out iLastStep);
            
            this.butBack.IsEnabled = m_iCurStepIndex > iFirstStep;
            this.butNext.Visibility = (m_iCurStepIndex < iLastStep) ? Visibility.Visible : Visibility.Collapsed;
            this.butFinish.Visibility = (this.butNext.Visibility != Visibility.Visible) ? Visibility.Visible : Visibility.Collapsed; 
        }
        private void ShowStep(int iStepIndex,bool bFoward)
        {
            try
            {
                // The project and header are set before the prerequisite check. The panel, current
                // step and index change only after the check passes; the step's own ShowStep then
                // runs with the direction, and both button states are refreshed.
                IWizUIStep newStep = m_arrSteps[iStepIndex] as IWizUIStep;

                newStep.Project = this.m_project;

                SetHeaderState(newStep);

                string strError = null;
                // A step can refuse to open; its error text becomes the exception message that is
                // logged below.
                if (!newStep.ValidatePrerequesite(out strError))
                {
                    throw new Exception(strError);
                }

                this.panelMain.Children.Clear();
                
                this.panelMain.Children.Add(m_arrSteps[iStepIndex]);
                m_curStep = newStep;
                m_iCurStepIndex = iStepIndex;
                newStep.ShowStep(bFoward);

                UpdateValidationState();
                UpdateButtonState();
            }
            catch (Exception e)
            {
                Logger.LogMessage(e.Message);
                
                // Have Wizard cancelled because of an internal error
                throw new WizardCancelledException("Inner exception occurs", e);
            }
        }
        private void SetHeaderState(IWizUIStep stepNew)
        {
            string strHeader = stepNew.Header;
            string strDescription = stepNew.Description;
            // The header panel is hidden only when both header and description are empty, and each
            // label falls back to an empty string.
            bool bShowHeader = !string.IsNullOrEmpty(strHeader);
            bool bShowDescription = !string.IsNullOrEmpty(strDescription);
            this.panelHeader.Visibility = bShowHeader || bShowDescription ? Visibility.Visible : Visibility.Collapsed;
            this.lblHeader.Text = (bShowHeader ? strHeader : "");
            this.lblDescription.Text = (bShowDescription ? strDescription : "");
        }
        /// <summary>
        /// Helper for steps. Every key must exist in the context, and a non-null value must be an
        /// instance of the type at the same position; a null value passes. All problems are
        /// collected and joined with CRLF. Example: keys A and B with types string and int, against
        /// a context that holds only A = 5, returns false with two lines, one for the type and one
        /// for the missing B.
        /// </summary>
        public bool ValidatePrerequesite(string[] arrKey, Type[] arrTypes, out string strError)
        {
            bool bValid = true;
            List<string> arrError = new List<string>();

            // Keys and types are paired by position, so arrays of different lengths are rejected
            // before any check.
            if (arrKey.Length != arrTypes.Length)
            {
                throw new ArgumentException("arrContextKey must be the same length as arrTypes");
            }
            int iCountKey = arrKey.Length;
            for (int iKey = 0; iKey < iCountKey; iKey++)
            {
                string strKey = arrKey[iKey];
                Type typeValue = arrTypes[iKey];

                if (m_dictContext.ContainsKey(strKey))
                {
                    object objValue = m_dictContext[strKey];
                    if (objValue != null)
                    {
                        if (!(typeValue.IsInstanceOfType(objValue)))
                        {
                            arrError.Add("The key entry is not of type " + typeValue.ToString());
                            bValid = false;
                        }
                    }
                }
                else
                {
                    arrError.Add("The key '" + strKey + "' must be defined in the context");
                    bValid = false;
                }

            }
            strError = string.Join("\r\n",arrError.ToArray());

            return bValid;
        }
        /// <summary>
        /// Public so that a step, which holds a reference to this engine, can refresh Next and
        /// Finish as its input changes. Both buttons follow IsReadyForNext.
        /// </summary>
        public void UpdateValidationState()
        {
            bool enableNext = (m_curStep != null) && m_curStep.IsReadyForNext;
            this.butNext.IsEnabled = enableNext;
            this.butFinish.IsEnabled = enableNext;
        }
        private void DisposeSteps()
        {
            panelMain.Children.Clear();
        }
        /// <summary>
        /// Commits the current step forward, and only if that succeeds walks ahead showing each
        /// following step. A visible step ends the walk with NoError; a hidden one is committed at
        /// once and passed over. If a hidden step refuses its commit, the previously current step
        /// is shown again and CannotCommitCurrentStep is returned. When no visible step remains,
        /// every remaining hidden step has been shown and committed, and the result is NoMoreStep.
        /// </summary>
        public SelectStepStatus SelectNextStep()
        {
            SelectStepStatus status;
            if (m_curStep == null || m_curStep.CommitStep(true))
            {
                status = SelectStepStatus.NoMoreStep;
                int iNextStep;
                int iSavedStep = m_iCurStepIndex;
                
                // The index advances only in the hidden-step branch, so the loop leaves on a
                // visible step or on a change of status.
                for (iNextStep = m_iCurStepIndex + 1; 
                     (iNextStep < m_arrSteps.Length && status == SelectStepStatus.NoMoreStep); 
                     )
                {
                    IWizUIStep step = m_arrSteps[iNextStep] as IWizUIStep;
                    ShowStep(iNextStep,true);

                    if (step.IsVisibleStep)
                    {
                        status = SelectStepStatus.NoError;
                    }
                    else
                    {
                        if (!step.CommitStep(true))
                        {
                            ShowStep(iSavedStep,true);
                            status = SelectStepStatus.CannotCommitCurrentStep;
                        }
                        iNextStep++;
                    }
                }
            }
            else
            {
                status = SelectStepStatus.CannotCommitCurrentStep;
            }

            return status;            
        }
        /// <summary>
        /// Mirror of SelectNextStep going backward. Commits run with false and their results are
        /// ignored, so Back is never blocked by a commit; m_curStep must already be set.
        /// </summary>
        public SelectStepStatus SelectPreviousStep()
        {
            m_curStep.CommitStep(false);
            
            SelectStepStatus status= SelectStepStatus.NoMoreStep;
            int iPrevStep;
            for(iPrevStep = m_iCurStepIndex - 1; 
                (iPrevStep >= 0) && (status == SelectStepStatus.NoMoreStep);
                )
            {
                IWizUIStep step = m_arrSteps[iPrevStep] as IWizUIStep;
                ShowStep(iPrevStep,false);

                if (step.IsVisibleStep)
                {
                    status = SelectStepStatus.NoError;
                }
                else
                {
                    step.CommitStep(false);
                    iPrevStep--;
                }
            }

            return status;
        }
        #endregion

        #region Event handlers
        private void butCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and reports cancellation
            // to the caller.
            this.DialogResult = false;
        }
        /// <summary>
        /// Next and Finish share this handler, and it finishes only when no step follows. If either
        /// Shift or Ctrl is held at that point, the context is saved through the project and the
        /// dialog stays open instead of closing with true.
        /// </summary>
        private void butNextFinish_Click(object sender, EventArgs e)
        {
            SelectStepStatus status = this.SelectNextStep();

            if (status == SelectStepStatus.NoMoreStep)
            {
                if (Keyboard.IsKeyDown(Key.LeftShift) ||
                    Keyboard.IsKeyDown(Key.LeftCtrl) ||
                    Keyboard.IsKeyDown(Key.RightShift) ||
                    Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    m_dictContext.SaveToFile(this.m_project);
                }
                else
                {
                    this.DialogResult = true;
                }
            }
        }

        private void butBack_Click(object sender, EventArgs e)
        {
            this.SelectPreviousStep();
        }
        #endregion

        #region IControlText implementation
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Clearing panelMain on close detaches the step control that was last shown.
            this.DisposeSteps();
        }
        protected virtual void Translate()
        {
            if (m_translator != null)
            {
                m_translator.TranslateControl(this);
            }
        }
        /// <summary>
        /// Merges the default table again after a culture change and retranslates the window.
        /// Nothing happens in design mode, where no translator exists.
        /// </summary>
        public void OnUICultureChanged()
        {
            if (m_translator != null)
            {
                m_translator.MergeDictionary(this.GetDefaultTranslation(),true);
                Translate();
            }
        }
        #endregion

        void WizUIEngine_Loaded(object sender, RoutedEventArgs e)
        {
            Translate();
        }
    }
}
