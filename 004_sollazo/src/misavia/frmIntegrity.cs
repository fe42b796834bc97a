/*
 * A Yes/No confirmation dialog built on CheckIntegrityUI. Each IsRefencedBy override stores the
 * rowset in m_rs, runs the matching base check, and then turns the base result and the form's
 * DialogResult into one answer. That answer is true unless the user picked Cancel or the base
 * reported a reference without the result being OK. IsItemExist passes straight through to the
 * inherited m_checkIntegrity object.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace misavia
{
    /// <summary>
    /// The Yes and No buttons set DialogResult to OK or Cancel, and the overrides below read that
    /// value after the base call returns.
    /// </summary>
    public class frmIntegrity : CheckIntegrityUI
    {
        #region Member variables

        protected Rowset    m_rs;
        System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Button butCancel;

        #endregion


        #region Constructor and Destructor

        public frmIntegrity()
        {
            InitializeComponent();
            // DialogResult starts as OK, so a base check that never changes it counts as
            // confirmed.
            this.DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Sends the application's data connection to the base. It then replaces the designer's
        /// "Cancel" caption with the "Yes" and "No" atom texts for btnOK and butCancel.
        /// </summary>
        public frmIntegrity(DalteRia.Application app)
            : base(app.DataConnection)
        {
            m_app = app;
            InitializeComponent();

            this.DialogResult = DialogResult.OK;

            this.btnOK.Text     = m_app.GetAtomText("Yes", AtomType.STATIC);
            this.butCancel.Text = m_app.GetAtomText("No", AtomType.STATIC);
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// If DialogResult is Cancel, the result is false. Otherwise it is true when the base
        /// returned false or DialogResult is OK. Examples: base true and OK gives true; base false
        /// and OK gives true; base true and Cancel gives false; base true with any result other
        /// than OK or Cancel gives false.
        /// </summary>
        public override bool IsRefencedBy(Rowset rs, string strTableName,
            string[] arrPKColList, FieldDef[] arrPKFldList, string[] arrRetColList,
            string strMainTitle, string strMainMessage)
        {
            bool bRes;
            bool bRetVal = false;

            m_rs = rs;

            bRes = base.IsRefencedBy(rs, strTableName, arrPKColList, arrPKFldList,
                arrRetColList, strMainTitle, strMainMessage);

            // A Cancel result always wins, even when the base found no reference.
            if (this.DialogResult != DialogResult.Cancel)
            {
                if (bRes == false || this.DialogResult == DialogResult.OK)
                {
                    bRetVal = true;
                }
            }

            return bRetVal;
        }


        /// <summary>
        /// Uses the same decision as the FieldDef overload and differs only in the arguments passed
        /// to the base.
        /// </summary>
        public override bool IsRefencedBy(Rowset rs, string strTableName,
            string[] arrPKColList, string[] arrRetColList,
            string strMainTitle, string strMainMessage)
        {
            bool bRes;
            bool bRetVal = false;

            m_rs = rs;

            bRes = base.IsRefencedBy(rs, strTableName, arrPKColList, arrRetColList,
                strMainTitle, strMainMessage);

            if (this.DialogResult != DialogResult.Cancel)
            {
                if (bRes == false || this.DialogResult == DialogResult.OK)
                {
                    bRetVal = true;
                }
            }

            return bRetVal;
        }


        /// <summary>
        /// Works on several tables at once: the column, field and subtitle arrays are passed on in
        /// parallel with arrTableName. The decision rule is the same as for the single-table
        /// overloads.
        /// </summary>
        public override bool IsRefencedBy(Rowset rs, string[] arrTableName,
            string[][] arrPKColList, FieldDef[][] arrPKFldList,
            string[][] arrRetColList, string strMainTitle, string[] arrSubTitle,
            string strMainMessage)
        {
            bool bRes;
            bool bRetVal = false;

            m_rs = rs;

            bRes = base.IsRefencedBy(rs, arrTableName,
                arrPKColList, arrPKFldList, arrRetColList,
                strMainTitle, arrSubTitle, strMainMessage);

            if (this.DialogResult != DialogResult.Cancel)
            {
                if (bRes == false || this.DialogResult == DialogResult.OK)
                {
                    bRetVal = true;
                }
            }

            return bRetVal;
        }


        /// <summary>
        /// Uses the same decision rule, with strWhereClause passed through to the base check.
        /// </summary>
        public override bool IsRefencedBy(Rowset rs, string strTableName,
	        string strWhereClause, string[] arrPKColList,
            string[] arrRetColList, string strMainTitle, string strMainMessage)
        {
            bool bRes;
            bool bRetVal = false;

            m_rs = rs;

            bRes = base.IsRefencedBy(rs, strTableName, strWhereClause, arrPKColList,
                arrRetColList, strMainTitle, strMainMessage);

            if (this.DialogResult != DialogResult.Cancel)
            {
                if (bRes == false || this.DialogResult == DialogResult.OK)
                {
                    bRetVal = true;
                }
            }

            return bRetVal;
        }


        /// <summary>
        /// Opens no dialog and leaves DialogResult untouched. It returns whatever m_checkIntegrity
        /// reports.
        /// </summary>
        public bool IsItemExist(Rowset rs, string strFKTableName,
	        string[] arrFKTablePK, FieldDef[] arrFldToCheck,
	        string strUserWhereClause)
        {
            return m_checkIntegrity.IsItemExist(rs, strFKTableName, arrFKTablePK,
                arrFldToCheck, strUserWhereClause);
        }

        #endregion


        #region Class Methods

        /// <summary>
        /// Does nothing when m_app is null, so the captions stay at their designer values.
        /// </summary>
        protected virtual void InitDisplay()
        {
            if (m_app != null)
            {
                SCUtil.SetControlText(m_app, new object[] { btnOK, butCancel });
            }
        }
        #endregion

        #region Windows Forms Designer generated code

        /// <summary>
        /// label1 is a 7-pixel spacer between the two right-docked buttons. AcceptButton is
        /// butCancel, so pressing Enter gives Cancel and a false result.
        /// </summary>
        private void InitializeComponent()
        {
            this.butCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(482, 32);
            // 
            // lblIntegMessage
            // 
            this.lblIntegMessage.Name = "lblIntegMessage";
            // 
            // pnlMain
            // 
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(482, 170);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.label1);
            this.pnlBottom.Controls.Add(this.butCancel);
            this.pnlBottom.DockPadding.All = 7;
            this.pnlBottom.Location = new System.Drawing.Point(0, 202);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(482, 38);
            this.pnlBottom.Controls.SetChildIndex(this.butCancel, 0);
            this.pnlBottom.Controls.SetChildIndex(this.label1, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnOK, 0);
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(308, 7);
            this.btnOK.Name = "btnOK";
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.butCancel.Location = new System.Drawing.Point(395, 7);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(80, 24);
            this.butCancel.TabIndex = 3;
            this.butCancel.Text = "Cancel";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Location = new System.Drawing.Point(388, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(7, 24);
            this.label1.TabIndex = 4;
            // 
            // frmIntegrity
            // 
            this.AcceptButton = this.butCancel;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(482, 240);
            this.Name = "frmIntegrity";
            this.Text = "frmIntegrity";
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
