// ================================================================================================
// GENERATED FILE, OK TO MODIFY, IT'S NOT REGENERATED.
//
// File: RCRowsetField.cs
// Namespace root: sollaZo
// Generated on: 11/03/2018 17:02
//
using System;
using DalteRia;
using System.Windows.Forms;

namespace sollazo
{
	/// <summary>
	/// Manages the rowset "RCRowsetField". See class sollazo.Internal.BaseRCRowsetField for the body 
	/// of this class, that is not modified, it's regenerated.
	/// </summary>
	[TypedInstanceClassAttribute("GRPAPPQUEST", 200)]
	public class RCRowsetField : sollazo.Internal.BaseRCRowsetField
	{
		/// <summary>
    /// Constructor used by DalteRia framework which instances typed classes using reflection.
    /// </summary>
    /// <param name="pobj">Pointer to the instanced object.</param>
		public RCRowsetField(IntPtr pobj)
		 : base(pobj)
		{
		}

		/// <summary>
		/// Each member is a single bit, so a field state is a combination of flags built with
		/// bitwise OR; for example PrimaryKey plus ValueRequired is 0x20 | 0x400 = 0x420.
		/// </summary>
		public enum FieldStateE
		{
			None = 0x00,
			Invisible = 0x01,
			NotSelectable = 0x02,
			FixDefaultValue = 0x04,
			Password = 0x08,
			NoDBUpdate = 0x10,
			PrimaryKey = 0x20,
			NotDBField = 0x40,
			ExecJoin = 0x80,
			ValidateJoin = 0x100,
			DefaultValueBySQL = 0x200,
			ValueRequired = 0x400,
			UpdateAutoStamp = 0x800,
			InsertAutoStamp = 0x1000,
			ExecSQLAtInsert = 0x2000,
			SQLChoiceListOnce = 0x4000,
			SQLChoiceListMany = 0x8000,
			JoinAtValidation = 0x10000,
            WorkField = 0x20000,
            UserFlagOn = 0x40000,
            AutoIncrementField = 0x80000,
		}

		/// <summary>
		/// True when PrimaryKey is set but neither ValueRequired nor AutoIncrementField is: 0x20
		/// gives true, while 0x420 and 0x80020 both give false.
		/// </summary>
		public bool CheckInvalidPrimaryKey(FieldStateE eQuState)
		{
			return (eQuState & FieldStateE.PrimaryKey) != FieldStateE.None &&
				(eQuState & FieldStateE.ValueRequired) == FieldStateE.None &&
				(eQuState & FieldStateE.AutoIncrementField) == FieldStateE.None;
		}

		/// <summary>
		/// Applies the rules in a fixed order and returns the key of the first rule broken, or an
		/// empty string when every rule holds. Two rules read LISTSQLNAME and QUTYPE from the
		/// current line, so the caller must first make current the line whose flags are passed in.
		/// </summary>
		public string ValidateFieldState(FieldStateE eQuState)
		{
			string Result = string.Empty;

			// A primary key cannot carry NoDBUpdate, NotDBField or WorkField: 0x20 | 0x10 = 0x30
			// returns "QuStatePKExclude".
			if ((eQuState & FieldStateE.PrimaryKey) != FieldStateE.None)
			{
				if ((eQuState & FieldStateE.NoDBUpdate) != FieldStateE.None
					|| (eQuState & FieldStateE.NotDBField) != FieldStateE.None
					|| (eQuState & FieldStateE.WorkField) != FieldStateE.None)
				{
					Result = "QuStatePKExclude";
					return Result;
				}
			}

			// ExecJoin and JoinAtValidation exclude each other.
			if ((eQuState & FieldStateE.ExecJoin) != FieldStateE.None
				&& (eQuState & FieldStateE.JoinAtValidation) != FieldStateE.None)
			{
				Result = "QuStateExecJoinExclude";
				return Result;
			}

			// A default value computed by SQL cannot be combined with either join flag or with
			// either auto stamp.
			if ((eQuState & FieldStateE.DefaultValueBySQL) != FieldStateE.None)
			{
				if ((eQuState & FieldStateE.ExecJoin) != FieldStateE.None
					|| (eQuState & FieldStateE.JoinAtValidation) != FieldStateE.None
					|| (eQuState & FieldStateE.InsertAutoStamp) != FieldStateE.None
					|| (eQuState & FieldStateE.UpdateAutoStamp) != FieldStateE.None)
				{
					Result = "QuStateSQLDefAnsExclude";
					return Result;
				}
			}

			// Only one choice list mode may be set, so the check below sees exactly one of them.
			if ((eQuState & FieldStateE.SQLChoiceListOnce) != FieldStateE.None
				&& (eQuState & FieldStateE.SQLChoiceListMany) != FieldStateE.None)
			{
				Result = "QuStateChoice1XExclude";
				return Result;
			}

			// Either choice list mode needs a list SQL name on the current line.
			if ((eQuState & FieldStateE.SQLChoiceListOnce) != FieldStateE.None
				|| (eQuState & FieldStateE.SQLChoiceListMany) != FieldStateE.None)
			{
				// Reads the current line of this rowset: the line whose flags are checked.
				if (this.fldLISTSQLNAME.IsNull())
				{
					Result = "QuStateChoiceLstEmpty";
					return Result;
				}
			}

			if ((eQuState & FieldStateE.ExecSQLAtInsert) != FieldStateE.None)
			{
				if ((eQuState & FieldStateE.ExecJoin) != FieldStateE.None
					|| (eQuState & FieldStateE.JoinAtValidation) != FieldStateE.None
					|| (eQuState & FieldStateE.DefaultValueBySQL) != FieldStateE.None)
				{
					Result = "QuStateTriggerAtInsExclude";
					return Result;
				}
			}

			// ValidateJoin needs one join mode; the check at the ExecJoin rule already rules out
			// both being set, so exactly one must be present.
			if ((eQuState & FieldStateE.ValidateJoin) != FieldStateE.None
				&& (eQuState & FieldStateE.JoinAtValidation) == FieldStateE.None
				&& (eQuState & FieldStateE.ExecJoin) == FieldStateE.None)
			{
				Result = "QuStateJoinValidationInclude";
				return Result;
			}

			// An auto increment field cannot also be required, a work field or outside the
			// database.
			if ((eQuState & FieldStateE.AutoIncrementField) != FieldStateE.None)
			{
				if ((eQuState & FieldStateE.ValueRequired) != FieldStateE.None
						|| (eQuState & FieldStateE.WorkField) != FieldStateE.None
						|| (eQuState & FieldStateE.NotDBField) != FieldStateE.None)
				{
					Result = "QuStateAutoIncExclude";
					return Result;
				}
			}

			// This is the last rule, so nothing is overwritten after it. ValueAsInt is nullable,
			// so a null QUTYPE also differs from Integer and gives "QuStateAutoIncNotNum".
			if ((eQuState & FieldStateE.AutoIncrementField) != FieldStateE.None && this.fldQUTYPE.ValueAsInt != (int)DalteRia.FieldType.Integer)
			{
				Result = "QuStateAutoIncNotNum";
			}

			return Result;
		}

		/// <summary>
		/// Checks every line of the rowset and stops at the first one that breaks a rule, returning
		/// its key. Lines with a null state are skipped, and an empty rowset returns an empty
		/// string.
		/// </summary>
		public string ValidateFieldState()
		{
			string Result = string.Empty;

			int lineCount = LineCount;
			// Each line is made current while its flags are checked, for the rules that read its
			// choice list name and type; the current line is put back afterwards.
			SaveLinePos();
			for (int i = 0; i < lineCount; i++)
			{
				if (!fldQUSTATERowset.IsNull(i))
				{
					// Moves the current line to i so that the per-line rules read this line's
					// fields.
					SelectLine(i, false, false);
					Result = ValidateFieldState(( FieldStateE ) fldQUSTATERowset.GetValueAsInt(i));
					if (!string.IsNullOrEmpty(Result))
					{
						break;
					}
				}
			}
			// Runs after the loop whether it ended normally or by break, so the caller's current
			// line is always restored.
			RestoreLinePos(false);

			return Result;
		}

		/// <summary>
		/// Checks the output mask of the current line against its character and decimal limits, and
		/// returns false after adding one validation error. It returns true when QUTYPE or OUTMASK
		/// is null, or when the type is not decimal, integer, date, time or date-time.
		/// </summary>
		public bool ValidateOutputMask()
		{
            DalteRia.Field outMask;
            DalteRia.FieldType qutype;
		    string outMaskInLine;
		    string message = string.Empty;
			int totCharDigit;
			int totDecimalDigit;
			bool decimalSeparetorIsPresent = false;
			bool isOk = true;

            if (!fldQUTYPE.IsNull())
            {
                qutype = ( DalteRia.FieldType ) fldQUTYPE.ValueAsInt.Value;

                outMask = fldOUTMASK;
                if (!outMask.IsNull())
                {
                    if (qutype == DalteRia.FieldType.FieldType_Decimal || qutype == DalteRia.FieldType.Integer ||
                        qutype == DalteRia.FieldType.FieldType_Time || qutype == DalteRia.FieldType.FieldType_Date || qutype == DalteRia.FieldType.FieldType_DateTime)
                    {
                        totCharDigit = 0;
                        totDecimalDigit = 0;
                        outMaskInLine = outMask.Value;
                        if (!fldANSMINVALUE.IsNull() && fldANSMINVALUE.ValueAsInt < 0)
                        {
                            totCharDigit++; // Count "-"
                        }

                        // Both '#' and '.' count as characters, and each '#' after the first '.'
                        // is also counted as a decimal digit; any other character is ignored. For
                        // "###.##" this gives 6 characters and 2 decimals, or 7 characters when
                        // the minimum value is negative.
                        foreach (char chMask in outMaskInLine)
                        {
                            if (chMask == '#')
                            {
                                totCharDigit++;
                                if (decimalSeparetorIsPresent)
                                {
                                    totDecimalDigit++;
                                }
                            }
                            else if (chMask == '.')
                            {
                                totCharDigit++;
                                decimalSeparetorIsPresent = true;
                            }
                        }
                        // The checks below do not stop at the first failure, so each one
                        // overwrites message. If ANSMINCHR and ANSMAXCHR are both null, both
                        // checks fail and only the "too big" text is reported.
                        if (totCharDigit > 0)
                        {
                            // Check if the defined character number can show result.
                            if (fldANSMINCHR.IsNull() || fldANSMINCHR.ValueAsInt > totCharDigit)
                            {
                                message = Application.GetAtomText("errOutputMaskTooSmall");
                                isOk = false;
                            }
                            if (fldANSMAXCHR.IsNull() || totCharDigit > fldANSMAXCHR.ValueAsInt)
                            {
                                message = Application.GetAtomText("errOutputMaskTooBig");
                                isOk = false;
                            }
                            if (totDecimalDigit > 0)
                            {
                                if (fldANSNUMDEC.IsNull() || totDecimalDigit > fldANSNUMDEC.ValueAsInt)
                                {
                                    message = Application.GetAtomText("errOutputMaskTooDecimalDigit");
                                    isOk = false;
                                }
                            }
                        }
                        else
                        {
                            // A mask with no '#' and no '.' cannot show a number or a date.
                            message = Application.GetAtomText("errOutputMaskIsInvalid");
                            isOk = false;
                        }

                        // At most one error is added per call, carrying the last message set and
                        // naming the output mask field.
                        if (!isOk)
                        {
                            Application.Errors.Add(0, DalteRia.ErrorLevel.EL_VALIDATION_ERROR, message, outMask.FieldDef.Name,
                                                        DalteRia.ObjType.OBJTYPE_FIELD_DEF, outMask.FieldDef);
                        }
                    }
                }
            }

			return isOk;
		}

	}
}
