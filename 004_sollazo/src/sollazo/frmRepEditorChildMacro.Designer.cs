using DalteRia;
using DalteRia.Framework.Window;
using System.ComponentModel;
using System.Windows.Forms;
using DalteRia.Toolkit.Window;
namespace sollazo
{
    public sealed partial class frmRepEditorChildMacro
    {
        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar tbMacroLang;

        private DalteRia.DalteRiaField fldLANGLIST;

        private DalteRia.DalteRiaStat staMACRONAME;

        private DalteRia.DalteRiaField fldMACRONAME;

        private GroupBox grpMacro;

        private DalteRia.DalteRiaStat dalteRiaStat1;

        private DalteRia.DalteRiaStat staMACRODESC;

        private DalteRia.DalteRiaField fldMACRODESC;

        private GroupBox gbShortcut;

        private DalteRia.DalteRiaField fldMACROACCKEY;

        private DalteRia.Toolkit.Window.FldCheckBox fldQUSTATE_MACRO_ARG2;

        private DalteRia.Toolkit.Window.FldCheckBox fldQUSTATE_MACRO_ARG1;

        private ShortcutUI ctlMACROACCKEY;

        private DalteRia.DalteRiaField fldMACROUNIQUENAME;

        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeAPPMACRO;

        private DalteRia.DalteRiaField fldMACROACCESS;

        private DalteRia.DalteRiaStat staMACROACCESS;

        private DalteRia.DalteRiaField fldMACROTYPE;

        private DalteRia.DalteRiaStat staAPPNAME;

        private DalteRia.DalteRiaField fldAPPSYSTNAME;

        private DalteRia.DalteRiaField fldSECTFULLPATH;

        private DalteRia.DalteRiaField fldAPPNAME;

        private DalteRia.DalteRiaStat staMACROUNIQUENAME;

        private DalteRia.DalteRiaStat staMACROTYPE;

        private DalteRia.Toolkit.Window.FldLinkLabel staLinkAPPSYSTNAME;

        private DalteRia.Toolkit.Window.FldLinkLabel staLinkSECTFULLPATH;

        private DalteRia.DalteRiaField fldMACRORELNAME;

        private DalteRia.DalteRiaStat staMACRORELNAME;

        private GroupBox grpAccess;

        private DalteRia.DalteRiaField fldROWSETTREENAME;

        private DalteRia.DalteRiaStat staROWSETTREENAME;

        private IContainer components;

        private TabControl tabMacro;

        private TabPage tabPageDef;

        private TabPage tabPageLang;

        private Button butArguments;

        private DalteRia.Toolkit.Window.FldLinkLabel staLinkMACROSQLCMD;

        private Button butValidCmd;

        private DalteRia.DalteRiaField fldMACROSQLCMD;

        private Panel panelMacroQuest;

        private Button butRename;

        private DalteRia.Toolkit.Window.FldLinkLabel lnkQUNAME;

        private DalteRia.DalteRiaStat staQUSUBST;

        private DalteRia.DalteRiaStat staQUDEFANS;

        private DalteRia.DalteRiaField fldQUSUBST;

        private DalteRia.DalteRiaField fldQUDEFANS;

        private DalteRia.DalteRiaStat staQUDESC;

        private DalteRia.DalteRiaField fldQUDESC;

        private DalteRia.DalteRiaStat staQUINDEX;

        private DalteRia.DalteRiaField fldQUINDEX;

        private DalteRia.DalteRiaField fldQUNAME;

        private DalteRia.Framework.Window.RowsetTreeDefNodeToolbar nodeAPPMACROQUEST;

        private GroupBox grpSubstParam;

        public frmRepEditorChildMacro()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool bDisposing)
        {
            DalteRia.Framework.Window.RowsetTreeDefNodeHandler rowsetTreeDefNodeHandler = this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler;
            if (bDisposing)
            {
                this.fldLANGLIST.SelectedIndexChanged -= this.OnLangSelectedIndexChanged;
                this.fldMACROSQLCMD.Leave -= this.OnAdjustParameters;
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                if (rowsetTreeDefNodeHandler != (object)null)
                {
                    rowsetTreeDefNodeHandler.BeforeExecuteCmd -= this.OnNodeBeforeExecuteCmd;
                    rowsetTreeDefNodeHandler.Dispose();
                    rowsetTreeDefNodeHandler = null;
                }
            }
            base.Dispose(bDisposing);
        }

        private bool SQLDesignMode
        {
            get
            {
                return frmMain.SQLDesignMode;
            }
        }

        private void OnAccKeyEnter(object sender, System.EventArgs e)
        {
            base.RowsetTreeDefFramework.CurrentFieldDef = this.fldMACROACCKEY.FieldDef;
        }

        private void OnNodeBeforeExecuteCmd(object sender, DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            if (e.Cmd == DalteRia.Framework.Window.sdToolbarCmd.Save || e.Cmd == DalteRia.Framework.Window.sdToolbarCmd.CMD_INSERT)
            {
                this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = null;
                this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = this.m_macro.rsMacroParameter;
            }
        }

        protected override void OnAfterExecuteCmd(object sender, DalteRia.Framework.Window.RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
            base.OnAfterExecuteCmd(sender, e);
            switch (e.Cmd)
            {
                case DalteRia.Framework.Window.sdToolbarCmd.CMD_INSERT:
                    this.m_langHandler.BuildLangList();
                    break;
                case DalteRia.Framework.Window.sdToolbarCmd.sdDUPLICATE_LINE:
                    this.m_langHandler.BuildLangList();
                    this.SetStateUsingMacroType();
                    break;
            }
        }

        public override bool AskForPrimaryKeyB(DalteRia.Rowset rs)
        {
            bool result = false;
            using (frmRepEditorChildMacroPK frmRepEditorChildMacroPK = new frmRepEditorChildMacroPK(rs))
            {
                result = (frmRepEditorChildMacroPK.ShowDialog(this.m_repEditor) == System.Windows.Forms.DialogResult.OK);
            }
            return result;
        }

        public override void InitV()
        {
            base.InitV();
            this.nodeAPPMACRO.RowsetTreeDefNodeHandler = base.RowsetTreeDefFramework;
        }

        private void ReadSystemLangv(bool bForce)
        {
            DalteRia.FieldDef fieldDef = this.fldAPPSYSTNAME.FieldDef;
            if (bForce || (this.m_strLangSystemName != fieldDef.Value && fieldDef.Value != ""))
            {
                if (SCUtil.GetSystemLang(fieldDef.Value, this.m_lstSystemLang))
                {
                    this.m_strLangSystemName = fieldDef.Value;
                }
            }
        }

        public override void AfterOpenV(DalteRia.Framework.Window.OpenItemModeE eMode)
        {
            this.ReadSystemLangv(false);
            if (eMode == DalteRia.Framework.Window.OpenItemModeE.ITEM_OPEN_MODE_INSERT_START)
            {
                this.AddDefaultLanguage();
                this.tbMacroLang.RowsetTreeDefNodeHandler.Rowset = null;
                this.tbMacroLang.RowsetTreeDefNodeHandler.Rowset = this.m_macro.rsMacroLang;
                this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = null;
                this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = this.m_macro.rsMacroParameter;
                if (!this.SQLDesignMode)
                {
                    this.m_macro.rsMacro.fldMACROACCESS.Value = "5";
                    this.m_macro.rsMacro.fldMACRORELNAME.Value = this.m_macro.rsMacro.fldAPPNAME.Value;
                    this.m_macro.rsMacro.fldMACROTYPE.Value = "1";
                }
            }
            if (this.tbMacroLang.RowsetTreeDefNodeHandler.Rowset != null)
            {
                this.m_langHandler.BuildLangList();
            }
            if (this.CheckOptimization())
            {
                this.fldROWSETTREENAME.FieldDef.ChoiceList.List = RepRowsetTree.BuildRowsetTreeNameChoiceLst(this.m_app, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value, this.fldAPPNAME.FieldDef.Value);
                this.fldQUNAME.FieldDef.ChoiceList.List = RepField.BuildFldNameList(this.m_app, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value);
                this.SetOptimization();
            }
            bool value = this.m_macro.rsMacro.LineCount != 0;
            SCUtil.EnableControl(value, new object[]
            {
                this.staLinkAPPSYSTNAME,
                this.staLinkSECTFULLPATH,
                this.staLinkMACROSQLCMD,
                this.butValidCmd,
                this.butArguments,
                this.ctlMACROACCKEY
            });
            base.AfterOpenV(eMode);
            this.SetStateUsingMacroType();
        }

        protected override void SetReadOnlyState(bool bEnabled)
        {
            base.SetReadOnlyState(bEnabled);
            DalteRia.Framework.Window.RowsetTreeDefNodeHandler rowsetTreeDefNodeHandler = this.tbMacroLang.RowsetTreeDefNodeHandler;
            DalteRia.Framework.Window.RowsetTreeDefNodeHandler rowsetTreeDefNodeHandler2 = this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler;
            DalteRia.Framework.Window.sdAllow allowInsert = bEnabled ? DalteRia.Framework.Window.sdAllow.ALLOW_TRUE : DalteRia.Framework.Window.sdAllow.NOT_ALLOWED;
            base.RowsetTreeDefFramework.AllowInsert = allowInsert;
            rowsetTreeDefNodeHandler.AllowInsert = allowInsert;
            rowsetTreeDefNodeHandler2.AllowInsert = allowInsert;
            bEnabled = (bEnabled && this.m_macro.rsMacro.LineCount != 0);
            DalteRia.Framework.Window.sdAllow allowDelete = bEnabled ? DalteRia.Framework.Window.sdAllow.ALLOW_TRUE : DalteRia.Framework.Window.sdAllow.NOT_ALLOWED;
            base.RowsetTreeDefFramework.AllowDelete = allowDelete;
            rowsetTreeDefNodeHandler.AllowDelete = allowDelete;
            rowsetTreeDefNodeHandler2.AllowDelete = allowDelete;
            DalteRia.Framework.Window.sdAllow allowUpdate = bEnabled ? DalteRia.Framework.Window.sdAllow.ALLOW_TRUE : DalteRia.Framework.Window.sdAllow.NOT_ALLOWED;
            base.RowsetTreeDefFramework.AllowUpdate = allowUpdate;
            rowsetTreeDefNodeHandler.AllowUpdate = allowUpdate;
            rowsetTreeDefNodeHandler2.AllowUpdate = allowUpdate;
            SCUtil.EnableControl(bEnabled, new object[]
            {
                this.butValidCmd,
                this.butArguments,
                this.ctlMACROACCKEY
            });
            bool flag = false;
            if (bEnabled)
            {
                this.butValidCmd.Enabled = (this.fldMACROSQLCMD.Text != string.Empty);
                flag = (this.m_macro.rsMacroParameter != null && this.m_macro.rsMacroParameter.LineCount > 0);
            }
            this.lnkQUNAME.Enabled = flag;
            this.butRename.Enabled = flag;
            this.m_bReadOnlyEditor = !bEnabled;
        }

        private void SetOptimization()
        {
            this.m_strSystemName = this.fldAPPSYSTNAME.FieldDef.Value;
            this.m_strSectFullPath = this.fldSECTFULLPATH.FieldDef.Value;
            this.m_strModuleName = this.fldAPPNAME.FieldDef.Value;
        }

        private bool CheckOptimization()
        {
            return this.m_strSystemName != this.fldAPPSYSTNAME.FieldDef.Value || this.m_strSectFullPath != this.fldSECTFULLPATH.FieldDef.Value || this.m_strModuleName != this.fldAPPNAME.FieldDef.Value;
        }

        protected override void OnFldChange(object sender, DalteRia.FieldGenEventArgs e)
        {
            if (e.FldEvent == DalteRia.FldEvent.On_Field_Changed && (e.FieldDef == this.fldROWSETTREENAME.FieldDef || e.FieldDef == this.fldMACROSQLCMD.FieldDef))
            {
                this.butValidCmd.Enabled = (this.fldMACROSQLCMD.Text != string.Empty && this.fldROWSETTREENAME.Text != string.Empty);
            }
            base.OnFldChange(sender, e);
        }

        private void OnAdjustParameters(object sender, System.EventArgs e)
        {
            if (this.m_macro.rsMacro.MacroType != RepMacro.MacroTypeE.SelectionSimple)
            {
                this.AdjustParametersAndDisplay();
            }
        }

        private void AdjustParametersAndDisplay()
        {
            this.AdjustParameters();
            this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = null;
            this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = this.m_macro.rsMacroParameter;
            bool flag = this.m_macro.rsMacroParameter != null && this.m_macro.rsMacroParameter.UndelLineCount > 0;
            this.lnkQUNAME.Enabled = flag;
            this.butRename.Enabled = flag;
        }

        private void AdjustParameters()
        {
            RCMacroParameter macroParameter = this.m_macro.rsMacroParameter;
            if (macroParameter != null)
            {
                string[] parameterNames = this.GetParameterNames();
                System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                int undelLineCount = macroParameter.UndelLineCount;
                for (int i = 0; i < undelLineCount; i++)
                {
                    int num = macroParameter.LineFromUndelLine(i);

                    if (System.Array.IndexOf<string>(parameterNames, (string)macroParameter.fldQUSUBST.GetValue(num, false)) == -1)
                    { list.Add(num); }
                }
                list.Reverse();
                foreach (int current in list)
                {
                    macroParameter.SelectLine(current, false, false);
                    macroParameter.DeleteLine();
                }
                int maxSize = macroParameter.fldQUSUBST.FieldDef.MaxSize;
                string[] array = new string[2];
                array[0] = macroParameter.fldQUSUBST.FieldDef.Name;
                string[] array2 = parameterNames;
                for (int j = 0; j < array2.Length; j++)
                {
                    string text = array2[j];
                    array[1] = text;
                    if (macroParameter.FindValue(0, false, false, false, (object[])array) != 0)
                    {
                        if (text.Length <= maxSize)
                        {
                            macroParameter.AddBlankLine(true);
                            macroParameter.fldQUSUBST.Value = text;
                            macroParameter.fldQUINDEX.ValueAsInt = new int?(macroParameter.UndelLineCount - 1);
                        }
                    }
                    else
                    {
                        if (macroParameter.LineState == DalteRia.LineState.LineStateDeleted)
                        {
                            macroParameter.LineState = DalteRia.LineState.LS_Modified;
                        }
                    }
                }
            }
        }

        private string[] GetParameterNames()
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            string text = this.m_macro.rsMacroLang.fldMACROSQLCMD.Value.ToUpper();
            int num;
            int num2 = 0;
            do
            {
                StringUtility.FindKeyword(text, num2, out num, ":", StringUtility.SearchType.Boundary | StringUtility.SearchType.SEARCH_DEFAULT);
                if (num != -1)
                {
                    num2 = text.IndexOfAny(new char[]
                    {
                        '.',
                        ' ',
                        '\t',
                        '\n',
                        '\f',
                        '\r',
                        '=',
                        '>',
                        '<',
                        '/',
                        '+',
                        '-',
                        '*',
                        ')',
                        ','
                    }, num);
                    if (num2 != num + 1)
                    {
                        if (num2 == -1)
                        {
                            list.Add(text.Substring(num + 1));
                            num = -1;
                        }
                        else
                        {
                            if (text[num2] != '.')
                            {
                                list.Add(text.Substring(num + 1, num2 - num - 1));
                            }
                        }
                    }
                }
            }
            while (num != -1);
            return list.ToArray();
        }

        private void AddDefaultLanguage()
        {
            RCMacroLang rsMacroLang = this.m_macro.rsMacroLang;
            for (int i = 0; i < this.m_lstSystemLang.Count; i++)
            {
                rsMacroLang.AddBlankLine(true);
                rsMacroLang.SelectLine(rsMacroLang.LineCount - 1);
                rsMacroLang.fldLANGUE.Value = this.m_lstSystemLang.GetCode(i);
            }
            if (rsMacroLang.LineCount > 0)
            {
                rsMacroLang.SelectLine(0);
            }
        }

        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FldLinkLabel fldLinkLabel = sender as FldLinkLabel;
            if (fldLinkLabel != null)
            {
                string fieldName;
                if ((fieldName = fldLinkLabel.FieldName) != null)
                {
                    if (!(fieldName == "APPSYSTNAME"))
                    {
                        if (!(fieldName == "SECTFULLPATH"))
                        {
                            if (!(fieldName == "QUNAME"))
                            {
                                if (!(fieldName == "MACROSQLCMD"))
                                {
                                    return;
                                }
                                string value = this.fldAPPSYSTNAME.FieldDef.Value;
                                string text = string.Format(" WHERE APPSYSTNAME='{0}' AND ", value == null ? null : value.Replace("'", "''"));
                                text += SCUtil.BuildSectWherePartStr(this.m_app, value, this.fldSECTFULLPATH.FieldDef.Value);
                                string text2 = frmQueryEditor.ShowQueryEditor(this.m_repEditor, this, this.m_app, text, this.fldMACROSQLCMD.FieldDef.Value.Replace("\r", "\r\n"), true, this.HierarchyTranslator);
                                text2 = text2.Replace("\r\n", "\r");
                                if (text2 != this.fldMACROSQLCMD.FieldDef.Value)
                                {
                                    this.fldMACROSQLCMD.Text = text2;
                                    this.AdjustParametersAndDisplay();
                                }
                                return;
                            }
                            else
                            {
                                frmSingleRepEditor.ShowFieldDialog(this.m_repEditor, this.m_repEditor, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value, this.fldQUNAME.FieldDef.Value);
                            }
                        }
                        else
                        {
                            frmSingleRepEditor.ShowSectionDialog(this.m_repEditor, this.m_repEditor, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value);
                        }
                    }
                    else
                    {
                        frmSingleRepEditor.ShowSystemDialog(this.m_repEditor, this.m_repEditor, this.fldAPPSYSTNAME.FieldDef.Value);
                    }
                }
            }
        }

        private void OnButValidClick(object sender, System.EventArgs e)
        {
            this.ValidateSqlCommand(this.GetCompleteSqlCommand());
        }

        private string GetCompleteSqlCommand()
        {
            string text = this.fldMACROSQLCMD.FieldDef.Value;
            string value = this.fldROWSETTREENAME.FieldDef.Value;
            bool flag = text.TrimStart(null).StartsWith("WHERE", System.StringComparison.OrdinalIgnoreCase);
            if (flag && value != string.Empty)
            {
                using (RepRowsetTree repRowsetTree = RepRowsetTree.Load(this.m_app, this.fldAPPSYSTNAME.FieldDef.Value, this.fldSECTFULLPATH.FieldDef.Value, this.fldAPPNAME.FieldDef.Value, value))
                {
                    if (repRowsetTree != null)
                    {
                        DalteRia.RowsetTreeDef rowsetTreeDef = null;
                        try
                        {
                            rowsetTreeDef = repRowsetTree.BuildDynamicRowsetTreeDef(true, false);
                            if (rowsetTreeDef.BuildSqlCommand(true) == 0)
                            {
                                rowsetTreeDef.Nodes[0].SetSelectSqlWhere(text);
                                text = rowsetTreeDef.Nodes[0].SelectSqlCommand;
                            }
                        }
                        finally
                        {
                            if (rowsetTreeDef != null)
                            {
                                RepRowsetTree.DestroyDynamicRowsetTreeDef(ref rowsetTreeDef);
                            }
                        }
                    }
                }
            }
            return text;
        }

        protected override void CmdCopyFrom()
        {
            this.CopyFromForm = new frmRepEditorCopyFromMacro(this.m_app, this);
            this.m_repEditor.AddOwnedForm(this.CopyFromForm);
            this.CopyFromForm.Show();
        }

        private void AdjusteAllParameters()
        {
            RCMacroLang rsMacroLang = this.m_macro.rsMacroLang;
            int lineCount = rsMacroLang.LineCount;
            if (lineCount != 0)
            {
                rsMacroLang.SaveLinePos();
                for (int i = 0; i < rsMacroLang.LineCount; i++)
                {
                    rsMacroLang.SelectLine(i, false, true);
                    if (rsMacroLang.fldMACROSQLCMD.IsChanged)
                    {
                        this.OnAdjustParameters(null, System.EventArgs.Empty);
                    }
                }
                rsMacroLang.RestoreLinePos(true);
            }
        }
        public override bool BeforeSaveB()
        {
            RCMacro rsMacro = this.m_macro.rsMacro;
            LineState lineState = rsMacro.LineState;
            bool result = true;
            this.fldMACROSQLCMD.Leave -= this.OnAdjustParameters;
            if (this.m_macro.IsModified && rsMacro.LineState != LineState.LineStateDeleted)
            {
                if (!rsMacro.fldCARDNAME.IsNull() && rsMacro.fldCARDNAME.FieldDef.ChoiceList.FindValue(rsMacro.fldCARDNAME.Value) == -1)
                {
                    rsMacro.fldCARDNAME.Value = string.Empty;
                }
                this.AdjusteAllParameters();
                result = this.m_macro.ValidateBeforeSave();
                if (result)
                {
                    if (frmMain.SQLDesignMode && this.fldMACROSQLCMD.Text.Length > 0)
                    {
                        if (!System.Char.IsWhiteSpace(this.fldMACROSQLCMD.Text[0]))
                        {
                            this.fldMACROSQLCMD.Text = " " + this.fldMACROSQLCMD.Text;
                        }
                    }
                    result = base.BeforeSaveB();
                }
                else
                {
                    this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.RaiseAdjustState();
                }
            }
            this.fldMACROSQLCMD.Leave += this.OnAdjustParameters;
            return result;
        }
        private void Rename(string strOrg, string strNew)
        {
            string text = this.fldMACROSQLCMD.FieldDef.Value;
            string text2 = string.Empty;
            int num = 0;
            int num2;
            int num3 = StringUtility.FindKeyword(text, num, out num2, strOrg, StringUtility.SearchType.MatchCase | StringUtility.SearchType.Boundary | StringUtility.SearchType.SEARCH_DEFAULT);
            while (num3 != -1)
            {
                text2 += text.Substring(num, num2 - num);
                text2 += strNew;
                num = num3;
                num3 = StringUtility.FindKeyword(text, num, out num2, strOrg, StringUtility.SearchType.MatchCase | StringUtility.SearchType.Boundary | StringUtility.SearchType.SEARCH_DEFAULT);
            }
            if (text2 != string.Empty)
            {
                text2 += text.Substring(num);
                this.fldMACROSQLCMD.FieldDef.Value = text2;
            }
        }
        private void OnRenameParam(object sender, System.EventArgs e)
        {
            string value = this.fldQUSUBST.FieldDef.Value;
            string newName;
            if (frmMacroParamRename.ShowRenameForm(this.m_app, this.fldMACROSQLCMD.FieldDef.Value, this.fldQUSUBST.FieldDef.Value, out newName) == System.Windows.Forms.DialogResult.OK)
            {
                this.Rename(":" + value, ":" + newName);
                this.fldQUSUBST.FieldDef.Value = newName;
            }
        }

        private void OnTypeChanged(object sender, System.EventArgs e)
        {
            this.SetStateUsingMacroType();
        }

        private void SetStateUsingMacroType()
        {
            this.fldQUNAME.SelectedIndexChanged -= this.OnFieldChanged;
            RepMacro.MacroTypeE macroType = this.m_macro.rsMacro.MacroType;
            bool flag = macroType == RepMacro.MacroTypeE.SelectionSimple;
            bool flag2 = !this.m_bReadOnlyEditor && !flag;
            this.butArguments.Enabled = flag2;
            this.staLinkMACROSQLCMD.Enabled = flag2;
            this.fldMACROSQLCMD.FieldDef.IsSelectable = flag2;
            this.butRename.Enabled = flag2;
            if (flag)
            {
                if (!string.IsNullOrEmpty(fldMACROSQLCMD.Text))
                {
                    this.m_macro.rsMacroLang.fldMACROSQLCMD.Value = string.Empty;
                    RCMacroParameter rsMacroParameter = this.m_macro.rsMacroParameter;
                    int lineCount = rsMacroParameter.LineCount;
                    for (int i = 0; i < lineCount; i++)
                    {
                        if (rsMacroParameter.ThisLineState(i) != LineState.LineStateDeleted)
                        {
                            rsMacroParameter.SelectLine(i, false, true);
                            rsMacroParameter.DeleteLine();
                        }
                    }
                }
                this.fldQUNAME.SelectedIndexChanged += this.OnFieldChanged;
            }
            this.nodeAPPMACROQUEST.Items["butSep1"].Visible = flag;
            this.nodeAPPMACROQUEST.Items["butNew"].Visible = flag;
            this.nodeAPPMACROQUEST.Items["butDuplicate"].Visible = flag;
            this.nodeAPPMACROQUEST.Items["butDelete"].Visible = flag;
            DalteRia.Framework.Window.RowsetTreeDefNodeHandler rowsetTreeDefNodeHandler = this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler;
            if ((object)this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset == (object)this.m_macro.rsMacroParameter)
            {
                this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = null;
            }
            this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler.Rowset = this.m_macro.rsMacroParameter;
            if (flag)
            {
                this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler = null;
                this.nodeAPPMACROQUEST.RowsetTreeDefNodeHandler = rowsetTreeDefNodeHandler;
            }
        }

        private void OnFieldChanged(object sender, System.EventArgs e)
        {
            RCMacroParameter rsMacroParameter = this.m_macro.rsMacroParameter;
            if (rsMacroParameter.fldQUNAME.IsNull())
            {
                rsMacroParameter.fldQUSUBST.Value = string.Empty;
                rsMacroParameter.fldQUINDEX.Value = string.Empty;
                return;
            }
            rsMacroParameter.fldQUSUBST.Value = rsMacroParameter.fldQUNAME.Value;
            rsMacroParameter.fldQUINDEX.ValueAsInt = new int?(10 * rsMacroParameter.UndelLineCount);
        }
        private void OnLangSelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.SetStateUsingMacroType();
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepEditorChildMacro));
            this.fldMACROUNIQUENAME = new DalteRia.DalteRiaField();
            this.nodeAPPMACRO = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.fldMACROACCESS = new DalteRia.DalteRiaField();
            this.staMACROACCESS = new DalteRia.DalteRiaStat();
            this.fldMACROTYPE = new DalteRia.DalteRiaField();
            this.staAPPNAME = new DalteRia.DalteRiaStat();
            this.fldAPPSYSTNAME = new DalteRia.DalteRiaField();
            this.fldSECTFULLPATH = new DalteRia.DalteRiaField();
            this.fldAPPNAME = new DalteRia.DalteRiaField();
            this.staMACROUNIQUENAME = new DalteRia.DalteRiaStat();
            this.staMACROTYPE = new DalteRia.DalteRiaStat();
            this.staLinkAPPSYSTNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staLinkSECTFULLPATH = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldMACRORELNAME = new DalteRia.DalteRiaField();
            this.staMACRORELNAME = new DalteRia.DalteRiaStat();
            this.grpAccess = new System.Windows.Forms.GroupBox();
            this.fldROWSETTREENAME = new DalteRia.DalteRiaField();
            this.staROWSETTREENAME = new DalteRia.DalteRiaStat();
            this.tabMacro = new System.Windows.Forms.TabControl();
            this.tabPageDef = new System.Windows.Forms.TabPage();
            this.tabPageLang = new System.Windows.Forms.TabPage();
            this.gbShortcut = new System.Windows.Forms.GroupBox();
            this.fldMACROACCKEY = new DalteRia.DalteRiaField();
            this.ctlMACROACCKEY = new sollazo.ShortcutUI();
            this.staMACRODESC = new DalteRia.DalteRiaStat();
            this.fldMACRODESC = new DalteRia.DalteRiaField();
            this.staMACRONAME = new DalteRia.DalteRiaStat();
            this.fldMACRONAME = new DalteRia.DalteRiaField();
            this.grpMacro = new System.Windows.Forms.GroupBox();
            this.staLinkMACROSQLCMD = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.fldMACROSQLCMD = new DalteRia.DalteRiaField();
            this.butValidCmd = new System.Windows.Forms.Button();
            this.butArguments = new System.Windows.Forms.Button();
            this.grpSubstParam = new System.Windows.Forms.GroupBox();
            this.panelMacroQuest = new System.Windows.Forms.Panel();
            this.fldQUSTATE_MACRO_ARG2 = new DalteRia.Toolkit.Window.FldCheckBox();
            this.fldQUSTATE_MACRO_ARG1 = new DalteRia.Toolkit.Window.FldCheckBox();
            this.nodeAPPMACROQUEST = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.butRename = new System.Windows.Forms.Button();
            this.lnkQUNAME = new DalteRia.Toolkit.Window.FldLinkLabel();
            this.staQUSUBST = new DalteRia.DalteRiaStat();
            this.staQUDEFANS = new DalteRia.DalteRiaStat();
            this.fldQUSUBST = new DalteRia.DalteRiaField();
            this.fldQUDEFANS = new DalteRia.DalteRiaField();
            this.staQUDESC = new DalteRia.DalteRiaStat();
            this.fldQUDESC = new DalteRia.DalteRiaField();
            this.staQUINDEX = new DalteRia.DalteRiaStat();
            this.fldQUINDEX = new DalteRia.DalteRiaField();
            this.fldQUNAME = new DalteRia.DalteRiaField();
            this.dalteRiaStat1 = new DalteRia.DalteRiaStat();
            this.tbMacroLang = new DalteRia.Framework.Window.RowsetTreeDefNodeToolbar();
            this.fldLANGLIST = new DalteRia.DalteRiaField();
            this.panelMain.SuspendLayout();
            this.grpAccess.SuspendLayout();
            this.tabMacro.SuspendLayout();
            this.tabPageDef.SuspendLayout();
            this.tabPageLang.SuspendLayout();
            this.gbShortcut.SuspendLayout();
            this.grpMacro.SuspendLayout();
            this.grpSubstParam.SuspendLayout();
            this.panelMacroQuest.SuspendLayout();
            base.SuspendLayout();
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.Images.SetKeyName(0, "General16x16.bmp");
            this.images.Images.SetKeyName(1, "Note16x16.bmp");
            this.images.Images.SetKeyName(2, "Language16x16.bmp");
            this.images.Images.SetKeyName(3, "UDA16x16.bmp");
            this.images.Images.SetKeyName(4, "Advanced16x16.bmp");
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.tabMacro);
            this.panelMain.Controls.Add(this.nodeAPPMACRO);
            this.panelMain.Size = new System.Drawing.Size(638, 711);
            this.fldMACROUNIQUENAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMACROUNIQUENAME.DropDownWidth = 480;
            this.fldMACROUNIQUENAME.FieldName = "MACROUNIQUENAME";
            this.fldMACROUNIQUENAME.Location = new System.Drawing.Point(109, 119);
            this.fldMACROUNIQUENAME.Name = "fldMACROUNIQUENAME";
            this.fldMACROUNIQUENAME.RowsetName = "Macro";
            this.fldMACROUNIQUENAME.Size = new System.Drawing.Size(500, 22);
            this.fldMACROUNIQUENAME.TabIndex = 7;
            this.nodeAPPMACRO.AutoSize = false;
            this.nodeAPPMACRO.Location = new System.Drawing.Point(0, 0);
            this.nodeAPPMACRO.Name = "nodeAPPMACRO";
            this.nodeAPPMACRO.Size = new System.Drawing.Size(638, 24);
            this.nodeAPPMACRO.TabIndex = 0;
            this.nodeAPPMACRO.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.CX_24_CY_24;
            this.fldMACROACCESS.BackColor = System.Drawing.SystemColors.Window;
            this.fldMACROACCESS.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMACROACCESS.DropDownWidth = 176;
            this.fldMACROACCESS.FieldName = "MACROACCESS";
            this.fldMACROACCESS.Location = new System.Drawing.Point(115, 18);
            this.fldMACROACCESS.Name = "fldMACROACCESS";
            this.fldMACROACCESS.RowsetName = "Macro";
            this.fldMACROACCESS.Size = new System.Drawing.Size(196, 22);
            this.fldMACROACCESS.TabIndex = 1;
            this.staMACROACCESS.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staMACROACCESS.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.staMACROACCESS.FieldName = "MACROACCESS";
            this.staMACROACCESS.Location = new System.Drawing.Point(8, 18);
            this.staMACROACCESS.Name = "staMACROACCESS";
            this.staMACROACCESS.Prefix = false;
            this.staMACROACCESS.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staMACROACCESS.RowsetName = "Macro";
            this.staMACROACCESS.Size = new System.Drawing.Size(78, 16);
            this.staMACROACCESS.TabIndex = 0;
            this.staMACROACCESS.TabStop = false;
            this.staMACROACCESS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.fldMACROTYPE.BackColor = System.Drawing.SystemColors.Window;
            this.fldMACROTYPE.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMACROTYPE.DropDownWidth = 200;
            this.fldMACROTYPE.FieldName = "MACROTYPE";
            this.fldMACROTYPE.Location = new System.Drawing.Point(109, 148);
            this.fldMACROTYPE.Name = "fldMACROTYPE";
            this.fldMACROTYPE.RowsetName = "Macro";
            this.fldMACROTYPE.Size = new System.Drawing.Size(159, 22);
            this.fldMACROTYPE.TabIndex = 15;
            this.fldMACROTYPE.SelectedIndexChanged += this.OnTypeChanged;
            this.staAPPNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staAPPNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.staAPPNAME.FieldName = "APPNAME";
            this.staAPPNAME.Location = new System.Drawing.Point(11, 90);
            this.staAPPNAME.Name = "staAPPNAME";
            this.staAPPNAME.Prefix = false;
            this.staAPPNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staAPPNAME.RowsetName = "Macro";
            this.staAPPNAME.Size = new System.Drawing.Size(96, 16);
            this.staAPPNAME.TabIndex = 4;
            this.staAPPNAME.TabStop = false;
            this.staAPPNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.fldAPPSYSTNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPSYSTNAME.DropDownWidth = 480;
            this.fldAPPSYSTNAME.FieldName = "APPSYSTNAME";
            this.fldAPPSYSTNAME.Location = new System.Drawing.Point(109, 32);
            this.fldAPPSYSTNAME.Name = "fldAPPSYSTNAME";
            this.fldAPPSYSTNAME.RowsetName = "Macro";
            this.fldAPPSYSTNAME.Size = new System.Drawing.Size(268, 22);
            this.fldAPPSYSTNAME.TabIndex = 1;
            this.fldSECTFULLPATH.BackColor = System.Drawing.SystemColors.Window;
            this.fldSECTFULLPATH.DropDownWidth = 480;
            this.fldSECTFULLPATH.FieldName = "SECTFULLPATH";
            this.fldSECTFULLPATH.Location = new System.Drawing.Point(109, 61);
            this.fldSECTFULLPATH.Name = "fldSECTFULLPATH";
            this.fldSECTFULLPATH.RowsetName = "Macro";
            this.fldSECTFULLPATH.Size = new System.Drawing.Size(500, 22);
            this.fldSECTFULLPATH.TabIndex = 3;
            this.fldAPPNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldAPPNAME.DropDownWidth = 480;
            this.fldAPPNAME.FieldName = "APPNAME";
            this.fldAPPNAME.Location = new System.Drawing.Point(109, 90);
            this.fldAPPNAME.Name = "fldAPPNAME";
            this.fldAPPNAME.RowsetName = "Macro";
            this.fldAPPNAME.Size = new System.Drawing.Size(500, 22);
            this.fldAPPNAME.TabIndex = 5;
            this.staMACROUNIQUENAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staMACROUNIQUENAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.staMACROUNIQUENAME.FieldName = "MACROUNIQUENAME";
            this.staMACROUNIQUENAME.Location = new System.Drawing.Point(11, 119);
            this.staMACROUNIQUENAME.Name = "staMACROUNIQUENAME";
            this.staMACROUNIQUENAME.Prefix = false;
            this.staMACROUNIQUENAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staMACROUNIQUENAME.RowsetName = "Macro";
            this.staMACROUNIQUENAME.Size = new System.Drawing.Size(96, 16);
            this.staMACROUNIQUENAME.TabIndex = 6;
            this.staMACROUNIQUENAME.TabStop = false;
            this.staMACROUNIQUENAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.staMACROTYPE.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staMACROTYPE.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.staMACROTYPE.FieldName = "MACROTYPE";
            this.staMACROTYPE.Location = new System.Drawing.Point(11, 147);
            this.staMACROTYPE.Name = "staMACROTYPE";
            this.staMACROTYPE.Prefix = false;
            this.staMACROTYPE.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staMACROTYPE.RowsetName = "Macro";
            this.staMACROTYPE.Size = new System.Drawing.Size(96, 16);
            this.staMACROTYPE.TabIndex = 14;
            this.staMACROTYPE.TabStop = false;
            this.staMACROTYPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.staLinkAPPSYSTNAME.BindVisible = true;
            this.staLinkAPPSYSTNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("Macro", "APPSYSTNAME");
            this.staLinkAPPSYSTNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkAPPSYSTNAME.Location = new System.Drawing.Point(8, 32);
            this.staLinkAPPSYSTNAME.Name = "staLinkAPPSYSTNAME";
            this.staLinkAPPSYSTNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkAPPSYSTNAME.Size = new System.Drawing.Size(96, 16);
            this.staLinkAPPSYSTNAME.TabIndex = 0;
            this.staLinkAPPSYSTNAME.TabStop = true;
            this.staLinkAPPSYSTNAME.LinkClicked += this.OnLinkClicked;
            this.staLinkSECTFULLPATH.BindVisible = true;
            this.staLinkSECTFULLPATH.FieldFullName = new DalteRia.Toolkit.FldFullName("Macro", "SECTFULLPATH");
            this.staLinkSECTFULLPATH.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkSECTFULLPATH.Location = new System.Drawing.Point(8, 61);
            this.staLinkSECTFULLPATH.Name = "staLinkSECTFULLPATH";
            this.staLinkSECTFULLPATH.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkSECTFULLPATH.Size = new System.Drawing.Size(96, 16);
            this.staLinkSECTFULLPATH.TabIndex = 2;
            this.staLinkSECTFULLPATH.TabStop = true;
            this.staLinkSECTFULLPATH.LinkClicked += this.OnLinkClicked;
            this.fldMACRORELNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMACRORELNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMACRORELNAME.DropDownWidth = 174;
            this.fldMACRORELNAME.FieldName = "MACRORELNAME";
            this.fldMACRORELNAME.Location = new System.Drawing.Point(115, 46);
            this.fldMACRORELNAME.Name = "fldMACRORELNAME";
            this.fldMACRORELNAME.RowsetName = "Macro";
            this.fldMACRORELNAME.Size = new System.Drawing.Size(196, 22);
            this.fldMACRORELNAME.TabIndex = 3;
            this.staMACRORELNAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staMACRORELNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.staMACRORELNAME.FieldName = "MACRORELNAME";
            this.staMACRORELNAME.Location = new System.Drawing.Point(8, 46);
            this.staMACRORELNAME.Name = "staMACRORELNAME";
            this.staMACRORELNAME.Prefix = false;
            this.staMACRORELNAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staMACRORELNAME.RowsetName = "Macro";
            this.staMACRORELNAME.Size = new System.Drawing.Size(108, 19);
            this.staMACRORELNAME.TabIndex = 2;
            this.staMACRORELNAME.TabStop = false;
            this.staMACRORELNAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.grpAccess.Controls.Add(this.fldMACROACCESS);
            this.grpAccess.Controls.Add(this.staMACROACCESS);
            this.grpAccess.Controls.Add(this.fldMACRORELNAME);
            this.grpAccess.Controls.Add(this.staMACRORELNAME);
            this.grpAccess.Location = new System.Drawing.Point(286, 142);
            this.grpAccess.Name = "grpAccess";
            this.grpAccess.Size = new System.Drawing.Size(323, 74);
            this.grpAccess.TabIndex = 20;
            this.grpAccess.TabStop = false;
            this.fldROWSETTREENAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldROWSETTREENAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldROWSETTREENAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldROWSETTREENAME.DropDownWidth = 200;
            this.fldROWSETTREENAME.FieldName = "CARDNAME";
            this.fldROWSETTREENAME.Location = new System.Drawing.Point(109, 148);
            this.fldROWSETTREENAME.Name = "fldROWSETTREENAME";
            this.fldROWSETTREENAME.RowsetName = "Macro";
            this.fldROWSETTREENAME.Size = new System.Drawing.Size(159, 22);
            this.fldROWSETTREENAME.TabIndex = 17;
            this.staROWSETTREENAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staROWSETTREENAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.staROWSETTREENAME.FieldName = "CARDNAME";
            this.staROWSETTREENAME.Location = new System.Drawing.Point(11, 148);
            this.staROWSETTREENAME.Name = "staROWSETTREENAME";
            this.staROWSETTREENAME.Prefix = false;
            this.staROWSETTREENAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staROWSETTREENAME.RowsetName = "Macro";
            this.staROWSETTREENAME.Size = new System.Drawing.Size(96, 16);
            this.staROWSETTREENAME.TabIndex = 16;
            this.staROWSETTREENAME.TabStop = false;
            this.staROWSETTREENAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tabMacro.Controls.Add(this.tabPageDef);
            this.tabMacro.Controls.Add(this.tabPageLang);
            this.tabMacro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMacro.ImageList = this.images;
            this.tabMacro.Location = new System.Drawing.Point(0, 24);
            this.tabMacro.Name = "tabMacro";
            this.tabMacro.SelectedIndex = 0;
            this.tabMacro.Size = new System.Drawing.Size(638, 687);
            this.tabMacro.TabIndex = 1;
            this.tabPageDef.AutoScroll = true;
            this.tabPageDef.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDef.Controls.Add(this.grpAccess);
            this.tabPageDef.Controls.Add(this.staLinkAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.staLinkSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.staMACROUNIQUENAME);
            this.tabPageDef.Controls.Add(this.fldMACROUNIQUENAME);
            this.tabPageDef.Controls.Add(this.fldAPPNAME);
            this.tabPageDef.Controls.Add(this.staAPPNAME);
            this.tabPageDef.Controls.Add(this.fldSECTFULLPATH);
            this.tabPageDef.Controls.Add(this.fldAPPSYSTNAME);
            this.tabPageDef.Controls.Add(this.fldMACROTYPE);
            this.tabPageDef.Controls.Add(this.staROWSETTREENAME);
            this.tabPageDef.Controls.Add(this.staMACROTYPE);
            this.tabPageDef.Controls.Add(this.fldROWSETTREENAME);
            this.tabPageDef.ImageIndex = 0;
            this.tabPageDef.Location = new System.Drawing.Point(4, 23);
            this.tabPageDef.Name = "tabPageDef";
            this.tabPageDef.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDef.Size = new System.Drawing.Size(630, 660);
            this.tabPageDef.TabIndex = 0;
            this.tabPageDef.Text = "Definition";
            this.tabPageLang.AutoScroll = true;
            this.tabPageLang.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageLang.Controls.Add(this.gbShortcut);
            this.tabPageLang.Controls.Add(this.staMACRODESC);
            this.tabPageLang.Controls.Add(this.fldMACRODESC);
            this.tabPageLang.Controls.Add(this.staMACRONAME);
            this.tabPageLang.Controls.Add(this.fldMACRONAME);
            this.tabPageLang.Controls.Add(this.grpMacro);
            this.tabPageLang.Controls.Add(this.dalteRiaStat1);
            this.tabPageLang.Controls.Add(this.tbMacroLang);
            this.tabPageLang.Controls.Add(this.fldLANGLIST);
            this.tabPageLang.ImageIndex = 2;
            this.tabPageLang.Location = new System.Drawing.Point(4, 23);
            this.tabPageLang.Name = "tabPageLang";
            this.tabPageLang.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLang.Size = new System.Drawing.Size(630, 660);
            this.tabPageLang.TabIndex = 1;
            this.tabPageLang.Text = "Language";
            this.gbShortcut.Controls.Add(this.fldMACROACCKEY);
            this.gbShortcut.Controls.Add(this.ctlMACROACCKEY);
            this.gbShortcut.Location = new System.Drawing.Point(154, 179);
            this.gbShortcut.Name = "gbShortcut";
            this.gbShortcut.Size = new System.Drawing.Size(317, 50);
            this.gbShortcut.TabIndex = 19;
            this.gbShortcut.TabStop = false;
            this.gbShortcut.Text = "Shortcut Key";
            this.fldMACROACCKEY.BackColor = System.Drawing.SystemColors.Window;
            this.fldMACROACCKEY.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMACROACCKEY.DropDownWidth = 174;
            this.fldMACROACCKEY.FieldName = "MACROACCKEY";
            this.fldMACROACCKEY.Location = new System.Drawing.Point(17, 19);
            this.fldMACROACCKEY.Name = "fldMACROACCKEY";
            this.fldMACROACCKEY.RowsetName = "MacroLang";
            this.fldMACROACCKEY.Size = new System.Drawing.Size(286, 22);
            this.fldMACROACCKEY.TabIndex = 19;
            this.fldMACROACCKEY.Visible = false;
            this.ctlMACROACCKEY.AutoSize = true;
            this.ctlMACROACCKEY.ErrorProvider = null;
            this.ctlMACROACCKEY.fldAccelerationKey = null;
            this.ctlMACROACCKEY.Location = new System.Drawing.Point(17, 18);
            this.ctlMACROACCKEY.Name = "ctlMACROACCKEY";
            this.ctlMACROACCKEY.Size = new System.Drawing.Size(286, 27);
            this.ctlMACROACCKEY.TabIndex = 0;
            this.staMACRODESC.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staMACRODESC.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.staMACRODESC.FieldName = "MACRODESC";
            this.staMACRODESC.Location = new System.Drawing.Point(8, 156);
            this.staMACRODESC.Name = "staMACRODESC";
            this.staMACRODESC.Prefix = false;
            this.staMACRODESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staMACRODESC.RowsetName = "MacroLang";
            this.staMACRODESC.Size = new System.Drawing.Size(78, 16);
            this.staMACRODESC.TabIndex = 16;
            this.staMACRODESC.TabStop = false;
            this.staMACRODESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.fldMACRODESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldMACRODESC.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMACRODESC.DropDownWidth = 480;
            this.fldMACRODESC.FieldName = "MACRODESC";
            this.fldMACRODESC.Location = new System.Drawing.Point(154, 151);
            this.fldMACRODESC.Name = "fldMACRODESC";
            this.fldMACRODESC.RowsetName = "MacroLang";
            this.fldMACRODESC.Size = new System.Drawing.Size(461, 22);
            this.fldMACRODESC.TabIndex = 17;
            this.staMACRONAME.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staMACRONAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.staMACRONAME.FieldName = "MACRONAME";
            this.staMACRONAME.Location = new System.Drawing.Point(8, 129);
            this.staMACRONAME.Name = "staMACRONAME";
            this.staMACRONAME.Prefix = false;
            this.staMACRONAME.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staMACRONAME.RowsetName = "MacroLang";
            this.staMACRONAME.Size = new System.Drawing.Size(78, 16);
            this.staMACRONAME.TabIndex = 14;
            this.staMACRONAME.TabStop = false;
            this.staMACRONAME.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.fldMACRONAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldMACRONAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMACRONAME.DropDownWidth = 200;
            this.fldMACRONAME.FieldName = "MACRONAME";
            this.fldMACRONAME.Location = new System.Drawing.Point(154, 123);
            this.fldMACRONAME.Name = "fldMACRONAME";
            this.fldMACRONAME.RowsetName = "MacroLang";
            this.fldMACRONAME.Size = new System.Drawing.Size(159, 22);
            this.fldMACRONAME.TabIndex = 15;
            this.grpMacro.Controls.Add(this.staLinkMACROSQLCMD);
            this.grpMacro.Controls.Add(this.fldMACROSQLCMD);
            this.grpMacro.Controls.Add(this.butValidCmd);
            this.grpMacro.Controls.Add(this.butArguments);
            this.grpMacro.Controls.Add(this.grpSubstParam);
            this.grpMacro.Location = new System.Drawing.Point(8, 257);
            this.grpMacro.Name = "grpMacro";
            this.grpMacro.Size = new System.Drawing.Size(616, 395);
            this.grpMacro.TabIndex = 12;
            this.grpMacro.TabStop = false;
            this.grpMacro.Text = "Macro";
            this.staLinkMACROSQLCMD.BindVisible = true;
            this.staLinkMACROSQLCMD.FieldFullName = new DalteRia.Toolkit.FldFullName("MacroLang", "MACROSQLCMD");
            this.staLinkMACROSQLCMD.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.staLinkMACROSQLCMD.Location = new System.Drawing.Point(6, 16);
            this.staLinkMACROSQLCMD.Name = "staLinkMACROSQLCMD";
            this.staLinkMACROSQLCMD.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.staLinkMACROSQLCMD.Size = new System.Drawing.Size(96, 17);
            this.staLinkMACROSQLCMD.TabIndex = 0;
            this.staLinkMACROSQLCMD.TabStop = true;
            this.staLinkMACROSQLCMD.LinkClicked += this.OnLinkClicked;
            this.fldMACROSQLCMD.AutoHScroll = false;
            this.fldMACROSQLCMD.AutoVScroll = true;
            this.fldMACROSQLCMD.BackColor = System.Drawing.SystemColors.Window;
            this.fldMACROSQLCMD.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldMACROSQLCMD.DropDownWidth = 480;
            this.fldMACROSQLCMD.FieldName = "MACROSQLCMD";
            this.fldMACROSQLCMD.Location = new System.Drawing.Point(107, 16);
            this.fldMACROSQLCMD.Multiline = true;
            this.fldMACROSQLCMD.Name = "fldMACROSQLCMD";
            this.fldMACROSQLCMD.RowsetName = "MacroLang";
            this.fldMACROSQLCMD.Size = new System.Drawing.Size(500, 78);
            this.fldMACROSQLCMD.TabIndex = 2;
            this.butValidCmd.Image = ((System.Drawing.Image)(resources.GetObject("butValidCmd.Image")));
            this.butValidCmd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butValidCmd.Location = new System.Drawing.Point(6, 40);
            this.butValidCmd.Name = "butValidCmd";
            this.butValidCmd.Size = new System.Drawing.Size(88, 25);
            this.butValidCmd.TabIndex = 3;
            this.butValidCmd.Text = "Valider";
            this.butValidCmd.Click += this.OnButValidClick;
            this.butArguments.Image = ((System.Drawing.Image)(resources.GetObject("butArguments.Image")));
            this.butArguments.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butArguments.Location = new System.Drawing.Point(433, 99);
            this.butArguments.Name = "butArguments";
            this.butArguments.Size = new System.Drawing.Size(174, 25);
            this.butArguments.TabIndex = 4;
            this.butArguments.Text = "Actualiser les parametres";
            this.butArguments.Click += this.OnAdjustParameters;
            this.grpSubstParam.Controls.Add(this.panelMacroQuest);
            this.grpSubstParam.Location = new System.Drawing.Point(6, 131);
            this.grpSubstParam.Name = "grpSubstParam";
            this.grpSubstParam.Size = new System.Drawing.Size(601, 257);
            this.grpSubstParam.TabIndex = 5;
            this.grpSubstParam.TabStop = false;
            this.grpSubstParam.Text = "Paramètres de substitution";
            this.panelMacroQuest.Controls.Add(this.fldQUSTATE_MACRO_ARG2);
            this.panelMacroQuest.Controls.Add(this.fldQUSTATE_MACRO_ARG1);
            this.panelMacroQuest.Controls.Add(this.nodeAPPMACROQUEST);
            this.panelMacroQuest.Controls.Add(this.butRename);
            this.panelMacroQuest.Controls.Add(this.lnkQUNAME);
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
            this.panelMacroQuest.Size = new System.Drawing.Size(595, 238);
            this.panelMacroQuest.TabIndex = 0;
            this.fldQUSTATE_MACRO_ARG2.AutoSize = true;
            this.fldQUSTATE_MACRO_ARG2.BindEnabled = true;
            this.fldQUSTATE_MACRO_ARG2.BindVisible = false;
            this.fldQUSTATE_MACRO_ARG2.ChoiceIndex = 1;
            this.fldQUSTATE_MACRO_ARG2.FieldFullName = new DalteRia.Toolkit.FldFullName("MacroParameter", "QUSTATE_MACRO_ARG");
            this.fldQUSTATE_MACRO_ARG2.Location = new System.Drawing.Point(109, 201);
            this.fldQUSTATE_MACRO_ARG2.Name = "fldQUSTATE_MACRO_ARG2";
            this.fldQUSTATE_MACRO_ARG2.Size = new System.Drawing.Size(106, 17);
            this.fldQUSTATE_MACRO_ARG2.TabIndex = 13;
            this.fldQUSTATE_MACRO_ARG2.Text = "Réponse requise";
            this.fldQUSTATE_MACRO_ARG2.UseVisualStyleBackColor = true;
            this.fldQUSTATE_MACRO_ARG2.Visible = false;
            this.fldQUSTATE_MACRO_ARG1.AutoSize = true;
            this.fldQUSTATE_MACRO_ARG1.BindEnabled = true;
            this.fldQUSTATE_MACRO_ARG1.BindVisible = true;
            this.fldQUSTATE_MACRO_ARG1.ChoiceIndex = 0;
            this.fldQUSTATE_MACRO_ARG1.FieldFullName = new DalteRia.Toolkit.FldFullName("MacroParameter", "QUSTATE_MACRO_ARG");
            this.fldQUSTATE_MACRO_ARG1.Location = new System.Drawing.Point(109, 184);
            this.fldQUSTATE_MACRO_ARG1.Name = "fldQUSTATE_MACRO_ARG1";
            this.fldQUSTATE_MACRO_ARG1.Size = new System.Drawing.Size(77, 17);
            this.fldQUSTATE_MACRO_ARG1.TabIndex = 12;
            this.fldQUSTATE_MACRO_ARG1.Text = "Sans écho";
            this.fldQUSTATE_MACRO_ARG1.UseVisualStyleBackColor = true;
            this.nodeAPPMACROQUEST.Name = "nodeAPPMACROQUEST";
            this.nodeAPPMACROQUEST.Size = new System.Drawing.Size(595, 26);
            this.nodeAPPMACROQUEST.TabIndex = 0;
            this.nodeAPPMACROQUEST.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.CX_24_CY_24;
            this.butRename.Enabled = false;
            this.butRename.Image = ((System.Drawing.Image)(resources.GetObject("butRename.Image")));
            this.butRename.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butRename.Location = new System.Drawing.Point(472, 153);
            this.butRename.Name = "butRename";
            this.butRename.Size = new System.Drawing.Size(107, 22);
            this.butRename.TabIndex = 11;
            this.butRename.Text = "Rename...";
            this.butRename.Click += this.OnRenameParam;
            this.lnkQUNAME.BindVisible = true;
            this.lnkQUNAME.Enabled = false;
            this.lnkQUNAME.FieldFullName = new DalteRia.Toolkit.FldFullName("MacroParameter", "QUNAME");
            this.lnkQUNAME.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkQUNAME.Location = new System.Drawing.Point(8, 40);
            this.lnkQUNAME.Name = "lnkQUNAME";
            this.lnkQUNAME.RequiredMode = DalteRia.Toolkit.Window.FldLabel.RequiredModeE.ALWAYS_REQUIRED;
            this.lnkQUNAME.Size = new System.Drawing.Size(76, 16);
            this.lnkQUNAME.TabIndex = 1;
            this.lnkQUNAME.TabStop = true;
            this.lnkQUNAME.LinkClicked += this.OnLinkClicked;
            this.staQUSUBST.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staQUSUBST.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.staQUSUBST.FieldName = "QUSUBST";
            this.staQUSUBST.Location = new System.Drawing.Point(8, 151);
            this.staQUSUBST.Name = "staQUSUBST";
            this.staQUSUBST.Prefix = false;
            this.staQUSUBST.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staQUSUBST.RowsetName = "MacroParameter";
            this.staQUSUBST.Size = new System.Drawing.Size(79, 27);
            this.staQUSUBST.TabIndex = 9;
            this.staQUSUBST.TabStop = false;
            this.staQUSUBST.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.staQUDEFANS.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staQUDEFANS.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.staQUDEFANS.FieldName = "QUDEFANS";
            this.staQUDEFANS.Location = new System.Drawing.Point(8, 69);
            this.staQUDEFANS.Name = "staQUDEFANS";
            this.staQUDEFANS.Prefix = false;
            this.staQUDEFANS.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staQUDEFANS.RowsetName = "MacroParameter";
            this.staQUDEFANS.Size = new System.Drawing.Size(81, 16);
            this.staQUDEFANS.TabIndex = 3;
            this.staQUDEFANS.TabStop = false;
            this.staQUDEFANS.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.fldQUSUBST.BackColor = System.Drawing.SystemColors.Control;
            this.fldQUSUBST.DropDownWidth = 424;
            this.fldQUSUBST.Enabled = false;
            this.fldQUSUBST.FieldName = "QUSUBST";
            this.fldQUSUBST.Location = new System.Drawing.Point(109, 153);
            this.fldQUSUBST.Name = "fldQUSUBST";
            this.fldQUSUBST.RowsetName = "MacroParameter";
            this.fldQUSUBST.Size = new System.Drawing.Size(357, 22);
            this.fldQUSUBST.TabIndex = 10;
            this.fldQUDEFANS.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUDEFANS.DropDownWidth = 424;
            this.fldQUDEFANS.FieldName = "QUDEFANS";
            this.fldQUDEFANS.Location = new System.Drawing.Point(109, 66);
            this.fldQUDEFANS.Name = "fldQUDEFANS";
            this.fldQUDEFANS.RowsetName = "MacroParameter";
            this.fldQUDEFANS.Size = new System.Drawing.Size(470, 22);
            this.fldQUDEFANS.TabIndex = 4;
            this.staQUDESC.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staQUDESC.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.staQUDESC.FieldName = "QUDESC";
            this.staQUDESC.Location = new System.Drawing.Point(8, 98);
            this.staQUDESC.Name = "staQUDESC";
            this.staQUDESC.Prefix = false;
            this.staQUDESC.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staQUDESC.RowsetName = "MacroParameter";
            this.staQUDESC.Size = new System.Drawing.Size(81, 16);
            this.staQUDESC.TabIndex = 5;
            this.staQUDESC.TabStop = false;
            this.staQUDESC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.fldQUDESC.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUDESC.DropDownWidth = 424;
            this.fldQUDESC.FieldName = "QUDESC";
            this.fldQUDESC.Location = new System.Drawing.Point(109, 95);
            this.fldQUDESC.Name = "fldQUDESC";
            this.fldQUDESC.RowsetName = "MacroParameter";
            this.fldQUDESC.Size = new System.Drawing.Size(470, 22);
            this.fldQUDESC.TabIndex = 6;
            this.staQUINDEX.AtomType = DalteRia.AtomType.UNDEFINED;
            this.staQUINDEX.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.staQUINDEX.FieldName = "QUINDEX";
            this.staQUINDEX.Location = new System.Drawing.Point(8, 127);
            this.staQUINDEX.Name = "staQUINDEX";
            this.staQUINDEX.Prefix = false;
            this.staQUINDEX.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.staQUINDEX.RowsetName = "MacroParameter";
            this.staQUINDEX.Size = new System.Drawing.Size(88, 16);
            this.staQUINDEX.TabIndex = 7;
            this.staQUINDEX.TabStop = false;
            this.staQUINDEX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.fldQUINDEX.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUINDEX.DropDownWidth = 41;
            this.fldQUINDEX.FieldName = "QUINDEX";
            this.fldQUINDEX.Location = new System.Drawing.Point(109, 124);
            this.fldQUINDEX.Name = "fldQUINDEX";
            this.fldQUINDEX.RowsetName = "MacroParameter";
            this.fldQUINDEX.Size = new System.Drawing.Size(41, 22);
            this.fldQUINDEX.TabIndex = 8;
            this.fldQUNAME.BackColor = System.Drawing.SystemColors.Window;
            this.fldQUNAME.ComboBoxStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fldQUNAME.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.fldQUNAME.DropDownWidth = 424;
            this.fldQUNAME.FieldName = "QUNAME";
            this.fldQUNAME.Location = new System.Drawing.Point(109, 37);
            this.fldQUNAME.Name = "fldQUNAME";
            this.fldQUNAME.RowsetName = "MacroParameter";
            this.fldQUNAME.Size = new System.Drawing.Size(470, 22);
            this.fldQUNAME.TabIndex = 2;
            this.dalteRiaStat1.AtomType = DalteRia.AtomType.UNDEFINED;
            this.dalteRiaStat1.ControlType = DalteRia.CtlType.IndependentComboBox;
            this.dalteRiaStat1.FieldName = "DEFINEDLANGLIST";
            this.dalteRiaStat1.Location = new System.Drawing.Point(8, 33);
            this.dalteRiaStat1.Name = "dalteRiaStat1";
            this.dalteRiaStat1.Prefix = false;
            this.dalteRiaStat1.RequiredMode = DalteRia.DalteRiaStat.RequiredModeE.ALWAYS_REQUIRED;
            this.dalteRiaStat1.RowsetName = "Macro";
            this.dalteRiaStat1.Size = new System.Drawing.Size(96, 16);
            this.dalteRiaStat1.TabIndex = 11;
            this.dalteRiaStat1.TabStop = false;
            this.dalteRiaStat1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbMacroLang.Location = new System.Drawing.Point(3, 3);
            this.tbMacroLang.Name = "tbMacroLang";
            this.tbMacroLang.Size = new System.Drawing.Size(624, 24);
            this.tbMacroLang.TabIndex = 6;
            this.tbMacroLang.ToolBarButtonSize = DalteRia.Framework.Window.RowsetTreeDefNodeToolbar.ToolBarSize.CX_24_CY_24;
            this.fldLANGLIST.BackColor = System.Drawing.SystemColors.Window;
            this.fldLANGLIST.ControlType = DalteRia.CtlType.RadioButton;
            this.fldLANGLIST.DropDownWidth = 96;
            this.fldLANGLIST.FieldName = "DEFINEDLANGLIST";
            this.fldLANGLIST.Location = new System.Drawing.Point(154, 33);
            this.fldLANGLIST.Name = "fldLANGLIST";
            this.fldLANGLIST.RowsetName = "Macro";
            this.fldLANGLIST.Size = new System.Drawing.Size(172, 88);
            this.fldLANGLIST.TabIndex = 8;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 711);
            this.Name = "frmRepEditorChildMacro";
            this.Text = "";
            this.panelMain.ResumeLayout(false);
            this.grpAccess.ResumeLayout(false);
            this.tabMacro.ResumeLayout(false);
            this.tabPageDef.ResumeLayout(false);
            this.tabPageLang.ResumeLayout(false);
            this.gbShortcut.ResumeLayout(false);
            this.gbShortcut.PerformLayout();
            this.grpMacro.ResumeLayout(false);
            this.grpSubstParam.ResumeLayout(false);
            this.panelMacroQuest.ResumeLayout(false);
            this.panelMacroQuest.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
