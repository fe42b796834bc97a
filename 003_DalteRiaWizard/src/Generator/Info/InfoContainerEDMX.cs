using System;
using System.Collections.Generic;

using EnvDTE;

using DalteRia.Toolkit;

namespace DalteRia.Wizard.Generator.Info
{
	/// <summary>
	/// Wizard information container, mainly to be used by UI controls. Note that this class doesn't have Wizard's context dictionary as we are 
	/// trying to reduce the access to the whole context dictionary object outside wizard. This class has a chance to interrogate Wizard's 
	/// context dictionary for some information (e.g., ProjectInfo). If you need a specific information stored in wizard context dictionary, 
	/// you may need to copy it somewhere here.
	/// </summary>
	public class  InfoContainerEDMX : InfoContainerBase, ICloneable
	{
		#region Public properties
		public  InfoEDMX  EDMXInfo{ get; private set; }
		#endregion

		#region Constructors, destructor
		/// <summary>
		/// Parameterless constructor, so generic code using new() (WizardContext) can create the
		/// container. In this case EDMXInfo stays null.
		/// </summary>
		public  InfoContainerEDMX()		{}

		public  InfoContainerEDMX(Application app, ReplacingMode eReplacingMode, Language eLanguage, bool bDebug, bool bUseSignedAssemblies, TargetFrameworkVersion eTargetFrameworkVersion, InfoEDMX edmxInfo)
					: base(app, eReplacingMode, eLanguage, bDebug, bUseSignedAssemblies, eTargetFrameworkVersion)
		{
			this.EDMXInfo = edmxInfo;
		}

		/// <summary>
		/// Built from the wizard context. EDMXInfo is not set here and is left null.
		/// </summary>
		public  InfoContainerEDMX(Dictionary<string, object> dictContext) : base(dictContext)
		{
		}

		protected  InfoContainerEDMX(InfoContainerEDMX edmxInfoContainer) : base(edmxInfoContainer)
		{
			// A deep copy, so that editing the clone in the UI does not change the source's EDMX
			// settings.
			this.EDMXInfo = edmxInfoContainer.EDMXInfo == null ? null : edmxInfoContainer.EDMXInfo.Clone() as InfoEDMX;
		}
		#endregion

		#region ICloneable methods
		public override object Clone()
		{
			var cloned = new InfoContainerEDMX(this);
			return cloned;
		}
		#endregion
	}
}
