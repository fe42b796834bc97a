using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalteRia;
using sdprotec2;
using SiaWin;
using SiaWin.Style;
using SiaWin.Commun;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.TreeGX;
using misavia;
using SiaWin.Func;

namespace misavia
{
  /// <summary>
  /// Description résumée de IntegrityForm.
  /// </summary>
  public class frmIntegrityField : frmIntegrity
  {
        public frmIntegrityField()
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();
        }
        public frmIntegrityField(DalteRia.Application app) : base(app)
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();
        }

                void OnbtnOKClick(object sender, System.EventArgs e)
                {

					DalteRia.RowsetTree tree;
					DalteRia.Rowset rootRowset;
					DalteRia.RowsetTreeDef rowsetTreeDef;
					DalteRia.RowsetTreeDefNode rootRowsetTreeDefNode;
					int iRset;
					string sSql;

					// The FLDELAPPQUEST tree holds the records that depend on the questionnaire
					// being deleted. A missing definition is a repository error, so the dialog
					// throws here instead of closing as if it had succeeded.
					rowsetTreeDef = m_app.RowsetTreeDefs["FLDELAPPQUEST"];
					if (rowsetTreeDef == null)
					{
						throw new System.ApplicationException("FieldDef Integrity : RowsetTreeDef doesn't exist in repository !");
					}

					using(tree = rowsetTreeDef.RowsetTrees.Add())
					{
						rowsetTreeDef.BuildSqlCommand(true);

						// Get the root rowset
						rootRowset = tree.RootRowset;
						rootRowsetTreeDefNode = rootRowset.RowsetTreeDefNode;

						// The :SYSTQUEST parameters limit the read to rows with the same system
						// name and questionnaire name.
						sSql = "WHERE APPSYSTNAME=:SYSTQUEST.APPSYSTNAME " + 
							"AND QUNAME=:SYSTQUEST.QUNAME";
						// Set where clause in select query
						rootRowsetTreeDefNode.SetSelectSqlWhere(sSql);

						// Any nonzero result is a failure. It throws before any line is marked, so
						// nothing is deleted.
						if (tree.ReadFromDb() != 0)
						{
							throw new System.ApplicationException("FieldDef Integrity : Cannot read integrity !");
						}

						// For each macro that use the deleted query
						for (iRset = 0; iRset < rootRowset.LineCount; iRset++)
						{
							rootRowset.SelectLine(iRset, false, false);
							rootRowset.DeleteLine();
						}

						// Write to db
						if (tree.UpdateToDb() != 0)
						{
							throw new System.ApplicationException("FieldDef Integrity : Cannot write integrity !");
						}
					}
                    
					this.DialogResult = DialogResult.OK;
	                this.Close();
                }

      private void frmIntegrityField_Shown(object sender, System.EventArgs e)
      {
        // More than one match shows the error and closes the dialog. The OK handler never runs, so
        // nothing is deleted.
        if (IntegrityFoundCount > 1)
				{
					System.Windows.Forms.MessageBox.Show(m_app.GetAtomText("errFieldAttachedMacro", AtomType.message), 
						m_app.GetAtomText( "txtPrgTitle" , AtomType.txt) , System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);

					this.Close();
				}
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
            this.btnOK.Click += new System.EventHandler(this.OnbtnOKClick);
            //
            // frmIntegrityField
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(482, 240);
            this.Name = "frmIntegrityField";
            this.Shown += new System.EventHandler(this.frmIntegrityField_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
  }
}
