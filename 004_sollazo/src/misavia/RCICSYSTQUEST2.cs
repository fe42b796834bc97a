/*
 * Concrete "ICSYSTQUEST2" rowset class with no members of its own; fields and creators are
 * inherited from BaseRCICSYSTQUEST2.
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
	/// ICSYSTQUEST2 Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTQUEST2", 200)]
	public class RCICSYSTQUEST2 : misavia.Internal.BaseRCICSYSTQUEST2
	{
		public RCICSYSTQUEST2(IntPtr pobj): base(pobj)
		{
		}

					#region Methods
						#endregion
	}
}
