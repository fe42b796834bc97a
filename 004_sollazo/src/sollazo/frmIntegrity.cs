/*
 * A yes/no integrity dialog that decides whether an action may go ahead when a row may still be
 * referenced. Each IsRefencedBy override stores the rowset in m_rs and runs the matching base
 * check. It then combines the base result with the dialog result. A Cancel result gives false.
 * Otherwise the answer is true when no reference was found or the dialog ended with OK. Both
 * constructors preset DialogResult to OK, so a check that leaves it untouched reads as OK. The
 * application constructor relabels OK and Cancel as Yes and No. The designer code adds the cancel
 * button and a spacer label to the bottom panel.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit;
using DalteRia;


namespace sollazo
{
	/// <summary>
	/// Summary description for frmIntegrity.
	/// </summary>

	public class frmIntegrity : CheckIntegrityUI
	{
		/// <summary>
		/// Holds the rowset most recently handed to an IsRefencedBy override; it is protected so
		/// subclasses can read it.
		/// </summary>
		protected DalteRia.Rowset m_rs = null;


		private Label label1;

		/// <summary>
		/// Its DialogResult is Cancel, and a Cancel result makes every IsRefencedBy override return
		/// false.
		/// </summary>
		protected Button butCancel;



		public frmIntegrity() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			base.DialogResult = DialogResult.OK;
		}


        /// <summary>
        /// Passes the application's data connection to the base check and keeps the application in
        /// m_app for the texts and InitDisplay.
        /// </summary>
        public frmIntegrity(DalteRia.Application app)
            : base(app.DataConnection)
        {
            m_app = app;
            InitializeComponent();
            base.DialogResult = DialogResult.OK;

            btnOK.Text = m_app.GetAtomText("Yes", DalteRia.AtomType.Message);
            butCancel.Text = m_app.GetAtomText("No", DalteRia.AtomType.Message);
        }


		public override bool IsRefencedBy(DalteRia.Rowset rs, string strTableName, string[] arrPKColList, DalteRia.FieldDef[] arrPKFldList, string[] arrRetColList, string strMainTitle, string strMainMessage)
		{
			bool bRet;
			bool bOK = false;
		
			m_rs = rs;

			bRet = base.IsRefencedBy(rs, strTableName, arrPKColList, arrPKFldList, arrRetColList, strMainTitle, strMainMessage);

			if (base.DialogResult != DialogResult.Cancel)
			{
				// Example traces: the base finds a reference and the user clicks Yes (OK), giving
				// true. The base finds a reference and the user clicks No (Cancel), which skips
				// this block, giving false. The base finds no reference and DialogResult stays OK,
				// giving true.
				bOK = (bRet == false) || (base.DialogResult == DialogResult.OK);
			}

			return bOK;
		}


		/// <summary>
		/// The remaining overloads wrap their base counterparts in the same way and pass each
		/// argument through in its own order.
		/// </summary>
		public override bool IsRefencedBy(DalteRia.Rowset rs, string strTableName, string[] arrPKColList, string[] arrRetColList, string strMainTitle, string strMainMessage)
		{
			bool bRet;
			bool bOK = false;
		
			m_rs = rs;

			bRet = base.IsRefencedBy(rs, strTableName, arrPKColList, arrRetColList, strMainTitle, strMainMessage);

			if (base.DialogResult != DialogResult.Cancel)
			{
				bOK = (bRet == false) || (base.DialogResult == DialogResult.OK);
			}

			return bOK;
		}

		public override bool IsRefencedBy(DalteRia.Rowset rs, string[] arrTableName, string[][] arrPKColList, DalteRia.FieldDef[][] arrPKFldList, string[][] arrRetColList, string strMainTitle, string[] arrSubTitle, string strMainMessage)
		{
			bool bRet;
			bool bOK = false;
		
			m_rs = rs;

			bRet = base.IsRefencedBy(rs, arrTableName, arrPKColList, arrPKFldList, arrRetColList, strMainTitle, arrSubTitle, strMainMessage);

			if (base.DialogResult != DialogResult.Cancel)
			{
				bOK = (bRet == false) || (base.DialogResult == DialogResult.OK);
			}

			return bOK;
		}

		public override bool IsRefencedBy(DalteRia.Rowset rs, string[] arrTableName, string[] arrWhereClause, string[][] arrPKColList, string[][] arrRetColList, string strMainMessage, string strMainTitle, string[] arrSubTitle)
		{
			bool bRet;
			bool bOK = false;
		
			m_rs = rs;

			bRet = base.IsRefencedBy(rs, arrTableName, arrWhereClause, arrPKColList, arrRetColList, strMainMessage, strMainTitle, arrSubTitle);

			if (base.DialogResult != DialogResult.Cancel)
			{
				bOK = (bRet == false) || (base.DialogResult == DialogResult.OK);
			}

			return bOK;
		}



		public override bool IsRefencedBy(DalteRia.Rowset rs, string strTableName, string strWhereClause, string[] arrPKColList, string[] arrRetColList, string strMainTitle, string strMainMessage)
		{
			bool bRet;
			bool bOK = false;
		
			m_rs = rs;

			bRet = base.IsRefencedBy(rs, strTableName, strWhereClause, arrPKColList, arrRetColList, strMainTitle, strMainMessage);

			if (base.DialogResult != DialogResult.Cancel)
			{
				bOK = (bRet == false) || (base.DialogResult == DialogResult.OK);
			}

			return bOK;
		}

		/// <summary>
		/// Delegates straight to m_checkIntegrity without touching the dialog result or m_rs.
		/// </summary>
		public bool IsItemExist(DalteRia.Rowset rs, string strFKTableName, string[] arrFKTablePK, DalteRia.FieldDef[] arrFldToCheck, string strUserWhereClause)
		{
			return m_checkIntegrity.IsItemExist(rs, strFKTableName, arrFKTablePK, arrFldToCheck, strUserWhereClause);
		}

		protected virtual void InitDisplay()
		{
			// Does nothing when m_app is null.
			if (m_app != null)
			{
				SCUtil.SetControlText(m_app, btnOK, butCancel);
			}
		}



		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
