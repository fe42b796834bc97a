/*
 * Concrete class registered for the "ICSYSTAPPTXT" definition; it forwards the native pointer to
 * its base and adds no members of its own.
 */
using System;
using System.Data.OleDb;
using DalteRia;
using DalteRia.UI;
using DalteRia.Toolkit;
using DalteRia.Toolkit.WindowForms;
using misavia;

namespace misavia
{
	/// <summary>
	/// ICSYSTAPPTXT Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTAPPTXT", 200)]
	public class RCICSYSTAPPTXT : misavia.Internal.BaseRCICSYSTAPPTXT
	{
		public RCICSYSTAPPTXT(IntPtr pobj): base(pobj)
		{
		}

					#region Methods
						#endregion
	}
}
