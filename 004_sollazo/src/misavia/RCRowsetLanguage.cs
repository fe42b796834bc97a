using System;

using DalteRia;

namespace misavia
{ /* namespace */
    /* helpers */
    using Argument	= System.ArgumentException;
    using Exception = System.Exception;

    /* C# features */
    using TypedInstanceClass	= DalteRia.TypedInstanceClassAttribute;
    using TypedRowsetBase		= DalteRia.TypedRowsetBase;
    /* QuestLangBase on modulename group */
	[TypedInstanceClass("GRPMODGRPTXT", 200)]
	public class RCRowsetLanguage : Internal.BaseRCRowsetLanguage
	{ /* class RCRowsetLanguage */

		// constructor
		public RCRowsetLanguage (System.IntPtr pobj)
		    : base (pobj)
		{ }
		
	} /* class RCRowsetLanguage */
} /* namespace */
