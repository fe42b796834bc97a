/*
 * Builds a fixed-size, centred start-up window holding one bold label with the entry program's
 * name and version on two lines. Only bCloseOnClick gives it a way to close.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window.Ext
{
    /// <summary>The window shown while a program starts: the program's name and version (with bCloseOnClick, a click closes it).</summary>
    public class frmSplash : Form
    {
        public frmSplash(bool bCloseOnClick)
        {
            // GetEntryAssembly is null when no managed executable started the process, and the
            // framework's own assembly names the window then.
            Assembly entry = Assembly.GetEntryAssembly() ?? typeof(frmSplash).Assembly;
            AssemblyName name = entry.GetName();
            Name = "frmSplash";
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 120);
            Label lbl = new Label
            {
                Name = "lblTitle",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(Font.FontFamily, 12, FontStyle.Bold),
                Text = name.Name + "\n" + name.Version
            };
            Controls.Add(lbl);
            // The label fills the client area, so every click lands on it and not on the form.
            if (bCloseOnClick)
                lbl.Click += delegate { Close(); };
        }
    }
}
