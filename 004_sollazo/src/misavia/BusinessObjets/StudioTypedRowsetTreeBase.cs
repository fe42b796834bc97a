/*
 * Shared base for studio business objects held in a rowset tree: it keeps a validation error list
 * and an optional language handler, checks the language child rowset, reads primary key values,
 * and copies or moves an object to a new primary key. Copy and Move both duplicate the current
 * root line and write the destination key into it through SetFullDestPK. They then check
 * ValidateBeforeSave and call UpdateCopyMoveToDB, which saves, updates the modification date of
 * each affected location, and commits or rolls back. Subclasses override ValidateBeforeDelete and
 * ValidateBeforeSave, which both return true here.
 */
#region Using directives

using System;
using System.Collections.Generic;

using DalteRia;

#endregion

namespace misavia.BusinessObjets
{
	/// <summary>
	/// Base class of the studio business objects : validation, language handling, copy and move.
	/// </summary>
	public class StudioTypedRowsetTreeBase : TypedRowsetTreeBase
	{
		/// <summary>
		/// Created once in the constructor, so ErrValidationInfos never returns null; the copy,
		/// move and error helpers clear it and fill it.
		/// </summary>
		private ErrorValidationInfos m_errValidation;
		/// <summary>
		/// Stays null until a caller sets LanguageHandler; ValidateLangInfo throws if it is still
		/// null when a language rowset exists.
		/// </summary>
		private SCMultiLangHandler m_langHandler = null;

		public StudioTypedRowsetTreeBase(IntPtr pobj) : base(pobj)
		{
			m_errValidation = new ErrorValidationInfos();
		}

		#region Properties
		/// <summary>
		/// Gets or sets the handler of the language versions
		/// </summary>
		public SCMultiLangHandler LanguageHandler
		{
			get { return m_langHandler; }
			set { m_langHandler = value; }
		}

		/// <summary>
		/// Retrieve the validation errors
		/// </summary>
		public ErrorValidationInfos ErrValidationInfos
		{
			get { return m_errValidation; }
		}
		#endregion

		#region Validation
		public virtual bool ValidateBeforeDelete()
		{
			return true;
		}

		public virtual bool ValidateBeforeSave()
		{
			return true;
		}

		/// <summary>
		/// Validates every line of the language rowset, then the language handler
		/// </summary>
		public virtual bool ValidateLangInfo()
		{
			bool valid = true;

			// The first child rowset is taken as the language rowset; with no child rowsets
			// nothing is checked, the handler is not needed and the result is true.
			if (this.RootRowset.ChildRowsets.Count > 0)
			{
				Rowset rsLang = this.RootRowset.ChildRowsets[0];
				int curLine = rsLang.CurrentLine;

				if (LanguageHandler == null)
				{
					throw new InvalidOperationException("Method cannot be called when the LanguageHandler is not set");
				}

				for (int line = 0; line < rsLang.LineCount && valid; line++)
				{
					rsLang.SelectLine(line, true, false);
					valid = rsLang.ValidActiveLine(true) == 0;
				}

				if (valid)
				{
					valid = m_langHandler.ValidateLangInfo();
					if (valid)
					{
						// The line that was current before the loop is reselected only when every
						// check passed.
						rsLang.SelectLine(curLine, true, true);
					}
				}
				else
				{
					// On a line failure the failing line stays current and the handler is
					// refreshed; when only the handler's own check fails, neither of these
					// happens.
					rsLang.SelectLine(rsLang.CurrentLine, true, true);
					m_langHandler.Refresh();
				}
			}
			return valid;
		}
		#endregion

		#region Primary key
		/// <summary>
		/// Return the values of the primary key fields of the current line
		/// </summary>
		public string[] GetCurrentPrimaryKey()
		{
			List<string> keys = new List<string>();

			// One value per primary-key field of the current line, in the order of the root
			// rowset's fields.
			foreach (Field fld in this.RootRowset.Fields)
			{
				if (fld.FieldDef.IsPrimaryKey)
				{
					keys.Add(fld.Value);
				}
			}
			return keys.ToArray();
		}
		#endregion

		#region Copy / Move
		/// <summary>
		/// Runs before the save and gathers system, section path and module for every root line,
		/// for UpdateRepository; a field that does not exist leaves null in its slot.
		/// </summary>
		private string[][] RetObjLocationAffected()
		{
			Rowset rs = this.RootRowset;
			Field fldSysName = rs.Fields["APPSYSTNAME"];
			Field fldSectPath = rs.Fields["SECTFULLPATH"];
			Field fldModName = rs.Fields["MODNAME"];
			string[][] locations = new string[rs.LineCount][];

			for (int line = 0; line < rs.LineCount; line++)
			{
				string sysName = fldSysName != null ? fldSysName.GetValue(line, false) : null;
				string sectPath = fldSectPath != null ? fldSectPath.GetValue(line, false) : null;
				string modName = fldModName != null ? fldModName.GetValue(line, false) : null;

				locations[line] = new string[] { sysName, sectPath, modName };
			}
			return locations;
		}

		private bool UpdateRepository(string[][] arrLocations)
		{
			bool ok = true;

			foreach (string[] location in arrLocations)
			{
				// The &= keeps visiting every location after a failure; any non-zero return makes
				// the whole result false.
				ok &= SCStudioHelper.ModChgLastModifDateF(location[0], location[1], location[2]) == 0;
			}
			return ok;
		}

		private bool UpdateCopyMoveToDB()
		{
			string[][] locations = null;
			bool done = false;

			try
			{
				ErrValidationInfos.Clear();
				locations = RetObjLocationAffected();

				// This save does not commit; the finally block chooses between commit and
				// rollback.
				ErrorCode err = (ErrorCode)this.UpdateToDb(false);

				if (err != ErrorCode.NoError)
				{
					string msg;

					// A duplicate key gets its own message; every other error code gets the
					// generic one.
					if (err == ErrorCode.AlreadyExist)
					{
						msg = this.Application.GetAtomText("ERR_DROP_COPY_ALREADY_DEFINED", AtomType.Message);
					}
					else
					{
						msg = this.Application.GetAtomText("ERR_DROP_COPY_UNKNOW", AtomType.Message);
					}

					this.Application.Errors.Add(0, ErrorLevel.Error, msg, this.RootRowset.RowsetDef.Name, ObjType.Rowset, this.RootRowset);
					ErrValidationInfos.SetError(msg);
				}
				else
				{
					done = true;
				}
			}
			finally
			{
				// Commit needs both a successful save and a successful date update.
				// UpdateRepository is skipped when the save failed, and the rollback still runs if
				// the try block throws. done can be true even though the transaction was rolled
				// back.
				if (done && UpdateRepository(locations))
				{
					this.Application.DataConnection.Commit();
					this.ResetState();
				}
				else
				{
					this.Application.DataConnection.Rollback();
				}
			}
			return done;
		}

		protected virtual string GetErrImportPrgMod(ErrorCode errCodeE)
		{
			string atomName;

			switch (errCodeE)
			{
				case ErrorCode.OutOfMemory:
					atomName = "errOutOfMemory";
					break;
				case ErrorCode.AlreadyExist:
					atomName = "errProgOrModAlreadyExist";
					break;
				case ErrorCode.SystemNotFound:
					atomName = "errSysNotFound";
					break;
				case ErrorCode.SectionNotFound:
					atomName = "errSectNotFound";
					break;
				default:
					atomName = string.Empty;
					break;
			}

			// Codes that are not listed return an empty string without any text lookup.
			return atomName != string.Empty ? this.Application.GetAtomText(atomName, AtomType.Message) : string.Empty;
		}

		private int DuplicateBusinessObject(Rowset rsObject)
		{
			if (rsObject.DuplicateLine() != 0)
			{
				throw new ApplicationException("Unable to Copy Business Object !");
			}
			// Index of the duplicated line, which DuplicateLine leaves as the current line.
			return rsObject.CurrentLine;
		}

		protected virtual bool ProMoveComponent(SCUtil.ComponentTypeE eComponentType, string strSystem, string strComponentName, string strNewSectionPath)
		{
			ErrValidationInfos.Clear();

			string errMsg;
			bool moved = SCUtil.MoveTo(this.Application, eComponentType, strSystem, strComponentName, strNewSectionPath, out errMsg);

			if (!moved)
			{
				ErrValidationInfos.SetError(errMsg);
			}
			return moved;
		}

		protected virtual bool DestIsIntraSystem(string[][] arrDestPK)
		{
			// Takes the first pair as {field name, system value}, so arrDestPK must start with the
			// system entry.
			string destSystem = arrDestPK[0][1];
			string curSystem = this.RootRowset.Fields["APPSYSTNAME"].Value;

			return destSystem == curSystem;
		}

		protected virtual void AddError(string strError)
		{
			ErrValidationInfos.Clear();
			this.Application.Errors.Add(0, ErrorLevel.Warning, strError);
			ErrValidationInfos.SetError(strError);
		}

		protected virtual string BuildWhereClauseFromCurSection(string strSectFullPathFather)
		{
			string where = string.Empty;
			ChoiceList sections = this.Application.CreateChoiceList(ChoiceType.Custom);

			SCUtil.BuildAncestorSectionListv(strSectFullPathFather, sections);

			// Each section adds one equality test joined by OR: sections A and A/B give "
			// SECTFULLPATH = 'A' OR SECTFULLPATH = 'A/B'"; an empty list returns an empty string.
			for (int i = 0; i < sections.Count; i++)
			{
				// Single quotes are doubled, so O'B becomes 'O''B' inside the SQL literal.
				string sectPath = sections.GetCode(i).Trim().Replace("'", "''");

				where += string.IsNullOrEmpty(where) ? string.Format(" SECTFULLPATH = '{0}'", sectPath) : string.Format(" OR SECTFULLPATH = '{0}'", sectPath);
			}
			return where;
		}

		protected virtual void SetFullDestPK(string[][] arrDestPK)
		{
			Rowset rs = this.RootRowset;

			foreach (string[] pkPart in arrDestPK)
			{
				// Each entry is {field name, value}; an unknown name throws after the earlier
				// fields have already been changed.
				Field fld = rs.Fields[pkPart[0]];

				if (fld == null)
				{
					throw new ApplicationException("Drop : Unable to create the destination PK !");
				}
				fld.Value = pkPart[1];
			}
		}

		/// <summary>
		/// Copies the business object to the destination primary key
		/// </summary>
		public virtual bool Copy(string[][] arrDestPK)
		{
			bool copied = false;
			Rowset rs = this.RootRowset;

			// The saved position lets the finally block remove the temporary copy and return to
			// the original line, whether the save succeeds or not.
			rs.SaveLinePos();
			DuplicateBusinessObject(rs);

			try
			{
				SetFullDestPK(arrDestPK);
				if (ValidateBeforeSave())
				{
					copied = UpdateCopyMoveToDB();
				}
			}
			finally
			{
				rs.RemoveLine();
				rs.RestoreLinePos(true);
			}
			return copied;
		}

		/// <summary>
		/// Moves the business object to the destination primary key
		/// </summary>
		public virtual bool Move(string[][] arrDestPK)
		{
			bool moved = false;
			Rowset rs = this.RootRowset;
			// The original line is tracked by bookmark and found again with LineFromBookmark after
			// lines are added and removed.
			IntPtr bookmark = rs.LineBookmark(rs.CurrentLine);

			if (ValidateBeforeDelete())
			{
				int newLine = DuplicateBusinessObject(rs);

				SetFullDestPK(arrDestPK);
				rs.SaveLinePos();

				if (ValidateBeforeSave())
				{
					// The original line is deleted in the rowset before UpdateCopyMoveToDB, then
					// the position saved after setting the key is restored.
					rs.SelectLine(rs.LineFromBookmark(bookmark), true, true);
					if (rs.DeleteLine() != 0)
					{
						throw new ApplicationException("Unable to delete Business Object !");
					}
					rs.RestoreLinePos(true);

					moved = UpdateCopyMoveToDB();
					if (!moved)
					{
						// If the save failed, the copy is removed and the original line is
						// reselected and set back to Unchanged.
						rs.SelectLine(newLine, false, false);
						rs.RemoveLine();
						rs.SelectLine(rs.LineFromBookmark(bookmark), false, true);
						rs.LineState = LineState.Unchanged;
					}
				}
				else
				{
					// Validation refused the copy: drop it and reselect the original line.
					rs.RestoreLinePos(true);
					rs.SelectLine(newLine, false, false);
					rs.RemoveLine();
					rs.SelectLine(rs.LineFromBookmark(bookmark), false, true);
				}
			}
			return moved;
		}
		#endregion
	}
}
