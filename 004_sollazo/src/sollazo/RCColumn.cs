/*
 * Concrete SYSTCOL class adding a column name that falls back when the case field is empty.
 */
using System;
using sollazo.Internal;

namespace sollazo
{
    [DalteRia.TypedInstanceClass("SYSTCOL", 200)]
    public class RCColumn : BaseRCColumn
    {
        public RCColumn(IntPtr pobj) : base(pobj)
        {
        }

        /// <summary>
        /// Get column name "case" (the exact column name ...)
        /// </summary>
        public string ColumnNameCase
        {
            get
            {
                // Example: COLNAMECASE null and COLNAME "CUSTID" returns "CUSTID"; otherwise
                // COLNAMECASE wins.
                if (fldCOLNAMECASE.IsNull() == true)
                {
                    return fldCOLNAME.Value;
                }
                return fldCOLNAMECASE.Value;
            }
        }
    }
}
