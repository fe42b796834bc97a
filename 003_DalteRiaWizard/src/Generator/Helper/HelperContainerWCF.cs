/*
 * Pairs the base typed-instance container with a WCF helper, so generated WCF code reaches both
 * through one object. Assigning TemplateParser updates the base and WCFHelper together, so both
 * use the same parser. Clone goes through the protected copy constructor, which copies the base
 * state and clones WCFHelper; that clone still refers to the same parser.
 */
using System;
using EnvDTE;

using DalteRia.Toolkit.CodeGen;
using DalteRia.Wizard.Generator.Info;
using Language = DalteRia.Wizard.Generator.Info.Language;

namespace DalteRia.Wizard.Generator.Helper
{
    public class HelperContainerWCF : HelperContainerTI, ICloneable
    {
        public HelperWCF WCFHelper { get; private set; }

        public HelperContainerWCF(DTE dte, Project project, Language eLanguage, TargetFrameworkVersion eVersion, ReplacingMode eReplacingMode)
            : base(dte, project, eLanguage, eVersion, eReplacingMode)
        {
            WCFHelper = new HelperWCF();
        }

        public HelperContainerWCF(Language eLanguage, ReplacingMode eReplacingMode)
            : this(null, null, eLanguage, TargetFrameworkVersion.Unknown, eReplacingMode)
        {
        }

        /// <summary>
        /// Defaults to C#, no DTE or project, an unknown framework and asking before files are
        /// replaced.
        /// </summary>
        public HelperContainerWCF()
            : this(null, null, Language.CSharp, TargetFrameworkVersion.Unknown, ReplacingMode.AskBeforeReplace)
        {
        }

        protected HelperContainerWCF(HelperContainerWCF source)
            : base(source)
        {
            // Cloned, so later parser changes on the copy do not reach the source's helper.
            WCFHelper = (HelperWCF)source.WCFHelper.Clone();
        }

        public override TemplateParserBase TemplateParser
        {
            get
            {
                return base.TemplateParser;
            }
            set
            {
                base.TemplateParser = value;
                WCFHelper.TemplateParser = value;
            }
        }

        public override object Clone()
        {
            return new HelperContainerWCF(this);
        }

    }
}
