// Stand-in for the security library sdProtec: SCProtec, the security console. Its list holds the
// repository and each system; the grid beside it shows who holds the rights over the one chosen
// (see SecurityEdit and RightsStore.cs). Its Tools menu and editors bar are left for the program
// that opens it to fill; its command holder runs their commands. OnProtecTerminate is raised when
// it closes, and it closes with the main form it was opened for.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DevComponents.DotNetBar;
using Application = DalteRia.Application;

namespace sdProtec
{
    public class SCProtec : Form
    {
        /// <summary>How the console is opened; its choices (groups, categories, LDAP users, protected entries) are
        /// features this console has not: it edits the users' rights.</summary>
        public struct EditorParamsStruct
        {
            public bool bAllowGroupRecursion;
            public bool bConstraintCategory;
            public bool bForUser;
            public bool bShowCategory;
            public bool bShowProtecEntry;
            public bool bUsersFromLDAP;
        }

        public delegate void ProtecTerminateEventHandler(object sender, EventArgs e);

        private static readonly string[] s_repositoryRights = { "IsRepUser", "IsProtecUser", "IsUDAUser", "CanAdminAll", "CanCreateSys", "CanRenameComponent" };

        private readonly Application m_app;
        private readonly IContainer m_components = new Container();
        private readonly DotNetBarManager m_barManager;
        private readonly ListBox m_scopes = new ListBox();
        private readonly SecurityEdit m_edit = new SecurityEdit();
        private readonly SCBarCmdHolder m_cmdHolder = new SCBarCmdHolder();

        public SCProtec(EditorParamsStruct editorParams, Form mainForm)
        {
            m_app = Application.GetApplication();
            this.Text = "Security console";
            this.Width = 1000;
            this.Height = 500;

            DockSite top = new DockSite { Dock = DockStyle.Top };
            m_barManager = new DotNetBarManager(m_components);
            m_barManager.TopDockSite = top;
            m_barManager.DefinitionName = "SCProtec.dotNetBarManager.xml";
            m_barManager.ParentForm = this;

            m_scopes.Dock = DockStyle.Left;
            m_scopes.Width = 200;
            m_scopes.Items.Add(RightsStore.Any);
            m_scopes.Items.AddRange(RightsStore.Query(m_app.RepositoryConnection, "SELECT APPSYSTNAME FROM SYSTSYST ORDER BY APPSYSTNAME").Select(r => (object)r[0]).ToArray());
            m_scopes.SelectedIndexChanged += delegate { ShowScope(); };
            m_edit.Dock = DockStyle.Fill;
            this.Controls.Add(m_edit);
            this.Controls.Add(m_scopes);
            this.Controls.Add(top);

            ButtonItem miFile = (ButtonItem)m_barManager.Bars["mnuMain"].Items["miFile"];
            m_cmdHolder.AddCmd("FileSave", delegate { m_edit.Save(); }, CmdHolder.CmdStateE.CMD_ENABLED);
            m_cmdHolder.AddCmd("FileExit", Close, CmdHolder.CmdStateE.CMD_ENABLED);
            m_cmdHolder.AddTrigger(null, "FileSave", miFile.SubItems["miFileSave"]);
            m_cmdHolder.AddTrigger(null, "FileExit", miFile.SubItems["miFileExit"]);

            if (mainForm != null)
                mainForm.FormClosed += delegate { Close(); };
            m_scopes.SelectedIndex = 0;
            Show();
        }

        public event ProtecTerminateEventHandler OnProtecTerminate;

        public SCBarCmdHolder CommandHolder
        {
            get { return m_cmdHolder; }
        }

        /// <summary>The Tools menu.</summary>
        public ButtonItem ToolMenu
        {
            get { return (ButtonItem)m_barManager.Bars["mnuMain"].Items["miTools"]; }
        }

        /// <summary>The editors bar.</summary>
        public Bar UserBar
        {
            get { return m_barManager.Bars["barUser"]; }
        }

        /// <summary>Saves the rights of the scope left, then shows those of the one chosen.</summary>
        private void ShowScope()
        {
            if (m_edit.IsLoaded)
                m_edit.Save();
            string strSystem = (string)m_scopes.SelectedItem;
            m_edit.Init(m_app, strSystem, null, null, strSystem == RightsStore.Any ? s_repositoryRights : SecurityEdit.RightsOf(SecurityEdit.TypeE.System, false));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            m_edit.Save();
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (this.OnProtecTerminate != null)
                this.OnProtecTerminate(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_components.Dispose();
            base.Dispose(disposing);
        }
    }
}
