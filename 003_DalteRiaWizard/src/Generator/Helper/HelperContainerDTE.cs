/*
 * Template helper container that creates a HelperDTE from the DTE, project, language, target
 * framework version and replacing mode, and keeps the template parser only inside that helper.
 * TemplateParser and Clone are virtual so derived containers can hand the parser to their own
 * extra helpers and copy them too.
 */
using DalteRia.Wizard.Generator.Info;
using System;
using EnvDTE;
using Language = DalteRia.Wizard.Generator.Info.Language;

namespace DalteRia.Wizard.Generator.Helper
{
    /// <summary>
    /// Wrapper for EnvDTE.DTE
    /// </summary>
    public class HelperContainerDTE : DalteRia.Toolkit.CodeGen.ITemplateHelper, ICloneable
    {
        public HelperContainerDTE(DTE dte, Project project, Language eLanguage, TargetFrameworkVersion eVersion, ReplacingMode eReplacingMode)
        {
            DTEHelper = new HelperDTE(dte, project, eLanguage, eVersion, eReplacingMode);
        }

        /// <summary>
        /// Builds the DTE helper with a null DTE and project and an Unknown framework version.
        /// </summary>
        public HelperContainerDTE(Language eLanguage, ReplacingMode eReplacingMode) : this(null, null, eLanguage, TargetFrameworkVersion.Unknown, eReplacingMode)
        { }

        protected HelperContainerDTE(HelperContainerDTE source)
        {
            // Copies through HelperDTE.Clone instead of reusing the source's helper.
            DTEHelper = (HelperDTE)source.DTEHelper.Clone();
        }

        public HelperDTE DTEHelper
        {
            get;
            private set;
        }

        public virtual DalteRia.Toolkit.CodeGen.TemplateParserBase TemplateParser
        {
            get
            {
                // There is no separate field; the parser is read from and written to the DTE
                // helper.
                return (DTEHelper.TemplateParser);
            }

            set
            {
                DTEHelper.TemplateParser = value;
            }
        }

        public virtual object Clone()
        {
            return(new HelperContainerDTE(this));
        }
   }
}
