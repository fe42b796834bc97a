/*
 * Lists the application's Errors as "level number: message" lines. The list box holds a snapshot,
 * rebuilt when the window opens and on Refresh. Clear empties the application's own error list
 * before rebuilding, so the panel never edits its copy alone.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DalteRia.Toolkit.Window.Ext
{
    /// <summary>
    /// The trace panel of a program: the messages of the application's error list (the last
    /// operations' errors and warnings), shown again on Refresh and emptied on Clear.
    /// </summary>
    public class frmTracePanel : Form
    {
        private readonly Application m_app;
        private readonly ListBox m_lstTrace = new ListBox { Name = "lstTrace", Dock = DockStyle.Fill, IntegralHeight = false, HorizontalScrollbar = true };

        public frmTracePanel(Application app)
        {
            m_app = app;
            Name = "frmTracePanel";
            Text = app.GetAtomText("txtTracePanel", AtomType.Message);
            ClientSize = new Size(600, 300);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            Button butRefresh = new Button { Name = "butRefresh", Text = "Refresh" };
            Button butClear = new Button { Name = "butClear", Text = "Clear" };
            butRefresh.Click += delegate { ShowTrace(); };
            // This clears the application's collection, not only the display, so any other reader
            // of Errors finds it empty too.
            butClear.Click += delegate { m_app.Errors.Clear(); ShowTrace(); };
            buttons.Controls.AddRange(new Control[] { butRefresh, butClear });
            Controls.Add(m_lstTrace);
            // It is added after the list box so that docking lays out the bottom panel first and
            // the filled list box takes the rest.
            Controls.Add(buttons);
            ShowTrace();
        }

        private void ShowTrace()
        {
            // BeginUpdate and EndUpdate keep the list from repainting once per added item.
            m_lstTrace.BeginUpdate();
            m_lstTrace.Items.Clear();
            foreach (Error error in m_app.Errors)
                m_lstTrace.Items.Add(error.Level + " " + error.Number + ": " + error.Msg);
            m_lstTrace.EndUpdate();
        }
    }
}
