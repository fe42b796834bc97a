/*
 * Builds the macro editor page: the constructor casts the rowset tree to RepMacro, sets up a
 * handler for the MacroLang node and a multi-language handler over the system language list, and
 * puts a MacroParameter handler beneath the language handler. It then hooks the events that keep
 * the parameter rows in step with the SQL text and lays out the fields for SQL design mode or
 * normal mode.
 */
using DalteRia;
using DalteRia.Framework.Window;
using DalteRia.Framework.Window.Ext;
using DalteRia.Toolkit.Window;
using DalteRia.UDA;
using System.Windows.Forms;
namespace sollazo
{
    public sealed partial class frmRepEditorChildMacro : frmRepEditorChild
    {
        private RepMacro m_macro;

        /// <summary>
        /// This field and the next two hold the system, section and module used to build the rowset
        /// tree name and field name choice lists. CheckOptimization compares them with the current
        /// fields so the lists are rebuilt only when one of them changes.
        /// </summary>
        private string m_strSystemName;

        private string m_strSectFullPath;

        private string m_strModuleName;

        /// <summary>
        /// Name of the system whose languages ReadSystemLangv last loaded into m_lstSystemLang.
        /// </summary>
        private string m_strLangSystemName;

        private ChoiceList m_lstSystemLang;

        private SCMultiLangHandler m_langHandler;

        public frmRepEditorChildMacro(DalteRia.Application app, frmBaseSBEditor repEditor, ISelectionBufferUI selectionBufferUI, frmUserDefAttr frmUserDefAttr, DalteRia.Rowset rsSelectionBuffer)
            : base(app, repEditor, selectionBufferUI, frmUserDefAttr, rsSelectionBuffer, "Macro", frmRepEditorChild.RepEditorChildTypeE.RE_MACRO, "txtfrmRepMacro")
        {
            this.InitializeComponent(); 
            // Must follow InitializeComponent and come before the handlers below, which all read
            // m_macro.
            this.m_macro = (RepMacro)this.RowsetTree;
            this.m_macro.InitSqlCmds();
            this.tbMacroLang.RowsetTreeDefNodeHandler = new DalteRia.Framework.Window.RowsetTreeDefNodeHandler(this.RowsetTreeDefFramework, this.m_macro.RowsetTreeDef.FindNode("MacroLang"), true);
            this.m_lstSystemLang = m_app.CreateChoiceList(DalteRia.ChoiceType.RepDBDefinitionSystemLang);
            this.m_langHandler = new SCMultiLangHandler(this.m_app, this.tbMacroLang.RowsetTreeDefNodeHandler, this.fldLANGLIST, this.m_lstSystemLang);
            this.m_macro.LanguageHandler = this.m_langHandler;
            this.m_bReadOnlyEditor = false;
            this.InitSystemToolbarv(this.nodeAPPMACRO.Items);
            this.InitSystemToolbarv(this.nodeAPPMACROQUEST.Items);
            // Its parent is the language handler, so the parameter toolbar works under the
            // language node.
            this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler = new DalteRia.Framework.Window.RowsetTreeDefNodeHandler(this.tbMacroLang.RowsetTreeDefNodeHandler, base.RowsetTree.RowsetTreeDef.FindNode("MacroParameter"), false);
            this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.BeforeExecuteCmd += this.OnNodeBeforeExecuteCmd;
            // Leaving the SQL box rebuilds the parameter rows from the :NAME tokens. BeforeSaveB
            // unhooks this handler while saving and hooks it again afterwards.
            this.fldMACROSQLCMD.Leave += this.OnAdjustParameters;
            this.fldLANGLIST.SelectedIndexChanged += this.OnLangSelectedIndexChanged;
            this.gbShortcut.Text = this.fldMACROACCKEY.FieldDef.Prompt;
            this.SetStateUsingStartupMode();
        }

        private void SetStateUsingStartupMode()
        {
            bool sQLDesignMode = this.SQLDesignMode;
            this.fldROWSETTREENAME.FieldDef.IsVisible = !sQLDesignMode;
            this.fldROWSETTREENAME.FieldDef.IsRequired = !sQLDesignMode;
            this.fldMACROACCESS.FieldDef.IsVisible = sQLDesignMode;
            this.fldMACRORELNAME.FieldDef.IsVisible = sQLDesignMode;
            this.grpAccess.Visible = sQLDesignMode;
            this.fldMACROTYPE.FieldDef.IsVisible = sQLDesignMode;
            this.fldQUSTATE_MACRO_ARG1.FieldDef.IsVisible = !sQLDesignMode;
            if (sQLDesignMode)
            {
                this.staMACROTYPE.BringToFront();
                this.fldMACROTYPE.BringToFront();
            }
            else
            {
                this.staROWSETTREENAME.BringToFront();
                this.fldROWSETTREENAME.BringToFront();
            }
            if (sQLDesignMode)
            {
                this.ctlMACROACCKEY.Visible = false;
                this.fldMACROACCKEY.Visible = true;
            }
            else
            {
                this.ctlMACROACCKEY.Visible = true;
                this.fldMACROACCKEY.Visible = false;
                // In normal mode the shortcut control edits the hidden MACROACCKEY field through
                // its FieldDef.
                this.ctlMACROACCKEY.fldAccelerationKey = this.fldMACROACCKEY.FieldDef;
                this.ctlMACROACCKEY.ErrorProvider = this.m_repEditor.ErrorProvider;
                this.ctlMACROACCKEY.Enter += this.OnAccKeyEnter;
            }
            this.butValidCmd.Visible = !sQLDesignMode;
        }

    }
}
