// ----------------------------------------------------------------------------
#region Using clauses

using System;
using DalteRia;

#endregion

namespace misavia
{
	/// <summary>
	/// Concrete SYSTCOL wrapper, tagged with the same definition name as its base but with 200
	/// instead of 100.
	/// </summary>
	[TypedInstanceClass("SYSTCOL", 200)]
	public class RCColumn : misavia.Internal.BaseRCColumn
	{
		public RCColumn(IntPtr pobj) : base(pobj)
		{
		}

        public string ColumnNameCase
        {
            get
            {
                // Example: with COLNAMECASE null and COLNAME "Amount", this returns "Amount".
                return fldCOLNAMECASE.IsNull() ? fldCOLNAME.Value : fldCOLNAMECASE.Value;
            }
        }

	}
}
