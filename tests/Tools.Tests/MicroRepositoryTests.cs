/*
 * Runs the micro-repository generator against a test repository and checks the XML it writes and
 * the log it shows. The first test opens the generator form directly. It switches the log to file
 * output, clicks generate, and reads the results and logs text boxes before checking the file
 * under the install directory's urep folder. The second test reaches the generator through the
 * studio's repository editor and checks that success is reported in an Information message box.
 * Both tests delete urep afterwards, whether or not the asserts pass.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalteRia.Tests;
using sollazo;
using sollazo.MicroRepGenerator;
using Xunit;

namespace Tools.Tests
{
    public class MicroRepositoryTests
    {
        [Fact]
        public void TheGeneratorWritesEachProgramsMicroRepositoryAndShowsItsLog()
        {
            string strInstall = ToolUi.RegisterInstallDir();
            using (Repository rep = new Repository())
            {
                // Login has to return 0 before the form is built from rep.App.
                Assert.Equal(0, rep.Login());
                string strResults = null, strLogs = null;
                ToolUi.Run(() =>
                {
                    using (frmGenMicroRep frm = new frmGenMicroRep(rep.App, false, "SOLLAZO"))
                        frm.ShowDialog();
                }, forms =>
                {
                    frmGenMicroRep frm = forms.OfType<frmGenMicroRep>().FirstOrDefault();
                    // The callback is called more than once while forms are open, so a non-null
                    // strResults means generation already ran and the button must not be clicked
                    // again.
                    if (frm == null || strResults != null)
                        return;
                    // The log goes to the Logs tab through the generation log file.
                    ToolUi.Find<RadioButton>(frm, "rdFile").Checked = true;
                    ToolUi.Find<Button>(frm, "btnGen").PerformClick();
                    strResults = ToolUi.Find<TextBox>(frm, "editResults").Text;
                    strLogs = ToolUi.Find<TextBox>(frm, "editLogs").Text;
                    frm.Close();
                });

                // The expected output path, for example the install directory followed by urep and
                // SOLLAZO.MISAVIA.2.xml.
                string strFile = Path.Combine(strInstall, "urep", "SOLLAZO.MISAVIA.2.xml");
                try
                {
                    Assert.Contains("SOLLAZO.MISAVIA", strResults);
                    Assert.Contains("Succeed", strResults);
                    Assert.Contains("written to " + strFile, strLogs);
                    Assert.Contains("<Rowset name=\"SYSTSYST\" table=\"SYSTSYST\">", File.ReadAllText(strFile));
                    // With file output chosen, generation must not leave an sdprg.log in the
                    // install directory.
                    Assert.False(File.Exists(Path.Combine(strInstall, "sdprg.log")));
                }
                finally
                {
                    // This runs in finally, so a failed assert still removes the generated folder.
                    if (Directory.Exists(Path.Combine(strInstall, "urep")))
                        Directory.Delete(Path.Combine(strInstall, "urep"), true);
                }
            }
        }

        [Fact]
        public void ASucceededGenerationIsShownAsAnInformation()
        {
            string strInstall = ToolUi.RegisterInstallDir();
            using (Repository rep = new Repository())
            {
                // The step counter drives the flow. At 0 the editor's generator button is clicked
                // (1). At 1 the generator runs and closes (2). At 2 the editor closes (3). At 3
                // the main form closes once no editor is left.
                int iStep = 0;
                string strTitle = null, strMessage = null;
                try
                {
                    // The system editor's command, its log shown in a message box (the generator's default).
                    ToolUi.RunStudio(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/REPOSITORYEDITOR" }, forms =>
                    {
                        frmMain main = forms.OfType<frmMain>().FirstOrDefault();
                        frmMultiRepEditor editor = forms.OfType<frmMultiRepEditor>().FirstOrDefault();
                        frmGenMicroRep frm = forms.OfType<frmGenMicroRep>().FirstOrDefault();
                        Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                        // Message boxes are handled before any step, because one sits over the
                        // form that raised it; answering OK leaves iStep unchanged so the
                        // interrupted step continues.
                        if (box != null)
                        {
                            strTitle = box.Text;
                            strMessage = ToolUi.MessageOf(box);
                            ToolUi.Answer(box, "OK");
                        }
                        else if (frm != null && iStep == 1)
                        {
                            iStep = 2;
                            ToolUi.Find<Button>(frm, "btnGen").PerformClick();
                            frm.Close();
                        }
                        else if (editor != null && iStep == 0)
                        {
                            iStep = 1;
                            ToolUi.Find<Button>(editor, "btnURepGen").PerformClick();
                        }
                        else if (editor != null && iStep == 2)
                        {
                            iStep = 3;
                            editor.Close();
                        }
                        else if (main != null && editor == null && iStep == 3)
                            main.Close();
                    });
                }
                finally
                {
                    if (Directory.Exists(Path.Combine(strInstall, "urep")))
                        Directory.Delete(Path.Combine(strInstall, "urep"), true);
                }
                // The asserts come after the finally block, so urep is already deleted when they
                // run.
                Assert.Equal("Information", strTitle);
                Assert.Contains("SOLLAZO.MISAVIA (2):", strMessage);
            }
        }
    }
}
