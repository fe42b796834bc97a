/*
 * Tests that drive the studio through entries of the repository editor's menus. RunFromMenu starts
 * the studio with its editor and is called back with the open forms on each turn. It moves through
 * steps: it clicks the entry once the editor appears, then hands the forms to the test's onTool
 * until that returns true, then closes the editor once only the editor and the main window remain,
 * and finally closes the main window. A message box at any step fails the test with its text.
 * WithOwnUserData points the user's data directory at a fresh temporary one, so the settings test
 * both starts and ends with no saved settings.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Tests;
using sollazo;
using Xunit;

namespace Tools.Tests
{
    /// <summary>The tools of the repository editor's menus, each through its own entry.</summary>
    public class EditorToolsMenuTests
    {
        /// <summary>
        /// The studio on a repository, its editor open: the menu entry is clicked, then onTool
        /// answers the other windows until it gives true; the editor and the studio close after.
        /// </summary>
        internal static void RunFromMenu(Repository rep, string[] arrMenu, Func<Form[], frmMultiRepEditor, bool> onTool)
        {
            // iStep is captured by the callback and persists across its calls. Reaching 3 proves
            // every step ran before the studio exited.
            int iStep = 0;
            ToolUi.RunStudio(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/REPOSITORYEDITOR" }, forms =>
            {
                frmMain main = forms.OfType<frmMain>().FirstOrDefault();
                frmMultiRepEditor editor = forms.OfType<frmMultiRepEditor>().FirstOrDefault();
                // The box is matched by its type name, and any message the studio shows is treated
                // as a failure.
                Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                    throw new InvalidOperationException(box.Text + ": " + ToolUi.MessageOf(box));
                // The menu is clicked only once, on the first call that sees the editor.
                if (iStep == 0 && editor != null)
                {
                    iStep = 1;
                    ToolUi.Menu(editor, arrMenu).PerformClick();
                }
                else if (iStep == 1 && onTool(forms, editor))
                    iStep = 2;
                else if (iStep == 2 && editor != null && forms.Length == (main == null ? 1 : 2))
                {
                    iStep = 3;
                    editor.Close();
                }
                else if (iStep == 3 && main != null && editor == null)
                    main.Close();
            });
            // If the studio ends before step 3, the tool never finished and this assertion fails.
            Assert.Equal(3, iStep);
        }

        [Fact]
        public void TheTracePanelShowsTheApplicationsMessagesAndClearsThem()
        {
            using (Repository rep = new Repository())
            {
                string[] arrShown = null, arrCleared = null;
                RunFromMenu(rep, new[] { "Tools", "Trace panel" }, (forms, editor) =>
                {
                    // The panel is found by its Name property rather than its type.
                    Form panel = forms.FirstOrDefault(f => f.Name == "frmTracePanel");
                    if (panel == null)
                        return false;
                    // A message of the application's, shown once the panel is refreshed.
                    DalteRia.Application.GetApplication().Errors.Add(42, ErrorLevel.EL_VALIDATION_ERROR, "A traced message");
                    // Refresh reads the application's errors into lstTrace. The line added above
                    // ends with its number and text, "42: A traced message".
                    ToolUi.Find<Button>(panel, "butRefresh").PerformClick();
                    ListBox lst = ToolUi.Find<ListBox>(panel, "lstTrace");
                    arrShown = lst.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    // The same ListBox instance is read again after Clear, and it must now be
                    // empty.
                    ToolUi.Find<Button>(panel, "butClear").PerformClick();
                    arrCleared = lst.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                    Assert.Equal("Trace", panel.Text);
                    panel.Close();
                    return true;
                });
                Assert.Contains(arrShown, s => s.EndsWith("42: A traced message"));
                Assert.Empty(arrCleared);
            }
        }

        [Fact]
        public void CreateRuntimeStartsTheExternalProgram()
        {
            // Each run of the program appends one line to this log next to the test binaries,
            // naming itself. The line count before the run is the baseline.
            string strLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sdCreateRTwf.log");
            int iBefore = File.Exists(strLog) ? File.ReadAllLines(strLog).Length : 0;
            using (Repository rep = new Repository())
                // The command waits for the program to end.
                RunFromMenu(rep, new[] { "Tools", "Create runtime" }, (forms, editor) => true);
            Assert.Equal(iBefore + 1, File.ReadAllLines(strLog).Length);
            // The new last line names the program that was started.
            Assert.Equal("sdCreateRTwf.exe", File.ReadAllLines(strLog).Last().Trim());
        }

        [Theory]
        [InlineData("Report of the selected item")]
        [InlineData("Report of all items")]
        public void TheSystemsReportIsPreviewedAsHtml(string strEntry)
        {
            using (Repository rep = new Repository())
            {
                string strHtml = null;
                // Both report entries lead to the same preview window, which is found by its Name.
                RunFromMenu(rep, new[] { "File", "Report", strEntry }, (forms, editor) =>
                {
                    Form preview = forms.FirstOrDefault(f => f.Name == "frmHtmlReportPreview");
                    if (preview == null)
                        return false;
                    strHtml = ToolUi.Find<TextBox>(preview, "txtReport").Text;
                    Assert.Equal("Report preview", preview.Text);
                    preview.Close();
                    return true;
                });
                // The system editor's report: its style sheet's title, the system's line.
                Assert.Contains("<h1>System report</h1>", strHtml);
                Assert.Contains("<td>SOLLAZO</td>", strHtml);
            }
        }

        [Fact]
        public void EditorSettingsChangeTheStateOfAFieldOfTheEditor()
        {
            // The settings are written to the user's file, so the test runs inside a private data
            // directory.
            WithOwnUserData(EditorSettingsAreKept);
        }

        /// <summary>
        /// Runs act with the user's files (in the local application data) the test's own, so that it
        /// starts from no settings and leaves none to the other tests and runs.
        /// </summary>
        internal static void WithOwnUserData(Action act)
        {
            // A GUID in "N" format (32 hex digits, no hyphens) gives each run its own directory.
            string strData = Path.Combine(Path.GetTempPath(), "ToolsData" + Guid.NewGuid().ToString("N"));
            // The previous value is kept, even if it is null, and restored in finally. Setting a
            // variable to null removes it.
            string strUserData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // On Unix, .NET resolves the local application data folder from XDG_DATA_HOME, so the
            // user's files land under strData.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", strData);
            try
            {
                act();
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", strUserData);
                // The directory exists only if something was written there.
                if (Directory.Exists(strData))
                    Directory.Delete(strData, true);
            }
        }

        private static void EditorSettingsAreKept()
        {
            using (Repository rep = new Repository())
            {
                string strRowset = null, strField = null, strShown = null;
                int iLines = 0;
                object state = null;
                RunFromMenu(rep, new[] { "Tools", "Editor settings" }, (forms, editor) =>
                {
                    frmFieldConfigurationUI dlg = forms.OfType<frmFieldConfigurationUI>().FirstOrDefault();
                    if (dlg == null)
                        return false;
                    // The editor's fields are listed with their states; the first one is hidden through its drop-down.
                    DalteRia.Toolkit.Window.DataGridViewRowset grid = ToolUi.Find<DalteRia.Toolkit.Window.DataGridViewRowset>(dlg, "dataGrdViewField");
                    // The grid's rowset holds one line per editor field, and LineCount must be
                    // above zero for the test to mean anything.
                    RCFldConfig lines = (RCFldConfig)grid.Rowset;
                    iLines = lines.LineCount;
                    lines.SelectLine(0, false, false);
                    strRowset = lines.fldRowsetName.Value;
                    strField = lines.fldFieldName.Value;
                    // Column 1 shows the field's state as text, "Default" before any change.
                    strShown = (string)grid.Rows[0].Cells[1].Value;
                    // Setting the cell to "Hidden" sets the first field's state, which OK then
                    // applies to the editor.
                    grid.Rows[0].Cells[1].Value = "Hidden";
                    ToolUi.Find<Button>(dlg, "butOk").PerformClick();
                    // The applied configuration lives in a private field of the editor, so it is
                    // read by reflection.
                    FieldConfiguration conf = (FieldConfiguration)typeof(frmMultiRepEditor).GetField("m_fieldConfiguration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
                    // RowsetFields maps a rowset name to a Hashtable from field name to state. The
                    // state is boxed as an int, so it is compared with (int)Hidden.
                    state = ((Hashtable)conf.RowsetFields[strRowset])[strField];
                    return true;
                });
                Assert.True(iLines > 0);
                Assert.Equal("Default", strShown);
                Assert.Equal((int)FieldConfiguration.FieldStateE.Hidden, state);
                // Kept in the user's file for the next session.
                Assert.Contains("<" + strField + ">4</" + strField + ">", File.ReadAllText(Path.Combine(SCUtil.GetConfigationPath(), "FieldConfiguration_$SUPERUSER.cfg")));
            }
        }
    }
}
