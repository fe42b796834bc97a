/*
 * Tests of the integrity check and its results window, driven through ToolUi.Run. Most tests seed
 * a system TST with two faults by SQL inserts and log in. Run then opens the check dialog and
 * calls the callback each time the window loop idles, and the callback acts on whichever windows
 * are open. Values the callbacks see are stored in captured locals, and null or -1 markers keep
 * each step from running twice. The asserts run only after Run returns, and each test deletes its
 * temp options file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalteRia;
using DalteRia.IntegrityCheckEngine;
using DalteRia.Tests;
using sollazo;
using sollazo.Delta;
using sollazo.IntegrityTool;
using Xunit;

namespace Tools.Tests
{
    /// <summary>
    /// Each test creates its own Repository and seeds it or logs in on it itself. The window work
    /// happens on ToolUi's window thread, and the tests read only the values the callbacks stored
    /// there.
    /// </summary>
    public class IntegrityToolTests
    {
        /// <summary>
        /// The system TST, logged in: its table T1 names the column C9, which is not defined (a table's
        /// fault, of reference), and its text EMPTY is empty (a text's, of definition).
        /// </summary>
        private static void LoginOnFaultySystem(Repository rep)
        {
            // The rows go in before Login runs, so the system TST, its section, table, column and
            // text already exist when the check is opened on TST. The connection is closed before
            // the login.
            Connection cnx = rep.App.Connections.Open(rep.ConnectionName);
            DeltaTests.Exec(cnx, "INSERT INTO SYSTSYST (APPSYSTNAME, SYSTDESC, SYSTLANGUE) VALUES (:S, :D, 2)", ":S", "TST", ":D", "Test system");
            DeltaTests.Exec(cnx, "INSERT INTO SYSTSECTION (APPSYSTNAME, SECTFULLPATH) VALUES (:S, :P)", ":S", "TST", ":P", "TST.");
            DeltaTests.Exec(cnx, "INSERT INTO SYSTTABLE (APPSYSTNAME, TABLENAME, SECTFULLPATH) VALUES (:S, :T, :P)", ":S", "TST", ":T", "T1", ":P", "TST.");
            DeltaTests.Exec(cnx, "INSERT INTO SYSTTABLECOL (APPSYSTNAME, TABLENAME, COLNAME, SECTFULLPATH) VALUES (:S, :T, :C, :P)", ":S", "TST", ":T", "T1", ":C", "C9", ":P", "TST.");
            DeltaTests.Exec(cnx, "INSERT INTO APPSTR (APPSYSTNAME, MODNAME, STRNAME, STRTYPE, LANGUE, SECTFULLPATH) VALUES (:S, :M, :N, 3, 2, :P)", ":S", "TST", ":M", "M1", ":N", "EMPTY", ":P", "TST.");
            cnx.Close();
            // 0 is the result every test asserts for Login; any other value stops the test before
            // a window opens.
            Assert.Equal(0, rep.Login());
            // Every test that opens the check or results windows registers the assembly holding
            // frmMain with the application's typed instances after logging in.
            rep.App.TypedInstance.Register(typeof(frmMain).Assembly);
        }

        /// <summary>The check's options on TST, as the studio opens them; the results window after, if asked.</summary>
        private static void RunCheck(Repository rep, string strConfig, bool bResults, Action<Form[]> onIdle)
        {
            // open runs on ToolUi's window thread and shows the check modally. onIdle gets the
            // visible forms whenever that thread's loop idles, including while this dialog is
            // shown.
            ToolUi.Run(() =>
            {
                // The translator is built with the names of every window these tests reach from
                // the check: the results, the system change, the add/remove chooser, error
                // properties and the language converter.
                StudioControlTextTranslator translator = new StudioControlTextTranslator(rep.App, new[] { "frmRepIntegrityCheck", "frmIntegrityResults",
                    "frmChangeSystem", "frmAddRemoveError", "frmErrorProperties", "frmLanguageConverterDlg" }, new HierarchyTranslator(false));
                // Each test passes one temp path as the options file. The options test writes it
                // beforehand with saved options for TST, which the dialog then opens with.
                DalteRia.Toolkit.Window.UIConfigurationHelper helper = new DalteRia.Toolkit.Window.UIConfigurationHelper(strConfig);
                RCIntegrityResults results;
                // The results window opens only when the check dialog ends with OK and bResults is
                // true. A check closed with Close skips it, and results is then not used.
                if (frmRepIntegrityCheck.ShowDialog(null, translator, helper, rep.App, "TST", out results) == DialogResult.OK && bResults)
                    frmIntegrityResults.Show(null, translator, helper, rep.App, results);
            }, onIdle);
        }

        /// <summary>
        /// One callback serves every window in turn. A message box fails the test, a file dialog is
        /// filled and confirmed, and the preview is closed after its title is noted; then come the
        /// check, then the results. The null checks on lstPreview and lstResults make those two
        /// steps run once, although the callback runs on every idle.
        /// </summary>
        [Fact]
        public void TheCheckListsTheFaultsOfTheSystemAndTheResultsIgnoreOneAndReportThem()
        {
            using (Repository rep = new Repository())
            {
                LoginOnFaultySystem(rep);
                // GetTempFileName creates an empty file. Its path is the options file of both runs
                // below and is deleted after them.
                string strConfig = Path.GetTempFileName();
                List<string> lstPreview = null, lstResults = null;
                // -1 means not yet set, so the assert on it fails if the results step never ran.
                int iAfterIgnore = -1;
                // strSaved has a unique name and no extension; the saved results are expected at
                // that path plus ".res".
                string strReportTitle = null, strSaved = Path.Combine(Path.GetTempPath(), "Results" + Guid.NewGuid().ToString("N"));
                RunCheck(rep, strConfig, true, forms =>
                {
                    frmRepIntegrityCheck check = forms.OfType<frmRepIntegrityCheck>().FirstOrDefault();
                    frmIntegrityResults results = forms.OfType<frmIntegrityResults>().FirstOrDefault();
                    // The preview, message box and file dialog are found by the name of their
                    // type, as their types are not referenced here.
                    Form preview = forms.FirstOrDefault(f => f.GetType().Name == "frmHtmlReportPreview");
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    Form file = forms.FirstOrDefault(f => f.GetType().Name == "DialogForm");
                    // Any message box ends the callback with an exception carrying the box's text;
                    // Run keeps the first such error and rethrows it as the test's failure.
                    if (box != null)
                        throw new System.Exception(ToolUi.MessageOf(box));
                    // The file and preview branches come before the results branch because the
                    // print and save clicks open these windows while the results window is still
                    // open, so both are in forms.
                    if (file != null)
                    {
                        // Mono's file dialog keeps its dialog (owner): the results are saved under a name given without its extension.
                        object dialog = file.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(file);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = strSaved;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                    }
                    else if (preview != null)
                    {
                        // Only the title is kept. The assert that it is not null shows that the
                        // print item opened a preview.
                        strReportTitle = preview.Text;
                        preview.Close();
                    }
                    else if (check != null && lstPreview == null)
                    {
                        // Next fills lvPrevRes. Subitem 1 of each row holds the fault's message,
                        // which is compared with the expected list after the run.
                        check.btnNext.PerformClick();
                        lstPreview = ToolUi.Find<ListView>(check, "lvPrevRes").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
                    }
                    else if (results != null && lstResults == null)
                    {
                        // lvErrors is a virtual list, so rows are read through VirtualListSize and
                        // Items[i], joining every subitem with " | ". The first subitem is empty,
                        // hence the leading " | " in the expected rows.
                        ListView lv = ToolUi.Find<ListView>(results, "lvErrors");
                        lstResults = Enumerable.Range(0, lv.VirtualListSize).Select(i => string.Join(" | ", lv.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToList();
                        // Row 0 is the table's fault, error 003. Ignoring it leaves one row, so
                        // iAfterIgnore is expected to be 1.
                        lv.Items[0].Selected = true;
                        ToolUi.FindItem(results, "ignoreToolStripMenuItem").PerformClick();
                        iAfterIgnore = lv.VirtualListSize;
                        // Print and save each open a window, the preview and then the file dialog.
                        // The branches above answer those windows from within these clicks.
                        ToolUi.FindItem(results, "printToolStripMenuItem").PerformClick();
                        ToolUi.FindItem(results, "saveResultsToolStripMenuItem").PerformClick();
                        // Once results closes, no visible form is left and Run's loop ends.
                        results.Close();
                    }
                });
                // Checked again: the ignored fault is seen before, the label counts the other one only.
                string strCount = null;
                // Second run on the same repository and options file, without the results window;
                // only the count label after Next is read.
                RunCheck(rep, strConfig, false, forms =>
                {
                    frmRepIntegrityCheck check = forms.OfType<frmRepIntegrityCheck>().FirstOrDefault();
                    if (check != null && strCount == null)
                    {
                        check.btnNext.PerformClick();
                        strCount = ToolUi.Find<Label>(check, "lblPrevErrCount").Text;
                    }
                });
                File.Delete(strConfig);

                // The preview lists both faults set up by LoginOnFaultySystem, the table's first.
                Assert.Equal(new[] { "The column C9 of table T1 is not defined.", "The text EMPTY is empty." }, lstPreview);
                Assert.Equal(new[] {
                    " | 003 | Table | T1 | Reference | The column C9 of table T1 is not defined. | Section TST. of system TST",
                    " | 016 | Text | EMPTY | Definition | The text EMPTY is empty. | Module M1 of section TST., system TST (Message)" }, lstResults);
                Assert.Equal(1, iAfterIgnore);
                Assert.Equal("1 problem found", strCount);
                Assert.NotNull(strReportTitle);
                // with the extension of the results the check's options load
                Assert.True(File.Exists(strSaved + ".res"));
                File.Delete(strSaved + ".res");
            }
        }
    

        [Fact]
        public void TheErrorPropertiesAndTheCopyShowTheSelectedError()
        {
            using (Repository rep = new Repository())
            {
                LoginOnFaultySystem(rep);
                string strConfig = Path.GetTempFileName();
                List<string> lstSeen = new List<string>();
                RunCheck(rep, strConfig, true, forms =>
                {
                    frmRepIntegrityCheck check = forms.OfType<frmRepIntegrityCheck>().FirstOrDefault();
                    frmIntegrityResults results = forms.OfType<frmIntegrityResults>().FirstOrDefault();
                    frmErrorProperties props = forms.OfType<frmErrorProperties>().FirstOrDefault();
                    // shown joins the texts of four fields of the properties window with ", ". It
                    // is only called once props is open, as Find on a null props would throw.
                    Func<string> shown = () => string.Join(", ", new[] { "fldErrID", "fldSev", "fldCat", "fldCompType" }.Select(n => ToolUi.Find<Control>(props, n).Text));
                    if (check != null)
                        check.btnNext.PerformClick();
                    else if (results != null && props == null)
                    {
                        // Edit > Copy of the second error, the properties not opened yet; then they are
                        ListView lv = ToolUi.Find<ListView>(results, "lvErrors");
                        // Row 1 is the text's fault, error 16. Only the first line of the copied
                        // text is kept, trimmed: "Error 16 (Warning, Definition)".
                        lv.Items[1].Selected = true;
                        ToolUi.FindItem(results, "copyToolStripMenuItem").PerformClick();
                        lstSeen.Add(Clipboard.GetText().Split('\n')[0].Trim());
                        // Once the properties window is among the forms, the next calls take the
                        // branch below instead of this one.
                        ToolUi.FindItem(results, "propertiesToolStripMenuItem").PerformClick();
                    }
                    else if (results != null)
                    {
                        // The properties show the selected row (16), then follow the selection to
                        // row 0 (3), and btnNextErr then moves on to 16, matching the last three
                        // expected strings.
                        lstSeen.Add(shown());
                        ToolUi.Find<ListView>(results, "lvErrors").Items[0].Selected = true;
                        lstSeen.Add(shown());
                        ToolUi.Find<Button>(props, "btnNextErr").PerformClick();
                        lstSeen.Add(shown());
                        results.Close();
                    }
                });
                File.Delete(strConfig);

                Assert.Equal(new[] { "Error 16 (Warning, Definition)", "16, Warning, Definition, Text", "3, Critical, Reference, Table", "16, Warning, Definition, Text" }, lstSeen);
            }
        }

        [Fact]
        public void AColumnClickedAgainAfterAnotherSortsTheResultsByIt()
        {
            using (Repository rep = new Repository())
            {
                LoginOnFaultySystem(rep);
                string strConfig = Path.GetTempFileName();
                string strFirst = null;
                RunCheck(rep, strConfig, true, forms =>
                {
                    frmRepIntegrityCheck check = forms.OfType<frmRepIntegrityCheck>().FirstOrDefault();
                    frmIntegrityResults results = forms.OfType<frmIntegrityResults>().FirstOrDefault();
                    if (check != null)
                        check.btnNext.PerformClick();
                    else if (results != null)
                    {
                        // the error number (descending), the item's name (descending), the error number again
                        ListView lv = ToolUi.Find<ListView>(results, "lvErrors");
                        // OnColumnClick is protected, so it is invoked by reflection; it raises
                        // ColumnClick as a click on the header does. Of the two rows, 003 and 016,
                        // 016 comes first only when the error numbers are sorted descending.
                        foreach (int iCol in new[] { 1, 3, 1 })
                            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lv, new object[] { new ColumnClickEventArgs(iCol) });
                        strFirst = lv.Items[0].SubItems[1].Text;
                        results.Close();
                    }
                });
                File.Delete(strConfig);
                Assert.Equal("016", strFirst);
            }
        }

        [Fact]
        public void TheOptionsChoosersShowTheChosenTestsAndCategoriesAndTheCheckRunsJustThose()
        {
            using (Repository rep = new Repository())
            {
                LoginOnFaultySystem(rep);
                string strConfig = Path.GetTempFileName();
                List<string> lstShown = new List<string>(), lstPreview = null;
                RunCheck(rep, strConfig, false, forms =>
                {
                    frmRepIntegrityCheck check = forms.OfType<frmRepIntegrityCheck>().FirstOrDefault();
                    // The chooser is found by its Name, frmAddRemoveItem, whether it was opened
                    // from the tests' button or the categories' button.
                    Form chooser = forms.FirstOrDefault(f => f.Name == "frmAddRemoveItem");
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                        throw new Exception(ToolUi.MessageOf(box));
                    if (chooser != null)
                    {
                        // the choices shown ticked; then the table's and the text's tests, the faults of reference
                        CheckedListBox lst = ToolUi.Find<CheckedListBox>(chooser, "lstChoices");
                        // The ticked items are recorded as the chooser opens. The expected list
                        // has the tests' chooser first, with every test ticked, then the
                        // categories' chooser, with every category ticked.
                        lstShown.Add(string.Join(",", lst.CheckedItems.Cast<object>()));
                        for (int i = 0; i < lst.Items.Count; i++)
                            lst.SetItemChecked(i, new[] { "Table", "Text", "Reference" }.Contains((string)lst.Items[i]));
                        ToolUi.Find<Button>(chooser, "butOk").PerformClick();
                    }
                    else if (check != null && lstPreview == null)
                    {
                        // Each button opens the chooser from within the click, and the branch
                        // above answers it before the next line runs.
                        ToolUi.Find<Button>(check, "btnAddRemTst").PerformClick();
                        ToolUi.Find<Button>(check, "btnAddRemCat").PerformClick();
                        check.btnNext.PerformClick();
                        lstPreview = ToolUi.Find<ListView>(check, "lvPrevRes").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
                    }
                });
                File.Delete(strConfig);

                Assert.Equal(new[] { "System,Section,Table,Column,Field,Program,Module,Rowset,Rowset tree,Text", "Reference,Definition,Unused" }, lstShown);
                // Only the table's fault is left: the text's fault is of category Definition,
                // which is no longer chosen.
                Assert.Equal(new[] { "The column C9 of table T1 is not defined." }, lstPreview);
            }
        }

        [Fact]
        public void TheOptionsChangedOnASystemAreKeptWhenChangingToAnotherSystemAndBack()
        {
            using (Repository rep = new Repository())
            {
                LoginOnFaultySystem(rep);
                // the options an earlier check saved for TST
                string strConfig = Path.GetTempFileName();
                // The saved ErrorLevel for TST is 3. The track bar is set to 1, the system is
                // changed away and back, and the value read afterward must still be 1, not the
                // saved 3.
                File.WriteAllText(strConfig, "<Configuration><Integrities><Integrity System=\"TST\" ErrorLevel=\"3\" /></Integrities></Configuration>");
                int iLevel = -1;
                RunCheck(rep, strConfig, false, forms =>
                {
                    frmRepIntegrityCheck check = forms.OfType<frmRepIntegrityCheck>().FirstOrDefault();
                    Form change = forms.FirstOrDefault(f => f.Name == "frmChangeSystem");
                    if (change != null)
                    {
                        // another system than TST, then TST again
                        ComboBox cbx = ToolUi.Find<ComboBox>(change, "cbxSystem");
                        // txtSystem starts with "TST\t" while TST is the chosen system. The index
                        // is chosen so that the first change goes to a system other than "Test
                        // system" and the second goes back to it; First throws if the combo lists
                        // no other system.
                        bool bOnTst = ToolUi.Find<Control>(check, "txtSystem").Text.StartsWith("TST\t");
                        cbx.SelectedIndex = Enumerable.Range(0, cbx.Items.Count).First(i => ((string)cbx.Items[i] == "Test system") != bOnTst);
                        ToolUi.Find<Button>(change, "btnOK").PerformClick();
                    }
                    else if (check != null && iLevel == -1)
                    {
                        ToolUi.Find<TrackBar>(check, "tbErrorLevel").Value = 1;
                        // Each click opens frmChangeSystem, which the branch above answers within
                        // the click.
                        ToolUi.Find<Button>(check, "btnChangeSys").PerformClick();
                        ToolUi.Find<Button>(check, "btnChangeSys").PerformClick();
                        iLevel = ToolUi.Find<TrackBar>(check, "tbErrorLevel").Value;
                        // The check is closed without running, so no results window opens.
                        check.Close();
                    }
                });
                File.Delete(strConfig);
                Assert.Equal(1, iLevel);
            }
        }

        [Fact]
        public void TheCheckOpensOnItsOptionsAfterTheDeltaDialogWasCancelled()
        {
            using (Repository rep = new Repository())
            {
                string strTests = null;
                EditorToolsMenuTests.RunFromMenu(rep, new[] { "Tools", "Wizards", "Compare (delta)" }, (forms, editor) =>
                {
                    frmDeltaParameters delta = forms.OfType<frmDeltaParameters>().FirstOrDefault();
                    frmRepIntegrityCheck check = forms.OfType<frmRepIntegrityCheck>().FirstOrDefault();
                    // Order of the steps: the delta dialog is cancelled, then the integrity check
                    // is opened from the menu while none is open, and then the check's options are
                    // read.
                    if (delta != null)
                        ToolUi.Find<Button>(delta, "btnCancel").PerformClick();
                    else if (check == null)
                        ToolUi.Menu(editor, "Tools", "Wizards", "Integrity check").PerformClick();
                    else
                    {
                        // The options show the check's own lines: every test is chosen.
                        strTests = ToolUi.Find<Control>(check, "fldTestComp").Text;
                        check.Close();
                        // The callback returns true only here, once the value is read and the
                        // check closed.
                        return true;
                    }
                    return false;
                });
                Assert.Equal("1023", strTests);
            }
        }

        [Fact]
        public void TheResultsCountTheFaultsOfEachSeverityAtLoad()
        {
            using (Repository rep = new Repository())
            {
                Assert.Equal(0, rep.Login());
                rep.App.TypedInstance.Register(typeof(frmMain).Assembly);
                string strConfig = Path.GetTempFileName();
                string strCounts = null;
                ToolUi.Run(() =>
                {
                    // The results are filled directly, with no check run: four unused-column
                    // errors numbered 1 to 4, with severities Low, Critical, Low, Serious.
                    RCIntegrityResults results = RCIntegrityResults.Create(rep.App, 0);
                    // The faults as a check finds them: not in the order of their severity.
                    IntegrityCheckEngine.SeverityE[] arrSeverities = { IntegrityCheckEngine.SeverityE.Low, IntegrityCheckEngine.SeverityE.Critical,
                        IntegrityCheckEngine.SeverityE.Low, IntegrityCheckEngine.SeverityE.Serious };
                    for (int i = 0; i < arrSeverities.Length; i++)
                        results.AddError(i + 1, IntegrityCheckEngine.IntegrityErrorIdE.ColumnUnused, arrSeverities[i], IntegrityCheckEngine.IntegrityComponentTypeE.Column,
                            IntegrityCheckEngine.CategoryE.Unused, new[] { "TST", "TST.", "C" + i }, new[] { "C" + i }, "The column C" + i + " is used by no table and no field.");
                    StudioControlTextTranslator translator = new StudioControlTextTranslator(rep.App, new[] { "frmIntegrityResults", "frmErrorProperties" }, new HierarchyTranslator(false));
                    frmIntegrityResults.Show(null, translator, new DalteRia.Toolkit.Window.UIConfigurationHelper(strConfig), rep.App, results);
                }, forms =>
                {
                    // Single: exactly one results window is expected to be open.
                    frmIntegrityResults results = forms.OfType<frmIntegrityResults>().Single();
                    // The three status items are read in the order critical, serious, low. With
                    // the severities above this gives 1, 1 and 2.
                    strCounts = string.Join(", ", new[] { "tsCritical", "tsSerious", "tsLow" }.Select(n => ToolUi.FindItem(results, n).Text));
                    results.Close();
                });
                File.Delete(strConfig);
                Assert.Equal("1 critical, 1 serious, 2 low", strCounts);
            }
        }

        [Fact]
        public void SavedResultsLoadBackWithTheirLanguage()
        {
            using (Repository rep = new Repository())
            {
                Assert.Equal(0, rep.Login());
                rep.App.TypedInstance.Register(typeof(frmMain).Assembly);
                string strFile = Path.GetTempFileName();
                // The first instance is disposed after Save. A second instance then loads the
                // file, so the values asserted come from the file.
                using (RCIntegrityResults results = RCIntegrityResults.Create(rep.App, 0))
                {
                    results.AddError(1, DalteRia.IntegrityCheckEngine.IntegrityCheckEngine.IntegrityErrorIdE.ColumnUnused, DalteRia.IntegrityCheckEngine.IntegrityCheckEngine.SeverityE.Low,
                        DalteRia.IntegrityCheckEngine.IntegrityCheckEngine.IntegrityComponentTypeE.Column, DalteRia.IntegrityCheckEngine.IntegrityCheckEngine.CategoryE.Unused,
                        new[] { "TST", "TST.", "C7" }, new[] { "C7" }, "The column C7 is used by no table and no field.");
                    Assert.True(results.Save(strFile));
                }
                using (RCIntegrityResults results = RCIntegrityResults.Create(rep.App, 0))
                {
                    LanguageCode eLang;
                    // Load returns the language stored in the file through eLang, which is
                    // expected to equal the application's language.
                    Assert.True(results.Load(strFile, out eLang));
                    Assert.Equal(rep.App.LanguageCode, eLang);
                    Assert.Equal(1, results.LineCount);
                    Assert.Equal("TST", results.SystemName);
                    Assert.Equal("6,TST,TST.,C7|C7", results.GetUniqueOccurrence(0));
                    Assert.Equal("Section TST. of system TST", results.GetErrorLocation(0, true));
                }
                File.Delete(strFile);
            }
        }
    }
}
