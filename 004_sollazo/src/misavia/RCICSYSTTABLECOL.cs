/*
 * Concrete "ICSYSTTABLECOL" rowset class with no members of its own; its constructor passes the
 * native pointer to BaseRCICSYSTTABLECOL.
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
	/// ICSYSTTABLECOL Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTTABLECOL", 200)]
	public class RCICSYSTTABLECOL : misavia.Internal.BaseRCICSYSTTABLECOL
	{
		public RCICSYSTTABLECOL(IntPtr pobj): base(pobj)
		{
		}

					#region Methods
						#endregion
	}
}
