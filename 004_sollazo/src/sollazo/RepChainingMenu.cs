/*
 * Keeps a chaining menu item's single stored MENUPROG string in step with separate editable fields
 * (system, menu, application, program), driven by an item type code. After a database read,
 * CCDbAfterReadRowsetTree parses MENUPROG into the type and the separate fields, then
 * SetStateUsingType shows the fields that the type uses and reloads their choice lists. While the
 * user edits, OnFldChange repeats that work when the type or the system changes; it is hooked to
 * the application's FldChange event in the constructor and unhooked in Dispose. Before a save,
 * ValidateBeforeSave checks language rows first, then ValidateMandatoryField checks the fields and
 * rebuilds MENUPROG from them. m_strLastItemType and m_strLastSystem hold the last values acted
 * on, so unchanged values cause no rebuild.
 */
using System;
using System.Collections.Generic;
using sollazo.Internal;
using DalteRia;

namespace sollazo
{
    [TypedInstanceClass("CHAINING", 200)]
    public class RepChainingMenu : BaseRepChainingMenu
    {
        /// <summary>
        /// Values of MENU_ITEM_TYPE; each one selects a MENUPROG layout: "~system,menu" for M,
        /// "system,application" for A, the bare program for P, and empty for T or any other value.
        /// </summary>
        private const string IT_MENU = "M";
        private const string IT_APPLICATION = "A";
        private const string IT_PROGRAM = "P";
        private const string IT_TEXT = "T";

        /// <summary>
        /// Kept so that Dispose can detach the handler from the same application it was attached
        /// to.
        /// </summary>
        private DalteRia.Application m_app;
        /// <summary>
        /// Type most recently applied by SetStateUsingType; OnFldChange compares against it to skip
        /// rebuilding when the type has not really changed.
        /// </summary>
        private string m_strLastItemType;
        /// <summary>
        /// Starts empty, so the first non-null system value seen by OnFldChange always rebuilds the
        /// lists.
        /// </summary>
        private string m_strLastSystem;

        /// <summary>
        /// Constructor the factory will use.
        /// This constructor should never be called manually except in a factory.
        /// Use <see cref="Create(DalteRia.Application)"/> to create this object.
        /// </summary>
        /// <param name="pobj">Native pointer representing this RowsetTree object.</param>
        public RepChainingMenu(IntPtr pobj)
            : base(pobj)
        {
            m_app = Application;
            m_strLastItemType = "";
            m_strLastSystem = "";
            // FldChange is raised by the application for field changes in general, so OnFldChange
            // filters for this tree's fields; the subscription keeps this instance referenced by
            // the application until Dispose removes it.
            m_app.FldChange += new DalteRia.FldChangeEventHandler(OnFldChange);
        }

        /// <summary>
        /// Gets the ChainingMenu rowset
        /// </summary>
        public new RCChainingMenu rsChainingMenu
        {
            get
            {
                return this.RootRowset as RCChainingMenu;
            }
        }

        /// <summary>
        /// Gets the ChainingMenu Language rowset
        /// </summary>
        public new RCChainingMenuLanguage rsChainingMenuLanguage
        {
            get
            {
                return this.GetCurrentRowset(RowsetTreeDef.FindNode("SYSTMENULISTTXT")) as RCChainingMenuLanguage;
            }
        }

        /// <summary>
        /// Verify that all mandatory field are filled
        /// - ACCESSCAT
        /// </summary>
        /// <returns></returns>
        private bool ValidateMandatoryField()
        {
            string strErr = string.Empty;
            bool bOK = true;

            // Get fields
            DalteRia.Field fldMENUSYSTEM = rsChainingMenu.fldMENU_SYSTEM;
            // The local fldMENUPROG below is the editable MENU_PROG field, while
            // rsChainingMenu.fldMENUPROG is the combined stored value written by the switch; the
            // two names differ only by an underscore.
            DalteRia.Field fldMENUAPPL = rsChainingMenu.fldMENU_APPL;
            DalteRia.Field fldMENUMENU = rsChainingMenu.fldMENU_MENU;
            DalteRia.Field fldMENUPROG = rsChainingMenu.fldMENU_PROG;
            DalteRia.Field fldPROTECPRGID = rsChainingMenu.fldPROTECPRGID;

            // Read before the cleanup so the type can exempt program items from the menu and
            // application checks below.
            string strType = rsChainingMenu.fldMENU_ITEM_TYPE.Value;

            // Clear possible bad datas
            if (!fldMENUSYSTEM.IsNull() && fldMENUSYSTEM.FieldDef.ChoiceList.FindCode(fldMENUSYSTEM.Value) == -1)
            {
                // A code that FindCode cannot locate in the field's choice list (result -1) is
                // blanked before the mandatory checks and before it could be combined into
                // MENUPROG.
                fldMENUSYSTEM.Value = string.Empty;
            }

            // For program items the menu and application values are not used, so they are left
            // untouched.
            if (!fldMENUMENU.IsNull() && strType != IT_PROGRAM && fldMENUMENU.FieldDef.ChoiceList.FindCode(fldMENUMENU.Value) == -1)
            {
                fldMENUMENU.Value = string.Empty;
            }

            if (!fldMENUAPPL.IsNull() && strType != IT_PROGRAM && fldMENUAPPL.FieldDef.ChoiceList.FindCode(fldMENUAPPL.Value) == -1)
            {
                fldMENUAPPL.Value = string.Empty;
            }

            if (!fldPROTECPRGID.IsNull() && fldPROTECPRGID.FieldDef.ChoiceList.FindCode(fldPROTECPRGID.Value) == -1)
            {
                fldPROTECPRGID.Value = string.Empty;
            }

            // Each case checks the fields its type needs and rebuilds MENUPROG. Example: type M
            // with system S1 and menu MN gives "~S1,MN"; type A with system S1 and application AP
            // gives "S1,AP".
            switch (strType)
            {
                case IT_MENU :
                    if (fldMENUSYSTEM.IsNull() || fldMENUMENU.IsNull())
                    {
                        strErr = Application.GetAtomText("SYSTEM_AND_MENU_MANDATORY"
                            , AtomType.Message);
                        Application.Errors.Add(0
                            , ErrorLevel.errLevelNormal
                            , strErr
                            , RowsetTreeDef.Name
                            , ObjType.objRowsetTree
                            , this);
                        bOK = false;
                    }
                    else
                    {
                        rsChainingMenu.fldMENUPROG.Value = 
                            string.Format("~{0},{1}", fldMENUSYSTEM.Value, fldMENUMENU.Value);
                    }
                    break;
                case IT_APPLICATION :
                    if (fldMENUSYSTEM.IsNull() || fldMENUAPPL.IsNull())
                    {
                        strErr = Application.GetAtomText("SYSTEM_AND_PROGRAM_MANDATORY"
                            , AtomType.Message);
                        Application.Errors.Add(0
                            , ErrorLevel.errLevelNormal
                            , strErr
                            , RowsetTreeDef.Name
                            , ObjType.objRowsetTree
                            , this);
                        bOK = false;
                    }
                    else
                    {
                        rsChainingMenu.fldMENUPROG.Value = 
                            string.Format("{0},{1}", fldMENUSYSTEM.Value, fldMENUAPPL.Value);
                    }
                    break;
                case IT_PROGRAM :
                    // The program value is copied into MENUPROG even when it is empty and the
                    // error was raised.
                    if (fldMENUPROG.IsNull())
                    {
                        strErr = Application.GetAtomText("PROGRAM_MANDATORY"
                            , AtomType.Message);
                        Application.Errors.Add(0
                            , ErrorLevel.errLevelNormal
                            , strErr
                            , RowsetTreeDef.Name
                            , ObjType.objRowsetTree
                            , this);
                        bOK = false;
                    }
                    rsChainingMenu.fldMENUPROG.Value = fldMENUPROG.Value;
                    break;
                default :
                    // Text items, and any unlisted type, store no target.
                    rsChainingMenu.fldMENUPROG.Value = string.Empty;
                    break;
            }

            // ACCESSCAT : Mandatory Field
            DalteRia.Field fldACCESSCAT = rsChainingMenu.fldACCESSCAT;
            // ACCESSCAT is only checked when the type checks passed, so at most one error is
            // raised, and strErr holds its message.
            if (bOK && fldACCESSCAT.IsNull())
            {
                strErr = Application.GetAtomText("$ANSRE"
                    , AtomType.Message);
                Application.Errors.Add(0
                    , ErrorLevel.errLevelNormal
                    , strErr
                    , fldACCESSCAT.FieldDef.Name
                    , ObjType.OBJTYPE_FIELD_DEF
                    , fldACCESSCAT.FieldDef);
                bOK = false;
            }

            // The validation info ends up holding the message of the single failing check, or
            // nothing at all on success.
            if (!bOK)
            {
                ErrValidationInfos.SetError(strErr);
            }
            else
            {
                ErrValidationInfos.Clear();
            }
            return bOK;
        }

        /// <summary>
        /// User have the ability to validate before deleting
        /// </summary>
        /// <remarks>
        /// By default this method just retrn true.
        /// Derived class might overload this method in order to check that all deleted rows might be deleted.
        /// </remarks>
        /// <returns>true if deleting is allowed otherwise false</returns>
        public override bool ValidateBeforeDelete()
        {
            // A chaining menu item can always be deleted; no usage check is made here.
            return true;
        }

        /// <summary>
        /// User have the ability to validate before saving
        /// </summary>
        /// <remarks>
        /// By default this method just retrn true.
        /// Derived class might overload this method in order to check that all deleted rows might be saved.
        /// </remarks>
        /// <returns>true if deleting is allowed otherwise false</returns>
        public override bool ValidateBeforeSave()
        {
            ErrValidationInfos.Clear();

            // The && stops ValidateMandatoryField, and so the MENUPROG rebuild, from running when
            // the language rows fail.
            bool bOK = ValidateLangInfo() && ValidateMandatoryField();

            return bOK;
        }

        /// <summary>
        /// Reverses the encoding done in ValidateMandatoryField. It works out the item type from
        /// the shape of MENUPROG and splits the value into the editable fields of the current line.
        /// </summary>
        public override void CCDbAfterReadRowsetTree(DalteRia.RowsetTreeEventArgs e)
        {
            RCChainingMenu rsMenu = rsChainingMenu;
            if (rsMenu != null)
            {
                if (rsMenu.LineCount > 0)
                {
                    DalteRia.Field fldItemType = rsMenu.fldMENU_ITEM_TYPE;
                    DalteRia.Field fldMenuProg = rsMenu.fldMENUPROG;
                    DalteRia.Field fldMenuSystem = rsMenu.fldMENU_SYSTEM;
                    DalteRia.Field fldMenuMenu = rsMenu.fldMENU_MENU;
                    DalteRia.Field fldMenuAppl = rsChainingMenu.fldMENU_APPL;
                    DalteRia.Field fldMenuProgram = rsMenu.fldMENU_PROG;
                    if (!fldMenuProg.IsNull())
                    {
                        // Position of the first comma, or -1 when there is none; the branches
                        // below depend on it.
                        int indFirst = fldMenuProg.Value.IndexOf(',');
                        // A leading '~' marks a menu item. Example "~S1,MN": indFirst is 3,
                        // Substring(1, 2) gives "S1" and Substring(4) gives "MN".
                        if (fldMenuProg.Value[0] == '~')
                        {
                            if (fldItemType.Value != IT_MENU)
                            {
                                fldItemType.SetValue(-1, false, DalteRia.SetFieldOpt.sfOptSaveValue, IT_MENU);
                            }

                            if (indFirst != -1)
                            {
                                fldMenuSystem.SetValue(-1, false, DalteRia.SetFieldOpt.sfOptSaveValue, fldMenuProg.Value.Substring(1, indFirst - 1));
                                fldMenuMenu.SetValue(-1, false, DalteRia.SetFieldOpt.sfOptSaveValue, fldMenuProg.Value.Substring(indFirst + 1));
                            }
                            else
                            {
                                fldMenuSystem.SetValue(-1, false, DalteRia.SetFieldOpt.sfOptSaveValue, "");
                                // Without a comma the whole value, including its '~', goes into
                                // the menu field and the system is left empty.
                                fldMenuMenu.SetValue(-1, false, DalteRia.SetFieldOpt.sfOptSaveValue, fldMenuProg.Value);
                            }
                        }
                        else if (indFirst != -1)
                        {
                            // A comma without '~' marks an application item. Example "S1,AP":
                            // indFirst is 2, so the system is "S1" and the application is "AP".
                            if (fldItemType.Value != IT_APPLICATION)
                            {
                                fldItemType.SetValue(-1, false, DalteRia.SetFieldOpt.sfOptSaveValue, IT_APPLICATION);
                            }

                            indFirst = fldMenuProg.Value.IndexOf(',');
                            if (indFirst != -1)
                            {
                                fldMenuSystem.SetValue(-1, false, DalteRia.SetFieldOpt.sfOptSaveValue, fldMenuProg.Value.Substring(0, indFirst));
                                fldMenuAppl.SetValue(-1, false, DalteRia.SetFieldOpt.sfOptSaveValue, fldMenuProg.Value.Substring(indFirst + 1));
                            }
                            else
                            {
                                fldMenuSystem.SetValue(-1, false, DalteRia.SetFieldOpt.sfOptSaveValue, "");
                                fldMenuAppl.SetValue(-1, false, DalteRia.SetFieldOpt.sfOptSaveValue, fldMenuProg.Value);
                            }
                        }
                        else
                        {
                            // A value with neither '~' nor a comma is treated as a program name
                            // and copied whole.
                            if (fldItemType.Value != IT_PROGRAM)
                            {
                                fldItemType.SetValue(-1, false, DalteRia.SetFieldOpt.sfOptSaveValue, IT_PROGRAM);
                            }

                            fldMenuProgram.SetValue(-1, false, DalteRia.SetFieldOpt.sfOptSaveValue, fldMenuProg.Value);
                        }

                    }
                    else
                    {
                        // A null MENUPROG means a text item.
                        if (fldItemType.Value != IT_TEXT)
                        {
                            fldItemType.SetValue(-1, false, DalteRia.SetFieldOpt.sfOptSaveValue, IT_TEXT);
                        }
                    }
                }
            }

            // Runs even when no line was read; SetStateUsingType then hides all the target fields.
            SetStateUsingType();

            base.CCDbAfterReadRowsetTree(e);
        }

        /// <summary>
        /// Build Menu List based on the list of system
        /// </summary>
        private void BuildMenuList()
        {
            // The SQL text comes from a command atom, and every call re-queries the database to
            // refill the choice list.
            string strSql = m_app.GetAtomText("LIST_SYSTEMS_MENU"
                            , AtomType.SQLCOMMAND);
            rsChainingMenu.fldMENU_MENU.FieldDef.ChoiceList.BuildFromDb(strSql);
        }

        /// <summary>
        /// Build Program List based on the list of system
        /// </summary>
        private void BuildProgramList()
        {
            string strSql = m_app.GetAtomText("LIST_SYSTEMS_APPL"
                            , AtomType.SQLCOMMAND);
            rsChainingMenu.fldMENU_APPL.FieldDef.ChoiceList.BuildFromDb(strSql);
        }
        /// <summary>
        /// Build ProtectPrgId List based on the list of system
        /// </summary>
        private void BuildProtectPrgIdList()
        {
            // Uses the same SQL atom as BuildProgramList, so protection ids come from the same
            // list as applications.
            string strSql = m_app.GetAtomText("LIST_SYSTEMS_APPL"
                            , AtomType.SQLCOMMAND);
            rsChainingMenu.fldPROTECPRGID.FieldDef.ChoiceList.BuildFromDb(strSql);
        }
        /// <summary>
        /// Update IsVisible and Mandatory status of each field of rowset
        /// depending on type
        /// </summary>
        private void SetStateUsingType()
        {
            string strItemType = "";
            // With no lines the type stays empty, no case matches, and all five fields are hidden.
            if (rsChainingMenu.LineCount != 0)
            {
                DalteRia.Field fldType = rsChainingMenu.fldMENU_ITEM_TYPE;
                if (fldType.IsNull())
                {
                    // A null type is replaced by the field definition's default value, so the
                    // switch below has a type to work with.
                    fldType.Value = rsChainingMenu.fldMENU_ITEM_TYPE.FieldDef.DefaultValue;
                }
                strItemType = fldType.Value;
            }

            bool bSHOWSYSTEM = false;
            bool bSHOWAPPL = false;
            bool bSHOWMENU = false;
            bool bSHOWPROG = false;
            bool bSHOWPROTECT = false;
            // M shows system, menu and protection; A shows system, application and protection; P
            // shows program and protection; T and unknown types show none. Only the choice lists
            // that the type uses are rebuilt.
            switch (strItemType)
            {
                case IT_MENU :
                    bSHOWSYSTEM = true;
                    bSHOWMENU = true;
                    bSHOWPROTECT = true;
                    BuildMenuList();
                    break;
                case IT_APPLICATION :
                    bSHOWSYSTEM = true;
                    bSHOWAPPL = true;                    
                    bSHOWPROTECT = true;
                    BuildProgramList();
                    break;
                case IT_PROGRAM :
                    bSHOWPROG = true;
                    bSHOWPROTECT = true;
                    BuildProtectPrgIdList();
                    break;
            }

            rsChainingMenu.fldMENU_SYSTEM.FieldDef.IsVisible = bSHOWSYSTEM;
            rsChainingMenu.fldMENU_MENU.FieldDef.IsVisible = bSHOWMENU;
            rsChainingMenu.fldMENU_APPL.FieldDef.IsVisible = bSHOWAPPL;
            rsChainingMenu.fldMENU_PROG.FieldDef.IsVisible = bSHOWPROG;
            rsChainingMenu.fldPROTECPRGID.FieldDef.IsVisible = bSHOWPROTECT;
            // Recorded so that OnFldChange does not redo this work for the same type.
            m_strLastItemType = strItemType;
        }

        /// <summary>
        /// This event is called after one or multiple field is changed.
        /// </summary>
        /// <remarks>
        /// <para>If event's source = event's FieldDef then one field has changed</para>
        /// <para>else, many fields where changed using ClearFields, compute Fields etc..</para>
        /// </remarks>
        private void OnFldChange(object sender, DalteRia.FieldGenEventArgs e)
        {
            // Only a single-field change leaving a non-null value is handled, so clearing the type
            // or the system triggers no rebuild.
            DalteRia.Field fld = e.Field;

            // Test if one field and complete
            if ((e.FldEvent == FldEvent.On_Field_Changed)
                && fld != null && !fld.IsNull())
            {
                // The event can come from any field of the application, so the field is compared
                // with this tree's own fields.
                if (fld == rsChainingMenu.fldMENU_ITEM_TYPE)
                {
                    if (fld.Value != m_strLastItemType)
                    {
                        SetStateUsingType();
                        m_strLastItemType = fld.Value;
                    }
                }
                else if (fld == rsChainingMenu.fldMENU_SYSTEM)
                {
                    // A new system changes which menus or applications apply: the list for the
                    // current type is rebuilt, and the protection list is rebuilt for every type.
                    if (fld.Value != m_strLastSystem)
                    {
                        string type = rsChainingMenu.fldMENU_ITEM_TYPE.Value;
                        if (type == IT_MENU)
                        {
                            BuildMenuList();
                        }
                        else if (type == IT_APPLICATION)
                        {
                            BuildProgramList();
                        }
                        BuildProtectPrgIdList();
                        m_strLastSystem = fld.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Checks if current ProtectPrgId is valid
        /// Required to provide a better error message to end user 
        /// </summary>
        public bool CheckIfCurrentProtectEntryIsValid()
        {
            // Reports invalid only when the protection field is visible, a line exists, and its
            // non-null code is missing from the choice list. Callers can use it before saving,
            // since ValidateMandatoryField would otherwise blank such a code without a message.
            bool bResult = true;
            DalteRia.Field fldPROTEC = rsChainingMenu.fldPROTECPRGID;
            if (fldPROTEC.FieldDef.IsVisible && rsChainingMenu.LineCount > 0 &&
                !fldPROTEC.IsNull() && fldPROTEC.FieldDef.ChoiceList.FindCode(fldPROTEC.Value) == -1)
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Removing the handler with a new delegate works because delegate removal matches on
        /// target and method; m_app is set to null so a later call does not detach the handler
        /// again.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing && m_app != null)
            {
                m_app.FldChange -= new DalteRia.FldChangeEventHandler(OnFldChange);
                m_app = null;
            }
            base.Dispose(bDisposing);
        }
    }
}
