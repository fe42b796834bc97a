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
                return !string.IsNullOrEmpty(s) && decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : (decimal?)null;
            }
            set { Value = value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : null; }
        }

        internal override string Normalize(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
                return null;
            decimal d;
            return decimal.TryParse(strValue.Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out d)
                ? d.ToString(CultureInfo.InvariantCulture) : null;
        }
    }
}
