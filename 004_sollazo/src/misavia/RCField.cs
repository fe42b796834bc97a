// ----------------------------------------------------------------------------
#region Using clauses

using System;
using DalteRia;

#endregion

namespace misavia
{
	/// <summary>
	/// Concrete SYSTQUEST wrapper that turns the stored QUTYPE integer into a choice-list type.
	/// </summary>
	[TypedInstanceClass("SYSTQUEST", 200)]
	public class RCField : misavia.Internal.BaseRCField
	{
		public RCField(IntPtr pobj) : base(pobj)
		{
		}

        private FieldType GetFieldType()
        {
            // A null QUTYPE maps to FIELD_TYPE_UNKNOWN. Any other integer is cast directly, so a
            // value outside the enum's named members passes through unchanged.
            return fldQUTYPE.IsNull () ? FieldType.FIELD_TYPE_UNKNOWN : (FieldType)fldQUTYPE.ValueAsInt;
        }

        /// <summary>
        /// The seven scalar types give CHOICETYPE_DIC, and MEMO and TEXT both give CHOICETYPE_MEMO.
        /// Anything else, including FIELD_TYPE_UNKNOWN, falls to CHOICETYPE_RIC.
        /// </summary>
        public static ChoiceType GetChoiceTypeByColumnType(FieldType eColumnType)
        {
	        switch (eColumnType)
	        {
		        case FieldType.FIELD_TYPE_BOOL:
		        case FieldType.FIELD_TYPE_CHAR:
		        case FieldType.FIELD_TYPE_DATE:
		        case FieldType.FIELD_TYPE_DECIMAL:
		        case FieldType.FIELD_TYPE_INT:
		        case FieldType.FIELD_TYPE_TIME:
		        case FieldType.FIELD_TYPE_FLOATING:
			        return ChoiceType.CHOICETYPE_DIC;

		        case FieldType.FIELD_TYPE_MEMO:
			        return ChoiceType.CHOICETYPE_MEMO;

		        case FieldType.FIELD_TYPE_TEXT:
			        return ChoiceType.CHOICETYPE_MEMO;

		        default:
			        return ChoiceType.CHOICETYPE_RIC;
	        }
        }
    	
        public ChoiceType GetChoiceListType()
        {
	        // Example: a null QUTYPE becomes FIELD_TYPE_UNKNOWN, which the default branch turns
	        // into CHOICETYPE_RIC.
	        return GetChoiceTypeByColumnType (GetFieldType ());
        }

        public string FieldNameCase
        {
            get
            {
                // Falls back to QUNAME when the case-preserving name is null.
                return fldQUNAMECASE.IsNull() ? fldQUNAME.Value : fldQUNAMECASE.Value;
            }
        }

	}
}
