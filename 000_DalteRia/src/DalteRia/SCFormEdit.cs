/*
 * Shows each control row of a form, read from APPCTL, as a bordered label at its stored position
 * and size on a scrolling surface, and lets the user move it by dragging with the left button.
 * CloseForm writes every label's position back in one transaction, clears the surface and raises
 * FormClosed. The system, module and form names stored by EditFormV supply the parameters of every
 * statement, so CloseForm has nothing to do until EditFormV has run. Toolbar buttons are set up
 * when ToolBar is assigned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DalteRia.Toolkit.Window.Ext;

namespace DalteRia
{
    /// <summary>
    /// The form designer embedded in an editor: EditFormV lays out the controls of a form (its
    /// APPCTL rows) at their positions, the user drags them, and closing writes the positions back
    /// and raises FormClosed. Its toolbar has Attributes (the command CmdAttributes, sent to the
    /// control as a WM_COMMAND for the host to handle) and Close.
    /// </summary>
    public class SCFormEdit : UserControl, IMessageFilter
    {
        public const int CmdAttributes = 20000;
        private const int WM_COMMAND = 0x0111;

        protected Application m_app;
        private FormEditToolBar m_toolBar;
        private readonly Panel m_surface = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.Window };
        /// <summary>
        /// Labels keyed by CTLUNIQUEID; CloseForm writes back exactly these, and a repeated id
        /// keeps only its last label here.
        /// </summary>
        private readonly Dictionary<string, Control> m_controls = new Dictionary<string, Control>();
        private string m_strSystem, m_strModule, m_strForm;
        /// <summary>
        /// Mouse position inside the label at the last press, used as the drag anchor.
        /// </summary>
        private Point m_ptDrag;

        public event EventHandler FormClosed;

        public SCFormEdit()
        {
            // The application's data connection serves every statement of the designer.
            m_app = Application.GetApplication();
            Controls.Add(m_surface);
        }

        /// <summary>The form the designer's windows belong to.</summary>
        public Form FatherForm { get; set; }

        public StatusBar StatusBar { get; set; }

        public FormEditToolBar ToolBar
        {
            get { return m_toolBar; }
            set
            {
                m_toolBar = value;
                if (m_toolBar == null)
                    return;
                // Clearing first leaves only these two buttons on the toolbar.
                m_toolBar.Buttons.Clear();
                m_toolBar.Buttons.Add(new ToolBarButton("Attributes") { Tag = CmdAttributes });
                m_toolBar.Buttons.Add(new ToolBarButton("Close"));
                m_toolBar.ButtonClick += OnToolBarButtonClick;
            }
        }

        /// <summary>Opens the form of a module of a system in the designer (the language list and mode as the editor gives them).</summary>
        public void EditFormV(string strSystem, string strSectFullPath, string strModule, string strForm, string strLangList, string strMode)
        {
            m_strSystem = strSystem;
            m_strModule = strModule;
            m_strForm = strForm;
            // Opening a second form drops the first one's labels without writing their positions.
            m_surface.Controls.Clear();
            m_controls.Clear();
            using (SqlCommand cmd = OpenCommand("SELECT CTLUNIQUEID, CTLTEXT, QUNAME, CTLPOSX, CTLPOSY, CTLEXTX, CTLEXTY FROM APPCTL WHERE APPSYSTNAME = :APPSYSTNAME AND MODNAME = :MODNAME AND GRPNAME = :GRPNAME"))
            {
                SqlCursor cur;
                // A failed execute or a missing cursor leaves the surface empty but still shows
                // the designer.
                if (cmd.Execute(out cur) == 0 && cur != null)
                    using (cur)
                        while (cur.Fetch() == ReturnCode.SQL_SUCCESS)
                        {
                            // Caption is CTLTEXT, or QUNAME when the text is empty; width and
                            // height are at least 20 and 13, so a row with extents 0 and 0 still
                            // gives a 20 by 13 label.
                            Label lbl = new Label { BorderStyle = BorderStyle.FixedSingle, Text = string.IsNullOrEmpty(cur.GetColumnValue(1)) ? cur.GetColumnValue(2) : cur.GetColumnValue(1),
                                Location = new Point(ToInt(cur.GetColumnValue(3)), ToInt(cur.GetColumnValue(4))), Size = new Size(Math.Max(20, ToInt(cur.GetColumnValue(5))), Math.Max(13, ToInt(cur.GetColumnValue(6)))) };
                            // A press stores the anchor; each later move with the left button
                            // shifts the label by the mouse's distance from that anchor.
                            lbl.MouseDown += (s, e) => m_ptDrag = e.Location;
                            lbl.MouseMove += OnControlMouseMove;
                            m_controls[cur.GetColumnValue(0)] = lbl;
                            m_surface.Controls.Add(lbl);
                        }
            }
            if (m_toolBar != null)
                m_toolBar.Visible = true;
            if (StatusBar != null)
                StatusBar.Text = strForm;
            Visible = true;
            MaximizeForm();
            SelectForm();
        }

        /// <summary>Writes the positions back and closes the designer; false when they could not be written.</summary>
        public bool CloseForm()
        {
            // With no form open this counts as success, with no writes and no event.
            if (m_strForm == null)
                return true;
            // Each control gets its own update of position only; sizes stay as they were read.
            foreach (KeyValuePair<string, Control> kv in m_controls)
                using (SqlCommand cmd = OpenCommand("UPDATE APPCTL SET CTLPOSX = :CTLPOSX, CTLPOSY = :CTLPOSY WHERE APPSYSTNAME = :APPSYSTNAME AND MODNAME = :MODNAME AND GRPNAME = :GRPNAME AND CTLUNIQUEID = :CTLUNIQUEID"))
                {
                    cmd.SetParameterValue("CTLPOSX", kv.Value.Left.ToString(CultureInfo.InvariantCulture));
                    cmd.SetParameterValue("CTLPOSY", kv.Value.Top.ToString(CultureInfo.InvariantCulture));
                    cmd.SetParameterValue("CTLUNIQUEID", kv.Key);
                    // The first failure rolls back the updates already made and leaves the form
                    // open, so CloseForm can be called again.
                    if (cmd.Execute() != 0)
                    {
                        m_app.DataConnection.Rollback();
                        return false;
                    }
                }
            // Commit comes only after every update has succeeded.
            m_app.DataConnection.Commit();
            // Clearing the form name makes a second CloseForm return true at once.
            m_strForm = null;
            m_surface.Controls.Clear();
            if (m_toolBar != null)
                m_toolBar.Visible = false;
            if (FormClosed != null)
                FormClosed(this, EventArgs.Empty);
            return true;
        }

        public void SelectForm()
        {
            m_surface.Focus();
        }

        public void MaximizeForm()
        {
            Dock = DockStyle.Fill;
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Never filters: returning false lets every message go on to its window.
            return false;
        }

        private SqlCommand OpenCommand(string strSql)
        {
            // Binds the three names that the where clauses of both statements use; the update
            // binds its own position and id values afterwards.
            SqlCommand cmd = m_app.DataConnection.SqlCommands.Open(strSql, SqlOptimization.SQL_OPTIMIZE_FOR_DEFAULT);
            cmd.SetParameterValue("APPSYSTNAME", m_strSystem);
            cmd.SetParameterValue("MODNAME", m_strModule);
            cmd.SetParameterValue("GRPNAME", m_strForm);
            return cmd;
        }

        private static int ToInt(string str)
        {
            decimal d;
            // Reads any invariant number form and truncates toward zero: "12.7" gives 12 and
            // "-3.9" gives -3; unreadable text gives 0, while a value beyond int range makes the
            // cast throw.
            return decimal.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? (int)d : 0;
        }

        private void OnControlMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Control ctl = (Control)sender;
                // The new position is the old one plus the mouse's offset from the anchor, clamped
                // at 0: a label at (10,10) pressed at (5,5) and moved to (2,8) goes to (7,13).
                ctl.Location = new Point(Math.Max(0, ctl.Left + e.X - m_ptDrag.X), Math.Max(0, ctl.Top + e.Y - m_ptDrag.Y));
            }
        }

        private void OnToolBarButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Buttons with an int Tag become a WM_COMMAND with the Tag as wParam, passed straight
            // to this control's WndProc; any other button, here Close, closes the form.
            if (e.Button.Tag is int)
            {
                Message msg = Message.Create(Handle, WM_COMMAND, (IntPtr)(int)e.Button.Tag, IntPtr.Zero);
                WndProc(ref msg);
            }
            else
                CloseForm();
        }
    }
}
