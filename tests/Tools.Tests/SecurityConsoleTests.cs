/*
 * Tests the security console started on its own with /SECURITYEDITOR. It checks that its editors
 * bar opens the repository editor, that another connection can write to the repository while the
 * console is open, and that the rights set on a user decide whether that user may start a new
 * system. Users are put into PROTUSER directly through DeltaTests.Exec, before a run or during
 * one. Each run gives ToolUi.RunStudio a callback over the open forms.
 */
using System.Linq;
using System.Windows.Forms;
using DalteRia.Tests;
using sollazo;
using Xunit;

namespace Tools.Tests
{
    public class SecurityConsoleTests
    {
        /// <summary>
        /// Step 0 reads the console's button and clicks it, step 1 closes the repository editor it
        /// opened, and step 2 closes the remaining forms once no editor is left.
        /// </summary>
        [Fact]
        public void TheSecurityConsoleStartedAloneOpensTheRepositoryEditorFromTheStudiosButton()
        {
            using (Repository rep = new Repository())
            {
                int iStep = 0;
                string strButton = null;
                ToolUi.RunStudio(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/SECURITYEDITOR" }, forms =>
                {
                    Form console = forms.FirstOrDefault(f => f is sdProtec.SCProtec);
                    frmMultiRepEditor editor = forms.OfType<frmMultiRepEditor>().FirstOrDefault();
                    Form box = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                        throw new System.InvalidOperationException(box.Text + ": " + ToolUi.MessageOf(box));
                    if (console != null && iStep == 0)
                    {
                        // The studio's button on the console's editors bar.
                        iStep = 1;
                        sdProtec.SCProtec protec = (sdProtec.SCProtec)console;
                        // The text is read by item name from UserBar.Items; the item to click is
                        // then found again by that text in the bar's single ToolStrip, and Single
                        // throws if no item or several items share it.
                        strButton = protec.UserBar.Items["miToolsRepEditor"].Text;
                        protec.UserBar.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == strButton).PerformClick();
                    }
                    else if (editor != null && iStep == 1)
                    {
                        iStep = 2;
                        editor.Close();
                    }
                    else if (iStep == 2 && editor == null)
                        foreach (Form f in forms)
                            f.Close();
                });
                Assert.Equal(2, iStep);
                Assert.Equal("Repository editor", strButton);
            }
        }

        /// <summary>
        /// Has no assert: the test fails only if the insert or the close throws while the console
        /// is open.
        /// </summary>
        [Fact]
        public void AnotherProcessWritesToTheRepositoryWhileTheSecurityConsoleIsOpen()
        {
            using (Repository rep = new Repository())
            {
                ToolUi.RunStudio(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/SECURITYEDITOR" }, forms =>
                {
                    // As another studio's editor saving: the console showing the rights holds no transaction.
                    DalteRia.Connection cnx = rep.App.Connections.Open(rep.ConnectionName);
                    DeltaTests.Exec(cnx, "INSERT INTO PROTUSER (USERID, USERNAME, USERPWD) VALUES (:U, :N, '')", ":U", "BOB", ":N", "Bob");
                    cnx.Close();
                    // Single requires exactly one console to be open.
                    forms.Single(f => f is sdProtec.SCProtec).Close();
                });
            }
        }

        /// <summary>
        /// Two studio runs. The first, as the default user, sets BOB's rights in the console grid.
        /// The second, started as BOB, runs ItemNew in the repository editor and records which
        /// modal dialog appears.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ANewSystemIsStartedOnlyByAUserTheConsoleGaveTheRightTo(bool bCanCreate)
        {
            using (Repository rep = new Repository())
            {
                DalteRia.Connection cnx = rep.App.Connections.Open(rep.ConnectionName);
                DeltaTests.Exec(cnx, "INSERT INTO PROTUSER (USERID, USERNAME, USERPWD) VALUES (:U, :N, '')", ":U", "BOB", ":N", "Bob");
                cnx.Close();
                // The super user gives BOB the repository editor and, or not, the creation of systems.
                ToolUi.RunStudio(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/SECURITYEDITOR" }, forms =>
                {
                    Form console = forms.Single(f => f is sdProtec.SCProtec);
                    // BOB's row in the console's only grid, found by its first cell; Single throws
                    // if the row is missing or repeated.
                    DataGridViewRow row = console.Controls.OfType<sdProtec.SecurityEdit>().Single().Controls.OfType<DataGridView>().Single().Rows
                        .Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "BOB");
                    row.Cells["IsRepUser"].Value = true;
                    row.Cells["CanCreateSys"].Value = bCanCreate;
                    console.Close();
                });
                // BOB asks for a new system: its key is asked for only with the right.
                string strAsked = null;
                ToolUi.RunStudio(new[] { "/C:" + rep.ConnectionName, "/NOSPLASH", "/REPOSITORYEDITOR" }, forms =>
                {
                    frmMain main = forms.OfType<frmMain>().FirstOrDefault();
                    frmMultiRepEditor editor = forms.OfType<frmMultiRepEditor>().FirstOrDefault();
                    // The newest modal form, if any, is the one ItemNew opened; its type name is
                    // recorded and it is closed.
                    Form dialog = forms.LastOrDefault(f => f.Modal);
                    if (dialog != null)
                    {
                        strAsked = dialog.GetType().Name;
                        dialog.Close();
                    }
                    else if (editor != null)
                    {
                        editor.CommandHolder.ExecuteCmd("ItemNew");
                        editor.Close();
                    }
                    else if (main != null)
                        main.Close();
                }, "BOB");
                // With the right, the system key dialog frmRepEditorChildSystemPK must appear;
                // without it, strAsked stays null because no modal form was ever seen.
                Assert.Equal(bCanCreate ? "frmRepEditorChildSystemPK" : null, strAsked);
            }
        }
    }
}
