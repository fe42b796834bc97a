/*
 * Holds the wizard settings used for generation. InfoContainerBase carries the shared options
 * (application, replacing mode, language, debug, signed assemblies, framework version), and two
 * subclasses add the Info parts needed for ASP.NET Core and for report generation. A container is
 * built from explicit values, from a context dictionary whose keys are matched to property names
 * by reflection, or by a copy constructor behind Clone; the subclass copy constructors clone each
 * Info part. InfoBase is the root type of those parts and provides static XML helpers. SaveToFile
 * serializes any part, writes the file only when its content differs, and can add it to a Visual
 * Studio project; LoadFromFile reads a part back, or gives null.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using System.Xml;
using System.Text;

using DalteRia;
using DalteRia.Wizard.Generator.Info;
using DalteRia.Wizard.Generator.Helper;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TemplateWizard;

using EnvDTE;


namespace DalteRia.Wizard.Generator.Info
{
    /// <summary>
    /// Summary description for InfoContainerBase.
    /// </summary>
    public class InfoContainerBase : ICloneable
    {

        #region Members

        public Application Application { get; set; }
        public ReplacingMode ReplacingMode { get; set; }
        public Language Language { get; set; }
        public bool Debug { get; set; }
        public bool UseSignedAssemblies { get; set; }
        public TargetFrameworkVersion TargetFrameworkVersion { get; set; }

        #endregion



        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public InfoContainerBase(Application app,
                                 ReplacingMode eReplacingMode,
                                 Language eLanguage,
                                 bool bDebug,
                                 bool bUseSignedAssemblies,
                                 TargetFrameworkVersion eTargetFrameworkVersion)
        {
            Application = app;
            ReplacingMode = eReplacingMode;
            Language = eLanguage;
            Debug = bDebug;
            UseSignedAssemblies = bUseSignedAssemblies;
            TargetFrameworkVersion = eTargetFrameworkVersion;
        }

        /// <summary>
        /// Defaults are no application, ask before replacing, no language, no debug, unsigned
        /// assemblies and an unknown framework version. The subclass parameterless constructors
        /// chain here implicitly and leave their Info parts null.
        /// </summary>
        public InfoContainerBase()
            : this(null,
                   ReplacingMode.AskBeforeReplace,
                   Language.None,
                   false,
                   false, //useSignedAssemblies
                   TargetFrameworkVersion.Unknown)
        {
        }



        /// <summary>
        /// Copies values as they are, so a clone shares the same Application object with its
        /// source.
        /// </summary>
        protected InfoContainerBase(InfoContainerBase source)
        {
            Application = source.Application;
            ReplacingMode = source.ReplacingMode;
            Language = source.Language;
            Debug = source.Debug;
            UseSignedAssemblies = source.UseSignedAssemblies;
            TargetFrameworkVersion = source.TargetFrameworkVersion;
        }

        #endregion



        #region Methods

        /// <summary>
        /// Does not chain to the parameterless constructor, so a property missing from dictContext
        /// keeps the default value of its type rather than the defaults set there. LoadFromContext
        /// runs before any derived constructor body.
        /// </summary>
        public InfoContainerBase(Dictionary<string, object> dictContext)
        {
            LoadFromContext(dictContext);
        }

        /// <summary>
        /// Matches each key to a public property of the runtime type by exact, case-sensitive name
        /// and assigns the value; keys with no matching property are ignored. Because the runtime
        /// type is used, a derived container also fills its own parts, for example key TemplateInfo
        /// on InfoContainerAspNetCore. A value whose type does not fit the property makes SetValue
        /// throw.
        /// </summary>
        public virtual void LoadFromContext(Dictionary<string, object> dictContext)
        {
            System.Type myType = this.GetType() ;
            PropertyInfo myPropInfo;

            foreach(string strKey in dictContext.Keys)
            {
                myPropInfo = myType.GetProperty(strKey);
                if(myPropInfo != null)
                {
                    myPropInfo.SetValue(this, dictContext[strKey], null);
                }
            }
        }

        /// <summary>
        /// Derived containers override this, so a clone keeps the most derived type.
        /// </summary>
        public virtual object Clone()
        {
            return new InfoContainerBase(this);
        }

        #endregion

    }



    public class InfoContainerAspNetCore : InfoContainerBase
    {
        #region Members

        public InfoDalteRiaInit DalteRiaInitInfo { get; set ; }
        public InfoTransactionGeneration TransactionGenInfo { get; set; }
        public InfoNTier NTierInfo { get; set; }
        public InfoTI TIInfo { get; set; }
        public InfoTemplate TemplateInfo { get; set; }
        public InfoLogin LoginInfo { get; set; }
        public InfoEditor EditorInfo { get; set; }
        public InfoEDMX EDMXInfo { get; set; }

        #endregion

        #region Constructors

        public InfoContainerAspNetCore(Application app,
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
                        InfoLogin loginInfo,
                        InfoEditor editorInfo,
                        InfoEDMX edmxInfo)
                        : base(app, eReplacingMode, eLanguage, bDebug, bUseSignedAssemblies, eVersion)
        {
            DalteRiaInitInfo = dalteRiaInitInfo;
            TransactionGenInfo = transactionGenInfo;
            NTierInfo = ntierInfo;
            TIInfo = tiInfo;
            TemplateInfo = templateInfo;
            LoginInfo = loginInfo;
            EditorInfo = editorInfo;
            EDMXInfo = edmxInfo;
        }

        public InfoContainerAspNetCore()
        {
        }
        #endregion

        #region Methods 
        public InfoContainerAspNetCore(Dictionary<string, object> dictContext)
            : base(dictContext)
        {
        }

        /// <summary>
        /// Each non-null part is cloned through its own Clone and cast back, and a null part stays
        /// null, so the clone gets its own part objects.
        /// </summary>
        protected InfoContainerAspNetCore(InfoContainerAspNetCore source)
            : base(source)
        {
            DalteRiaInitInfo = source.DalteRiaInitInfo == null ? null : (InfoDalteRiaInit)source.DalteRiaInitInfo.Clone();
            TransactionGenInfo = source.TransactionGenInfo == null ? null : (InfoTransactionGeneration)source.TransactionGenInfo.Clone();
            NTierInfo = source.NTierInfo == null ? null : (InfoNTier)source.NTierInfo.Clone();
            TIInfo = source.TIInfo == null ? null : (InfoTI)source.TIInfo.Clone();
            TemplateInfo = source.TemplateInfo == null ? null : (InfoTemplate)source.TemplateInfo.Clone();
            LoginInfo = source.LoginInfo == null ? null : (InfoLogin)source.LoginInfo.Clone();
            EditorInfo = source.EditorInfo == null ? null : (InfoEditor)source.EditorInfo.Clone();
            EDMXInfo = source.EDMXInfo == null ? null : (InfoEDMX)source.EDMXInfo.Clone();
        }

        public override object Clone()
        {
            return new InfoContainerAspNetCore(this);
        }

        #endregion
    }



    /// <summary>
    /// Settings for report generation. Copying and Clone work as in InfoContainerAspNetCore, with
    /// ReportInfo in place of the login and editor parts.
    /// </summary>
    public class InfoContainerReport : InfoContainerBase
    {
        #region Members 
        public InfoDalteRiaInit DalteRiaInitInfo { get; set; }
        public InfoTransactionGeneration TransactionGenInfo { get; set; }
        public InfoNTier NTierInfo { get; set; }
        public InfoTI TIInfo { get; set ; }
        public InfoTemplate TemplateInfo { get; set; }
        public InfoEDMX EDMXInfo { get; set; }
        public InfoReport ReportInfo {get; set;}
        #endregion  

        #region Constructors 

        public InfoContainerReport(Application app,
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
                                   InfoEDMX edmxInfo,
                                   InfoReport reportInfo)
            : base(app, eReplacingMode, eLanguage, bDebug, bUseSignedAssemblies, eVersion)
        {
            DalteRiaInitInfo = dalteRiaInitInfo;
            TransactionGenInfo = transactionGenInfo;
            NTierInfo  = ntierInfo;
            TIInfo  = tiInfo;
            TemplateInfo = templateInfo;
            EDMXInfo = edmxInfo;
            ReportInfo = reportInfo;
        }

        public InfoContainerReport()
        {
        }
        #endregion

        #region Methods 
        public InfoContainerReport(Dictionary<string, object> dictContext)
            : base(dictContext)
        {
        }

        protected InfoContainerReport(InfoContainerReport source)
            : base(source)
        {
            DalteRiaInitInfo = source.DalteRiaInitInfo == null ? null : (InfoDalteRiaInit)source.DalteRiaInitInfo.Clone();
            TransactionGenInfo = source.TransactionGenInfo == null ? null : (InfoTransactionGeneration)source.TransactionGenInfo.Clone();
            NTierInfo = source.NTierInfo == null ? null : (InfoNTier)source.NTierInfo.Clone();
            TIInfo = source.TIInfo == null ? null : (InfoTI)source.TIInfo.Clone();
            TemplateInfo = source.TemplateInfo == null ? null : (InfoTemplate)source.TemplateInfo.Clone();
            EDMXInfo = source.EDMXInfo == null ? null : (InfoEDMX)source.EDMXInfo.Clone();
            ReportInfo = source.ReportInfo == null ? null : (InfoReport)source.ReportInfo.Clone();
        }

        public override object Clone()
        {
            return new InfoContainerReport(this);
        }
        #endregion
    }





    /// <summary>
    /// Summary description for InfoBase.
    /// </summary>
    /// 
    public class InfoBase : ICloneable
    {
        #region Methods 

        public InfoBase()
        { 
        }

        /// <summary>
        /// InfoBase holds no state, so nothing is copied here; derived copy constructors copy their
        /// own fields.
        /// </summary>
        protected InfoBase(InfoBase source)
        {
        }

        #region ICloneable Members

        public virtual object Clone()
        {
            return new InfoBase(this);
        }
        #endregion

        #region Save Load
        public virtual void OnDeserialized() { }


        /// <summary>
        /// Serializes info with an XmlSerializer for its runtime type into a string and writes it
        /// to strPath joined with strFileName. When proj is given, it then adds the file to that
        /// project and optionally sets its build action. A null or empty strFileName becomes the
        /// type name plus .xml, for example InfoReport.xml.
        /// </summary>
        static public bool SaveToFile(EnvDTE.Project proj, String strPath, String strFileName, String strAction, InfoBase info)
        {
            XmlSerializer s;
            XmlWriter writer = null;
            StringBuilder strbld;
            string strTarget, strTargetRel;
            bool bContentChanged = false;

            Type t = info.GetType();
            s = new XmlSerializer(t);
            strbld = new StringBuilder();
            
            try
            {
                writer = XmlWriter.Create(strbld);
                s.Serialize(writer, info);

                if (String.IsNullOrEmpty(strFileName))
                {
                    strFileName = t.Name + ".xml";
                }

                strTarget = Path.Combine(strPath, strFileName);
                strTargetRel = strbld.ToString();

                // The file is written only when it is missing or Utility.IsFileContentTheSame
                // reports a difference, so an identical file is left untouched.
                if (!File.Exists(strTarget) ||
                    !Utility.IsFileContentTheSame(strTarget, strTargetRel))
                {
                    File.WriteAllText(strTarget, strTargetRel);
                }

                // Reached on every run that gets this far without an exception, whether or not the
                // file was rewritten, so any successful call returns true and updates the project.
                bContentChanged = true;
            }
            finally
            {
                // The writer is disposed even when serialization throws; the exception then
                // propagates, and nothing is added to the project.
                if (writer != null)
                { writer.Dispose(); }
            }

            if (bContentChanged && proj != null)
            {
                HelperDTE.AddFileToProject(proj, strTarget);
                if (!String.IsNullOrEmpty(strAction))
                {
                    HelperDTE.SetBuildAction(proj, strFileName, strAction);
                }
            }

            return bContentChanged;
        }

        /// <summary>
        /// Instance shortcuts pass no project and no build action; the one-argument overload also
        /// uses the default file name.
        /// </summary>
        public virtual bool SaveToFile(String strPath, String strFileName)
        {
            return SaveToFile(null, strPath, strFileName, null, this);
        }

        public virtual bool SaveToFile(String strPath)
        {
            return SaveToFile(null, strPath, null, null, this);
        }


        /// <summary>
        /// Reads strPath joined with strFileName, or the name of T plus .xml when no file name is
        /// given, through an XmlSerializer for T. Returns null when the file does not exist or when
        /// deserialization throws, because that exception is caught. The StreamReader detects the
        /// encoding from a byte order mark.
        /// </summary>
        static public T LoadFromFile<T>(String strPath, String strFileName) where T : class
        {
            T info = default(T);
            XmlSerializer s;
            XmlReader reader;
            StreamReader strReader;
            string strTypeName;
            Type type = typeof(T);


            strTypeName = type.Name;
            if (String.IsNullOrEmpty(strFileName))
            {
                strFileName = strTypeName + ".xml";
            }

            strFileName = Path.Combine(strPath, strFileName);
            if (File.Exists(strFileName))
            {
                using (strReader = new StreamReader(strFileName, true))
                {
                    s = new XmlSerializer(type);
                    using (reader = XmlReader.Create(strReader))
                    {
                        try
                        {
                            info = (T)s.Deserialize(reader);
                        }
                        catch
                        {
                            info = null;
                        }
                    }
                }
            }

            return info;
        }

        #endregion
        #endregion
    }
}
