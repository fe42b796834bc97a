/*
 * A wizard step that edits the POCO adaptor settings held in the InfoTI, which is shared through
 * the wizard's context dictionary. On each show it reads the Application and Language entries,
 * takes or creates the InfoTI, and loads its prefixes and flags into the controls. The readiness
 * check tests the prefixes, and only a forward commit also runs the name-clash check, which may
 * show a dialog. A valid commit writes the control values back into the shared InfoTI and saves it
 * to the registry.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DalteRia.Wizard.Generator.Info;
using System.ComponentModel;

#region Using Directives

using EnvDTE;
using Language = DalteRia.Wizard.Generator.Info.Language;
using Window = System.Windows.Window;

#endregion

namespace DalteRia.Wizard.UI.Steps
{
    /// <summary>
    /// Interaction logic for StepPOCOInfo.xaml
    /// </summary>
    public partial class StepPOCOInfo : StepBase
    {
        /// <summary>
        /// This is shared with other steps through the context dictionary; InitInfo adds a fresh
        /// one when none exists yet, so later steps see this same instance.
        /// </summary>
        private InfoTI m_tiInfo = null;
        private Application m_app;
        private Language m_eLanguage;

        #region Constructor

        public StepPOCOInfo()
            : base("StepTypedInstanceInfoConfig")
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Properties

        public override string Header
        {
            get { return Translations.PocoInfo_Header; }
        }

        public override string Description
        {
            get 
            { return Translations.PocoInfo_Description; }
        }

        /// <summary>
        /// Turns CRLF into LF before splitting, so the caption text "A" CRLF "B" gives the two
        /// strings "A" and "B", with no stray carriage return left on the first.
        /// </summary>
        public override string[] DefaultTranslation
        {
            get 
            { 
                return Translations.PocoInfo_Controls.Replace("\r\n", "\n").Split('\n');
            }
        }

        public override bool IsVisibleStep
        {
            get
            {
                bool bIsVisible = true;
                InfoTI tiInfo = null;
                if (m_dictContext.ContainsKey(ContextDicEntryName.TypedInstanceGenInfoEntry))
                {
                    tiInfo = m_dictContext[ContextDicEntryName.TypedInstanceGenInfoEntry] as InfoTI;
                }

                // Business and Presentation take their POCO settings from the Shared project they
                // inherit from, so the step is shown only for the other generation types, or with
                // no InfoTI in the context.
                bool bIsPOCOSupported = ((tiInfo != null) && ((tiInfo.GenerationType == GenerationType.Business) || (tiInfo.GenerationType == GenerationType.Presentation)));

                StepTypedInstanceInfoConfig typedInstConfig = this.StepConfig as StepTypedInstanceInfoConfig;
                // An explicit ForceGenerateTI of false hides the step before the generation type
                // is looked at; a null or true value falls through to the other checks.
                if ((typedInstConfig != null) 
                    && (typedInstConfig.ForceGenerateTI.HasValue) 
                    && (!typedInstConfig.ForceGenerateTI.Value))
                {
                    bIsVisible = false;
                }
                else if (!bIsPOCOSupported)
                    bIsVisible = base.IsVisibleStep;
                else
                    bIsVisible = false;

                return bIsVisible;
            }
        }

        #endregion

        #region Overriden public methods

        private void InitInfo()
        {
            m_app = m_dictContext[ContextDicEntryName.ApplicationEntry] as Application;
            // The unboxing cast to Language needs this entry to hold a Language;
            // ValidatePrerequesite checks for this entry and type.
            m_eLanguage = (Language)m_dictContext[ContextDicEntryName.LanguageEntry];

            if (m_dictContext.ContainsKey(ContextDicEntryName.TypedInstanceGenInfoEntry))
            {
                m_tiInfo = m_dictContext[ContextDicEntryName.TypedInstanceGenInfoEntry] as InfoTI;
            }
            else
            {
                m_tiInfo = new InfoTI(null);
                m_dictContext.Add(ContextDicEntryName.TypedInstanceGenInfoEntry, m_tiInfo);
            }

            InitControl();
        }

        private void UpdateControlState()
        {
            StepTypedInstanceInfoConfig typedInstConfig = this.StepConfig as StepTypedInstanceInfoConfig;

            Boolean bEnabled = (chkGenPOCOAdapters.IsChecked == true);

            // When ForceGeneratePOCO has a value, the group's enabled state is left untouched
            // here, so only the unforced case follows the check box.
            if ((typedInstConfig == null) || (!typedInstConfig.ForceGeneratePOCO.HasValue))
                grpPOCO.IsEnabled = bEnabled;

        }

        protected void InitControl()
        {            
            txtPrefixPOCOField.Text = m_tiInfo.POCOFieldPropertyPrefix;
            txtPrefixPOCOFieldState.Text = m_tiInfo.POCOFieldStatePropertyPrefix;
            txtPrefixPOCO.Text = m_tiInfo.POCOPrefix;
            chkGenPOCOAdapters.IsChecked = m_tiInfo.GeneratePOCOAdaptors;
            rbDataContractYes.IsChecked = m_tiInfo.UseDataContract;
            
            UpdateControlState();
        }

        /// <summary>
        /// This reloads from the context on every show, forward or back, so the controls reflect
        /// the shared InfoTI's current values.
        /// </summary>
        public override void ShowStep(bool bFoward)
        {
            base.ShowStep(bFoward);
            InitInfo();
        }
        
        public override bool ValidatePrerequesite(out string strError)
        {
            bool bError = true;
            bError = this.m_wizUIEngine.ValidatePrerequesite(new string[] { ContextDicEntryName.ApplicationEntry, ContextDicEntryName.LanguageEntry}, 
                new Type[]{typeof(Application), typeof(Language)}, 
                out strError);
            return bError;
        }
        #endregion

        #region Validation

        private void generationCheckedChanged(object sender, RoutedEventArgs e)
        {
            UpdateControlState();
            // Passing false keeps the clash check and its dialog out of this refresh; the result
            // is not used here.
            ValidateStep(false);
        }

        public void UpdateInfo(InfoTI infoTI, string strPrefixPOCO, string strPrefixPOCOField, string strPrefixPOCOFieldState,
            bool bDataContractYes)
        {
            infoTI.POCOPrefix = strPrefixPOCO;
            infoTI.POCOFieldPropertyPrefix = strPrefixPOCOField;
            infoTI.POCOFieldStatePropertyPrefix = strPrefixPOCOFieldState;
            infoTI.UseDataContract = bDataContractYes;
        }

        /// <summary>
        /// This is set only for the duration of ValidateStep(true), so plain reads of
        /// IsReadyForNext never run the clash check.
        /// </summary>
        private bool m_bValidClashName = false;

        private bool ValidNameClash()
        {
            bool bValid = true;
            // The text box values and the adaptor check box are written into a clone of m_tiInfo,
            // and the clash check is run against that clone.
            InfoTI tmpInfo = (InfoTI)m_tiInfo.Clone();
            UpdateInfo(tmpInfo, txtPrefixPOCO.Text, txtPrefixPOCOField.Text, txtPrefixPOCOFieldState.Text, 
                rbDataContractYes.IsChecked == true);
            tmpInfo.GeneratePOCOAdaptors = chkGenPOCOAdapters.IsChecked == true;
            // A clash shows DisplayClashDlg modally, owned by this step's window, and makes the
            // step invalid.
            TypedInstanceNameClash clash = new TypedInstanceNameClash(this.m_eLanguage, tmpInfo);
            bValid = !clash.IsNameClash(this.m_app);
            if (!bValid)
            {
                DisplayClashDlg clashDlg = new DisplayClashDlg(clash);
                clashDlg.Owner = Window.GetWindow(this);
                clashDlg.ShowDialog();
            }
            return bValid;
        }

		public override bool IsReadyForNext
        {
            get
            {
                bool bEnableNext;
                if (chkGenPOCOAdapters.IsChecked == true)
                {
                    // With adaptors on, Next needs a POCO prefix and distinct field and
                    // field-state prefixes, so "m_" for both blocks it; the costlier clash check
                    // runs only when both tests pass and the flag is set.
                    bEnableNext = !String.IsNullOrEmpty(txtPrefixPOCO.Text);
                    if (bEnableNext)
                        bEnableNext = txtPrefixPOCOField.Text != txtPrefixPOCOFieldState.Text;
                    if (m_bValidClashName)
                    {
                        if (bEnableNext)
                            bEnableNext = ValidNameClash();
                    }
                    
                }
                else
                    bEnableNext = true;
                
                return bEnableNext;
            }
        }

        private bool ValidateStep(bool bValidClashName)
        {
            try
            {
                m_bValidClashName = bValidClashName;
                return IsReadyForNext;
            }
            finally
            {
                // The reset sits in finally so the flag cannot stay set if the clash check throws,
                // which would make later readiness reads show dialogs.
                m_bValidClashName = false;
            }
        }

        #endregion
                
        public override bool CommitStep(bool bForward)
        {
            StepTypedInstanceInfoConfig typedInstConfig = this.StepConfig as StepTypedInstanceInfoConfig;
            bool bLoadListNow = (typedInstConfig != null) && (typedInstConfig.ForceListOfItems == true);

            // The item list is filled before validation, on forward moves only, unless the
            // configuration sets ForceListOfItems to true.
            if (bForward && (!bLoadListNow))
                m_tiInfo.FillList(m_app);
            // The clash check runs only on forward commits; going back checks the prefixes alone.
            bool bValid = ValidateStep(bForward);

            // The adaptor flag is stored even when validation fails, while the prefixes and the
            // data-contract choice below are written and saved only on success.
            m_tiInfo.GeneratePOCOAdaptors = chkGenPOCOAdapters.IsChecked == true;

            if (bValid)
            {
                UpdateInfo(m_tiInfo, txtPrefixPOCO.Text, txtPrefixPOCOField.Text, txtPrefixPOCOFieldState.Text, rbDataContractYes.IsChecked == true);

                m_tiInfo.SaveToRegistry();
            }
            
            return bValid;
        }
    }

}
