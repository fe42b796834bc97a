/*
 * Exercises the system editor on SYSTSYST rows selected in the repository tree. The tests cover
 * editing a system and creating one through its key dialog. A new system gets its root section and
 * $ALL module, its creation date and the studio's language. The tests also cover the integrity
 * wizard's error filter, the key dialog's required-value error and cancel, and exporting and
 * importing a system. Each test drives the editor through a RepEditorSession and checks the screen
 * and the rows read back with SQL, with dialogs answered by callbacks registered before the
 * command.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalteRia;
using sollazo;
using sollazo.IntegrityTool;
using Xunit;

namespace Studio.Tests
{
    /// <summary>The system editor (SYSTSYST) from the repository tree.</summary>
    public class EditorsSystemTests
    {
        [Fact]
        public void SystemOpensOnItsRowAndAnEditIsSaved()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                frmRepEditorChildSystem child = Assert.IsType<frmRepEditorChildSystem>(s.Child);
                Assert.Equal("Studio repository system", s.Find<DalteRiaField>(s.Editor, "fldSYSTDESC").Text);
                s.Type(s.Editor, "fldSYSTDESC", "The studio's own system");
                s.Command("ItemSave");
                Assert.False(child.IsDirtyB());
                Assert.Equal("The studio's own system", s.ReadColumn("SELECT SYSTDESC FROM SYSTSYST WHERE APPSYSTNAME='SOLLAZO'"));
            });
        }

        [Fact]
        public void ANewSystemNamedInItsKeyDialogGetsItsRootSectionAndGlobalModule()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                // New answers the key dialog with "Shop", and the system's key is stored
                // upper-cased as SHOP.
                s.New("fldAPPSYSTNAMECASE", "Shop");
                s.Command("ItemSave");
                Assert.False(s.Child.IsDirtyB());
                Assert.Equal("Shop", s.ReadColumn("SELECT APPSYSTNAMECASE FROM SYSTSYST WHERE APPSYSTNAME='SHOP'"));
                // A saved new system holds exactly one section, $ROOT., and one module, $ALL,
                // placed at the root section.
                Assert.Equal("$ROOT.", s.ReadColumn("SELECT GROUP_CONCAT(SECTFULLPATH) FROM SYSTSECTION WHERE APPSYSTNAME='SHOP'"));
                Assert.Equal("$ALL:1:$ROOT.", s.ReadColumn("SELECT GROUP_CONCAT(MODNAME||':'||MODTYPE||':'||SECTFULLPATH) FROM SYSTMODULE WHERE APPSYSTNAME='SHOP'"));
                // the tree shows them under the new system, and the module opens
                s.SelectNode("TREEMOD", "MODNAME", "$ALL");
                Assert.IsType<frmRepEditorChildModule>(s.Child);
                // The module opened belongs to SHOP, not to the system selected before.
                Assert.Equal("SHOP", s.Child.RowsetTree.RootRowset.Fields["APPSYSTNAME"].Value);
            });
        }

        /// <summary>A new system shows its creation date (and last modification) from its key dialog on, and keeps it.</summary>
        [Fact]
        public void ANewSystemCarriesItsCreationDate()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                s.New("fldAPPSYSTNAMECASE", "Shop");
                string strCreated = s.Find<DalteRiaField>(s.Editor, "fldCREATIONDATE").Text;
                // The creation date shown by the key dialog falls within the last minute, and the
                // last modification date shows the same text.
                Assert.InRange(DateTime.Parse(strCreated), DateTime.Now.AddMinutes(-1), DateTime.Now);
                Assert.Equal(strCreated, s.Find<DalteRiaField>(s.Editor, "fldLASTMODIFDATE").Text);
                s.Command("ItemSave");
                // The stored creation date parses to the same moment as the one shown.
                Assert.Equal(DateTime.Parse(strCreated), DateTime.Parse(s.ReadColumn("SELECT CREATIONDATE FROM SYSTSYST WHERE APPSYSTNAME='SHOP'")));
            });
        }

        /// <summary>A new system takes the studio's language from its key dialog on (without one, a new field of it ended the studio).</summary>
        [Fact]
        public void ANewSystemTakesTheStudiosLanguage()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                s.New("fldAPPSYSTNAMECASE", "Shop");
                Assert.Equal("English", s.Find<DalteRiaField>(s.Editor, "fldSYSTLANGUE").Text);
                s.Command("ItemSave");
                // The saved row holds 2 for the language the editor shows as English.
                Assert.Equal("2", s.ReadColumn("SELECT SYSTLANGUE FROM SYSTSYST WHERE APPSYSTNAME='SHOP'"));
            });
        }

        /// <summary>Tools › Wizards › Integrity check at "Include all errors" lists a low error (an unused column) and leaves the warnings out (a table without column).</summary>
        [Fact]
        public void TheIntegrityCheckOfAllErrorsListsTheLowOnesButNotTheWarnings()
        {
            RepEditorSession.Run(false, s =>
            {
                // An unused column SPARE and a table EMPTYTBL without columns give the check one
                // low error and one warning.
                s.Exec("INSERT INTO SYSTCOL (APPSYSTNAME, SECTFULLPATH, COLNAME, COLNAMECASE, COLTYPE, COLMAXSIZE) VALUES ('SOLLAZO', '$ROOT.', 'SPARE', 'SPARE', 1, 10)");
                s.Exec("INSERT INTO SYSTTABLE (APPSYSTNAME, SECTFULLPATH, TABLENAME, TABLENAMECASE) VALUES ('SOLLAZO', '$ROOT.', 'EMPTYTBL', 'EMPTYTBL')");
                s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                s.Answer(dlg =>
                {
                    // Trackbar value 2 is the "Include all errors" level the wizard is run at.
                    s.Find<TrackBar>(dlg, "tbErrorLevel").Value = 2;
                    s.Find<Button>(dlg, "btnNext").PerformClick();
                    return true;
                });
                s.Command("IntegrityWizard");
                frmIntegrityResults results = System.Windows.Forms.Application.OpenForms.OfType<frmIntegrityResults>().Single();
                ListView lv = s.Find<ListView>(results, "lvErrors");
                // The error list is virtual, so rows are fetched by index up to VirtualListSize,
                // and subitem 3 holds the component's name.
                string[] arrComponents = Enumerable.Range(0, lv.VirtualListSize).Select(i => lv.Items[i].SubItems[3].Text).ToArray();
                results.Close();
                Assert.Contains("SPARE", arrComponents);
                Assert.DoesNotContain("EMPTYTBL", arrComponents);
            });
        }

        [Fact]
        public void ANewSystemWithoutANameShowsItsErrorByTheNameBox()
        {
            RepEditorSession.Run(true, s =>
            {
                string strError = null;
                s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                s.Answer(f =>
                {
                    s.Find<Button>(f, "butOk").PerformClick();
                    // The error provider is a private field of the key dialog form and is read by
                    // reflection to get the message shown by the name box.
                    ErrorProvider errors = (ErrorProvider)typeof(frmRepEditorChildPK).GetField("fldErrProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    strError = errors.GetError(s.Find<Control>(f, "fldAPPSYSTNAMECASE"));
                    f.Close();
                    return true;
                });
                s.Command("ItemNew");
                Assert.Equal("a value is required.", strError);
            });
        }

        [Fact]
        public void ANewSystemCancelledShowsTheSystemSelectedAgain()
        {
            RepEditorSession.Run(true, s =>
            {
                s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                s.Answer(f =>
                {
                    // Cancelling the key dialog returns the editor to the SOLLAZO system that was
                    // selected.
                    s.Find<Button>(f, "butCancel").PerformClick();
                    return true;
                });
                s.Command("ItemNew");
                Assert.Equal("Studio repository system", s.Find<DalteRiaField>(s.Editor, "fldSYSTDESC").Text);
            });
        }

        [Fact]
        public void ASystemExportedIsImportedBackWithWhatItHolds()
        {
            RepEditorSession.Run(true, s =>
            {
                string strFile = Path.Combine(Path.GetTempPath(), "edA-" + Guid.NewGuid().ToString("N") + ".sys");
                try
                {
                    s.SelectNode("TREESYS", "APPSYSTNAME", "SOLLAZO");
                    s.New("fldAPPSYSTNAMECASE", "Shop");
                    s.Type(s.Editor, "fldSYSTDESC", "The shop");
                    s.Command("ItemSave");
                    s.AnswerFile(strFile);
                    s.Command("miExportSystem");
                    Assert.True(File.Exists(strFile));

                    // The module is deleted and the description changed so the import must restore
                    // both, while SOLLAZO stays as it was.
                    s.Exec("DELETE FROM SYSTMODULE WHERE APPSYSTNAME='SHOP'");
                    s.Exec("UPDATE SYSTSYST SET SYSTDESC='Changed' WHERE APPSYSTNAME='SHOP'");
                    s.AnswerFile(strFile);
                    s.Command("miImportSystem");
                    Assert.Equal("The shop", s.ReadColumn("SELECT SYSTDESC FROM SYSTSYST WHERE APPSYSTNAME='SHOP'"));
                    Assert.Equal("$ALL", s.ReadColumn("SELECT GROUP_CONCAT(MODNAME) FROM SYSTMODULE WHERE APPSYSTNAME='SHOP'"));
                    Assert.Equal("Studio repository system", s.ReadColumn("SELECT SYSTDESC FROM SYSTSYST WHERE APPSYSTNAME='SOLLAZO'"));
                }
                finally
                {
                    File.Delete(strFile);
                }
            });
        }
    }
}
