using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DalteRia.Toolkit.Window;


namespace sollazo
{
    /// <summary>
    /// base form for popup form.
    /// </summary>
    public class frmPopupChildEditor : Form
    {
        protected CmdHolder m_cmdHolderRoot;

        public frmPopupChildEditor()
        {
            InitializeComponent();
        }

        public frmPopupChildEditor(ControlTextTranslator ctrlTextTranslator, CmdHolder commandHolderRoot)
            : this()
        {
            ctrlTextTranslator.TranslateControl(this);
            m_cmdHolderRoot = commandHolderRoot;
            InitMenuCommand();
        }

        protected void InitMenuCommand()
        {
            if (m_cmdHolderRoot != null)
            {
                foreach (ToolStripItem item in tsChildEditor.Items)
                {
                    if (item is ToolStripButton)
                    {
                        m_cmdHolderRoot.AddTrigger(null, item.Name,
                            new object[] { item });
                    }
                }
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (m_cmdHolderRoot != null)
            {
                switch (keyData)
                {
                    case Keys.F1:
                        m_cmdHolderRoot.ExecuteCmd(FieldHelp);
                        break;
                    case Keys.F6:
                        m_cmdHolderRoot.ExecuteCmd(FieldChoice);
                        break;
                    case Keys.Control | Keys.F2:
                        m_cmdHolderRoot.ExecuteCmd(FieldErase);
                        break;
                    case Keys.Control | Keys.F3:
                        break;
                    case Keys.Control | Keys.F4:
                        m_cmdHolderRoot.ExecuteCmd(FieldDefault);
                        break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPopupChildEditor));
            tsChildEditor = new System.Windows.Forms.ToolStrip();
            FieldChoice = new System.Windows.Forms.ToolStripButton();
            FieldHelp = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            FieldDefault = new System.Windows.Forms.ToolStripButton();
            FieldErase = new System.Windows.Forms.ToolStripButton();
            tsChildEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsChildEditor
            // 
            tsChildEditor.AutoSize = false;
            tsChildEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FieldChoice,
            this.FieldHelp,
            this.toolStripSeparator1,
            this.FieldDefault,
            this.FieldErase});
            tsChildEditor.Location = new System.Drawing.Point(0, 0);
            tsChildEditor.Name = "tsChildEditor";
            tsChildEditor.Size = new System.Drawing.Size(602, 26);
            tsChildEditor.TabIndex = 0;
            // 
            // FieldChoice
            // 
            FieldChoice.AutoSize = false;
            FieldChoice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            FieldChoice.Image = ((System.Drawing.Image)(resources.GetObject("FieldChoice.Image")));
            FieldChoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            FieldChoice.Name = "FieldChoice";
            FieldChoice.Size = new System.Drawing.Size(26, 23);
            FieldChoice.Text = "FieldChoice";
            // 
            // FieldHelp
            // 
            FieldHelp.AutoSize = false;
            FieldHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            FieldHelp.Image = ((System.Drawing.Image)(resources.GetObject("FieldHelp.Image")));
            FieldHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            FieldHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            FieldHelp.Name = "FieldHelp";
            FieldHelp.Size = new System.Drawing.Size(26, 23);
            FieldHelp.Text = "FieldHelp";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.AutoSize = false;
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
            // 
            // FieldDefault
            // 
            FieldDefault.AutoSize = false;
            FieldDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            FieldDefault.Image = ((System.Drawing.Image)(resources.GetObject("FieldDefault.Image")));
            FieldDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            FieldDefault.Name = "FieldDefault";
            FieldDefault.Size = new System.Drawing.Size(26, 23);
            FieldDefault.Text = "FieldDefault";
            // 
            // FieldErase
            // 
            FieldErase.AutoSize = false;
            FieldErase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            FieldErase.Image = ((System.Drawing.Image)(resources.GetObject("FieldErase.Image")));
            FieldErase.ImageTransparentColor = System.Drawing.Color.Magenta;
            FieldErase.Name = "FieldErase";
            FieldErase.Size = new System.Drawing.Size(26, 23);
            FieldErase.Text = "FieldErase";
            // 
            // frmPopupChildEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 262);
            this.Controls.Add(this.tsChildEditor);
            this.Name = "frmPopupChildEditor";
            this.Text = "frmPopupChildEditor";
            tsChildEditor.ResumeLayout(false);
            tsChildEditor.PerformLayout();
            this.ResumeLayout(false);

        }

        private IContainer components;
        private ToolStripButton FieldHelp;
        protected ToolStrip tsChildEditor;
        private ToolStripButton FieldChoice;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton FieldErase;
        private ToolStripButton FieldDefault;
    }
}
