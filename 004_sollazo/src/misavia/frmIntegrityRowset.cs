/*
 * Deletes group or form lines from the rowset tree DELMODCARDGRP when OK is clicked. It reads the
 * lines matching the system and group name, each with its child lines in DELMODCARDGRPCHD. A line
 * with child lines is refused with an error message. Otherwise CheckRowsetTreeIntegrity counts
 * what would remain through an SQL atom, and on a count of zero asks whether to delete the whole
 * card through the CARD tree. The flag m_bCardDeleted is reset at the start of OnbtnOKClick and
 * set by CheckRowsetTreeIntegrity, and it decides whether the DELMODCARDGRP tree is written even
 * after a refusal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
using sdprotec2;
using SiaWin;
using SiaWin.Style;
using SiaWin.Themes.Win2K3;
using SiaWin.Func;
using SiaWin.Commun;
using SiaWin.DataGridViewControl;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.TreeGX;
using System.Xml.Xsl;
using System.Xml.XPath;
using Microsoft.Win32;


namespace misavia
{
  /// <summary>
  /// Description résumée de IntegrityForm.
  /// </summary>
  public class frmIntegrityRowset : frmIntegrity
  {
        /// <summary>
        /// Chooses the form-editor wording and the MODGRP binding instead of the group wording and
        /// GRPMODGRP, both in the where clause and in the messages.
        /// </summary>
        private bool m_bFormEditor;
        /// <summary>
        /// Set once a card has been written away in CheckRowsetTreeIntegrity, so OnbtnOKClick still
        /// writes its own tree when a later line stops the loop.
        /// </summary>
        private bool m_bCardDeleted;
        public frmIntegrityRowset()
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();
        }
        public frmIntegrityRowset(DalteRia.Application app, bool bFormEditor) : base(app)
        {
            m_bFormEditor = bFormEditor;
                        //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();

        }


        /// <summary>
        /// Runs the SQL text kept under the atom GetCountRowsetAfterRemove with the five key values
        /// and returns the first column of its first row. It returns 0 when no cursor comes back;
        /// for example, a result of 3 means the card is left alone.
        /// </summary>
        public int GetCountRowsetAfterRemove(string strSystemName, string strSectionName, string strModName, string strRowsetTreeName, string strRowsetName)
        {
            SqlCommand sqlComm = null;
            SqlCursor cursor;
            int count = 0;

            // The command is disposed in the finally block, so an exception while binding or
            // executing does not leave it open.
            sqlComm = m_app.DataConnection.SqlCommands.Open( m_app.GetAtomText("GetCountRowsetAfterRemove", AtomType.sql));
            try
            {
                sqlComm.SetParameterValue("APPSYSTNAME", strSystemName);
                sqlComm.SetParameterValue("SECTFULLPATH", strSectionName);
                sqlComm.SetParameterValue("MODNAME", strModName);
                sqlComm.SetParameterValue("CARDNAME", strRowsetTreeName);
                sqlComm.SetParameterValue("GRPNAME", strRowsetName);

                sqlComm.Execute(out cursor);

                if (cursor != null)
                {
                    using (cursor)
                    {
                        // Only the first row is read; the query is expected to return a single
                        // count.
                        cursor.Next();
                        count = SCUtil.ConvertToInt(cursor.GetColumnValue(0));
                    }
                }
            }
            finally
            {
                if(sqlComm != null)
                    sqlComm.Dispose();
            }
            return count;
        }

        /// <summary>
        /// Returns false only when the user cancels the prompt; a nonzero count, or a confirmed
        /// card deletion, returns true.
        /// </summary>
        private bool CheckRowsetTreeIntegrity(DalteRia.Rowset rs)
        {
            DalteRia.RowsetTreeDef rowsetTreeDef;
			DalteRia.RowsetTree tree;
            DalteRia.Rowset rootRowset;
            DalteRia.RowsetTreeDefNode rootRowsetTreeDefNode;
            DalteRia.FieldDef sysName, sectName, macName, cardName, grpName;
            string sSql;
            int countRsetAfterRemove;
            bool bRet = true;

            // These field values belong to the line selected by the caller just before this call.
            sysName = rs.RowsetDef.FieldDefs["APPSYSTNAME"];
            sectName = rs.RowsetDef.FieldDefs["SECTFULLPATH"];
            macName = rs.RowsetDef.FieldDefs["MODNAME"];
            cardName = rs.RowsetDef.FieldDefs["CARDNAME"];
            grpName = rs.RowsetDef.FieldDefs["GRPNAME"];

            countRsetAfterRemove = GetCountRowsetAfterRemove(sysName.Value, sectName.Value, macName.Value, cardName.Value, grpName.Value);

            // A count of zero leads to the prompt to delete the card as well; any other count
            // skips the prompt and returns true.
            if(countRsetAfterRemove == 0)
            {
                // The {0} placeholder receives the card name; in group mode the message tags are
                // first replaced through HierarchyTranslator according to frmMain.UseOldHierarchy.
                if(MessageBox.Show(String.Format(m_bFormEditor?m_app.GetAtomText("msgAskToConfirmDeleteFormAndCard", AtomType.txt):
                    HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText("msgAskToConfirmDeleteGroupAndCard", AtomType.txt), frmMain.UseOldHierarchy),
                    cardName.Value), m_app.GetAtomText("msgAskTitleWarningGrp", AtomType.txt), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // The card is deleted in a separate CARD tree, which is read and written here
                    // before the caller writes its own tree.
                    rowsetTreeDef = m_app.RowsetTreeDefs["CARD"];
                    
                    if(rowsetTreeDef == null)
                    {
                        throw new System.ApplicationException("RowsetDef Integrity : RowsetTreeDef doesn't exist in repository !");
                    }

					using (tree = rowsetTreeDef.RowsetTrees.Add())
					{
						rowsetTreeDef.BuildSqlCommand(true);

						// Get the root rowset
						rootRowset = tree.RootRowset;
						rootRowsetTreeDefNode = rs.RowsetTreeDefNode;
						
						// The parameters bind to the DELMODCARDGRP line being processed, so the
						// read returns the card with the same system, section, module and card
						// name.
						sSql = "WHERE APPSYSTNAME=:DELMODCARDGRP.APPSYSTNAME " +
							"AND SECTFULLPATH=:DELMODCARDGRP.SECTFULLPATH " + 
							"AND MODNAME=:DELMODCARDGRP.MODNAME " + 
							"AND CARDNAME=:DELMODCARDGRP.CARDNAME";

						rootRowset.RowsetTreeDefNode.SetSelectSqlWhere(sSql);

						// A nonzero return code from the read or the write is turned into an
						// exception, which leaves the caller's loop and form unfinished.
						if (tree.ReadFromDb() != 0)
						{
							throw new System.ApplicationException("RowsetDef Integrity : Cannot read rowset tree for integrity !");
						}
						rootRowset.DeleteLine();

						// Write to db
						if (tree.UpdateToDb() != 0)
						{
							throw new System.ApplicationException("RowsetDef Integrity : Cannot delete rowset tree for rowset integrity !");
						}
						// Set only after the card delete has been written successfully.
						m_bCardDeleted = true;
					}
              	}
                else
                    bRet = false;
            }
            return bRet;
        }

        private void OnbtnOKClick(object sender, System.EventArgs e)
        {
            DalteRia.RowsetTree tree;
            DalteRia.Rowset rootRowset, rowset;
            DalteRia.RowsetTreeDef rowsetTreeDef;
            DalteRia.RowsetTreeDefNode rootRowsetTreeDefNode;
            int iRset;
            string sSql;
            bool bError = false;
            // Reset here so that a card deleted during an earlier click does not force a write
            // this time.
            m_bCardDeleted = false;

            rowsetTreeDef = m_app.RowsetTreeDefs["DELMODCARDGRP"];
            if (rowsetTreeDef == null)
            {
                throw new System.ApplicationException("RowsetDef Integrity : RowsetTreeDef doesn't exist in repository !");
            }
            using(tree = rowsetTreeDef.RowsetTrees.Add())
            {
                rootRowset = tree.RootRowset;
                rootRowsetTreeDefNode = rootRowset.RowsetTreeDefNode;
                rowsetTreeDef.BuildSqlCommand(true);

                // With m_bFormEditor true this gives "WHERE APPSYSTNAME=:MODGRP.APPSYSTNAME AND
                // GRPNAME=:MODGRP.GRPNAME"; otherwise GRPMODGRP takes its place.
                sSql = String.Format("WHERE APPSYSTNAME=:{0}.APPSYSTNAME " +
                        "AND GRPNAME=:{0}.GRPNAME", m_bFormEditor?"MODGRP":"GRPMODGRP");

                // Set where clause in select query
                rootRowsetTreeDefNode.SetSelectSqlWhere(sSql);
                // Children are lines of the same card whose FATHERCARDGRPID equals the parent
                // line's CARDGRPID, meaning elements still attached to that group.
                rootRowsetTreeDefNode.Nodes["DELMODCARDGRPCHD"].SetSelectSqlWhere("WHERE APPSYSTNAME=:DELMODCARDGRP.APPSYSTNAME " + 
                    "AND SECTFULLPATH=:DELMODCARDGRP.SECTFULLPATH " + 
                    "AND MODNAME=:DELMODCARDGRP.MODNAME " +
                    "AND FATHERCARDGRPID=:DELMODCARDGRP.CARDGRPID " +
                    "AND CARDNAME=:DELMODCARDGRP.CARDNAME");


                // Both where clauses must be set before the read, because a single ReadFromDb
                // fills the root rowset and its child rowsets.
                if (tree.ReadFromDb() != 0)
                {
                    throw new System.ApplicationException("RowsetDef Integrity : Cannot read integrity !");
                }

                // The loop stops at the first line that is blocked or refused. Lines already
                // marked before it are not written, unless a card has already been deleted.
                for (iRset = 0; iRset < rootRowset.LineCount && !bError; iRset++)
                {
                    // Selecting the line makes the child rowset and the CARDNAME value read below
                    // belong to this line.
                    rootRowset.SelectLine(iRset, true, false);
                    rowset = rootRowset.ChildRowsets["DELMODCARDGRPCHD"];
                    // Impossible to delete group if it is used by cards
                    if (rowset.LineCount != 0)
                    {
                        MessageBox.Show(String.Format(m_bFormEditor?m_app.GetAtomText("msgUnableToDeleteFormIntegrity", AtomType.message):
                            HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText("msgUnableToDeleteGroupIntegrity", AtomType.message), frmMain.UseOldHierarchy),
                            rootRowset.RowsetDef.FieldDefs["CARDNAME"].Value), m_app.GetAtomText("msgAskTitleErrorGrp", AtomType.txt), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bError = true;
                    }
                    else if(CheckRowsetTreeIntegrity(rootRowset))
                    {
                        // Only marks the line; nothing reaches the database until UpdateToDb
                        // below.
                        rootRowset.DeleteLine();
                    }
                    else
                    {
                        bError = true;
                    }
                }
                // With bError false the loop has handled every line; with m_bCardDeleted true a
                // card has already been removed in the CARD tree, so the lines marked so far are
                // written as well.
                if(!bError || m_bCardDeleted)
                {
			        // Write to db
			        if (tree.UpdateToDb() != 0)
			        {
				        throw new System.ApplicationException("RowsetDef Integrity : Cannot write integrity !");
			        }
                }

                // Cancel tells the caller that a line was blocked or refused, so the group stays.
                this.DialogResult = bError?DialogResult.Cancel:DialogResult.OK;
            }
            // The form closes in every case that gets this far, including a refusal.
            this.Close();
        }


        #region Code généré par le Concepteur Windows Forms
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne pas modifier
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // butCancel
            // 
            this.butCancel.Name = "butCancel";
            // 
            // pnlTop
            // 
            this.pnlTop.Name = "pnlTop";
            // 
            // lblIntegMessage
            // 
            this.lblIntegMessage.Name = "lblIntegMessage";
            // 
            // pnlMain
            // 
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.OnbtnOKClick);
            // 
            // frmIntegrityRowset
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(482, 240);
            this.Name = "frmIntegrityRowset";
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
    }
    #endregion
  }
}
