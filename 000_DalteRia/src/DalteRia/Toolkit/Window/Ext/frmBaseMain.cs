using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;

namespace DalteRia.Toolkit.Window.Ext
{
    /// <summary>
    /// The main window of a program built on the framework: it keeps the program's application,
    /// its commands, its translator and its configuration file, and the windows it manages
    /// (editors), which share that configuration. The configuration is written when the window
    /// closes (ConfigurationSaveMode Automatic) or on demand.
    /// </summary>
    public class frmBaseMain : frmSerializabledForm
    {
        public enum ConfigSaveModeE
        {
            Automatic = 0,
            Manual = 1,
            NoSave = 2
        }

        private const string VERSION_ATTRIBUTE = "Version";

        protected Application m_app;
        protected SCBarCmdHolder m_cmdHolder = new SCBarCmdHolder();
        private ControlTextTranslator m_translator;
        private ArrayList m_managedForms = new ArrayList();

        public frmBaseMain()
        {
            ConfigurationSaveMode = ConfigSaveModeE.Automatic;
        }

        static frmBaseMain()
        {
            System.Windows.Forms.Application.AddMessageFilter(new ScreenKeeper());
        }

        /// <summary>
        /// Keeps each window of the program within the screen wherever it is placed, as Windows keeps
        /// the windows it centres (Mono does not: a box centred on a small owner near the screen's
        /// edge, or a window its font made wider than the screen centred there, lay partly off it).
        /// </summary>
        private class ScreenKeeper : IMessageFilter
        {
            private readonly HashSet<Form> m_forms = new HashSet<Form>();

            public bool PreFilterMessage(ref Message m)
            {
                Control ctl = Control.FromHandle(m.HWnd);
                Form form = ctl == null ? null : ctl.TopLevelControl as Form;
                if (form != null && m_forms.Add(form))
                {
                    form.Disposed += (s, e) => m_forms.Remove((Form)s);
                    form.LocationChanged += KeepOnScreen;
                    KeepOnScreen(form, EventArgs.Empty);
                }
                return false;
            }

            private static void KeepOnScreen(object sender, EventArgs e)
            {
                Form form = (Form)sender;
                Rectangle area = Screen.FromControl(form).WorkingArea;
                if (form.WindowState != FormWindowState.Normal)
                    return;
                form.Size = new Size(Math.Min(form.Width, area.Width), Math.Min(form.Height, area.Height));
                form.Location = new Point(Math.Max(area.Left, Math.Min(form.Left, area.Right - form.Width)), Math.Max(area.Top, Math.Min(form.Top, area.Bottom - form.Height)));
            }
        }

        /// <summary>
        /// Starts the window: the application, the list of the windows it manages, the
        /// configuration file (its content is dropped when written by another version), the
        /// translator of its texts, then its menus.
        /// </summary>
        public void InitV(Application app, ArrayList formList, Form baseForm, string strConfigPath, string strVersion, string strTranslatorAtomName)
        {
            m_app = app;
            m_managedForms = formList ?? new ArrayList();
            m_translator = new BarControlTextTranslator(app, strTranslatorAtomName);
            UIConfigurationHelper helper = new UIConfigurationHelper(strConfigPath);
            XmlElement root = helper.XmlDocument.DocumentElement;
            if (helper.GetNodeAttribute(root, VERSION_ATTRIBUTE) != strVersion)
            {
                root.RemoveAll();
                helper.SetNodeAttribute(root, VERSION_ATTRIBUTE, strVersion);
            }
            string strMode = helper.GetNodeAttribute(root, "SaveMode");
            ConfigSaveModeE eMode;
            if (strMode != null && Enum.TryParse(strMode, out eMode))
                ConfigurationSaveMode = eMode;
            InitMenu();
            ConfigHelper = helper;
        }

        #region Properties
        /// <summary>The program's application (named so as not to hide the WinForms Application of a subclass).</summary>
        internal Application App
        {
            get { return m_app; }
        }

        public ControlTextTranslator BaseControlTextTranslator
        {
            get { return m_translator; }
        }

        public ConfigSaveModeE ConfigurationSaveMode { get; set; }

        /// <summary>The windows this one manages, in the order they were opened.</summary>
        public ArrayList ManagedFormListArray
        {
            get { return m_managedForms; }
        }
        #endregion

        #region Managed windows
        /// <summary>The managed window of that type, or null.</summary>
        public frmManagedForm FindManagedForm(Type type)
        {
            foreach (frmManagedForm frm in m_managedForms)
                if (frm.GetType() == type)
                    return frm;
            return null;
        }

        internal void AddManagedForm(frmManagedForm frm)
        {
            m_managedForms.Add(frm);
        }

        internal void RemoveManagedForm(frmManagedForm frm)
        {
            m_managedForms.Remove(frm);
            ChildFormClosing(frm);
        }

        /// <summary>A managed window has closed (it is out of ManagedFormListArray already).</summary>
        public virtual void ChildFormClosing(frmManagedForm frmChild)
        {
        }
        #endregion

        #region Menus and commands
        /// <summary>Adds the window's commands (the menus of a subclass come first).</summary>
        protected virtual void InitMenu()
        {
            m_cmdHolder.AddCmd("FileSaveConfig", new CmdHolder.OnCommand(OnFileSaveConfigClick), CmdHolder.CmdStateE.CMD_ENABLED);
        }

        /// <summary>Adds the program's tool commands to a window's Tools menu and tool bar (the main window's and its editors').</summary>
        public virtual void InitToolsCmd(ButtonItem miTools, Bar barTools, CmdHolder cmdHolder)
        {
        }

        protected virtual void OnFileSaveConfigClick()
        {
            SaveConfigurationToFile();
        }
        #endregion

        #region Configuration
        /// <summary>Keeps the state of the window and of the windows it manages, then writes the configuration file.</summary>
        public void SaveConfigurationToFile()
        {
            if (ConfigHelper == null)
                return;
            SaveConfiguration();
            foreach (frmManagedForm frm in m_managedForms.ToArray())
                frm.SaveConfiguration();
            ConfigHelper.SetNodeAttribute(ConfigHelper.XmlDocument.DocumentElement, "SaveMode", ConfigurationSaveMode.ToString());
            ConfigHelper.SaveToFile();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (ConfigurationSaveMode == ConfigSaveModeE.Automatic)
                SaveConfigurationToFile();
        }
        #endregion
    }
}
