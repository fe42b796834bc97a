/*
 * Groups the base typed-instance container with a WPF helper and a NuGet helper built for the same
 * project. Setting TemplateParser pushes the parser to the base and to both helpers, so all three
 * share it. Clone copies the base through the protected copy constructor and gives the copy clones
 * of both helpers.
 */
using System;
using EnvDTE;

using NuGet;

using DalteRia.Toolkit.CodeGen;
using DalteRia.Wizard.Generator.Info;
using Language = DalteRia.Wizard.Generator.Info.Language;

namespace DalteRia.Wizard.Generator.Helper
{
    public class HelperContainerWPF : HelperContainerTI, ICloneable
    {
        public HelperWPF WPFHelper { get; private set; }

        public HelperNuGet NuGetHelper { get; private set; }

        public HelperContainerWPF(DTE dte, Project project, Language eLanguage, TargetFrameworkVersion eVersion, ReplacingMode eReplacingMode)
            : base(dte, project, eLanguage, eVersion, eReplacingMode)
        {
            WPFHelper = new HelperWPF();
            // Receives the project as given, which is null when one of the shorter constructors is
            // used.
            NuGetHelper = new HelperNuGet(project);
        }

        public HelperContainerWPF(Language eLanguage, ReplacingMode eReplacingMode)
            : this(null, null, eLanguage, TargetFrameworkVersion.Unknown, eReplacingMode)
        {
        }

        public HelperContainerWPF()
            : this(null, null, Language.CSharp, TargetFrameworkVersion.Unknown, ReplacingMode.AskBeforeReplace)
        {
        }

        protected HelperContainerWPF(HelperContainerWPF source)
            : base(source)
        {
            WPFHelper = (HelperWPF)source.WPFHelper.Clone();
            // Both helpers are cloned, so the copy does not share helper objects with the source.
            NuGetHelper = (HelperNuGet)source.NuGetHelper.Clone();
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
                WPFHelper.TemplateParser = value;
                // Each sub-helper is updated here; a helper left out would keep the previous
                // parser.
                NuGetHelper.TemplateParser = value;
            }
        }

        public override object Clone()
        {
            return new HelperContainerWPF(this);
        }

    }
}
