/*
 * Adds two delete options to the integrity dialog, and pressing OK applies the chosen removals to
 * the database before the dialog closes with OK. When the field-detach box is checked, every row
 * read by the table-link report has its table name cleared and its state combined with 80, and the
 * rows are written back. When the link box is checked, which is its designer default, a stored SQL
 * statement then runs. A non-zero return from the read, the update or the execute throws, so the
 * dialog stays open.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Framework;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window;

using misavia.Internal;

#endregion

namespace misavia
{
	public class frmIntegrityTable : frmIntegrity
	{
		#region Member variables

		private Panel						pnlOptions;
		private CheckBox					cbDeleteTableLink;
		private CheckBox					cbDeleteAssociationFieldTable;
		private GroupBox					grpTableDeleteOptions;
		#endregion

		#region Constructor(s)/Destructor

		public frmIntegrityTable()
		{
			this.InitializeComponent();
			this.InitDisplay();
		}
		
		public frmIntegrityTable( DalteRia.Application app ):base( app )
		{
			this.InitializeComponent();
			this.InitDisplay();
		}

		#endregion

		#region Method(s)

		protected override void InitDisplay()
		{
			// When no application is available, the controls keep their designer texts instead of
			// the application's texts.
			if( this.m_app != null )
				SCUtil.SetControlText( this.m_app,cbDeleteTableLink,cbDeleteAssociationFieldTable,grpTableDeleteOptions );
			base.InitDisplay ();
		}

		#region Event Handlers

		private void OnbtnOKClick(object sender, System.EventArgs e)
		{
			this.RemoveAllTableLinkFromRowset();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	
		private void RemoveTableName()
		{
			if( m_app.DataConnection.Execute( m_app.GetAtomText( "RemoveTableNameFromGroup",AtomType.SQLStatement ) ) != 0 )
				throw new ApplicationException( "Table Integrity : Unable to remove table from existing rowset!" );
		}

		private void RemoveAllTableLinkFromRowset()
		{
			if( this.cbDeleteAssociationFieldTable.Checked )
			{
				using( RepRmvTblFldFromGrp tblItems = RepRmvTblFldFromGrp.Create( this.m_app ) )
				{
					RCRmvTblFldFromGrp rs = tblItems.rsRmvTblFldFromGrp ;
					if( tblItems.ReadFromDb() != 0 )
						throw new ApplicationException( "Table Integrity : Cannot read Table links for integrity !" );

					for( int i=0;i<rs.LineCount;i++ )
					{
						rs.SelectLine( i,false,false );
						rs.fldTABLENAME.Value = string.Empty;
						// A null state becomes 80, and any other state is ORed with 80: a state of
						// 3 becomes 83, and a state that already has those bits stays unchanged.
						rs.fldQUSTATE.ValueAsInt = rs.fldQUSTATE.IsNull() ? 80 : rs.fldQUSTATE.ValueAsInt | 80; 
					}
		
					if( tblItems.UpdateToDb() != 0 )
						throw new ApplicationException( "Table Integrity : Cannot remove links table for integrity !" );
				}
			}
			
			// This runs after the field rows are written back, so when both boxes are checked the
			// fields are detached before the table link is removed.
			if( this.cbDeleteTableLink.Checked )
				RemoveTableName();
		}

		#endregion

		#endregion
		
		#region Windows Form Designer generated code
		
		private void InitializeComponent()
		{
			this.pnlOptions = new System.Windows.Forms.Panel();
			this.grpTableDeleteOptions = new System.Windows.Forms.GroupBox();
			this.cbDeleteAssociationFieldTable = new System.Windows.Forms.CheckBox();
			this.cbDeleteTableLink = new System.Windows.Forms.CheckBox();
			this.pnlTop.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			this.pnlOptions.SuspendLayout();
			this.grpTableDeleteOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.pnlOptions);
			this.pnlTop.Size = new System.Drawing.Size(482, 112);
			this.pnlTop.Controls.SetChildIndex(this.lblIntegMessage, 0);
			this.pnlTop.Controls.SetChildIndex(this.pnlOptions, 0);
			// 
			// pnlMain
			// 
			this.pnlMain.Location = new System.Drawing.Point(0, 112);
			this.pnlMain.Size = new System.Drawing.Size(482, 186);
			// 
			// pnlBottom
			// 
			this.pnlBottom.Location = new System.Drawing.Point(0, 298);
			// 
			// btnOK
			// 
			this.btnOK.Click += new System.EventHandler(this.OnbtnOKClick);
			// 
			// pnlOptions
			// 
			this.pnlOptions.Controls.Add(this.grpTableDeleteOptions);
			this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlOptions.Location = new System.Drawing.Point(0, 40);
			this.pnlOptions.Name = "pnlOptions";
			this.pnlOptions.Size = new System.Drawing.Size(482, 72);
			this.pnlOptions.TabIndex = 12;
			// 
			// grpTableDeleteOptions
			// 
			this.grpTableDeleteOptions.Controls.Add(this.cbDeleteAssociationFieldTable);
			this.grpTableDeleteOptions.Controls.Add(this.cbDeleteTableLink);
			this.grpTableDeleteOptions.Location = new System.Drawing.Point(5, 0);
			this.grpTableDeleteOptions.Name = "grpTableDeleteOptions";
			this.grpTableDeleteOptions.Size = new System.Drawing.Size(473, 66);
			this.grpTableDeleteOptions.TabIndex = 3;
			this.grpTableDeleteOptions.TabStop = false;
			this.grpTableDeleteOptions.Text = "Options d\'effacement";
			// 
			// cbDeleteAssociationFieldTable
			// 
			this.cbDeleteAssociationFieldTable.AutoSize = true;
			this.cbDeleteAssociationFieldTable.Location = new System.Drawing.Point(8, 43);
			this.cbDeleteAssociationFieldTable.Name = "cbDeleteAssociationFieldTable";
			this.cbDeleteAssociationFieldTable.Size = new System.Drawing.Size(239, 17);
			this.cbDeleteAssociationFieldTable.TabIndex = 1;
			this.cbDeleteAssociationFieldTable.Text = "Détacher les champs de la table des groupes";
			this.cbDeleteAssociationFieldTable.UseVisualStyleBackColor = true;
			// 
			// cbDeleteTableLink
			// 
			this.cbDeleteTableLink.AutoSize = true;
			this.cbDeleteTableLink.Checked = true;
			this.cbDeleteTableLink.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbDeleteTableLink.Location = new System.Drawing.Point(8, 20);
			this.cbDeleteTableLink.Name = "cbDeleteTableLink";
			this.cbDeleteTableLink.Size = new System.Drawing.Size(206, 17);
			this.cbDeleteTableLink.TabIndex = 0;
			this.cbDeleteTableLink.Text = "Effacer le lien de la table sur le groupe";
			this.cbDeleteTableLink.UseVisualStyleBackColor = true;
			// 
			// frmIntegrityTable
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(482, 336);
			this.Name = "frmIntegrityTable";
			this.pnlTop.ResumeLayout(false);
			this.pnlBottom.ResumeLayout(false);
			this.pnlOptions.ResumeLayout(false);
			this.grpTableDeleteOptions.ResumeLayout(false);
			this.grpTableDeleteOptions.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
