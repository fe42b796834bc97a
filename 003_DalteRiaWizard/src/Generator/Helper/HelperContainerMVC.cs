/*
 * Groups the typed-instance services of HelperContainerTI with an MVC helper, so template code
 * reaches both through one object. Setting TemplateParser pushes the parser to the base container
 * and to MVCHelper, which keeps both on the same parser. Clone uses the protected copy
 * constructors: the container copies the base state and takes a clone of MVCHelper, and that clone
 * still points at the same parser object.
 */
using System;
using EnvDTE;

using DalteRia.Toolkit.CodeGen;
using DalteRia.Wizard.Generator.Info;
using Language = DalteRia.Wizard.Generator.Info.Language;

namespace DalteRia.Wizard.Generator.Helper
{
    /// <summary>
    /// Holds only a template parser; its clone is a new instance that refers to the same parser.
    /// </summary>
    public class HelperMVC : ITemplateHelper, ICloneable
    {
        public HelperMVC()
        {
        }

        protected HelperMVC(HelperMVC source)
        {
            TemplateParser = source.TemplateParser;
        }

        public virtual object Clone()
        {
            return new HelperMVC(this);
        }

        #region ITemplateHelper Members

        public TemplateParserBase TemplateParser { get; set; }

        #endregion
    }

    public class HelperContainerMVC : HelperContainerTI, ICloneable
    {
        public HelperMVC MVCHelper { get; private set; }

        public HelperContainerMVC(DTE dte, Project project, Language eLanguage, TargetFrameworkVersion eVersion, ReplacingMode eReplacingMode)
            : base(dte, project, eLanguage, eVersion, eReplacingMode)
        {
            MVCHelper = new HelperMVC();
        }

        /// <summary>
        /// Passes null for the DTE and the project and an unknown framework version to the full
        /// constructor.
        /// </summary>
        public HelperContainerMVC(Language eLanguage, ReplacingMode eReplacingMode)
            : this(null, null, eLanguage, TargetFrameworkVersion.Unknown, eReplacingMode)
        {
        }

        public HelperContainerMVC()
            : this(null, null, Language.CSharp, TargetFrameworkVersion.Unknown, ReplacingMode.AskBeforeReplace)
        {
        }

        protected HelperContainerMVC(HelperContainerMVC source)
            : base(source)
        {
            // The helper is cloned rather than shared, so the copy and the source can later be
            // given different parsers.
            MVCHelper = (HelperMVC)source.MVCHelper.Clone();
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
                // Without this line MVCHelper would keep its old parser while the base used the
                // new one.
                MVCHelper.TemplateParser = value;
            }
        }

        public override object Clone()
        {
            return new HelperContainerMVC(this);
        }

    }
}
