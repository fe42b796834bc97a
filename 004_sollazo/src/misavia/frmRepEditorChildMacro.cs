/*
 * Edits one macro record from the APPMACRO rowset and its substitution parameters, which are the
 * child APPMACROQUEST rows shown under a second toolbar. The constructor binds the parameter
 * handler and arranges the controls for SQL design mode. AfterOpenV and SetReadOnlyState then
 * refresh the choice lists, the enabled controls and the allowed insert, update and delete
 * whenever a record opens or its lock changes. GetParameterNames reads the colon-prefixed names
 * out of the SQL command, and AdjustParameters keeps the parameter rows in step with them. This
 * runs when the command field loses focus, after the query editor, on the refresh button and
 * before a save. The SelectionSimple macro type instead clears the command, and the chosen field
 * fills in each parameter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.UDA;

namespace misavia {

	public sealed class frmRepEditorChildMacro: frmRepEditorChild {
		/// <summary>
		/// Holds the form's rowset tree cast to RepMacro; rsMacro is the macro row and
		/// rsMacroParameter holds the parameter rows used throughout.
		/// </summary>
		private RepMacro		m_macro;
		/// <summary>
		/// These three fields cache the system, section and module last used to build the choice
		/// lists, so CheckOptimization can skip rebuilding them; all three start as null.
		/// </summary>
		private string			m_strSystemName;
		private string			m_strSectFullPath;
		private string			m_strModuleName;
		private RowsetTreeDefNodeToolbar nodeAPPMACRO;
		private DalteRiaField fldMACROUNIQUENAME;
		private DalteRiaStat staMACROACCESS;
		private DalteRiaField fldMACROACCKEY;
		private DalteRiaField fldMACROACCESS;
		private DalteRiaField fldMACRONAME;
		private DalteRiaStat staMACRORELNAME;
		private DalteRiaField fldAPPSYSTNAME;
		private FldLinkLabel staLinkAPPSYSTNAME;
		private FldLinkLabel staLinkSECTFULLPATH;
		private DalteRiaField fldSECTFULLPATH;
		private DalteRiaField fldAPPNAME;
		private DalteRiaStat staAPPNAME;
		private DalteRiaStat staMACROUNIQUENAME;
		private DalteRiaStat staMACROTYPE;
		private DalteRiaField fldMACROTYPE;
		private DalteRiaField fldLANGUE;
		private DalteRiaStat staLANGLIST;
		private DalteRiaStat staMACRODESC;
		private DalteRiaField fldMACRODESC;
		private DalteRiaStat staMACRONAME;
		private DalteRiaField fldMACRORELNAME;
		private DalteRiaField fldROWSETTREENAME;
		private DalteRiaStat staROWSETTREENAME;
		private ShortcutUI ctlMACROACCKEY;
		private System.Windows.Forms.GroupBox gbShortcut;
		private System.Windows.Forms.GroupBox grpAccess;
		private System.Windows.Forms.TabControl tabMacro;
		private System.Windows.Forms.TabPage tabPageDef;
		private System.Windows.Forms.TabPage tabPageMacro;
		private System.Windows.Forms.Button butArguments;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkMACROSQLCMD;
		private System.Windows.Forms.Button butValidCmd;
		private DalteRia.DalteRiaField fldMACROSQLCMD;
		private System.Windows.Forms.Panel panelMacroQuest;
		private System.Windows.Forms.Button butRename;
		private DalteRia.Toolkit.Window.FldLinkLabel lnkQUNAME;
		private DalteRiaField fldQUSTATE_MACRO_ARG;
		private DalteRiaStat staQUSUBST;
		private DalteRiaStat staQUDEFANS;
		private DalteRiaField fldQUSUBST;
		private DalteRiaField fldQUDEFANS;
		private DalteRiaStat staQUDESC;
		private DalteRiaField fldQUDESC;
		private DalteRiaStat staQUINDEX;
		private DalteRiaField fldQUINDEX;
		private DalteRiaField fldQUNAME;
		private RowsetTreeDefNodeToolbar nodeAPPMACROQUEST;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grpSubstParam;

		public frmRepEditorChildMacro() {
			InitializeComponent();
		}

		public frmRepEditorChildMacro( DalteRia.Application app, frmBaseSBEditor repEditor, DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr, Rowset rsSelectionBuffer ): base( app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "APPMACRO", RepEditorChildTypeE.RE_MACRO, "txtfrmRepMacro" ) {
			InitializeComponent();

			// The cast throws InvalidCastException if the base built anything other than a
			// RepMacro for "APPMACRO", so this form only works with that rowset tree.
			m_macro = (RepMacro)RowsetTree;
			m_macro.InitSqlCmds();

			InitSystemToolbarv(nodeAPPMACRO.Buttons);
			InitSystemToolbarv(nodeAPPMACROQUEST.Buttons);

			// The parameter toolbar gets its own handler for the APPMACROQUEST node, while the
			// main toolbar is bound later in InitV; Dispose unsubscribes and disposes this
			// handler.
			this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler =
				new RowsetTreeDefNodeHandler(this.RowsetTreeDefFramework, base.RowsetTree.RowsetTreeDef.FindNode("APPMACROQUEST"), false);
			this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.BeforeExecuteCmd +=
				new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnNodeBeforeExecuteCmd);

			// Leaving the command box resyncs the parameter rows with the text just typed; the
			// subscription is removed again in Dispose.
			fldMACROSQLCMD.Leave += this.OnAdjustParameters;
			// The group caption takes the field's prompt, replacing the designer's fixed text.
			gbShortcut.Text = fldMACROACCKEY.FieldDef.Prompt;
			SetStateUsingStartupMode();
		}

		/// <summary>
		/// Given that the current interface is to edit SQL¬design or not, the method Set
		/// its the differents controller to the suitable state for the mode seleted
		/// </summary>
		private void SetStateUsingStartupMode()
		{
			// The mode is read once here, and this method is only called from the constructor, so
			// the layout chosen at startup stays for the form's life. Rowset tree name and macro
			// type are mutually exclusive: in SQL design the access, relation and type fields
			// show, otherwise the tree name shows and is required.
			bool bSQLD	= this.SQLDesignMode;

			// ne pas afficher UsedByCardTable et RowSetTreeName
			// => mutuellement exclusifs à SQlDesign
			fldROWSETTREENAME.FieldDef.IsVisible = !bSQLD;
			fldROWSETTREENAME.FieldDef.IsRequired= !bSQLD;

			// Afficher Access, Acckey, et RelName
			fldMACROACCESS.FieldDef.IsVisible = bSQLD;

			fldMACRORELNAME.FieldDef.IsVisible = bSQLD;

			grpAccess.Visible = bSQLD;

			fldMACROTYPE.FieldDef.IsVisible = bSQLD;

			fldQUSTATE_MACRO_ARG.FieldDef.IsVisible = !bSQLD;

			// The designer places the macro type and the rowset tree name at the same spot (109,
			// 231), so the control meant for this mode is brought to the front.
			if (bSQLD)
			{
				this.staMACROTYPE.BringToFront();
				this.fldMACROTYPE.BringToFront();
			}
			else
			{
				this.staROWSETTREENAME.BringToFront();
				this.fldROWSETTREENAME.BringToFront();
			}

			// arrage the shortcutkey GroupBox using the mode startup chosen
			// If in sqldesign mode then set the CardAccessKey otherwise set
			// the DropdownList CtlMacroAccKey
			if (bSQLD)
			{
				ctlMACROACCKEY.Visible = false;
				this.fldMACROACCKEY.Visible = true;
			}
			else
			{
				ctlMACROACCKEY.Visible = true;
				this.fldMACROACCKEY.Visible = false;
				// The ShortcutUI control edits the same field definition as fldMACROACCKEY and
				// reports errors through the editor's provider, so either control stores the same
				// value.
				ctlMACROACCKEY.fldAccelerationKey = fldMACROACCKEY.FieldDef;
				ctlMACROACCKEY.ErrorProvider = m_repEditor.ErrorProvider;
				// Entering the shortcut control makes its field current in the framework, because
				// the control is not itself a bound field; it is subscribed once, since this
				// method runs once.
				ctlMACROACCKEY.Enter += this.OnAccKeyEnter;
			}

			butValidCmd.Visible = !bSQLD;
		}  // SetStateUsingStartupMode

		protected override void Dispose(bool bDisposing) {
			// The handler is read before base.Dispose so it can still be reached while the child
			// controls exist.
			RowsetTreeDefNodeHandler rowsetTreeDefNodeHandler = this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler;

			if (bDisposing) {
				fldMACROSQLCMD.Leave -= this.OnAdjustParameters;

				if (components != null) {
					components.Dispose();
				}
				if (rowsetTreeDefNodeHandler != null) {
					rowsetTreeDefNodeHandler.BeforeExecuteCmd -= new RowsetTreeDefNodeHandler.ExecuteCmdEventHandler(OnNodeBeforeExecuteCmd);

					rowsetTreeDefNodeHandler.Dispose();
					rowsetTreeDefNodeHandler = null;
				}
			}

			base.Dispose( bDisposing );
		}

		private bool SQLDesignMode {
			// Reads the global mode on every access rather than caching it.
			get { return frmMain.SQLDesignMode; }
		}

		private void OnAccKeyEnter(object sender, EventArgs e) {
			this.RowsetTreeDefFramework.CurrentFieldDef = fldMACROACCKEY.FieldDef;
		}  // OnAccKeyEnter

		/// <summary>
		/// On First or Last, the parameter rowset is detached and reattached. Passing through null
		/// makes the second assignment a real change even when the same rowset object is already
		/// bound.
		/// </summary>
		private void OnNodeBeforeExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e) {
			switch( e.Cmd ) {
				case DalteRia.Framework.Window.sdToolbarCmd.First:
				case DalteRia.Framework.Window.sdToolbarCmd.Last:
					nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = null;
					nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = m_macro.rsMacroParameter;
					break;
			}
		}  // OnNodeBeforeExecuteCmd

		protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e) {
			// After New, the macro-type rules are applied again so a fresh record gets the right
			// enabled state and event hook.
			base.OnAfterExecuteCmd (sender, e);
			switch( e.Cmd ) {
				case DalteRia.Framework.Window.sdToolbarCmd.New:
					SetStateUsingMacroType();
					break;
			}
		}

		public override bool AskForPrimaryKeyB( Rowset rs ) {
			bool b = false;
			// Returns true only when the key dialog closes with OK; `using` disposes the dialog
			// either way.
			using( frmRepEditorChildMacroPK form = new frmRepEditorChildMacroPK( rs )) {
				b = DialogResult.OK == form.ShowDialog( m_repEditor );
			}
			return b;
		}

		public override void InitV() {
			base.InitV();
			// The main toolbar can only be bound after base.InitV, which is where
			// RowsetTreeDefFramework becomes usable.
			nodeAPPMACRO.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
		}

		public override void AfterOpenV( OpenItemModeE eMode ) {
			bool b;
			bool bNode = false;

			// For a new record the parameter rowset is rebound first, so the toolbar shows the
			// new, empty parameter set.
			if( eMode == OpenItemModeE.OpenItemNew ) {
				nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = null;
				nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = m_macro.rsMacroParameter;

				// Initialiser la relation au module, l'acckey, et le type de macro
				// si on n'est pas en sqldesign
				if (!this.SQLDesignMode)
				{
					// Outside SQL design, a new macro gets fixed stored values for access and
					// type. Its relation name is copied from the module name, because those fields
					// are hidden in this mode.
					m_macro.rsMacro.fldMACROACCESS.Value = "5";
					m_macro.rsMacro.fldMACRORELNAME.Value = m_macro.rsMacro.fldAPPNAME.Value;
					m_macro.rsMacro.fldMACROTYPE.Value = "1";
				}  // if
			}

			// The lists are rebuilt only when the system, section or module differs from the
			// cached values. For example, reopening a macro from the same module reuses the lists;
			// switching section rebuilds both.
			if( CheckOptimization() ) {
				// Build Rowset Tree List
				fldROWSETTREENAME.FieldDef.ChoiceList.List = RepRowsetTree.BuildRowsetTreeNameChoiceLst(m_app, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value, this.fldAPPNAME.FieldDef.Value);

				// Build Field Table List
				fldQUNAME.FieldDef.ChoiceList.List = RepField.BuildFldNameList(m_app, fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value );

				SetOptimization();
			}

			// Enable Visual Rowset according to Lines count
			b = ((DalteRia.Rowset)this.m_macro.rsMacro).LineCount != 0;

			SCUtil.EnableControl( b, this.staLinkAPPSYSTNAME, this.staLinkSECTFULLPATH, this.staLinkMACROSQLCMD, this.butValidCmd, this.butArguments, this.ctlMACROACCKEY );

			if( b ) {
				this.butValidCmd.Enabled = this.fldMACROSQLCMD.Text != string.Empty;
				// The link and Rename button need at least one parameter line; they stay disabled
				// whenever there is no macro row.
				bNode = this.m_macro.rsMacroParameter != null && this.m_macro.rsMacroParameter.LineCount > 0;
			}
			this.lnkQUNAME.Enabled = bNode;
			this.butRename.Enabled = bNode;

			base.AfterOpenV( eMode );
			// This runs after the base call, so the type-based enabling overrides what the base
			// and the code above set.
			SetStateUsingMacroType();
		}

		protected override void SetReadOnlyState( bool bEnabled ) {
			const sdAllow allow_Updatable = sdAllow.Normal;
			const sdAllow allow_Lock = sdAllow.Deny;


			// The base applies its own state first; this override then narrows it, enabling
			// editing only when a macro row exists.
			base.SetReadOnlyState( bEnabled );


			bEnabled = bEnabled && this.m_macro.rsMacro.LineCount != 0;

			// Node
			RowsetTreeDefNodeHandler rowsetTreeDefNodeHandlerQuest;
			// The same allow value goes to both node handlers, so the macro and its parameters are
			// always locked or unlocked together.
			sdAllow	accessMode = bEnabled? /* .Normal or .Deny*/ allow_Updatable: allow_Lock;

			rowsetTreeDefNodeHandlerQuest = this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler;

			this.RowsetTreeDefFramework.AllowDelete = accessMode;
			rowsetTreeDefNodeHandlerQuest.AllowDelete = accessMode;
			this.RowsetTreeDefFramework.AllowInsert = accessMode;
			rowsetTreeDefNodeHandlerQuest.AllowInsert = accessMode;
			this.RowsetTreeDefFramework.AllowUpdate = accessMode;
			rowsetTreeDefNodeHandlerQuest.AllowUpdate = accessMode;

			SCUtil.EnableControl( bEnabled, staLinkAPPSYSTNAME, staLinkSECTFULLPATH, staLinkMACROSQLCMD, butValidCmd, butArguments, ctlMACROACCKEY);
			// When locked, both the macro and the parameter rowset definitions are told to be
			// ignored by the editor field configuration.
			EditorFieldConfiguration.IgnoreRowsetDefs( !bEnabled, this.RowsetTreeDefFramework.RowsetTreeDefNode.RowsetDef, rowsetTreeDefNodeHandlerQuest.RowsetTreeDefNode.RowsetDef);
		}

		private void SetOptimization() {
			// Called only after the lists are rebuilt, so the cache always matches the values the
			// lists were built from.
			m_strSystemName		= fldAPPSYSTNAME.FieldDef.Value;
			m_strSectFullPath	= fldSECTFULLPATH.FieldDef.Value;
			m_strModuleName		= fldAPPNAME.FieldDef.Value;
		}

		private bool CheckOptimization() {
			// True if any of the three values differs. For example, a cache of (S, P, M) against
			// fields (S, P, N) returns true and the lists are rebuilt.
			return
				this.m_strSystemName != fldAPPSYSTNAME.FieldDef.Value		||
				this.m_strSectFullPath != fldSECTFULLPATH.FieldDef.Value	||
				this.m_strModuleName != fldAPPNAME.FieldDef.Value;
		}

		protected override void OnFldChange(object sender, FieldGenEventArgs e) {
			if( e.FieldDef == fldROWSETTREENAME.FieldDef || e.FieldDef == fldMACROSQLCMD.FieldDef ) {
				// Validation needs both a command and a rowset tree name, because
				// GetCompleteSqlCommand wraps a WHERE clause in that tree's SELECT.
				butValidCmd.Enabled = fldMACROSQLCMD.Text != string.Empty  && fldROWSETTREENAME.Text != string.Empty;
			}

			base.OnFldChange(sender, e);
		}  // OnFldChange

		private void OnAdjustParameters( object sender, EventArgs e ) {
			// In SelectionSimple macros the parameter rows come from field choices
			// (OnFieldChanged), so they are not derived from the command text.
			if( ( this.m_macro.rsMacro.MacroType != RepMacro.MacroTypeE.SelectionSimple ) ) {
				this.AdjustParametersAndDisplay();
			}
		}  // OnAdjustParameters

		private void AdjustParametersAndDisplay() {
			this.AdjustParameters();

			nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = null;
			nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = m_macro.rsMacroParameter;

			// Only undeleted lines count, so a parameter set whose rows were all just deleted
			// disables Rename and the link.
			bool	b = m_macro.rsMacroParameter != null  &&  m_macro.rsMacroParameter.UndelLineCount > 0;

			this.lnkQUNAME.Enabled	= b;
			this.butRename.Enabled	= b;
		}

		private void AdjustParameters() {
			// Does nothing when there is no parameter rowset. Otherwise it makes two passes: it
			// removes rows whose substitution value is not a name in the command, then adds rows
			// for names that have none.
			RCMacroParameter	macroQuest = this.m_macro.rsMacroParameter;
			List<int>			lineToRemove;
			string[]			parameterNames;

			string[] valueAndName = new string[ 2 ];

			if( macroQuest != null ) {
				lineToRemove = new List<int>();

				parameterNames = this.GetParameterNames();

				// Collecter les paramètres en trop
				int cLines = macroQuest.UndelLineCount;

				for( int iUndelLine=0; iUndelLine < cLines; iUndelLine++ ) {
					int	iLine = macroQuest.LineFromUndelLine( iUndelLine );

					// Array.IndexOf compares exactly, and the names come back uppercased. So a row
					// holding "cli" is removed when the command uses :cli, and a "CLI" row is
					// added in the second pass.
					if( Array.IndexOf( parameterNames, macroQuest.fldQUSUBST.GetValue( iLine, false ) ) == -1 ) {
						lineToRemove.Add( iLine );
					}
				}

				// Lines are deleted from the highest index down, so any index shift from a
				// deletion only touches lines already handled.
				lineToRemove.Reverse();
				foreach( int i in lineToRemove ) {
					macroQuest.SelectLine( i, false, false );
					macroQuest.DeleteLine();
				}

				// Collecter les paramètres manquants, et les ajouter
				int	maxSize = macroQuest.fldQUSUBST.FieldDef.MaxSize;

				valueAndName[0] = macroQuest.fldQUSUBST.FieldDef.Name;
				foreach( string s in parameterNames ) {
					valueAndName[1] = s;

					// A non-zero result is treated as "no row has this name". A name repeated in
					// the command is found on its second pass, so it gets only one row.
					if( macroQuest.FindValue(0, false, false, false, valueAndName) != 0 ) {
						// Names longer than the column's maximum size are skipped without a row.
						if( s.Length <= maxSize ) {
							macroQuest.AddBlankLine( true );
							macroQuest.fldQUSUBST.Value = s;
							// The index is the new row's zero-based position: with two undeleted
							// rows, the added row makes three and gets index 2.
							macroQuest.fldQUINDEX.ValueAsInt = macroQuest.UndelLineCount - 1;
						}
					}
					else
					{
						//Donc changer l'état à normal pour éviter l'erreur RowAdd
						if(macroQuest.LineState == LineState.Deleted)
						{
							// This relies on FindValue leaving the matching line current, so a
							// name that comes back into the command revives its deleted row
							// instead of adding a duplicate.
							macroQuest.LineState=DalteRia.LineState.Normal;
						}
					}
				}
			}
		}

		private string[] GetParameterNames() {
			List< string >	names = new List<string>();

			// The whole command is uppercased, so every returned name is uppercase.
			string 			commandToupper = m_macro.rsMacro.fldMACROSQLCMD.Value.ToUpper();
			int				idx;
			int				idxEnd = 0;

			do {
				StringUtility.StrFindKeyword( commandToupper, idxEnd, out idx, ":", StringUtility.SearchTypeE.Sequential | StringUtility.SearchTypeE.Composite );
				if( idx != -1 ) {
					// The next delimiter is searched from the colon, and ':' is not in the set, so
					// the name runs from after the colon to the first delimiter.
					idxEnd = commandToupper.IndexOfAny( new char[] {'.', ' ', '\t', '\n', '\f', '\r', '=', '>', '<', '/', '+', '-','*',')',','},idx);
					// Filter multiple 'delimiters'
					if( idxEnd != idx+1 ) {
						if( idxEnd == -1 ) {
							// With no later delimiter the name runs to the end of the text, and
							// the loop ends. For example, "WHERE X=:cli AND Y>:dt" gives "CLI"
							// (ended by the space) and then "DT".
							names.Add( commandToupper.Substring( idx+1 ) );
							idx = -1;
						} else if( commandToupper[idxEnd] != '.' ) {
							names.Add( commandToupper.Substring( idx+1, idxEnd-idx-1 ) );
						}
					}
				}
			} while( idx != -1 );

			return names.ToArray();
		}

		private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			FldLinkLabel label = sender as FldLinkLabel;

			if( label != null ) {
				switch( label.FieldName ) {
					case "APPSYSTNAME":
						frmSingleRepEditor.ShowSystemDialog( m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value );
						break;
					case "SECTFULLPATH":
						frmSingleRepEditor.ShowSectionDialog( m_repEditor, m_repEditor, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value);
						break;
					case "QUNAME":
						frmSingleRepEditor.ShowFieldDialog( m_repEditor, m_repEditor, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value, this.fldQUNAME.FieldDef.Value);
						break;
					case "MACROSQLCMD":
						string s;
						string t;

						s	= fldAPPSYSTNAME.FieldDef.Value;
						// Single quotes are doubled so the system name stays one SQL literal; for
						// example, A'B becomes 'A''B'.
						t = String.Format(" WHERE APPSYSTNAME='{0}' AND ", s == null ? s : s.Replace( "'", "''" ) );
						t += SCUtil.BuildSectWherePartStr( m_app, s, this.fldSECTFULLPATH.FieldDef.Value );

						// The field stores line breaks as a lone '\r'. They are widened to "\r\n"
						// for the editor and narrowed back below, so an unchanged query compares
						// equal.
						s = frmQueryEditor.ShowQueryEditor( m_repEditor, this, m_app, t, fldMACROSQLCMD.FieldDef.Value.Replace( "\r", "\r\n" ), true, this.HierarchyTranslator );

						s = s.Replace( "\r\n", "\r" );
						if( s != fldMACROSQLCMD.FieldDef.Value ) {
							fldMACROSQLCMD.Text = s;

							// The parameters are resynced only when the query text really changed.
							AdjustParametersAndDisplay();
						}
						break;
				}
			}
		}  // OnLinkClicked

		private void OnButValidClick(object sender, EventArgs e) {
			ValidateSqlCommand(this.GetCompleteSqlCommand());
		}  // OnButValidClick

		private string GetCompleteSqlCommand() {
			// Returns the command unchanged unless it starts with WHERE (case-insensitive, after
			// leading whitespace) and a rowset tree name is set.
			RepRowsetTree rowsetTree;
			RowsetTreeDef rowsetTreeDef = null;

			string sql = fldMACROSQLCMD.FieldDef.Value;
			string name = fldROWSETTREENAME.FieldDef.Value;

			// TrimStart(null) trims all leading whitespace, so " where X=1" still qualifies.
			if (sql.TrimStart(null).StartsWith("WHERE",
				StringComparison.OrdinalIgnoreCase) && name != string.Empty) {
				rowsetTree = RepRowsetTree.Load(m_app,
					fldAPPSYSTNAME.FieldDef.Value,
					fldSECTFULLPATH.FieldDef.Value,
					fldAPPNAME.FieldDef.Value,
					name);

				if (rowsetTree != null) {
					using (rowsetTree) {
						try {
							rowsetTreeDef = rowsetTree.BuildDynamicRowsetTreeDef(true, false);

							// The WHERE clause is put into the first node only when
							// BuildSqlCommand returns 0. Otherwise the bare clause is validated as
							// is.
							if (rowsetTreeDef.BuildSqlCommand(true) == 0) {
								rowsetTreeDef.Nodes[0].SetSelectSqlWhere(sql);
								sql = rowsetTreeDef.Nodes[0].SelectSqlCommand;
							}
						} finally {
							if ( rowsetTreeDef != null ) {
								// The dynamic definition is destroyed in finally, so it is
								// released even if building the SQL throws; the tree itself is
								// disposed by the enclosing using.
								RepRowsetTree.DestroyDynamicRowsetTreeDef( ref rowsetTreeDef );
							}
						}

					}
				}
			}

			return sql;
		}  // GetCompleteSqlCommand

		protected override void CmdCopyFrom() {

			// As oppose to CardTable, we're not deriving the class.
			// Again, to avoid duplicating the attribute list definition.
			CopyFromForm = new frmRepEditorCopyFromMacro( m_app, this );
			// The copy form is owned by the editor window and shown without blocking, so this
			// method returns at once.
			m_repEditor.AddOwnedForm( CopyFromForm );
			CopyFromForm.Show();
		}

		/// <summary>
		/// Additional validations before saving to SQLbase.
		/// </summary>
		/// <returns>False to prevent save from happening</returns>
		public override bool BeforeSaveB() {
			// Rows in any other state (for example new or deleted) skip these checks and return
			// true. Otherwise the parameters are resynced first, so validation sees rows that
			// match the command text.
			LineState	lineState;
			bool		ret = true;

			lineState = m_macro.rsMacro.LineState;

			if( lineState == LineState.Normal || lineState == LineState.Updated ) {
				OnAdjustParameters( null, EventArgs.Empty );

				ret = this.m_macro.ValidateBeforeSave();

				if( ret ) {
					if (frmMain.SQLDesignMode) {
						// In Repease, all SQL wizard 'macro' was generated with
						// a white space in it. In RepTool this is example for
						// generating SQL in which there's not white space in it.
						// So in SQLDesign we are adding it if there isn't
						if ( fldMACROSQLCMD.Text.Length > 0 && !Char.IsWhiteSpace(fldMACROSQLCMD.Text[0])) {
							fldMACROSQLCMD.Text = ' ' + fldMACROSQLCMD.Text;
						}

					}
					ret = base.BeforeSaveB();

				} else {
					// On failed validation, the parameter toolbar's state is refreshed and false
					// stops the save.
					this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.RaiseAdjustState();
				}
			}

			return ret;
		}  // BeforeSaveB

		/// <summary>
		/// Replacing every occurence of strOrg in fldMACROSQLCMD with strNew
		/// </summary>
		/// <param name="strOrg"></param>
		/// <param name="strNew"></param>
		private void Rename(string strOrg, string strNew) {
			// Copies the text between matches and puts strNew in place of each whole-word,
			// case-insensitive match of strOrg. The out index is where a match begins, and the
			// return value is where the search resumes, or -1.
			string strIn = fldMACROSQLCMD.FieldDef.Value;
			string strOut = string.Empty;

			int idxStart = 0;
			int idxEnd;

			int r = StringUtility.StrFindKeyword(strIn, idxStart, out idxEnd, strOrg,
				StringUtility.SearchTypeE.CompleteWord
				| StringUtility.SearchTypeE.IgnoreCase | StringUtility.SearchTypeE.Sequential);

			while(r != -1)
			{
				strOut += strIn.Substring(idxStart, (idxEnd - idxStart));
				strOut += strNew;

				idxStart = r;
				r = StringUtility.StrFindKeyword(strIn, idxStart, out idxEnd, strOrg,
					StringUtility.SearchTypeE.CompleteWord
					| StringUtility.SearchTypeE.IgnoreCase | StringUtility.SearchTypeE.Sequential);
			}

			// An empty result means there was no match, and the field is left untouched. For
			// example, renaming ":CLI" to ":CUST" turns "WHERE A=:cli" into "WHERE A=:CUST".
			if(strOut != string.Empty)
			{
				strOut += strIn.Substring(idxStart);
				// Finally setting VALUE
				fldMACROSQLCMD.FieldDef.Value = strOut;
			}
		}  // Rename

		private void OnRenameParam(object sender, EventArgs e) {

			string strOrg = fldQUSUBST.FieldDef.Value;
			string strNew;

			if( frmMacroParamRename.ShowRenameForm( m_app, fldMACROSQLCMD.FieldDef.Value, fldQUSUBST.FieldDef.Value, out strNew ) == DialogResult.OK ) {
				// Both the command and the row's substitution value change together, so the next
				// resync still finds this row's name in the command.
				Rename( ':' + strOrg, ':' + strNew );

				fldQUSUBST.FieldDef.Value = strNew;
			}
		}
		private void OnTypeChanged(object sender, EventArgs e) {
			SetStateUsingMacroType();
		}

		/// <summary>
		/// Given the macro type, adapt the enable/disable and required/notrequired '
		/// state of the interface config., accordingly.
		/// </summary>
		private void SetStateUsingMacroType()
		{
			// Switches the form between SelectionSimple and the other macro types. In
			// SelectionSimple the command and its parameter rows are cleared, and field choices
			// drive the parameters.
			RowsetTreeDefNodeHandler rowsetTreeDefNodeHandlerQUEST;
			RepMacro.MacroTypeE curMacroType = m_macro.rsMacro.MacroType;

			RCMacroParameter macroParameter;
			int lineCnt;

			// The handler is always removed first and added back only for simple macros, so it is
			// never subscribed twice.
			fldQUNAME.SelectedIndexChanged -= OnFieldChanged;

			bool	isNotSimple = curMacroType != RepMacro.MacroTypeE.SelectionSimple;

			// First disable/enable dependendants controls
			// based on special case
			butArguments.Enabled = isNotSimple;
			staLinkMACROSQLCMD.Enabled = isNotSimple;
			fldMACROSQLCMD.FieldDef.IsSelectable = isNotSimple;
			butRename.Enabled = isNotSimple;

			// Clear Macro or Field
			if ( !isNotSimple ) {

				// The command and its rows are cleared only when the command has text; the loop
				// runs backwards and deletes only lines not already deleted.
				if ( ! string.IsNullOrEmpty( fldMACROSQLCMD.Text ) ) {
					m_macro.rsMacro.fldMACROSQLCMD.Value = string.Empty;

					macroParameter = m_macro.rsMacroParameter;
					lineCnt = macroParameter.LineCount;
					for ( int idx = lineCnt - 1; idx >= 0; idx-- ) {
						if ( macroParameter.ThisLineState( idx ) != LineState.Deleted ) {
							macroParameter.SelectLine( idx, false, true );
							macroParameter.DeleteLine();
						}
					}
				}
				fldQUNAME.SelectedIndexChanged += OnFieldChanged;
			}

			// These four parameter-toolbar buttons show only for SelectionSimple macros.
			nodeAPPMACROQUEST.Buttons[6].Visible =
				nodeAPPMACROQUEST.Buttons[7].Visible =
				nodeAPPMACROQUEST.Buttons[8].Visible =
				nodeAPPMACROQUEST.Buttons[9].Visible =
				!isNotSimple;

			rowsetTreeDefNodeHandlerQUEST = nodeAPPMACROQUEST.RowsetTreeDefNodeHandler;
			// Reassigning the same handler through null makes the toolbar rebind and show the new
			// button visibility.
			nodeAPPMACROQUEST.RowsetTreeDefNodeHandler = null;
			nodeAPPMACROQUEST.RowsetTreeDefNodeHandler = rowsetTreeDefNodeHandlerQUEST;

		}

		private void OnFieldChanged(object sender, EventArgs e) {
			RCMacroParameter  macroParameter = this.m_macro.rsMacroParameter;

			// Adjust Value and Index according to Field
			if ( macroParameter.fldQUNAME.IsNull() ) {
				macroParameter.fldQUSUBST.Value = string.Empty;
				macroParameter.fldQUINDEX.Value = string.Empty;
			}
			else {
				macroParameter.fldQUSUBST.Value = macroParameter.fldQUNAME.Value;
				// The index is ten times the undeleted line count; for example, with three
				// undeleted rows it becomes 30.
				macroParameter.fldQUINDEX.ValueAsInt = 10 * macroParameter.UndelLineCount;
			}
		}  // OnFieldChanged

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildMacro));
			this.fldMACROUNIQUENAME = new DalteRia.DalteRiaField();
			this.nodeAPPMACRO = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.fldMACROACCESS = new DalteRia.DalteRiaField();
			this.staMACROACCESS = new DalteRia.DalteRiaStat();
			this.fldMACROACCKEY = new DalteRia.DalteRiaField();
			this.staMACRODESC = new DalteRia.DalteRiaStat();
			this.fldMACRODESC = new DalteRia.DalteRiaField();
			this.staMACRONAME = new DalteRia.DalteRiaStat();
			this.fldMACROTYPE = new DalteRia.DalteRiaField();
			this.staLANGLIST = new DalteRia.DalteRiaStat();
			this.fldLANGUE = new DalteRia.DalteRiaField();
			this.staAPPNAME = new DalteRia.DalteRiaStat();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.fldAPPNAME = new DalteRia.DalteRiaField();
			this.staMACROUNIQUENAME = new DalteRia.DalteRiaStat();
			this.staMACROTYPE = new DalteRia.DalteRiaStat();
			this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.fldMACRORELNAME = new DalteRia.DalteRiaField();
			this.fldMACRONAME = new DalteRia.DalteRiaField();
			this.staMACRORELNAME = new DalteRia.DalteRiaStat();
			this.grpAccess = new System.Windows.Forms.GroupBox();
			this.gbShortcut = new System.Windows.Forms.GroupBox();
			this.ctlMACROACCKEY = new misavia.ShortcutUI();
			this.fldROWSETTREENAME = new DalteRia.DalteRiaField();
			this.staROWSETTREENAME = new DalteRia.DalteRiaStat();
			this.tabMacro = new System.Windows.Forms.TabControl();
			this.tabPageDef = new System.Windows.Forms.TabPage();
			this.tabPageMacro = new System.Windows.Forms.TabPage();
			this.grpSubstParam = new System.Windows.Forms.GroupBox();
			this.panelMacroQuest = new System.Windows.Forms.Panel();
			this.nodeAPPMACROQUEST = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.butRename = new System.Windows.Forms.Button();
			this.lnkQUNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.fldQUSTATE_MACRO_ARG = new DalteRia.DalteRiaField();
			this.staQUSUBST = new DalteRia.DalteRiaStat();
			this.staQUDEFANS = new DalteRia.DalteRiaStat();
			this.fldQUSUBST = new DalteRia.DalteRiaField();
			this.fldQUDEFANS = new DalteRia.DalteRiaField();
			this.staQUDESC = new DalteRia.DalteRiaStat();
			this.fldQUDESC = new DalteRia.DalteRiaField();
			this.staQUINDEX = new DalteRia.DalteRiaStat();
			this.fldQUINDEX = new DalteRia.DalteRiaField();
			this.fldQUNAME = new DalteRia.DalteRiaField();
			this.butArguments = new System.Windows.Forms.Button();
			this.staLinkMACROSQLCMD = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.butValidCmd = new System.Windows.Forms.Button();
			this.fldMACROSQLCMD = new DalteRia.DalteRiaField();
			this.panelMain.SuspendLayout();
			this.grpAccess.SuspendLayout();
			this.gbShortcut.SuspendLayout();
			this.tabMacro.SuspendLayout();
			this.tabPageDef.SuspendLayout();
			this.tabPageMacro.SuspendLayout();
			this.grpSubstParam.SuspendLayout();
			this.panelMacroQuest.SuspendLayout();
			this.SuspendLayout();
			//
			// images
			//
			this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.Images.SetKeyName(0, "General16x16.bmp");
			this.images.Images.SetKeyName(1, "Note16x16.bmp");
			this.images.Images.SetKeyName(2, "Language16x16.bmp");
			this.images.Images.SetKeyName(3, "UDA16x16.bmp");
			this.images.Images.SetKeyName(4, "Advanced16x16.bmp");
			//
			// panelMain
			//
			this.panelMain.AutoScroll = true;
			this.panelMain.Controls.Add(this.tabMacro);
			this.panelMain.Controls.Add(this.nodeAPPMACRO);
			this.panelMain.Size = new System.Drawing.Size(638, 470);
			//
			// fldMACROUNIQUENAME
			//
			this.fldMACROUNIQUENAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACROUNIQUENAME.DropDownWidth = 480;
			this.fldMACROUNIQUENAME.FieldName = "MACROUNIQUENAME";
			this.fldMACROUNIQUENAME.Location = new System.Drawing.Point(109, 119);
			this.fldMACROUNIQUENAME.Name = "fldMACROUNIQUENAME";
			this.fldMACROUNIQUENAME.RowsetName = "APPMACRO";
			this.fldMACROUNIQUENAME.Size = new System.Drawing.Size(500, 22);
			this.fldMACROUNIQUENAME.TabIndex = 7;
			//
			// nodeAPPMACRO
			//
			this.nodeAPPMACRO.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.nodeAPPMACRO.AutoSize = false;
			this.nodeAPPMACRO.Divider = false;
			this.nodeAPPMACRO.DropDownArrows = true;
			this.nodeAPPMACRO.Location = new System.Drawing.Point(0, 0);
			this.nodeAPPMACRO.Name = "nodeAPPMACRO";
			this.nodeAPPMACRO.RowsetTreeDefNodeHandler = null;
			this.nodeAPPMACRO.ShowToolTips = true;
			this.nodeAPPMACRO.Size = new System.Drawing.Size(638, 24);
			this.nodeAPPMACRO.TabIndex = 0;
			this.nodeAPPMACRO.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.nodeAPPMACRO.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small;
			//
			// fldMACROACCESS
			//
			this.fldMACROACCESS.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACROACCESS.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMACROACCESS.DropDownWidth = 176;
			this.fldMACROACCESS.FieldName = "MACROACCESS";
			this.fldMACROACCESS.Location = new System.Drawing.Point(115, 18);
			this.fldMACROACCESS.Name = "fldMACROACCESS";
			this.fldMACROACCESS.RowsetName = "APPMACRO";
			this.fldMACROACCESS.Size = new System.Drawing.Size(196, 22);
			this.fldMACROACCESS.TabIndex = 1;
			//
			// staMACROACCESS
			//
			this.staMACROACCESS.AtomType = DalteRia.AtomType.ALPHA;
			this.staMACROACCESS.ControlType = DalteRia.CtlType.LABEL;
			this.staMACROACCESS.FieldName = "MACROACCESS";
			this.staMACROACCESS.Location = new System.Drawing.Point(8, 18);
			this.staMACROACCESS.Name = "staMACROACCESS";
			this.staMACROACCESS.Prefix = false;
			this.staMACROACCESS.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
			this.staMACROACCESS.RowsetName = "APPMACRO";
			this.staMACROACCESS.Size = new System.Drawing.Size(78, 16);
			this.staMACROACCESS.TabIndex = 0;
			this.staMACROACCESS.TabStop = false;
			this.staMACROACCESS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// fldMACROACCKEY
			//
			this.fldMACROACCKEY.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACROACCKEY.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMACROACCKEY.DropDownWidth = 174;
			this.fldMACROACCKEY.FieldName = "MACROACCKEY";
			this.fldMACROACCKEY.Location = new System.Drawing.Point(33, 19);
			this.fldMACROACCKEY.Name = "fldMACROACCKEY";
			this.fldMACROACCKEY.RowsetName = "APPMACRO";
			this.fldMACROACCKEY.Size = new System.Drawing.Size(256, 22);
			this.fldMACROACCKEY.TabIndex = 19;
			this.fldMACROACCKEY.Visible = false;
			//
			// staMACRODESC
			//
			this.staMACRODESC.AtomType = DalteRia.AtomType.ALPHA;
			this.staMACRODESC.ControlType = DalteRia.CtlType.LABEL;
			this.staMACRODESC.FieldName = "MACRODESC";
			this.staMACRODESC.Location = new System.Drawing.Point(11, 147);
			this.staMACRODESC.Name = "staMACRODESC";
			this.staMACRODESC.Prefix = false;
			this.staMACRODESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
			this.staMACRODESC.RowsetName = "APPMACRO";
			this.staMACRODESC.Size = new System.Drawing.Size(78, 16);
			this.staMACRODESC.TabIndex = 8;
			this.staMACRODESC.TabStop = false;
			this.staMACRODESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// fldMACRODESC
			//
			this.fldMACRODESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACRODESC.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMACRODESC.DropDownWidth = 480;
			this.fldMACRODESC.FieldName = "MACRODESC";
			this.fldMACRODESC.Location = new System.Drawing.Point(109, 147);
			this.fldMACRODESC.Name = "fldMACRODESC";
			this.fldMACRODESC.RowsetName = "APPMACRO";
			this.fldMACRODESC.Size = new System.Drawing.Size(500, 22);
			this.fldMACRODESC.TabIndex = 9;
			//
			// staMACRONAME
			//
			this.staMACRONAME.AtomType = DalteRia.AtomType.ALPHA;
			this.staMACRONAME.ControlType = DalteRia.CtlType.LABEL;
			this.staMACRONAME.FieldName = "MACRONAME";
			this.staMACRONAME.Location = new System.Drawing.Point(11, 203);
			this.staMACRONAME.Name = "staMACRONAME";
			this.staMACRONAME.Prefix = false;
			this.staMACRONAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
			this.staMACRONAME.RowsetName = "APPMACRO";
			this.staMACRONAME.Size = new System.Drawing.Size(78, 16);
			this.staMACRONAME.TabIndex = 12;
			this.staMACRONAME.TabStop = false;
			this.staMACRONAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// fldMACROTYPE
			//
			this.fldMACROTYPE.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACROTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMACROTYPE.DropDownWidth = 200;
			this.fldMACROTYPE.FieldName = "MACROTYPE";
			this.fldMACROTYPE.Location = new System.Drawing.Point(109, 231);
			this.fldMACROTYPE.Name = "fldMACROTYPE";
			this.fldMACROTYPE.RowsetName = "APPMACRO";
			this.fldMACROTYPE.Size = new System.Drawing.Size(159, 22);
			this.fldMACROTYPE.TabIndex = 15;
			this.fldMACROTYPE.SelectedIndexChanged += new System.EventHandler(this.OnTypeChanged);
			//
			// staLANGLIST
			//
			this.staLANGLIST.AtomType = DalteRia.AtomType.ALPHA;
			this.staLANGLIST.ControlType = DalteRia.CtlType.LABEL;
			this.staLANGLIST.FieldName = "DEFINEDLANGLIST";
			this.staLANGLIST.Location = new System.Drawing.Point(11, 175);
			this.staLANGLIST.Name = "staLANGLIST";
			this.staLANGLIST.Prefix = false;
			this.staLANGLIST.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
			this.staLANGLIST.RowsetName = "APPMACRO";
			this.staLANGLIST.Size = new System.Drawing.Size(96, 16);
			this.staLANGLIST.TabIndex = 10;
			this.staLANGLIST.TabStop = false;
			this.staLANGLIST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// fldLANGUE
			//
			this.fldLANGUE.BackColor = System.Drawing.SystemColors.Window;
			this.fldLANGUE.DropDownWidth = 199;
			this.fldLANGUE.FieldName = "LANGUE";
			this.fldLANGUE.Location = new System.Drawing.Point(109, 175);
			this.fldLANGUE.Name = "fldLANGUE";
			this.fldLANGUE.RowsetName = "APPMACRO";
			this.fldLANGUE.Size = new System.Drawing.Size(159, 22);
			this.fldLANGUE.TabIndex = 11;
			//
			// staAPPNAME
			//
			this.staAPPNAME.AtomType = DalteRia.AtomType.ALPHA;
			this.staAPPNAME.ControlType = DalteRia.CtlType.LABEL;
			this.staAPPNAME.FieldName = "APPNAME";
			this.staAPPNAME.Location = new System.Drawing.Point(11, 90);
			this.staAPPNAME.Name = "staAPPNAME";
			this.staAPPNAME.Prefix = false;
			this.staAPPNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
			this.staAPPNAME.RowsetName = "APPMACRO";
			this.staAPPNAME.Size = new System.Drawing.Size(96, 16);
			this.staAPPNAME.TabIndex = 4;
			this.staAPPNAME.TabStop = false;
			this.staAPPNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// fldAPPSYSTNAME
			//
			this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPSYSTNAME.DropDownWidth = 480;
			this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
			this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
			this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
			this.fldAPPSYSTNAME.RowsetName = "APPMACRO";
			this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
			this.fldAPPSYSTNAME.TabIndex = 1;
			//
			// fldSECTFULLPATH
			//
			this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
			this.fldSECTFULLPATH.DropDownWidth = 480;
			this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
			this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
			this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
			this.fldSECTFULLPATH.RowsetName = "APPMACRO";
			this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
			this.fldSECTFULLPATH.TabIndex = 3;
			//
			// fldAPPNAME
			//
			this.fldAPPNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldAPPNAME.DropDownWidth = 480;
			this.fldAPPNAME.FieldName = "APPNAME";
			this.fldAPPNAME.Location = new System.Drawing.Point(109, 90);
			this.fldAPPNAME.Name = "fldAPPNAME";
			this.fldAPPNAME.RowsetName = "APPMACRO";
			this.fldAPPNAME.Size = new System.Drawing.Size(500, 22);
			this.fldAPPNAME.TabIndex = 5;
			//
			// staMACROUNIQUENAME
			//
			this.staMACROUNIQUENAME.AtomType = DalteRia.AtomType.ALPHA;
			this.staMACROUNIQUENAME.ControlType = DalteRia.CtlType.LABEL;
			this.staMACROUNIQUENAME.FieldName = "MACROUNIQUENAME";
			this.staMACROUNIQUENAME.Location = new System.Drawing.Point(11, 119);
			this.staMACROUNIQUENAME.Name = "staMACROUNIQUENAME";
			this.staMACROUNIQUENAME.Prefix = false;
			this.staMACROUNIQUENAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
			this.staMACROUNIQUENAME.RowsetName = "APPMACRO";
			this.staMACROUNIQUENAME.Size = new System.Drawing.Size(96, 16);
			this.staMACROUNIQUENAME.TabIndex = 6;
			this.staMACROUNIQUENAME.TabStop = false;
			this.staMACROUNIQUENAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// staMACROTYPE
			//
			this.staMACROTYPE.AtomType = DalteRia.AtomType.ALPHA;
			this.staMACROTYPE.ControlType = DalteRia.CtlType.LABEL;
			this.staMACROTYPE.FieldName = "MACROTYPE";
			this.staMACROTYPE.Location = new System.Drawing.Point(11, 231);
			this.staMACROTYPE.Name = "staMACROTYPE";
			this.staMACROTYPE.Prefix = false;
			this.staMACROTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
			this.staMACROTYPE.RowsetName = "APPMACRO";
			this.staMACROTYPE.Size = new System.Drawing.Size(96, 16);
			this.staMACROTYPE.TabIndex = 14;
			this.staMACROTYPE.TabStop = false;
			this.staMACROTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// staLinkAPPSYSTNAME
			//
			this.staLinkAPPSYSTNAME.BindVisible = true;
			this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTQUEST", "APPSYSTNAME");
			this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 32);
			this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
			this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Required;
			this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
			this.staLinkAPPSYSTNAME.TabIndex = 0;
			this.staLinkAPPSYSTNAME.TabStop = true;
			this.staLinkAPPSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			//
			// staLinkSECTFULLPATH
			//
			this.staLinkSECTFULLPATH.BindVisible = true;
			this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("APPMACRO", "SECTFULLPATH");
			this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 61);
			this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
			this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Required;
			this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
			this.staLinkSECTFULLPATH.TabIndex = 2;
			this.staLinkSECTFULLPATH.TabStop = true;
			this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			//
			// fldMACRORELNAME
			//
			this.fldMACRORELNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACRORELNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMACRORELNAME.DropDownWidth = 174;
			this.fldMACRORELNAME.FieldName = "MACRORELNAME";
			this.fldMACRORELNAME.Location = new System.Drawing.Point(115, 46);
			this.fldMACRORELNAME.Name = "fldMACRORELNAME";
			this.fldMACRORELNAME.RowsetName = "APPMACRO";
			this.fldMACRORELNAME.Size = new System.Drawing.Size(196, 22);
			this.fldMACRORELNAME.TabIndex = 3;
			//
			// fldMACRONAME
			//
			this.fldMACRONAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACRONAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMACRONAME.DropDownWidth = 200;
			this.fldMACRONAME.FieldName = "MACRONAME";
			this.fldMACRONAME.Location = new System.Drawing.Point(109, 203);
			this.fldMACRONAME.Name = "fldMACRONAME";
			this.fldMACRONAME.RowsetName = "APPMACRO";
			this.fldMACRONAME.Size = new System.Drawing.Size(159, 22);
			this.fldMACRONAME.TabIndex = 13;
			//
			// staMACRORELNAME
			//
			this.staMACRORELNAME.AtomType = DalteRia.AtomType.ALPHA;
			this.staMACRORELNAME.ControlType = DalteRia.CtlType.LABEL;
			this.staMACRORELNAME.FieldName = "MACRORELNAME";
			this.staMACRORELNAME.Location = new System.Drawing.Point(8, 46);
			this.staMACRORELNAME.Name = "staMACRORELNAME";
			this.staMACRORELNAME.Prefix = false;
			this.staMACRORELNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
			this.staMACRORELNAME.RowsetName = "APPMACRO";
			this.staMACRORELNAME.Size = new System.Drawing.Size(108, 19);
			this.staMACRORELNAME.TabIndex = 2;
			this.staMACRORELNAME.TabStop = false;
			this.staMACRORELNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// grpAccess
			//
			this.grpAccess.Controls.Add(this.fldMACROACCESS);
			this.grpAccess.Controls.Add(this.staMACROACCESS);
			this.grpAccess.Controls.Add(this.fldMACRORELNAME);
			this.grpAccess.Controls.Add(this.staMACRORELNAME);
			this.grpAccess.Location = new System.Drawing.Point(286, 231);
			this.grpAccess.Name = "grpAccess";
			this.grpAccess.Size = new System.Drawing.Size(323, 74);
			this.grpAccess.TabIndex = 20;
			this.grpAccess.TabStop = false;
			//
			// gbShortcut
			//
			this.gbShortcut.Controls.Add(this.fldMACROACCKEY);
			this.gbShortcut.Controls.Add(this.ctlMACROACCKEY);
			this.gbShortcut.Location = new System.Drawing.Point(286, 175);
			this.gbShortcut.Name = "gbShortcut";
			this.gbShortcut.Size = new System.Drawing.Size(323, 50);
			this.gbShortcut.TabIndex = 18;
			this.gbShortcut.TabStop = false;
			this.gbShortcut.Text = "Shortcut Key";
			//
			// ctlMACROACCKEY
			//
			this.ctlMACROACCKEY.AutoSize = true;
			this.ctlMACROACCKEY.ErrorProvider = null;
			this.ctlMACROACCKEY.fldAccelerationKey = null;
			this.ctlMACROACCKEY.Location = new System.Drawing.Point(25, 18);
			this.ctlMACROACCKEY.Name = "ctlMACROACCKEY";
			this.ctlMACROACCKEY.Size = new System.Drawing.Size(286, 27);
			this.ctlMACROACCKEY.TabIndex = 0;
			//
			// fldROWSETTREENAME
			//
			this.fldROWSETTREENAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldROWSETTREENAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldROWSETTREENAME.ControlType = DalteRia.CtlType.COMBO;
			this.fldROWSETTREENAME.DropDownWidth = 200;
			this.fldROWSETTREENAME.FieldName = "CARDNAME";
			this.fldROWSETTREENAME.Location = new System.Drawing.Point(109, 231);
			this.fldROWSETTREENAME.Name = "fldROWSETTREENAME";
			this.fldROWSETTREENAME.RowsetName = "APPMACRO";
			this.fldROWSETTREENAME.Size = new System.Drawing.Size(159, 22);
			this.fldROWSETTREENAME.TabIndex = 17;
			//
			// staROWSETTREENAME
			//
			this.staROWSETTREENAME.AtomType = DalteRia.AtomType.ALPHA;
			this.staROWSETTREENAME.ControlType = DalteRia.CtlType.LABEL;
			this.staROWSETTREENAME.FieldName = "CARDNAME";
			this.staROWSETTREENAME.Location = new System.Drawing.Point(11, 231);
			this.staROWSETTREENAME.Name = "staROWSETTREENAME";
			this.staROWSETTREENAME.Prefix = false;
			this.staROWSETTREENAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
			this.staROWSETTREENAME.RowsetName = "APPMACRO";
			this.staROWSETTREENAME.Size = new System.Drawing.Size(96, 16);
			this.staROWSETTREENAME.TabIndex = 16;
			this.staROWSETTREENAME.TabStop = false;
			this.staROWSETTREENAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// tabMacro
			//
			this.tabMacro.Controls.Add(this.tabPageDef);
			this.tabMacro.Controls.Add(this.tabPageMacro);
			this.tabMacro.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMacro.ImageList = this.images;
			this.tabMacro.Location = new System.Drawing.Point(0, 24);
			this.tabMacro.Name = "tabMacro";
			this.tabMacro.SelectedIndex = 0;
			this.tabMacro.Size = new System.Drawing.Size(638, 446);
			this.tabMacro.TabIndex = 1;
			//
			// tabPageDef
			//
			this.tabPageDef.AutoScroll = true;
			this.tabPageDef.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageDef.Controls.Add(this.grpAccess);
			this.tabPageDef.Controls.Add(this.gbShortcut);
			this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
			this.tabPageDef.Controls.Add(this.fldROWSETTREENAME);
			this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
			this.tabPageDef.Controls.Add(this.fldLANGUE);
			this.tabPageDef.Controls.Add(this.staMACROUNIQUENAME);
			this.tabPageDef.Controls.Add(this.fldMACROUNIQUENAME);
			this.tabPageDef.Controls.Add(this.staMACRONAME);
			this.tabPageDef.Controls.Add(this.fldMACRONAME);
			this.tabPageDef.Controls.Add(this.staLANGLIST);
			this.tabPageDef.Controls.Add(this.staMACRODESC);
			this.tabPageDef.Controls.Add(this.fldAPPNAME);
			this.tabPageDef.Controls.Add(this.staAPPNAME);
			this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
			this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
			this.tabPageDef.Controls.Add(this.fldMACRODESC);
			this.tabPageDef.Controls.Add(this.fldMACROTYPE);
			this.tabPageDef.Controls.Add(this.staROWSETTREENAME);
			this.tabPageDef.Controls.Add(this.staMACROTYPE);
			this.tabPageDef.ImageIndex = 0;
			this.tabPageDef.Location = new System.Drawing.Point(4, 23);
			this.tabPageDef.Name = "tabPageDef";
			this.tabPageDef.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDef.Size = new System.Drawing.Size(630, 419);
			this.tabPageDef.TabIndex = 0;
			this.tabPageDef.Text = "Definition";
			//
			// tabPageMacro
			//
			this.tabPageMacro.AutoScroll = true;
			this.tabPageMacro.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageMacro.Controls.Add(this.grpSubstParam);
			this.tabPageMacro.Controls.Add(this.butArguments);
			this.tabPageMacro.Controls.Add(this.staLinkMACROSQLCMD);
			this.tabPageMacro.Controls.Add(this.butValidCmd);
			this.tabPageMacro.Controls.Add(this.fldMACROSQLCMD);
			this.tabPageMacro.ImageIndex = 4;
			this.tabPageMacro.Location = new System.Drawing.Point(4, 23);
			this.tabPageMacro.Name = "tabPageMacro";
			this.tabPageMacro.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageMacro.Size = new System.Drawing.Size(630, 419);
			this.tabPageMacro.TabIndex = 1;
			this.tabPageMacro.Text = "Macro";
			//
			// grpSubstParam
			//
			this.grpSubstParam.Controls.Add(this.panelMacroQuest);
			this.grpSubstParam.Location = new System.Drawing.Point(8, 147);
			this.grpSubstParam.Name = "grpSubstParam";
			this.grpSubstParam.Size = new System.Drawing.Size(601, 258);
			this.grpSubstParam.TabIndex = 5;
			this.grpSubstParam.TabStop = false;
			this.grpSubstParam.Text = "Paramètres de substitution";
			//
			// panelMacroQuest
			//
			this.panelMacroQuest.Controls.Add(this.nodeAPPMACROQUEST);
			this.panelMacroQuest.Controls.Add(this.butRename);
			this.panelMacroQuest.Controls.Add(this.lnkQUNAME);
			this.panelMacroQuest.Controls.Add(this.fldQUSTATE_MACRO_ARG);
			this.panelMacroQuest.Controls.Add(this.staQUSUBST);
			this.panelMacroQuest.Controls.Add(this.staQUDEFANS);
			this.panelMacroQuest.Controls.Add(this.fldQUSUBST);
			this.panelMacroQuest.Controls.Add(this.fldQUDEFANS);
			this.panelMacroQuest.Controls.Add(this.staQUDESC);
			this.panelMacroQuest.Controls.Add(this.fldQUDESC);
			this.panelMacroQuest.Controls.Add(this.staQUINDEX);
			this.panelMacroQuest.Controls.Add(this.fldQUINDEX);
			this.panelMacroQuest.Controls.Add(this.fldQUNAME);
			this.panelMacroQuest.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMacroQuest.Location = new System.Drawing.Point(3, 16);
			this.panelMacroQuest.Name = "panelMacroQuest";
			this.panelMacroQuest.Size = new System.Drawing.Size(595, 239);
			this.panelMacroQuest.TabIndex = 0;
			//
			// nodeAPPMACROQUEST
			//
			this.nodeAPPMACROQUEST.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.nodeAPPMACROQUEST.Divider = false;
			this.nodeAPPMACROQUEST.DropDownArrows = true;
			this.nodeAPPMACROQUEST.Location = new System.Drawing.Point(0, 0);
			this.nodeAPPMACROQUEST.Name = "nodeAPPMACROQUEST";
			this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler = null;
			this.nodeAPPMACROQUEST.ShowToolTips = true;
			this.nodeAPPMACROQUEST.Size = new System.Drawing.Size(595, 26);
			this.nodeAPPMACROQUEST.TabIndex = 0;
			this.nodeAPPMACROQUEST.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.nodeAPPMACROQUEST.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small;
			//
			// butRename
			//
			this.butRename.Enabled = false;
			this.butRename.Image = ((System.Drawing.Image)(resources.GetObject("butRename.Image")));
			this.butRename.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butRename.Location = new System.Drawing.Point(472, 153);
			this.butRename.Name = "butRename";
			this.butRename.Size = new System.Drawing.Size(107, 22);
			this.butRename.TabIndex = 11;
			this.butRename.Text = "Rename...";
			this.butRename.Click += new System.EventHandler(this.OnRenameParam);
			//
			// lnkQUNAME
			//
			this.lnkQUNAME.BindVisible = true;
			this.lnkQUNAME.Enabled = false;
			this.lnkQUNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("APPMACROQUEST", "QUNAME");
			this.lnkQUNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lnkQUNAME.Location = new System.Drawing.Point(8, 40);
			this.lnkQUNAME.Name = "lnkQUNAME";
			this.lnkQUNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Required;
			this.lnkQUNAME.Size = new System.Drawing.Size(76, 16);
			this.lnkQUNAME.TabIndex = 1;
			this.lnkQUNAME.TabStop = true;
			this.lnkQUNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			//
			// fldQUSTATE_MACRO_ARG
			//
			this.fldQUSTATE_MACRO_ARG.BackColor = System.Drawing.Color.Transparent;
			this.fldQUSTATE_MACRO_ARG.ControlType = DalteRia.CtlType.CHKBOX;
			this.fldQUSTATE_MACRO_ARG.DropDownWidth = 41;
			this.fldQUSTATE_MACRO_ARG.FieldName = "QUSTATE_MACRO_ARG";
			this.fldQUSTATE_MACRO_ARG.Location = new System.Drawing.Point(109, 184);
			this.fldQUSTATE_MACRO_ARG.Name = "fldQUSTATE_MACRO_ARG";
			this.fldQUSTATE_MACRO_ARG.Placement = DalteRia.Placement.Right;
			this.fldQUSTATE_MACRO_ARG.RowsetName = "APPMACROQUEST";
			this.fldQUSTATE_MACRO_ARG.Size = new System.Drawing.Size(190, 44);
			this.fldQUSTATE_MACRO_ARG.TabIndex = 12;
			//
			// staQUSUBST
			//
			this.staQUSUBST.AtomType = DalteRia.AtomType.ALPHA;
			this.staQUSUBST.ControlType = DalteRia.CtlType.LABEL;
			this.staQUSUBST.FieldName = "QUSUBST";
			this.staQUSUBST.Location = new System.Drawing.Point(8, 151);
			this.staQUSUBST.Name = "staQUSUBST";
			this.staQUSUBST.Prefix = false;
			this.staQUSUBST.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
			this.staQUSUBST.RowsetName = "APPMACROQUEST";
			this.staQUSUBST.Size = new System.Drawing.Size(79, 27);
			this.staQUSUBST.TabIndex = 9;
			this.staQUSUBST.TabStop = false;
			this.staQUSUBST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// staQUDEFANS
			//
			this.staQUDEFANS.AtomType = DalteRia.AtomType.ALPHA;
			this.staQUDEFANS.ControlType = DalteRia.CtlType.LABEL;
			this.staQUDEFANS.FieldName = "QUDEFANS";
			this.staQUDEFANS.Location = new System.Drawing.Point(8, 69);
			this.staQUDEFANS.Name = "staQUDEFANS";
			this.staQUDEFANS.Prefix = false;
			this.staQUDEFANS.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
			this.staQUDEFANS.RowsetName = "APPMACROQUEST";
			this.staQUDEFANS.Size = new System.Drawing.Size(81, 16);
			this.staQUDEFANS.TabIndex = 3;
			this.staQUDEFANS.TabStop = false;
			this.staQUDEFANS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// fldQUSUBST
			//
			this.fldQUSUBST.BackColor = System.Drawing.SystemColors.Control;
			this.fldQUSUBST.DropDownWidth = 424;
			this.fldQUSUBST.Enabled = false;
			this.fldQUSUBST.FieldName = "QUSUBST";
			this.fldQUSUBST.Location = new System.Drawing.Point(109, 153);
			this.fldQUSUBST.Name = "fldQUSUBST";
			this.fldQUSUBST.RowsetName = "APPMACROQUEST";
			this.fldQUSUBST.Size = new System.Drawing.Size(357, 22);
			this.fldQUSUBST.TabIndex = 10;
			//
			// fldQUDEFANS
			//
			this.fldQUDEFANS.BackColor = System.Drawing.SystemColors.Window;
			this.fldQUDEFANS.DropDownWidth = 424;
			this.fldQUDEFANS.FieldName = "QUDEFANS";
			this.fldQUDEFANS.Location = new System.Drawing.Point(109, 66);
			this.fldQUDEFANS.Name = "fldQUDEFANS";
			this.fldQUDEFANS.RowsetName = "APPMACROQUEST";
			this.fldQUDEFANS.Size = new System.Drawing.Size(470, 22);
			this.fldQUDEFANS.TabIndex = 4;
			//
			// staQUDESC
			//
			this.staQUDESC.AtomType = DalteRia.AtomType.ALPHA;
			this.staQUDESC.ControlType = DalteRia.CtlType.LABEL;
			this.staQUDESC.FieldName = "QUDESC";
			this.staQUDESC.Location = new System.Drawing.Point(8, 98);
			this.staQUDESC.Name = "staQUDESC";
			this.staQUDESC.Prefix = false;
			this.staQUDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
			this.staQUDESC.RowsetName = "APPMACROQUEST";
			this.staQUDESC.Size = new System.Drawing.Size(81, 16);
			this.staQUDESC.TabIndex = 5;
			this.staQUDESC.TabStop = false;
			this.staQUDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// fldQUDESC
			//
			this.fldQUDESC.BackColor = System.Drawing.SystemColors.Window;
			this.fldQUDESC.DropDownWidth = 424;
			this.fldQUDESC.FieldName = "QUDESC";
			this.fldQUDESC.Location = new System.Drawing.Point(109, 95);
			this.fldQUDESC.Name = "fldQUDESC";
			this.fldQUDESC.RowsetName = "APPMACROQUEST";
			this.fldQUDESC.Size = new System.Drawing.Size(470, 22);
			this.fldQUDESC.TabIndex = 6;
			//
			// staQUINDEX
			//
			this.staQUINDEX.AtomType = DalteRia.AtomType.ALPHA;
			this.staQUINDEX.ControlType = DalteRia.CtlType.LABEL;
			this.staQUINDEX.FieldName = "QUINDEX";
			this.staQUINDEX.Location = new System.Drawing.Point(8, 127);
			this.staQUINDEX.Name = "staQUINDEX";
			this.staQUINDEX.Prefix = false;
			this.staQUINDEX.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.Required;
			this.staQUINDEX.RowsetName = "APPMACROQUEST";
			this.staQUINDEX.Size = new System.Drawing.Size(88, 16);
			this.staQUINDEX.TabIndex = 7;
			this.staQUINDEX.TabStop = false;
			this.staQUINDEX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			//
			// fldQUINDEX
			//
			this.fldQUINDEX.BackColor = System.Drawing.SystemColors.Window;
			this.fldQUINDEX.DropDownWidth = 41;
			this.fldQUINDEX.FieldName = "QUINDEX";
			this.fldQUINDEX.Location = new System.Drawing.Point(109, 124);
			this.fldQUINDEX.Name = "fldQUINDEX";
			this.fldQUINDEX.RowsetName = "APPMACROQUEST";
			this.fldQUINDEX.Size = new System.Drawing.Size(41, 22);
			this.fldQUINDEX.TabIndex = 8;
			//
			// fldQUNAME
			//
			this.fldQUNAME.BackColor = System.Drawing.SystemColors.Window;
			this.fldQUNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldQUNAME.ControlType = DalteRia.CtlType.COMBO;
			this.fldQUNAME.DropDownWidth = 424;
			this.fldQUNAME.FieldName = "QUNAME";
			this.fldQUNAME.Location = new System.Drawing.Point(109, 37);
			this.fldQUNAME.Name = "fldQUNAME";
			this.fldQUNAME.RowsetName = "APPMACROQUEST";
			this.fldQUNAME.Size = new System.Drawing.Size(470, 22);
			this.fldQUNAME.TabIndex = 2;
			//
			// butArguments
			//
			this.butArguments.Image = ((System.Drawing.Image)(resources.GetObject("butArguments.Image")));
			this.butArguments.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butArguments.Location = new System.Drawing.Point(435, 115);
			this.butArguments.Name = "butArguments";
			this.butArguments.Size = new System.Drawing.Size(174, 24);
			this.butArguments.TabIndex = 4;
			this.butArguments.Text = "Actualiser les parametres";
			this.butArguments.Click += new System.EventHandler(this.OnAdjustParameters);
			//
			// staLinkMACROSQLCMD
			//
			this.staLinkMACROSQLCMD.BindVisible = true;
			this.staLinkMACROSQLCMD.FieldFullName = new DalteRia.Toolkit.FldFullName("APPMACRO", "MACROSQLCMD");
			this.staLinkMACROSQLCMD.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.staLinkMACROSQLCMD.Location = new System.Drawing.Point(8, 32);
			this.staLinkMACROSQLCMD.Name = "staLinkMACROSQLCMD";
			this.staLinkMACROSQLCMD.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.Required;
			this.staLinkMACROSQLCMD.Size = new System.Drawing.Size(96, 16);
			this.staLinkMACROSQLCMD.TabIndex = 0;
			this.staLinkMACROSQLCMD.TabStop = true;
			this.staLinkMACROSQLCMD.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			//
			// butValidCmd
			//
			this.butValidCmd.Image = ((System.Drawing.Image)(resources.GetObject("butValidCmd.Image")));
			this.butValidCmd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.butValidCmd.Location = new System.Drawing.Point(8, 56);
			this.butValidCmd.Name = "butValidCmd";
			this.butValidCmd.Size = new System.Drawing.Size(88, 24);
			this.butValidCmd.TabIndex = 3;
			this.butValidCmd.Text = "Valider";
			this.butValidCmd.Click += new System.EventHandler(this.OnButValidClick);
			//
			// fldMACROSQLCMD
			//
			this.fldMACROSQLCMD.AutoHScroll = false;
			this.fldMACROSQLCMD.AutoVScroll = true;
			this.fldMACROSQLCMD.BackColor = System.Drawing.SystemColors.Window;
			this.fldMACROSQLCMD.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMACROSQLCMD.DropDownWidth = 480;
			this.fldMACROSQLCMD.FieldName = "MACROSQLCMD";
			this.fldMACROSQLCMD.Location = new System.Drawing.Point(109, 32);
			this.fldMACROSQLCMD.Multiline = true;
			this.fldMACROSQLCMD.Name = "fldMACROSQLCMD";
			this.fldMACROSQLCMD.RowsetName = "APPMACRO";
			this.fldMACROSQLCMD.Size = new System.Drawing.Size(500, 77);
			this.fldMACROSQLCMD.TabIndex = 2;
			//
			// frmRepEditorChildMacro
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 470);
			this.Name = "frmRepEditorChildMacro";
			this.Text = "";
			this.panelMain.ResumeLayout(false);
			this.grpAccess.ResumeLayout(false);
			this.gbShortcut.ResumeLayout(false);
			this.gbShortcut.PerformLayout();
			this.tabMacro.ResumeLayout(false);
			this.tabPageDef.ResumeLayout(false);
			this.tabPageMacro.ResumeLayout(false);
			this.grpSubstParam.ResumeLayout(false);
			this.panelMacroQuest.ResumeLayout(false);
			this.panelMacroQuest.PerformLayout();
			this.ResumeLayout(false);

		}
	}
	
}
