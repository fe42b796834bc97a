/*
 * Text field whose normalization only turns an empty string into null, keeping whitespace and all
 * other text as given.
 */
using System;

namespace DalteRia
{
    /// <summary>A text field.</summary>
    public class FieldString : Field
    {
        public FieldString(IntPtr pobj) : base(pobj)
        {
        }

        internal override string Normalize(string strValue)
        {
            return strValue == string.Empty ? null : strValue;
        }
    }
}
