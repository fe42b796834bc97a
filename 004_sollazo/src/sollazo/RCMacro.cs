/*
 * Adds to the Macro row set a MacroType property that turns the MACROTYPE field into a
 * RepMacro.MacroTypeE.
 */
using System;
using DalteRia;

namespace sollazo
{
    [TypedInstanceClass("Macro", 200)]
	public class RCMacro : Internal.BaseRCMacro
	{
		public RCMacro(IntPtr pobj)
			: base(pobj)
		{
		}

        /// <summary>
        /// Returns MacroTypeE.Empty when MACROTYPE is null. Otherwise it casts the stored integer
        /// to the enum. For example, a stored 3 gives the member whose underlying value is 3.
        /// </summary>
        public RepMacro.MacroTypeE MacroType
        {
            get
            {
                RepMacro.MacroTypeE type = RepMacro.MacroTypeE.Empty;
                if (!(this.fldMACROTYPE as Field).IsNull())
                {
                    type = (RepMacro.MacroTypeE)(this.fldMACROTYPE as Field).ValueAsInt;
                }
                return type;
            }
        }

	}
}
