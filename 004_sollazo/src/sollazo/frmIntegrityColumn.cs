/*
 * Runs the follow-up work when the dialog's OK button is pressed for a column, with the user
 * choosing between clearing COLNAME on matching field rows or deleting those rows. OnbtnOKClick
 * first calls ManageTableIntegrity, which loads the table rows matched by WhereClause and, for
 * each, asks whether to delete a table, index or foreign key whose column count is exactly 1. Any
 * refusal stops the loop and skips the write, and only after that step succeeds does
 * MangageFieldIntegrity load the same selection through another definition and clear or delete the
 * fields. Every step creates a RowsetTree from a named definition, sets the root select filter,
 * reads, edits lines and writes back, throwing ApplicationException on a missing definition or a
 * nonzero read or write result.
 */
using DalteRia;
using System;
using System.Windows.Forms;

namespace sollazo
{
	public partial class frmIntegrityColumn : frmIntegrity
	{
        /// <summary>
        /// Chooses which count query GetColumnCountFromType opens and which extra parameter it
        /// binds.
        /// </summary>
        enum TypeE
        {
            Table,
            Index,
            ForeignKey
        }

		/// <summary>
		/// Filter supplied by the caller; null means WhereClause falls back to the default filter.
		/// </summary>
		private string m_strWhereClause;
        private System.Windows.Forms.GroupBox grpOptions;
		private System.Windows.Forms.RadioButton rdDeleteFld;
		private System.Windows.Forms.Panel pnlOptions;
		private System.Windows.Forms.RadioButton rdNullifyCol;

		public frmIntegrityColumn() : this(null)
		{
		}

		public frmIntegrityColumn(DalteRia.Application app) : this( app, null )
		{
		}

		/// <summary>
		/// InitDisplay runs before the filter is stored, which works because InitDisplay does not
		/// read it.
		/// </summary>
		public frmIntegrityColumn(DalteRia.Application app, string strWhereClause) : base(app)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitDisplay();

			m_strWhereClause = strWhereClause;
		}
		#region Properties
		/// <summary>
		/// Both ManageTableIntegrity and MangageFieldIntegrity set this as their root filter, so
		/// the table checks and the field changes act on the same selection.
		/// </summary>
		protected string WhereClause
		{
			get
			{
				string strValue ;
				if( m_strWhereClause != null )
				{
					strValue = m_strWhereClause;
				}
				else
				{
					// Default filter whose values are bind references to SYSTCOL fields rather
					// than literals.
					strValue = "WHERE APPSYSTNAME=:SYSTCOL.APPSYSTNAME AND COLNAME=:SYSTCOL.COLNAME";
				}
				return strValue;
			}
		}
		#endregion
		#region Methods

		protected override void InitDisplay()
		{
			// The parameterless constructor passes a null application, so localized control text
			// is only applied when one exists.
			if( m_app != null )
			{
				SCUtil.SetControlText(m_app, rdNullifyCol, rdDeleteFld, grpOptions);
			}
			base.InitDisplay ();
		}

		private void NullifyOrDeleteField(DalteRia.Rowset rs, bool bDelete)
		{
			// The FieldDef is looked up once; its Value is set after SelectLine, so each
			// assignment applies to line i.
			FieldDef fld = rs.RowsetDef.FieldDefs["COLNAME"] ;
			for( int i = 0 ; i < rs.LineCount ; i ++ )
			{
				rs.SelectLine ( i, false, false );
				if( bDelete )
				{
					rs.DeleteLine () ;
				}
				else
				{
					fld.Value = ""; 
				}
			}
		}

		/// <summary>
		/// Valid integrity of table's fields
		/// </summary>
		private void MangageFieldIntegrity()
		{			
			// Field-side step, run only after ManageTableIntegrity has returned true.
			RowsetTreeDef def = m_app.RowsetTreeDefs["DELFIELDFROMCOL"];
			if( def == null )
			{
				throw new System.ApplicationException ( "Column Integrity : RowsetTreeDef doesn't exist in repository !" );
			}

			using ( RowsetTree rst = def.RowsetTrees.Create() )
			{
				// The command is built before the root filter is set, and the filter is set before
				// ReadFromDb so the read uses it.
				def.BuildSqlCommand( true );
				Rowset rsRoot = rst.RootRowset ;
				RowsetTreeDefNode node = rsRoot.Node;
				node.SetSelectSqlWhere ( WhereClause );
				// A nonzero return from ReadFromDb or UpdateToDb is treated as failure and turned
				// into an exception.
				if( rst.ReadFromDb () != 0 )
				{
					throw new System.ApplicationException ( "Column Integrity : Cannot read integrity !" );
				}

				// Nullify or delete field table
				NullifyOrDeleteField( rsRoot, this.rdDeleteFld.Checked ) ;

				if( rst.UpdateToDb () != 0 )
				{
					throw new System.ApplicationException ( "Column Integrity : Cannot write integrity !" );
				}
			}
		}

		/// <summary>
		/// Get count of columns for integrity of field
		/// </summary>
		/// <param name="eType">Type de table : index, fk, interne : default</param>
		private int GetColumnCountFromType(string strSystemName, string strSectionName, string strTableName, string strIndexName, string strForeignKeyName, TypeE eType)
		{
			// Stays null only on the default branch, which throws, so using(sqlCmd) always
			// receives an opened command.
			SqlCommand sqlCmd = null ;
			SqlCursor cursor ;
			int nCol = 0 ;

			switch( eType )
			{
				// The table query binds only the three shared parameters set after the switch;
				// index and foreign key queries each add their own name.
				case TypeE.Table :
					sqlCmd = m_app.DataConnection.SqlCommands.Open ( m_app.GetAtomText ( "GET_COUNT_COLUMNS_FROM_TABLE", AtomType.SQLCOMMAND ) ) ;
					break ;
				case TypeE.Index :
					sqlCmd = m_app.DataConnection.SqlCommands.Open ( m_app.GetAtomText ( "GET_COUNT_COLUMNS_FROM_INDEX", AtomType.SQLCOMMAND ) ) ;
					sqlCmd.SetParameterValue ( "INDEXNAME", strIndexName )  ;
					break ;
				case TypeE.ForeignKey :
					sqlCmd = m_app.DataConnection.SqlCommands.Open ( m_app.GetAtomText ( "GET_COUNT_COLUMNS_FROM_FOREIGNKEY", AtomType.SQLCOMMAND ) ) ;
					sqlCmd.SetParameterValue ( "FKNAME", strForeignKeyName )  ;
					break ;
				default :
					throw new System.ApplicationException ( "Column Integrity : Invalid Table Type !" );
			}
			// Disposes the command after execution, whether or not a cursor came back.
			using( sqlCmd )
			{
				sqlCmd.SetParameterValue ( "APPSYSTNAME", strSystemName )  ;
				sqlCmd.SetParameterValue ( "SECTFULLPATH", strSectionName )  ;
				sqlCmd.SetParameterValue ( "TABLENAME", strTableName )  ;

				// Execute request
				sqlCmd.Execute( out cursor ) ;
				// With no cursor the method returns 0, which callers read as "not the last column"
				// and so delete nothing.
				if( cursor != null )
				{
					using( cursor )
					{
						cursor.Fetch ();
						// The count is taken from column 0 of the first fetched row.
						nCol = SCUtil.ConvertToInt( cursor.GetColumnValue ( 0 ) );
					}
				}
			}
			return nCol ;
		}

		/// <summary>
		/// Delete foreignkey
		/// </summary>
		private void DeleteForeignKey( )
		{
			RowsetTreeDef def = m_app.RowsetTreeDefs[ "DELFK" ];
			if( def == null )
			{
				throw new System.ApplicationException ( "Column Integrity : RowsetTreeDef for ForeignKey Delete doesn't exist in repository !" );
			}

			using ( RowsetTree rst = def.RowsetTrees.Create() )
			{
				def.BuildSqlCommand( true );
				Rowset rsRoot = rst.RootRowset ;
				RowsetTreeDefNode node = rsRoot.Node;
				// No names are passed in; the clause refers to DELSYSTTABLECOL and DELSYSTTABLEFKC
				// fields, and the caller selects the foreign key line just before calling.
				string strSql = @"WHERE APPSYSTNAME=:DELSYSTTABLECOL.APPSYSTNAME AND 
                                         SECTFULLPATH=:DELSYSTTABLECOL.SECTFULLPATH AND 
                                         TABLENAME=:DELSYSTTABLECOL.TABLENAME AND
                                         FKNAME=:DELSYSTTABLEFKC.FKNAME" ;

				node.SetSelectSqlWhere ( strSql );

				if( rst.ReadFromDb () != 0 )
				{
					throw new System.ApplicationException ( "Column Integrity : Cannot read ForeignKey for integrity !" );
				}
				// Deletes the root rowset's current line, then UpdateToDb writes the deletion.
				rsRoot.DeleteLine( ) ;
				if( rst.UpdateToDb () != 0 )
				{
					throw new System.ApplicationException ( "Column Integrity : Cannot delete ForeignKey for column integrity !" );
				}
			}
		}
		
		/// <summary>
		/// If foreign key only contains column to delete, it must be delete
		/// </summary>
		private bool DeleteForeignKeysColumn(string strSystName, string strFullPath, string strTableName, Rowset rsForeignKeys)
		{
			FieldDef fdFkName;
			// True means carry on; false means the user refused and the whole operation must stop.
			bool bRet = true;		// Ok to continue just return false if the column suppression must be stop

			if( rsForeignKeys.LineCount !=0 )
			{
				fdFkName = rsForeignKeys.RowsetDef.FieldDefs[ "FKNAME" ];
				// The caller's line position is saved so it can be restored after the loop moves
				// through every line.
				rsForeignKeys.SaveLinePos ();

				// The loop ends at the first refusal, so later foreign keys are neither counted
				// nor deleted.
				for( int i = 0 ; i < rsForeignKeys.LineCount && bRet != false ; i ++ )
				{
					rsForeignKeys.SelectLine ( i, true, false );
					// A count of exactly 1 is taken to mean the key would be left with no columns
					// once this one goes; for example a two-column key returns 2 and is kept.
					if( GetColumnCountFromType( strSystName, strFullPath, strTableName, "", fdFkName.Value, TypeE.ForeignKey ) == 1 )
					{
						// Keep ?
						if( MessageBox.Show(
							string.Format( m_app.GetAtomText( "ASK_TO_CONFIRM_DELETE_COLUMN_AND_FOREIGNKEY", AtomType.Message ), fdFkName.Value, strTableName ),
							m_app.GetAtomText( "ASK_TITLE_WARNING_COLUMN", AtomType.Message ),
							MessageBoxButtons.OKCancel,
							MessageBoxIcon.Warning) == DialogResult.OK )
						{
							// Confirmed deletions are written immediately by DeleteForeignKey in
							// their own tree.
							DeleteForeignKey();
						}
						else
						{
							// return false to stop column integrity
							bRet = false;
						}
					}
				}
				rsForeignKeys.RestoreLinePos( true );
			}
			return bRet;
		}

		/// <summary>
		/// Delete table index
		/// </summary>
		private void DeleteIndex()
		{
			RowsetTreeDef def = m_app.RowsetTreeDefs[ "DELINDEX" ];
			if( def == null )
			{
				throw new System.ApplicationException ( "Column Integrity : RowsetTreeDef for Index Delete doesn't exist in repository !" );
			}

			using ( RowsetTree rst = def.RowsetTrees.Create() )
			{
				def.BuildSqlCommand( true );
				Rowset rsRoot = rst.RootRowset ;
				RowsetTreeDefNode node = rsRoot.Node;
				// Same pattern as DeleteForeignKey, with INDEXNAME taken from the DELSYSTTABLEINDC
				// line the caller has selected.
				string strSql = @"WHERE APPSYSTNAME=:DELSYSTTABLECOL.APPSYSTNAME AND 
                                         SECTFULLPATH=:DELSYSTTABLECOL.SECTFULLPATH AND 
                                         TABLENAME=:DELSYSTTABLECOL.TABLENAME AND
                                         INDEXNAME=:DELSYSTTABLEINDC.INDEXNAME" ;

				node.SetSelectSqlWhere ( strSql );

				if( rst.ReadFromDb () != 0 )
				{
					throw new System.ApplicationException ( "Column Integrity : Cannot Index table for integrity !" );
				}
				rsRoot.DeleteLine( ) ;
				if( rst.UpdateToDb () != 0 )
				{
					throw new System.ApplicationException ( "Column Integrity : Cannot delete Index for column integrity !" );
				}
			}
		}

		/// <summary>
		/// If index only contains column to delete, it must be delete
		/// </summary>
		private bool DeleteIndexesColumn(string strSystName, string strFullPath, string strTableName, Rowset rsIndexes)
		{
			FieldDef fdIndexName;
			bool bRet = true;		// Ok to continue just return false if the column suppression must be stop

			if( rsIndexes.LineCount !=0 )
			{
				fdIndexName = rsIndexes.RowsetDef.FieldDefs[ "INDEXNAME" ];
				rsIndexes.SaveLinePos ();

				for( int i = 0 ; i < rsIndexes.LineCount && bRet != false ; i ++ )
				{
					rsIndexes.SelectLine ( i, true, false );
					// An index counting 1 column triggers the confirm-and-delete prompt; larger
					// indexes are left alone.
					if( GetColumnCountFromType( strSystName, strFullPath, strTableName, fdIndexName.Value, "", TypeE.Index ) == 1 )
					{
						// Keep ?
						if( MessageBox.Show(
							string.Format( m_app.GetAtomText( "ASK_TO_CONFIRM_DELETE_COLUMN_AND_INDEX", AtomType.Message ), fdIndexName.Value, strTableName ),
							m_app.GetAtomText( "ASK_TITLE_WARNING_COLUMN", AtomType.Message ),
							MessageBoxButtons.OKCancel,
							MessageBoxIcon.Warning) == DialogResult.OK )
						{
							DeleteIndex();
						}
						else
						{
							// return false to stop column integrity
							bRet = false;
						}
					}
				}
				rsIndexes.RestoreLinePos( true );
			}
			return bRet;
		}

		/// <summary>
		/// Delete table 
		/// </summary>
		private void DeleteTable()
		{
			RowsetTreeDef def = m_app.RowsetTreeDefs[ "DELTABLE" ];
			if( def == null )
			{
                throw new System.ApplicationException("Column Integrity : RowsetTreeDef for table Delete doesn't exist in repository !");
			}

			using ( RowsetTree rst = def.RowsetTrees.Create() )
			{
				def.BuildSqlCommand( true );
				Rowset rsRoot = rst.RootRowset ;
				RowsetTreeDefNode node = rsRoot.Node;
				// Filters by system, section path and table name only, so the whole table record
				// selected in DELSYSTTABLECOL is deleted.
				string strSql = @"WHERE APPSYSTNAME=:DELSYSTTABLECOL.APPSYSTNAME AND 
                                         SECTFULLPATH=:DELSYSTTABLECOL.SECTFULLPATH AND 
                                         TABLENAME=:DELSYSTTABLECOL.TABLENAME" ;

				node.SetSelectSqlWhere ( strSql );

				if( rst.ReadFromDb () != 0 )
				{
                    throw new System.ApplicationException("Column Integrity : Cannot read Table for integrity !");
				}
				rsRoot.DeleteLine( ) ;
				if( rst.UpdateToDb () != 0 )
				{
                    throw new System.ApplicationException("Column Integrity : Cannot delete Table for column integrity !");
				}
			}
		}

		/// <summary>
		/// Table only have column(s) to delete, 
		/// </summary>
		/// <returns>return false to stop column delete integrity</returns>
		private bool DeleteTablesColumn(Rowset rsTables)
		{
			FieldDef fdSysName, fdFullPath, fdTableName;
			bool bRet = true;		// Ok to continue just return false if the column suppression must be stop

			if( rsTables.LineCount !=0 )
			{
				fdSysName = rsTables.RowsetDef.FieldDefs[ "APPSYSTNAME" ];
				fdFullPath = rsTables.RowsetDef.FieldDefs[ "SECTFULLPATH" ];
				fdTableName = rsTables.RowsetDef.FieldDefs[ "TABLENAME" ];
				rsTables.SaveLinePos ();

				for( int i = 0 ; i < rsTables.LineCount && bRet != false ; i ++ )
				{
					rsTables.SelectLine ( i, true, false );
					// Counts columns of the current table: with columns A and B the result is 2,
					// so the index and foreign key checks run instead of the table prompt.
					if( GetColumnCountFromType( fdSysName.Value, fdFullPath.Value, fdTableName.Value, "", "", TypeE.Table ) == 1 )
					{
						// Keep ?
						if( MessageBox.Show(
							string.Format( m_app.GetAtomText( "ASK_TO_CONFIRM_DELETE_COLUMN_AND_TABLE", AtomType.Message ), fdTableName.Value ),
							m_app.GetAtomText( "ASK_TITLE_WARNING_COLUMN", AtomType.Message ),
							MessageBoxButtons.OKCancel,
							MessageBoxIcon.Warning) == DialogResult.OK )
						{
							// When the table itself is deleted, its indexes and foreign keys are
							// not checked separately.
							DeleteTable();
						}
						else
						{
							// return false to stop column integrity
							bRet = false;
						}
					}
					else
					{
						// Ok continue
						bRet = DeleteIndexesColumn( fdSysName.Value, fdFullPath.Value, fdTableName.Value, rsTables.ChildRowsets["DELSYSTTABLEINDC"] )
								&& DeleteForeignKeysColumn( fdSysName.Value, fdFullPath.Value, fdTableName.Value, rsTables.ChildRowsets["DELSYSTTABLEFKC"] );
					}
					// The current column line is marked deleted on every pass, including the one
					// where the user refused; the caller then skips the write in that case.
					rsTables.DeleteLine();
				}
				// Restores the saved position, passing true as the other RestoreLinePos calls here
				// do.
				rsTables.RestoreLinePos( true );
			}
			return bRet;
		}

        /// <summary>
        /// Return false : stop all column delete
        /// </summary>
		private bool ManageTableIntegrity()
		{
			// Table-side step; its return value decides whether the field step runs at all.
			RowsetTreeDef def = m_app.RowsetTreeDefs["DELTABLEFROMCOL"];
			if( def == null )
			{
				throw new System.ApplicationException ( "Column Integrity : RowsetTreeDef doesn't exist in repository !" );
			}
			bool bRet;

			using ( RowsetTree rst = def.RowsetTrees.Create() )
			{
				def.BuildSqlCommand( true );
				Rowset rsRoot = rst.RootRowset ;
				RowsetTreeDefNode node = rsRoot.Node;
				node.SetSelectSqlWhere ( WhereClause );
				if( rst.ReadFromDb () != 0 )
				{
					throw new System.ApplicationException ( "Column Integrity : Cannot read integrity !" );
				}

				// Check to remove column(s) that make the unique index !
				bRet = DeleteTablesColumn( rsRoot );

				// The && skips UpdateToDb when the user refused, so line deletions made in this
				// tree are not written.
				if( bRet && rst.UpdateToDb () != 0 )
				{
					throw new System.ApplicationException ( "Column Integrity : Cannot write integrity !" );
				}
			}
			return bRet;
		}

		#endregion

		#region Gestionnaire d'événements


		private void OnbtnOKClick(object sender, System.EventArgs e)
		{
			DialogResult eRes = DialogResult.Cancel;
			// Nullify proceeds without a prompt; delete needs the option group visible and a
			// confirmed warning, and canceling that warning leaves eRes as Cancel.
			if( rdNullifyCol.Checked || (grpOptions.Visible && rdDeleteFld.Checked && MessageBox.Show(
				HierarchyTranslator.ReplaceTagByDescription(m_app.GetAtomText( "ASK_TO_CONFIRM_DELETE_FIELD", AtomType.Message ), frmMain.UseOldHierarchy),
				m_app.GetAtomText( "ASK_TITLE_WARNING", AtomType.Message ), 
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Warning) == DialogResult.OK ) )
			{
				// Treat all table colunm else stop !
				if( ManageTableIntegrity() )
				{
					// Treat all references to the column in fields
					MangageFieldIntegrity();
					// OK is set only after both steps complete; an exception from either leaves
					// DialogResult unchanged.
					eRes = DialogResult.OK ;
				}
			}
			// Assigning DialogResult is what closes a modally shown form with this result.
			this.DialogResult = eRes ;
		}



		private void frmIntegrityColumn_Shown(object sender, System.EventArgs e)
		{
			// With exactly one integrity hit the options are hidden, and rdNullifyCol stays
			// checked from the designer, so OK takes the nullify path.
			if(IntegrityFoundCount == 1)
			{
				pnlOptions.Visible = false;
				// Shrinks by the group's height: with the designer sizes, pnlTop goes from 112 to
				// 40 and the form loses 72 pixels.
				int nModify = grpOptions.Height;
				pnlTop.Height -= nModify;
				this.Height -= nModify;
				// Brought to the front so the message label is not covered after the resize.
				lblIntegMessage.BringToFront();
			}
		}
		#endregion
	}
}
