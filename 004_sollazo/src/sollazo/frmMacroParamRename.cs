/*
 * Lets the user choose a new substitution name for a macro parameter used in a SQL text.
 * ShowRenameForm builds the dialog with the SQL and the current name, shows it modally, and
 * returns both the dialog result and the edited text. OnParamChanged enables OK only for a
 * non-empty name whose colon-prefixed form FindKeyword does not find in the SQL. OK starts
 * disabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace sollazo
{
	/// <summary>
	/// Description résumée de frmMacroParamRename.
	/// </summary>
	public class frmMacroParamRename : System.Windows.Forms.Form
	{
        private DalteRia.Application m_app = null;
        private System.ComponentModel.IContainer components;
        private DalteRia.DalteRiaInfo dalteRiaInfo;
        private System.Windows.Forms.GroupBox grpName;
        private DalteRia.DalteRiaField fldQUSUBST;
        private DalteRia.DalteRiaStat lblQUSUBST;
        protected System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butOK;
        private string m_strSql = string.Empty;

		public frmMacroParamRename()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor so the controls exist before the field text is
		/// set. m_strSql is assigned first so that any text-change check already sees the SQL.
		/// </summary>
		public frmMacroParamRename(DalteRia.Application app, string strSql, string strSubstitustion) : this()
		{
            m_app = app;
			m_strSql = strSql;
            this.fldQUSUBST.Text = strSubstitustion;

            SCUtil.SetControlText(m_app, this.butOK, this.butCancel, this);
		}

        public static System.Windows.Forms.DialogResult ShowRenameForm(DalteRia.Application app, string strSql, string strSubstitustion, out string strNewSubstitution)
        {
            using(frmMacroParamRename frm = new frmMacroParamRename(app, strSql, strSubstitustion)) {
                System.Windows.Forms.DialogResult dlgRes = frm.ShowDialog();
                // Read after ShowDialog returns and before disposal, whatever the result. On
                // Cancel it still holds the typed text, so callers must check dlgRes.
                strNewSubstitution = frm.fldQUSUBST.Text;
                return dlgRes;
            }
        }

        private void OnOK(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

		/// <summary>
		/// Example: if the SQL already contains :CODE, typing CODE makes FindKeyword return an
		/// offset other than -1 and OK is disabled, so the new name cannot reuse an existing
		/// parameter. An empty box also disables OK.
		/// </summary>
		private void OnParamChanged(object sender, System.EventArgs e)
		{
            int iOffsetEnd;
            if(fldQUSUBST.Text == string.Empty ||
                DalteRia.StringUtility.FindKeyword(m_strSql, 0, out iOffsetEnd, ":" + this.fldQUSUBST.Text, DalteRia.StringUtility.SearchType.SEARCH_DEFAULT) != -1) {
                butOK.Enabled = false;
            } else {
                butOK.Enabled = true;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMacroParamRename));
            this.dalteRiaInfo = new DalteRia.DalteRiaInfo(this.components);
            this.grpName = new System.Windows.Forms.GroupBox();
            this.fldQUSUBST = new DalteRia.DalteRiaField();
            this.lblQUSUBST = new DalteRia.DalteRiaStat();
            this.butCancel = new System.Windows.Forms.Button();
            this.butOK = new System.Windows.Forms.Button();
            this.grpName.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpName
            // 
            this.grpName.Controls.Add(this.fldQUSUBST);
            this.grpName.Controls.Add(this.lblQUSUBST);
            this.grpName.Location = new System.Drawing.Point(12, 12);
            this.grpName.Name = "grpName";
            this.grpName.Size = new System.Drawing.Size(360, 78);
            this.grpName.TabIndex = 10;
            this.grpName.TabStop = false;
            // 
            // fldQUSUBST
            // 
            this.fldQUSUBST.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUSUBST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fldQUSUBST.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.fldQUSUBST.ControlType = DalteRia.CtlType.SINGLE_LINE_EDIT;
            this.fldQUSUBST.DropDownWidth = 424;
            this.fldQUSUBST.FieldName = "QUSUBST";
            this.fldQUSUBST.RowsetName = "QUSUBST_RENAME";
            this.fldQUSUBST.Location = new System.Drawing.Point(8, 46);
            this.fldQUSUBST.Name = "fldQUSUBST";
            this.fldQUSUBST.Placement = DalteRia.Placement.OnLeft;
            this.fldQUSUBST.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fldQUSUBST.Size = new System.Drawing.Size(346, 22);
            this.fldQUSUBST.TabIndex = 11;
            this.fldQUSUBST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.fldQUSUBST.TextChanged += new System.EventHandler(this.OnParamChanged);
            // 
            // lblQUSUBST
            // 
            this.lblQUSUBST.AtomName = "";
            this.lblQUSUBST.AtomType = DalteRia.AtomType.UNDEFINED;
            this.lblQUSUBST.ControlType = DalteRia.CtlType.NoControl;
            this.lblQUSUBST.FieldName = "QUSUBST";
            this.lblQUSUBST.RowsetName = "QUSUBST_RENAME";
            this.lblQUSUBST.Location = new System.Drawing.Point(8, 24);
            this.lblQUSUBST.Name = "lblQUSUBST";
            this.lblQUSUBST.Prefix = false;
            this.lblQUSUBST.Size = new System.Drawing.Size(128, 16);
            this.lblQUSUBST.TabIndex = 1;
            this.lblQUSUBST.TabStop = false;
            this.lblQUSUBST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(292, 96);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(80, 24);
            this.butCancel.TabIndex = 9;
            this.butCancel.Text = "Cancel";
            // 
            // butOK
            // 
            this.butOK.Enabled = false;
            this.butOK.Location = new System.Drawing.Point(204, 96);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(80, 24);
            this.butOK.TabIndex = 8;
            this.butOK.Text = "OK";
            this.butOK.Click += new System.EventHandler(this.OnOK);
            // 
            // frmMacroParamRename
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(382, 130);
            this.Controls.Add(this.grpName);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMacroParamRename";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmMacroParamRename";
            this.grpName.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
