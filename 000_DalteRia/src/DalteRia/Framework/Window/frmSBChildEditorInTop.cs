using System.Windows.Forms;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;

namespace DalteRia.Framework.Window
{
    /// <summary>
    /// A child editor shown inside its editor window: its controls sit on panelMain, which the
    /// editor window holds in its child panel while the editor is the current one.
    /// </summary>
    public class frmSBChildEditorInTop : frmSBChildEditor
    {
        protected Panel panelMain;

        public frmSBChildEditorInTop()
        {
            InitializeComponent();
        }

        public frmSBChildEditorInTop(frmBaseSBEditor topEditor, ISelectionBufferUI selectionBufferUI, Rowset rsSelectionBuffer, string strRowsetTreeName, int iType, string strTranslatorAtomName)
            : base(topEditor, selectionBufferUI, rsSelectionBuffer, strRowsetTreeName, iType, strTranslatorAtomName)
        {
            InitializeComponent();
        }

        protected override Control FieldsContainer
        {
            get { return panelMain; }
        }

        /// <summary>Puts panelMain in the editor window's child panel.</summary>
        protected override void AttachPanelV()
        {
            Panel childPanel = m_topEditor == null ? null : m_topEditor.ChildPanel;
            if (childPanel != null && panelMain.Parent != childPanel)
            {
                childPanel.SuspendLayout();
                childPanel.Controls.Clear();
                panelMain.Dock = DockStyle.Fill;
                childPanel.Controls.Add(panelMain);
                childPanel.ResumeLayout();
            }
        }

        /// <summary>Takes panelMain back from the editor window.</summary>
        protected internal override void DetachPanelV()
        {
            if (panelMain.Parent != this)
                Controls.Add(panelMain);
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing && panelMain != null && panelMain.Parent != this)
                panelMain.Dispose();
            base.Dispose(bDisposing);
        }

        private void InitializeComponent()
        {
            this.panelMain = new Panel();
            this.SuspendLayout();
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            this.Controls.Add(this.panelMain);
            this.Name = "frmSBChildEditorInTop";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
