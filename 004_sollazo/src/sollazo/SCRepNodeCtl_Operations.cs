/*
 * Adds an open button to the tree node toolbar and enables it only while the node handler shows at
 * least one line. The button is set up after InitializeComponent, which loads its "EditIndex"
 * image key.
 */
using System;
using System.Windows.Forms;

using DalteRia.Framework.Window;

namespace sollazo
{
    public partial class SCRepNodeCtl : RowsetTreeDefNodeToolbar
    {
        // Attributes
        private ToolStripButton m_butOpen;

        // Constructor
        public SCRepNodeCtl()
            : base()
        {
            InitializeComponent();
            m_butOpen = new ToolStripButton();
            m_butOpen.Name = "butOpen";
            m_butOpen.ImageKey = "EditIndex";
            m_butOpen.Tag = "200";
            // Inserting at index 0 puts the button before the base items.
            Items.Insert(0, (ToolStripItem)m_butOpen);
        }

        // Operations
        protected override void AdjustStateSink(object sender, EventArgs e)
        {
            base.AdjustStateSink(sender, e);
            bool bEnabled = false;
            if (m_rowsetTreeDefNodeHandler != null)
            {
                // With no handler, the button stays disabled.
                bEnabled = m_rowsetTreeDefNodeHandler.DisplayedLineCount > 0;
            }
            m_butOpen.Enabled = bEnabled;
        }
    }
}
