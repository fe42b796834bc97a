/*
 * Specializes the generic wizard for WPF projects and items. CreateSteps fixes the page sequence,
 * and PrepareContext fills the shared context with per-step configs, template info, typed-instance
 * info, the language and, when available, n-tier info. The info and helper containers are then
 * built from that context. GenerateTemplate saves the n-tier settings, and the EDMX settings for
 * ThreeTiersEF, to the project before base generation runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using EnvDTE;
using Microsoft.VisualStudio.TemplateWizard;
using DalteRia;
using DalteRia.Wizard.Generator;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.Generator.Helper;
using DalteRia.Wizard.UI.Steps;

namespace DalteRia.Wizard
{
   public class WizardWPF<T, U> : Wizard<T, U>
      where T : InfoContainerWPF
      where U : HelperContainerWPF
   {
      #region Additional Methods
      /// <summary>
      /// True only when the project's "WPFProjectExtender.HostInBrowser" property reads "True" in
      /// any letter case. Properties.Item throws when the property is absent, so the catch turns
      /// that case into false. With no project the result is also false.
      /// </summary>
      private bool IsBrowserApplication
      {
         get
         {
            bool bRetVal = false;
            if ( m_project != null )
            {
               Property pProperty;
               try
               {
                  pProperty = m_project.Properties.Item( "WPFProjectExtender.HostInBrowser" );
               }
               catch
               {
                  pProperty = null;
               }

               if ( pProperty != null )
               {
                  bRetVal = ( bool.TrueString.Equals( pProperty.Value.ToString(), StringComparison.OrdinalIgnoreCase ) );
               }
            }

            return bRetVal;
         }
      }
      #endregion
      #region Inherited Methods
      #region From Wizard.cs
      /// <summary>
      /// Appends the pages in the order the wizard shows them.
      /// </summary>
      public override void CreateSteps( List<UserControl> listSteps )
      {
         listSteps.AddRange( new UserControl[] { new StepIntro(), new StepDalteRiaConnect(), new StepRowsetTreeSelect(), new StepEditorThickUIOptions(), 
                                                   new StepNTiersProtocol(), new StepEDMXInfo(), new StepTypedInstanceInfo(), new StepPOCOInfo(), 
                                                   new StepChooseTemplate(), new StepReplacingMode() } );
      }

      /// <summary>
      /// Builds the template name from the language extension, then prefixes "application_" for a
      /// new project or "rowsettree_" for a new item. Any other run kind, such as a multi-project
      /// run, throws NotSupportedException.
      /// </summary>
      protected virtual InfoTemplate CreateTemplateInfo()
      {
         InfoTemplate result;
         string strLanguageExt = this.LanguageExt;

         result = new InfoTemplate( base.Language, "wpf_" + strLanguageExt + ".tmpl" );
         if ( m_runKind == WizardRunKind.AsNewProject )
         {
            result.TemplateExtension = "application_" + result.TemplateExtension;
         }
         else if ( m_runKind == WizardRunKind.AsNewItem )
         {
            result.TemplateExtension = "rowsettree_" + result.TemplateExtension;
         }
         else
         {
            throw new NotSupportedException( "WizardRunKind.AsMultiProject" );
         }

         return result;
      }

      public override void PrepareContext()
      {
         InfoTemplate infoTemplate = this.CreateTemplateInfo();
         StepRowsetTreeSelectConfig configStepRowsetTreeSelect = new StepRowsetTreeSelectConfig();
         // Normalizes CRLF to LF before splitting, so each translation line becomes one entry
         // whatever the line endings are.
         configStepRowsetTreeSelect.DefaultTranslation = Translations.WizardWPF_Controls.Replace( "\r\n", "\n" ).Split( '\n' );
         StepTypedInstanceInfoConfig configStepTypedInstanceInfo = new StepTypedInstanceInfoConfig();
         StepConfigBase configStepNTiersProtocol = new StepConfigBase();
         InfoNTier nTierInfo = null;

         // Server paging is hidden for every run kind.
         configStepRowsetTreeSelect.HideServerPaging = true;
         // For a new item, the typed-instance generation is not forced and the n-tier protocol
         // step is hidden, because the project's saved n-tier settings are reused.
         if ( m_runKind == WizardRunKind.AsNewItem )
         {
            configStepTypedInstanceInfo.ForceGenerateTI = false;
            configStepNTiersProtocol.StepVisible = false;

            // Loads any n-tier settings saved under the project path. The result may be null.
            nTierInfo = InfoBase.LoadFromFile<InfoNTier>( HelperDTE.GetProjectPath( m_project ), null );
            // The "ThreeTiersEF" replacement key forces the EF three-tier layout, creating
            // settings if none were saved, and hides the generation type choice.
            if ( m_replacementsDictionary.ContainsKey( "ThreeTiersEF" ) )
            {
               if ( nTierInfo == null )
               {
                  nTierInfo = new InfoNTier();
               }

               nTierInfo.NTier = NTierArchitecture.ThreeTiersEF;
               configStepRowsetTreeSelect.HideGenerationType = true;
            }
         }
         m_dictContext.Add( "StepIntroConfig", new StepIntroConfig( "Windows Presentation Foundation" ) );
         m_dictContext.Add( "StepRowsetTreeSelectConfig", configStepRowsetTreeSelect );
         m_dictContext.Add( "StepNTiersProtocolConfig", configStepNTiersProtocol );
         m_dictContext.Add( "StepEDMXInfoConfig", new StepConfigBase() );
         m_dictContext.Add( "StepTypedInstanceInfoConfig", configStepTypedInstanceInfo );
         m_dictContext.Add( ContextDicEntryName.TemplateInfoEntry, infoTemplate );
         m_dictContext.Add( ContextDicEntryName.TypedInstanceGenInfoEntry, new InfoTI( null ) );
         m_dictContext.Add( ContextDicEntryName.LanguageEntry, this.Language );
         // The n-tier entry is added only when settings were loaded or forced, so a new project
         // run leaves it out here.
         if ( nTierInfo != null )
         {
            m_dictContext.Add( ContextDicEntryName.NTierInfoEntry, nTierInfo );
         }
      }

      protected override bool LaunchWizardUI()
      {
         return base.LaunchWizardUI();
      }
      #endregion
      #region From Wizard<T, U>
      /// <summary>
      /// Copies the target framework, language and browser-hosting flag into the container, with
      /// Debug off. The cast succeeds only when T is InfoContainerWPF itself, as in the sealed
      /// WizardWPF.
      /// </summary>
      public override T CreateInfoContainer()
      {
         return (T)new InfoContainerWPF( m_dictContext )
         {
            TargetFrameworkVersion = this.GetTargetFrameworkVersion(),
            Language = this.Language,
            IsBrowserApplication = this.IsBrowserApplication,
            Debug = false
         };
      }

      /// <summary>
      /// Builds the helper from the DTE, the project and the container's language, framework and
      /// replacing mode. The cast to U holds only when U is HelperContainerWPF itself.
      /// </summary>
      public override U CreateHelperContainer( T infoContainer )
      {
         HelperContainerWPF helper = new HelperContainerWPF( m_dte, m_project, infoContainer.Language, infoContainer.TargetFrameworkVersion, infoContainer.ReplacingMode );

         return (U)helper;
      }

      /// <summary>
      /// Lets the template parser resolve the helper namespace and EnvDTE types such as Project.
      /// </summary>
      public override void GetTemplateParserCreationInfo( T infoContainer, U helperContainer, List<string> listReferencedNamespaces, List<string> listReferencedAssem )
      {
         listReferencedNamespaces.Add( "DalteRia.Wizard.Generator.Helper" );
         listReferencedAssem.Add( typeof( Project ).Assembly.Location );
      }

      public override string GetRootTemplateName( T infoContainer, U helperContainer )
      {
         // Uses the full path of the template chosen in CreateTemplateInfo.
         return ( infoContainer.TemplateInfo.TemplateFileFullPath );
      }

      public override void GetTemplateParameters( T infoContainer, U helperContainer, List<object> userParams )
      {
      }

      protected override void GenerateTemplate( T infoContainer, U helperContainer, WizTemplateParser<T, U> parser, string strRootTemplateName, List<object> userParams )
      {
         // Reads NTierInfo.NTier, so the container must hold n-tier settings by this point.
         string strProjectPath = helperContainer.DTEHelper.ProjectPath;

         InfoBase.SaveToFile( m_project, strProjectPath, null, "None", infoContainer.NTierInfo );
         if ( infoContainer.NTierInfo.NTier == NTierArchitecture.ThreeTiersEF )
         {
            // EDMX settings are saved only for the EF three-tier layout, and before generation
            // runs.
            InfoBase.SaveToFile( m_project, strProjectPath, null, "None", infoContainer.EDMXInfo );
         }
         base.GenerateTemplate( infoContainer, helperContainer, parser, strRootTemplateName, userParams );
      }

      protected override void LaunchWizardGenerator()
      {
         base.LaunchWizardGenerator();
      }
      #endregion
      #endregion
   }

   /// <summary>
   /// Closes the generic wizard over the WPF containers and exposes one editable compilation
   /// context for it.
   /// </summary>
   public sealed class WizardWPF : WizardWPF<InfoContainerWPF, HelperContainerWPF>, IEditableWizard
   {
      #region IEditableWizard Implementation
      public EditableWizardContext[] GetCompilationContexts()
      {
         return ( new EditableWizardContext[] { new WizardContext<InfoContainerWPF, HelperContainerWPF>( this, "Elvirio.WPF", "WPF" ) } );
      }
      #endregion
   }
}
