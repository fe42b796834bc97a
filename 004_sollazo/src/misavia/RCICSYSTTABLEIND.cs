/*
 * Concrete class for the "ICSYSTTABLEIND" definition; fields and creators are inherited, and the
 * constructor only forwards the native pointer.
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
	/// ICSYSTTABLEIND Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTTABLEIND", 200)]
	public class RCICSYSTTABLEIND : misavia.Internal.BaseRCICSYSTTABLEIND
	{
		public RCICSYSTTABLEIND(IntPtr pobj): base(pobj)
		{
		}

					#region Methods
						#endregion
	}
}
