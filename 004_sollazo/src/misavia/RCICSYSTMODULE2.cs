/*
 * Concrete "ICSYSTMODULE2" rowset class; all fields and creators come from BaseRCICSYSTMODULE2,
 * and the constructor only passes the pointer on.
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
	/// ICSYSTMODULE2 Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTMODULE2", 200)]
	public class RCICSYSTMODULE2 : misavia.Internal.BaseRCICSYSTMODULE2
	{
		public RCICSYSTMODULE2(IntPtr pobj): base(pobj)
		{
		}

					#region Methods
						#endregion
	}
}
