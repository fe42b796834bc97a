/*
 * Drives the program editor through RepEditorSession in xUnit facts. Each fact runs inside
 * RepEditorSession.Run and selects a tree node. It arms dialog answers with Answer before the
 * command that opens those dialogs, then issues menu commands by name. It checks the outcome in
 * the repository tables with ReadColumn queries. NewProgram is shared with other test classes: it
 * creates a program under the root section and saves it. The launcher facts poll a log file until
 * the expected command line appears.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DalteRia;
using sollazo;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The program editor (SYSTAPP with its module list) from the repository tree.</summary>
    public class EditorsProgramTests
    {
        [Fact]
        public void ProgramOpensOnItsRowAndAnEditIsSaved()
        {
            // Every fact of this class passes true as the first argument of Run; the rowset facts
            // pass false.
            RepEditorSession.Run(true, s =>
            {
                s.SelectNode("TREEPRG", "APPNAME", "MISAVIA");
                // Assert.IsType both checks and casts, which gives the typed child whose IsDirtyB
                // is read after the save.
                frmRepEditorChildProgram child = Assert.IsType<frmRepEditorChildProgram>(s.Child);
                // "Studio" is the description MISAVIA holds before the edit.
                Assert.Equal("Studio", s.Find<DalteRiaField>(s.Editor, "fldAPPSDESC").Text);
                s.Type(s.Editor, "fldAPPSDESC", "The studio");
                s.Command("ItemSave");
                Assert.False(child.IsDirtyB());
                // The edit must reach the SYSTAPP row itself, not only the form.
                Assert.Equal("The studio", s.ReadColumn("SELECT APPSDESC FROM SYSTAPP WHERE APPSYSTNAME='SOLLAZO' AND APPNAME='MISAVIA'"));
            });
        }

        /// <summary>A click on the module list's Add and Remove buttons reaches them: no other group of the page lies over them.</summary>
        [Fact]
        public void TheModuleListsAddAndRemoveButtonsTakeTheirClicks()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectNode("TREEPRG", "APPNAME", "MISAVIA");
                foreach (string strButton in new[] { "butAdd", "butRemove" })
                {
                    // The point is the button's centre, taken to screen coordinates and back into
                    // the page's. For an 80×24 button that is (40,12). GetChildAtPoint returns the
                    // page's direct child there, which must be the button's own container and not
                    // another group lying over it.
                    Button but = s.Find<Button>(s.Editor, strButton);
                    Control page = but.Parent.Parent;
                    Assert.Same(but.Parent, page.GetChildAtPoint(page.PointToClient(but.PointToScreen(new System.Drawing.Point(but.Width / 2, but.Height / 2)))));
                }
            });
        }

        /// <summary>The section's command New program: the key dialog gets the name.</summary>
        internal static void NewProgram(RepEditorSession s, string strName)
        {
            // New program is a command of a section, so the root section "$ROOT." is selected
            // first.
            s.SelectNode("TREESECT", "SECTFULLPATH", "$ROOT.");
            // The handler is registered before Command, because the key dialog opens while the
            // command runs.
            s.Answer(f =>
            {
                // The name keeps its case here, while the facts below find the program and module
                // by the upper-case key, so "Orders" is read back as 'ORDERS'.
                s.Type(f, "fldAPPNAMECASE", strName);
                s.Find<Button>(f, "butOk").PerformClick();
                return true;
            });
            s.Command("miItemNewProgram");
            Assert.IsType<frmRepEditorChildProgram>(s.Child);
            // The save writes the rows that the callers then query.
            s.Command("ItemSave");
        }

        [Fact]
        public void ANewProgramGetsItsPrivateModuleAndIsDeletedWithIt()
        {
            RepEditorSession.Run(true, s =>
            {
                NewProgram(s, "Orders");
                Assert.False(s.Child.IsDirtyB());
                // Name case and section are joined with '|' so one ReadColumn checks both.
                Assert.Equal("Orders|$ROOT.", s.ReadColumn("SELECT APPNAMECASE||'|'||SECTFULLPATH FROM SYSTAPP WHERE APPSYSTNAME='SOLLAZO' AND APPNAME='ORDERS'"));
                Assert.Equal("1", s.ReadColumn("SELECT COUNT(*) FROM SYSTAPP WHERE APPNAME='ORDERS' AND APPCREATION IS NOT NULL"));
                // Creating the program also made a module of the same name, MODTYPE 3, with the
                // name's case kept.
                Assert.Equal("3|Orders", s.ReadColumn("SELECT MODTYPE||'|'||MODNAMECASE FROM SYSTMODULE WHERE APPSYSTNAME='SOLLAZO' AND MODNAME='ORDERS'"));
                // GROUP_CONCAT over the text rows yields "$ROOT." only for a single row; two would
                // give "$ROOT.,$ROOT.".
                Assert.Equal("$ROOT.", s.ReadColumn("SELECT GROUP_CONCAT(SECTFULLPATH) FROM SYSTAPPTXT WHERE APPSYSTNAME='SOLLAZO' AND APPNAME='ORDERS'"));

                s.SelectNode("TREEPRG", "APPNAME", "ORDERS");
                // The yes answer is armed before ItemDel so the delete confirmation is accepted.
                s.AnswerYes();
                s.Command("ItemDel");
                Assert.Equal("0", s.ReadColumn("SELECT COUNT(*) FROM SYSTAPP WHERE APPNAME='ORDERS'"));
                // Deleting the program removed its module as well.
                Assert.Equal("0", s.ReadColumn("SELECT COUNT(*) FROM SYSTMODULE WHERE MODNAME='ORDERS'"));
            });
        }

        [Fact]
        public void ExecuteStartsTheRuntimeLauncherOnTheProgramAndConnection()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectNode("TREEPRG", "APPNAME", "MISAVIA");
                s.Command("miExecuteProgram");
                // The log file is looked for in the test's base directory.
                string strLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sdrun.log");
                // Expected line: "/c:" with the connection name, then system and program joined by
                // a comma.
                string strExpected = "sdrun.exe /c:" + s.Repo.App.ConnectionName + " SOLLAZO,MISAVIA";
                // Polls up to 100 times at 100 ms, about 10 seconds, stopping once the file exists
                // and holds the line. The Assert that follows reports the failure if it never
                // does.
                for (int i = 0; i < 100 && !(File.Exists(strLog) && File.ReadAllLines(strLog).Contains(strExpected)); i++)
                    Thread.Sleep(100);
                Assert.Contains(strExpected, File.ReadAllLines(strLog));
            });
        }

        [Fact]
        public void TheProgramIsCheckedOutCheckedInAndItsCheckOutUndone()
        {
            RepEditorSession.Run(true, s =>
            {
                // Grants IsVCSControlled for every user, section and component of SOLLAZO. Refresh
                // re-reads the profiles so the session sees the new right before the check-out.
                s.Exec("INSERT INTO SDPROTRIGHT (USERID, RIGHTID, SYSTEMNAME, SECTFULLPATH, COMPNAME) VALUES ('*', 'IsVCSControlled', 'SOLLAZO', '*', '*')");
                s.Repo.App.SecurityProfiles.Refresh();
                // This count is 1 while MISAVIA is checked out and 0 otherwise.
                string strCheckedOut = "SELECT COUNT(*) FROM VCSCHECKOUTLST WHERE APPSYSTNAME='SOLLAZO' AND COMPNAME='MISAVIA'";
                s.SelectNode("TREEPRG", "APPNAME", "MISAVIA");
                s.Command("miCheckOut");
                Assert.Equal("1", s.ReadColumn(strCheckedOut));
                s.Type(s.Editor, "fldAPPSDESC", "Checked out");
                s.Command("ItemSave");
                s.Command("miCheckIn");
                Assert.Equal("0", s.ReadColumn(strCheckedOut));
                // Check-in both drops the check-out row and writes one history row.
                Assert.Equal("1", s.ReadColumn("SELECT COUNT(*) FROM VCSHISTORY WHERE APPSYSTNAME='SOLLAZO' AND COMPNAME='MISAVIA'"));

                s.Command("miCheckOut");
                Assert.Equal("1", s.ReadColumn(strCheckedOut));
                s.Command("miUndoCheckOut");
                Assert.Equal("0", s.ReadColumn(strCheckedOut));
                // The undone second check-out leaves the description saved before the check-in in
                // place.
                Assert.Equal("Checked out", s.ReadColumn("SELECT APPSDESC FROM SYSTAPP WHERE APPNAME='MISAVIA'"));
            });
        }

        [Fact]
        public void AProgramCopiedAsAModuleGivesAModuleOfTheTypeChosenWithItsAtoms()
        {
            RepEditorSession.Run(true, s =>
            {
                NewProgram(s, "Orders");
                // An atom of the ORDERS module, so the copy can be shown to carry it along.
                s.Exec("INSERT INTO APPSTR (APPSYSTNAME, MODNAME, STRNAME, STRTYPE, LANGUE, SECTFULLPATH, STRDESC, STRNAMECASE) VALUES ('SOLLAZO', 'ORDERS', 'HELLO', 3, 2, '$ROOT.', 'Hello', 'Hello')");
                s.SelectNode("TREEPRG", "APPNAME", "ORDERS");
                s.Answer(f =>
                {
                    s.Type(f, "fldMODNAMECASE", "OrderTools");
                    // The dialog's type field is set to "1", which the new module must then have.
                    s.Choose(f, "fldMODTYPE", "1");
                    s.Find<Button>(f, "butOk").PerformClick();
                    return true;
                });
                s.Command("miCopyAsModule");
                Assert.Equal("OrderTools|1|$ROOT.", s.ReadColumn("SELECT MODNAMECASE||'|'||MODTYPE||'|'||SECTFULLPATH FROM SYSTMODULE WHERE MODNAME='ORDERTOOLS'"));
                Assert.Equal("Hello", s.ReadColumn("SELECT STRDESC FROM APPSTR WHERE MODNAME='ORDERTOOLS' AND STRNAME='HELLO'"));
                // The source module keeps its type 3, and no program named ORDERTOOLS appears: the
                // copy gives a module only.
                Assert.Equal("3", s.ReadColumn("SELECT MODTYPE FROM SYSTMODULE WHERE MODNAME='ORDERS'"));
                Assert.Equal("0", s.ReadColumn("SELECT COUNT(*) FROM SYSTAPP WHERE APPNAME='ORDERTOOLS'"));
                // the tree is read again: the new module shows
                s.SelectNode("TREEMOD", "MODNAME", "ORDERTOOLS");
            });
        }

        [Fact]
        public void AProgramMovedToAnotherSectionTakesItsPrivateModuleWithIt()
        {
            RepEditorSession.Run(true, s =>
            {
                // The section helper makes the section whose path is "$ROOT.Sales.".
                EditorsSectionTests.NewSection(s, "Sales", "Sales and orders");
                NewProgram(s, "Orders");
                s.SelectNode("TREEPRG", "APPNAME", "ORDERS");
                // The handler records the dialog's form name so the fact can check which dialog
                // answered.
                string strDialog = null;
                s.Answer(f =>
                {
                    strDialog = f.Name;
                    s.Choose(f, "fldSECTFULLPATH", "$ROOT.Sales.");
                    s.Find<Button>(f, "butOK").PerformClick();
                    return true;
                });
                s.Command("miMoveTo");
                Assert.Equal("frmMoveTo", strDialog);
                // the move is committed: a rollback keeps it
                s.Repo.App.DataConnection.Rollback();
                // These values are read after the rollback, so they hold only if the move was
                // already committed.
                Assert.Equal("$ROOT.Sales.", s.ReadColumn("SELECT SECTFULLPATH FROM SYSTAPP WHERE APPNAME='ORDERS'"));
                Assert.Equal("$ROOT.Sales.", s.ReadColumn("SELECT SECTFULLPATH FROM SYSTMODULE WHERE MODNAME='ORDERS'"));
                // The other program stays in the root section.
                Assert.Equal("$ROOT.", s.ReadColumn("SELECT SECTFULLPATH FROM SYSTAPP WHERE APPNAME='MISAVIA'"));
            });
        }

        [Fact]
        public void APublicModuleChosenInTheAddModulesDialogIsIncludedInTheProgram()
        {
            RepEditorSession.Run(true, s =>
            {
                // A module of type "2" named Tools, made by the module tests' helper.
                EditorsModuleTests.NewModule(s, "Tools", "2");
                s.SelectNode("TREEPRG", "APPNAME", "MISAVIA");
                string strShown = null;
                s.Answer(f =>
                {
                    ListView list = s.Find<ListView>(f, "lvModulePublic");
                    // Sub-item 2 of each row holds the module name; the names are joined to check
                    // what was offered.
                    strShown = string.Join(",", list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                    // The selection is cleared first so that TOOLS is the only module added.
                    list.SelectedItems.Clear();
                    list.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "TOOLS").Selected = true;
                    s.Find<Button>(f, "butAdd").PerformClick();
                    // This handler returns false where the other handlers return true.
                    return false;
                });
                s.Find<Button>(s.Editor, "butAdd").PerformClick();
                // Pump lets the dialog's queued work finish before the save.
                RepEditorSession.Pump();
                s.Command("ItemSave");
                Assert.Equal("TOOLS", strShown);
                Assert.False(s.Child.IsDirtyB());
                // The inclusion row records the included module's system and section.
                Assert.Equal("SOLLAZO|$ROOT.", s.ReadColumn("SELECT INCSYSTNAME||'|'||INCSECTFULLPATH FROM SYSTMODULELST WHERE MODNAME='MISAVIA' AND INCMODNAME='TOOLS'"));
            });
        }

        [Fact]
        public void TheParametersSetInThePropertiesDialogGoToTheRuntimeLauncher()
        {
            RepEditorSession.Run(true, s =>
            {
                // Guid format "N" gives 32 hex digits without hyphens, so no line left in the log
                // by an earlier run can match.
                string strParameter = "/p:" + Guid.NewGuid().ToString("N");
                s.SelectNode("TREEPRG", "APPNAME", "MISAVIA");
                s.Answer(f =>
                {
                    s.Find<TextBox>(f, "editParams").Text = strParameter;
                    s.Find<Button>(f, "btnOk").PerformClick();
                    return true;
                });
                s.Command("btnProgramProperties");
                // Dialogs entries read "Form: caption"; Split(':')[0] keeps the form name.
                Assert.Equal("frmSQLDPrgLaunchParams", s.Dialogs.Last().Split(':')[0]);
                s.Command("miExecuteProgram");
                string strLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sdrun.log");
                // The parameter follows the program after one space.
                string strExpected = "sdrun.exe /c:" + s.Repo.App.ConnectionName + " SOLLAZO,MISAVIA " + strParameter;
                for (int i = 0; i < 100 && !(File.Exists(strLog) && File.ReadAllLines(strLog).Contains(strExpected)); i++)
                    Thread.Sleep(100);
                Assert.Contains(strExpected, File.ReadAllLines(strLog));
            });
        }
    }
}
