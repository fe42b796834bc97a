/*
 * Shows a fixed-size About dialog centred on its parent. A label filling the form lists the
 * running program's assembly name and version, then this framework's assembly name and version,
 * then the application's system, program, user and connection names. An OK button docked below
 * closes the dialog. The caption comes from the application's Message atom txtAbout.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DalteRia.About
{
    /// <summary>The About box of a program: its name and version, the framework's version, and the application's system, program, user and connection.</summary>
    public class frmAbout : Form
    {
        public frmAbout(Application app)
        {
            // GetEntryAssembly is null when no managed entry point started the process, so this
            // assembly's name and version are shown instead.
            Assembly entry = Assembly.GetEntryAssembly() ?? typeof(frmAbout).Assembly;
            Name = "frmAbout";
            Text = app.GetAtomText("txtAbout", AtomType.Message);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 180);
            Label lbl = new Label
            {
                Name = "lblInfo",
                Dock = DockStyle.Fill,
                Padding = new Padding(8),
                Text = entry.GetName().Name + " " + entry.GetName().Version + "\n"
                    + typeof(Application).Assembly.GetName().Name + " " + typeof(Application).Assembly.GetName().Version + "\n\n"
                    + app.SystemName + " / " + app.ProgramName + "\n" + app.UserName + " @ " + app.ConnectionName
            };
            Button butOk = new Button { Name = "butOk", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(lbl);
            Controls.Add(butOk);
            AcceptButton = butOk;
        }
    }
}
