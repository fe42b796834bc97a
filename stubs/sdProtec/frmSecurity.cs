// Stand-in for the security library sdProtec: frmSecurity, the dialog that edits who holds the
// rights over a system, section, program or module.
using System;
using System.Windows.Forms;
using DalteRia;
using Application = DalteRia.Application;

namespace sdProtec
{
    public class frmSecurity : Form
    {
        private readonly SecurityEdit m_edit = new SecurityEdit();

        public frmSecurity(Application app, string strSystem, string strSection, string strModule, SecurityEdit.TypeE eType)
        {
            bool bSection = !string.IsNullOrEmpty(strSection);
            // A system module's rights are those of its section, or of its system without one.
            string strComponent = eType == SecurityEdit.TypeE.System ? null : strModule;
            this.Text = "Security - " + strSystem + (bSection ? " " + strSection : "") + (strComponent != null ? " " + strComponent : "");
            this.Width = 900;
            this.Height = 400;
            this.StartPosition = FormStartPosition.CenterParent;

            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            m_edit.Dock = DockStyle.Fill;
            this.Controls.Add(m_edit);
            this.Controls.Add(buttons);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            btnOK.Click += delegate { this.SecurityChanged = m_edit.Save(); };

            m_edit.Init(app, strSystem, bSection && eType == SecurityEdit.TypeE.System ? strSection : null, strComponent,
                SecurityEdit.RightsOf(eType, bSection));
        }

        /// <summary>True when OK saved a changed right.</summary>
        public bool SecurityChanged { get; private set; }
    }
}
