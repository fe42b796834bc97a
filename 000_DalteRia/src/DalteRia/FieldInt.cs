/*
 * Stores integers, including yes/no and code values, as invariant whole-number text. Normalize
 * parses any invariant number and truncates toward zero, so 12.7 becomes 12 and -3.9 becomes -3.
 * The words true and false, in any case, become 1 and 0, and other text gives null.
 */
using System;
using System.Globalization;

namespace DalteRia
{
    /// <summary>An integer field (also yes/no and code fields).</summary>
    public class FieldInt : Field
    {
        public FieldInt(IntPtr pobj) : base(pobj)
        {
        }

        public int? GetTypedValue(int iLine)
        {
            return GetValueAsInt(iLine);
        }

        internal override string Normalize(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
                return null;
            decimal d;
            if (!decimal.TryParse(strValue.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                return strValue.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) ? "1"
                    : strValue.Trim().Equals("false", StringComparison.OrdinalIgnoreCase) ? "0" : null;
            // A value beyond the long range makes this cast throw OverflowException.
            return ((long)d).ToString(CultureInfo.InvariantCulture);
        }
    }
}
