/*
 * Edits one menu entry of the SYSTMENULIST rowset and its per-language texts in the
 * SYSTMENULISTTXT rowset, as a child of a repository editor. The constructor ties the form's
 * rowset tree, a multi-language handler and the system language list together, and AfterOpenV then
 * loads the languages of the owning system, adds one text line per language for a new item and
 * sets the controls. After a database read, OnDbAfterReadRowsetTree splits the MENUPROG value into
 * an item type, a system and a program. The item type, picked through four radio buttons, decides
 * which execute controls show and which choice list is loaded from the database. The validate and
 * save hooks hand their checks to the chaining menu and switch to the language tab when a language
 * check fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DalteRia;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Ext;

namespace misavia
{
	public sealed class frmRepEditorChildChaining : frmRepEditorChild
	{
		/// <summary>
		/// Languages of the owning system, filled by ReadSystemLangv and read when language text
		/// lines are added and the language list is built.
		/// </summary>
		private ChoiceList m_lstSystemLang;

		private SCMultiLangHandler m_langHandler;
		/// <summary>
		/// The base RowsetTree cast to its concrete type once in the constructor, so later code can
		/// reach the typed rowsets and the validation methods.
		/// </summary>
		private RepChainingMenu m_chainingMenu;
		private System.Windows.Forms.TabControl tabControlRowsetTree;
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeSYSTMENULIST;
		private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeSYSTMENULISTTXT;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPOWNSYSTNAME;
		private DalteRia.DalteRiaField fldAPPOWNSYSTNAME;
		private DalteRia.DalteRiaStat staAPPSUBSYSTNAME;
		private DalteRia.DalteRiaField fldAPPSUBSYSTNAME;
		private DalteRia.DalteRiaStat staMENUPOS;
		private DalteRia.DalteRiaField fldMENUPOS;
		private DalteRia.DalteRiaStat staACCESSCAT;
		private DalteRia.DalteRiaField fldACCESSCAT;
		private System.Windows.Forms.GroupBox grpRUN;
		private System.Windows.Forms.GroupBox grpTYPE;
		private System.Windows.Forms.GroupBox grpOWNER;
		private DalteRia.DalteRiaField fldSECTFULLPATH;
        private DalteRia.DalteRiaStat staAPPSYSTNAME;
        private DalteRia.DalteRiaField fldAPPSYSTNAME;
		private DalteRia.DalteRiaStat staLANGUE;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;
		private DalteRia.Toolkit.Window.FldLinkLabel staLinkMENUDESC;
		private DalteRia.DalteRiaField fldMENUDESC;
		private DalteRia.DalteRiaField fldLANGLIST;
		private System.Windows.Forms.TabPage tabPageLang;
		private System.Windows.Forms.TabPage tabPageDef;
		private System.Windows.Forms.TabPage tabPageNotes;
		private DalteRia.DalteRiaField fldMENUNOTES;
		private DalteRia.DalteRiaStat staMENUSDESC;
		private DalteRia.DalteRiaField fldMENUSDESC;
		private DalteRia.Toolkit.Window.IndicatorFieldFilled indicatorFldModNotes;
		private DalteRia.Toolkit.Window.FldRadioButton fldMENU_ITEM_TYPE1;
		private DalteRia.Toolkit.Window.FldComboBox fldPROTECPRGID;
		private DalteRia.Toolkit.Window.FldComboBox fldMENU_PROG;
		private DalteRia.Toolkit.Window.FldComboBox fldMENU_SYSTEM;
		private DalteRia.Toolkit.Window.FldRadioButton fldMENU_ITEM_TYPE4;
		private DalteRia.Toolkit.Window.FldRadioButton fldMENU_ITEM_TYPE3;
		private DalteRia.Toolkit.Window.FldRadioButton fldMENU_ITEM_TYPE2;
		private DalteRia.Toolkit.Window.FldLabel fldLabelPROTECPRGID;
		private DalteRia.Toolkit.Window.FldLabel fldLabelMENU_SYSTEM;
		private System.Windows.Forms.Label lblMENU_PROG;
		private DalteRia.Toolkit.Window.FldTextBox fldMENU_PROG_TEXT;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Name of the system whose languages are now loaded in m_lstSystemLang; empty until a load
		/// succeeds, which lets ReadSystemLangv skip a reload for the same system.
		/// </summary>
		private string m_strLangSystemName = "";
		/// <summary>
		/// Builds the controls only; m_chainingMenu and m_langHandler stay null, so the members
		/// that use them need the other constructor.
		/// </summary>
		public frmRepEditorChildChaining()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Passes the fixed editor name, child type and text key to the base, so the base is set up
		/// before RowsetTree is read below.
		/// </summary>
		public frmRepEditorChildChaining(DalteRia.Application app, DalteRia.Framework.Window.Ext.frmBaseSBEditor repEditor, DalteRia.Toolkit.Window.ISelectionBufferUI selectionBufferUI, DalteRia.UDA.frmUserDefAttr frmUserDefAttr, DalteRia.Rowset rsSelectionBuffer) : base(
			app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "CHAINING", frmRepEditorChild.RepEditorChildTypeE.RE_CHAINING, "txtfrmRepChaining")
		{
			InitializeComponent();

			// The cast throws if the base tree is not a RepChainingMenu, so this form works only
			// with the chaining tree.
			m_chainingMenu = (RepChainingMenu) RowsetTree;

			// Sets up the main toolbar's buttons; the toolbar gets its node handler later, in
			// InitV.
			InitSystemToolbarv(nodeSYSTMENULIST.Buttons);
			
			// Identify multilang node.
			nodeSYSTMENULISTTXT.RowsetTreeDefNodeHandler = new RowsetTreeDefNodeHandler(
				RowsetTreeDefFramework,
				(RowsetTreeDefNode) RowsetTree.RowsetTreeDef.FindNode("SYSTMENULISTTXT"),
				true);

			// Load system lang list
			m_lstSystemLang = m_app.CreateChoiceList(ChoiceType.CT_SYSTEM_LANG);

			// Create language handler.
			m_langHandler = new SCMultiLangHandler(
				m_app,
				nodeSYSTMENULISTTXT.RowsetTreeDefNodeHandler,
				fldLANGLIST,
				m_lstSystemLang);
			// The same handler is shared with the chaining menu, so the form and the menu work on
			// one language state; Dispose releases it.
			m_chainingMenu.LanguageHandler = m_langHandler;
		}

		/// <summary>
		/// The text node handler is read first, because the form creates it itself in the
		/// constructor and must dispose it along with the components.
		/// </summary>
		protected override void Dispose( bool bDisposing )
		{
            RowsetTreeDefNodeHandler rowsetTreeDefNodeHandlerTXT = nodeSYSTMENULISTTXT.RowsetTreeDefNodeHandler;

			if( bDisposing )
			{
				// Event handlers are detached before the controls are disposed, so a late
				// selection or check change cannot call back into a form that is being torn down.
				fldMENU_SYSTEM.SelectedIndexChanged -= new System.EventHandler(this.OnSystemChanged);
				fldMENU_ITEM_TYPE1.CheckedChanged   -= new System.EventHandler(this.OnTypeChanged);
				fldMENU_ITEM_TYPE2.CheckedChanged   -= new System.EventHandler(this.OnTypeChanged);
				fldMENU_ITEM_TYPE3.CheckedChanged   -= new System.EventHandler(this.OnTypeChanged);
				fldMENU_ITEM_TYPE4.CheckedChanged   -= new System.EventHandler(this.OnTypeChanged);

				if ( m_langHandler != null ) 
				{
					m_langHandler.Dispose();
                    m_langHandler = null;
				}

				if (components != null) 
				{
					components.Dispose();
				}

                if (rowsetTreeDefNodeHandlerTXT != null) 
                {
                    rowsetTreeDefNodeHandlerTXT.Dispose();
                }
			}
			base.Dispose( bDisposing );
		}

		#region " Base class implementations "
		/// <summary>
		/// Languages must be read before AddLangChildv, which adds one text line for each entry of
		/// m_lstSystemLang; if the list is empty, a new item gets no text lines.
		/// </summary>
		public override void AfterOpenV(OpenItemModeE eMode)
		{
			// Get system language list.
			ReadSystemLangv();

			// Only a new item gets seeded language lines; an item opened from the database keeps
			// the text lines it already has.
			if (eMode == OpenItemModeE.OIM_CREATE)
			{
				AddLangChildv();
			}

			// Build language list only if necessary (not NULL).
            if (nodeSYSTMENULISTTXT.RowsetTreeDefNodeHandler.Rowset != null) 
			{
				// The list is built only when the text node has a rowset, so a node that was never
				// loaded is not touched.
				m_langHandler.BuildLangList();
			}

			// Testing the SYSTMENULIST Rowset's LineCount is a workaround, since the
			// flag that allows populating may end up false if an exception is thrown but
			// ignored.
            bool isEnabled = (m_chainingMenu.rsChainingMenu.LineCount != 0);
			// With no menu line loaded, both links stay disabled, since their dialogs and memo
			// editor need a current line.
			SCUtil.EnableControl ( isEnabled, staLinkAPPOWNSYSTNAME, staLinkMENUDESC );
            // Applies the visibility rules of the current item type before the base finishes
            // opening.
            SetStateUsingType();

			base.AfterOpenV(eMode);
		}

		/// <summary>
		/// The base state is applied first, then narrowed: editing stays allowed only if the caller
		/// allows it and the menu rowset holds at least one line.
		/// </summary>
		protected override void SetReadOnlyState(bool bEnabled)
		{
			base.SetReadOnlyState(bEnabled);

			// Testing the SYSTMENULIST Rowset's LineCount is a workaround, since the
			// flag that allows populating may end up false if an exception is thrown but
			// ignored.
			bEnabled = (bEnabled && m_chainingMenu.rsChainingMenu.LineCount != 0);

            // Both the menu node and its text node get the same update, insert and delete rights,
            // so a read-only menu line cannot have its texts edited.
            RowsetTreeDefNodeHandler nodeMenuHelp = nodeSYSTMENULISTTXT.RowsetTreeDefNodeHandler;
            RowsetTreeDefNodeHandler nodeMenu = RowsetTreeDefFramework;

            sdAllow allowMode = bEnabled ? sdAllow.YES : sdAllow.NO;
            nodeMenu.AllowUpdate = allowMode;
            nodeMenuHelp.AllowUpdate = allowMode;
            nodeMenu.AllowInsert = allowMode;
            nodeMenuHelp.AllowInsert = allowMode;
            nodeMenu.AllowDelete = allowMode;
            nodeMenuHelp.AllowDelete = allowMode;

            SCUtil.EnableControl ( bEnabled, staLinkAPPOWNSYSTNAME, staLinkMENUDESC );

            // When editing is off, the field configuration ignores both rowset definitions.
            EditorFieldConfiguration.IgnoreRowsetDefs (!bEnabled, nodeMenu.RowsetTreeDefNode.RowsetDef, nodeMenuHelp.RowsetTreeDefNode.RowsetDef);
		}

		/// <summary>
		/// Reloads the language list only when the owning system is set and differs from the one
		/// already loaded; a failed load keeps the old name, so the next call tries again.
		/// </summary>
		private void ReadSystemLangv()
		{
			FieldDef fldSystem = fldAPPOWNSYSTNAME.FieldDef;

			if (m_strLangSystemName != fldSystem.Value && fldSystem.Value != "")
			{
				if (SCUtil.GetSystemLang(fldSystem.Value, m_lstSystemLang) == true)
				{
					m_strLangSystemName = fldSystem.Value;
				}
			}
		}

		private void AddLangChildv()
		{
            int j;
            Rowset chainingMenuText = nodeSYSTMENULISTTXT.RowsetTreeDefNodeHandler.Rowset;
            FieldDefs fldDefs = chainingMenuText.RowsetDef.FieldDefs;
            FieldDef fldLAn = fldDefs["LANGUE"];

            for (j = 0; j < m_lstSystemLang.Count; j++)
            {
                chainingMenuText.AddBlankLine(true);

                fldLAn.Value = m_lstSystemLang.GetValue(j);
            }
            if (chainingMenuText.LineCount > 0)
            {
                chainingMenuText.SelectLine(0);
            }
		}

        /// <summary>
        /// A new or changed menu line gets the full pre-save check; any other state checks the
        /// language texts only. On a failure tied to a language, tab index 1, the language tab, is
        /// shown.
        /// </summary>
        public override bool AfterValidateB()
        {
            bool b = base.AfterValidateB();
            if (b)
            {
                switch (((Rowset)m_chainingMenu.rsChainingMenu).LineState)
                {
                    case LineState.LS_NEW:
                    case LineState.LS_MODIFIED:
                        b = m_chainingMenu.ValidateBeforeSave();

                        if (!b)
                        {
                            // Only a failure on the LANGUE field switches tabs; other field errors
                            // leave the current tab showing.
                            if(m_chainingMenu.ErrValidationInfos.ErrorField == m_chainingMenu.rsChainingMenuLanguage.fldLANGUE.FieldDef)
                                tabControlRowsetTree.SelectedIndex = 1;
                        }
                        break;
                    default:
                        b = m_chainingMenu.ValidateLangInfo();
                        if (!b)
                        {
                          tabControlRowsetTree.SelectedIndex = 1;
                        }
                        break;
                }
            }
            return b;
        }

        /// <summary>
        /// The delete check runs only when the base allows the save and the menu line is marked
        /// deleted; other states pass through unchanged.
        /// </summary>
        public override bool BeforeSaveB()
        {
            bool b = base.BeforeSaveB();
            if (b)
            {
                if (((Rowset)m_chainingMenu.rsChainingMenu).LineState == LineState.LS_DELETED)
                {
                    b = m_chainingMenu.ValidateBeforeDelete();
                }
            }
            return b;
        }

        /// <summary>
        /// Splits MENUPROG into the item type and the system and program fields, writing with
        /// NO_CONTROL_CHECK. For example, "~SYS,MENU1" gives type M, system "SYS" and program
        /// "MENU1"; "SYS,PROG" gives type A; "PROG" with no comma gives type P; an empty value
        /// gives type T.
        /// </summary>
        protected override void OnDbAfterReadRowsetTree()
        {
            Rowset rs;
            FieldDefs fldDefsMenu;
            FieldDef fldDefMenuProg;
            FieldDef fldItemType;

            int iPosComa = 0;

            rs = nodeSYSTMENULIST.RowsetTreeDefNodeHandler.Rowset;

            if (rs != null && rs.LineCount > 0)
            {
                fldDefsMenu = rs.RowsetDef.FieldDefs;
                fldDefMenuProg = fldDefsMenu["MENUPROG"];
                int iMenuProgLength = fldDefMenuProg.Value.Length;
                fldItemType = m_chainingMenu.rsChainingMenu.fldMENU_ITEM_TYPE.FieldDef;

                if (iMenuProgLength > 0)
                {
                    // The comma position is taken once and reused by every branch below; -1 means
                    // the value has no system part.
                    iPosComa = fldDefMenuProg.Value.IndexOf(",");
                    if (fldDefMenuProg.Value.Substring(0, 1) == "~")
                    {
                        if (fldItemType.Value != "M")
                            fldItemType.SetValue("M", false, SetFieldOpt.NO_CONTROL_CHECK);
                        if (iPosComa != -1)
                        {
                            // The system part starts after the tilde, so it spans iPosComa - 1
                            // characters; in "~SYS,MENU1" the comma is at 4 and the system is the
                            // 3 characters "SYS".
                            fldMENU_SYSTEM.FieldDef.SetValue(fldDefMenuProg.Value.Substring(1, iPosComa - 1), false, SetFieldOpt.NO_CONTROL_CHECK);
                            fldMENU_PROG.FieldDef.SetValue(fldDefMenuProg.Value.Substring(iPosComa + 1), false, SetFieldOpt.NO_CONTROL_CHECK);
                        }
                        else
                        {
                            // With a tilde but no comma, the system is cleared and the program
                            // field gets the whole value, tilde included.
                            fldMENU_SYSTEM.FieldDef.SetValue("");
                            fldMENU_PROG.FieldDef.SetValue(fldDefMenuProg.Value, false, SetFieldOpt.NO_CONTROL_CHECK);
                        }

                    }
                    else if (iPosComa != -1)
                    {
                        if (fldItemType.Value != "A")
                            fldItemType.SetValue("A", false, SetFieldOpt.NO_CONTROL_CHECK);
                        iPosComa = fldDefMenuProg.Value.IndexOf(",");
                        if (iPosComa != -1)
                        {
                            // Without a tilde, the system is everything before the comma and the
                            // program everything after it.
                            fldMENU_SYSTEM.FieldDef.SetValue(fldDefMenuProg.Value.Substring(0, iPosComa), false, SetFieldOpt.NO_CONTROL_CHECK);
                            fldMENU_PROG.FieldDef.SetValue(fldDefMenuProg.Value.Substring(iPosComa + 1), false, SetFieldOpt.NO_CONTROL_CHECK);
                        }
                        else
                        {
                            fldMENU_SYSTEM.FieldDef.SetValue("", false, SetFieldOpt.NO_CONTROL_CHECK);
                            fldMENU_PROG.FieldDef.SetValue(fldDefMenuProg.Value, false, SetFieldOpt.NO_CONTROL_CHECK);
                        }
                    }
                    else
                    {
                        if (fldItemType.Value != "P")
                            fldItemType.SetValue("P", false, SetFieldOpt.NO_CONTROL_CHECK);
                        fldMENU_PROG.FieldDef.SetValue(fldDefMenuProg.Value, false, SetFieldOpt.NO_CONTROL_CHECK);
                    }
                }
                else
                {
                    if (fldItemType.Value != "T")
                        fldItemType.SetValue("T", false, SetFieldOpt.NO_CONTROL_CHECK);
                }
                // to tell the rowset line is not new.
                if (rs.LineState != LineState.LS_UNCHANGED)
                {
                    // The fields set above would otherwise leave the line marked changed, so it is
                    // reset to unchanged to show a freshly read line.
                    rs.LineState = LineState.LS_UNCHANGED;
                }
            }
        }
        #endregion //" Base class implementations "

		/// <summary>
		/// Shows the primary-key dialog as a modal child of the repository editor and returns true
		/// only when it closes with OK; the using block disposes the dialog on every path.
		/// </summary>
		public override bool AskForPrimaryKeyB(Rowset rs)
		{
			bool bResult = false;

			using( frmRepEditorChildChainPK frm = new frmRepEditorChildChainPK(rs) )
			{
				bResult = ( frm.ShowDialog (m_repEditor) == DialogResult.OK );
			}

			return bResult;
		}

		public override void InitV()
		{
			base.InitV();

			// Runs after the base init, because the base sets up the framework node handler that
			// the main toolbar is bound to here.
			nodeSYSTMENULIST.RowsetTreeDefNodeHandler = RowsetTreeDefFramework;
		}

		/// <summary>
		/// The language list is rebuilt after an insert or a line copy so that it matches the new
		/// current line; a copy also reapplies the type rules, since the copied line may have
		/// another type.
		/// </summary>
		protected override void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
		{
			base.OnAfterExecuteCmd (sender, e);

			switch( e.Cmd )
			{
				case sdToolbarCmd.INSERT :
					m_langHandler.BuildLangList();
					break;
                case sdToolbarCmd.LINECOPY :
					m_langHandler.BuildLangList();
                    SetStateUsingType();
					break;
			}
		}

		#region " Event handlers "
		/// <summary>
		/// Loads the program combo's choices from the table named by the menu list directory text;
		/// BuildProgramList fills the same combo from another table, so the last call wins.
		/// </summary>
		private void BuildMenuList()
		{
			string sTableName = m_app.GetAtomText("LIST_SYSTEMS_MENU", AtomType.AT_DIRECTORY);
            fldMENU_PROG.FieldDef.ChoiceList.BuildFromDb(sTableName);
		}

		private void BuildProgramList()
		{
            string sTableName = m_app.GetAtomText("LIST_SYSTEMS_APPL", AtomType.AT_DIRECTORY);
            fldMENU_PROG.FieldDef.ChoiceList.BuildFromDb(sTableName);
		}
		/// <summary>
		/// Uses the same table as BuildProgramList, but fills the protection program combo.
		/// </summary>
		private void BuildProtectPrgIdList()
		{
			string sTableName = m_app.GetAtomText("LIST_SYSTEMS_APPL", AtomType.AT_DIRECTORY);
			fldPROTECPRGID.FieldDef.ChoiceList.BuildFromDb(sTableName);
		}

		/// <summary>
		/// Picks the action by the label's bound field name; a sender that is not a FldLinkLabel,
		/// or an unknown name, does nothing.
		/// </summary>
		private void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FldLinkLabel lbl = sender as FldLinkLabel;
			if (lbl != null)
			{
				switch (lbl.FieldName)
				{
					case "APPOWNSYSTNAME":
						frmSingleRepEditor.ShowSystemDialog(m_repEditor, m_repEditor, fldAPPOWNSYSTNAME.FieldDef.Value);
						break;
					case "SECTFULLPATH":
						// The section dialog receives the owning system as well as the section
						// path.
						frmSingleRepEditor.ShowSectionDialog(m_repEditor, m_repEditor, fldAPPOWNSYSTNAME.FieldDef.Value, fldSECTFULLPATH.FieldDef.Value);
						break;
					case "MENUDESC":
						fldMENUDESC.FieldDef.PopupMemoEditor();
						break;
				}
			}
		}

		private void OnNOTESLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			fldMENUNOTES.FieldDef.PopupMemoEditor();
		}

		/// <summary>
		/// CheckedChanged fires both on the button being cleared and on the one being checked, so
		/// only the checked one reapplies the state, once per change.
		/// </summary>
		private void OnTypeChanged (object sender, System.EventArgs e)
		{
			if ( ( sender as FldRadioButton ).Checked == true)
			{
				SetStateUsingType();
			}
		}

		/// <summary>
		/// Sets control visibility and selectability from the item type: M shows the system,
		/// program combo, text box and protection combo; A the same without the text box; P only
		/// the text box and protection combo; T, or any other value, hides them all.
		/// </summary>
		private void SetStateUsingType()
		{
			FieldDef fieldMenuType = m_chainingMenu.rsChainingMenu.fldMENU_ITEM_TYPE.FieldDef;
			string sRadioButtonVal = fieldMenuType.Value;

			// An empty type on a line that is not deleted gets the field's default value; with no
			// undeleted lines, nothing changes.
			if (sRadioButtonVal == string.Empty)
			{
                if (m_chainingMenu.rsChainingMenu.UndelLineCount > 0)
				    fieldMenuType.Value = fieldMenuType.DefaultValue;
			}
			else
			{
				bool isVisibleSYSTEM = false;
				bool isVisiblePROGSEC  = false;
				bool isVisiblePROTECPRGID = false;
				bool isVisiblePROGTEXT  = false;
				// When updates are not allowed, the shown fields stay visible but cannot be
				// selected.
				bool isEnabledSectionProgram = ((RowsetTreeDefNodeHandler)RowsetTreeDefFramework).AllowUpdate != sdAllow.NO;

                // Label text is reset on each call, so it stays "Menu" only while the type is M.
                lblMENU_PROG.Text = m_app.GetAtomText("txtstaProgram", AtomType.AT_STRING);

                switch (sRadioButtonVal)
                {
                    case "T": //Title or separator
                        break;
                    case "M": //Chaining to another menu
                        isVisibleSYSTEM = true;
                        isVisiblePROGSEC  = true;
                        isVisiblePROTECPRGID = true;
                        isVisiblePROGTEXT  = true;
                        lblMENU_PROG.Text = "Menu";
                        BuildMenuList();
                        break;
                    case "A": //Program with executable file
                        isVisibleSYSTEM = true;
                        isVisiblePROGSEC  = true;
                        isVisiblePROTECPRGID = true;
                        isVisiblePROGTEXT  = false;
                        BuildProgramList();
                        break;
                    case "P": //Program without executable file
                        isVisibleSYSTEM = false;
                        isVisiblePROGSEC  = false;
                        isVisiblePROTECPRGID = true;
                        isVisiblePROGTEXT  = true;
                        BuildProtectPrgIdList();
                        break;
                }

				fldMENU_SYSTEM.FieldDef.IsVisible = isVisibleSYSTEM;

                fldMENU_SYSTEM.FieldDef.IsSelectable = isVisibleSYSTEM 
                                                       ? isEnabledSectionProgram : false;

                fldMENU_PROG.Visible = isVisiblePROGSEC;
                fldMENU_PROG_TEXT.Visible = isVisiblePROGTEXT;

                fldPROTECPRGID.FieldDef.IsVisible = isVisiblePROTECPRGID;

                fldPROTECPRGID.FieldDef.IsSelectable = isVisiblePROTECPRGID 
                                                ? isEnabledSectionProgram : false;
                // The label stays shown while either the combo or the text box is shown, since
                // both use MENU_PROG.
                lblMENU_PROG.Visible = isVisiblePROGSEC || isVisiblePROGTEXT;

                // The field definition's visibility follows update rights, not the type alone,
                // when the combo or text box is shown.
                fldMENU_PROG.FieldDef.IsVisible = isVisiblePROGSEC || isVisiblePROGTEXT 
                                                ? isEnabledSectionProgram : false;

                fldMENU_PROG.FieldDef.IsSelectable = isVisiblePROGSEC || isVisiblePROGTEXT 
                                                 ? isEnabledSectionProgram : false;
			}
		}
		/// <summary>
		/// A new system changes which menus or programs can be chosen, so the list matching the
		/// current type is reloaded; the protection program list is reloaded for every type.
		/// </summary>
		private void OnSystemChanged(object sender, System.EventArgs e)
		{
			string sItemType =  m_chainingMenu.rsChainingMenu.fldMENU_ITEM_TYPE.Value;

			if ( sItemType == "M" )
			{
				BuildMenuList();
			}
			else if ( sItemType == "A" )
			{
				BuildProgramList();
			}

			BuildProtectPrgIdList();
		}
		#endregion //" Event handlers "

		/// <summary>
		/// The copy form is owned by the repository editor and opened modeless, so this method
		/// returns at once.
		/// </summary>
		protected override void CmdCopyFrom()
		{
			CopyFromForm = new frmRepEditorCopyFromChaining (m_app, this);
			m_repEditor.AddOwnedForm(CopyFromForm);
			CopyFromForm.Show();
		}

		#region " Windows Form Designer generated code "
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildChaining));
			this.fldMENUPOS = new DalteRia.DalteRiaField();
			this.staMENUPOS = new DalteRia.DalteRiaStat();
			this.fldAPPSUBSYSTNAME = new DalteRia.DalteRiaField();
			this.fldAPPOWNSYSTNAME = new DalteRia.DalteRiaField();
			this.nodeSYSTMENULIST = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.tabControlRowsetTree = new System.Windows.Forms.TabControl();
			this.tabPageDef = new System.Windows.Forms.TabPage();
			this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.staMENUSDESC = new DalteRia.DalteRiaStat();
			this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
			this.fldMENUSDESC = new DalteRia.DalteRiaField();
			this.grpOWNER = new System.Windows.Forms.GroupBox();
			this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
			this.staAPPSYSTNAME = new DalteRia.DalteRiaStat();
			this.staAPPSUBSYSTNAME = new DalteRia.DalteRiaStat();
			this.fldACCESSCAT = new DalteRia.DalteRiaField();
			this.staACCESSCAT = new DalteRia.DalteRiaStat();
			this.staLinkAPPOWNSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.grpRUN = new System.Windows.Forms.GroupBox();
			this.lblMENU_PROG = new System.Windows.Forms.Label();
			this.grpTYPE = new System.Windows.Forms.GroupBox();
			this.fldMENU_ITEM_TYPE1 = new DalteRia.Toolkit.Window.FldRadioButton();
			this.fldMENU_ITEM_TYPE2 = new DalteRia.Toolkit.Window.FldRadioButton();
			this.fldMENU_ITEM_TYPE3 = new DalteRia.Toolkit.Window.FldRadioButton();
			this.fldMENU_ITEM_TYPE4 = new DalteRia.Toolkit.Window.FldRadioButton();
			this.fldPROTECPRGID = new DalteRia.Toolkit.Window.FldComboBox();
			this.fldLabelMENU_SYSTEM = new DalteRia.Toolkit.Window.FldLabel();
			this.fldLabelPROTECPRGID = new DalteRia.Toolkit.Window.FldLabel();
			this.fldMENU_SYSTEM = new DalteRia.Toolkit.Window.FldComboBox();
			this.fldMENU_PROG = new DalteRia.Toolkit.Window.FldComboBox();
			this.fldMENU_PROG_TEXT = new DalteRia.Toolkit.Window.FldTextBox();
			this.tabPageLang = new System.Windows.Forms.TabPage();
			this.staLinkMENUDESC = new DalteRia.Toolkit.Window.FldLinkLabel();
			this.fldLANGLIST = new DalteRia.DalteRiaField();
			this.nodeSYSTMENULISTTXT = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
			this.staLANGUE = new DalteRia.DalteRiaStat();
			this.fldMENUDESC = new DalteRia.DalteRiaField();
			this.tabPageNotes = new System.Windows.Forms.TabPage();
			this.fldMENUNOTES = new DalteRia.DalteRiaField();
			this.indicatorFldModNotes = new DalteRia.Toolkit.Window.IndicatorFieldFilled(this.components);
			this.panelMain.SuspendLayout();
			this.tabControlRowsetTree.SuspendLayout();
			this.tabPageDef.SuspendLayout();
			this.grpOWNER.SuspendLayout();
			this.grpRUN.SuspendLayout();
			this.grpTYPE.SuspendLayout();
			this.tabPageLang.SuspendLayout();
			this.tabPageNotes.SuspendLayout();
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
            this.panelMain.Controls.Add(this.tabControlRowsetTree);
            this.panelMain.Controls.Add(this.nodeSYSTMENULIST);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMain.Location = new System.Drawing.Point(0, -1);
            this.panelMain.Size = new System.Drawing.Size(640, 608);
			// 
			// fldMENUPOS
			// 
            this.fldMENUPOS.BackColor = System.Drawing.SystemColors.Window;
            this.fldMENUPOS.DropDownWidth = 38;
            this.fldMENUPOS.FieldName = "MENUPOS";
            this.fldMENUPOS.Location = new System.Drawing.Point(109, 174);
            this.fldMENUPOS.Name = "fldMENUPOS";
            this.fldMENUPOS.RowsetName = "SYSTMENULIST";
            this.fldMENUPOS.Size = new System.Drawing.Size(38, 22);
            this.fldMENUPOS.TabIndex = 5;
			// 
			// staMENUPOS
			// 
            this.staMENUPOS.AtomType = DalteRia.AtomType.AT_DEFAULT;
            this.staMENUPOS.ControlType = DalteRia.CtlType.CT_STRING;
            this.staMENUPOS.FieldName = "MENUPOS";
            this.staMENUPOS.Location = new System.Drawing.Point(11, 173);
            this.staMENUPOS.Name = "staMENUPOS";
            this.staMENUPOS.Prefix = false;
            this.staMENUPOS.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_ALWAYS;
            this.staMENUPOS.RowsetName = "SYSTMENULIST";
            this.staMENUPOS.Size = new System.Drawing.Size(61, 16);
            this.staMENUPOS.TabIndex = 4;
            this.staMENUPOS.TabStop = false;
            this.staMENUPOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldAPPSUBSYSTNAME
			// 
            this.fldAPPSUBSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSUBSYSTNAME.DropDownWidth = 500;
            this.fldAPPSUBSYSTNAME.FieldName = "APPSUBSYSTNAME";
            this.fldAPPSUBSYSTNAME.Location = new System.Drawing.Point(104, 46);
            this.fldAPPSUBSYSTNAME.Name = "fldAPPSUBSYSTNAME";
            this.fldAPPSUBSYSTNAME.RowsetName = "SYSTMENULIST";
            this.fldAPPSUBSYSTNAME.Size = new System.Drawing.Size(478, 22);
            this.fldAPPSUBSYSTNAME.TabIndex = 3;
			// 
			// fldAPPOWNSYSTNAME
			// 
            this.fldAPPOWNSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPOWNSYSTNAME.DropDownWidth = 200;
            this.fldAPPOWNSYSTNAME.FieldName = "APPOWNSYSTNAME";
            this.fldAPPOWNSYSTNAME.Location = new System.Drawing.Point(109, 32);
            this.fldAPPOWNSYSTNAME.Name = "fldAPPOWNSYSTNAME";
            this.fldAPPOWNSYSTNAME.RowsetName = "SYSTMENULIST";
            this.fldAPPOWNSYSTNAME.Size = new System.Drawing.Size(268, 22);
            this.fldAPPOWNSYSTNAME.TabIndex = 1;
			// 
			// nodeSYSTMENULIST
			// 
            this.nodeSYSTMENULIST.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.nodeSYSTMENULIST.AutoSize = false;
            this.nodeSYSTMENULIST.Divider = false;
            this.nodeSYSTMENULIST.DropDownArrows = true;
            this.nodeSYSTMENULIST.Location = new System.Drawing.Point(0, 0);
            this.nodeSYSTMENULIST.Name = "nodeSYSTMENULIST";
            this.nodeSYSTMENULIST.RowsetTreeDefNodeHandler = null;
            this.nodeSYSTMENULIST.ShowToolTips = true;
            this.nodeSYSTMENULIST.Size = new System.Drawing.Size(640, 24);
            this.nodeSYSTMENULIST.TabIndex = 0;
            this.nodeSYSTMENULIST.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.nodeSYSTMENULIST.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small;
			// 
			// tabControlRowsetTree
			// 
            this.tabControlRowsetTree.Controls.Add(this.tabPageDef);
            this.tabControlRowsetTree.Controls.Add(this.tabPageLang);
            this.tabControlRowsetTree.Controls.Add(this.tabPageNotes);
            this.tabControlRowsetTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlRowsetTree.ImageList = this.images;
            this.tabControlRowsetTree.Location = new System.Drawing.Point(0, 24);
            this.tabControlRowsetTree.Name = "tabControlRowsetTree";
            this.tabControlRowsetTree.SelectedIndex = 0;
            this.tabControlRowsetTree.Size = new System.Drawing.Size(640, 584);
            this.tabControlRowsetTree.TabIndex = 1;
			// 
			// tabPageDef
			// 
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.staMENUSDESC);
            this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.fldMENUSDESC);
            this.tabPageDef.Controls.Add(this.grpOWNER);
            this.tabPageDef.Controls.Add(this.fldACCESSCAT);
            this.tabPageDef.Controls.Add(this.staACCESSCAT);
            this.tabPageDef.Controls.Add(this.staLinkAPPOWNSYSTNAME);
            this.tabPageDef.Controls.Add(this.fldAPPOWNSYSTNAME);
            this.tabPageDef.Controls.Add(this.staMENUPOS);
            this.tabPageDef.Controls.Add(this.fldMENUPOS);
            this.tabPageDef.Controls.Add(this.grpRUN);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new System.Drawing.Point(4, 23);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Size = new System.Drawing.Size(632, 557);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Définition";
			// 
			// staLinkSECTFULLPATH
			// 
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 61);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RM_ALWAYS;
            this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
            this.staLinkSECTFULLPATH.TabIndex = 11;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// staMENUSDESC
			// 
            this.staMENUSDESC.AtomType = DalteRia.AtomType.AT_DEFAULT;
            this.staMENUSDESC.ControlType = DalteRia.CtlType.CT_STRING;
            this.staMENUSDESC.FieldName = "MENUSDESC";
            this.staMENUSDESC.Location = new System.Drawing.Point(11, 203);
            this.staMENUSDESC.Name = "staMENUSDESC";
            this.staMENUSDESC.Prefix = false;
            this.staMENUSDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_ALWAYS;
            this.staMENUSDESC.RowsetName = "SYSTMENULIST";
            this.staMENUSDESC.Size = new System.Drawing.Size(60, 16);
            this.staMENUSDESC.TabIndex = 8;
            this.staMENUSDESC.TabStop = false;
            this.staMENUSDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldSECTFULLPATH
			// 
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldSECTFULLPATH.ControlType = DalteRia.CtlType.CT_CHOICED_STRING;
            this.fldSECTFULLPATH.DropDownWidth = 478;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "SYSTMENULIST";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(478, 22);
            this.fldSECTFULLPATH.TabIndex = 3;
			// 
			// fldMENUSDESC
			// 
            this.fldMENUSDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldMENUSDESC.DropDownWidth = 500;
            this.fldMENUSDESC.FieldName = "MENUSDESC";
            this.fldMENUSDESC.Location = new System.Drawing.Point(109, 203);
            this.fldMENUSDESC.Name = "fldMENUSDESC";
            this.fldMENUSDESC.RowsetName = "SYSTMENULIST";
            this.fldMENUSDESC.Size = new System.Drawing.Size(500, 22);
            this.fldMENUSDESC.TabIndex = 9;
			// 
			// grpOWNER
			// 
            this.grpOWNER.Controls.Add(this.fldAPPSYSTNAME);
            this.grpOWNER.Controls.Add(this.staAPPSYSTNAME);
            this.grpOWNER.Controls.Add(this.fldAPPSUBSYSTNAME);
            this.grpOWNER.Controls.Add(this.staAPPSUBSYSTNAME);
            this.grpOWNER.Location = new System.Drawing.Point(5, 86);
            this.grpOWNER.Name = "grpOWNER";
            this.grpOWNER.Size = new System.Drawing.Size(604, 78);
            this.grpOWNER.TabIndex = 0;
            this.grpOWNER.TabStop = false;
            this.grpOWNER.Text = "Menu Location";
			// 
			// fldAPPSYSTNAME
			// 
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldAPPSYSTNAME.DropDownWidth = 478;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(104, 18);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "SYSTMENULIST";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(478, 22);
            this.fldAPPSYSTNAME.TabIndex = 1;
			// 
			// staAPPSYSTNAME
			// 
            this.staAPPSYSTNAME.AtomType = DalteRia.AtomType.AT_DEFAULT;
            this.staAPPSYSTNAME.ControlType = DalteRia.CtlType.CT_STRING;
            this.staAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.staAPPSYSTNAME.Location = new System.Drawing.Point(6, 18);
            this.staAPPSYSTNAME.Name = "staAPPSYSTNAME";
            this.staAPPSYSTNAME.Prefix = false;
            this.staAPPSYSTNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_ALWAYS;
            this.staAPPSYSTNAME.RowsetName = "SYSTMENULIST";
            this.staAPPSYSTNAME.Size = new System.Drawing.Size(51, 16);
            this.staAPPSYSTNAME.TabIndex = 0;
            this.staAPPSYSTNAME.TabStop = false;
            this.staAPPSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staAPPSUBSYSTNAME
			// 
            this.staAPPSUBSYSTNAME.AtomType = DalteRia.AtomType.AT_DEFAULT;
            this.staAPPSUBSYSTNAME.ControlType = DalteRia.CtlType.CT_STRING;
            this.staAPPSUBSYSTNAME.FieldName = "APPSUBSYSTNAME";
            this.staAPPSUBSYSTNAME.Location = new System.Drawing.Point(6, 46);
            this.staAPPSUBSYSTNAME.Name = "staAPPSUBSYSTNAME";
            this.staAPPSUBSYSTNAME.Prefix = false;
            this.staAPPSUBSYSTNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_ALWAYS;
            this.staAPPSUBSYSTNAME.RowsetName = "SYSTMENULIST";
            this.staAPPSUBSYSTNAME.Size = new System.Drawing.Size(60, 16);
            this.staAPPSUBSYSTNAME.TabIndex = 2;
            this.staAPPSUBSYSTNAME.TabStop = false;
            this.staAPPSUBSYSTNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldACCESSCAT
			// 
            this.fldACCESSCAT.BackColor = System.Drawing.SystemColors.Window;
            this.fldACCESSCAT.DropDownWidth = 84;
            this.fldACCESSCAT.FieldName = "ACCESSCAT";
            this.fldACCESSCAT.Location = new System.Drawing.Point(525, 173);
            this.fldACCESSCAT.Name = "fldACCESSCAT";
            this.fldACCESSCAT.RowsetName = "SYSTMENULIST";
            this.fldACCESSCAT.Size = new System.Drawing.Size(84, 22);
            this.fldACCESSCAT.TabIndex = 7;
			// 
			// staACCESSCAT
			// 
            this.staACCESSCAT.AtomType = DalteRia.AtomType.AT_DEFAULT;
            this.staACCESSCAT.ControlType = DalteRia.CtlType.CT_STRING;
            this.staACCESSCAT.FieldName = "ACCESSCAT";
            this.staACCESSCAT.Location = new System.Drawing.Point(392, 177);
            this.staACCESSCAT.Name = "staACCESSCAT";
            this.staACCESSCAT.Prefix = false;
            this.staACCESSCAT.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_ALWAYS;
            this.staACCESSCAT.RowsetName = "SYSTMENULIST";
            this.staACCESSCAT.Size = new System.Drawing.Size(96, 16);
            this.staACCESSCAT.TabIndex = 6;
            this.staACCESSCAT.TabStop = false;
            this.staACCESSCAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// staLinkAPPOWNSYSTNAME
			// 
            this.staLinkAPPOWNSYSTNAME.BindVisible = true;
            this.staLinkAPPOWNSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "APPOWNSYSTNAME");
            this.staLinkAPPOWNSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPOWNSYSTNAME.Location = new System.Drawing.Point(8, 31);
            this.staLinkAPPOWNSYSTNAME.Name = "staLinkAPPOWNSYSTNAME";
            this.staLinkAPPOWNSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RM_ALWAYS;
            this.staLinkAPPOWNSYSTNAME.Size = new System.Drawing.Size(66, 16);
            this.staLinkAPPOWNSYSTNAME.TabIndex = 0;
            this.staLinkAPPOWNSYSTNAME.TabStop = true;
            this.staLinkAPPOWNSYSTNAME.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// grpRUN
			// 
            this.grpRUN.Controls.Add(this.lblMENU_PROG);
            this.grpRUN.Controls.Add(this.grpTYPE);
            this.grpRUN.Controls.Add(this.fldPROTECPRGID);
            this.grpRUN.Controls.Add(this.fldLabelMENU_SYSTEM);
            this.grpRUN.Controls.Add(this.fldLabelPROTECPRGID);
            this.grpRUN.Controls.Add(this.fldMENU_SYSTEM);
            this.grpRUN.Controls.Add(this.fldMENU_PROG);
            this.grpRUN.Controls.Add(this.fldMENU_PROG_TEXT);
            this.grpRUN.Location = new System.Drawing.Point(11, 233);
            this.grpRUN.Name = "grpRUN";
            this.grpRUN.Size = new System.Drawing.Size(598, 146);
            this.grpRUN.TabIndex = 10;
            this.grpRUN.TabStop = false;
            this.grpRUN.Text = "Execute";
			// 
			// lblMENU_PROG
			// 
            this.lblMENU_PROG.Location = new System.Drawing.Point(324, 55);
            this.lblMENU_PROG.Name = "lblMENU_PROG";
            this.lblMENU_PROG.Size = new System.Drawing.Size(121, 13);
            this.lblMENU_PROG.TabIndex = 2;
            this.lblMENU_PROG.Text = "Programme";
			// 
			// grpTYPE
			// 
            this.grpTYPE.Controls.Add(this.fldMENU_ITEM_TYPE1);
            this.grpTYPE.Controls.Add(this.fldMENU_ITEM_TYPE2);
            this.grpTYPE.Controls.Add(this.fldMENU_ITEM_TYPE3);
            this.grpTYPE.Controls.Add(this.fldMENU_ITEM_TYPE4);
            this.grpTYPE.Location = new System.Drawing.Point(13, 26);
            this.grpTYPE.Name = "grpTYPE";
            this.grpTYPE.Size = new System.Drawing.Size(300, 105);
            this.grpTYPE.TabIndex = 0;
            this.grpTYPE.TabStop = false;
            this.grpTYPE.Text = "Type";
			// 
			// fldMENU_ITEM_TYPE1
			// 
            this.fldMENU_ITEM_TYPE1.AutoSize = true;
            this.fldMENU_ITEM_TYPE1.BindEnabled = true;
            this.fldMENU_ITEM_TYPE1.BindVisible = true;
            this.fldMENU_ITEM_TYPE1.ChoiceIndex = 0;
            this.fldMENU_ITEM_TYPE1.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_ITEM_TYPE");
            this.fldMENU_ITEM_TYPE1.Location = new System.Drawing.Point(19, 22);
            this.fldMENU_ITEM_TYPE1.Margin = new System.Windows.Forms.Padding(0);
            this.fldMENU_ITEM_TYPE1.Name = "fldMENU_ITEM_TYPE1";
            this.fldMENU_ITEM_TYPE1.Size = new System.Drawing.Size(146, 17);
            this.fldMENU_ITEM_TYPE1.TabIndex = 0;
            this.fldMENU_ITEM_TYPE1.TabStop = true;
            this.fldMENU_ITEM_TYPE1.Text = "Chaining to another menu";
            this.fldMENU_ITEM_TYPE1.UseVisualStyleBackColor = true;
            this.fldMENU_ITEM_TYPE1.CheckedChanged += new System.EventHandler(this.OnTypeChanged);
			// 
			// fldMENU_ITEM_TYPE2
			// 
            this.fldMENU_ITEM_TYPE2.AutoSize = true;
            this.fldMENU_ITEM_TYPE2.BindEnabled = true;
            this.fldMENU_ITEM_TYPE2.BindVisible = true;
            this.fldMENU_ITEM_TYPE2.ChoiceIndex = 1;
            this.fldMENU_ITEM_TYPE2.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_ITEM_TYPE");
            this.fldMENU_ITEM_TYPE2.Location = new System.Drawing.Point(19, 39);
            this.fldMENU_ITEM_TYPE2.Margin = new System.Windows.Forms.Padding(0);
            this.fldMENU_ITEM_TYPE2.Name = "fldMENU_ITEM_TYPE2";
            this.fldMENU_ITEM_TYPE2.Size = new System.Drawing.Size(172, 17);
            this.fldMENU_ITEM_TYPE2.TabIndex = 1;
            this.fldMENU_ITEM_TYPE2.TabStop = true;
            this.fldMENU_ITEM_TYPE2.Text = "Program without executable file";
            this.fldMENU_ITEM_TYPE2.UseVisualStyleBackColor = true;
            this.fldMENU_ITEM_TYPE2.CheckedChanged += new System.EventHandler(this.OnTypeChanged);
			// 
			// fldMENU_ITEM_TYPE3
			// 
            this.fldMENU_ITEM_TYPE3.AutoSize = true;
            this.fldMENU_ITEM_TYPE3.BindEnabled = true;
            this.fldMENU_ITEM_TYPE3.BindVisible = true;
            this.fldMENU_ITEM_TYPE3.ChoiceIndex = 2;
            this.fldMENU_ITEM_TYPE3.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_ITEM_TYPE");
            this.fldMENU_ITEM_TYPE3.Location = new System.Drawing.Point(19, 56);
            this.fldMENU_ITEM_TYPE3.Margin = new System.Windows.Forms.Padding(0);
            this.fldMENU_ITEM_TYPE3.Name = "fldMENU_ITEM_TYPE3";
            this.fldMENU_ITEM_TYPE3.Size = new System.Drawing.Size(157, 17);
            this.fldMENU_ITEM_TYPE3.TabIndex = 2;
            this.fldMENU_ITEM_TYPE3.TabStop = true;
            this.fldMENU_ITEM_TYPE3.Text = "Program with executable file";
            this.fldMENU_ITEM_TYPE3.UseVisualStyleBackColor = true;
            this.fldMENU_ITEM_TYPE3.CheckedChanged += new System.EventHandler(this.OnTypeChanged);
			// 
			// fldMENU_ITEM_TYPE4
			// 
            this.fldMENU_ITEM_TYPE4.AutoSize = true;
            this.fldMENU_ITEM_TYPE4.BindEnabled = true;
            this.fldMENU_ITEM_TYPE4.BindVisible = true;
            this.fldMENU_ITEM_TYPE4.ChoiceIndex = 3;
            this.fldMENU_ITEM_TYPE4.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_ITEM_TYPE");
            this.fldMENU_ITEM_TYPE4.Location = new System.Drawing.Point(19, 73);
            this.fldMENU_ITEM_TYPE4.Margin = new System.Windows.Forms.Padding(0);
            this.fldMENU_ITEM_TYPE4.Name = "fldMENU_ITEM_TYPE4";
            this.fldMENU_ITEM_TYPE4.Size = new System.Drawing.Size(123, 17);
            this.fldMENU_ITEM_TYPE4.TabIndex = 3;
            this.fldMENU_ITEM_TYPE4.TabStop = true;
            this.fldMENU_ITEM_TYPE4.Text = "Title or separator line";
            this.fldMENU_ITEM_TYPE4.UseVisualStyleBackColor = true;
            this.fldMENU_ITEM_TYPE4.CheckedChanged += new System.EventHandler(this.OnTypeChanged);
			// 
			// fldPROTECPRGID
			// 
			this.fldPROTECPRGID.BindEnabled = true;
			this.fldPROTECPRGID.BindVisible = true;
			this.fldPROTECPRGID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldPROTECPRGID.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "PROTECPRGID");
			this.fldPROTECPRGID.FormattingEnabled = true;
			this.fldPROTECPRGID.Location = new System.Drawing.Point(327, 110);
			this.fldPROTECPRGID.Name = "fldPROTECPRGID";
			this.fldPROTECPRGID.Size = new System.Drawing.Size(249, 21);
			this.fldPROTECPRGID.TabIndex = 6;
			// 
			// fldLabelMENU_SYSTEM
			// 
			this.fldLabelMENU_SYSTEM.BindVisible = true;
			this.fldLabelMENU_SYSTEM.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_SYSTEM");
			this.fldLabelMENU_SYSTEM.Location = new System.Drawing.Point(324, 16);
			this.fldLabelMENU_SYSTEM.Name = "fldLabelMENU_SYSTEM";
			this.fldLabelMENU_SYSTEM.Size = new System.Drawing.Size(121, 13);
			this.fldLabelMENU_SYSTEM.TabIndex = 0;
			// 
			// fldLabelPROTECPRGID
			// 
			this.fldLabelPROTECPRGID.BindVisible = true;
			this.fldLabelPROTECPRGID.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "PROTECPRGID");
			this.fldLabelPROTECPRGID.Location = new System.Drawing.Point(324, 94);
			this.fldLabelPROTECPRGID.Name = "fldLabelPROTECPRGID";
			this.fldLabelPROTECPRGID.Size = new System.Drawing.Size(121, 13);
			this.fldLabelPROTECPRGID.TabIndex = 5;
			// 
			// fldMENU_SYSTEM
			// 
			this.fldMENU_SYSTEM.BindEnabled = true;
			this.fldMENU_SYSTEM.BindVisible = true;
			this.fldMENU_SYSTEM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMENU_SYSTEM.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_SYSTEM");
			this.fldMENU_SYSTEM.FormattingEnabled = true;
			this.fldMENU_SYSTEM.Location = new System.Drawing.Point(327, 32);
			this.fldMENU_SYSTEM.Name = "fldMENU_SYSTEM";
			this.fldMENU_SYSTEM.Size = new System.Drawing.Size(249, 21);
			this.fldMENU_SYSTEM.TabIndex = 1;
			this.fldMENU_SYSTEM.SelectedIndexChanged += new System.EventHandler(this.OnSystemChanged);
			// 
			// fldMENU_PROG
			// 
			this.fldMENU_PROG.BindEnabled = true;
			this.fldMENU_PROG.BindVisible = false;
			this.fldMENU_PROG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fldMENU_PROG.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_PROG");
			this.fldMENU_PROG.FormattingEnabled = true;
			this.fldMENU_PROG.Location = new System.Drawing.Point(327, 71);
			this.fldMENU_PROG.Name = "fldMENU_PROG";
			this.fldMENU_PROG.Size = new System.Drawing.Size(249, 21);
			this.fldMENU_PROG.TabIndex = 4;
			// 
			// fldMENU_PROG_TEXT
			// 
			this.fldMENU_PROG_TEXT.BindReadOnly = true;
			this.fldMENU_PROG_TEXT.BindVisible = false;
			this.fldMENU_PROG_TEXT.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULIST", "MENU_PROG");
			this.fldMENU_PROG_TEXT.Location = new System.Drawing.Point(327, 72);
			this.fldMENU_PROG_TEXT.Name = "fldMENU_PROG_TEXT";
			this.fldMENU_PROG_TEXT.Size = new System.Drawing.Size(249, 20);
			this.fldMENU_PROG_TEXT.TabIndex = 3;
			// 
			// tabPageLang
			// 
            this.tabPageLang.AutoScroll = true;
            this.tabPageLang.Controls.Add(this.staLinkMENUDESC);
            this.tabPageLang.Controls.Add(this.fldLANGLIST);
            this.tabPageLang.Controls.Add(this.nodeSYSTMENULISTTXT);
            this.tabPageLang.Controls.Add(this.staLANGUE);
            this.tabPageLang.Controls.Add(this.fldMENUDESC);
            this.tabPageLang.ImageIndex = 2;
            this.tabPageLang.Location = new System.Drawing.Point(4, 23);
            this.tabPageLang.Name = "tabPageLang";
            this.tabPageLang.Size = new System.Drawing.Size(632, 557);
            this.tabPageLang.TabIndex = 2;
            this.tabPageLang.Text = "Langue";
			// 
			// staLinkMENUDESC
			// 
            this.staLinkMENUDESC.BindVisible = true;
            this.staLinkMENUDESC.FieldFullName = new DalteRia.Toolkit.FldFullName("SYSTMENULISTTXT", "MENUDESC");
            this.staLinkMENUDESC.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkMENUDESC.Location = new System.Drawing.Point(8, 124);
            this.staLinkMENUDESC.Name = "staLinkMENUDESC";
            this.staLinkMENUDESC.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.RM_ALWAYS;
            this.staLinkMENUDESC.Size = new System.Drawing.Size(95, 34);
            this.staLinkMENUDESC.TabIndex = 3;
            this.staLinkMENUDESC.TabStop = true;
            this.staLinkMENUDESC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			// 
			// fldLANGLIST
			// 
            this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
            this.fldLANGLIST.ControlType = DalteRia.CtlType.CT_LISTBOX;
            this.fldLANGLIST.DropDownWidth = 172;
            this.fldLANGLIST.FieldName = "DEFINEDLANGLIST";
            this.fldLANGLIST.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.fldLANGLIST.Location = new System.Drawing.Point(109, 32);
            this.fldLANGLIST.Name = "fldLANGLIST";
            this.fldLANGLIST.RowsetName = "SYSTMENULIST";
            this.fldLANGLIST.Size = new System.Drawing.Size(172, 88);
            this.fldLANGLIST.TabIndex = 2;
			// 
			// nodeSYSTMENULISTTXT
			// 
            this.nodeSYSTMENULISTTXT.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.nodeSYSTMENULISTTXT.DropDownArrows = true;
            this.nodeSYSTMENULISTTXT.Location = new System.Drawing.Point(0, 0);
            this.nodeSYSTMENULISTTXT.Name = "nodeSYSTMENULISTTXT";
            this.nodeSYSTMENULISTTXT.RowsetTreeDefNodeHandler = null;
            this.nodeSYSTMENULISTTXT.ShowToolTips = true;
            this.nodeSYSTMENULISTTXT.Size = new System.Drawing.Size(632, 28);
            this.nodeSYSTMENULISTTXT.TabIndex = 0;
            this.nodeSYSTMENULISTTXT.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.nodeSYSTMENULISTTXT.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.Small;
			// 
			// staLANGUE
			// 
            this.staLANGUE.AtomType = DalteRia.AtomType.AT_DEFAULT;
            this.staLANGUE.ControlType = DalteRia.CtlType.CT_STRING;
            this.staLANGUE.FieldName = "DEFINEDLANGLIST";
            this.staLANGUE.Location = new System.Drawing.Point(8, 32);
            this.staLANGUE.Name = "staLANGUE";
            this.staLANGUE.Prefix = false;
            this.staLANGUE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.RM_ALWAYS;
            this.staLANGUE.RowsetName = "SYSTMENULIST";
            this.staLANGUE.Size = new System.Drawing.Size(62, 16);
            this.staLANGUE.TabIndex = 1;
            this.staLANGUE.TabStop = false;
            this.staLANGUE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// fldMENUDESC
			// 
            this.fldMENUDESC.AutoHScroll = false;
            this.fldMENUDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldMENUDESC.DropDownWidth = 508;
            this.fldMENUDESC.FieldName = "MENUDESC";
            this.fldMENUDESC.HideSelection = false;
            this.fldMENUDESC.Location = new System.Drawing.Point(109, 120);
            this.fldMENUDESC.Name = "fldMENUDESC";
            this.fldMENUDESC.RowsetName = "SYSTMENULISTTXT";
            this.fldMENUDESC.Size = new System.Drawing.Size(508, 24);
            this.fldMENUDESC.TabIndex = 4;
			// 
			// tabPageNotes
			// 
            this.tabPageNotes.Controls.Add(this.fldMENUNOTES);
            this.tabPageNotes.ImageIndex = 1;
            this.tabPageNotes.Location = new System.Drawing.Point(4, 23);
            this.tabPageNotes.Name = "tabPageNotes";
            this.tabPageNotes.Size = new System.Drawing.Size(632, 557);
            this.tabPageNotes.TabIndex = 3;
            this.tabPageNotes.Text = "Notes";
			// 
			// fldMENUNOTES
			// 
            this.fldMENUNOTES.AutoHScroll = false;
            this.fldMENUNOTES.AutoVScroll = true;
            this.fldMENUNOTES.BackColor = System.Drawing.SystemColors.Window;
            this.fldMENUNOTES.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fldMENUNOTES.DropDownWidth = 501;
            this.fldMENUNOTES.FieldName = "MENUNOTES";
            this.fldMENUNOTES.Location = new System.Drawing.Point(0, 0);
            this.fldMENUNOTES.Multiline = true;
            this.fldMENUNOTES.Name = "fldMENUNOTES";
            this.fldMENUNOTES.RowsetName = "SYSTMENULIST";
            this.fldMENUNOTES.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fldMENUNOTES.Size = new System.Drawing.Size(632, 557);
            this.fldMENUNOTES.TabIndex = 0;
			// 
			// indicatorFldModNotes
			// 
            this.indicatorFldModNotes.BindedControl = this.tabPageNotes;
            this.indicatorFldModNotes.FieldFullName = new DalteRia.Toolkit.FldFullName(DalteRiaInfo.Pwd, DalteRiaInfo.Pwd);
			// 
			// frmRepEditorChildChaining
			// 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(640, 607);
            this.Name = "frmRepEditorChildChaining";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.tabControlRowsetTree.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.grpOWNER.ResumeLayout(false);
            this.grpRUN.ResumeLayout(false);
            this.grpRUN.PerformLayout();
            this.grpTYPE.ResumeLayout(false);
            this.grpTYPE.PerformLayout();
            this.tabPageLang.ResumeLayout(false);
            this.tabPageLang.PerformLayout();
            this.tabPageNotes.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion //" Windows Form Designer generated code "
    }
}
