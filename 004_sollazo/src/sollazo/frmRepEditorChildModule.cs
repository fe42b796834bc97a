/*
 * Runs the module page of a repository editor: it shows one module's definition and notes, and
 * adds the module commands (export, import, move, change type, copy as program, compare, check
 * in/out) to the host editor's Tools menu, context menu and page buttons. PostInitV registers
 * those commands and Dispose removes them by the same names. EnforceSecurity recomputes every
 * command state from the row count, module type, security checks and version-control checks, and
 * RefreshStatus reruns it after each version-control action. Most commands that write to the
 * repository first refuse to run while the editor holds unsaved changes.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;

using DalteRia;
using DalteRia.UDA;
using sdProtec;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DevComponents.DotNetBar;
using sollazo.Delta;

#endregion Using directives

namespace sollazo
{
	public sealed partial class frmRepEditorChildModule : frmRepEditorChild
	{
		#region Const

		/// <summary>
		/// Each name is used three ways: as the Tools submenu item key, as the context menu item
		/// Name, and as the command key in the editor's command holder. Dispose removes items by
		/// these same strings, so a rename here must stay consistent across all three.
		/// </summary>
		private const string EXPORT_MODULE         = "miExportModule";
		private const string IMPORT_MODULE         = "miImportModule";
		private const string CHANGE_TYPE           = "miChangeType";
		private const string COPY_AS_PROGRAM       = "miCopyAsProgram";
		private const string CMD_MOVE_TO           = "miMoveTo";
		private const string COMPARE_MODULE        = "miCompareModule";
		private const string VCS_MODULE            = "miVCS";
		private const string CHECKOUT_MODULE       = "miCheckOut";
		private const string CHECKIN_MODULE        = "miCheckIn";
		private const string UNDO_CHECKOUT_MODULE  = "miUndoCheckOut";

		#endregion Const

		#region Attributs

		/// <summary>
		/// Set only by the parameterised constructor. The parameterless constructor leaves it null,
		/// which is why OnBeforeExecuteCmd and BeforeSaveB test it before use.
		/// </summary>
		private RepModule                   m_module;

		#endregion  Attributs

		#region Accessor

		/// <summary>
		/// Upper-cases the case-preserving name, e.g. "Util" gives "UTIL" and "$all" gives "$ALL",
		/// so the "$ALL" tests elsewhere match whatever casing the user typed.
		/// </summary>
		private string                      ModuleName { get { return m_module.rsModule.ModuleNameCase.ToUpper(); } }

		#endregion  Accessor


		#region Ctor/Dtor

		/// <summary>
		/// Builds only the designer controls. No rowset tree is bound, so m_module stays null.
		/// </summary>
		public frmRepEditorChildModule()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Passes "MODULE" and the RE_MODULE kind to the base class, which sets up the rowset tree
		/// that is cast below.
		/// </summary>
		public frmRepEditorChildModule(DalteRia.Application    app,
                                       frmBaseSBEditor      repEditor,
                                       ISelectionBufferUI  selectionBufferUI,
                                       frmUserDefAttr       frmUserDefAttr,
                                       Rowset                   rsSelectionBuffer)
            : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "MODULE", frmRepEditorChild.RepEditorChildTypeE.RE_MODULE, "txtfrmRepModule")
		{
			InitializeComponent();

			// The base constructor must have created RowsetTree already. The cast assumes it is a
			// RepModule, and the rsModule accessors used throughout the class depend on it.
			m_module = (RepModule)this.RowsetTree;
		}



		/// <summary>
		/// Undoes what PostInitV added to the host editor, so closing this page does not leave
		/// module commands in a shared menu.
		/// </summary>
		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				// m_repEditor can be null when the form was built with the parameterless
				// constructor. In that case there is nothing to detach.
				if (m_repEditor != null)
				{
					// Remove specific command from Menu
					DevComponents.DotNetBar.Bar         bar       = m_repEditor.MainBar.Bars["mnuMain"];
					DevComponents.DotNetBar.ButtonItem  miTools   = (DevComponents.DotNetBar.ButtonItem)bar.Items["miTools"];
					// The VCS submenu is looked up before anything is removed, because its own
					// children have to be detached from it directly.
					ButtonItem                          miVCS     = (ButtonItem)miTools.SubItems[VCS_MODULE];

					miTools.SubItems.Remove(EXPORT_MODULE);
					miTools.SubItems.Remove(IMPORT_MODULE);
					miTools.SubItems.Remove(CMD_MOVE_TO);
					miTools.SubItems.Remove(CHANGE_TYPE);
					miTools.SubItems.Remove(COPY_AS_PROGRAM);
					miTools.SubItems.Remove(COMPARE_MODULE);

					// VCS command
					miVCS.SubItems.Remove(CHECKIN_MODULE);
					miVCS.SubItems.Remove(CHECKOUT_MODULE);
					miVCS.SubItems.Remove(UNDO_CHECKOUT_MODULE);
					// Check-out, check-in and undo are removed from the VCS submenu first, and
					// only then is the VCS entry itself removed from Tools.
					miTools.SubItems.Remove(VCS_MODULE);

					// Drops every command registered in PostInitV, including SECURITY, which comes
					// from the base class and is bound here to the Security button and context
					// item.
					m_repEditor.m_cmdHolder.RemoveCmd(EXPORT_MODULE);
					m_repEditor.m_cmdHolder.RemoveCmd(IMPORT_MODULE);
					m_repEditor.m_cmdHolder.RemoveCmd(CMD_MOVE_TO);
					m_repEditor.m_cmdHolder.RemoveCmd(CHANGE_TYPE);
					m_repEditor.m_cmdHolder.RemoveCmd(COPY_AS_PROGRAM);
					m_repEditor.m_cmdHolder.RemoveCmd(SECURITY);
					m_repEditor.m_cmdHolder.RemoveCmd(COMPARE_MODULE);
					m_repEditor.m_cmdHolder.RemoveCmd(VCS_MODULE );
					m_repEditor.m_cmdHolder.RemoveCmd(CHECKOUT_MODULE);
					m_repEditor.m_cmdHolder.RemoveCmd(CHECKIN_MODULE);
					m_repEditor.m_cmdHolder.RemoveCmd(UNDO_CHECKOUT_MODULE);
				}

				// Frees the designer container, which owns indicatorFldModNotes.
				if (components != null) components.Dispose();
			}

			base.Dispose(bDisposing);
		}

		#endregion

		/// <summary>
		/// Post an initialize method.
		/// This method is safe to call by all Editor.
		/// </summary>
		public override void PostInitV()
		{
			// Base initialisation runs first, so m_txtTranslator, the main bar and the context
			// menu exist before they are used below.
			base.PostInitV();

			// Fills the page's own toolbar with the standard system commands before the
			// module-specific menus are added.
			InitSystemToolbarv(tbSystem.Items);

			// Toolbar Customization
		    DevComponents.DotNetBar.Bar                                  bar                       = m_repEditor.MainBar.Bars["mnuMain"];
		    DevComponents.DotNetBar.ButtonItem                           miFile                    = (DevComponents.DotNetBar.ButtonItem)bar.Items["miFile"];
			DevComponents.DotNetBar.ButtonItem                           miTools                   = (DevComponents.DotNetBar.ButtonItem)bar.Items["miTools"];

			// Popup Customization
			System.Windows.Forms.ContextMenu                                ctxMenu     = m_repEditor.BaseContextMenu;

			// Menu Customization
			ButtonItem      miExport, miImport, miChangeType, miCopyAs, miMoveTo, miCompare, miVCS,
                            miCheckOut, miCheckIn, miUndoCheckOut;

			// Menu captions come from the translator keyed by each command name. The context menu
			// items below reuse these captions, so both menus show the same text.
			miExport = new ButtonItem(EXPORT_MODULE,     m_txtTranslator.GetItemText(EXPORT_MODULE,      "Text"));
			miImport = new ButtonItem(IMPORT_MODULE,     m_txtTranslator.GetItemText(IMPORT_MODULE,      "Text"));
			miChangeType = new ButtonItem(CHANGE_TYPE,   m_txtTranslator.GetItemText(CHANGE_TYPE,        "Text"));
			miCopyAs = new ButtonItem(COPY_AS_PROGRAM,   m_txtTranslator.GetItemText(COPY_AS_PROGRAM,    "Text"));
			miMoveTo = new ButtonItem(CMD_MOVE_TO,       m_txtTranslator.GetItemText(CMD_MOVE_TO,        "Text"));
			miCompare = new ButtonItem(COMPARE_MODULE,   m_txtTranslator.GetItemText(COMPARE_MODULE,      "Text"));
			miVCS = new ButtonItem(VCS_MODULE,           m_txtTranslator.GetItemText(VCS_MODULE,         "Text"));
			miCheckOut = new ButtonItem(CHECKOUT_MODULE, m_txtTranslator.GetItemText(CHECKOUT_MODULE,    "Text"));
			miCheckIn = new ButtonItem(CHECKIN_MODULE,    m_txtTranslator.GetItemText(CHECKIN_MODULE,     "Text"));
			miUndoCheckOut = new ButtonItem(UNDO_CHECKOUT_MODULE, m_txtTranslator.GetItemText(UNDO_CHECKOUT_MODULE, "Text"));

			// Image indexes refer to the host bar's image list, not this form's images list.
			miCompare.ImageIndex = 58;
			miCompare.BeginGroup	 = true;
			miExport.BeginGroup  = true;

			miVCS.ImageIndex = 63;
			miVCS.BeginGroup = true;
			// Check-out, check-in and undo form a nested submenu. Dispose relies on this nesting
			// when it removes them.
			miVCS.SubItems.AddRange(new BaseItem[] { miCheckOut, miCheckIn, miUndoCheckOut });

			miTools.SubItems.AddRange(new BaseItem[] { miVCS, miExport, miImport, miChangeType, miMoveTo,
                                                       miCopyAs, miCompare });

			MenuItem   mnuExport, mnuImport, mnuChangeType, mnuCopyAs, mnuSec, mnuMoveTo, mnuCompare, mnuVCS,
                        mnuCheckOut, mnuCheckIn, mnuUndoCheckOut;

			// Five separate separator items are created because a MenuItem can belong to only one
			// position in a menu.
			System.Windows.Forms.MenuItem   sep1 = new MenuItem("-");
			System.Windows.Forms.MenuItem   sep2 = new MenuItem("-");
			System.Windows.Forms.MenuItem   sep3 = new MenuItem("-");
			System.Windows.Forms.MenuItem   sep4 = new MenuItem("-");
			System.Windows.Forms.MenuItem   sep5 = new MenuItem("-");

			mnuExport = new MenuItem(miExport.Text);
			mnuExport.Name = EXPORT_MODULE;
			mnuImport = new MenuItem(miImport.Text);
			mnuImport.Name = IMPORT_MODULE;
			mnuChangeType = new MenuItem(miChangeType.Text);
			mnuChangeType.Name = CHANGE_TYPE;
			mnuCopyAs = new MenuItem(miCopyAs.Text);
			mnuCopyAs.Name = COPY_AS_PROGRAM;
			mnuSec = new MenuItem(m_txtTranslator.GetItemText(SECURITY, "Text"));
			mnuSec.Name = SECURITY;
			mnuMoveTo = new MenuItem(miMoveTo.Text);
			mnuMoveTo.Name = CMD_MOVE_TO;
			mnuCompare = new MenuItem(miCompare.Text);
			mnuCompare.Name = COMPARE_MODULE;

			mnuVCS = new MenuItem(miVCS.Text);
			mnuVCS.Name = VCS_MODULE;
			mnuCheckOut = new MenuItem(miCheckOut.Text);
			mnuCheckOut.Name = CHECKOUT_MODULE;
			mnuCheckIn = new MenuItem(miCheckIn.Text);
			mnuCheckIn.Name = CHECKIN_MODULE;
			mnuUndoCheckOut = new MenuItem(miUndoCheckOut.Text);
			mnuUndoCheckOut.Name = UNDO_CHECKOUT_MODULE;

			// Order in the context menu: export/import, the three VCS actions, type/move/copy,
			// security, then compare, with a separator between each group.
			ctxMenu.MenuItems.AddRange( new MenuItem[] { sep1, mnuExport, mnuImport, sep2,
                                                         mnuCheckOut, mnuCheckIn, mnuUndoCheckOut, sep3,
                                                         mnuChangeType, mnuMoveTo, mnuCopyAs, sep4,
                                                         mnuSec, sep5, mnuCompare } );

			// Handlers and starting states are registered per command name. The VCS actions start
			// disabled, and EnforceSecurity later enables or hides them according to rights and
			// version-control status.
			m_repEditor.m_cmdHolder.AddCmd( EXPORT_MODULE, new CmdHolder.OnCommand(CmdExportModule), CmdHolder.CmdStateE.CMD_ENABLED );
			m_repEditor.m_cmdHolder.AddCmd( IMPORT_MODULE, new CmdHolder.OnCommand(CmdImportModule), CmdHolder.CmdStateE.CMD_ENABLED );
			m_repEditor.m_cmdHolder.AddCmd( COPY_AS_PROGRAM, new CmdHolder.OnCommand(CmdCopyAsProgram), CmdHolder.CmdStateE.CMD_ENABLED );
			m_repEditor.m_cmdHolder.AddCmd( CHANGE_TYPE, new CmdHolder.OnCommand(CmdChangeType), CmdHolder.CmdStateE.CMD_ENABLED );
			m_repEditor.m_cmdHolder.AddCmd( CMD_MOVE_TO, new CmdHolder.OnCommand(CmdMoveTo), CmdHolder.CmdStateE.CMD_ENABLED );
			m_repEditor.m_cmdHolder.AddCmd( SECURITY, new CmdHolder.OnCommand(CmdSecurity), CmdHolder.CmdStateE.CMD_ENABLED );
			m_repEditor.m_cmdHolder.AddCmd( COMPARE_MODULE, new CmdHolder.OnCommand(CmdCompareModule), CmdHolder.CmdStateE.CMD_ENABLED );
			// The VCS entry has no handler: it only opens the submenu holding the three
			// version-control actions.
			m_repEditor.m_cmdHolder.AddCmd( VCS_MODULE, null, CmdHolder.CmdStateE.CMD_VISIBLE );
			m_repEditor.m_cmdHolder.AddCmd( CHECKOUT_MODULE, new CmdHolder.OnCommand(CmdCheckOut), CmdHolder.CmdStateE.CMD_DISABLED );
			m_repEditor.m_cmdHolder.AddCmd( CHECKIN_MODULE, new CmdHolder.OnCommand(CmdCheckIn), CmdHolder.CmdStateE.CMD_DISABLED );
			m_repEditor.m_cmdHolder.AddCmd( UNDO_CHECKOUT_MODULE, new CmdHolder.OnCommand(CmdUndoCheckOut), CmdHolder.CmdStateE.CMD_DISABLED );

			// Add command to each subitem.
			m_repEditor.m_cmdHolder.AddTrigger( null, EXPORT_MODULE, miExport, mnuExport, btnExport );
			m_repEditor.m_cmdHolder.AddTrigger( null, IMPORT_MODULE, miImport, mnuImport, btnImport );
			// Copy-as-program, change type and move-to are bound only to menu items, with no page
			// button. Security has a context item and a button but no Tools entry.
			m_repEditor.m_cmdHolder.AddTrigger( null, COPY_AS_PROGRAM, miCopyAs, mnuCopyAs );
			m_repEditor.m_cmdHolder.AddTrigger( null, CHANGE_TYPE, miChangeType, mnuChangeType );
			m_repEditor.m_cmdHolder.AddTrigger( null, CMD_MOVE_TO, miMoveTo, mnuMoveTo );
			m_repEditor.m_cmdHolder.AddTrigger( null, SECURITY, mnuSec, btnSecurity );
			m_repEditor.m_cmdHolder.AddTrigger( null, COMPARE_MODULE, miCompare, mnuCompare, btnCompare );
			m_repEditor.m_cmdHolder.AddTrigger( null, VCS_MODULE, miVCS );
			m_repEditor.m_cmdHolder.AddTrigger( null, CHECKOUT_MODULE, miCheckOut, mnuCheckOut, btnCheckOut );
			m_repEditor.m_cmdHolder.AddTrigger( null, CHECKIN_MODULE, miCheckIn, mnuCheckIn, btnCheckIn );
			m_repEditor.m_cmdHolder.AddTrigger( null, UNDO_CHECKOUT_MODULE, miUndoCheckOut, mnuUndoCheckOut, btnUndoCheckOut );
		}

		/// <summary>
		/// Shows the module primary-key dialog modally over the editor and returns true only when
		/// the user confirms with OK. The using block disposes the dialog afterwards.
		/// </summary>
		public override bool AskForPrimaryKeyB(Rowset rs)
		{
			bool            bOk = false;

			using (frmRepEditorChildModulePK pkForm = new frmRepEditorChildModulePK(rs, m_repEditor))
			{
				// Ask for Primary key field
				bOk = (pkForm.ShowDialog(m_repEditor) == DialogResult.OK);
			}

			return bOk;
		}

		public override void InitV()
		{
			base.InitV();

			// Gives the toolbar the framework's handler so that its buttons act on this module's
			// rowset tree. The cast assumes the framework object is a RowsetTreeDefNodeHandler.
			tbSystem.RowsetTreeDefNodeHandler = (RowsetTreeDefNodeHandler)RowsetTreeDefFramework;
		}

		/// <summary>
		/// Only the delete-line command is handled here. Every other command goes to the base
		/// class.
		/// </summary>
		protected override void OnBeforeExecuteCmd( Object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e )
		{
			string                      szText;

			switch ( e.Cmd )
			{
			// No action is taken for a line that was never saved (Insert state) or when no module
			// is bound, and the delete proceeds uncancelled.
			case sdToolbarCmd.sdDELETE_LINE:
				if ( ( m_module != null ) && ( m_module.rsModule.LineState != LineState.LineState_Insert ) )
				{
					// The "$ALL" module cannot be deleted. A validation error is queued against
					// this rowset tree and the command is cancelled.
					if ( ModuleName == "$ALL" )
					{
						szText = m_app.GetAtomText( "UNABLE_TO_DELETE_$ALL", AtomType.ErrorMessage );
						m_app.Errors.Add( 
                            0, ErrorLevel.EL_VALIDATION_ERROR, szText,
                            this.RowsetTree.RowsetTreeDef.Name,
                            ObjType.objRowsetTree, this.RowsetTree);
						e.Cancel = true;
						break;
					}

					// Deletes the module on the data connection with COMMIT_FALSE, so the removal
					// stays inside the open transaction. A return of 0 is treated as success.
					if ( m_app.DataConnection.DeleteModule( fldAPPSYSTNAME.FieldDef.Value,
                                                        this.ModuleName,
                                                        DalteRia.Commit.COMMIT_FALSE,
                                                        DalteRia.Rep.YES ) == 0 )
					{
						// After a successful delete, the line is marked Insert so that it no
						// longer reads as an existing repository row. The command then continues.
						m_module.rsModule.LineState = LineState.LineState_Insert;
						break;
					}

					// Any non-zero return from DeleteModule cancels the delete command, and the
					// line keeps its state.
					e.Cancel = true;
				}
				break;


			default:
				base.OnBeforeExecuteCmd( sender, e );
				break;
			}
		}

		#region Command

		private void CmdExportModule()
		{
			// Export only runs on a saved editor. If there are unsaved changes, an explanatory
			// message is shown and nothing is exported.
			if (!RowsetTreeDefFramework.IsDirtyB())
			{
				m_app.DataConnection.ExportModule( fldAPPSYSTNAME.FieldDef.Value, this.ModuleName, "", DalteRia.Rep.REP_MIN );
			}
			else
			{
				MessageBox.Show( m_app.GetAtomText( "ERR_COMPLETE_EXPORT_MODULE", AtomType.ErrorMessage ),
								m_app.GetAtomText( "txtPrgTitle", AtomType.Message ),
                                MessageBoxButtons.OK);
			}
		}

		private void CmdImportModule()
		{
			ImportModule(m_app, m_repEditor, this.RowsetTreeDefFramework);
		}

		/// <summary>
		/// Static so that other editors can start a module import with their own application, host
		/// form and framework. It refuses to run while that framework reports unsaved changes.
		/// </summary>
		public static void ImportModule(  DalteRia.Application  app, 
                                    frmBaseSBEditor    frmRep, 
                                    RowsetTreeDefHandlerForSelectionBuffer rstdFwk )
		{
			if (!rstdFwk.IsDirtyB())
			{
				// Imports with REPLACE_SYSTEM and REP_MIN. The integer result decides which
				// message, if any, the user sees.
				Int32 iReturn = app.DataConnection.ImportModule( "", DalteRia.Replace.REPLACE_SYSTEM, 
                                                    DalteRia.Rep.REP_MIN );
				// test here the generic case
				// then look at the others cases
				if (iReturn == 0)
				{
					// On success the whole host form is refreshed so that the imported module
					// appears.
					frmRep.FormRefresh();
				}
                else if (iReturn == 47) // integrity protection
                {
                    MessageBox.Show(app.GetAtomText("ERR_CANNOT_IMPORT_MDL_PROTEC_VIOLATION", AtomType.ErrorMessage),
                                    app.GetAtomText("txtPrgTitle", AtomType.Message),
                                    MessageBoxButtons.OK);
                }
                else
				{
					// Codes other than 0 and 47 arrive here. For example, 71, 89 and -1 end
					// silently, while 12 shows ERR_IMPORT_FAILED followed by SCUtil's description
					// of code 12.
					switch (iReturn)
					{
					case 0:
					case 71:
					case 89:
						break;

					default:
                        if (iReturn != -1)
                        {
						    MessageBox.Show(app.GetAtomText("ERR_IMPORT_FAILED", AtomType.ErrorMessage)
                                    + " " + SCUtil.GetErrorDescription(iReturn),
									        app.GetAtomText("txtPrgTitle", AtomType.Message),
                                            MessageBoxButtons.OK);
						
                        }
						break;
					}
				}
			}
			else
			{
				MessageBox.Show( app.GetAtomText( "ERR_COMPLETE_IMPORT_MODULE", AtomType.ErrorMessage ),
                                app.GetAtomText( "txtPrgTitle", AtomType.Message ),
                                MessageBoxButtons.OK);
			}
		}

        /// <summary>
        /// Move the current module to another location in the repository. The user chooses the new location.
        /// </summary>
		private void CmdMoveTo()
		{
			// Move requires a saved editor. Otherwise the user is asked to save first.
			if (!RowsetTreeDefFramework.IsDirtyB())
			{
				frmMoveTo            frm;
				RepModule.ModuleTypeE modType = (RepModule.ModuleTypeE) fldMODTYPE.FieldDef.ValueAsInt;
				SCUtil.ComponentTypeE componentType;

				// Only public and global modules can be moved. For any other type the command does
				// nothing and shows no message.
				if ( ( modType == RepModule.ModuleTypeE.Public ) ||
					 ( modType == RepModule.ModuleTypeE.Global ) )
				{
					componentType = ( modType == RepModule.ModuleTypeE.Public ) ? SCUtil.ComponentTypeE.SCPUBLICMODULE : SCUtil.ComponentTypeE.SCGLOBALMODULE;

					// The dialog gets the current system and section plus the security object. The
					// editor is refreshed only when the dialog closes with OK.
					using (frm = new frmMoveTo(m_app, componentType, ModuleName,
									fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value,
									StudioSecurity, this.RepositoryEditor.ConfigHelper))
					{
						if (frm.ShowDialog() == DialogResult.OK)
						{
							m_repEditor.FormRefresh();
						}
					}
				}
			}
			else
			{
				MessageBox.Show( m_app.GetAtomText( "txtSaveBeforeMoveObject", AtomType.Message ),
                    m_app.GetAtomText( "txtPrgTitle", AtomType.Message ) );
			}

		}

		private void CmdChangeType()
		{
			string                  szSqlExtSysUsage, szSqlModInclusions = null, szOldType, szNewType;
			RepModule.ModuleTypeE    modType;
			DialogResult            eAnswer = DialogResult.Yes;
			SqlCursor               csrExtSysUsage;
			bool					hasExtSysUsage = false;
			bool					noErrors = true;

			// Changing the type needs a saved editor. When it is dirty, a message is shown and the
			// method returns before any SQL text is read.
			if (this.RowsetTreeDefFramework.IsDirtyB())
			{
				MessageBox.Show(m_app.GetAtomText("ERR_COMPLETE_CHANGE_TYPE", AtomType.ErrorMessage),
                                m_app.GetAtomText("txtPrgTitle", AtomType.Message));
				return;
			}

            // Both SQL commands are fetched as atom texts up front. They are used only when the
            // current type is Public.
            szSqlExtSysUsage = m_app.GetAtomText("CHECK_EXTSYS_USAGE", AtomType.SQLCOMMAND);
            szSqlModInclusions = m_app.GetAtomText("DELETE_INCLUSIONS", AtomType.SQLCOMMAND);

			// Only Public and Global are toggled. Any other type leaves the method without a
			// prompt.
			modType = (RepModule.ModuleTypeE) fldMODTYPE.FieldDef.ValueAsInt;
			if ((modType == RepModule.ModuleTypeE.Public) ||
				(modType == RepModule.ModuleTypeE.Global))
			{
				if (modType == RepModule.ModuleTypeE.Public)
				{
					szOldType = m_app.GetAtomText("txtPublicModule", AtomType.Message);
					szNewType = m_app.GetAtomText("txtGlobalModule", AtomType.Message);
				}
				else
				{
					szOldType = m_app.GetAtomText("txtGlobalModule", AtomType.Message);
					szNewType = m_app.GetAtomText("txtPublicModule", AtomType.Message);
				}

				if (MessageBox.Show(string.Format(m_app.GetAtomText("txtConfirmChangeModuleType", AtomType.Message), szOldType, szNewType), 
					m_app.GetAtomText("txtPrgTitle", AtomType.Message),
					MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					// Going from Public runs two checks. First, CHECK_EXTSYS_USAGE is executed,
					// and a fetch returning 0 (at least one row) means external-system usage
					// exists. Second, after an extra Yes/No confirmation when usage was found,
					// DELETE_INCLUSIONS is executed.
					if (modType == RepModule.ModuleTypeE.Public)
					{
						if (m_app.DataConnection.Execute(szSqlExtSysUsage, out csrExtSysUsage) == 0)
						{
							// The cursor is closed right after the first fetch, since only the
							// presence of a row matters.
							hasExtSysUsage = csrExtSysUsage.Fetch() == 0;
							csrExtSysUsage.Close();
						}
						else
						{
							noErrors = false;
							MessageBox.Show(m_app.Tool.DBErrorMessage,
								m_app.GetAtomText("txtPrgTitle", AtomType.Message));
						}

						if (noErrors)
						{
							if (hasExtSysUsage)
							{
								eAnswer = MessageBox.Show(m_app.GetAtomText("CONFIRM_TYPE_CHANGE", AtomType.Message),
								                          m_app.GetAtomText("txtPrgTitle", AtomType.Message),
                                                          MessageBoxButtons.YesNo, 
								                          MessageBoxIcon.Question);
							}

							// eAnswer starts as Yes, so when no usage was found the inclusions are
							// deleted without a second prompt. Answering No stops the change.
							if (eAnswer == DialogResult.Yes)
							{
								if (m_app.DataConnection.Execute(szSqlModInclusions) != 0)
								{
									noErrors = false;
									MessageBox.Show(m_app.Tool.DBErrorMessage,
									m_app.GetAtomText("txtPrgTitle", AtomType.Message));
								}
							}
							else
							{
								noErrors = false;
							}
						}
					}

					// Reached with noErrors still true when the type is Global, or when both
					// Public-path SQL steps succeeded. The field is then rewritten and saved.
					if (noErrors)
					{
						// Current Public writes 1 and current Global writes 2, followed by an
						// immediate SaveLine so that the new type is stored.
						fldMODTYPE.FieldDef.ValueAsInt = (modType == RepModule.ModuleTypeE.Public) ? 1 : 2;
						this.SaveLine();
					}
				}
			}
		}

		/// <summary>
		/// Makes a program from this module in several steps: ask for a new program name, export
		/// the module to a temporary file, import it back under that name, run SET_MODULE_PRIVATE,
		/// then save the new program row. Every step must return 0; otherwise the transaction is
		/// rolled back.
		/// </summary>
		private void CmdCopyAsProgram()
		{
			DalteRia.RowsetTree				repTreeNew;
			RowsetTreeDefNode				rstdNode;
			Rowset							rsNew;
			Fields							flds;
			Field							fldAPPNAME, fldAPPNAMECASE;
			RowsetTreeDef					rstd;
			bool							noErrors = false;

			string							szSqlPrivateFalse;
			string                          szExpFilename;
			Int32							iRetCode;

			// Unsaved changes block the copy, because the export reads the stored module rather
			// than the editor's data.
			if (RowsetTreeDefFramework.IsDirtyB())
			{
				MessageBox.Show(m_app.GetAtomText("ERR_COMPLETE_COPY_AS_PROGRAM", AtomType.ErrorMessage),
					m_app.GetAtomText("txtPrgTitle", AtomType.Message));
				return;
			}

			frmRepEditorChildProgramPK      pkForm;
			szSqlPrivateFalse               = m_app.GetAtomText( "SET_MODULE_PRIVATE", AtomType.SQLCOMMAND );
			rstd                            = m_app.RowsetTreeDefs["PROGRAM"];

			// The new PROGRAM tree lives only for this method. Its single blank line inherits this
			// module's system and section.
			using (repTreeNew = rstd.RowsetTrees.Create())
			{
				rsNew = repTreeNew.RootRowset;
				rsNew.AddBlankLine();
				flds = rsNew.Fields;
				flds["APPSYSTNAME"].Value = fldAPPSYSTNAME.FieldDef.Value;
				flds["SECTFULLPATH"].Value = fldSECTFULLPATH.FieldDef.Value;
				fldAPPNAME = flds["APPNAME"];
				fldAPPNAMECASE = flds["APPNAMECASE"];

				using (pkForm = new frmRepEditorChildProgramPK(rsNew))
				{
					// Ask for Primary key field
					fldAPPNAME.FieldDef.IsSelectable = true;
					// The name fields are made selectable only while the key dialog is open and
					// are reset afterwards, whatever the dialog result.
					fldAPPNAMECASE.FieldDef.IsSelectable = true;
					noErrors = (pkForm.ShowDialog(m_repEditor) == DialogResult.OK);
				}
				fldAPPNAME.FieldDef.IsSelectable = false;
				fldAPPNAMECASE.FieldDef.IsSelectable = false;

				if (noErrors)
				{
					// Rebuilds the PROGRAM SQL, then rewrites the SYSTMODULELST node's insert
					// statement so the ",APPNAME," column becomes ",MODNAME,". A node that is not
					// found is skipped.
					rstd.BuildSqlCommand(true);
					rstdNode = rstd.FindNode("SYSTMODULELST");

					if (rstdNode != null)
					{
						rstdNode.InsertSqlCommand = rstdNode.InsertSqlCommand.Replace(",APPNAME,", ",MODNAME,");
					}

					noErrors = false;
					// GetTempFileName creates a real empty file. The export writes into it and the
					// import reads it back.
					szExpFilename = Path.GetTempFileName();
					iRetCode = m_app.DataConnection.ExportModule(fldAPPSYSTNAME.FieldDef.Value,
																 this.ModuleName,
                                                                 szExpFilename,
																 DalteRia.Rep.REP_NULL);

					if (iRetCode != 0)
					{
						MessageBox.Show(m_app.GetAtomText("ERR_EXPORT_FAILED", AtomType.ErrorMessage) + iRetCode,
							m_app.GetAtomText("txtPrgTitle", AtomType.Message));
					}
					else
					{
						// The import uses REP_RENAME with the name chosen in the dialog, so the
						// copy lands under the new program name in the same system and section.
						iRetCode = m_app.DataConnection.ImportModule(szExpFilename,
																	 fldAPPSYSTNAME.FieldDef.Value,
																	 fldAPPNAME.Value,
																	 fldSECTFULLPATH.FieldDef.Value,
																	 DalteRia.Replace.REP_RENAME,
																	 DalteRia.Rep.REP_NULL);

						if (iRetCode != 0)
						{
							MessageBox.Show(m_app.GetAtomText("ERR_IMPORT_FAILED", AtomType.ErrorMessage) + iRetCode,
								m_app.GetAtomText("txtPrgTitle", AtomType.Message));
						}
						else
						{
							// The SET_MODULE_PRIVATE command runs only after a successful import.
							// Its failure shows the database error and leaves noErrors false.
							iRetCode = m_app.DataConnection.Execute(szSqlPrivateFalse);

							if (iRetCode != 0)
							{
								MessageBox.Show(m_app.Tool.DBErrorMessage,
									m_app.GetAtomText("txtPrgTitle", AtomType.Message));
							}
							else
							{
								// The new program row is written last. Only a 0 result here sets
								// noErrors to true.
								iRetCode = repTreeNew.UpdateToDb();

								if (iRetCode != 0)
								{
									MessageBox.Show(m_app.Tool.DBErrorMessage,
										m_app.GetAtomText("txtPrgTitle", AtomType.Message));
								}
								else
								{
									noErrors = true;
								}
							}
						}
					}

                    // The temporary file is deleted on every path that reached the export,
                    // successful or not.
                    File.Delete(szExpFilename);

					// Commit and refresh only when all four steps returned 0. Any failure rolls
					// back whatever the earlier steps wrote.
					if (noErrors)
					{
						m_app.DataConnection.Commit();
						m_repEditor.FormRefresh();
					}
					else
					{
						m_app.DataConnection.Rollback();
					}

				}
			}
		}

		private void CmdCompareModule()
		{
            // Compare runs only once EnsureSavedState succeeds. It then opens the delta view for
            // this system, section and module under the current connection and user.
            if (EnsureSavedState())
            {
                DeltaFormsManager.ShowDelta(this.m_repEditor, m_app.ConnectionName, m_app.UserName,
                                      "", this.CurrentSystemName,
                                      this.CurrentSectFullPath, this.CurrentModuleName, null, frmMain.SQLDesignMode);
            }
		}

        private void RefreshStatus()
        {
            // the commands and the editor's state follow the new version-control state
            EnforceSecurity();
            // Only the multi-editor has a repository tree view to redraw. For other hosts, only
            // the command states are updated.
            if (m_repEditor is frmMultiRepEditor)
            {
                (m_repEditor as frmMultiRepEditor).RepTreeView.Refresh();
            }
        }

		/// <summary>
		/// The editor refreshes only when the check-out reports success, so a failed check-out
		/// leaves the command states as they were.
		/// </summary>
		private void CmdCheckOut()
		{
            if (StudioVCS.CheckOut(this.GetSystemFromEditor(), this.GetSectionFromEditor(), this.GetModuleFromEditor()))
            {
                RefreshStatus();
            }
		}

        private void CmdCheckIn()
        {
            if (StudioVCS.CheckIn(this.GetSystemFromEditor(), this.GetSectionFromEditor(), this.GetModuleFromEditor()))
            {
                // After a check-in, the version-control manager's own status is refreshed before
                // the command states are recomputed.
                StudioVCS.Refresh();
                RefreshStatus();
            }
        }

		private void CmdUndoCheckOut()
		{
            // Same flow as check-out: command states are recomputed only on success.
            if (StudioVCS.UndoCheckOut(this.GetSystemFromEditor(), this.GetSectionFromEditor(), this.GetModuleFromEditor()))
            {
                RefreshStatus();
            }
        }

		private void CmdVCS()
		{
        }
		#endregion


		/// <summary>
		/// This method is call after open method of sub class was called.
		/// </summary>
		/// <param name="eMode"></param>
		public override void AfterOpenV(OpenItemModeE eMode)
		{
			// Some field values are fixed before the base AfterOpenV runs. The duplicate command
			// is then disabled in both the File menu and the context menu.
			FieldDefs       def;
			RCModule        rs        = m_module.rsModule;

			// before super-class method, some extra code is needed
			switch (eMode)
			{
			// Copy-insert and edit take the name and the type to create from the selection
			// buffer's field definitions.
			case OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY:
			case OpenItemModeE.ITEM_OPEN_MODE_EDIT:
                def = this.SelectionBufferRowset.RowsetDef.FieldDefs;
                fldMODNAMECASE.FieldDef.Value = def["MODNAMECASE"].Value;
				fldMODTYPE.FieldDef.Value = def["MODTYPECREATE"].Value;
				break;

			case OpenItemModeE.ITEM_OPEN_MODE_INSERT_START:
				// A fresh insert only normalises the case-sensitive and upper-case name pair, then
				// takes the type from the selection buffer.
				SCUtil.EnsureCaseSensitiveName(rs.fldMODNAMECASE, rs.fldMODNAME);
				fldMODTYPE.FieldDef.Value = this.SelectionBufferRowset.RowsetDef.FieldDefs["MODTYPECREATE"].Value;
				break;
			}

			// Children customization allow to remove dup on Menu
			System.Windows.Forms.ContextMenu ctxMenu   = m_repEditor.BaseContextMenu;

			DevComponents.DotNetBar.Bar                                  bar            = m_repEditor.MainBar.Bars["mnuMain"];
			DevComponents.DotNetBar.ButtonItem                           miFile         = (DevComponents.DotNetBar.ButtonItem)bar.Items["miFile"];
			DevComponents.DotNetBar.ButtonItem                           miTools        = (DevComponents.DotNetBar.ButtonItem)bar.Items["miTools"];
			DevComponents.DotNetBar.ButtonItem                           miDup          = (DevComponents.DotNetBar.ButtonItem)miFile.SubItems["ItemDup"];
			bool				hasLines;

			// Customize Menu
			miDup.Enabled = false;

			// Context menu entries are matched to the File menu Dup item by caption text, because
			// these context items carry no shared key.
			foreach (System.Windows.Forms.MenuItem menuItem in ctxMenu.MenuItems)
			{
				if (menuItem != null)
				{
					if (string.Compare(menuItem.Text, miDup.Text) == 0)
					{
						menuItem.Enabled = false;
					}
				}
			}

			// The system and section links are enabled only when the module rowset holds at least
			// one line.
			hasLines = (rs.LineCount != 0);
			SCUtil.EnableControl(hasLines, new Object[] { staLinkAPPSYSTNAME, staLinkSECTFULLPATH });

			base.AfterOpenV(eMode);
		}


		#region Enforce Security

		/// <summary>
		/// Handle Security
		/// </summary>
		protected override void EnforceSecurity()
		{
			// Starts as System, so with no lines loaded the type-specific checks fall through to
			// the System branches, which depend only on CanAdminAll.
			RepModule.ModuleTypeE modType = RepModule.ModuleTypeE.System;
			sdProtec.Security       secMgr;
			VCSUtil                 vcsMgr;
			SCBarCmdHolder          cmdHolder;
			string                  szSystemName, szSectFullPath, szConditionName;
			bool                    hasLines, canEditAnything = true;

			// Base rules are applied first, and the module-specific states below override them.
			base.EnforceSecurity();

			hasLines = (m_module.rsModule.LineCount > 0);
			secMgr = StudioSecurity;
			vcsMgr = this.StudioVCS;
			bool isAdminAll = secMgr.CanAdminAll();
			cmdHolder = m_repEditor.m_cmdHolder;
			szSystemName = GetSystemFromEditor();
			szSectFullPath = GetSectionFromEditor();
			szConditionName = GetModuleFromEditor();
			// szConditionName holds the module name returned by GetModuleFromEditor and is passed
			// to each per-module right. vcsControlled decides whether the VCS commands are shown
			// at all.
			bool vcsControlled = vcsMgr.IsVCSControlled(szSystemName);

			if (hasLines)
			{
				modType = (RepModule.ModuleTypeE)fldMODTYPE.FieldDef.ValueAsInt;
			}

			// Security is enabled only with lines plus admin rights for the module's type. For a
			// System module, CanAdminAll is required.
			if ( ( hasLines && ( ( ( modType == RepModule.ModuleTypeE.Global ) && ( secMgr.CanAdminGlbMod( szSystemName, szSectFullPath, szConditionName ) ) )
							 || ( ( modType == RepModule.ModuleTypeE.Public ) && ( secMgr.CanAdminPubMod( szSystemName, szSectFullPath, szConditionName ) ) )
							 || ( ( modType == RepModule.ModuleTypeE.System ) && ( isAdminAll ) ) ) ) )
			{
				m_repEditor.m_cmdHolder.SetCmdState( SECURITY, CmdHolder.CmdStateE.CMD_ENABLED );
			}
			else
			{
				m_repEditor.m_cmdHolder.SetCmdState( SECURITY, CmdHolder.CmdStateE.CMD_DISABLED );
			}

			if ( ( hasLines && ( ( ( modType == RepModule.ModuleTypeE.Global ) && ( secMgr.CanExportGlbMod( szSystemName, szSectFullPath, szConditionName ) ) )
							 || ( ( modType == RepModule.ModuleTypeE.Public ) && ( secMgr.CanExportPubMod( szSystemName, szSectFullPath, szConditionName ) ) )
							 || ( ( modType == RepModule.ModuleTypeE.System ) && ( isAdminAll ) ) ) ) )
			{
				cmdHolder.SetCmdState( EXPORT_MODULE, CmdHolder.CmdStateE.CMD_ENABLED );
			}
			else
			{
				cmdHolder.SetCmdState( EXPORT_MODULE, CmdHolder.CmdStateE.CMD_DISABLED );
				// A module that cannot be exported also cannot be copied as a program, because the
				// copy works by exporting it.
				canEditAnything = false;
			}

			// Unlike export, import does not require lines. With an empty rowset the type is
			// System, so import is enabled exactly when CanAdminAll holds.
			if ( ( ( modType == RepModule.ModuleTypeE.Global ) && ( secMgr.CanImportGlbMod( szSystemName, szSectFullPath, szConditionName ) ) )
				|| ( ( modType == RepModule.ModuleTypeE.Public ) && ( secMgr.CanImportPubMod( szSystemName, szSectFullPath, szConditionName ) ) )
				|| ( ( modType == RepModule.ModuleTypeE.System ) && ( isAdminAll ) ) )
			{
				cmdHolder.SetCmdState( IMPORT_MODULE, CmdHolder.CmdStateE.CMD_ENABLED );
			}
			else
			{
				cmdHolder.SetCmdState( IMPORT_MODULE, CmdHolder.CmdStateE.CMD_DISABLED );
			}

			if ( vcsControlled )
			{
				// The VCS submenu shows when there are lines and is disabled otherwise. The
				// individual actions follow the manager's per-module answers.
				cmdHolder.SetCmdState( VCS_MODULE, ( hasLines ) ? CmdHolder.CmdStateE.CMD_VISIBLE : CmdHolder.CmdStateE.CMD_DISABLED );

				if ( ( hasLines ) && ( vcsMgr.CanCheckOut( szSystemName, szSectFullPath, szConditionName ) ) )
				{
					cmdHolder.SetCmdState( CHECKOUT_MODULE, CmdHolder.CmdStateE.CMD_ENABLED );
				}
				else
				{
					cmdHolder.SetCmdState( CHECKOUT_MODULE, CmdHolder.CmdStateE.CMD_DISABLED );
				}

				// Undo check-out uses the same permission as check-in: both are enabled together
				// or disabled together.
				if ( ( hasLines ) && ( vcsMgr.CanCheckIn( szSystemName, szSectFullPath, szConditionName ) ) )
				{
					cmdHolder.SetCmdState( CHECKIN_MODULE, CmdHolder.CmdStateE.CMD_ENABLED );
					cmdHolder.SetCmdState( UNDO_CHECKOUT_MODULE, CmdHolder.CmdStateE.CMD_ENABLED );
				}
				else
				{
					cmdHolder.SetCmdState( CHECKIN_MODULE, CmdHolder.CmdStateE.CMD_DISABLED );
					cmdHolder.SetCmdState( UNDO_CHECKOUT_MODULE, CmdHolder.CmdStateE.CMD_DISABLED );
				}
			}
			else
			{
				// A system without version control hides the whole VCS group instead of disabling
				// it.
				cmdHolder.SetCmdState( VCS_MODULE, CmdHolder.CmdStateE.CMD_HIDDEN );
				cmdHolder.SetCmdState( CHECKOUT_MODULE, CmdHolder.CmdStateE.CMD_HIDDEN );
				cmdHolder.SetCmdState( CHECKIN_MODULE, CmdHolder.CmdStateE.CMD_HIDDEN );
				cmdHolder.SetCmdState( UNDO_CHECKOUT_MODULE, CmdHolder.CmdStateE.CMD_HIDDEN );
			}

			// Copying as a program also needs the right to create programs in this system and
			// section.
			if ( !secMgr.CanCreatePrg( szSystemName, szSectFullPath ) )
			{
				canEditAnything = false;
			}

			if ( ( hasLines ) && ( canEditAnything ) )
			{
				cmdHolder.SetCmdState( COPY_AS_PROGRAM, CmdHolder.CmdStateE.CMD_ENABLED );
			}
			else
			{
				cmdHolder.SetCmdState( COPY_AS_PROGRAM, CmdHolder.CmdStateE.CMD_DISABLED );
			}

			// Changing the type needs lines, a name other than "$ALL", update rights on the
			// current type and create rights on the target type.
			if ( ( hasLines ) && ( this.ModuleName != "$ALL" ) )
			{
				if ( ( ( ( modType == RepModule.ModuleTypeE.Global ) && ( secMgr.CanUpdateGlbMod( szSystemName, szSectFullPath, szConditionName ) ) )
						|| ( ( modType == RepModule.ModuleTypeE.Public ) && ( secMgr.CanUpdatePubMod( szSystemName, szSectFullPath, szConditionName ) ) ) ) )
				{
					// Global becomes Public and Public becomes Global, so each branch checks
					// create rights for the opposite type.
					if ( ( ( ( modType == RepModule.ModuleTypeE.Global )
							 && ( secMgr.CanCreatePubMod( szSystemName, szSectFullPath ) ) ) )
						|| ( ( modType == RepModule.ModuleTypeE.Public ) && ( secMgr.CanCreateGlbMod( szSystemName, szSectFullPath ) ) ) )
					{
						cmdHolder.SetCmdState( CHANGE_TYPE, CmdHolder.CmdStateE.CMD_ENABLED );
					}
					else
					{
						cmdHolder.SetCmdState( CHANGE_TYPE, CmdHolder.CmdStateE.CMD_DISABLED );
					}
				}
				else
				{
					cmdHolder.SetCmdState( CHANGE_TYPE, CmdHolder.CmdStateE.CMD_DISABLED );
				}
			}
			else
			{
				cmdHolder.SetCmdState( CHANGE_TYPE, CmdHolder.CmdStateE.CMD_DISABLED );
			}

			if ( hasLines )
			{
				if ( ( ( ( modType == RepModule.ModuleTypeE.Global ) && ( secMgr.CanDeleteGlbMod( szSystemName, szSectFullPath, szConditionName ) ) )
						|| ( ( modType == RepModule.ModuleTypeE.Public ) && ( secMgr.CanDeletePubMod( szSystemName, szSectFullPath, szConditionName ) ) ) ) )
				{
					// Even with delete rights, the "$ALL" module gets NOT_ALLOWED. This matches
					// the refusal in OnBeforeExecuteCmd.
					RowsetTreeDefFramework.AllowDelete = ( this.ModuleName != "$ALL" ) ? sdAllow.ALLOW_DEFAULT : sdAllow.NOT_ALLOWED;
				}
				else
				{
					RowsetTreeDefFramework.AllowDelete = sdAllow.NOT_ALLOWED;
				}
			}
			else
			{
				RowsetTreeDefFramework.AllowDelete = sdAllow.NOT_ALLOWED;
			}


			if ( hasLines )
			{
				// Inserting is allowed when either kind of module may be created here. The current
				// module's type does not matter.
				if ( ( secMgr.CanCreatePubMod( szSystemName, szSectFullPath ) ) || ( secMgr.CanCreateGlbMod( szSystemName, szSectFullPath ) ) )
				{
					RowsetTreeDefFramework.AllowInsert = sdAllow.ALLOW_DEFAULT;
				}
				else
				{
					RowsetTreeDefFramework.AllowInsert = sdAllow.NOT_ALLOWED;
				}
			}
			else
			{
				RowsetTreeDefFramework.AllowInsert = sdAllow.NOT_ALLOWED;
			}

			// The same update rule drives renaming in the context menu, label editing in the tree
			// view, and the editor's read-only state.
			bool updateAllowed = ( ( ( modType == RepModule.ModuleTypeE.Global ) && ( secMgr.CanUpdateGlbMod( szSystemName, szSectFullPath, szConditionName ) ) )
								|| ( ( modType == RepModule.ModuleTypeE.Public ) && ( secMgr.CanUpdatePubMod( szSystemName, szSectFullPath, szConditionName ) ) )
								|| ( ( modType == RepModule.ModuleTypeE.System ) && ( isAdminAll ) ) );
			bool isEnabled = ( updateAllowed );
			m_ctxMenu.MenuItems["ItemRename"].Enabled = isEnabled;

			if (m_repEditor is frmMultiRepEditor)
			{
				(m_repEditor as frmMultiRepEditor).RepTreeView.LabelEdit = isEnabled;
			}
			// Without lines, the editor is always set read-only, whatever the update rights.
			SetReadOnlyState( (!hasLines) ? false : isEnabled );
		}

		protected override void SetReadOnlyState(bool bEnabled)
		{
			base.SetReadOnlyState(bEnabled);

			// Editing and Move To follow the same flag. Copy-from is always disabled for modules.
			RowsetTreeDefFramework.AllowUpdate = bEnabled ? sdAllow.ALLOW_TRUE : sdAllow.NOT_ALLOWED;
			m_repEditor.m_cmdHolder.SetCmdState( CMD_MOVE_TO, bEnabled ? CmdHolder.CmdStateE.CMD_ENABLED : CmdHolder.CmdStateE.CMD_DISABLED );
			m_repEditor.m_cmdHolder.SetCmdState( CMD_COPY_FROM, CmdHolder.CmdStateE.CMD_DISABLED );
		}

		#endregion



		/// <summary>
		/// Returns false when no module is bound or when the module's own validation fails. In
		/// either case the save should not go ahead.
		/// </summary>
		public override bool BeforeSaveB()
		{
			bool                bCanSave = false;

			if (m_module != null)
			{
				bCanSave = m_module.ValidateBeforeSave();

				if (bCanSave)
				{
					// For a new line, MODNAME is set from the typed name in upper case, e.g.
					// "Util" gives "UTIL", so the stored key agrees with ModuleName.
					if (m_module.rsModule.LineState == LineState.LineState_Insert)
					{
						// need to set MODNAME value in openmode Import...()
						m_module.rsModule.fldMODNAME.Value = fldMODNAMECASE.FieldDef.Value.ToUpper();
					}

					// Applied on every save, including edits, so the case-preserving and
					// upper-case names stay in step.
					SCUtil.EnsureCaseSensitiveName(m_module.rsModule.fldMODNAMECASE, m_module.rsModule.fldMODNAME);
				}
			}

			return bCanSave;
		}


		/// <summary>
		/// Both link labels on the definition page share this handler, which dispatches on the
		/// bound field name of the clicked link.
		/// </summary>
		private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FldLinkLabel		link;

			link = sender as FldLinkLabel;

			if (link != null)
			{
				switch (link.FieldName)
				{
					case "APPSYSTNAME":
					    // Opens the system dialog for the current system, using the host editor as
					    // both owner and editor.
					    frmSingleRepEditor.ShowSystemDialog(this.m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value);

						break;

					case "SECTFULLPATH":
						frmSingleRepEditor.ShowSectionDialog(this.m_repEditor, m_repEditor, fldAPPSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
						break;

					// Opens the pop-up memo editor on the notes field's definition.
					case "MODDESC":
						fldMODDESC.FieldDef.PopupMemoEditor();
						break;
				}
			}
		}
	}
}
