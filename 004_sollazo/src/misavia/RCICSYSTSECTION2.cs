/*
 * Concrete class for the "ICSYSTSECTION2" definition; the constructor hands the native pointer to
 * the base, which supplies every field and creator.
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
	/// ICSYSTSECTION2 Instance class
	/// </summary>

	[TypedInstanceClass("ICSYSTSECTION2", 200)]
	public class RCICSYSTSECTION2 : misavia.Internal.BaseRCICSYSTSECTION2
	{
		public RCICSYSTSECTION2(IntPtr pobj): base(pobj)
		{
		}

					#region Methods
						#endregion
	}
}
