/*
 * Checks a chaining menu entry before it is saved. It also exposes the entry's root rowset and the
 * current row of its language rowset, SYSTMENULISTTXT. Saving first clears earlier validation
 * errors, then runs the language check and then ValidateMandatoryField. ValidateMandatoryField
 * blanks codes that are no longer in their choice lists, builds MENUPROG from the system and
 * program values according to the item type, and requires an access category. Deletion is never
 * refused.
 */
using System;
using DalteRia;
using misavia.Internal;

namespace misavia
{
    /// <summary>
    /// Description résumée de RepChainingMenu.
    /// </summary>
    [TypedInstanceClassAttribute("CHAINING", 200)]
    public class RepChainingMenu : BaseRepChainingMenu
    {
        /// <summary>
        /// Identificateur du type d'item correspondant à un menu.
        /// </summary>
        public const string IT_MENU = "M";
        
        /// <summary>
        /// Identificateur du type d'item correspondant à une application.
        /// </summary>
        public const string IT_APPLICATION = "A";
        
        /// <summary>
        /// Identificateur du type d'item correspondant à un programme.
        /// </summary>
        public const string IT_PROGRAM = "P";

        /// <summary>
        /// Identificateur du type d'item correspondant à un texte.
        /// </summary>
        public const string IT_TEXT = "T";

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="pobj">pointeur objet</param>
        public RepChainingMenu(IntPtr pobj): base(pobj)
        {
        }

        /// <summary>
        /// Accès au rowset racine qui a était typé par le code spécifique.
        /// </summary>
        public RCChainingMenu rsChainingMenu {
           // The cast gives null when the root rowset is not an RCChainingMenu.
           get { return this.RootRowset as RCChainingMenu; }
        }
    
        /// <summary>
        /// Accès au rowset des langues qui a était typé par le code spécifique.
        /// </summary>
        public RCChainingMenuLanguage rsChainingMenuLanguage {
            // Returns the current row's rowset for the SYSTMENULISTTXT node, or null if that
            // rowset is not an RCChainingMenuLanguage.
            get { return GetCurrentRowset(RowsetTreeDef.FindNode("SYSTMENULISTTXT"))  as RCChainingMenuLanguage; }
        }

        /// <summary>
        /// Vérifie les champs obligatoires.
        /// </summary>
        /// <returns>Retourn true si ok, sinon false</returns>
        bool ValidateMandatoryField()
        {
            DalteRia.Field sysField;
            DalteRia.Field progField;
            DalteRia.Field modProgInfo;      
            
            string strError = string.Empty;
            string strItemType;
      
            bool retVal = true;

            // These field objects are written back further down, so each change lands in the root
            // rowset itself.
            sysField = this.rsChainingMenu.fldMENU_SYSTEM;
            progField = this.rsChainingMenu.fldMENU_PROG;
            modProgInfo = this.rsChainingMenu.fldPROTECPRGID;
            strItemType = this.rsChainingMenu.fldMENU_ITEM_TYPE.Value;

            // A non-null system code that FindCode cannot find (-1) is blanked, so a code missing
            // from the choice list is not kept.
            if (!sysField.IsNull() && sysField.FieldDef.ChoiceList.FindCode(sysField.Value) == -1)
            {
                sysField.Value = String.Empty;
            }
            // Program items are exempt, so a program field whose value is not in its choice list
            // is kept when the item type is "P".
            if (!progField.IsNull() && strItemType != "P" && progField.FieldDef.ChoiceList.FindCode(progField.Value) == -1)
            {                
                progField.Value = String.Empty;
            }
            if (!modProgInfo.IsNull() && modProgInfo.FieldDef.ChoiceList.FindCode(modProgInfo.Value) == -1)
            {
                modProgInfo.Value = String.Empty;
            }

            // Each item type sets MENUPROG in its own way. For a menu with system S1 and program
            // M1 it becomes "~S1,M1", for an application "S1,M1", and for a program just "M1".
            switch (strItemType)
            {
                case IT_MENU:
                    if (!sysField.IsNull() && !progField.IsNull())
                    {
                        this.rsChainingMenu.fldMENUPROG.Value = String.Format("~{0},{1}", sysField.Value, progField.Value);
                    }
                    else
                    {
                        strError = this.Application.GetAtomText("SYSTEM_AND_MENU_MANDATORY", AtomType.eAtomTypeError);
                        this.Application.Errors.Add(0, ErrorLevel.eErrorLevelError, strError, this.RowsetTreeDef.Name, ObjType.eObjTypeRowsetTreeDef, this);
                        retVal = false;
                    }
                    break;

                case IT_APPLICATION:
                    if (!sysField.IsNull() && !progField.IsNull())
                    {
                        this.rsChainingMenu.fldMENUPROG.Value = String.Format("{0},{1}", sysField.Value, progField.Value);
                    }
                    else
                    {
                        strError = this.Application.GetAtomText("SYSTEM_AND_PROGRAM_MANDATORY", AtomType.eAtomTypeError);
                        this.Application.Errors.Add(0, ErrorLevel.eErrorLevelError, strError, this.RowsetTreeDef.Name, ObjType.eObjTypeRowsetTreeDef, this);
                        retVal = false;
                    }
    
                break;

                case IT_PROGRAM:
                    if (progField.IsNull()) {
                        strError = this.Application.GetAtomText("PROGRAM_MANDATORY", AtomType.eAtomTypeError);
                        this.Application.Errors.Add(0, ErrorLevel.eErrorLevelError, strError, this.RowsetTreeDef.Name, ObjType.eObjTypeRowsetTreeDef, this);
                        retVal = false;
                    }
                    // MENUPROG is copied from the program field even after the missing-program
                    // error has been logged.
                    this.rsChainingMenu.fldMENUPROG.Value = progField.Value ;
                break;

                default:
                    // Text items and unknown types keep no menu program.
                    this.rsChainingMenu.fldMENUPROG.Value = String.Empty;
                    break;
            }

            // The access category is checked only when the item-type checks passed, so at most one
            // error message is produced per call.
            if (retVal)
            {
                if (this.rsChainingMenu.fldACCESSCAT.IsNull())
                {
                    strError = this.Application.GetAtomText("$ANSRE", AtomType.eAtomTypeError);
                    this.Application.Errors.Add(0, ErrorLevel.eErrorLevelError, strError, this.rsChainingMenu.fldACCESSCAT.FieldDef.Name, ObjType.eObjTypeFieldDef, this.rsChainingMenu.fldACCESSCAT.FieldDef);
                    retVal = false;
                }                            
            }

            if (!retVal)
            {
                // strError holds the message of the single error that made validation fail, and
                // this message is recorded as the validation error.
                ErrValidationInfos.SetError(strError);
            }
            else
            {
                ErrValidationInfos.Clear();
            }
            return retVal;
        }

        /// <summary>
        /// Valide la suppression.
        /// </summary>
        /// <returns>Retourn true, si ok sinon false.</returns>
        public override bool ValidateBeforeDelete()
        {
            // Deletion of a chaining menu entry is never refused.
            return true;
        }

        /// <summary>
        /// Valide la sauvegarde
        /// </summary>
        /// <returns>Retourn true, si ok sinon false</returns>
        public override bool ValidateBeforeSave()
        {
            ErrValidationInfos.Clear();
            // The && operator short-circuits, so mandatory fields are neither checked nor
            // rewritten when the language check fails.
            bool bRetVal = ValidateLangInfo() && ValidateMandatoryField();
            return bRetVal;
        }
    }
}
