using System;
using System.Windows.Controls;
using DalteRia.Wizard.UI.Engine;
using System.Collections.Generic;
using DalteRia.Toolkit.UI;
using DalteRia.Toolkit.WPF;
using System.Xml.XPath;

namespace DalteRia.Wizard.UI.Steps
{
    /// <summary>
    /// Base for wizard steps. It keeps a per-step config object in the shared context dictionary,
    /// stored under m_strConfigEntryName, and exposes visibility and translation hooks.
    /// </summary>
    public class StepBase : UserControl, IWizUIStep
    {
        #region Class Properties and Members

        protected Dictionary<string, Object> m_dictContext;
        protected IWizUIEngine m_wizUIEngine;
        protected string m_strConfigEntryName;
        protected Type m_configType;
        private string[] m_arrUserTranslation;

        protected ToolTip toolTip;
        #endregion

        #region Constructors
        protected StepBase(Type typeConfig)
        {
            m_configType = typeConfig;
            // A null type leaves no config name; StepConfig then returns null because m_configType
            // is null.
            m_strConfigEntryName = (typeConfig == null) ? null : typeConfig.Name;
            m_arrUserTranslation = null;
            toolTip = new ToolTip();
        }

        protected StepBase(string strConfigEntryName)
        {
            // With a name, the step uses a plain StepConfigBase stored under that key.
            m_configType = typeof(StepConfigBase);
            m_strConfigEntryName = strConfigEntryName;
            m_arrUserTranslation = null;
            toolTip = new ToolTip();
        }
        public StepBase()
            :this((Type)null)
        {
        }
        #endregion

        /// <summary>
        /// Get or set the EnvDTE.Project instance
        /// </summary>
        virtual public EnvDTE.Project Project { get; set; }

        #region Public Functions and Properties
        public IWizUIEngine WizUIEngine
        {
            get
            {
                return m_wizUIEngine;
            }
            set
            {
                m_wizUIEngine = value;
            }
        }

        private void Initialize()
        {
            toolTip = new ToolTip();
        }


        /// <summary>
        /// Lazily creates the config and caches it in ContextDictionary, so steps sharing a key
        /// share one instance. A stored value that is not a StepConfigBase makes the cast throw.
        /// </summary>
        public StepConfigBase StepConfig
        {
            get
            {
                StepConfigBase oStepConfig = null;
                if (ContextDictionary != null && m_configType != null)
                {

                    if (ContextDictionary.ContainsKey(m_strConfigEntryName))
                    {
                        oStepConfig = (StepConfigBase)ContextDictionary[m_strConfigEntryName];
                    }
                    else
                    {
                        oStepConfig = (StepConfigBase)Activator.CreateInstance(m_configType);
                        ContextDictionary.Add(m_strConfigEntryName, oStepConfig);
                    }
                }

                if (oStepConfig != null)
                {
                    // apply translation
                    if (m_arrUserTranslation == null)
                    {
                        m_arrUserTranslation = ControlTextTranslatorBase.MergeTranslations(DefaultTranslation, oStepConfig.DefaultTranslation, true);
                        oStepConfig.DefaultTranslation = m_arrUserTranslation;
                    }
                    else
                    {
                        // check if we the translation are overwritten?
                        oStepConfig.DefaultTranslation = m_arrUserTranslation;
                    }
                }

                return oStepConfig;

            }
        }

        /// <summary>
        /// Predicate to evaluate whether to show the step or not
        /// </summary>
        public Predicate<StepBase> IsVisiblePredicate { get; set; }

        public WpfControlTextTranslator Translator { get; private set; }
        #endregion

        #region Virtual Functions and Properties
        /// <summary>
        /// Commit the current step user selection into
        /// </summary>
        virtual public bool CommitStep(bool bFoward)
        {
            return true;
        }

        public Dictionary<string, Object> ContextDictionary
        {
            get { return m_dictContext; }
            set { m_dictContext = value; }
        }

        /// <summary>
        /// Boolean value indicating whether next button able to be pressed
        /// </summary>
        virtual public bool IsReadyForNext
        {
            get
            {
                return (true);
            }
        }

        /// <summary>
        /// Directly control whether wizard step is visible or not
        /// </summary>
        virtual public bool IsVisibleStep
        {
            get
            {
                // Order of precedence: an explicit StepVisible in the config, then
                // IsVisiblePredicate, then visible by default.
                StepConfigBase stepConfig = StepConfig;
                if (stepConfig != null && stepConfig.StepVisible != null)
                {
                    return (stepConfig.StepVisible.Value);
                }
                else
                {
                    if (IsVisiblePredicate != null)
                    {
                        return IsVisiblePredicate(this);
                    }
                    else
                    {
                        return (true);
                    }
                }
            }
        }

        /// <summary>
        /// This can be used to modify caption
        /// </summary>
        virtual public string Header
        {
            get { return null; }
        }

        /// <summary>
        /// This can be used to modify caption
        /// </summary>
        virtual public string Description
        {
            get { return null; }
        }

        /// <summary>
        /// Default translation entries of the step
        /// </summary>
        virtual public string[] DefaultTranslation
        {
            get { return new string[0]; }
        }
        
        /// <summary>
        /// Validate the prerequisite to start/ continue Wizard Steps
        /// </summary>
        /// <param name="strError">Out parameter containing  error message to display</param>
        /// <returns>Boolean False on validation failed; otherwise True</returns>
        virtual public bool ValidatePrerequesite(out string strError)
        {
            strError = null;
            return (true);
        }

        /// <summary>
        /// Before show, set wizard behavior based on user input
        /// only display value that currently able to read
        /// </summary>
        virtual public void ShowStep(bool bFoward)
        {
            StepConfigBase stepConfig = StepConfig;
            
            if (stepConfig != null)
            {
                // Translator stays null until ShowStep runs with a config.
                Translator = stepConfig.ApplyUISetting(this);
            }
        }

        virtual public void EnableControl(Control ctrl, bool bEnabled, StepConfigBase config)
        {
            // Controls named in the disable list keep their current state. With a null config
            // nothing changes.
            if (config != null && config.ListOfControlToDisable.Contains(ctrl.Name) == false)
            {
                ctrl.IsEnabled = bEnabled;
            }
        }

        virtual public void ShowControl(Control ctrl, bool bVisible, StepConfigBase config)
        {
            // Controls named in the hide list keep their current visibility. Hiding uses
            // Collapsed, so the control takes up no layout space.
            if (config != null && config.ListOfControlToHide.Contains(ctrl.Name) == false)
            {
                ctrl.Visibility = bVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
        }
        #endregion
    }
}
