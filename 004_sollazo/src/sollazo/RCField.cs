//  Code automatically created by dravoBex
namespace sollazo
{
	using System;
	using DalteRia;
	using sollazo.Internal;
	using DalteRiaInternal;

	[TypedInstanceClass("SYSTQUEST", 200)]
	public class RCField:BaseRCField
	{
		public RCField(IntPtr pobj)
			: base(pobj)
		{
		}

		/// <summary>
		/// A null QUTYPE gives ptUnknownCompType, which falls to NotApplicable in
		/// GetChoiceTypeByColumnType. The int cast is unchecked, so a number with no FieldType
		/// member also reaches the default case.
		/// </summary>
		private FieldType GetFieldType()
		{
		FieldType ret = fldQUTYPE.IsNull() ? FieldType.ptUnknownCompType : (FieldType) fldQUTYPE.ValueAsInt.Value;
		return ret;
		}

		/// <summary>
		/// Map from RC field type to choice list type
		/// </summary>
		/// <param name="eColumnType">The field type of the column</param>
		/// <returns>The matching choice list type</returns>
		public static ChoiceType GetChoiceTypeByColumnType(FieldType eColumnType)
		{
			ChoiceType ret;

			// Any type not listed below, including ptUnknownCompType, yields NotApplicable.
			switch (eColumnType)
			{
				case FieldType.Alpha:
				case FieldType.Integer:
				case FieldType.ptLongIntCompType:
				case FieldType.ptSmallIntCompType:
				case FieldType.FieldType_Double:
				case FieldType.ptBooleanCompType:
				case FieldType.ptPercentageCompType:
					ret =  ChoiceType.SearchableChoiceList;
					break;

				case FieldType.Money:

					ret =  ChoiceType.MoneyValidation;
					break;
				case FieldType.FieldType_Date:
					ret =  ChoiceType.MoneyValidation;
					break;
				default:
					ret = ChoiceType.NotApplicable;
					break;

			}
			return ret;
		}

			/// <summary>
		/// Get the ChoiceType depending on the column's type
		/// </summary>
		/// <returns>The matching choice list type</returns>
		public ChoiceType GetChoiceListType()
		{
			return (GetChoiceTypeByColumnType(GetFieldType()));
		}

		/// <summary>
		/// Return the Name with its Case (Lower or Upper)
		/// </summary>
		public string FieldNameCase
		{
			get
			{
			// Falls back to QUNAME when QUNAMECASE is null; an empty but non-null QUNAMECASE is
			// still returned as is.
			string fieldName;

			if ( this.fldQUNAMECASE.IsNull())
			{
				fieldName = this.fldQUNAME.Value;
			}
			else
			{
				fieldName = this.fldQUNAMECASE.Value;
			}
			return fieldName;

			}

		}
	}
}
