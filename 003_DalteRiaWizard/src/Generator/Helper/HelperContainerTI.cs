/*
 * Template helper container that adds a HelperTI to the DTE helper of its base. Setting
 * TemplateParser first stores it through the base, in the DTE helper, and then hands it to the TI
 * helper, so both use the same parser. Clone goes through the protected copy constructor, which
 * clones the TI helper after the base clones the DTE helper.
 */
using DalteRia.Wizard.Generator.Info;
using System;
using EnvDTE;
using Language = DalteRia.Wizard.Generator.Info.Language;

namespace DalteRia.Wizard.Generator.Helper
{
    public class HelperContainerTI : HelperContainerDTE, ICloneable
    {
        public HelperContainerTI(DTE dte, EnvDTE.Project project, Language eLanguage, TargetFrameworkVersion eVersion, ReplacingMode eReplacingMode) : base(dte, project, eLanguage, eVersion, eReplacingMode)
        {
            TIHelper = new HelperTI();
        }

        /// <summary>
        /// Without a DTE, null dte and project and an Unknown framework version are passed on.
        /// </summary>
        public HelperContainerTI(Language eLanguage, ReplacingMode eReplacingMode) : this(null, null, eLanguage, TargetFrameworkVersion.Unknown, eReplacingMode)
        { }

        public HelperContainerTI() : this(null, null, Language.CSharp, Info.TargetFrameworkVersion.Unknown, ReplacingMode.AskBeforeReplace)
        { }

        protected HelperContainerTI(HelperContainerTI source) : base(source)
        {
            TIHelper = (HelperTI)source.TIHelper.Clone();
        }

        public HelperTI TIHelper
        {
            get;
            private set;
        }

        public override DalteRia.Toolkit.CodeGen.TemplateParserBase TemplateParser
        {
            get
            {
                // The getter returns the parser kept in the DTE helper.
                return (base.TemplateParser);
            }

            set
            {
                base.TemplateParser = value;
                TIHelper.TemplateParser = value;
            }
        }

        public override object Clone()
        {
            return (new HelperContainerTI(this));
        }
    }
}
