using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace DalteRia.Toolkit.MVC2
{
    /// <summary>
    /// DalteRia additional methods
    /// </summary>
    public static class DalteRiaExtensions
    {
        /// <summary>
        /// Get a value of a DalteRia .Net Field class instance in its ExtValue or Value representation at a specific index of the field in
        /// a rowset.
        /// </summary>
        /// <param name="fld">The field whose value is to be retrieved</param>
        /// <param name="iIndex">Index (0, first; 1, second;..., n, last) of the value of the field to be retrieved.</param>
        /// <param name="bExtVal">Whether the value of the field is to be retrieved in its ExtValue or Value representation.</param>
        /// <param name="fldCtlOptions">Field control options which determine how to display the field values (e.g. with or without
        /// description, valid or invalid field, etc.)</param>
        /// <returns>Value of the field in its ExtValue or Value representation.</returns>
        public static string GetDisplayValue(this DalteRia.Field fld, int iIndex, bool bExtVal, FieldControlOptions fldCtlOptions)
        {
            string strValue = String.Empty;

            if ((fldCtlOptions == null) || (fldCtlOptions.BindValue))
            {
                if (!bExtVal)
                {
                    strValue = fld.GetValue(iIndex, bExtVal);
                }
                else
                {
                    if (fld.IsNull(iIndex))
                    {
                        strValue = String.Empty;
                    }
                    else
                    {
                        switch (fld.FieldDef.Type)
                        {
                            case FieldType.FieldType_Date:
                                // Dates and times use the current culture's short date or long
                                // time format; RepDateTime uses the default DateTime format.
                                strValue = fld.GetValueAsDateTime(iIndex).Value.ToShortDateString();
                                break;
                            case FieldType.FieldType_DateTime:
                                strValue = fld.GetValueAsDateTime(iIndex).ToString();
                                break;
                            case FieldType.FieldType_Time:
                                strValue = fld.GetValueAsDateTime(iIndex).Value.ToLongTimeString();
                                break;
                            default:
                                strValue = fld.GetValue(iIndex, bExtVal);
                                ChoiceList chlst = fld.FieldDef.ChoiceList;
                                // Only string, integer and PK choice lists are looked up. The code
                                // is replaced by its description only when the code is found and
                                // the description is not empty; otherwise the external value
                                // stays.
                                if ((chlst != null) && (chlst.Count > 0)
                                    &&
                                    ((chlst.Type == ChoiceType.CHOICE_TYPE_STRING)
                                     ||
                                     (chlst.Type == ChoiceType.CHOICE_TYPE_INTEGER)
                                     || (chlst.Type == ChoiceType.CHOICE_TYPE_PK)))
                                {
                                    string strChoiceDesc;
                                    int iChoiceIndex = chlst.FindCode(strValue);
                                    if (iChoiceIndex != -1)
                                    {
                                        strChoiceDesc = chlst.GetDesc(iChoiceIndex);
                                        if (!String.IsNullOrEmpty(strChoiceDesc))
                                        {
                                            strValue = strChoiceDesc;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            return strValue;
        }

        /// <summary>
        /// Get a value of a DalteRia .Net Field class instance in its ExtValue or Value representation at a specific index of the field in
        /// a rowset.
        /// </summary>
        /// <param name="fld">The field whose value is to be retrieved</param>
        /// <param name="iIndex">Index (0, first; 1, second;..., n, last) of the value of the field to be retrieved.</param>
        /// <param name="bExtVal">Whether the value of the field is to be retrieved in its ExtValue or Value representation.</param>
        /// <returns>Value of the field in its ExtValue or Value representation.</returns>
        public static string GetDisplayValue(this DalteRia.Field fld, int iIndex, bool bExtVal)
        {
            // A null options argument behaves as binding on.
            return GetDisplayValue(fld, iIndex, bExtVal, null);
        }

        /// <summary>
        /// Get a value of a DalteRia .Net Field class instance in its associated rowset current line of the field in
        /// a rowset.
        /// </summary>
        /// <param name="fld">The field whose value is to be retrieved</param>
        /// <param name="fldCtlOptions">Field control options which determine how to display the field values (e.g. with or without
        /// description, valid or invalid field, etc.)</param>
        /// <returns>Value of the field in its associated rowset current line in ExtValue representation.</returns>
        public static string GetDisplayValue(this DalteRia.Field fld, FieldControlOptions fldCtlOptions)
        {
            // Always reads the rowset's current line in the external representation.
            return GetDisplayValue(fld, fld.Rowset.CurrentLine, true, fldCtlOptions);
        }

        /// <summary>
        /// Returns the position of a field definition den within its rowset field definitions collection
        /// </summary>
        /// <param name="fldDef">DalteRia .Net field definition instance</param>
        /// <returns>Position of the field definition.</returns>
        public static int GetPosition(this DalteRia.FieldDef fldDef)
        {
            int iPos = 0;
            FieldDefs fldDefs = fldDef.RowsetDef.FieldDefs;
            foreach (FieldDef fldDfCurr in fldDefs)
            {
                if (fldDfCurr == fldDef)
                {
                    break;
                }
                iPos++;
            }
            if (!(iPos < fldDefs.Count))
            {
                iPos = -1;
            }
            return iPos;
        }

        /// <summary>
        /// Returns a field value in its external representation.
        /// </summary>
        /// <param name="fld">DalteRia .Net Field instance.</param>
        /// <param name="fldCtlOptions">The Field's control options</param>
        /// <returns>Returns the field value in its external representation.</returns>
        public static string ExtValue(this DalteRia.Field fld, FieldControlOptions fldCtlOptions)
        {
            string strExtValue = string.Empty;

            // If options is null we consider default behavior, i.e. BindValue = true; no further checking 
            if ((fldCtlOptions == null) || (fldCtlOptions.BindValue))
            {
                strExtValue = fld.ExtValue;
            }
            return strExtValue;
        }

        /// <summary>
        /// Sets the value of the <cref name="DalteRia.Field"/> in a culture-sensitive way.
        /// </summary>
        /// <param name="fld">The field for which to set a culture-sensitive value</param>
        /// <param name="strValue">The value to set.</param>
        /// <returns>True if the value was set, false otherwise.</returns>
        public static bool SetCulturedValue(this DalteRia.Field fld, string strValue)
        {
            bool bResult = true;
            try
            {
               switch (fld.FieldDef.Type)
               {
                   case FieldType.FieldType_DateTime:
                   case FieldType.FieldType_Time:
                   case FieldType.FieldType_Date:
                       DateTime dtVal;
                       // TryParse uses the current culture. Text it cannot parse is still handed
                       // to ExtValue, so the field's own conversion gets a chance.
                       if (DateTime.TryParse(strValue, out dtVal))
                       {
                           fld.ValueAsDateTime = dtVal;
                       }
                       else
                       {
                           fld.ExtValue = strValue;                           
                       }
                       break;
                   default:
                       fld.ExtValue = strValue;
                       break;
               }
            }
            catch
            {
               // The exception is not rethrown; the caller learns of the failure only through the
               // return value and the added error.
               fld.Application.Errors.Add(14, ErrorLevel.ERROR_LEVEL_WARNING,
                DalteRiaTranslator.DalteRiaText("InvalidValue"), "", ObjType.OBJTYPE_FIELD_DEF,
                fld.FieldDef);
               bResult = false;
            }
            return bResult;
        }
   }
}
