using DalteRia;
using DalteRia.Toolkit.MVC2;
using DalteRia.Toolkit.V1B;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace DalteRia.Toolkit.MVC2
{
	public static class DalteRiaFilterExtensions
	{
		#region Constants

		private const char WILDCHAR_ANY = '%'; // Mimics the DalteRia API values, SB 8.3 doesn't have a public class with constants defined
		private const char WILDCHAR_ONE = '_'; // Mimics the DalteRia API values, SB 8.3 doesn't have a public class with constants defined
		private const string BETWEEN_FLD_SUFFIX = "_Bet"; // Suffix added to the field HTML ID's associated with the 'between' selection option 

		#endregion // Constants

		/// <summary>
		/// Returns an array with the internal text used by DalteRia for the filter comparison operators associated with filter clauses.
		/// </summary>
		public static SelectListItem[] GetFilterOperators(this HtmlHelper htmlHelper)
		{
			return new SelectListItem[]
			{
				new SelectListItem { Text = "=" , Value = FilterOp.EQ.ToString(), Selected = true},
				new SelectListItem { Text = "<" , Value = FilterOp.LT.ToString()},
				new SelectListItem { Text = "<=", Value = FilterOp.LE.ToString()},
				new SelectListItem { Text = ">" , Value = FilterOp.GT.ToString()},
				new SelectListItem { Text = ">=", Value = FilterOp.GE.ToString()},
				new SelectListItem { Text = "<>", Value = FilterOp.NE.ToString()},
				new SelectListItem { Text = DalteRiaTranslator.DalteRiaText("between"), Value = FilterOp.BETWEEN.ToString()},
				new SelectListItem { Text = DalteRiaTranslator.DalteRiaText("is null"), Value = FilterOp.ISNULL.ToString()},
				new SelectListItem { Text = DalteRiaTranslator.DalteRiaText("is not null"), Value = FilterOp.NOTNULL.ToString()},
			};
		}

		/// <summary>
		/// Returns a combo box or an input element for the same field based on the field type specified in the passed parameter.
		/// </summary>
		/// <param name="fld">Field to be rendered.</param>
		/// <param name="fldOptions">The options that will be used when rendering the field.</param>
		/// <param name="htmlAttributes">An object that contains the HTML attributes to set for the element.</param>
		public static MvcHtmlString DalteRiaFilterFld(this HtmlHelper htmlHelper, DalteRia.Field fld, FieldControlOptions fldOptions, object htmlAttributes)
		{
			MvcHtmlString mvcHTMLStrOutput;

			FieldType fldTypeVal = fld.FieldDef.Type;

			switch (fldTypeVal)
			{
				// Yes/No and combo fields get a drop-down; every other type gets a generic input.
				case FieldType.ptBooleanCompType:
				case FieldType.singleChoice:
					mvcHTMLStrOutput = htmlHelper.DalteRiaFldComboBox(fld, fldOptions, htmlAttributes);
					break;

				default:
					mvcHTMLStrOutput = htmlHelper.DalteRiaFldGeneric(fld, fldOptions, htmlAttributes);
					break;
			}

			return mvcHTMLStrOutput;
		}

		/// <summary>
		/// Returns the ID attribute for the hidden HTML element used to hold the text for the 'between' text boxes associated with a given FilterDef field. 
		/// </summary>
		/// <param name="fld">The Field object to process.</param>
		/// <returns>A string with the ID attribute for the HTML element related to the FilterDef field.</returns>
		public static string DalteRiaGetFldBetweenHtmlID(this HtmlHelper htmlHelper, DalteRia.Field fld)
		{
			// The ID of the second ('between') box is the field HTML ID plus "_Bet", the same
			// suffix used to read its posted value and to key its errors.
			return Util.GetFldHtmlID(fld.FieldDef) + BETWEEN_FLD_SUFFIX;
		}

		/// <summary>
		/// Returns the facade ID attribute for the visible HTML element to be used to handle the 'between' text boxes associated with a given FilterDef field. 
		/// The value of this ID attribute is that of the corresponding hidden field plus the string "_Facade".
		/// </summary>
		/// <param name="fld">The Field object to process.</param>
		/// <returns>A string with the ID attribute for the facade HTML element related to the corresponding hidden element.</returns>
		public static string DalteRiaGetFldBetweenFacadeHtmlID(this HtmlHelper htmlHelper, DalteRia.Field fld)
		{
			// The 'between' hidden-field ID is passed as GridID to build the ID of the visible
			// facade.
			return Util.GetFldFacadeHtmlID(fld.FieldDef, new RouteValueDictionary(new { GridID = htmlHelper.DalteRiaGetFldBetweenHtmlID(fld) }));
		}

		/// <summary>
		/// Returns a Enum array of DalteRia.FilterOp containing the values selected by the user for each clause of a given RowsetDef object.
		/// </summary>
		/// <param name="rsdFilter">RowsetDef instance associated with the filter definition to be processed.</param>
		/// <param name="formValues">The form collection with the data submitted by the caller.</param>
		/// <returns>An Enum array containing the FilterOp values selected by the user. For invalid ot missing FilterOp values a default of FilterOp.EQ is assumed.</returns>
		public static FilterOp[] GetFilterOperatorsValues(DalteRia.RowsetDef rsdFilter, FormCollection formValues)
		{
			if (rsdFilter == null) { throw new ArgumentException("rsdFilter Cannot be null"); }

			FilterOp[] filterOperators;
			DalteRia.FieldDefs fldDefs = rsdFilter.FieldDefs;
			int iCount = fldDefs.Count;

			filterOperators = new FilterOp[iCount];
			for (int i = 0; i < iCount; i++)
			{
				try
				{
					// The operator for each field is posted under the field name plus "_op".
					// Enum.Parse throws on a null, unknown or empty value, and every such failure
					// falls back to EQ.
					filterOperators[i] = (FilterOp)Enum.Parse(typeof(FilterOp), formValues[fldDefs[i].Name + "_op"]);
				}
				catch (Exception) // in case of error assume selection of EQ comparison operator
				{
					filterOperators[i] = FilterOp.EQ;
				}

			}

			return filterOperators;
		}

		/// <summary>
		/// Gets the AND/OR value submitted by the caller. If the AND/OR parameter is not specified by the caller FilterAndOr.AND is assumed.
		/// </summary>
		/// /// <param name="formValues">The form collection with the data submitted by the caller.</param>
		/// <returns>A value from the FilterAndOr enum indicating which operator to apply on the clauses of the filter.</returns>
		public static FilterAndOr GetFilterAndOrValues(FormCollection formValues)
		{
			// Only a case-insensitive "And" gives AND. Any other value, including a missing one,
			// gives OR.
			return string.Compare(formValues["AndOr"], "And", true) == 0 ? FilterAndOr.AND : FilterAndOr.OR;
		}

		/// <summary>
		/// Returns a filter clause object with the values indicated by the caller.
		/// If there are one or more fields that fail validation an empty SBFilterClause is returned.
		/// </summary>
		/// <param name="rsdFilter">RowsetDef instance associated with the filter definition to be processed.</param>
		/// <param name="formValues">The form collection with the data submitted by the caller.</param>
		/// <param name="dicErrors">A Dictionary object containing the errors generated for each of the processed fields. If there are no errors
		/// it has no objects. The key for each object indicates the HTML field id of the field stored in the value component of the Dictionary object.</param>
		/// <returns>An SBFilterClause object containing the filter clause specified by the user or an empty filter clause if errors are detected.</returns>
		public static SBFilterClause GetFilterParameters(this DalteRia.RowsetDef rsdFilter, FormCollection formValues, out Dictionary<string, string> dicErrors)
		{
			SBFilterClause sbFilterCls = null;
			DalteRia.Application objApp = rsdFilter.Application;

			dicErrors = new Dictionary<string, string>();

			List<string> lstFldValues;
			List<string> lstFltBetweenFldValues;
			List<FilterOp> lstAllFiltersOp = GetFilterOperatorsValues(rsdFilter, formValues).ToList<FilterOp>();
			List<FieldDef> lstFldDefs = rsdFilter.FieldDefs.ToList<FieldDef>();

			// Get the values entered by the caller for all the fields of this filter
			lstFldValues = Util.GetFieldsData(formValues, rsdFilter.FieldDefs, null);
			// The main text boxes are read first, so their errors go under the plain field ID. The
			// 'between' boxes are read next, and their errors go under the ID with "_Bet"
			// appended.
			ProcessValidationErrors(objApp.Errors, dicErrors, true);

			// Get the 'between' values entered by the caller for all the fields of this filter
			lstFltBetweenFldValues = Util.GetFieldsData(formValues, rsdFilter.FieldDefs, BETWEEN_FLD_SUFFIX);
			ProcessValidationErrors(objApp.Errors, dicErrors, false);

			// Get the AndOr boolean value from the form collection.
			// This value is used to determine the appropiate AndOr operator - AND or OR - to be associated with clauses.
			// DalteRia doesn't accept a per clause And or Or specification - only one global And or Or for all clauses.
			FilterAndOr lstAllFiltersAndOr = GetFilterAndOrValues(formValues);

			FilterOp filterOperator;
			FieldType fldType;

			bool bValueEmpty;
			bool bBetweenValueEmpty;

			// loop for all the fields and make any data adjustments that could be required, for example: 
			// remove extraneous data if not required by FilterOp, 
			// change optype from EQ to LIKE is the client included %, _ wildchars 
			// and remove associated field details from lists if no data present

			for (int iFldIndex = rsdFilter.FieldDefs.Count - 1; iFldIndex >= 0; iFldIndex--)
			{
				// On exit, lstFldDefs and lstAllFiltersOp keep one entry per kept field, while
				// lstFldValues holds as many values as the operators need: two for BETWEEN, none
				// for ISNULL or NOTNULL, one otherwise. For example, A BETWEEN 1 and 5, B ISNULL
				// and C = "ab%" give operators [BETWEEN, ISNULL, LIKE] and values ["1", "5",
				// "ab%"].
				filterOperator = lstAllFiltersOp[iFldIndex];

				switch (filterOperator)
				{
					case FilterOp.BETWEEN:
						bValueEmpty = string.IsNullOrEmpty(lstFldValues[iFldIndex]);
						bBetweenValueEmpty = string.IsNullOrEmpty(lstFltBetweenFldValues[iFldIndex]);

						// A BETWEEN with either bound missing drops the whole field from the
						// filter, and each empty box gets its own "required" error.
						if (bValueEmpty || bBetweenValueEmpty) // Remove field details if one or both of the data text boxes are empty
						{
							if (bValueEmpty) { lstFldDefs[iFldIndex].AddFldRequiredError(dicErrors, true); }
							if (bBetweenValueEmpty) { lstFldDefs[iFldIndex].AddFldRequiredError(dicErrors, false); }

							// Remove details from lists
							lstFldValues.RemoveAt(iFldIndex);
							lstFltBetweenFldValues.RemoveAt(iFldIndex);
							lstAllFiltersOp.RemoveAt(iFldIndex);
							lstFldDefs.RemoveAt(iFldIndex);
							break;
						}

						// For the BETWEEN filter we need to specify as many values as there are operators
						lstFldValues.Insert(iFldIndex + 1, lstFltBetweenFldValues[iFldIndex]);

						break;

					case FilterOp.ISNULL: // remove extraneous data
					case FilterOp.NOTNULL: // remove extraneous data
						// The field and its operator stay in the filter; only its value slots are
						// removed, because these operators take no value.
						lstFldValues.RemoveAt(iFldIndex);
						lstFltBetweenFldValues.RemoveAt(iFldIndex);

						break;


					default: // Process all other operators

						bValueEmpty = string.IsNullOrEmpty(lstFldValues[iFldIndex]);

						// If not specified and not "=" (default filter) remove the filter details
						if (bValueEmpty)
						{
							if (filterOperator != FilterOp.EQ) { lstFldDefs[iFldIndex].AddFldRequiredError(dicErrors, true); } // Add an error message to indicate a field must be specified

							// Remove details from lists
							lstFldValues.RemoveAt(iFldIndex);
							lstFltBetweenFldValues.RemoveAt(iFldIndex);
							lstAllFiltersOp.RemoveAt(iFldIndex);
							lstFldDefs.RemoveAt(iFldIndex);
							break;
						}

						fldType = lstFldDefs[iFldIndex].Type;

						// Only text-like fields switch to LIKE or NOTLIKE when the value holds '%'
						// or '_'. For other field types these characters stay part of an "=" or
						// "<>" comparison.
						if ((filterOperator == FilterOp.EQ || filterOperator == FilterOp.NE) 
							&& (fldType == FieldType.Alpha || fldType == FieldType.FIELDTYPE_VARCHAR || fldType == FieldType.FieldType_Memo || fldType == FieldType.FT_ENHANCED_STRING)
							&& lstFldValues[iFldIndex].IndexOfAny(new char[] { WILDCHAR_ANY, WILDCHAR_ONE }) != -1)
						{
							lstAllFiltersOp[iFldIndex] = filterOperator == FilterOp.EQ ? FilterOp.LIKE : FilterOp.NOTLIKE;
						}

						break;
				}
			}

			// Create the SBFilterClause object based on the input obtained above
			sbFilterCls = new SBFilterClause(lstFldDefs.ToArray()
									, lstAllFiltersOp.ToArray()
									, lstFldValues.ToArray()
									, lstAllFiltersAndOr
									); // Create the SBFilterClause object
			
			return sbFilterCls;
		}

		/// <summary>
		/// Extracts the errors from the Application Errors object into the passed Dictionary object.
		/// </summary>
		/// <param name="errs">DalteRia Errors collection object associated with the DalteRia Application instance.</param>
		/// <param name="dicErrors">Dictionary object containing error messages. The key portion contains the concatenation of a Field HTML ID
		/// and the error number. The Value portion of each Dictionary object contains the error messages.</param>
		/// <param name="bParam1">Errors generated for the preferred field (between text box) are indicated when this parameter is true and
		/// the other field (between textbox) is indicated when this parameter is false.</param>
		private static void ProcessValidationErrors(DalteRia.Errors errs, Dictionary<string, string> dicErrors, bool bParam1)
		{
			DalteRia.FieldDef fldDef;
			string strFldHTMLID;
			string strFldPrompt;

			foreach (Error objErr in errs)
			{
				// Errors numbered 41 are never reported to the page.
				if (objErr.Number == 41)
				{
					continue; // skip errors produce by fields of limited size - ie, 2 bytes
				}

				// Compose the key and prompt text
				if (objErr.ObjType == DalteRia.ObjType.OBJTYPE_FIELD_DEF)
				{
					fldDef = objErr.Obj() as FieldDef;
					// The key is the field HTML ID, with "_Bet" appended when bParam1 is false. If
					// GetFldHtmlID returns "X", 'between' errors are keyed "X_Bet".
					strFldHTMLID = Util.GetFldHtmlID(fldDef) + (bParam1 ? string.Empty : BETWEEN_FLD_SUFFIX);
					strFldPrompt = fldDef.Prompt + ": ";
				}
				else
				{
					// Errors not tied to a field are keyed by the empty string.
					strFldHTMLID = string.Empty;
					strFldPrompt = string.Empty;
				}

				// Only the first error for a key is kept across all calls sharing dicErrors. When
				// the error has no message, a translated "InvalidValue" text is used.
				if (!dicErrors.ContainsKey(strFldHTMLID))
				{
					dicErrors.Add(strFldHTMLID, DalteRiaInputExtensions.GetErrorMessagePrefix() + strFldPrompt + (objErr.Msg ?? DalteRiaTranslator.DalteRiaText("InvalidValue")));
				}
			}
			// Extracted: the 'between' boxes' pass and the requests that follow do not report them again.
			errs.Clear();
		}

		/// <summary>
		/// Inserts an error message in the errors Dictionary object indicating the field is required.
		/// </summary>
		private static void AddFldRequiredError(this DalteRia.FieldDef fldDef, Dictionary<string, string> dicErrors, bool bParam1)
		{
			// Uses the same key scheme as ProcessValidationErrors so that both kinds of error land
			// on the same box.
			string strFldHTMLID = Util.GetFldHtmlID(fldDef) + (bParam1 ? string.Empty : BETWEEN_FLD_SUFFIX);
			string strError; 

			// Keeps an earlier validation error for the same box and adds no second "required"
			// message, so Add cannot meet a duplicate key here.
			if (!dicErrors.ContainsKey(strFldHTMLID))
			{
				strError = DalteRiaInputExtensions.GetErrorMessagePrefix() + fldDef.Prompt + ": " + fldDef.Application.GetAtomText("$ANSRE", DalteRia.AtomType.Message);
				dicErrors.Add(strFldHTMLID, strError);
			}
		}
	}
}
