using System;
using System.Globalization;

namespace DalteRia
{
    /// <summary>A date, time or date-time field, stored as "yyyy-MM-dd HH:mm:ss".</summary>
    public class FieldDateTime : Field
    {
        internal const string Format = "yyyy-MM-dd HH:mm:ss";

        public FieldDateTime(IntPtr pobj) : base(pobj)
        {
        }

        internal override string Normalize(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
                return null;
            DateTime dt;
            if (DateTime.TryParseExact(strValue, Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)
                || DateTime.TryParse(strValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)
                || DateTime.TryParse(strValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
                return dt.ToString(Format, CultureInfo.InvariantCulture);
            return null;
        }
    }
}
