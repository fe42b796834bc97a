/*
 * Drives the repository editor through a RepEditorSession for the action, menu item, chaining,
 * macro, form and script lists. Each test seeds rows with SQL, selects a list and then an item, or
 * creates one. It works the editor's fields, dialogs and commands, then checks the database with
 * ReadColumn and the list with ListShows. Dialog handlers given to Answer or AnswerYes are set
 * before the command that opens the dialog. Pump follows a control change so the editor reacts
 * before the next step. Theories share one body over several lists, taking seeding statements
 * joined by semicolons and a query whose single column is compared as text.
 */
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;
using sollazo;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The action, menu item, chaining and macro editors: new items, delete refusals, the macro's parameters and shortcut.</summary>
    public class EditorsMenuTests
    {
        [Fact]
        public void ANewActionIsSavedWithTheSystemsLanguage()
        {
            // Creating through New with the name field makes the action child editor current.
            // After the save the child must be clean, its text row must carry language 2 and the
            // list must show the new name. UPPER in the query matches the name whatever case the
            // key was stored in.
            RepEditorSession.Run(true, s =>
            {
                s.SelectList("LISTVIEWACTION");
                s.New("fldACTIONNAME", "actOpen");
                Assert.IsType<frmRepEditorChildAction>(s.Child);
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("2", s.ReadColumn("SELECT LANGUE FROM SYSTACTIONTXT WHERE UPPER(ACTIONNAME)='ACTOPEN'"));
                Assert.True(s.ListShows("actOpen"));
            });
        }

        /// <summary>
        /// Seeds a second module, OTHERMOD, in the root section so that an item can be copied from
        /// outside MISAVIA. The action and menu item cases below append their own rows to it after
        /// a semicolon.
        /// </summary>
        private const string OtherModule = "INSERT INTO SYSTMODULE (APPSYSTNAME, MODNAME, SECTFULLPATH, MODNAMECASE, MODTYPE) VALUES ('SOLLAZO', 'OTHERMOD', '$ROOT.', 'OtherMod', 1);";

        /// <summary>
        /// Each case gives the list, the copy dialog's module or program field and its value, the
        /// item field and name, the source rows, and a query joining the item to its text row
        /// filtered on MISAVIA. For macros the source is a program row in SYSTAPP rather than a
        /// module, so the field is fldAPPNAME.
        /// </summary>
        [Theory]
        [InlineData("LISTVIEWACTION", "fldMODNAME", "OTHERMOD", "fldACTIONNAMECHOICE", "actOther", OtherModule
            + "INSERT INTO SYSTACTION (APPSYSTNAME, MODNAME, ACTIONNAME, SECTFULLPATH, ACTIONFULLNAME) VALUES ('SOLLAZO', 'OTHERMOD', 'actOther', '$ROOT.', 'Other action');"
            + "INSERT INTO SYSTACTIONTXT (APPSYSTNAME, MODNAME, ACTIONNAME, LANGUE, SECTFULLPATH, BUTTONTEXT) VALUES ('SOLLAZO', 'OTHERMOD', 'actOther', 2, '$ROOT.', 'Other')",
            "SELECT A.ACTIONFULLNAME||','||T.BUTTONTEXT FROM SYSTACTION A, SYSTACTIONTXT T WHERE T.APPSYSTNAME=A.APPSYSTNAME AND T.MODNAME=A.MODNAME AND T.ACTIONNAME=A.ACTIONNAME AND A.MODNAME='MISAVIA'")]
        [InlineData("LISTVIEWMENUITEM", "fldMODNAME", "OTHERMOD", "fldMITEMNAMECHOICE", "miOther", OtherModule
            + "INSERT INTO SYSTMITEM (APPSYSTNAME, MODNAME, MITEMNAME, SECTFULLPATH, MITEMSDESC) VALUES ('SOLLAZO', 'OTHERMOD', 'miOther', '$ROOT.', 'Other item');"
            + "INSERT INTO SYSTMITEMTXT (APPSYSTNAME, MODNAME, MITEMNAME, LANGUE, SECTFULLPATH, MITEMTEXT) VALUES ('SOLLAZO', 'OTHERMOD', 'miOther', 2, '$ROOT.', 'Other')",
            "SELECT A.MITEMSDESC||','||T.MITEMTEXT FROM SYSTMITEM A, SYSTMITEMTXT T WHERE T.APPSYSTNAME=A.APPSYSTNAME AND T.MODNAME=A.MODNAME AND T.MITEMNAME=A.MITEMNAME AND A.MODNAME='MISAVIA'")]
        [InlineData("LISTVIEWMACRO", "fldAPPNAME", "OTHERPRG", "fldMACROUNIQUENAMECHOICE", "macOther",
            "INSERT INTO SYSTAPP (APPSYSTNAME, SECTFULLPATH, APPNAME, APPNAMECASE) VALUES ('SOLLAZO', '$ROOT.', 'OTHERPRG', 'OtherPrg');"
            + "INSERT INTO APPMACRO (APPSYSTNAME, APPNAME, MACROUNIQUENAME, SECTFULLPATH, MACROTYPE) VALUES ('SOLLAZO', 'OTHERPRG', 'macOther', '$ROOT.', 2);"
            + "INSERT INTO APPMACROTXT (APPSYSTNAME, APPNAME, MACROUNIQUENAME, LANGUE, SECTFULLPATH, MACRONAME) VALUES ('SOLLAZO', 'OTHERPRG', 'macOther', 2, '$ROOT.', 'Other')",
            "SELECT A.MACROTYPE||','||T.MACRONAME FROM APPMACRO A, APPMACROTXT T WHERE T.APPSYSTNAME=A.APPSYSTNAME AND T.APPNAME=A.APPNAME AND T.MACROUNIQUENAME=A.MACROUNIQUENAME AND A.APPNAME='MISAVIA'")]
        public void AnItemOfAnotherModuleIsCopiedFrom(string strList, string strModuleField, string strModule, string strItemField, string strItem, string strSource, string strCopy)
        {
            // The body is kept in a static helper so other test classes can run the same copy
            // check with their own lists.
            RepEditorSession.Run(true, s => CopyFromIsSaved(s, strList, strModuleField, strModule, strItemField, strItem, strSource, strCopy));
        }

        /// <summary>An item of another module (its rows strSource) copied from with the editor's copy-from dialog is saved in the editor's module with its texts (strCopy reads them).</summary>
        internal static void CopyFromIsSaved(RepEditorSession s, string strList, string strModuleField, string strModule, string strItemField, string strItem, string strSource, string strCopy)
        {
            // No seeding value holds a semicolon and no string ends with one, so each piece is
            // exactly one statement. A trailing semicolon would hand Exec an empty string.
            foreach (string strSql in strSource.Split(';'))
                s.Exec(strSql);
            s.SelectList(strList);
            s.CopyFrom(strModuleField, strModule, strItemField, strItem);
            // The save must leave the child clean before the copy is read back.
            s.Command("ItemSave");
            Assert.False(s.Child.IsDirtyB());
            // Swapping 'MISAVIA' for the source module turns the check query onto the source rows.
            // For the action case it reads 'Other action,Other' from OTHERMOD, and the copy in
            // MISAVIA must read the same.
            string strSourceValues = s.ReadColumn(strCopy.Replace("'MISAVIA'", "'" + strModule + "'"));
            // Without this, two null reads would make the equality below pass with nothing copied.
            Assert.NotNull(strSourceValues);
            Assert.Equal(strSourceValues, s.ReadColumn(strCopy));
            Assert.True(s.ListShows(strItem));
        }

        [Fact]
        public void AChainingItemOfAnotherSystemIsCopiedFrom()
        {
            RepEditorSession.Run(true, s =>
            {
                // A second system with its own section and one program item of type P in its
                // chaining menu is the copy source.
                s.Exec("INSERT INTO SYSTSYST (APPSYSTNAME, APPSYSTNAMECASE, SYSTLANGUE) VALUES ('OTHERSYS', 'OtherSys', 2)");
                s.Exec("INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH, SECTNAME) VALUES ('OTHERSYS', 'OTHERSYS.', 'OTHERSYS')");
                s.Exec("INSERT INTO SYSTMENULIST (APPOWNSYSTNAME, SECTFULLPATH, MENUPROG, APPSYSTNAME, APPSUBSYSTNAME, MENUPOS, ACCESSCAT, MENU_ITEM_TYPE) VALUES ('OTHERSYS', 'OTHERSYS.', 'PRGOTHER', 'OTHERSYS', 'OTHERSYS.', 1, 0, 'P')");
                s.Exec("INSERT INTO SYSTMENULISTTXT (APPOWNSYSTNAME, SECTFULLPATH, MENUPROG, LANGUE, MENUDESC) VALUES ('OTHERSYS', 'OTHERSYS.', 'PRGOTHER', 2, 'Other program')");
                s.SelectList("LISTVIEWCHAINING");
                // The command opens the copy-from dialog, which is then reached through the
                // child's CopyFromForm instead of through an Answer handler.
                s.Command("miCopyFrom");
                Form f = s.Child.CopyFromForm;
                // Choosing the owner system fills lvChaining with that system's items. Single
                // throws unless exactly the one seeded item is listed.
                s.Choose(f, "fldAPPOWNSYSTNAME", "OTHERSYS");
                ListViewRowset lvChaining = s.Find<ListViewRowset>(f, "lvChaining");
                lvChaining.SelectedItem = lvChaining.Items.Cast<ListViewItem>().Single();
                // Lets the selection's handlers run before Copy is clicked; the second Pump lets
                // the copy reach the editor before the save.
                RepEditorSession.Pump();
                s.Find<Button>(f, "butCopy").PerformClick();
                RepEditorSession.Pump();
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // the item's program, unpacked from MENUPROG when the source was read, is packed again
                Assert.Equal("P,Other program", s.ReadColumn("SELECT L.MENU_ITEM_TYPE||','||T.MENUDESC FROM SYSTMENULIST L, SYSTMENULISTTXT T "
                    + "WHERE T.APPOWNSYSTNAME=L.APPOWNSYSTNAME AND T.SECTFULLPATH=L.SECTFULLPATH AND T.MENUPROG=L.MENUPROG AND L.APPOWNSYSTNAME='SOLLAZO' AND L.MENUPROG='PRGOTHER'"));
            });
        }

        [Fact]
        public void AnActionAMenuItemRunsIsNotDeleted()
        {
            // The action is referenced by menu item miOpen through its ACTIONNAME. The helper gets
            // the atom name of the refusal text, the reference shown as system - section - module
            // - item, and a count query of the action rows.
            RepEditorSession.Run(true, s => EditorsAtomTests.DeleteIsRefused(s, "LISTVIEWACTION", "actOpen",
                "INSERT INTO SYSTACTION (APPSYSTNAME, MODNAME, ACTIONNAME, SECTFULLPATH) VALUES ('SOLLAZO', 'MISAVIA', 'actOpen', '$ROOT.');"
                + "INSERT INTO SYSTMITEM (APPSYSTNAME, MODNAME, MITEMNAME, SECTFULLPATH, ACTIONNAME) VALUES ('SOLLAZO', 'MISAVIA', 'miOpen', '$ROOT.', 'actOpen')",
                "txtIntegrityActionUsedByForms", "SOLLAZO - $ROOT. - MISAVIA - miOpen", "SELECT COUNT(*) FROM SYSTACTION WHERE ACTIONNAME='actOpen'"));
        }

        [Fact]
        public void ANewMenuItemIsSavedWithTheSystemsLanguage()
        {
            RepEditorSession.Run(true, s =>
            {
                // The action must exist first, so that the new item's action list has something to
                // offer.
                s.Exec("INSERT INTO SYSTACTION (APPSYSTNAME, MODNAME, ACTIONNAME, SECTFULLPATH) VALUES ('SOLLAZO', 'MISAVIA', 'actOpen', '$ROOT.')");
                s.SelectList("LISTVIEWMENUITEM");
                s.New("fldMITEMNAME", "miOpen");
                Assert.IsType<frmRepEditorChildMenuItems>(s.Child);
                // the action list, entered, offers the action of the item's module (global, as MISAVIA is) once
                DalteRiaField fldAction = s.Find<DalteRiaField>(s.Editor, "fldACTIONNAME");
                // The choice list is filled when the field is entered, hence the focus and the
                // Pump. The exact match means actOpen is listed once, not duplicated.
                fldAction.Focus();
                RepEditorSession.Pump();
                Assert.Equal("actOpen", fldAction.FieldDef.ChoiceList.List);
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("2", s.ReadColumn("SELECT LANGUE FROM SYSTMITEMTXT WHERE UPPER(MITEMNAME)='MIOPEN'"));
            });
        }

        [Fact]
        public void AMenuItemWithChildItemsIsNotDeleted()
        {
            RepEditorSession.Run(true, s =>
            {
                // miFile is the father of miOpen through MITEMFATHER, so deleting it must be
                // refused.
                s.Exec("INSERT INTO SYSTMITEM (APPSYSTNAME, MODNAME, MITEMNAME, SECTFULLPATH) VALUES ('SOLLAZO', 'MISAVIA', 'miFile', '$ROOT.')");
                s.Exec("INSERT INTO SYSTMITEM (APPSYSTNAME, MODNAME, MITEMNAME, SECTFULLPATH, MITEMFATHER) VALUES ('SOLLAZO', 'MISAVIA', 'miOpen', '$ROOT.', 'miFile')");
                s.SelectList("LISTVIEWMENUITEM");
                s.SelectItem("miFile");
                string strRefusal = null;
                // The confirmation is answered yes so the delete reaches its check. The next box
                // only has its message captured, for comparison with the UNABLE_TO_DELETE_MITEM
                // error atom.
                s.AnswerYes();
                s.Answer(box => { strRefusal = RepEditorSession.MessageOf(box); return false; });
                s.Command("ItemDel");
                Assert.Equal(s.Repo.App.GetAtomText("UNABLE_TO_DELETE_MITEM", AtomType.ErrorMessage), strRefusal);
                // Nothing is removed: the father row is still stored and still listed.
                Assert.Equal("1", s.ReadColumn("SELECT COUNT(*) FROM SYSTMITEM WHERE MITEMNAME='miFile'"));
                Assert.True(s.ListShows("miFile"));
            });
        }

        [Fact]
        public void ANewChainingItemOfTheSystemIsSaved()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList("LISTVIEWCHAINING");
                // The key dialog opens during ItemNew, so its handler is set first. It picks the
                // owner section, then the menu's system and subsystem, and position 1.
                s.Answer(f =>
                {
                    // the owner system's section, and the menu (system, section) the item belongs to
                    s.Choose(f, "fldSECTFULLPATH", "$ROOT.");
                    s.Choose(f, "fldAPPSYSTNAME", "SOLLAZO");
                    s.Choose(f, "fldAPPSUBSYSTNAME", "$ROOT.");
                    s.Type(f, "fldMENUPOS", "1");
                    s.Find<Button>(f, "butOk").PerformClick();
                    return true;
                });
                s.Command("ItemNew");
                Assert.IsType<frmRepEditorChildChaining>(s.Child);
                // a program item: its program and access category
                s.Find<RadioButton>(s.Editor, "fldMENU_ITEM_TYPE3").Checked = true;
                s.Find<TextBox>(s.Editor, "fldMENU_PROG").Text = "PRGMAIN";
                s.Type(s.Editor, "fldACCESSCAT", "0");
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // Reads type, subsystem, position and language joined by commas, giving
                // 'P,$ROOT.,1,2' for the values entered.
                Assert.Equal("P,$ROOT.,1,2", s.ReadColumn("SELECT L.MENU_ITEM_TYPE||','||L.APPSUBSYSTNAME||','||L.MENUPOS||','||T.LANGUE FROM SYSTMENULIST L, SYSTMENULISTTXT T "
                    + "WHERE T.APPOWNSYSTNAME=L.APPOWNSYSTNAME AND T.SECTFULLPATH=L.SECTFULLPATH AND T.MENUPROG=L.MENUPROG AND L.MENUPROG='PRGMAIN'"));
            });
        }

        [Fact]
        public void AChainingItemOpensOnItsProgramAndAnotherIsSaved()
        {
            RepEditorSession.Run(true, s =>
            {
                s.Exec("INSERT INTO SYSTMENULIST (APPOWNSYSTNAME, SECTFULLPATH, MENUPROG, APPSYSTNAME, APPSUBSYSTNAME, MENUPOS, ACCESSCAT, MENU_ITEM_TYPE) VALUES ('SOLLAZO', '$ROOT.', 'PRGMAIN', 'SOLLAZO', '$ROOT.', 1, 0, 'P')");
                s.Exec("INSERT INTO SYSTMENULISTTXT (APPOWNSYSTNAME, SECTFULLPATH, MENUPROG, LANGUE, MENUDESC) VALUES ('SOLLAZO', '$ROOT.', 'PRGMAIN', 2, 'Main program')");
                s.SelectList("LISTVIEWCHAINING");
                s.SelectItem("PRGMAIN");
                Assert.IsType<frmRepEditorChildChaining>(s.Child);
                // MENUPROG unpacked into the item's type and program
                Assert.True(s.Find<RadioButton>(s.Editor, "fldMENU_ITEM_TYPE3").Checked);
                TextBox fldProgram = s.Find<TextBox>(s.Editor, "fldMENU_PROG");
                Assert.Equal("PRGMAIN", fldProgram.Text);
                // Changing the program changes the key. The save must write the item and its text
                // under PRGOTHER and leave no row under PRGMAIN.
                fldProgram.Text = "PRGOTHER";
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("P,Main program", s.ReadColumn("SELECT L.MENU_ITEM_TYPE||','||T.MENUDESC FROM SYSTMENULIST L, SYSTMENULISTTXT T "
                    + "WHERE T.APPOWNSYSTNAME=L.APPOWNSYSTNAME AND T.SECTFULLPATH=L.SECTFULLPATH AND T.MENUPROG=L.MENUPROG AND L.MENUPROG='PRGOTHER'"));
                Assert.Equal("0", s.ReadColumn("SELECT COUNT(*) FROM SYSTMENULIST WHERE MENUPROG='PRGMAIN'"));
            });
        }

        /// <summary>
        /// Each case seeds an item with its lines: texts, plus a parameter for the macro. It also
        /// gives a query summing the row counts of all those tables, e.g. 1+1+1 for the macro
        /// before the delete. Only the form's query is filtered by name.
        /// </summary>
        [Theory]
        [InlineData("LISTVIEWMACRO", "macFind",
            "INSERT INTO APPMACRO (APPSYSTNAME, APPNAME, MACROUNIQUENAME, SECTFULLPATH, MACROTYPE) VALUES ('SOLLAZO', 'MISAVIA', 'macFind', '$ROOT.', 2);"
            + "INSERT INTO APPMACROTXT (APPSYSTNAME, APPNAME, MACROUNIQUENAME, LANGUE, SECTFULLPATH, MACRONAME) VALUES ('SOLLAZO', 'MISAVIA', 'macFind', 2, '$ROOT.', 'Find');"
            + "INSERT INTO APPMACROQUEST (APPSYSTNAME, APPNAME, MACROUNIQUENAME, QUNAME, LANGUE, SECTFULLPATH, QUSUBST) VALUES ('SOLLAZO', 'MISAVIA', 'macFind', 'ACTIONNAME', 2, '$ROOT.', 'ACTION')",
            "SELECT (SELECT COUNT(*) FROM APPMACRO)+(SELECT COUNT(*) FROM APPMACROTXT)+(SELECT COUNT(*) FROM APPMACROQUEST)")]
        [InlineData("LISTVIEWCHAINING", "PRGMAIN",
            "INSERT INTO SYSTMENULIST (APPOWNSYSTNAME, SECTFULLPATH, MENUPROG, APPSYSTNAME, APPSUBSYSTNAME, MENUPOS, ACCESSCAT, MENU_ITEM_TYPE) VALUES ('SOLLAZO', '$ROOT.', 'PRGMAIN', 'SOLLAZO', '$ROOT.', 1, 0, 'P');"
            + "INSERT INTO SYSTMENULISTTXT (APPOWNSYSTNAME, SECTFULLPATH, MENUPROG, LANGUE, MENUDESC) VALUES ('SOLLAZO', '$ROOT.', 'PRGMAIN', 2, 'Main program')",
            "SELECT (SELECT COUNT(*) FROM SYSTMENULIST)+(SELECT COUNT(*) FROM SYSTMENULISTTXT)")]
        [InlineData("LISTVIEWACTION", "actOpen",
            "INSERT INTO SYSTACTION (APPSYSTNAME, MODNAME, ACTIONNAME, SECTFULLPATH) VALUES ('SOLLAZO', 'MISAVIA', 'actOpen', '$ROOT.');"
            + "INSERT INTO SYSTACTIONTXT (APPSYSTNAME, MODNAME, ACTIONNAME, LANGUE, SECTFULLPATH, BUTTONTEXT) VALUES ('SOLLAZO', 'MISAVIA', 'actOpen', 2, '$ROOT.', 'Open')",
            "SELECT (SELECT COUNT(*) FROM SYSTACTION)+(SELECT COUNT(*) FROM SYSTACTIONTXT)")]
        [InlineData("LISTVIEWMENUITEM", "miOpen",
            "INSERT INTO SYSTMITEM (APPSYSTNAME, MODNAME, MITEMNAME, SECTFULLPATH) VALUES ('SOLLAZO', 'MISAVIA', 'miOpen', '$ROOT.');"
            + "INSERT INTO SYSTMITEMTXT (APPSYSTNAME, MODNAME, MITEMNAME, LANGUE, SECTFULLPATH, MITEMTEXT) VALUES ('SOLLAZO', 'MISAVIA', 'miOpen', 2, '$ROOT.', 'Open')",
            "SELECT (SELECT COUNT(*) FROM SYSTMITEM)+(SELECT COUNT(*) FROM SYSTMITEMTXT)")]
        [InlineData("LISTVIEWFORM", "frmOther",
            "INSERT INTO MODGRP (APPSYSTNAME, MODNAME, GRPNAME, SECTFULLPATH, GRPNAMECASE, GRPDESC) VALUES ('SOLLAZO', 'MISAVIA', 'FRMOTHER', '$ROOT.', 'frmOther', 'Other form');"
            + "INSERT INTO MODGRPTXT (APPSYSTNAME, MODNAME, GRPNAME, LANGUE, SECTFULLPATH, GRPHELP) VALUES ('SOLLAZO', 'MISAVIA', 'FRMOTHER', 2, '$ROOT.', 'Other')",
            "SELECT (SELECT COUNT(*) FROM MODGRP WHERE GRPNAME='FRMOTHER')+(SELECT COUNT(*) FROM MODGRPTXT WHERE GRPNAME='FRMOTHER')")]
        public void AnItemDeletedGoesWithItsLines(string strList, string strItem, string strSource, string strCount)
        {
            RepEditorSession.Run(true, s =>
            {
                foreach (string strSql in strSource.Split(';'))
                    s.Exec(strSql);
                // The delete is confirmed yes before ItemDel; afterwards the item must also be
                // gone from the list.
                s.SelectList(strList);
                s.SelectItem(strItem);
                s.AnswerYes();
                s.Command("ItemDel");
                // A sum of 0 means the delete took every line with the item, not only its main
                // row.
                Assert.Equal("0", s.ReadColumn(strCount));
                Assert.False(s.ListShows(strItem));
            });
        }

        /// <summary>
        /// Each case seeds an item and names the field to type into, the new value and a query
        /// reading that one column back. The two script cases differ only in STRTYPE and name.
        /// </summary>
        [Theory]
        [InlineData("LISTVIEWACTION", "actOpen",
            "INSERT INTO SYSTACTION (APPSYSTNAME, MODNAME, ACTIONNAME, SECTFULLPATH, ACTIONFULLNAME) VALUES ('SOLLAZO', 'MISAVIA', 'actOpen', '$ROOT.', 'Open');"
            + "INSERT INTO SYSTACTIONTXT (APPSYSTNAME, MODNAME, ACTIONNAME, LANGUE, SECTFULLPATH, BUTTONTEXT) VALUES ('SOLLAZO', 'MISAVIA', 'actOpen', 2, '$ROOT.', 'Open')",
            "fldBUTTONTEXT", "Open...", "SELECT BUTTONTEXT FROM SYSTACTIONTXT")]
        [InlineData("LISTVIEWMENUITEM", "miOpen",
            "INSERT INTO SYSTMITEM (APPSYSTNAME, MODNAME, MITEMNAME, SECTFULLPATH, MITEMSDESC) VALUES ('SOLLAZO', 'MISAVIA', 'miOpen', '$ROOT.', 'Open');"
            + "INSERT INTO SYSTMITEMTXT (APPSYSTNAME, MODNAME, MITEMNAME, LANGUE, SECTFULLPATH, MITEMTEXT) VALUES ('SOLLAZO', 'MISAVIA', 'miOpen', 2, '$ROOT.', 'Open')",
            "fldMITEMTEXT", "&Open", "SELECT MITEMTEXT FROM SYSTMITEMTXT")]
        [InlineData("LISTVIEWMACRO", "macFind",
            "INSERT INTO APPMACRO (APPSYSTNAME, APPNAME, MACROUNIQUENAME, SECTFULLPATH, MACROTYPE) VALUES ('SOLLAZO', 'MISAVIA', 'macFind', '$ROOT.', 2);"
            + "INSERT INTO APPMACROTXT (APPSYSTNAME, APPNAME, MACROUNIQUENAME, LANGUE, SECTFULLPATH, MACRONAME) VALUES ('SOLLAZO', 'MISAVIA', 'macFind', 2, '$ROOT.', 'Find')",
            "fldMACRONAME", "Find all", "SELECT MACRONAME FROM APPMACROTXT")]
        [InlineData("LISTVIEWSCRIPT", "scrMain",
            "INSERT INTO APPSTR (APPSYSTNAME, SECTFULLPATH, MODNAME, LANGUE, STRNAME, STRNAMECASE, STRTYPE, STRDESC) VALUES ('SOLLAZO', '$ROOT.', 'MISAVIA', 2, 'SCRMAIN', 'scrMain', 4, 'x = 1')",
            "fldSTRDESC", "x = 2", "SELECT STRDESC FROM APPSTR WHERE STRNAME='SCRMAIN'")]
        [InlineData("LISTVIEWMSCRIPT", "mscMain",
            "INSERT INTO APPSTR (APPSYSTNAME, SECTFULLPATH, MODNAME, LANGUE, STRNAME, STRNAMECASE, STRTYPE, STRDESC) VALUES ('SOLLAZO', '$ROOT.', 'MISAVIA', 2, 'MSCMAIN', 'mscMain', 5, 'x = 1')",
            "fldSTRDESC", "x = 2", "SELECT STRDESC FROM APPSTR WHERE STRNAME='MSCMAIN'")]
        public void AnItemOpenedIsEditedAndSaved(string strList, string strItem, string strSource, string strField, string strValue, string strRead)
        {
            RepEditorSession.Run(true, s =>
            {
                foreach (string strSql in strSource.Split(';'))
                    s.Exec(strSql);
                s.SelectList(strList);
                s.SelectItem(strItem);
                // Typing marks the child dirty. After the save it must be clean, and the column
                // must hold exactly the typed value.
                s.Type(s.Editor, strField, strValue);
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal(strValue, s.ReadColumn(strRead));
            });
        }

        [Fact]
        public void ANewMacroOfTheProgramIsSaved()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList("LISTVIEWMACRO");
                s.New("fldMACROUNIQUENAME", "macFind");
                Assert.IsType<frmRepEditorChildMacro>(s.Child);
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // The macro is created in the editor's program, so APPNAME must be MISAVIA, and
                // its text row takes language 2.
                Assert.Equal("MISAVIA", s.ReadColumn("SELECT APPNAME FROM APPMACRO WHERE UPPER(MACROUNIQUENAME)='MACFIND'"));
                Assert.Equal("2", s.ReadColumn("SELECT LANGUE FROM APPMACROTXT WHERE UPPER(MACROUNIQUENAME)='MACFIND'"));
            });
        }

        [Fact]
        public void AMacroParameterRenamedIsRenamedInTheMacrosSql()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectList("LISTVIEWMACRO");
                s.New("fldMACROUNIQUENAME", "macFind");
                // The SQL field is on the second tab; pumping lets the page switch before typing
                // into it.
                s.Find<TabControl>(s.Editor, "tabMacro").SelectedIndex = 1;
                RepEditorSession.Pump();
                // the SQL's host variable is the macro's parameter, given the field it asks
                s.Type(s.Editor, "fldMACROSQLCMD", "SELECT ACTIONNAME FROM SYSTACTION WHERE ACTIONNAME=:ACT");
                // Arguments makes a parameter from the host variable :ACT, whose field is then set
                // to ACTIONNAME in fldQUNAME.
                s.Find<Button>(s.Editor, "butArguments").PerformClick();
                s.Choose(s.Editor, "fldQUNAME", "ACTIONNAME");
                // Set before Rename is clicked: the rename dialog must show ACT in an editable
                // box, and ACTION is typed over it.
                s.Answer(f =>
                {
                    // the dialog shows the parameter's name, to be typed over
                    DalteRiaField fldName = s.Find<DalteRiaField>(f, "fldQUSUBST");
                    Assert.Equal("ACT", fldName.Text);
                    Assert.False(((TextBox)fldName.Controls[0]).ReadOnly);
                    s.Type(f, "fldQUSUBST", "ACTION");
                    s.Find<Button>(f, "butOK").PerformClick();
                    return true;
                });
                s.Find<Button>(s.Editor, "butRename").PerformClick();
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                // The rename reaches both places: the SQL's :ACT becomes :ACTION, and the
                // parameter row pairs ACTIONNAME with ACTION. TRIM drops any padding around the
                // stored SQL.
                Assert.Equal("SELECT ACTIONNAME FROM SYSTACTION WHERE ACTIONNAME=:ACTION", s.ReadColumn("SELECT TRIM(MACROSQLCMD) FROM APPMACROTXT WHERE MACROUNIQUENAME='macFind'"));
                Assert.Equal("ACTIONNAME,ACTION", s.ReadColumn("SELECT QUNAME||','||QUSUBST FROM APPMACROQUEST WHERE MACROUNIQUENAME='macFind'"));
            });
        }

        [Fact]
        public void TheParametersOfAMacrosSqlTypedAndWrittenInTheQueryEditorAreEachGivenTheirField()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWMACRO");
                s.New("fldMACROUNIQUENAME", "macFind");
                s.Choose(s.Editor, "fldROWSETTREENAME", "ACTION");
                s.Find<TabControl>(s.Editor, "tabMacro").SelectedIndex = 1;
                RepEditorSession.Pump();
                // the SQL left makes its parameter; the query editor, opened by the SQL's caption, adds another
                s.Type(s.Editor, "fldMACROSQLCMD", "SELECT ACTIONNAME FROM SYSTACTION WHERE ACTIONNAME=:ACT");
                // Handler for the query editor, which opens from the SQL caption's link. It
                // appends a second host variable, :CAT, to the SQL it shows.
                s.Answer(f =>
                {
                    s.Find<TextBox>(f, "txtSql").Text += " AND ACTIONCAT=:CAT";
                    s.Find<Button>(f, "butOK").PerformClick();
                    return true;
                });
                LinkLabel link = s.Find<LinkLabel>(s.Editor, "staLinkMACROSQLCMD");
                // LinkLabel has no public way to raise a click, so its protected OnLinkClicked is
                // invoked by reflection with the caption's first link, as a user click would do.
                typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                RepEditorSession.Pump();
                // each parameter's field is chosen in its list, the first one reached by Previous
                Assert.True(s.Find<DalteRiaField>(s.Editor, "fldQUNAME").Controls[0].Enabled);
                s.Choose(s.Editor, "fldQUNAME", "ACTIONCAT");
                EditorsTableTests.ClickToolButton(s.Find<ToolStrip>(s.Editor, "nodeAPPMACROQUEST"), "butPrevious");
                s.Choose(s.Editor, "fldQUNAME", "ACTIONNAME");
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("SELECT ACTIONNAME FROM SYSTACTION WHERE ACTIONNAME=:ACT AND ACTIONCAT=:CAT", s.ReadColumn("SELECT MACROSQLCMD FROM APPMACROTXT WHERE MACROUNIQUENAME='macFind'"));
                // Ordering by QUINDEX inside the subquery fixes the order, so the pairs read ACT
                // then CAT, joined by GROUP_CONCAT's default comma.
                Assert.Equal("ACT:ACTIONNAME,CAT:ACTIONCAT", s.ReadColumn("SELECT GROUP_CONCAT(QUSUBST||':'||QUNAME) FROM (SELECT * FROM APPMACROQUEST WHERE MACROUNIQUENAME='macFind' ORDER BY QUINDEX)"));
            });
        }

        [Fact]
        public void AMacroShortcutIsSavedAsItsKeys()
        {
            RepEditorSession.Run(false, s =>
            {
                s.SelectList("LISTVIEWMACRO");
                s.New("fldMACROUNIQUENAME", "macFind");
                s.Choose(s.Editor, "fldROWSETTREENAME", "ACTION");
                ShortcutUI shortcut = s.Find<ShortcutUI>(s.Editor, "ctlMACROACCKEY");
                // Ctrl plus F5 in the shortcut control must be stored as the Keys value they make
                // together: Control (131072) or F5 (116) gives 131188.
                s.Find<CheckBox>(shortcut, "chkCtrl").Checked = true;
                s.Find<ComboBox>(shortcut, "cbxKey").SelectedItem = "F5";
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal(((int)(Keys.Control | Keys.F5)).ToString(), s.ReadColumn("SELECT MACROACCKEY FROM APPMACROTXT WHERE MACROUNIQUENAME='macFind'"));
            });
        }
    }
}
