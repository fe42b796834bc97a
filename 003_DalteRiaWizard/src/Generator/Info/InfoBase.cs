using System.Collections.Generic;
using EnvDTE;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Windows;
using DalteRia.Wizard.Generator.Helper;

namespace DalteRia.Wizard.Generator.Info
{
    #region InfoContainerMVC
    /// <summary>
    /// Information container passed to parametrized templates for code generation of an XtraSqlMVC project
    /// </summary>
    public class InfoContainerMVC : InfoContainerBase
    {

        /// <summary>
        /// These members are filled only by the parameter constructor or the deep copy constructor;
        /// the default and dictionary constructors leave them null here.
        /// </summary>
        public InfoDalteRiaInit DalteRiaInitInfo { get; set; }
        public InfoTransactionGeneration TransactionGenInfo { get; set; }
        public InfoNTier NTierInfo { get; set; }
        public InfoTI TIInfo { get; set; }
        public InfoTemplate TemplateInfo { get; set; }
        public InfoEditor EditorInfo { get; set; }
        public InfoEDMX EDMXInfo { get; set; }
        public MVCVersion MVCVersion { get; set; }


        /// <summary>
        /// Class parameters constructor
        /// </summary>
        /// <param name="app">Application</param>
        /// <param name="eReplacingMode">Output replacing mode</param>
        /// <param name="eLanguage">Project language</param>
        /// <param name="bDebug">Debug flag</param>
        /// <param name="bUseSignedAssemblies">Sign used DalteRia assemblies flag</param>
        /// <param name="eVersion">Target framework version</param>
        public InfoContainerMVC(
            Application app,
            ReplacingMode eReplacingMode,
            Language eLanguage,
            bool bDebug,
            bool bUseSignedAssemblies,
            TargetFrameworkVersion eVersion,
            InfoDalteRiaInit dalteRiaInitInfo,
            InfoTransactionGeneration transactionGenInfo,
            InfoNTier ntierInfo,
            InfoTI tiInfo,
            InfoTemplate templateInfo,
            InfoEditor editorInfo,
            InfoEDMX edmxInfo,
            MVCVersion eMVCVersion)
            : base(app, eReplacingMode, eLanguage, bDebug, bUseSignedAssemblies, eVersion)
        {
            // The parameter constructor stores the given objects as they are, so the container
            // shares them with the caller.
            this.MVCVersion = eMVCVersion;
            this.DalteRiaInitInfo = dalteRiaInitInfo;
            this.TransactionGenInfo = transactionGenInfo;
            this.NTierInfo = ntierInfo;
            this.TIInfo = tiInfo;
            this.TemplateInfo = templateInfo;
            this.EditorInfo = editorInfo;
            this.EDMXInfo = edmxInfo;
        }

        /// <summary>
        /// Default class constructor
        /// </summary>
        public InfoContainerMVC()
        {
        }

        /// <summary>
        /// Class constructor based on context dictionary
        /// </summary>
        /// <param name="dictContext">Context dictionary</param>
        public InfoContainerMVC(Dictionary<string, object> dictContext)
            : base(dictContext)
        {
        }

        /// <summary>
        /// Deep copy constructor
        /// </summary>
        /// <param name="source"></param>
        protected InfoContainerMVC(InfoContainerMVC source)
            : base(source)
        {
            // Each member is cloned on its own so that changing the copy never touches the
            // source's sub-objects; a null member stays null instead of throwing.
            this.DalteRiaInitInfo = (source.DalteRiaInitInfo == null) ? null : (InfoDalteRiaInit)source.DalteRiaInitInfo.Clone();
            this.TransactionGenInfo = (source.TransactionGenInfo == null) ? null : (InfoTransactionGeneration)source.TransactionGenInfo.Clone();
            this.NTierInfo = (source.NTierInfo == null) ? null : (InfoNTier)source.NTierInfo.Clone();
            this.TIInfo = (source.TIInfo == null) ? null : (InfoTI)source.TIInfo.Clone();
            this.TemplateInfo = (source.TemplateInfo == null) ? null : (InfoTemplate)source.TemplateInfo.Clone();
            this.EditorInfo = (source.EditorInfo == null) ? null : (InfoEditor)source.EditorInfo.Clone();
            // MVCVersion is an enum and is copied by value, so it needs no Clone call.
            this.MVCVersion = source.MVCVersion;
            this.EDMXInfo = (source.EDMXInfo == null) ? null : (InfoEDMX)source.EDMXInfo.Clone();
        }

        /// <summary>
        /// Deep copy
        /// </summary>
        /// <returns>New InfoContainerMVC instance</returns>
        public override object Clone()
        {
            // Goes through the protected copy constructor so that base fields and the MVC-specific
            // members are both deep-copied.
            return new InfoContainerMVC(this);
        }
    }
    #endregion

    #region InfoContainerWF
    /// <summary>
    /// Information container passed to parametrized templates for code generation of an XtraSqlWF project
    /// </summary>
    public class InfoContainerWF : InfoContainerBase
    {

        public InfoDalteRiaInit DalteRiaInitInfo { get; set; }
        public InfoTransactionGeneration TransactionGenInfo { get; set; }
        public InfoNTier NTierInfo { get; set; }
        public InfoTI TIInfo { get; set; }
        public InfoTemplate TemplateInfo { get; set; }
        public InfoEditor EditorInfo { get; set; }
        public InfoEDMX EDMXInfo { get; set; }


        /// <summary>
        /// Class parameters constructor
        /// </summary>
        /// <param name="app">Application</param>
        /// <param name="eReplacingMode">Output replacing mode</param>
        /// <param name="eLanguage">Project language</param>
        /// <param name="bDebug">Debug flag</param>
        /// <param name="bUseSignedAssemblies">Sign used DalteRia assemblies flag</param>
        /// <param name="eVersion">Target framework version</param>
        public InfoContainerWF(
            Application app,
            ReplacingMode eReplacingMode,
            Language eLanguage,
            bool bDebug,
            bool bUseSignedAssemblies,
            TargetFrameworkVersion eVersion,
            InfoDalteRiaInit dalteRiaInitInfo,
            InfoTransactionGeneration transactionGenInfo,
            InfoNTier ntierInfo,
            InfoTI tiInfo,
            InfoTemplate templateInfo,
            InfoEditor editorInfo,
            InfoEDMX edmxInfo)
            : base(app, eReplacingMode, eLanguage, bDebug, bUseSignedAssemblies, eVersion)
        {
            this.DalteRiaInitInfo = dalteRiaInitInfo;
            this.TransactionGenInfo = transactionGenInfo;
            this.NTierInfo = ntierInfo;
            this.TIInfo = tiInfo;
            this.TemplateInfo = templateInfo;
            this.EditorInfo = editorInfo;
            this.EDMXInfo = edmxInfo;
        }

        /// <summary>
        /// Default class constructor
        /// </summary>
        public InfoContainerWF()
        {
        }

        /// <summary>
        /// Class constructor based on context dictionary
        /// </summary>
        /// <param name="dictContext">Context dictionary</param>
        public InfoContainerWF(Dictionary<string, object> dictContext)
            : base(dictContext)
        {
        }

        /// <summary>
        /// Deep copy constructor
        /// </summary>
        /// <param name="source"></param>
        protected InfoContainerWF(InfoContainerWF source)
            : base(source)
        {
            // Null members are kept as null; the others are cloned so the copy can be changed
            // without affecting the source.
            this.DalteRiaInitInfo = (source.DalteRiaInitInfo == null) ? null : (InfoDalteRiaInit)source.DalteRiaInitInfo.Clone();
            this.TransactionGenInfo = (source.TransactionGenInfo == null) ? null : (InfoTransactionGeneration)source.TransactionGenInfo.Clone();
            this.NTierInfo = (source.NTierInfo == null) ? null : (InfoNTier)source.NTierInfo.Clone();
            this.TIInfo = (source.TIInfo == null) ? null : (InfoTI)source.TIInfo.Clone();
            this.TemplateInfo = (source.TemplateInfo == null) ? null : (InfoTemplate)source.TemplateInfo.Clone();
            this.EditorInfo = (source.EditorInfo == null) ? null : (InfoEditor)source.EditorInfo.Clone();
            this.EDMXInfo = (source.EDMXInfo == null) ? null : (InfoEDMX)source.EDMXInfo.Clone();
        }

        /// <summary>
        /// Deep copy
        /// </summary>
        /// <returns>New InfoContainerWF instance</returns>
        public override object Clone()
        {
            // Goes through the protected copy constructor so that base fields and the WF-specific
            // members are both deep-copied.
            return new InfoContainerWF(this);
        }
    }
    #endregion

    #region InfoContainerWPF
    /// <summary>
    /// Information container passed to parametrized templates for code generation of an XtraSqlWPF project
    /// </summary>
    public class InfoContainerWPF : InfoContainerBase
    {

        public InfoDalteRiaInit DalteRiaInitInfo { get; set; }
        public InfoTransactionGeneration TransactionGenInfo { get; set; }
        public InfoNTier NTierInfo { get; set; }
        public InfoTI TIInfo { get; set; }
        public InfoTemplate TemplateInfo { get; set; }
        public InfoEditor EditorInfo { get; set; }
        public bool IsBrowserApplication { get; set; }
        public InfoEDMX EDMXInfo { get; set; }
        

        /// <summary>
        /// Class parameters constructor
        /// </summary>
        /// <param name="app">Application</param>
        /// <param name="eReplacingMode">Output replacing mode</param>
        /// <param name="eLanguage">Project language</param>
        /// <param name="bDebug">Debug flag</param>
        /// <param name="bUseSignedAssemblies">Sign used DalteRia assemblies flag</param>
        /// <param name="eVersion">Target framework version</param>
        public InfoContainerWPF(
            Application app,
            ReplacingMode eReplacingMode,
            Language eLanguage,
            bool bDebug,
            bool bUseSignedAssemblies,
            TargetFrameworkVersion eVersion,
            InfoDalteRiaInit dalteRiaInitInfo,
            InfoTransactionGeneration transactionGenInfo,
            InfoNTier ntierInfo,
            InfoTI tiInfo,
            InfoTemplate templateInfo,
            InfoEditor editorInfo,
            bool bIsBrowserApplication,
            InfoEDMX edmxInfo)
            : base(app, eReplacingMode, eLanguage, bDebug, bUseSignedAssemblies, eVersion)
        {
            this.DalteRiaInitInfo = dalteRiaInitInfo;
            this.TransactionGenInfo = transactionGenInfo;
            this.NTierInfo = ntierInfo;
            this.TIInfo = tiInfo;
            this.TemplateInfo = templateInfo;
            this.EditorInfo = editorInfo;
            this.IsBrowserApplication = bIsBrowserApplication;
            this.EDMXInfo = edmxInfo;
        }

        /// <summary>
        /// Default class constructor
        /// </summary>
        public InfoContainerWPF()
        {
        }

        /// <summary>
        /// Class constructor based on context dictionary
        /// </summary>
        /// <param name="dictContext">Context dictionary</param>
        public InfoContainerWPF(Dictionary<string, object> dictContext)
            : base(dictContext)
        {
        }

        /// <summary>
        /// Deep copy constructor
        /// </summary>
        /// <param name="source"></param>
        protected InfoContainerWPF(InfoContainerWPF source)
            : base(source)
        {
            // Null members are kept as null; the others are cloned so the copy can be changed
            // without affecting the source.
            this.DalteRiaInitInfo = (source.DalteRiaInitInfo == null) ? null : (InfoDalteRiaInit)source.DalteRiaInitInfo.Clone();
            this.TransactionGenInfo = (source.TransactionGenInfo == null) ? null : (InfoTransactionGeneration)source.TransactionGenInfo.Clone();
            this.NTierInfo = (source.NTierInfo == null) ? null : (InfoNTier)source.NTierInfo.Clone();
            this.TIInfo = (source.TIInfo == null) ? null : (InfoTI)source.TIInfo.Clone();
            this.TemplateInfo = (source.TemplateInfo == null) ? null : (InfoTemplate)source.TemplateInfo.Clone();
            this.EditorInfo = (source.EditorInfo == null) ? null : (InfoEditor)source.EditorInfo.Clone();
            // IsBrowserApplication is a bool and is copied by value.
            this.IsBrowserApplication = source.IsBrowserApplication;
            this.EDMXInfo = (source.EDMXInfo == null) ? null : (InfoEDMX)source.EDMXInfo.Clone();
        }

        /// <summary>
        /// Deep copy
        /// </summary>
        /// <returns>New InfoContainerWPF instance</returns>
        public override object Clone()
        {
            // Goes through the protected copy constructor so that base fields and the WPF-specific
            // members are both deep-copied.
            return new InfoContainerWPF(this);
        }
    }
    #endregion
}
