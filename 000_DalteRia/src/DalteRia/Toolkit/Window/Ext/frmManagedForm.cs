using System.Windows.Forms;

namespace DalteRia.Toolkit.Window.Ext
{
    /// <summary>
    /// A window the main window manages: it is in the main window's list while open, keeps its
    /// state in the main window's configuration, and the main window is told when it closes.
    /// </summary>
    public class frmManagedForm : frmSerializabledForm
    {
        protected Application m_app;
        private frmBaseMain m_frmFather;

        public frmManagedForm()
        {
        }

        public frmManagedForm(frmBaseMain frmFather)
        {
            m_frmFather = frmFather;
            if (frmFather != null)
            {
                m_app = frmFather.App;
                frmFather.AddManagedForm(this);
            }
        }

        public Application Application
        {
            get { return m_app; }
        }

        /// <summary>The main window that manages this one.</summary>
        public frmBaseMain MainForm
        {
            get { return m_frmFather; }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (m_frmFather != null && ConfigHelper == null)
                ConfigHelper = m_frmFather.ConfigHelper;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (m_frmFather != null)
                m_frmFather.RemoveManagedForm(this);
        }
    }
}
