/*
 * Holds numbers as invariant-culture decimal text and converts between that text and the
 * culture-formatted text users see. ValueAsDecimal, Normalize and FromExternal all parse with
 * NumberStyles.Any, so thousands separators, signs and currency symbols are accepted.
 */
using System;
using System.Globalization;

namespace DalteRia
{
    /// <summary>A decimal or floating point field.</summary>
    public class FieldDecimal : Field
    {
        public FieldDecimal(IntPtr pobj) : base(pobj)
        {
        }

        public decimal? ValueAsDecimal
        {
            get
            {
                decimal d;
                string s = Value;
                // Empty or unparsable stored text reads as null rather than throwing.
                return !string.IsNullOrEmpty(s) && decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : (decimal?)null;
            }
            set { Value = value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : null; }
        }

        internal override string Normalize(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
                return null;
            decimal d;
            // Trims first; decimal keeps its scale, so 1,234.50 is stored as 1234.50.
            return decimal.TryParse(strValue.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d)
                ? d.ToString(CultureInfo.InvariantCulture) : null;
        }

        /// <summary>With decimals, the value as the pages show it: that many decimals and the culture's separators.</summary>
        internal override string ToExternal(string strValue)
        {
            decimal d;
            // With Precision 2 under en-US, stored 1234.5 shows as 1,234.50; with Precision 0 or
            // less the stored text is shown as it is.
            return FieldDef.Precision > 0 && decimal.TryParse(strValue, NumberStyles.Any, CultureInfo.InvariantCulture, out d)
                ? d.ToString("N" + FieldDef.Precision, CultureInfo.CurrentCulture) : strValue;
        }

        internal override string FromExternal(string strValue)
        {
            decimal d;
            // The user's culture is tried first, so de-DE text 1.234,5 becomes 1234.5; text that
            // culture rejects is retried as invariant text through Normalize.
            return strValue != null && decimal.TryParse(strValue.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d)
                ? d.ToString(CultureInfo.InvariantCulture) : Normalize(strValue);
        }
    }
}
