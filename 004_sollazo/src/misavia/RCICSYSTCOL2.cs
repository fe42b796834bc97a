/*
 * Concrete class for the "ICSYSTCOL2" definition, registered under its base's name with a
 * different attribute number; it adds nothing.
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
	/// ICSYSTCOL2 Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTCOL2", 200)]
	public class RCICSYSTCOL2 : misavia.Internal.BaseRCICSYSTCOL2
	{
		public RCICSYSTCOL2(IntPtr pobj): base(pobj)
		{
		}

					#region Methods
						#endregion
	}
}
