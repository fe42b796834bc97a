/*
 * Computes pixel heights for generated WPF field controls from a rowset's field definitions, and
 * holds the template parser used by the T4 scripts. GetUserControlHeight adds up
 * GetFieldControlHeight over the visible fields, so the per-field rule decides the total. Clone
 * builds a new helper and gives it the source's TemplateParser.
 */
using System;

using DalteRia.Toolkit.CodeGen;
using DalteRia.Wizard.Generator.Info;

namespace DalteRia.Wizard.Generator.Helper
{
    /// <summary>
    /// Class that implements a set of utility methods used in the scripts used by T4 to generate 
    /// the source code (script in C#).
    /// It also handles the generation of WPF UI.
    /// </summary>
    public class HelperWPF : ITemplateHelper, ICloneable
    {
        public HelperWPF()
            : base()
        {
        }

        /// <summary>
        /// Copy constructor used by Clone; TemplateParser is the only state carried over.
        /// </summary>
        protected HelperWPF(HelperWPF source)
            : base()
        {
            TemplateParser = source.TemplateParser;
        }

        public virtual object Clone()
        {
            return new HelperWPF(this);
        }

        /// <summary>
        /// Managed by strategy pattern. Handles all modifications in strings for 
        /// adpting them to the desired using.
        /// </summary>
        public TemplateParserBase TemplateParser
        {
            get;
            set;
        }

        /// <summary>
        /// Each field's height is capped on its own before summing, so the total can exceed
        /// iMaximumCtrlHeight. For example, three visible fields of 30 each with a cap of 100 give
        /// 90, and invisible fields add nothing.
        /// </summary>
        public int GetUserControlHeight
            (
            RowsetDef rowsetDef,
            int iControlHeight,
            int iChoiceHeight,
            int iSpaceAfter,
            int iMaximumCtrlHeight
            )
        {
            int intHeightRequired = 0;
            foreach (FieldDef fldDef in rowsetDef.FieldDefs)
            {
                if(fldDef.IsVisible)
                {
                    intHeightRequired += GetFieldControlHeight(fldDef, iControlHeight, iChoiceHeight, iSpaceAfter, iMaximumCtrlHeight);
                }
            }

            return intHeightRequired;
        }

        public int GetFieldControlHeight
            (
            FieldDef fldDef,
            int iControlHeight,
            int iChoiceHeight,
            int iSpaceAfter,
            int iMaximumHeight
            )
        {
            int intRequiredHeight = 0;
            if(fldDef.IsVisible)
            {
                // -1 marks the count as not yet decided. The choice-list count is used unless a
                // date, date-time or boolean combo has already fixed it to 1.
                int intNbSelections = -1;
                CtlType eCtrlType = fldDef.ControlType;
                if(eCtrlType == CtlType.IndependentComboBox || 
                        eCtrlType == CtlType.ChoiceScrollList ||
                        eCtrlType == CtlType.CheckBox || 
                        eCtrlType == CtlType.RadioButton)
		        {
                    if(eCtrlType == CtlType.IndependentComboBox)
                    {
                        if(fldDef.Type == FieldType.FieldType_Date || 
                                fldDef.Type == FieldType.FieldType_DateTime ||
                                fldDef.Type == FieldType.ptBooleanCompType)
                        {
                            intNbSelections = 1;
                        }
                    }
                    if (intNbSelections < 0)
                    {
                        intNbSelections = fldDef.ChoiceList.Count;
                    }

                    // Example: 4 choices at iChoiceHeight 20 give 80. One choice, no choices, or a
                    // date combo give 20 + 3 = 23.
                    if (intNbSelections > 1)
                    {
				        intRequiredHeight = iChoiceHeight * intNbSelections;
			        }
			        else
			        {
                        intRequiredHeight = iChoiceHeight + 3;
			        }
                }
                else
                {
                    intRequiredHeight = iControlHeight;
                }

                // Spacing is added before the cap, so the cap covers it. With iSpaceAfter 5 and
                // iMaximumHeight 80, the 4-choice case reaches 85 and is cut to 80.
                intRequiredHeight += iSpaceAfter;

                if (intRequiredHeight > iMaximumHeight)
                {
                    intRequiredHeight = iMaximumHeight;
                }
            }

            return intRequiredHeight;
        }
    }
}
