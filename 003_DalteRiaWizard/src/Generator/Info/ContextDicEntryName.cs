namespace DalteRia.Wizard.Generator.Info
{
    /// <summary>
    /// Class used to avoid hard coding strings in the code.
    /// Names of all entries used in the context dictionary.
    /// </summary>
    public static class ContextDicEntryName
    {
        /// <summary>
        /// The application object, in cache, of the generation
        /// </summary>
        public static readonly string ApplicationEntry = "Application";

        /// <summary>
        /// The DalteRia initialization information
        /// </summary>
        public static readonly string DalteRiaInitInfoEntry = "DalteRiaInitInfo";

        /// <summary>
        /// The asked transaction generation information
        /// </summary>
        public static readonly string TransactionGenerationInfoEntry = "TransactionGenInfo";

        /// <summary>
        /// The asked N-Tier generation information
        /// </summary>
        public static readonly string NTierInfoEntry = "NTierInfo";


        /// <summary>
        /// The asked web service protocol
        /// </summary>
        public static readonly string WebServiceProtocolInfoEntry = "WSProtocolInfo";

        /// <summary>
        /// The asked typed instance generation information
        /// </summary>
        public static readonly string TypedInstanceGenInfoEntry = "TIInfo";

        /// <summary>
        /// The information about the editor to generate
        /// </summary>
        public static readonly string EditorInfoEntry = "EditorInfo";

        /// <summary>
        /// The asked template information
        /// </summary>
        public static readonly string TemplateInfoEntry = "TemplateInfo";

        /// <summary>
        /// The replacing mode
        /// </summary>
        public static readonly string ReplacingModeEntry = "ReplacingMode";

        /// <summary>
        /// The language used for the generated code (in DalteRia namespace)
        /// </summary>
        public static readonly string LanguageEntry = "Language";

        /// <summary>
        /// True if the generated components shall be built in Debug
        /// </summary>
        public static readonly string DebugEntry = "Debug";

        /// <summary>
        /// The extender guid of the DalteRia library packaged with DalteRia Wizard,
        /// either an official release or a nightly build
        /// </summary>
        public static readonly string DalteRiaVersionEntry = "DalteRiaVersion";

        /// <summary>
        /// The information about the entity data model(EDMX) file to use
        /// </summary>
        public static readonly string EDMXInfoEntry = "EDMXInfo";

        /// <summary>
        /// The full path of the output file with its extension
        /// </summary>
        public static readonly string RootOutputFileNameEntry = "RootOutputFileName";

        /// <summary>
        /// The full path of the VsTemplate
        /// </summary>
        public static readonly string VSTemplateEntry = "VSTemplate";

        /// <summary>
        /// The targeted framework for a Visual Studio project
        /// </summary>
        public static readonly string VSTargetFwEntry = "VSTargetFw";

        /// <summary>
        /// The model used to generate report definition files
        /// </summary>
        public static readonly string ReportInfoEntry = "ReportInfo";

        /// <summary>
        /// The login/password information to access the database
        /// </summary>
        public static readonly string LoginInfoEntry = "LoginInfo";
    }
}
