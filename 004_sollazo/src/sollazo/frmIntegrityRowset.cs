/*
 * Confirms removal of a rowset's integrity records, either in form-editor mode or in group mode.
 * On OK it reads the DELMODCARDGRP tree, whose root lines match the system and group name from
 * MODGRP or GRPMODGRP and whose DELMODCARDGRPCHD children are the card groups under each line. A
 * line that still has children stops the run with an error. Otherwise CheckRowsetTreeIntegrity
 * counts the rowsets that would remain and, when none would, asks before deleting the whole CARD
 * entry. The root deletions are written back only if every line passes.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using DalteRia;

#endregion

namespace sollazo
{
	/// <summary>
	/// Summary description for frmIntegrityRowset.
	/// </summary>
	public class frmIntegrityRowset : frmIntegrity
	{

		#region Constructors

		public frmIntegrityRowset()
		{
			InitializeComponent();

		}

		/// <summary>
		/// The flag chooses between MODGRP and GRPMODGRP in the root filter and between the form
		/// texts and the group texts in every message.
		/// </summary>
		public frmIntegrityRowset(DalteRia.Application app, bool bFormEditor) : base(app)
		{
			m_bFormEditor = bFormEditor;
			InitializeComponent();
		}

		#endregion

		#region Properties
		/// <summary>
		/// Set only by the two-argument constructor, so the parameterless constructor leaves it
		/// false and uses group mode.
		/// </summary>
		private bool m_bFormEditor;
		#endregion

		#region Private methods

		/// <summary>
		/// Count number of remaining rowset without the one
		///	that is to be removed...
		/// </summary>
		/// <param name="strSystemName"></param>
		/// <param name="strSectionName"></param>
		/// <param name="strModName"></param>
		/// <param name="strRowsetTreeName"></param>
		/// <param name="strRowsetName"></param>
		/// <returns></returns>
		public int GetCountRowsetAfterRemove(string strSystemName, string strSectionName, string strModName, string strRowsetTreeName, string strRowsetName)
		{
			SqlCommand sqlGetCountCommand = null;
			SqlCursor sqlCursorCountRowsetAfterRemove;
			int nNbRowsetAfterRemove = 0;

			// Open an sql command to get the count.
			//
			sqlGetCountCommand = m_app.DataConnection.SqlCommands.Open(m_app.GetAtomText("GetCountRowsetAfterRemove", AtomType.SQLCOMMAND));
			// The command text comes from an SQL atom, and all five key values are bound by
			// parameter name before it runs.
			try
			{
				sqlGetCountCommand.SetParameterValue("APPSYSTNAME", strSystemName);
				sqlGetCountCommand.SetParameterValue("SECTFULLPATH", strSectionName);
				sqlGetCountCommand.SetParameterValue("MODNAME", strModName);		
				sqlGetCountCommand.SetParameterValue("CARDNAME", strRowsetTreeName);
				sqlGetCountCommand.SetParameterValue("GRPNAME", strRowsetName);
				sqlGetCountCommand.Execute(out sqlCursorCountRowsetAfterRemove);
				// A null cursor leaves the count at 0, which the caller treats as the last rowset,
				// so it prompts to delete the card.
				if(sqlCursorCountRowsetAfterRemove != null)
				{
					using(sqlCursorCountRowsetAfterRemove)
					{
						// Only the first column of the first fetched row is used, converted to an
						// int with SCUtil.ConvertToInt.
						sqlCursorCountRowsetAfterRemove.Fetch();
						nNbRowsetAfterRemove = SCUtil.ConvertToInt(sqlCursorCountRowsetAfterRemove.GetColumnValue(0));
					}
				}
			}
			finally
			{
				// The command is disposed even when binding, executing or fetching throws.
				if (sqlGetCountCommand != null)
					sqlGetCountCommand.Dispose();
			}
			return nNbRowsetAfterRemove;
		}

		/// <summary>
		/// For rowset without subrowset, ask for confirmation.
		/// If affirmative, delete rowset tree and rowset (CARD, CARDGRP)
		/// </summary>
		/// <param name="rs"></param>
		private bool CheckRowsetTreeIntegrity(Rowset rs)
		{
			RowsetTreeDef rstdCard;
			RowsetTree rtRowsetTree;

			// The five key values come from the current line of rs, so the caller must select that
			// line before calling.
			FieldDef fldDefAppSystName = rs.RowsetDef.FieldDefs["APPSYSTNAME"];
			FieldDef fldDefSectFullPath = rs.RowsetDef.FieldDefs["SECTFULLPATH"];
			FieldDef fldDefModName = rs.RowsetDef.FieldDefs["MODNAME"];
			FieldDef fldDefRowsetTreeName = rs.RowsetDef.FieldDefs["CARDNAME"];
			FieldDef fldDefRowsetName = rs.RowsetDef.FieldDefs["GRPNAME"];
			
			// Additional check: count remaining rowset after we're gonna delete the rowset....
			int nRowsetLeft = GetCountRowsetAfterRemove(fldDefAppSystName.Value, fldDefSectFullPath.Value, fldDefModName.Value, fldDefRowsetTreeName.Value, fldDefRowsetName.Value);
			// For example, a count of 0 means the rowset being removed is its card's last, so
			// after OK the card goes too. A count of 1 or more returns true with no prompt and no
			// deletion.
			if (nRowsetLeft==0)
			{
				// WARNING: your're gonna delete the last rowset for
				if (MessageBox.Show(String.Format(
										m_bFormEditor ? m_app.GetAtomText("msgAskToConfirmDeleteFormAndCard", AtomType.Message) : HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText("msgAskToConfirmDeleteGroupAndCard", AtomType.Message), frmMain.UseOldHierarchy),
										fldDefRowsetTreeName.Value),
										m_app.GetAtomText("msgAskTitleWarningGrp", AtomType.Message),
									MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
					== DialogResult.OK)
				{
					// Retrieve RowsetTree definitions
					rstdCard = m_app.RowsetTreeDefs["CARD"];
					// Throws only after the user has confirmed, and at that point nothing has been
					// changed yet.
					if (rstdCard == null)
						throw new ApplicationException("RowsetDef Integrity : RowsetTreeDef doesn't exist in repository !");

					// do the update
					using(rtRowsetTree = rstdCard.RowsetTrees.Create())
					{
						rstdCard.BuildSqlCommand(true);

						// The new CARD tree's root is filtered on system, section, module and card
						// name bound from DELMODCARDGRP. It is read, its line is deleted and the
						// change is written at once, ahead of the caller's own update.
						Rowset rsChild = rtRowsetTree.RootRowset;
						RowsetTreeDefNode rsdNode = rs.Node;
						string strWhere = "WHERE APPSYSTNAME=:DELMODCARDGRP.APPSYSTNAME AND \r\n                                                 SECTFULLPATH=:DELMODCARDGRP.SECTFULLPATH AND \r\n                                                 MODNAME=:DELMODCARDGRP.MODNAME AND \r\n                                                 CARDNAME=:DELMODCARDGRP.CARDNAME";
						rsChild.Node.SetSelectSqlWhere(strWhere);

						if (rtRowsetTree.ReadFromDb() != 0)
							throw new ApplicationException("RowsetDef Integrity : Cannot read rowset tree for integrity !");

						rsChild.DeleteLine();
							
						if (rtRowsetTree.UpdateToDb() != 0)
							throw new ApplicationException("RowsetDef Integrity : Cannot delete rowset tree for rowset integrity !");
					}
				}
				else
				{
					// Cancel returns false, and the caller takes that as an error, which ends its
					// loop and skips its write.
					return false;
				}
			}
			
			return true;
		}
		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			pnlTop.SuspendLayout();
			pnlBottom.SuspendLayout();
			SuspendLayout();
			butCancel.Name = "butCancel";
			pnlTop.Name = "pnlTop";
			lblIntegMessage.Name = "lblIntegMessage";
			pnlMain.Name = "pnlMain";
			pnlBottom.Name = "pnlBottom";
			btnOK.Name = "btnOK";
			btnOK.Click += new EventHandler(OnbtnOKClick);
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			ClientSize = new System.Drawing.Size(482, 240);
			Name = "frmIntegrityRowset";
			pnlTop.ResumeLayout(false);
			pnlBottom.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		#region Event handlers

		private void OnbtnOKClick(object sender, EventArgs e)
		{
			RowsetTree rsTDelModCardGrp;
			Rowset rsCurr, rsCardGrpChd;
			RowsetTreeDefNode rsdgNode;
			string strWhere;
			bool bError = false;

			// Retrieve RowsetTree definitions
			RowsetTreeDef rstdDelModCardGrp = m_app.RowsetTreeDefs["DELMODCARDGRP"];
			if (rstdDelModCardGrp == null)
				throw new ApplicationException("RowsetDef Integrity : RowsetTreeDef doesn't exist in repository !");

			// do the update
			using(rsTDelModCardGrp = rstdDelModCardGrp.RowsetTrees.Create())
			{
				rsCurr = rsTDelModCardGrp.RootRowset;
				rsdgNode = rsCurr.Node;
				rstdDelModCardGrp.BuildSqlCommand(true);
			
				//Setting modgrp/grpmodgrp
				strWhere = String.Format("WHERE APPSYSTNAME=:{0}.APPSYSTNAME AND GRPNAME=:{0}.GRPNAME", m_bFormEditor ? "MODGRP" : "GRPMODGRP");								
				rsdgNode.SetSelectSqlWhere(strWhere);

				//Setting cardgrp
				rsdgNode.Nodes["DELMODCARDGRPCHD"].SetSelectSqlWhere("WHERE APPSYSTNAME=:DELMODCARDGRP.APPSYSTNAME AND \r\n                                                                         SECTFULLPATH=:DELMODCARDGRP.SECTFULLPATH AND \r\n                                                                         MODNAME=:DELMODCARDGRP.MODNAME AND\r\n                                                                         FATHERCARDGRPID=:DELMODCARDGRP.CARDGRPID AND\r\n                                                                         CARDNAME=:DELMODCARDGRP.CARDNAME");

				if (rsTDelModCardGrp.ReadFromDb() != 0)
					throw new ApplicationException("RowsetDef Integrity : Cannot read integrity !");
				
				// The loop ends at the first line that fails and leaves the lines after it
				// unchecked.
				for (int nLine=0; nLine<rsCurr.LineCount && !bError; nLine++)
				{
					// Selecting the line makes it current, so the child rowset and the CARDNAME
					// and key values read below belong to it.
					rsCurr.SelectLine(nLine, true, false);

					// 1. Check if there's still rowset -> if yes, not allowed to delete integrity ...
					rsCardGrpChd = rsCurr.ChildRowsets["DELMODCARDGRPCHD"];
			
					// A line whose card group still has children may not be removed, so the
					// message names its card and the run stops.
					if (rsCardGrpChd.LineCount != 0)
					{
						MessageBox.Show(String.Format(
											m_bFormEditor ? m_app.GetAtomText("msgUnableToDeleteFormIntegrity", AtomType.ErrorMessage) : HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText("msgUnableToDeleteGroupIntegrity", AtomType.ErrorMessage), frmMain.UseOldHierarchy),
											rsCurr.RowsetDef.FieldDefs["CARDNAME"].Value),
											m_app.GetAtomText("msgAskTitleErrorGrp", AtomType.Message),
										MessageBoxButtons.OK, MessageBoxIcon.Stop);
						bError = true;
					}
					else
					{						
						//2. remove rowset and rowset tree ...
						if (CheckRowsetTreeIntegrity(rsCurr))
							rsCurr.DeleteLine();
						else
							bError = true;
					}
				}
				
				//if no error during check, update the database
				if (!bError && rsTDelModCardGrp.UpdateToDb() != 0)
					throw new ApplicationException("RowsetDef Integrity : Cannot write integrity !");

				// Cancel means nothing from DELMODCARDGRP was written. Card deletions already made
				// by CheckRowsetTreeIntegrity for earlier lines remain in the database.
				DialogResult = bError ? DialogResult.Cancel : DialogResult.OK;
			}

			// The form closes whatever the outcome, and only an exception thrown above prevents
			// this.
			Close();
		}
		#endregion

	}
}
