/*
 * Macro tree with save validation for its parameter lines. Before a save, ValidateBeforeSave runs
 * the row-level check on each created or updated parameter line, then checks that parameter names
 * are unique among the lines not marked deleted. Each check stops at its first failure and leaves
 * that line selected. Deletes are never blocked.
 */
using System;
using System.IO;
using DalteRia;
using DalteRia.Toolkit.Window;
using misavia.BusinessObjets;

namespace misavia
{
	[TypedInstanceClass("APPMACRO", 200)]
	public  class RepMacro : misavia.Internal.BaseRepMacro
	{
        public RepMacro(IntPtr pobj) : base(pobj) { }

		#region Prepare Data

		public void InitSqlCmds()
		{
			// Has the parameter child rowset load its lines sorted by QUINDEX; it affects only
			// selects that run after this call.
			this.RowsetTreeDef.FindNode("APPMACROQUEST").SetSelectSqlOrderBy("ORDER BY QUINDEX");
		}

		#endregion

		#region Validate Data

		public override bool ValidateBeforeDelete()
		{
			return true;
		}

		/// <summary>
		/// Only undeleted lines are counted, so a name freed by deleting a line can be reused.
		/// Example: names A, B, A yield ERR_FIELD_USED formatted with "A" at the third line, which
		/// is then selected, and the method returns false.
		/// </summary>
		bool EnsureUniqueFieldNames()
		{
			System.Collections.Hashtable namesSet = new System.Collections.Hashtable();
			string quName, errMsg;
			int nLine;
			int lineCount;
			bool ret = true;

			lineCount = rsMacroParameter.UndelLineCount;

			for (int i = 0; i < lineCount; ++i)
			{
				// The undeleted index is mapped to the physical line number, which GetValue and
				// SelectLine expect.
				nLine = rsMacroParameter.LineFromUndelLine(i);
				quName = rsMacroParameter.fldQUNAME.GetValue(nLine, true);

				if (namesSet.Contains(quName))
				{
					errMsg = Application.GetAtomText("ERR_FIELD_USED"); //$NON-NLS-1$
					errMsg = string.Format(errMsg, quName);
					Application.Errors.Add(0, ErrorLevel.Serious, errMsg, this.RowsetTreeDef.Name);

					rsMacroParameter.SelectLine(nLine, false, true);
                    ret = false;
					break;
				}

				// The Hashtable is used only as a set; the null value has no meaning.
				namesSet.Add(quName, null);
			}

			return ret;
		}

		/// <summary>
		/// Unlike the name check, this loop walks all physical lines and validates only those whose
		/// state is Update or Create. Each line is made active first because ValidActiveLine checks
		/// the active line, and any nonzero result counts as a failure.
		/// </summary>
		bool ValidateParameters()
		{
			bool ret = true;
			int lineCount = rsMacroParameter.LineCount;
			LineState state;

			for (int nRow = 0; nRow < lineCount; ++nRow)
			{
				state = rsMacroParameter.ThisLineState(nRow);

				if (state == LineState.Update || state == LineState.Create)
				{
					rsMacroParameter.SelectLine(nRow);
					if (rsMacroParameter.ValidActiveLine() != 0)
					{
						ret = false;
						break;
					}
				}
			}

			return ret;
		}

		public override bool ValidateBeforeSave()
		{
            // The row checks run first, and uniqueness is checked only when they pass, so at most
            // one of the two reports an error per save.
            bool ret = ValidateParameters();

			if (ret)
				ret = EnsureUniqueFieldNames();

			return ret;
		}

		#endregion
  
		#region Protected Members -------------------------------------------------------------------

        /// <summary>
        /// Values are stored as integers, and 6 has no member, so an integer 6 cast to this enum
        /// has no name.
        /// </summary>
        public enum MacroTypeE
        {
            Empty = 0, //($CS_NONE$) - Vide; 
            SelectionComplex = 1, //($CS_SELECTION$) - Sélection
            Modification = 2, //($CS_UPDATE$) - Mise à jour
            Destruction = 3, //($CS_DELETE$) - Suppression
            Interrogation = 4, //($CS_REQUEST$) - Interrogation simple
            SelectionSimple = 5,
            Insertion = 7, //($CS_CREATE$) - Création
        }

		#endregion
	}
}
