/*
 * Keeps date and time values as invariant yyyy-MM-dd HH:mm:ss text and converts them to and from
 * the current culture for display. Normalize accepts the stored form first, then any invariant or
 * current-culture text, and rewrites it into the stored form. FromExternal tries the current
 * culture before falling back to Normalize. ToExternal turns stored text back into culture text
 * according to the field type.
 */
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

        /// <summary>
        /// Empty or unparsable text yields null, and seconds are the finest unit the stored form
        /// keeps.
        /// </summary>
        internal override string Normalize(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
                return null;
            DateTime dt;
            // The stored form is tried exactly first, then loose invariant parsing, then the
            // user's culture. Slash-separated text is therefore read month-first by the invariant
            // culture before the user's culture is consulted.
            if (DateTime.TryParseExact(strValue, Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)
                || DateTime.TryParse(strValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)
                || DateTime.TryParse(strValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
                return dt.ToString(Format, CultureInfo.InvariantCulture);
            return null;
        }

        /// <summary>The value in the current culture: a date's short date, a time's long time, else both.</summary>
        internal override string ToExternal(string strValue)
        {
            DateTime dt;
            // Text not in the stored form is returned unchanged instead of being reformatted.
            if (!DateTime.TryParseExact(strValue, Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return strValue;
            return FieldDef.Type == FieldType.FieldType_Date ? dt.ToShortDateString()
                : FieldDef.Type == FieldType.FieldType_Time ? dt.ToLongTimeString() : dt.ToString();
        }

        internal override string FromExternal(string strValue)
        {
            DateTime dt;
            return DateTime.TryParse(strValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)
                ? dt.ToString(Format, CultureInfo.InvariantCulture) : Normalize(strValue);
        }
    }
}
