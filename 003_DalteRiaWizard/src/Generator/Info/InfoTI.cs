/*
 * Holds the settings that drive generation of typed instance classes, POCO adaptors and TypeScript
 * model files for one project, and rebuilds the lists of rowset trees and rowsets to generate. The
 * project constructor fills most settings from the model configuration read by
 * Utility.ExtractModelConfigInfo; each missing value falls back to a registry value and then to a
 * hard-coded default. SetTIProjectType stores the project type and tier architecture, and SetTier
 * then derives GenerationType from them. The Include*Region, IsModelInherited and namespace
 * properties all read that GenerationType. The FillList overloads clear and refill
 * RowsetTreeDefList and RowsetDefList, and NormalizeList then adds every rowset reachable from the
 * selected trees. Settings persist to the registry through SaveToRegistry and to XML through
 * ReadXml and WriteXml.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using EnvDTE;
using Microsoft.VisualStudio.TemplateWizard;
using DalteRia;
using DalteRia.Wizard.Generator.Helper;

namespace DalteRia.Wizard.Generator.Info
{
   /// <summary>
   /// Implements IXmlSerializable so the settings become attributes of one element and the two name
   /// lists become child elements; Clone goes through the protected copy constructor, which copies
   /// every field with CopyFrom.
   /// </summary>
   public class InfoTI : InfoBase, IXmlSerializable
   {
      /// <summary>
      /// The private setter means outside code changes the tier only through SetTier, which also
      /// recomputes GenerationType; CopyFrom and InitFromConfigInfo assign it directly without that
      /// recomputation.
      /// </summary>
      public TITier Tier { get; private set; }

      //
      // Wizard parameters
      // private fields
      const string REGKEY_TYPEDINST = @"SOFTWARE\Elvirio SQL\Rep++studio\08.00.000\Wizard\Typed Instances";
      const string REGKEY_ROWSETTREEBASECLASS = "RowsetTreeBaseClass";
      const string REGKEY_ROWSETBASECLASS = "RowsetBaseClass";
      const string REGKEY_ROWSETTREEDEFCLASSPREFIX = "RowsetTreeDefClassPrefix";
      const string REGKEY_ROWSETTREECLASSPREFIX = "RowsetTreeClassPrefix";
      const string REGKEY_NODECLASSPREFIX = "NodeClassPrefix";
      const string REGKEY_ROWSETDEFCLASSPREFIX = "RowsetDefClassPrefix";
      const string REGKEY_ROWSETCLASSPREFIX = "RowsetClassPrefix";
      const string REGKEY_NODEPROPERTYPREFIX = "NodePropertyPrefix";
      const string REGKEY_ROWSETPROPERTYPREFIX = "RowsetPropertyPrefix";
      const string REGKEY_FIELDDEFPROPERTYPREFIX = "FieldDefPropertyPrefix";
      const string REGKEY_FIELDPROPERTYPREFIX = "FieldPropertyPrefix";
      const string REGKEY_COLUMNPROPERTYPREFIX = "ColumnPropertyPrefix";
      const string REGKEY_ROWSETDEFPROPERTYPREFIX = "RowsetDefPropertyPrefix";
      const string REGKEY_ROWSETTREEDEFPROPERTYPREFIX = "RowsetTreeDefPropertyPrefix";
      const string REGKEY_INTERNALNSPREFIX = "InternalNamespacePrefix";
      const string REGKEY_POCOPREFIX = "POCOPrefix";
      const string REGKEY_POCOFIELDPROPERTYPREFIX = "POCOFieldPropertyPrefix";
      const string REGKEY_POCOFIELDSTATEPROPERTYPREFIX = "POCOFieldStatePropertyPrefix";
      /// <summary>
      /// GenPOCO and UseDataContract hold lowercase "true" or "false" text, while POCOPropertyType
      /// and GenerationTiers are parsed as integers when read back.
      /// </summary>
      const string REGKEY_GENPOCO = "GenPOCO";
      const string REGKEY_USEDATACONTRACT = "UseDataContract";
      const string REGKEY_POCOPROPERTYTYPE = "POCOPropertyType";
      const string REGKEY_GENERATIONTIERS = "GenerationTiers";
      const string REGKEY_ROWSETLINESCLASSPREFIX = "RowsetLinesClassPrefix";
      const string REGKEY_ROWSETLINECLASSPREFIX = "RowsetLineClassPrefix";
      const string REGKEY_ROWSETLINESBASECLASS = "RowsetLinesBaseClass";
      const string REGKEY_ROWSETLINEBASECLASS = "RowsetLineBaseClass";
      const string REGKEY_APPLICATIONBASECLASS = "ApplicationBaseClass";
      const string REGKEY_TIFOLDERNAME = "TIFolderName";
      const string REGKEY_TSFOLDERNAME = "TSFolderName";
      const string REGKEY_VERSION = "Version";
      const string REGKEY_POCOVERSION = "POCOVersion";

      // This fields are calculated when necessary
      // Use the properties
      string m_strInheritedFromModelNamespace;
      string m_strModelNamespace;
      string m_strBLModelNamespace;

      //
      // public Fields
      // Wizard Result Related
      public NTierArchitecture NTierArchitecture;
      /// <summary>
      /// Stays NoTypedInstances until SetTIProjectType or InitFromConfigInfo assigns it; with this
      /// value the two-tier cases of the layer properties yield None for both presentation and
      /// shared layers.
      /// </summary>
      public SharedModelLocation SharedModelLocation = SharedModelLocation.NoTypedInstances;
      public TIProjectType ProjectType;

      // Referenced Execution Project
      public Project ProjInheritedFrom;
      /// <summary>
      /// Supplies the fallback RootNamespace for ModelNamespace, BLModelNamespace and
      /// CurrentTINamespaceVB; the project constructors set it to the project passed in.
      /// </summary>
      public Project ProjTICurrent;

      // Wizard Result Related
      public Boolean GenerateTypedInstances;
      public Boolean GeneratePOCOAdaptors;
      /// <summary>
      /// Nullable: InitFromConfigInfo copies the configuration value as is, so null remains when
      /// the configuration has no value, with no registry step.
      /// </summary>
      public Boolean? GenerateTS;

      //
      // configuration-registry editable fields
      public String RowsetTreeBaseClass;
      public String RowsetBaseClass;
      public String RowsetTreeDefClassPrefix;
      public String RowsetTreeClassPrefix;
      public String NodeClassPrefix;
      public String RowsetDefClassPrefix;
      public String RowsetClassPrefix;
      public String NodePropertyPrefix;
      public String RowsetPropertyPrefix;
      public String FieldDefPropertyPrefix;
      public String FieldPropertyPrefix;
      public String ColumnPropertyPrefix;
      public String RowsetDefPropertyPrefix;
      public String RowsetTreeDefPropertyPrefix;
      public String InternalNamespacePrefix;
      public String POCOPrefix;
      public String POCOFieldPropertyPrefix;
      public String POCOFieldStatePropertyPrefix;
      public String POCORowsetLineClassPrefix;

      //
      // TS Related
      public List<String> RowsetTreeDefList;
      public List<String> RowsetDefList;

      //
      // enums
      public Boolean UseDataContract;
      /// <summary>
      /// Serialized by name in XML but stored as an integer in the registry.
      /// </summary>
      public PocoPropertyType PocoPropertyType;
      public GenerationType GenerationType;
      /// <summary>
      /// Round-tripped through XML under the attribute name "GenerationTypeForAllProject".
      /// </summary>
      public bool GenerateTIForAllProject;
      /// <summary>
      /// Folder searched first by FillList(app, proj); InitFromConfigInfo replaces the "Models"
      /// default from configuration or registry.
      /// </summary>
      public string TIFolderName;
      public string TSFolderName;
      public string TSTransRstName;
      public string TSSbRstName;

      //
      // FromBase
      public string RowsetLinesClassPrefix;
      public string RowsetLineClassPrefix;
      public string RowsetLinesBaseClass;
      public string RowsetLineBaseClass;
      public string ApplicationBaseClass;

      //
      // version
      public string Version;
      public string PocoVersion;
      public string TSVersion;

      /// <summary>
      /// Holds the boolean returned by Utility.ExtractModelConfigInfo; it stays false for objects
      /// built with the parameterless constructor.
      /// </summary>
      public bool TypedConfigFound; // Output from constructor

      //
      // constructor
      public InfoTI()
         : base()
      {
         // Every other constructor starts from these defaults. RowsetTreeDefClassPrefix and
         // InternalNamespacePrefix are not assigned here and stay null, and PocoPropertyType
         // starts as AllTypeAsString, while InitFromConfigInfo falls back to SpecificType instead.
         ProjInheritedFrom = null;
         ProjTICurrent = null;
         GenerateTypedInstances = true;
         GeneratePOCOAdaptors = false;
         GenerateTS = false;
         TIFolderName = "Models";
         TSFolderName = "SpaModels";
         m_strInheritedFromModelNamespace = String.Empty;
         m_strModelNamespace = String.Empty;
         m_strBLModelNamespace = String.Empty;
         RowsetTreeBaseClass = String.Empty;
         RowsetBaseClass = String.Empty;
         RowsetTreeClassPrefix = String.Empty;
         NodeClassPrefix = String.Empty;
         RowsetDefClassPrefix = String.Empty;
         RowsetClassPrefix = String.Empty;
         NodePropertyPrefix = String.Empty;
         RowsetPropertyPrefix = String.Empty;
         FieldDefPropertyPrefix = String.Empty;
         FieldPropertyPrefix = String.Empty;
         ColumnPropertyPrefix = String.Empty;
         RowsetDefPropertyPrefix = String.Empty;
         RowsetTreeDefPropertyPrefix = String.Empty;
         POCOPrefix = String.Empty;
         POCOFieldPropertyPrefix = String.Empty;
         POCOFieldStatePropertyPrefix = String.Empty;
         TSTransRstName = String.Empty;
         TSSbRstName = String.Empty;
         RowsetTreeDefList = new List<String>();
         RowsetDefList = new List<String>();
         UseDataContract = false;
         PocoPropertyType = PocoPropertyType.AllTypeAsString;
         Tier = TITier.Presentation;
         GenerationType = GenerationType.AllInOne;
         GenerateTIForAllProject = false;
         RowsetLinesClassPrefix = String.Empty;
         RowsetLineClassPrefix = String.Empty;
         RowsetLinesBaseClass = String.Empty;
         RowsetLineBaseClass = String.Empty;
         ApplicationBaseClass = string.Empty;
         Version = string.Empty;
         PocoVersion = string.Empty;
         TSVersion = string.Empty;
         TypedConfigFound = false;
      }
      /// <summary>
      /// Runs the parameterless constructor first so every field has a default, then lets
      /// InitFromConfigInfo overwrite them from the project's configuration; strFolderName is
      /// handed on unchanged to the configuration reader.
      /// </summary>
      public InfoTI(Project prj, string strFolderName)
         : this()
      {
         ProjTICurrent = prj;
         TypedConfigFound = InitFromConfigInfo(prj, strFolderName);
      }
      /// <summary>
      /// Delegates with a null folder name, leaving the choice of folder to
      /// Utility.ExtractModelConfigInfo.
      /// </summary>
      public InfoTI(Project prj)
         : this(prj, null)
      {
      }
      /// <summary>
      /// Copies the base part first, then every InfoTI field through CopyFrom; Clone relies on this
      /// constructor.
      /// </summary>
      protected InfoTI(InfoTI source)
         : base(source)
      {
         CopyFrom(source);
      }
      /// <summary>
      /// Project references are shared with the source, while both name lists are copied into new
      /// List instances, so editing one object's lists leaves the other's untouched. Tier is
      /// assigned directly, so GenerationType is copied rather than recomputed.
      /// </summary>
      public void CopyFrom(InfoTI source)
      {
         ProjInheritedFrom = source.ProjInheritedFrom;
         ProjTICurrent = source.ProjTICurrent;
         TIFolderName = source.TIFolderName;
         TSFolderName = source.TSFolderName;

         GenerateTypedInstances = source.GenerateTypedInstances;
         GeneratePOCOAdaptors = source.GeneratePOCOAdaptors;
         GenerateTS = source.GenerateTS;

         m_strInheritedFromModelNamespace = source.m_strInheritedFromModelNamespace;
         m_strModelNamespace = source.m_strModelNamespace;
         m_strBLModelNamespace = source.m_strBLModelNamespace;
         NTierArchitecture = source.NTierArchitecture;
         SharedModelLocation = source.SharedModelLocation;
         ProjectType = source.ProjectType;

         RowsetTreeBaseClass = source.RowsetTreeBaseClass;
         RowsetBaseClass = source.RowsetBaseClass;
         RowsetTreeClassPrefix = source.RowsetTreeClassPrefix;
         RowsetTreeDefClassPrefix = source.RowsetTreeDefClassPrefix;
         NodeClassPrefix = source.NodeClassPrefix;
         RowsetDefClassPrefix = source.RowsetDefClassPrefix;
         RowsetClassPrefix = source.RowsetClassPrefix;
         NodePropertyPrefix = source.NodePropertyPrefix;
         RowsetPropertyPrefix = source.RowsetPropertyPrefix;
         FieldDefPropertyPrefix = source.FieldDefPropertyPrefix;
         FieldPropertyPrefix = source.FieldPropertyPrefix;
         ColumnPropertyPrefix = source.ColumnPropertyPrefix;
         RowsetDefPropertyPrefix = source.RowsetDefPropertyPrefix;
         RowsetTreeDefPropertyPrefix = source.RowsetTreeDefPropertyPrefix;
         InternalNamespacePrefix = source.InternalNamespacePrefix;
         POCOPrefix = source.POCOPrefix;
         POCOFieldPropertyPrefix = source.POCOFieldPropertyPrefix;
         POCOFieldStatePropertyPrefix = source.POCOFieldStatePropertyPrefix;
         RowsetTreeDefList = new List<String>(source.RowsetTreeDefList);
         RowsetDefList = new List<String>(source.RowsetDefList);
         UseDataContract = source.UseDataContract;
         PocoPropertyType = source.PocoPropertyType;
         GenerationType = source.GenerationType;
         GenerateTIForAllProject = source.GenerateTIForAllProject;
         Tier = source.Tier;
         TSTransRstName = source.TSTransRstName;
         TSSbRstName = source.TSSbRstName;

         RowsetLinesClassPrefix = source.RowsetLinesClassPrefix;
         RowsetLineClassPrefix = source.RowsetLineClassPrefix;
         RowsetLinesBaseClass = source.RowsetLinesBaseClass;
         RowsetLineBaseClass = source.RowsetLineBaseClass;
         ApplicationBaseClass = source.ApplicationBaseClass;

         Version = source.Version;
         PocoVersion = source.PocoVersion;
         TSVersion = source.TSVersion;

         TypedConfigFound = source.TypedConfigFound;
      }
      //
      // properties
      public override object Clone()
      {
         // The new object passes through the copy constructor, so it shares the DTE projects but
         // owns its own name lists.
         return (InfoTI)(new InfoTI(this));
      }

      // Generation Properties
      public GenerationType PresentationLayerGenerationType
      {
         // For the four UI project types the result depends on the architecture; for WCF and
         // unknown types the presentation layer gets nothing to generate.
         get
         {
            switch (ProjectType)
            {
               case TIProjectType.WF:
               case TIProjectType.WPF:
               case TIProjectType.MVC:
               case TIProjectType.SPA:
                  switch (NTierArchitecture)
                  {
                     case NTierArchitecture.TwoTiers:
                        // Two tiers put everything into one layer: with
                        // TypedInstancesInSameAssembly the presentation project gets AllInOne, and
                        // with any other location it gets None because the shared layer takes
                        // AllInOne instead.
                        return ((SharedModelLocation == SharedModelLocation.TypedInstancesInSameAssembly) ? GenerationType.AllInOne : GenerationType.None);
                     case NTierArchitecture.ThreeTiers:
                        // Three tiers always split the code, so the presentation project gets only
                        // the Presentation part, regardless of SharedModelLocation.
                        return (GenerationType.Presentation);
                     case NTierArchitecture.ThreeTiersEF:
                        // With ThreeTiersEF no business layer exists; a same-assembly model gets
                        // NoBusiness here, otherwise the shared layer receives it.
                        return ((SharedModelLocation == SharedModelLocation.TypedInstancesInSameAssembly) ? GenerationType.NoBusiness : GenerationType.None);
                     default:
                        return (GenerationType.None);
                  }
               case TIProjectType.WCF:
                  return (GenerationType.None);
               default:
                  return (GenerationType.None);
            }
         }
      }
      public GenerationType SharedLayerGenerationType
      {
         // Mirror of the presentation rule: for example MVC with TwoTiers and
         // TypedInstancesInSeparateAssembly gives Presentation None and Shared AllInOne, while
         // TwoTiers with the same assembly gives the reverse.
         get
         {
            switch (ProjectType)
            {
               case TIProjectType.WF:
               case TIProjectType.WPF:
               case TIProjectType.MVC:
               case TIProjectType.SPA:
                  switch (NTierArchitecture)
                  {
                     case NTierArchitecture.TwoTiers:
                        return ((SharedModelLocation == SharedModelLocation.TypedInstancesInSeparateAssembly) ? GenerationType.AllInOne : GenerationType.None);
                     case NTierArchitecture.ThreeTiers:
                        return (GenerationType.Shared);
                     case NTierArchitecture.ThreeTiersEF:
                        return ((SharedModelLocation == SharedModelLocation.TypedInstancesInSeparateAssembly) ? GenerationType.NoBusiness : GenerationType.None);
                     default:
                        return (GenerationType.None);
                  }
               case TIProjectType.WCF:
                  // A WCF project always produces the shared part, whatever the architecture.
                  return (GenerationType.Shared);
               default:
                  return (GenerationType.None);
            }
         }
      }
      public GenerationType BusinessLayerGenerationType
      {
         // Only ThreeTiers UI projects and WCF projects have a business part; for example WCF
         // gives None, Shared and Business for the three layers.
         get
         {
            switch (ProjectType)
            {
               case TIProjectType.WF:
               case TIProjectType.WPF:
               case TIProjectType.MVC:
               case TIProjectType.SPA:
                  switch (NTierArchitecture)
                  {
                     case NTierArchitecture.ThreeTiers:
                        return (GenerationType.Business);
                     default:
                        return (GenerationType.None);
                  }
               case TIProjectType.WCF:
                  return (GenerationType.Business);
               default:
                  return (GenerationType.None);
            }
         }
      }

      public virtual Boolean IsModelInherited
      {
         // True only for Presentation and Business, the two split parts that build on a shared
         // model; None or any unlisted value throws MethodAccessException, so SetTier or
         // configuration must have set a concrete type first.
         get
         {
            switch (GenerationType)
            {
               case GenerationType.AllInOne:
               case GenerationType.Shared:
               case GenerationType.NoBusiness:
               case GenerationType.NoPresentation:
                  return (false);
               case GenerationType.Presentation:
               case GenerationType.Business:
                  return (true);
               default:
                  throw new MethodAccessException();
            }
         }
      }
      public virtual Boolean IncludePresentationRegion
      {
         // Presentation code is emitted for AllInOne, Presentation and NoBusiness; None and every
         // other value give false without throwing.
         get
         {
            switch (GenerationType)
            {
               case GenerationType.AllInOne:
               case GenerationType.Presentation:
               case GenerationType.NoBusiness:
                  return (true);
               case GenerationType.Shared:
               case GenerationType.Business:
               default:
                  return (false);
            }
         }
      }
      public virtual Boolean IncludeSharedRegion
      {
         // Shared code is emitted by every combined type and by Shared alone; for example
         // NoBusiness includes both presentation and shared regions.
         get
         {
            switch (GenerationType)
            {
               case GenerationType.AllInOne:
               case GenerationType.Shared:
               case GenerationType.NoBusiness:
               case GenerationType.NoPresentation:
                  return (true);
               default:
                  return (false);
            }
         }
      }
      public virtual Boolean IncludeBusinessRegion
      {
         // Business code is emitted for AllInOne, Business and NoPresentation; NoBusiness
         // therefore yields presentation and shared regions only.
         get
         {
            switch (GenerationType)
            {
               case GenerationType.AllInOne:
               case GenerationType.Business:
               case GenerationType.NoPresentation:
                  return (true);
               default:
                  return (false);
            }
         }
      }
      //
      // NTier Tier properties
      public Boolean GenerateTIInPresentation
      {
         // True when typed instances are on and either three tiers are used or the two-tier model
         // sits in the same assembly; TwoTiers with TypedInstancesInSeparateAssembly gives false.
         get
         {
            return (GenerateTypedInstances && (NTierArchitecture == NTierArchitecture.ThreeTiers || SharedModelLocation == SharedModelLocation.TypedInstancesInSameAssembly));
         }
      }
      public Boolean GenerateBusinessLayer
      {
         get
         {
            // Only ThreeTiers has a business layer; ThreeTiersEF gives false.
            return NTierArchitecture == NTierArchitecture.ThreeTiers;
         }
      }
      public Boolean GenerateSharedModelLayer
      {
         get
         {
            // True for ThreeTiers or any architecture whose model is in a separate assembly, so
            // ThreeTiersEF with a separate assembly also qualifies.
            return (NTierArchitecture == NTierArchitecture.ThreeTiers
                 || SharedModelLocation == SharedModelLocation.TypedInstancesInSeparateAssembly);
         }
      }
      public void SetTier(TITier tier)
      {
         // Tier is stored before the switch, so an unknown tier still changes Tier before
         // MethodAccessException is thrown.
         Tier = tier;
         // Reads ProjectType, NTierArchitecture and SharedModelLocation, so SetTIProjectType must
         // be called first or the generation type is derived from stale values.
         switch (Tier)
         {
            case TITier.Presentation:
               GenerationType = PresentationLayerGenerationType;
               break;
            case TITier.Shared:
               GenerationType = SharedLayerGenerationType;
               break;
            case TITier.Business:
               GenerationType = BusinessLayerGenerationType;
               break;
            default:
               throw new MethodAccessException();
         }
      }
      public void SetTIProjectType(TIProjectType eProjectType, InfoNTier ntierInfo)
      {
         // Only stores the three inputs; GenerationType is not recomputed until SetTier is called.
         ProjectType = eProjectType;
         NTierArchitecture = ntierInfo.NTier;
         SharedModelLocation = ntierInfo.TwoTierTI;
      }
      public virtual String InheritedFromModelNamespace
      {
         get
         {
            // The RootNamespace is read from the project on every call and not cached, and
            // assigning an empty string restores this fallback.
            if (String.IsNullOrEmpty(m_strInheritedFromModelNamespace) && ProjInheritedFrom != null)
            {
               return (ProjInheritedFrom.Properties.Item("RootNamespace").Value.ToString());
            }
            return (m_strInheritedFromModelNamespace);
         }
         set
         {
            m_strInheritedFromModelNamespace = value;
         }
      }
      public virtual String ModelNamespace
      {
         get
         {
            // Same fallback scheme as InheritedFromModelNamespace, but based on ProjTICurrent.
            if (String.IsNullOrEmpty(m_strModelNamespace) && ProjTICurrent != null)
            {
               return (ProjTICurrent.Properties.Item("RootNamespace").Value.ToString());
            }
            return (m_strModelNamespace);
         }
         set
         {
            m_strModelNamespace = value;
         }
      }
      public virtual String BLModelNamespace
      {
         get
         {
            // Falls back to the same ProjTICurrent RootNamespace as ModelNamespace, so the two
            // agree until a business namespace is assigned.
            if (String.IsNullOrEmpty(m_strBLModelNamespace) && ProjTICurrent != null)
            {
               return (ProjTICurrent.Properties.Item("RootNamespace").Value.ToString());
            }
            return (m_strBLModelNamespace);
         }
         set
         {
            m_strBLModelNamespace = value;
         }
      }
      public virtual String CurrentTINamespace
      {
         get
         {
            // Chooses the namespace of the code currently generated. Business and Shared test the
            // raw backing fields, so the project fallbacks of BLModelNamespace and
            // InheritedFromModelNamespace do not apply here; an empty field yields ModelNamespace
            // instead.
            switch (GenerationType)
            {
               case GenerationType.None:
               case GenerationType.AllInOne:
               case GenerationType.Presentation:
               case GenerationType.NoBusiness:
               case GenerationType.NoPresentation:
                  return (ModelNamespace);
               case GenerationType.Business:
                  // For example with an empty BL field and ModelNamespace "MyApp.Models", the
                  // business part is generated into "MyApp.Models".
                  return (String.IsNullOrEmpty(m_strBLModelNamespace) ? ModelNamespace : m_strBLModelNamespace);
               case GenerationType.Shared:
                  return (String.IsNullOrEmpty(m_strInheritedFromModelNamespace) ? ModelNamespace : m_strInheritedFromModelNamespace);
               default:
                  throw new InvalidOperationException("Invalid GenerationType");
            }
         }
      }
      public virtual String CurrentTINamespaceVB
      {
         get
         {
            string strProjectNamespace = null;
            // Without a current project the comparison below is against null, so any non-null
            // namespace receives the "Global." prefix.
            if (ProjTICurrent != null)
            {
               strProjectNamespace = ProjTICurrent.Properties.Item("RootNamespace").Value.ToString();
            }
            string result = CurrentTINamespace;
            // A namespace equal to the project's root namespace becomes empty, and any other
            // namespace is made absolute: root "MyApp" with "MyApp" gives "", with "MyApp.Models"
            // gives "Global.MyApp.Models".
            if (result == strProjectNamespace)
            {
               result = String.Empty;
            }
            else
            {
               result = "Global." + result;
            }
            return (result);
         }
      }
      //
      // Private methods
      private Boolean InitFromConfigInfo(Project proj, string strTIFolderName)
      {
         // Each setting below is resolved the same way: value from the model configuration, else
         // the registry value under REGKEY_TYPEDINST, else a hard-coded default; the result is
         // always written to the matching field.
         var strLanguage = HelperDTE.GetLanguageFromProject(proj);

         // Read Configuration file
         Boolean bValueValid = Utility.ExtractModelConfigInfo(proj, strTIFolderName,
            out string strRowsetTreeDefPrefix,
            out string strRowsetTreePrefix,
            out string strNodePrefix,
            out string strRowsetDefPrefix,
            out string strRowsetPrefix,
            out string strNodePropertyPrefix,
            out string strRowsetPropertyPrefix,
            out string strFieldDefPropertyPrefix,
            out string strFieldPropertyPrefix,
            out string strColumnPropertyPrefix,
            out string strRowsetDefPropertyPrefix,
            out string strRowsetTreeDefPropertyPrefix,
            out string strInternalNamespacePrefix,
            out string strInheritedFromModelNamespace,
            out string strModelNamespace,
            out string strRowsetTreeBaseClass,
            out string strRowsetBaseClass,
            out string strPOCOPrefix,
            out string strPOCOFieldPropertyPrefix,
            out string strPOCOFieldStatePropertyPrefix,
            out bool? bGenerateTypedInstances,
            out bool? bGenerateTS,
            out bool? bGeneratePOCOAdaptors,
            out bool? bUseDataContract,
            out PocoPropertyType? ePocoPropertyType,
            out GenerationType? eGenerationType,
            out string strRowsetLinesPrefix,
            out string strRowsetLinePrefix,
            out string strRowsetLinesBaseClass,
            out string strRowsetLineBaseClass,
            out string strApplicationBaseClass,
            out string strTypdInstFolderName,
            out string strTSFolderName,
            out string strVersion,
            out string strTSVersion,
            out string strPocoVersion);

         //
         // If a tag is not found in config file, search the registry
         if (String.IsNullOrEmpty(strRowsetTreeBaseClass))
         {
            // Base class names are treated as missing when null or empty, at both the
            // configuration and the registry step.
            strRowsetTreeBaseClass = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETTREEBASECLASS);
            if (String.IsNullOrEmpty(strRowsetTreeBaseClass))
            {
               strRowsetTreeBaseClass = "DalteRia.TypedRowsetTreeBase";
            }
         }
         RowsetTreeBaseClass = strRowsetTreeBaseClass;
         if (String.IsNullOrEmpty(strRowsetBaseClass))
         {
            strRowsetBaseClass = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETBASECLASS);
            if (String.IsNullOrEmpty(strRowsetBaseClass))
            {
               strRowsetBaseClass = "DalteRia.TypedRowsetBase";
            }
         }
         RowsetBaseClass = strRowsetBaseClass;
         if (String.IsNullOrEmpty(strRowsetLinesBaseClass))
         {
            strRowsetLinesBaseClass = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETLINESBASECLASS);
            if (String.IsNullOrEmpty(strRowsetLinesBaseClass))
            {
               strRowsetLinesBaseClass = "DalteRia.TypedRowsetLinesBase";
            }
         }
         RowsetLinesBaseClass = strRowsetLinesBaseClass;
         if (String.IsNullOrEmpty(strRowsetLineBaseClass))
         {
            strRowsetLineBaseClass = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETLINEBASECLASS);
            if (String.IsNullOrEmpty(strRowsetLineBaseClass))
            {
               strRowsetLineBaseClass = "DalteRia.TypedRowsetLineBase";
            }
         }
         RowsetLineBaseClass = strRowsetLineBaseClass;
         if (string.IsNullOrEmpty(strApplicationBaseClass))
         {
            strApplicationBaseClass = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_APPLICATIONBASECLASS);
            if (String.IsNullOrEmpty(strApplicationBaseClass))
            {
               strApplicationBaseClass = "DalteRia.TypedApplicationBase";
            }
         }
         ApplicationBaseClass = strApplicationBaseClass;
         if (string.IsNullOrEmpty(strTypdInstFolderName))
         {
            strTypdInstFolderName = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_TIFOLDERNAME);
            if (String.IsNullOrEmpty(strTypdInstFolderName))
            {
               strTypdInstFolderName = "Models";
            }
         }
         TIFolderName = strTypdInstFolderName;

         if (string.IsNullOrEmpty(strTSFolderName))
         {
            strTSFolderName = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_TSFOLDERNAME);
            if (String.IsNullOrEmpty(strTSFolderName))
            {
               strTSFolderName = "SpaModels";
            }
         }
         TSFolderName = strTSFolderName;

         if (string.IsNullOrEmpty(strVersion))
         {
            strVersion = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_VERSION);
            if (String.IsNullOrEmpty(strVersion))
            {
               // Version defaults to "1" through the registry step; TSVersion below has no
               // registry step and defaults directly to "1", and PocoVersion defaults to "2".
               strVersion = "1";
            }
         }
         Version = strVersion;
         if (String.IsNullOrEmpty(strTSVersion))
         {
            strTSVersion = "1";
         }
         TSVersion = strTSVersion;
         if (string.IsNullOrEmpty(strPocoVersion))
         {
            strPocoVersion = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_POCOVERSION);
            if (String.IsNullOrEmpty(strPocoVersion))
            {
               strPocoVersion = "2";
            }
         }
         PocoVersion = strPocoVersion;
         // Prefixes are checked only for null, so an empty prefix from configuration or registry
         // is kept; with RowsetClassPrefix "" the rowset class and file names carry no prefix.
         if (strRowsetTreeDefPrefix == null)
         {
            strRowsetTreeDefPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETTREEDEFCLASSPREFIX);
            if (strRowsetTreeDefPrefix == null)
            {
               strRowsetTreeDefPrefix = "DefRTC";
            }
         }
         RowsetTreeDefClassPrefix = strRowsetTreeDefPrefix;
         if (strRowsetTreePrefix == null)
         {
            strRowsetTreePrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETTREECLASSPREFIX);
            if (strRowsetTreePrefix == null)
            {
               strRowsetTreePrefix = "RTC";
            }
         }
         RowsetTreeClassPrefix = strRowsetTreePrefix;
         if (strNodePrefix == null)
         {
            strNodePrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_NODECLASSPREFIX);
            if (strNodePrefix == null)
            {
               strNodePrefix = "DefNC";
            }
         }
         NodeClassPrefix = strNodePrefix;
         if (strRowsetDefPrefix == null)
         {
            strRowsetDefPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETDEFCLASSPREFIX);
            if (strRowsetDefPrefix == null)
            {
               strRowsetDefPrefix = "DefRC";
            }
         }
         RowsetDefClassPrefix = strRowsetDefPrefix;
         if (strRowsetPrefix == null)
         {
            strRowsetPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETCLASSPREFIX);
            if (strRowsetPrefix == null)
            {
               strRowsetPrefix = "RC";
            }
         }
         RowsetClassPrefix = strRowsetPrefix;
         if (strRowsetLinesPrefix == null)
         {
            strRowsetLinesPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETLINESCLASSPREFIX);
            if (strRowsetLinesPrefix == null)
            {
               strRowsetLinesPrefix = "RLSC";
            }
         }
         RowsetLinesClassPrefix = strRowsetLinesPrefix;
         if (strRowsetLinePrefix == null)
         {
            strRowsetLinePrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETLINECLASSPREFIX);
            if (strRowsetLinePrefix == null)
            {
               strRowsetLinePrefix = "RLC";
            }
         }
         RowsetLineClassPrefix = strRowsetLinePrefix;
         if (strNodePropertyPrefix == null)
         {
            strNodePropertyPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_NODEPROPERTYPREFIX);
            if (strNodePropertyPrefix == null)
            {
               strNodePropertyPrefix = "node"; // Default value
            }
         }
         NodePropertyPrefix = strNodePropertyPrefix;
         if (strRowsetPropertyPrefix == null)
         {
            strRowsetPropertyPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETPROPERTYPREFIX);
            if (strRowsetPropertyPrefix == null)
            {
               strRowsetPropertyPrefix = "rs"; // Default value
            }
         }
         RowsetPropertyPrefix = strRowsetPropertyPrefix;
         if (strFieldDefPropertyPrefix == null)
         {
            strFieldDefPropertyPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_FIELDDEFPROPERTYPREFIX);
            if (strFieldDefPropertyPrefix == null)
            {
               strFieldDefPropertyPrefix = "fldDef"; // Default value
            }
         }
         FieldDefPropertyPrefix = strFieldDefPropertyPrefix;
         if (strFieldPropertyPrefix == null)
         {
            strFieldPropertyPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_FIELDPROPERTYPREFIX);
            if (strFieldPropertyPrefix == null)
            {
               strFieldPropertyPrefix = "fld"; // Default value
            }
         }
         FieldPropertyPrefix = strFieldPropertyPrefix;
         if (strColumnPropertyPrefix == null)
         {
            strColumnPropertyPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_COLUMNPROPERTYPREFIX);
            if (strColumnPropertyPrefix == null)
            {
               strColumnPropertyPrefix = "col"; // Default value
            }
         }
         ColumnPropertyPrefix = strColumnPropertyPrefix;
         if (strRowsetDefPropertyPrefix == null)
         {
            strRowsetDefPropertyPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETDEFPROPERTYPREFIX);
            if (strRowsetDefPropertyPrefix == null)
            {
               strRowsetDefPropertyPrefix = "defRC"; // Default value
            }
         }
         RowsetDefPropertyPrefix = strRowsetDefPropertyPrefix;
         if (strRowsetTreeDefPropertyPrefix == null)
         {
            strRowsetTreeDefPropertyPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETTREEDEFPROPERTYPREFIX);
            if (strRowsetTreeDefPropertyPrefix == null)
            {
               strRowsetTreeDefPropertyPrefix = "defRTC"; // Default value
            }
         }
         RowsetTreeDefPropertyPrefix = strRowsetTreeDefPropertyPrefix;
         if (strInternalNamespacePrefix == null)
         {
            strInternalNamespacePrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_INTERNALNSPREFIX);
            if (strInternalNamespacePrefix == null)
            {
               // Default is an empty namespace prefix.
               strInternalNamespacePrefix = ""; // Empty value for VBNet
            }
         }
         InternalNamespacePrefix = strInternalNamespacePrefix;
         if (strPOCOPrefix == null)
         {
            strPOCOPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_POCOPREFIX);
            if (strPOCOPrefix == null)
            {
               strPOCOPrefix = "POCO";
            }
         }
         POCOPrefix = strPOCOPrefix;
         if (strPOCOFieldPropertyPrefix == null)
         {
            strPOCOFieldPropertyPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_POCOFIELDPROPERTYPREFIX);
            if (strPOCOFieldPropertyPrefix == null)
            {
               strPOCOFieldPropertyPrefix = "";
            }
         }
         POCOFieldPropertyPrefix = strPOCOFieldPropertyPrefix;
         if (strPOCOFieldStatePropertyPrefix == null)
         {
            strPOCOFieldStatePropertyPrefix = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_POCOFIELDSTATEPROPERTYPREFIX);
            if (strPOCOFieldStatePropertyPrefix == null)
            {
               strPOCOFieldStatePropertyPrefix = "sta";
            }
         }
         POCOFieldStatePropertyPrefix = strPOCOFieldStatePropertyPrefix;
         // Without a configured value the constructor default of true stays in place.
         if (bGenerateTypedInstances.HasValue)
         {
            GenerateTypedInstances = (Boolean)bGenerateTypedInstances;
         }
         // Copied without a fallback, so null from configuration replaces the constructor's false.
         GenerateTS = bGenerateTS;

         if (!bGeneratePOCOAdaptors.HasValue)
         {
            string tmp = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_GENPOCO);
            // The registry text is lowered before comparing, so "True" or "TRUE" give true; a
            // missing value, "1" or "yes" give false.
            bGeneratePOCOAdaptors = (tmp != null && tmp.ToLower() == "true" ? true : false);
         }
         // The cast cannot fail because the branch above always gives the nullable a value.
         GeneratePOCOAdaptors = (Boolean)bGeneratePOCOAdaptors;

         if (!bUseDataContract.HasValue)
         {
            string tmp = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_USEDATACONTRACT);
            // Same case-insensitive "true" test as for the POCO setting.
            bUseDataContract = (tmp != null && tmp.ToLower() == "true" ? true : false);
         }
         UseDataContract = (Boolean)bUseDataContract;

         // An empty configured namespace leaves both backing fields as they were, so the getters
         // keep falling back to the current project's RootNamespace.
         if (!String.IsNullOrEmpty(strModelNamespace))
         {
            ModelNamespace = strModelNamespace;
            BLModelNamespace = strModelNamespace;
         }
         if (!String.IsNullOrEmpty(strInheritedFromModelNamespace))
         {
            InheritedFromModelNamespace = strInheritedFromModelNamespace;
         }
         else
         {
            // Without an explicit inherited namespace, the model namespace is used, even when that
            // one is empty or null.
            InheritedFromModelNamespace = strModelNamespace;
         }
         // The architecture and tier are reset to fixed values here, independent of the
         // configuration; GenerationType below is not derived from them but read directly, so a
         // later SetTIProjectType plus SetTier is needed to realign it.
         NTierArchitecture = NTierArchitecture.TwoTiers;
         SharedModelLocation = SharedModelLocation.TypedInstancesInSameAssembly;
         Tier = TITier.Presentation;
         if (!ePocoPropertyType.HasValue)
         {
            string strValue = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_POCOPROPERTYTYPE);
            // The registry stores the enum as its integer value, matching what SaveToRegistry
            // writes; missing or non-numeric text falls back to SpecificType.
            if (String.IsNullOrEmpty(strValue))
            {
               ePocoPropertyType = PocoPropertyType.SpecificType;
            }
            else
            {
               if (Int32.TryParse(strValue, out int nValue))
               {
                  // Any integer is cast, even one that names no enum member.
                  ePocoPropertyType = (PocoPropertyType)nValue;
               }
               else
               {
                  ePocoPropertyType = PocoPropertyType.SpecificType;
               }
            }
         }
         PocoPropertyType = (PocoPropertyType)ePocoPropertyType;
         if (!eGenerationType.HasValue)
         {
            // Also stored as an integer; missing or non-numeric text falls back to AllInOne.
            string strValue = Utility.GetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_GENERATIONTIERS);
            if (String.IsNullOrEmpty(strValue))
            {
               eGenerationType = GenerationType.AllInOne;
            }
            else
            {
               Int32 nValue;
               if (Int32.TryParse(strValue, out nValue))
               {
                  eGenerationType = (GenerationType)nValue;
               }
               else
               {
                  eGenerationType = GenerationType.AllInOne;
               }
            }
         }
         GenerationType = (GenerationType)eGenerationType;
         // The result reflects only whether configuration was found; the registry and default
         // fallbacks do not change it.
         return (bValueValid);
      }
      /// <summary>
      /// Depth-first walk adding the rowset of this node and then those of every descendant,
      /// skipping names already present and names starting with "$"; recursion depth equals the
      /// tree depth.
      /// </summary>
      private void NormalizeList(RowsetTreeDefNode node, List<String> listRowsetDef)
      {
         RowsetDef rs = node.RowsetDef;
         if (!listRowsetDef.Contains(rs.Name) && !rs.Name.StartsWith("$"))
         {
            listRowsetDef.Add(rs.Name);
         }
         foreach (RowsetTreeDefNode n in node.Nodes)
         {
            NormalizeList(n, listRowsetDef);
         }
      }
      public void FillList(Application app)
      {
         // Trees and Rowsets are aliases of the fields, so clearing and adding change the object's
         // own lists.
         List<String> Trees = RowsetTreeDefList;
         List<String> Rowsets = RowsetDefList;
         Trees.Clear();
         Rowsets.Clear();
         // Selects every tree, but only rowsets whose name does not start with "$".
         foreach (RowsetTreeDef rsTree in app.RowsetTreeDefs)
         {
            Trees.Add(rsTree.Name);
         }
         foreach (RowsetDef rsDef in app.RowsetDefs)
         {
            if (!rsDef.Name.StartsWith("$"))
            {
               Rowsets.Add(rsDef.Name);
            }
         }
      }
      public void NormalizeList(Application app)
      {
         // Rowsets reachable from the selected trees are appended to RowsetDefList, so after this
         // every tree's rowsets are selected too.
         List<String> Trees = RowsetTreeDefList;
         List<String> Rowsets = RowsetDefList;
         List<RowsetTreeDef> lsRemove = new List<RowsetTreeDef>();
         foreach (String strTreeName in Trees)
         {
            RowsetTreeDef rsTree = app.RowsetTreeDefs[strTreeName];
            // Only the first node is walked, as the tree root; a tree without nodes has no root
            // and is dropped.
            if (rsTree.Nodes.Count > 0)
            {
               NormalizeList(rsTree.Nodes[0], Rowsets);
            }
            else
            {
               Logger.LogMessage("The RowsetTree " + rsTree.Name + " doesn't have a root!. Removed.");
               // Trees are collected and removed after the loop because removing from Trees while
               // enumerating it would throw InvalidOperationException.
               lsRemove.Add(rsTree);
            }
         }
         foreach (RowsetTreeDef t in lsRemove)
         {
            Trees.Remove(t.Name);
         }
      }
      public virtual String BuildTSFileName(String strName, String strPrefix, string strSuffix)
      {
         // Version "2" with a non-empty prefix gives lower-case prefix, a hyphen and an
         // Angular-style name; otherwise prefix, purified name and suffix are joined directly. For
         // example prefix "RC", purified name "Orders" and suffix "-int" give "RCOrders-int.ts" in
         // version 1, and "rc-" followed by the converted name and "-int.ts" in version 2.
         return ((TSVersion == "2" && !string.IsNullOrEmpty(strPrefix)) ? string.Format("{0}-{1}{2}.ts", strPrefix.ToLower(), Utility.ConvertNameToAngularName(HelperTI.PurifyRowsetName(strName)), strSuffix) : string.Format("{0}{1}{2}.ts", strPrefix, HelperTI.PurifyRowsetName(strName), strSuffix));
      }
      public String BuildRowsetTSFileName(RowsetDef rsDef)
      {
         // Rowset file names use the alternate name and the rowset class prefix; the two overloads
         // below differ only by their suffix.
         return (BuildTSFileName(rsDef.AlternateName, RowsetClassPrefix, ""));
      }
      public String BuildRowsetIntTSFileName(RowsetDef rsDef)
      {
         return (BuildTSFileName(rsDef.AlternateName, RowsetClassPrefix, "-int"));
      }
      public String BuildRowsetIntFactoryTSFileName(RowsetDef rsDef)
      {
         return (BuildTSFileName(rsDef.AlternateName, RowsetClassPrefix, "-factory-int"));
      }
      public String BuildRowsetTreeTSFileName(RowsetTreeDef rstDef)
      {
         // Rowset tree files use RowsetTreeClassPrefix, so they can be told apart from rowset
         // files by prefix alone.
         return (BuildTSFileName(rstDef.AlternateName, RowsetTreeClassPrefix, ""));
      }
      public String BuildRowsetTreeIntTSFileName(RowsetTreeDef rstDef)
      {
         return (BuildTSFileName(rstDef.AlternateName, RowsetTreeClassPrefix, "-int"));
      }
      public String BuildRowsetTreeIntFactoryTSFileName(RowsetTreeDef rstDef)
      {
         return (BuildTSFileName(rstDef.AlternateName, RowsetTreeClassPrefix, "-factory-int"));
      }
      protected virtual String CrackTSFileName(String strFileName, String strPrefix)
      {
         // Both strings are upper-cased, so the match ignores case, and the name returned is in
         // upper case.
         strPrefix = strPrefix.ToUpper();
         if (TSVersion == "2" && !string.IsNullOrEmpty(strPrefix))
         {
            strPrefix += "-";
         }
         strFileName = strFileName.ToUpper();
         if (strFileName.StartsWith(strPrefix) && strFileName.EndsWith(".TS"))
         {
            // Strips the prefix and the three characters of ".TS". For example "rc-order-line.ts"
            // with prefix "RC" in version 2 becomes "RC-ORDER-LINE.TS", the substring from 3 of
            // length 10 is "ORDER-LINE", and the hyphen removal below gives "ORDERLINE".
            string retResult = strFileName.Substring(strPrefix.Length, strFileName.Length - strPrefix.Length - 3);
            if (TSVersion == "2")
            {
               retResult = retResult.Replace("-", "");
            }
            return (retResult);
         }
         else
         {
            // Null signals that the file does not carry this prefix or is not a .ts file.
            return (null);
         }
      }
      public Boolean CrackTSFileName(String strFileName, out String strRowsetTreeName, out String strRowsetName)
      {
         // At most one of the two outputs is non-null, except when both prefixes are empty; then
         // any .ts file yields the same name in both.
         if (String.IsNullOrEmpty(RowsetClassPrefix))
         {
            if (String.IsNullOrEmpty(RowsetTreeClassPrefix))
            {
               strRowsetTreeName = CrackTSFileName(strFileName, "");
               strRowsetName = strRowsetTreeName;
            }
            else
            {
               strRowsetTreeName = CrackTSFileName(strFileName, RowsetTreeClassPrefix);
               // With no rowset prefix the tree prefix is tried first, because the empty prefix
               // would match every .ts file; only files without the tree prefix count as rowsets.
               strRowsetName = (strRowsetTreeName != null ? null : CrackTSFileName(strFileName, ""));
            }
         }
         else
         {
            strRowsetName = CrackTSFileName(strFileName, RowsetClassPrefix);
            // With a rowset prefix, rowset files are recognised first and the tree prefix is tried
            // only when that fails.
            strRowsetTreeName = (strRowsetName != null ? null : CrackTSFileName(strFileName, RowsetTreeClassPrefix));
         }
         // True when the file was recognised as either a rowset or a rowset tree file.
         return (strRowsetName != null || strRowsetTreeName != null);
      }
      public void FillList(Application app, Project proj)
      {
         // The extension completes the expected file names below, which are compared to project
         // item names with List.Contains, an exact case-sensitive match.
         string strExtension = Utility.GetLanguageExtension(HelperDTE.GetLanguageFromProject(proj));
         ProjectItem TIModelFolder;
         ProjectItem TIInternalFolder;
         TIModelFolder = HelperDTE.FindProjectItem(proj, TIFolderName);
         if (TIModelFolder == null)
         {
            // Fallback folder names are tried in order: the configured folder, then "Models", then
            // "TypedInstances".
            TIModelFolder = HelperDTE.FindProjectItem(proj, "Models");
         }
         //
         // Fallback to TypedInstances if nothing is found
         if (TIModelFolder == null)
         {
            TIModelFolder = HelperDTE.FindProjectItem(proj, "TypedInstances");
         }

         // The internal folder is looked up under fixed names only, independent of TIFolderName.
         TIInternalFolder = HelperDTE.FindProjectItem(proj, "Models\\Internal");
         if (TIInternalFolder == null)
         {
            TIInternalFolder = HelperDTE.FindProjectItem(proj, "TypedInstances\\Internal");
         }

         List<String> Trees = RowsetTreeDefList;
         List<String> Rowsets = RowsetDefList;
         Trees.Clear();
         Rowsets.Clear();
         // Without a model folder the lists stay empty after the clear above and NormalizeList is
         // skipped.
         if (TIModelFolder != null)
         {
            List<String> listProjItemsName = new List<String>(HelperDTE.GetItemList(TIModelFolder));
            foreach (RowsetTreeDef ri in app.RowsetTreeDefs)
            {
               // The expected file is prefix plus purified name plus extension; for example prefix
               // "RTC", purified name "Orders" and extension "cs" give "RTCOrders.cs".
               string strFile = String.Format("{0}{1}.{2}", RowsetTreeClassPrefix, HelperTI.PurifyRowsetTreeName(ri.AlternateName), strExtension);
               if (listProjItemsName.Contains(strFile))
               {
                  Trees.Add(ri.Name);
               }
            }
            foreach (RowsetDef ri in app.RowsetDefs)
            {
               if (!ri.Name.StartsWith("$"))
               {
                  string strFile = String.Format("{0}{1}.{2}", RowsetClassPrefix, HelperTI.PurifyRowsetName(ri.AlternateName), strExtension);
                  if (listProjItemsName.Contains(strFile))
                  {
                     Rowsets.Add(ri.Name);
                  }
               }
            }
            if (TIInternalFolder != null)
            {
               listProjItemsName = new List<String>(HelperDTE.GetItemList(TIInternalFolder));
               foreach (RowsetTreeDef ri in app.RowsetTreeDefs)
               {
                  // A tree also counts as selected when only its definition class file exists in
                  // the internal folder.
                  string strFile = String.Format("{0}{1}.{2}", RowsetTreeDefClassPrefix, HelperTI.PurifyRowsetTreeName(ri.AlternateName), strExtension);
                  if (listProjItemsName.Contains(strFile))
                  {
                     // Skips trees already added from the model folder so each name appears once.
                     if (!Trees.Contains(ri.Name))
                     {
                        Trees.Add(ri.Name);
                     }
                  }
               }
            }
            // Adds every rowset reachable from a selected tree, even when that rowset has no file
            // of its own.
            NormalizeList(app);
         }
      }

      /// <summary>
      /// RowsetList from TypedInstance in TS files
      /// </summary>
      public void FillListForTS(Application app, Project proj)
      {
         ProjectItem TSModelFolder = HelperDTE.FindProjectItem(proj, TSFolderName);
         if (TSModelFolder == null)
         {
            // The configured TS folder is tried first, then the default "SpaModels".
            TSModelFolder = HelperDTE.FindProjectItem(proj, "SpaModels");
         }

         List<String> Trees = RowsetTreeDefList;
         List<String> Rowsets = RowsetDefList;
         Trees.Clear();
         Rowsets.Clear();
         if (TSModelFolder != null)
         {
            // A copy is taken because the rowset loop removes matched names from it.
            List<String> listProjItemsName = new List<String>(HelperDTE.GetItemList(TSModelFolder, true));
            foreach (RowsetTreeDef ri in app.RowsetTreeDefs)
            {
               string alternateName = ri.AlternateName;
               // Uses the same name builder as generation, so the match follows the current
               // TSVersion naming.
               string strFile = BuildRowsetTreeTSFileName(ri);
               if (listProjItemsName.Contains(strFile))
               {
                  Trees.Add(ri.Name);
               }
            }
            foreach (RowsetDef ri in app.RowsetDefs)
            {
               if (!ri.Name.StartsWith("$"))
               {
                  string alternateName = ri.AlternateName;
                  string strFile = BuildRowsetTSFileName(ri);
                  // A rowset is added by its name, and only once even when two definitions share
                  // an alternate name: its file is matched once.
                  if (listProjItemsName.Remove(strFile))
                  {
                     Rowsets.Add(ri.Name);
                  }
               }
            }
            // As in the other FillList overload, rowsets reachable from the selected trees are
            // then appended.
            NormalizeList(app);
         }
      }
      //
      // Public methods
      public void SaveToRegistry()
      {
         // Each setting goes to its own value under REGKEY_TYPEDINST, using the same names
         // InitFromConfigInfo reads back.
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETTREEBASECLASS, RowsetTreeBaseClass);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETBASECLASS, RowsetBaseClass);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETTREECLASSPREFIX, RowsetTreeClassPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETCLASSPREFIX, RowsetClassPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETPROPERTYPREFIX, RowsetPropertyPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_FIELDDEFPROPERTYPREFIX, FieldDefPropertyPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_FIELDPROPERTYPREFIX, FieldPropertyPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_COLUMNPROPERTYPREFIX, ColumnPropertyPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETDEFPROPERTYPREFIX, RowsetDefPropertyPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETTREEDEFPROPERTYPREFIX, RowsetTreeDefPropertyPrefix);

         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_POCOPREFIX, POCOPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_POCOFIELDPROPERTYPREFIX, POCOFieldPropertyPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_POCOFIELDSTATEPROPERTYPREFIX, POCOFieldStatePropertyPrefix);
         // Booleans are written lower-case, the form InitFromConfigInfo compares against.
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_GENPOCO, GeneratePOCOAdaptors.ToString().ToLower());
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_USEDATACONTRACT, UseDataContract.ToString().ToLower());

         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETLINESCLASSPREFIX, RowsetLinesClassPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETLINECLASSPREFIX, RowsetLineClassPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETLINESBASECLASS, RowsetLinesBaseClass);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETLINEBASECLASS, RowsetLineBaseClass);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_APPLICATIONBASECLASS, ApplicationBaseClass);

         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_TIFOLDERNAME, TIFolderName);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_TSFOLDERNAME, TSFolderName);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_VERSION, Version);

         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETTREEDEFCLASSPREFIX, RowsetTreeDefClassPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_NODECLASSPREFIX, NodeClassPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_ROWSETDEFCLASSPREFIX, RowsetDefClassPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_NODEPROPERTYPREFIX, NodePropertyPrefix);
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_INTERNALNSPREFIX, InternalNamespacePrefix);
         // The enum is written as its integer value so that Int32.TryParse in InitFromConfigInfo
         // can read it back.
         Utility.SetRegistryKeyValue(REGKEY_TYPEDINST, REGKEY_POCOPROPERTYTYPE, ((int)PocoPropertyType).ToString());
      }
      //
      // Others
      public void SetMainTIProject(HelperDTE dteHelper)
      {
         // ThreeTiers splits the model: the current project of the helper receives the generated
         // code and the project named by DefaultBusinessObjectsProjectName becomes the inherited
         // model.
         if (NTierArchitecture == NTierArchitecture.ThreeTiers)
         {
            ProjTICurrent = dteHelper.Project;
            ProjInheritedFrom = dteHelper.GetProject(dteHelper.DefaultBusinessObjectsProjectName);
         }
         else
         {
            // Every other architecture, ThreeTiersEF included, has no inherited model; the
            // location decides which project holds the typed instances, and NoTypedInstances
            // leaves ProjTICurrent unchanged.
            ProjInheritedFrom = null;
            if (SharedModelLocation == SharedModelLocation.TypedInstancesInSameAssembly)
            {
               ProjTICurrent = dteHelper.Project;
            }
            else if (SharedModelLocation == SharedModelLocation.TypedInstancesInSeparateAssembly)
            {
               ProjTICurrent = dteHelper.GetProject(dteHelper.DefaultBusinessObjectsProjectName);
            }
         }
      }
      //
      // IXmlSerializable Members
      public XmlSchema GetSchema()
      {
         // Returns null; the XML layout is defined only by ReadXml and WriteXml.
         return (null);
      }
      public void ReadXml(XmlReader reader)
      {
         // Attributes are read while the reader is still on the wrapper element, before
         // ReadStartElement moves past it; a missing or unparsable boolean attribute becomes
         // false.
         bool.TryParse(reader.GetAttribute("GenerateTypedInstances"), out GenerateTypedInstances);
         bool.TryParse(reader.GetAttribute("GeneratePOCOAdaptors"), out GeneratePOCOAdaptors);
         // Enum.Parse expects the enum name, as written by WriteXml, for example "AllInOne"; a
         // missing or unknown value throws.
         GenerationType = (GenerationType)Enum.Parse(typeof(GenerationType), reader.GetAttribute(REGKEY_GENERATIONTIERS));
         m_strInheritedFromModelNamespace = reader.GetAttribute("m_strInheritedFromModelNamespace");
         m_strModelNamespace = reader.GetAttribute("m_strModelNamespace");
         m_strBLModelNamespace = reader.GetAttribute("m_strBLModelNamespace");
         RowsetTreeBaseClass = reader.GetAttribute(REGKEY_ROWSETTREEBASECLASS);
         RowsetBaseClass = reader.GetAttribute(REGKEY_ROWSETBASECLASS);
         RowsetTreeClassPrefix = reader.GetAttribute(REGKEY_ROWSETTREECLASSPREFIX);
         RowsetClassPrefix = reader.GetAttribute(REGKEY_ROWSETCLASSPREFIX);
         RowsetPropertyPrefix = reader.GetAttribute(REGKEY_ROWSETPROPERTYPREFIX);
         FieldPropertyPrefix = reader.GetAttribute(REGKEY_FIELDPROPERTYPREFIX);
         ColumnPropertyPrefix = reader.GetAttribute(REGKEY_COLUMNPROPERTYPREFIX);
         RowsetDefPropertyPrefix = reader.GetAttribute(REGKEY_ROWSETDEFPROPERTYPREFIX);
         RowsetTreeDefPropertyPrefix = reader.GetAttribute(REGKEY_ROWSETTREEDEFPROPERTYPREFIX);
         POCOPrefix = reader.GetAttribute(REGKEY_POCOPREFIX);
         POCOFieldPropertyPrefix = reader.GetAttribute(REGKEY_POCOFIELDPROPERTYPREFIX);
         POCOFieldStatePropertyPrefix = reader.GetAttribute(REGKEY_POCOFIELDSTATEPROPERTYPREFIX);
         RowsetLinesClassPrefix = reader.GetAttribute(REGKEY_ROWSETLINESCLASSPREFIX);
         RowsetLineClassPrefix = reader.GetAttribute(REGKEY_ROWSETLINECLASSPREFIX);
         RowsetLinesBaseClass = reader.GetAttribute(REGKEY_ROWSETLINESBASECLASS);
         RowsetLineBaseClass = reader.GetAttribute(REGKEY_ROWSETLINEBASECLASS);
         ApplicationBaseClass = reader.GetAttribute(REGKEY_APPLICATIONBASECLASS);
         Version = reader.GetAttribute(REGKEY_VERSION);
         PocoPropertyType = (PocoPropertyType)Enum.Parse(typeof(PocoPropertyType), reader.GetAttribute("PocoPropertyType"));
         bool.TryParse(reader.GetAttribute(REGKEY_USEDATACONTRACT), out UseDataContract);
         bool.TryParse(reader.GetAttribute("GenerationTypeForAllProject"), out GenerateTIForAllProject);

         InternalNamespacePrefix = reader.GetAttribute(REGKEY_INTERNALNSPREFIX);
         RowsetTreeDefClassPrefix = reader.GetAttribute(REGKEY_ROWSETTREEDEFCLASSPREFIX);
         RowsetDefClassPrefix = reader.GetAttribute(REGKEY_ROWSETDEFCLASSPREFIX);
         NodeClassPrefix = reader.GetAttribute(REGKEY_NODECLASSPREFIX);
         NodePropertyPrefix = reader.GetAttribute(REGKEY_NODEPROPERTYPREFIX);
         FieldDefPropertyPrefix = reader.GetAttribute(REGKEY_FIELDDEFPROPERTYPREFIX);

         // Enters the wrapper element and skips whitespace so the reader sits on the
         // RowsetTreeDefs element, whose Count attribute is read next.
         reader.ReadStartElement();
         reader.MoveToContent();
         string strName;
         int Count;
         // A missing or non-numeric Count gives 0, so the loop reads no children.
         Int32.TryParse(reader.GetAttribute("Count"), out Count);
         reader.ReadStartElement("RowsetTreeDefs");
         for (int i = 0; i < Count; i++)
         {
            strName = reader.GetAttribute("Name");
            // Each child is read as a start tag followed by an end tag, which depends on WriteXml
            // writing full end elements rather than self-closing ones.
            reader.ReadStartElement("RowsetTreeDef");
            // Names are appended to the existing list, so reading into an object whose lists
            // already hold names adds to them.
            RowsetTreeDefList.Add(strName);
            reader.ReadEndElement();
         }
         reader.ReadEndElement();

         Int32.TryParse(reader.GetAttribute("Count"), out Count);
         reader.ReadStartElement("RowsetDefs");
         for (int i = 0; i < Count; i++)
         {
            strName = reader.GetAttribute("Name");
            reader.ReadStartElement("RowsetDef");
            RowsetDefList.Add(strName);
            reader.ReadEndElement();
         }
         reader.ReadEndElement();

         // Leaves the wrapper element so the caller's reader is positioned after this object.
         reader.ReadEndElement();
      }
      public void WriteXml(XmlWriter writer)
      {
         // The caller has already opened the wrapper element; all attributes must be written here
         // before the first child element, since attributes cannot follow content.
         writer.WriteAttributeString("GenerateTypedInstances", GenerateTypedInstances.ToString());
         writer.WriteAttributeString("GeneratePOCOAdaptors", GeneratePOCOAdaptors.ToString());
         // The enum is written by name, which is what Enum.Parse in ReadXml expects.
         writer.WriteAttributeString(REGKEY_GENERATIONTIERS, GenerationType.ToString());
         writer.WriteAttributeString("m_strInheritedFromModelNamespace", m_strInheritedFromModelNamespace);
         writer.WriteAttributeString("m_strModelNamespace", m_strModelNamespace);
         writer.WriteAttributeString("m_strBLModelNamespace", m_strBLModelNamespace);
         writer.WriteAttributeString(REGKEY_ROWSETTREEBASECLASS, RowsetTreeBaseClass);
         writer.WriteAttributeString(REGKEY_ROWSETBASECLASS, RowsetBaseClass);
         writer.WriteAttributeString(REGKEY_ROWSETTREECLASSPREFIX, RowsetTreeClassPrefix);
         writer.WriteAttributeString(REGKEY_ROWSETCLASSPREFIX, RowsetClassPrefix);
         writer.WriteAttributeString(REGKEY_ROWSETPROPERTYPREFIX, RowsetPropertyPrefix);
         writer.WriteAttributeString(REGKEY_FIELDPROPERTYPREFIX, FieldPropertyPrefix);
         writer.WriteAttributeString(REGKEY_COLUMNPROPERTYPREFIX, ColumnPropertyPrefix);
         writer.WriteAttributeString(REGKEY_ROWSETDEFPROPERTYPREFIX, RowsetDefPropertyPrefix);
         writer.WriteAttributeString(REGKEY_ROWSETTREEDEFPROPERTYPREFIX, RowsetTreeDefPropertyPrefix);
         writer.WriteAttributeString(REGKEY_POCOPREFIX, POCOPrefix);
         writer.WriteAttributeString(REGKEY_POCOFIELDPROPERTYPREFIX, POCOFieldPropertyPrefix);
         writer.WriteAttributeString(REGKEY_POCOFIELDSTATEPROPERTYPREFIX, POCOFieldStatePropertyPrefix);
         writer.WriteAttributeString(REGKEY_ROWSETLINESCLASSPREFIX, RowsetLinesClassPrefix);
         writer.WriteAttributeString(REGKEY_ROWSETLINECLASSPREFIX, RowsetLineClassPrefix);
         writer.WriteAttributeString(REGKEY_ROWSETLINESBASECLASS, RowsetLinesBaseClass);
         writer.WriteAttributeString(REGKEY_ROWSETLINEBASECLASS, RowsetLineBaseClass);
         writer.WriteAttributeString(REGKEY_APPLICATIONBASECLASS, ApplicationBaseClass);
         writer.WriteAttributeString(REGKEY_VERSION, Version);
         writer.WriteAttributeString(REGKEY_USEDATACONTRACT, UseDataContract.ToString());
         writer.WriteAttributeString("PocoPropertyType", PocoPropertyType.ToString());
         writer.WriteAttributeString("GenerationTypeForAllProject", GenerateTIForAllProject.ToString());

         writer.WriteAttributeString(REGKEY_INTERNALNSPREFIX, InternalNamespacePrefix);
         writer.WriteAttributeString(REGKEY_ROWSETTREEDEFCLASSPREFIX, RowsetTreeDefClassPrefix);
         writer.WriteAttributeString(REGKEY_ROWSETDEFCLASSPREFIX, RowsetDefClassPrefix);
         writer.WriteAttributeString(REGKEY_NODECLASSPREFIX, NodeClassPrefix);
         writer.WriteAttributeString(REGKEY_NODEPROPERTYPREFIX, NodePropertyPrefix);
         writer.WriteAttributeString(REGKEY_FIELDDEFPROPERTYPREFIX, FieldDefPropertyPrefix);

         writer.WriteStartElement("RowsetTreeDefs");
         // Count tells ReadXml how many RowsetTreeDef children to read.
         writer.WriteAttributeString("Count", RowsetTreeDefList.Count.ToString());
         foreach (String strName in RowsetTreeDefList)
         {
            writer.WriteStartElement("RowsetTreeDef");
            writer.WriteAttributeString("Name", strName);
            // A full end tag is forced even for an empty element, so ReadXml's ReadStartElement
            // and ReadEndElement pair finds a real closing tag.
            writer.WriteFullEndElement();
         }
         writer.WriteFullEndElement();

         writer.WriteStartElement("RowsetDefs");
         // Same layout as the tree list: a Count attribute followed by one RowsetDef element per
         // name.
         writer.WriteAttributeString("Count", RowsetDefList.Count.ToString());
         foreach (String strName in RowsetDefList)
         {
            writer.WriteStartElement("RowsetDef");
            writer.WriteAttributeString("Name", strName);
            writer.WriteFullEndElement();
         }
         writer.WriteFullEndElement();
      }
   }
}
