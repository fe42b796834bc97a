using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalteRia.Tests;
using Microsoft.Win32;
using Xunit;

namespace System.Runtime.CompilerServices
{
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Studio.Tests
{
    internal static class MachineRegistry
    {
        /// <summary>
        /// Mono's machine registry of this test process is its own: the install folder the tests register
        /// (a temporary one when the studio must ask for it) does not reach the test projects run beside it.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "studio-tests-" + Guid.NewGuid().ToString("N")));
        }
    }

    /// <summary>
    /// The studio's start, through frmMain.Main itself: the switches, the framework's login dialog
    /// (answered from here), the version check and the main window.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Runs Main on a window thread; onIdle sees the open windows whenever the window loop is
        /// idle (in the login and message dialogs too). False when Main did not end in time.
        /// </summary>
        private static bool RunMain(string[] args, Action<Form[]> onIdle)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                EventHandler idle = (s, e) =>
                {
                    try
                    {
                        onIdle(System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray());
                    }
                    catch (Exception ex)
                    {
                        error = error ?? ex;
                        foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
                            f.Close();
                    }
                };
                System.Windows.Forms.Application.Idle += idle;
                try
                {
                    typeof(sollazo.frmMain).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
                }
                finally
                {
                    System.Windows.Forms.Application.Idle -= idle;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            bool bEnded = thread.Join(TimeSpan.FromSeconds(90));
            // the windows' fonts are freed by the finalizer now, while no window thread lays out text (README)
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (error != null)
                throw new Exception("window automation", error);
            return bEnded;
        }

        /// <summary>Fills the framework's login dialog and confirms it.</summary>
        private static void AnswerLogin(Form login, string strUser, string strPassword)
        {
            TextBox[] boxes = login.Controls.OfType<TextBox>().ToArray();
            boxes.First(t => !t.UseSystemPasswordChar).Text = strUser;
            boxes.First(t => t.UseSystemPasswordChar).Text = strPassword;
            login.AcceptButton.PerformClick();
        }

        /// <summary>The text a message box shows (Mono keeps it in the box's own field).</summary>
        private static string MessageOf(Form box)
        {
            FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? box.Text : (string)field.GetValue(box);
        }

        /// <summary>The window's first control of the type (its first tool strip: its menu bar).</summary>
        private static T First<T>(Control ctl) where T : Control
        {
            foreach (Control child in ctl.Controls)
            {
                T found = child as T ?? First<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void MainLogsInAndShowsTheMainWindowWithItsMenus()
        {
            using (Repository rep = new Repository())
            {
                string strTitle = null;
                string[] arrMenus = null, arrTools = null;
                bool bEnded = RunMain(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH" }, forms =>
                {
                    Form login = forms.FirstOrDefault(f => f.Text == "Login");
                    if (login != null)
                        AnswerLogin(login, "$SUPERUSER", "");
                    Form main = forms.OfType<sollazo.frmMain>().FirstOrDefault();
                    if (main != null && arrMenus == null)
                    {
                        strTitle = main.Text;
                        ToolStripItem[] items = First<ToolStrip>(main).Items.Cast<ToolStripItem>().Where(i => i.Available).ToArray();
                        arrMenus = items.Select(i => i.Text.Replace("&", "")).ToArray();
                        arrTools = ((ToolStripMenuItem)items[1]).DropDownItems.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text.Replace("&", "")).ToArray();
                        main.Close();
                    }
                });

                Assert.True(bEnded, "Main did not end");
                Assert.Equal("Studio - Connection to '" + rep.ConnectionName.ToUpperInvariant() + "' as '$SUPERUSER'", strTitle);
                Assert.Equal(new[] { "File", "Tools", "Help" }, arrMenus);
                Assert.Equal(new[] { "Repository editor", "Security editor", "UDA editor" }, arrTools);
            }
        }

        /// <summary>
        /// Help › About over the small main window at the screen's top: the box shows the framework's
        /// version and stays on the screen.
        /// </summary>
        [Fact]
        public void AboutShowsTheVersionsOnTheScreen()
        {
            using (Repository rep = new Repository())
            {
                string strInfo = null;
                int iTop = -1;
                Form aboutShown = null;
                Assert.True(RunMain(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH" }, forms =>
                {
                    Form login = forms.FirstOrDefault(f => f.Text == "Login");
                    Form about = forms.FirstOrDefault(f => f is DalteRia.About.frmAbout);
                    Form main = forms.OfType<sollazo.frmMain>().FirstOrDefault();
                    if (login != null)
                        AnswerLogin(login, "$SUPERUSER", "");
                    else if (about != null)
                    {
                        strInfo = about.Controls["lblInfo"].Text;
                        iTop = about.Top - Screen.FromControl(about).WorkingArea.Top;
                        aboutShown = about;
                        about.Close();
                    }
                    else if (main != null && strInfo == null)
                    {
                        // the box is shown from the window loop, not from within its idle time
                        strInfo = "";
                        main.Location = new System.Drawing.Point(0, 0);
                        ToolStripMenuItem help = (ToolStripMenuItem)First<ToolStrip>(main).Items.Cast<ToolStripItem>().Where(i => i.Available).ElementAt(2);
                        main.BeginInvoke((Action)help.DropDownItems.Cast<ToolStripItem>().Single(i => i.Available && i.Text.Replace("&", "") == "About").PerformClick);
                    }
                    else if (main != null && aboutShown != null && aboutShown.IsDisposed)
                        main.Close();
                }), "Main did not end");
                Assert.Contains("\nDalteRia 8.0.0.0\n", strInfo);
                Assert.True(iTop >= 0, "top " + iTop);
            }
        }

        /// <summary>
        /// Users of the repository (PROTUSER rows) who are not the super user: JOHN, granted the right
        /// IsRepUser by the super user in the security console, gets the Repository editor the
        /// /REPOSITORYEDITOR switch asks for; MARY, holding no right, finds its command disabled and
        /// the switch ignored.
        /// </summary>
        [Fact]
        public void AUserWithoutTheRightFindsTheRepositoryEditorRefused()
        {
            using (Repository rep = new Repository())
            {
                Assert.Equal(0, rep.Login());
                foreach (string strUser in new[] { "JOHN", "MARY" })
                {
                    using (DalteRia.SqlCommand cmd = rep.App.DataConnection.SqlCommands.Open("INSERT INTO PROTUSER (USERID, USERNAME, USERPWD) VALUES (:USERID, :USERID, '')"))
                    {
                        cmd.SetParameterValue("USERID", strUser);
                        Assert.Equal(0, cmd.Execute());
                    }
                }
                rep.App.DataConnection.Commit();
                rep.App.Release();

                Assert.True(RunMain(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/SECURITYEDITOR" }, forms =>
                {
                    Form login = forms.FirstOrDefault(f => f.Text == "Login");
                    Form console = forms.FirstOrDefault(f => f is sdProtec.SCProtec);
                    if (login != null)
                        AnswerLogin(login, "$SUPERUSER", "");
                    else if (console != null)
                    {
                        First<DataGridView>(console).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "JOHN").Cells["IsRepUser"].Value = true;
                        console.Close();
                    }
                }), "Main did not end");

                string strLogin = null;
                bool? bEnabled = null;
                bool bEditorShown = false;
                Action<Form[]> onIdle = forms =>
                {
                    Form login = forms.FirstOrDefault(f => f.Text == "Login");
                    Form main = forms.OfType<sollazo.frmMain>().FirstOrDefault();
                    sollazo.frmMultiRepEditor editor = forms.OfType<sollazo.frmMultiRepEditor>().FirstOrDefault();
                    if (login != null)
                        AnswerLogin(login, strLogin, "");
                    else if (editor != null)
                    {
                        bEditorShown = true;
                        editor.Close();
                    }
                    else if (main != null)
                    {
                        ToolStripMenuItem tools = (ToolStripMenuItem)First<ToolStrip>(main).Items.Cast<ToolStripItem>().Where(i => i.Available).ElementAt(1);
                        bEnabled = tools.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text.Replace("&", "") == "Repository editor").Enabled;
                        main.Close();
                    }
                };
                strLogin = "JOHN";
                Assert.True(RunMain(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/REPOSITORYEDITOR" }, onIdle), "Main did not end");
                Assert.True(bEditorShown);

                strLogin = "MARY";
                bEditorShown = false;
                Assert.True(RunMain(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/REPOSITORYEDITOR" }, onIdle), "Main did not end");
                Assert.False(bEditorShown);
                Assert.False(bEnabled);
            }
        }

        /// <summary>The switches written with a dash, as the /H text shows them: the editor asked for opens at start.</summary>
        [Fact]
        public void TheDashSwitchesOfTheHelpTextAreTaken()
        {
            using (Repository rep = new Repository())
            {
                bool bEditorShown = false;
                Assert.True(RunMain(new[] { "-C:" + rep.ConnectionName, "-nosplash", "-repositoryeditor" }, forms =>
                {
                    Form login = forms.FirstOrDefault(f => f.Text == "Login");
                    Form editor = forms.OfType<sollazo.frmMultiRepEditor>().FirstOrDefault();
                    Form main = forms.OfType<sollazo.frmMain>().FirstOrDefault();
                    if (login != null)
                        AnswerLogin(login, "$SUPERUSER", "");
                    else if (editor != null)
                    {
                        bEditorShown = true;
                        editor.Close();
                    }
                    else if (main != null)
                        main.Close();
                }), "Main did not end");
                Assert.True(bEditorShown);
            }
        }

        [Fact]
        public void AWrongPasswordIsRefusedWithTheFrameworksMessage()
        {
            using (Repository rep = new Repository())
            {
                List<string> lstMessages = new List<string>();
                bool bMainShown = false;
                int iLogins = 0;
                bool bEnded = RunMain(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH" }, forms =>
                {
                    bMainShown |= forms.OfType<sollazo.frmMain>().Any();
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    Form login = forms.FirstOrDefault(f => f.Text == "Login");
                    if (box != null)
                    {
                        lstMessages.Add(MessageOf(box));
                        box.Close();
                    }
                    else if (login != null && ++iLogins == 1)
                        AnswerLogin(login, "$SUPERUSER", "wrong");
                    else if (login != null)
                        login.CancelButton.PerformClick();
                });

                Assert.True(bEnded, "Main did not end");
                Assert.False(bMainShown);
                Assert.Equal(new[] { "Invalid user or password." }, lstMessages);
            }
        }

        /// <summary>
        /// A repository of another version of the studio's system: the start offers to import the
        /// install folder's SOLLAZO.SYS, backs the old one up, imports and logs in again. The install
        /// folder is the one registered, or (none there) the one the user chooses when asked for it.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AnOutOfDateRepositoryGetsTheShippedSystemAtStart(bool bRegistered)
        {
            using (Repository rep = new Repository())
            {
                Assert.Equal(0, rep.Login());
                using (DalteRia.SqlCommand cmd = rep.App.DataConnection.SqlCommands.Open("UPDATE APPSTR SET STRDESC = :VERSION WHERE STRNAME = 'Version'", DalteRia.SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT))
                {
                    cmd.SetParameterValue("VERSION", "7.0");
                    Assert.Equal(0, cmd.Execute());
                }
                rep.App.DataConnection.Commit();
                rep.App.Release();
                // the install folder the setup registers (-i -oR), as the wizard's tests register it; else a folder without the system file
                string strInstallDir = Path.GetFullPath(Path.Combine(Repository.BaseDir, "..", ".."));
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Elvirio SQL\Rep++studio\08.00.006\installdir"))
                    key.SetValue(null, bRegistered ? strInstallDir : Path.GetTempPath());

                List<string> lstMessages = new List<string>();
                bool bMainShown = false;
                try
                {
                    Assert.True(RunMain(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH" }, forms =>
                    {
                        Form login = forms.FirstOrDefault(f => f.Text == "Login");
                        Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                        Form main = forms.OfType<sollazo.frmMain>().FirstOrDefault();
                        Form folder = forms.FirstOrDefault(f => f.GetType().Name == "DialogForm");
                        if (login != null)
                            AnswerLogin(login, "$SUPERUSER", "");
                        else if (folder != null)
                        {
                            // Mono's folder dialog (the form's owner) takes the install folder, then OK
                            FolderBrowserDialog dialog = (FolderBrowserDialog)typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic).GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(folder);
                            dialog.SelectedPath = strInstallDir;
                            folder.AcceptButton.PerformClick();
                        }
                        else if (box != null)
                        {
                            lstMessages.Add(MessageOf(box));
                            Button yes = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                            if (yes != null)
                                yes.PerformClick();
                            else
                                box.Close();
                        }
                        else if (main != null)
                        {
                            bMainShown = true;
                            main.Close();
                        }
                    }), "Main did not end");
                }
                finally
                {
                    foreach (string strBackup in Directory.GetFiles(Repository.BaseDir, "SOLLAZO_Backup_" + rep.ConnectionName.ToUpperInvariant() + "_*.SYS"))
                        File.Delete(strBackup);
                    using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Elvirio SQL\Rep++studio\08.00.006\installdir"))
                        key.SetValue(null, strInstallDir);
                }

                Assert.Equal(2, lstMessages.Count);
                Assert.Contains("SOLLAZO_Backup_", lstMessages[1]);
                Assert.True(bMainShown);
                Assert.Equal(0, rep.Login());
                Assert.Equal("8.0", rep.App.GetAtomText("Version", DalteRia.AtomType.Message));
            }
        }
    }
}
