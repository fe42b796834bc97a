using System.Linq;
using System.Windows.Forms;
using DalteRia.Tests;
using sollazo;
using Xunit;

namespace Tools.Tests
{
    public class SecurityConsoleTests
    {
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
    }
}
