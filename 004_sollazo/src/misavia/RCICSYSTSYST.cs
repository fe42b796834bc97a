/*
 * Concrete "ICSYSTSYST" rowset class; it adds nothing to BaseRCICSYSTSYST beyond a constructor
 * that forwards the native pointer.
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
	/// ICSYSTSYST Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTSYST", 200)]
	public class RCICSYSTSYST : misavia.Internal.BaseRCICSYSTSYST
	{
		public RCICSYSTSYST(IntPtr pobj): base(pobj)
		{
		}

					#region Methods
						#endregion
	}
}
