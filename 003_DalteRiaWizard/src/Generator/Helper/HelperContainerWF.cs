/*
 * Combines the base typed-instance container with a workflow helper behind one object for the
 * templates. The TemplateParser setter hands the same parser to the base and to WFHelper, so the
 * two never differ after an assignment. Clone runs the copy constructor, which copies the base and
 * clones WFHelper; the cloned helper keeps the source's parser reference.
 */
using System;
using EnvDTE;

using DalteRia.Toolkit.CodeGen;
using DalteRia.Wizard.Generator.Info;
using Language = DalteRia.Wizard.Generator.Info.Language;

namespace DalteRia.Wizard.Generator.Helper
{
    public class HelperContainerWF : HelperContainerTI, ICloneable
    {
        public HelperWF WFHelper { get; private set; }

        public HelperContainerWF(DTE dte, Project project, Language eLanguage, TargetFrameworkVersion eVersion, ReplacingMode eReplacingMode)
            : base(dte, project, eLanguage, eVersion, eReplacingMode)
        {
            WFHelper = new HelperWF();
        }

        /// <summary>
        /// Forwards to the full constructor with no DTE or project and an unknown framework
        /// version.
        /// </summary>
        public HelperContainerWF(Language eLanguage, ReplacingMode eReplacingMode)
            : this(null, null, eLanguage, TargetFrameworkVersion.Unknown, eReplacingMode)
        {
        }

        public HelperContainerWF()
            : this(null, null, Language.CSharp, TargetFrameworkVersion.Unknown, ReplacingMode.AskBeforeReplace)
        {
        }

        protected HelperContainerWF(HelperContainerWF source)
            : base(source)
        {
            // Each copy owns its own helper object.
            WFHelper = (HelperWF)source.WFHelper.Clone();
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
                WFHelper.TemplateParser = value;
            }
        }

        public override object Clone()
        {
            return new HelperContainerWF(this);
        }

    }
}
