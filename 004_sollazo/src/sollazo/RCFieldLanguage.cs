//  Code automatically created by dravoBex
namespace sollazo
{
	using System;
	using DalteRia;
	using sollazo.Internal;
	using DalteRiaInternal;

	/// <summary>
	/// Binds the same SYSTQUESTTXT definition as its base, with the value 200 in place of 100.
	/// </summary>
	[TypedInstanceClass("SYSTQUESTTXT", 200)]
	public class RCFieldLanguage:BaseRCFieldLanguage
	{
	/// <summary>
	///		Constructor for "RCFieldLanguage" class. Calls the
	///		RepoWorks "TypedRowsetBase(IntPtr,string[])" constructor (base class).
	/// </summary>
	/// <param name="pobj">
	///		Address of a RepoWorks object..
	/// </param>
		public RCFieldLanguage(IntPtr pobj)
			: base(pobj)
		{
		}

	}
}
