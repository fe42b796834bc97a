/*
 * Concrete class registered for "ICSYSTTABLE2"; everything it offers comes from
 * BaseRCICSYSTTABLE2, and its constructor only forwards the pointer.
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
	/// ICSYSTTABLE2 Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTTABLE2", 200)]
	public class RCICSYSTTABLE2 : misavia.Internal.BaseRCICSYSTTABLE2
	{
		public RCICSYSTTABLE2(IntPtr pobj): base(pobj)
		{
		}

					#region Methods
						#endregion
	}
}
