/*
 * Bundles the base DTE helper container with a HelperEDMX instance and keeps both on the same
 * template parser. The TemplateParser override forwards every assignment to the EDMX helper.
 * Cloning goes through a protected copy constructor that copies the base state and clones the
 * helper.
 */
using System;

using EnvDTE;
using EnvDTE80;

using DalteRia.Toolkit.CodeGen;
using DalteRia.Toolkit.Remoting.Edmx;
using DalteRia.Toolkit.Remoting;
using DalteRia.Wizard.Generator.Info;
using Language = DalteRia.Wizard.Generator.Info.Language;

namespace DalteRia.Wizard.Generator.Helper
{
	public  class  HelperContainerEDMX : HelperContainerDTE, ICloneable
	{
		#region Public properties
		public  HelperEDMX  EDMXHelper{ get; private set; }
		#endregion

		#region  Constructors, destructor
		public  HelperContainerEDMX(DTE dte, Project project, Language eLanguage, TargetFrameworkVersion eVersion, ReplacingMode eReplacingMode)
											: base(dte, project, eLanguage, eVersion, eReplacingMode)
		{
			EDMXHelper = new HelperEDMX();
		}

		public  HelperContainerEDMX(Language eLanguage, ReplacingMode eReplacingMode) : this(null, null, eLanguage, TargetFrameworkVersion.Unknown, eReplacingMode)
		{
		}

		public  HelperContainerEDMX() : this(null, null, Language.CSharp, TargetFrameworkVersion.Unknown, ReplacingMode.AskBeforeReplace)
		{
		}

		protected  HelperContainerEDMX(HelperContainerEDMX source) : base(source)
		{
			// The helper is cloned rather than shared, but the helper's own clone still refers to
			// the same parser object.
			this.EDMXHelper = (HelperEDMX) source.EDMXHelper.Clone();
		}
		#endregion

		#region Public methods
		public override TemplateParserBase TemplateParser
		{
			get
			{
				return base.TemplateParser;
			}
			set
			{
				base.TemplateParser = value;
				// Without this line, the EDMX helper would keep its previous parser, or none,
				// after the container's parser is replaced.
				this.EDMXHelper.TemplateParser = value;
			} 
		}

		public override object Clone()
		{
			HelperContainerEDMX cloned = new HelperContainerEDMX(this);
			return cloned;
		}
		#endregion
	}
}
