/*
 * Concrete "ICSYSTTABLEINDCO" rowset class; BaseRCICSYSTTABLEINDCO supplies all fields and
 * creators, and this constructor just passes the pointer on.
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
	/// ICSYSTTABLEINDCO Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTTABLEINDCO", 200)]
	public class RCICSYSTTABLEINDCO : misavia.Internal.BaseRCICSYSTTABLEINDCO
	{
		public RCICSYSTTABLEINDCO(IntPtr pobj): base(pobj)
		{
		}

					#region Methods
						#endregion
	}
}
