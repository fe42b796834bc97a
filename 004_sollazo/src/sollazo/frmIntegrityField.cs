/*
 * Deletes the stored integrity records of a field when the user confirms. On OK it opens a new
 * rowset tree from the FLDELAPPQUEST definition and restricts its root to the SYSTQUEST system and
 * question name. It reads the lines, deletes them and writes the result back, then closes with OK.
 * When the form is shown with more than one integrity found, it shows a stop message and closes
 * instead.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using DalteRia;

#endregion

namespace sollazo
{
	/// <summary>
	/// Summary description for frmIntegrityField.
	/// </summary>
	public class frmIntegrityField : frmIntegrity
	{

		#region Constructors

		public frmIntegrityField()
		{
			InitializeComponent();
		}

		public frmIntegrityField(DalteRia.Application app) : base(app)
		{
			InitializeComponent();
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			pnlTop.SuspendLayout();
			pnlBottom.SuspendLayout();
			SuspendLayout();
			btnOK.Click += new EventHandler(OnbtnOKClick);
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			ClientSize = new System.Drawing.Size(482, 240);
			Name = "frmIntegrityField";
			Shown += new EventHandler(frmIntegrityField_Shown);
			pnlTop.ResumeLayout(false);
			pnlBottom.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		#region Event handlers

		private void OnbtnOKClick(object sender, EventArgs e)
		{
			// A missing definition throws before any tree is created, so nothing is read or
			// deleted.
			RowsetTreeDef rstDelAppQuestFldRowsetTreeDef = m_app.RowsetTreeDefs["FLDELAPPQUEST"];
			if (rstDelAppQuestFldRowsetTreeDef == null)
				throw new ApplicationException("FieldDef Integrity : RowsetTreeDef doesn't exist in repository !");

			// do the update
			using(RowsetTree rtIntegrityGuard = 
					  rstDelAppQuestFldRowsetTreeDef.RowsetTrees.Create())
			{
				// The SQL command is built first, and then the root node's select gets its WHERE
				// clause, all before ReadFromDb.
				rstDelAppQuestFldRowsetTreeDef.BuildSqlCommand(true);

				Rowset rs = rtIntegrityGuard.RootRowset;
				RowsetTreeDefNode rsdNode = rs.Node;
				string strWhere = "WHERE APPSYSTNAME=:SYSTQUEST.APPSYSTNAME AND QUNAME=:SYSTQUEST.QUNAME";
				rsdNode.SetSelectSqlWhere(strWhere);

				// A non-zero return from ReadFromDb or UpdateToDb counts as failure and throws,
				// which leaves DialogResult unset.
				if (rtIntegrityGuard.ReadFromDb() != 0)
					throw new ApplicationException("FieldDef Integrity : Cannot read integrity !");

				for (int nLine=0; nLine<rs.LineCount; nLine++)
				{
					rs.SelectLine(nLine, false, false);
					rs.DeleteLine();
				}

				// The deletions take effect only through this single write after the loop.
				if (rtIntegrityGuard.UpdateToDb() != 0)
					throw new ApplicationException ("FieldDef Integrity : Cannot write integrity !");
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private void frmIntegrityField_Shown(object sender, EventArgs e)
		{
			// A count of 0 or 1 leaves the dialog open for confirmation, while 2 or more closes it
			// at once.
			if (IntegrityFoundCount > 1)
			{
				MessageBox.Show(
					m_app.GetAtomText("errFieldAttachedMacro", AtomType.ErrorMessage),
					m_app.GetAtomText("txtPrgTitle", AtomType.Message),
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				Close();
			}
		}

		#endregion

	}
}
