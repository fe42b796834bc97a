#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using DalteRia;

#endregion

namespace DalteRia.Toolkit.MVC2
{
    public static class ChoiceListExt
    {
        public static IEnumerable<SelectListItem> ToEnum(this ChoiceList choiceList)
        {
            return choiceList.ToEnum(null);
        }
        
        /// <summary>
        /// Convert a Rep++ Choice List into a .NET IEnumerable of SelectListItem
        /// that can be used by the .NET Framework to make dropdowns
        /// </summary>
        public static IEnumerable<SelectListItem> ToEnum(this ChoiceList choiceList, Field fldParent)
        {
            return choiceList.ToEnum(fldParent, false, null);
        }
        
        /// <summary>
        /// Convert a Rep++ Choice List into a .NET IEnumerable of SelectListItem
        /// that can be used by the .NET Framework to make dropdowns
        /// </summary>
        public static IEnumerable<SelectListItem> ToEnum(this ChoiceList choiceList, Field fldParent, bool bAddEmptyItem, FieldControlOptions fldCtlOptions)
        {
            // Sizes the list for the choices only. An optional empty item may make it grow once.
            var n = choiceList.Count;
            var items = new List<SelectListItem>(n);
            if (choiceList.Count != 0)
            {
                var iChoice = 0;

                // What the current setting of the field
                var strFieldExtValue = (fldParent != null) ? fldParent.ExtValue(fldCtlOptions) : string.Empty;

                // Add an empty item if requested
                if (bAddEmptyItem)
                {
                    // Skips the blank item when the list's first choice already has an empty
                    // value, so two blank entries never appear.
                    if (choiceList.GetValue(0) != "")
                        items.Add(new ChoiceListItem(string.Empty, string.Empty, string.Empty, false));
                }

                do
                {
                    string strValue, strCode, strDesc;
                    // ExtractChoice returns the position to continue from, or -1 once no choice is
                    // left. The choice read in the same call as -1 is discarded.
                    iChoice = choiceList.ExtractChoice(iChoice,
                                                       out strValue,
                                                       out strCode,
                                                       out strDesc);
                    if (iChoice != -1)
                    {
                        // Mark this value as selected if it's present in the field value list
                        var selected = IsSelected(choiceList.Type, strCode, strFieldExtValue);
                        // Falls back to the code so that a choice with no description still shows
                        // text in the dropdown.
                        strDesc = string.IsNullOrEmpty(strDesc) ? strCode : strDesc;
                        var item = new ChoiceListItem(strValue, strCode, strDesc, selected);
                        items.Add(item);
                    }

                } while (iChoice != -1);
            }

            return (items);
        }

        private static bool IsSelected(ChoiceType eChoiceType, string strCode, string strFieldExtValue)
        {
            var selected = false;

            if (strFieldExtValue != string.Empty)
            {
                // Multi-select has comma delimited choice lists in the field
                if (eChoiceType == ChoiceType.MultiSelectChoice || eChoiceType == ChoiceType.Colors)
                {
                    // A field value of "R,G" selects both the "R" and the "G" choices. The match
                    // is exact, so spaces after commas prevent a match.
                    selected = (strFieldExtValue.Split(',')).Contains(strCode);
                }
                    // Default is a single select
                else
                {
                    // Single-select matches the whole field value exactly, including case.
                    selected = (strFieldExtValue == strCode);
                }
            }
            return selected;
        }

        /// <summary>
        /// Choice list item - derived from SelectListItem to override
        /// the constructor to allow a Choice Value to be added as a 
        /// separate field.
        /// </summary>
        public class ChoiceListItem : SelectListItem
        {
            public string ChoiceValue { get; private set; }
            public string ChoiceCode { get; private set; }
            public string ChoiceDescription { get; private set; }

            /// <summary>
            /// Constructor sets the ChoiceValue, Value (ChoiceCode), and 
            /// Text (the ChoiceDescription)
            /// </summary>
            public ChoiceListItem(string strValue, string strCode, string strDesc)
                : this(strValue, strCode, strDesc, false)
            {
            }

            public ChoiceListItem(string strValue, string strCode, string strDesc, bool bSelected)
            {
                ChoiceValue = strValue;
                ChoiceCode = strCode;
                ChoiceDescription = strDesc;
                // The code, not ChoiceValue, becomes the posted dropdown value.
                Value = ChoiceCode;
                // Only an empty description falls back to the code. A null description does not.
                Text = ChoiceDescription == string.Empty ? ChoiceCode : ChoiceDescription;
                Selected = bSelected;
            }
        }
    }
}
