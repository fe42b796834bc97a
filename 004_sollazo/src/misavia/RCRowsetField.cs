/*
 * Adds checks of per-row state bit masks to the GRPAPPQUEST rowset wrapper. FieldStateE gives one
 * bit per option. The single-mask overload tests a fixed sequence of exclusion and inclusion rules
 * and returns the identifier of the first one broken. The parameterless overload applies it to the
 * QUSTATEREP value of each row until one fails.
 */
using System;

using DalteRia;

namespace misavia
{ /* namespace */

	/* helpers */
	using Argument = System.ArgumentException;
	using Exception = System.Exception;

	/* C# features */
	using TypedInstanceClass = DalteRia.TypedInstanceClassAttribute;
	using TypedRowsetBase = DalteRia.TypedRowsetBase;
	/* QuestBase on modulename group */
	[TypedInstanceClass("GRPAPPQUEST", 200)] 
	public class RCRowsetField : Internal.BaseRCRowsetField
	{ /* class RCRowsetField */

		// constructor
		public RCRowsetField (System.IntPtr pobj)
		    : base (pobj)
		{ }

		/// <summary>
		/// Each member after None is a distinct power of two, so values combine with | and are
		/// tested with &amp;.
		/// </summary>
		public enum FieldStateE { None = 0x0000, 
			Invisible= 0x0001,
			NotSelectable= 0x0002,
			FixDefaultValue= 0x0004,
			Password= 0x0008,
			NoDBUpdate= 0x0010,
			PrimaryKey= 0x0020,
			NotDBField= 0x0040,
			ExecJoin= 0x0080,
			ValidateJoin= 0x0100,
			DefaultValueBySQL= 0x0200,
			ValueRequired= 0x0400,
			UpdateAutoStamp= 0x0800,
			InsertAutoStamp= 0x1000,
			ExecSQLAtInsert= 0x2000,
			SQLChoiceListOnce= 0x4000,
			SQLChoiceListMany= 0x8000,
			JoinAtValidation= 0x10000,
			WorkField= 0x20000,
			UserFlagOn= 0x40000,
			AutoIncrementField= 0x80000
		}
		/// <summary>
		/// Returns string.Empty when no rule fires; otherwise only the first broken rule in this
		/// order is reported. Bits outside the named flags are never tested.
		/// </summary>
		public string ValidateFieldState( FieldStateE eQuState )
		{
			// empty string is OK.
			string sErrorMessage= string.Empty;

			// Example: PrimaryKey|NoDBUpdate, 0x30, stops here with QuStatePKExclude.
			if ( ( eQuState & FieldStateE.PrimaryKey ) != 0
			&& ( ( eQuState & FieldStateE.NoDBUpdate ) != 0
			||  ( eQuState & FieldStateE.NotDBField ) != 0
			||  ( eQuState & FieldStateE.WorkField ) != 0 ) )
			{
				sErrorMessage= "QuStatePKExclude";
			}
			else
				if ( ( eQuState & FieldStateE.ExecJoin ) != 0
				&& ( eQuState & FieldStateE.JoinAtValidation ) != 0 )
			{
				sErrorMessage= "QuStateExecJoinExclude";
			}
			else
				if ( ( eQuState & FieldStateE.DefaultValueBySQL ) != 0
				&& ( ( eQuState & FieldStateE.ExecJoin ) != 0
				||  ( eQuState & FieldStateE.JoinAtValidation ) != 0
				||  ( eQuState & FieldStateE.InsertAutoStamp ) != 0
				||  ( eQuState & FieldStateE.UpdateAutoStamp ) != 0 ) )
			{
				sErrorMessage= "QuStateSQLDefAnsExclude";
			}
			else
				if ( ( eQuState & FieldStateE.SQLChoiceListOnce ) != 0
				&& ( eQuState & FieldStateE.SQLChoiceListMany ) != 0 )
			{
				sErrorMessage= "QuStateChoice1XExclude";
			}
			else
				if ( ( eQuState & FieldStateE.ExecSQLAtInsert ) != 0
				&& ( ( eQuState & FieldStateE.ExecJoin ) != 0
				||  ( eQuState & FieldStateE.JoinAtValidation ) != 0
				||  ( eQuState & FieldStateE.DefaultValueBySQL ) != 0 ) )
			{
				sErrorMessage= "QuStateTriggerAtInsExclude";
			}
			else
				if ( ( eQuState & FieldStateE.ValidateJoin ) != 0
				&& ( eQuState & FieldStateE.JoinAtValidation ) == 0
				&& ( eQuState & FieldStateE.ExecJoin ) == 0 )
			{
				// ValidateJoin needs ExecJoin or JoinAtValidation; having both was already
				// rejected above.
				sErrorMessage= "QuStateJoinValidationInclude";
			}
			else
				if ( ( eQuState & FieldStateE.PrimaryKey ) != 0
				&& ( eQuState & FieldStateE.ValueRequired ) == 0
				&& ( eQuState & FieldStateE.AutoIncrementField ) == 0 )
			{
				// Example: PrimaryKey alone, 0x20, passes every earlier rule and fails here;
				// adding ValueRequired, 0x420, passes all rules.
				sErrorMessage= "QuStatePKInclude";
			}
			else
				if ( ( eQuState & FieldStateE.AutoIncrementField ) != 0
				&& ( ( eQuState & FieldStateE.ValueRequired ) != 0
				||  ( eQuState & FieldStateE.WorkField ) != 0
				||  ( eQuState & FieldStateE.NotDBField ) != 0 ) )
			{
				sErrorMessage= "QuStateAutoIncExclude";
			}

			return sErrorMessage;
		}

		public string ValidateFieldState()
		{
			string sErrorMessage= string.Empty;

			int intLineCount= LineCount;
			// Rows are checked in index order; an empty rowset, or one whose QUSTATEREP values are
			// all null, yields an empty string.
			for ( int i= 0; i < intLineCount; ++i )
			{
				if( false == fldQUSTATEREP.IsNull( i ) )
				{
					// The stored int is cast straight to FieldStateE, without a range check.
					sErrorMessage= ValidateFieldState( 
						(FieldStateE) fldQUSTATEREP.GetValueAsInt(i) );
					// Stops at the earliest invalid row, but only its rule identifier is returned,
					// not the row index.
					if (false == string.IsNullOrEmpty(sErrorMessage)) break;
				}
			}
			return sErrorMessage;
		}
	} /* class RCRowsetField */
} /* namespace */
