/*
 * Adds two delete options to the integrity dialog and applies them when OK is clicked. If the
 * field-detach box is checked, each row read into the link rowset gets an empty TABLENAME and its
 * state flagged deleted and modified, and the rowset is saved. Then, if the link box is checked, a
 * command stored as an atom text removes the table name from groups. Any nonzero result throws
 * ApplicationException.
 */
using System;
using System.Windows.Forms;
using DalteRia;
using DalteRia.Toolkit;


namespace sollazo
{
	public partial class frmIntegrityTable : sollazo.frmIntegrity
	{
		public frmIntegrityTable()
		{
			InitializeComponent();
			InitDisplay();
		}
		public frmIntegrityTable(DalteRia.Application app)
			: base (app)
		{
			InitializeComponent();
			InitDisplay();
		}
		protected override void InitDisplay()
		{
			if (m_app != null)
			{
				// Control texts are set only when an application was given.
				SCUtil.SetControlText(m_app, this.cbDeleteTableLink, this.cbDeleteAssociationFieldTable, this.grpTableDeleteOptions);
			}
			base.InitDisplay();
		}

		private void OnbtnOKClick(object sender, EventArgs e)
		{
			// If this throws, the DialogResult is not set to OK and the form stays open.
			RemoveAllTableLinkFromRowset();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void RemoveTableName()
		{
			// Delete the TABLENAME if the text box match 
			if (m_app.DataConnection.Execute(m_app.GetAtomText("RemoveTableNameFromGroup")) != 0)
				throw new System.ApplicationException("Table Integrity : Unable to remove table from existing rowset!");
		}

		private void RemoveAllTableLinkFromRowset()
		{
			if (this.cbDeleteAssociationFieldTable.Checked)
			{
				// Delete the detach all fields form TABLENAME
				using (RepRmvTblFldFromGrp rep = RepRmvTblFldFromGrp.Create(m_app))
				{
					RCRmvTblFldFromGrp rcRmvTblFldFromGrp = rep.rsRmvTblFldFromGrp;
					if (rep.ReadFromDb() != 0)
						throw new System.ApplicationException("Table Integrity : Cannot read Table links for integrity !");

					for (int i = 0; i < rcRmvTblFldFromGrp.LineCount; i++)
					{
						rcRmvTblFldFromGrp.SelectLine(i, false, false);
						rcRmvTblFldFromGrp.fldTABLENAME.Value = string.Empty;
						// Null state becomes DELETE|MODIFIED; otherwise both flags are ORed onto
						// the existing flags, keeping them.
						rcRmvTblFldFromGrp.fldQUSTATE.ValueAsInt = rcRmvTblFldFromGrp.fldQUSTATE.IsNull()?(int?)RepQUStateFlags.sdqustateFLAG_DELETE | (int?)RepQUStateFlags.sdqustateFLAG_MODIFIED: rcRmvTblFldFromGrp.fldQUSTATE.ValueAsInt | (int)RepQUStateFlags.sdqustateFLAG_DELETE | (int)RepQUStateFlags.sdqustateFLAG_MODIFIED;
					}
					if (rep.UpdateToDb() != 0)
						throw new System.ApplicationException("Table Integrity : Cannot remove links table for integrity !");
				}
			}
			if (this.cbDeleteTableLink.Checked)
				RemoveTableName();
		}

	}
}
