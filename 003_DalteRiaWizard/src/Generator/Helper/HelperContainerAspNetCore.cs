/*
 * Template helper container that adds an Angular helper to the DTE and TI helpers of its base
 * classes, so one object gives templates access to all three. Setting TemplateParser passes the
 * parser down the base chain and then to the Angular helper, which keeps every nested helper on
 * the same parser. Clone goes through the protected copy constructors, which clone each nested
 * helper.
 */
using DalteRia.Wizard.Generator.Info;
using System;
using EnvDTE;
using Language = DalteRia.Wizard.Generator.Info.Language;

namespace DalteRia.Wizard.Generator.Helper
{
    public class HelperContainerAspNetCore : HelperContainerTI, ICloneable
    {
        public HelperContainerAspNetCore(DTE dte, EnvDTE.Project project, Language eLanguage, TargetFrameworkVersion eVersion, ReplacingMode eReplacingMode) : base(dte, project, eLanguage, eVersion, eReplacingMode)
        {
            AngularHelper = new HelperAngular();
        }

        /// <summary>
        /// Without a DTE, null dte and project and an Unknown framework version are passed to the
        /// base helpers.
        /// </summary>
        public HelperContainerAspNetCore(Language eLanguage, ReplacingMode eReplacingMode) : this(null, null, eLanguage, TargetFrameworkVersion.Unknown, eReplacingMode)
        { }

        public HelperContainerAspNetCore() : this(null, null, Language.CSharp, Info.TargetFrameworkVersion.Unknown, ReplacingMode.AskBeforeReplace)
        { }


        protected HelperContainerAspNetCore(HelperContainerAspNetCore source) : base(source)
        {
            // The Angular helper is cloned rather than reused, matching how the base copy
            // constructors treat their helpers.
            AngularHelper = (HelperAngular)source.AngularHelper.Clone();
        }

        public HelperAngular AngularHelper
        {
            get;
            private set;
        }

        public override DalteRia.Toolkit.CodeGen.TemplateParserBase TemplateParser
        {
            get
            {
                return (base.TemplateParser);
            }

            set
            {
                // The base setter updates the DTE and TI helpers first; the Angular helper is
                // updated last.
                base.TemplateParser = value;
                AngularHelper.TemplateParser = value;
            }
        }

        public override object Clone()
        {
            return (new HelperContainerAspNetCore(this));
        }
    }
}
