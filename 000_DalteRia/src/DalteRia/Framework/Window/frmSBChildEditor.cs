using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using DalteRia.Toolkit.FldControlUtil;
using DalteRia.Toolkit.Window;
using DalteRia.Toolkit.Window.Ext;

namespace DalteRia.Framework.Window
{
    /// <summary>
    /// The editor of one kind of item of a selection buffer: it holds the item's rowset tree
    /// (read by the key of the selection buffer's current line) and carries the steps its
    /// subclasses take part in: init (translation, commands), open (BeforeOpenB, the read or the
    /// key of a new item asked with AskForPrimaryKeyB, AfterOpenV), save (BeforeSaveB, the lines'
    /// checks, AfterValidateB, the write, AfterSaveB, AfterCommitV), close (CloseRow, RowClosed)
    /// and the state kept in the configuration.
    /// </summary>
    public class frmSBChildEditor : frmSerializabledForm
    {
        protected Application m_app;
        protected int m_iType;
        protected ITopSBEditor m_topEditor;
        protected ISelectionBufferUI m_sbUI;
        protected Rowset m_rsSelectionBuffer;
        protected RowsetTreeDefHandlerForSelectionBuffer m_rowsetTreeDefHandler;
        protected ControlTextTranslator m_txtTranslator;
        protected ControlTextTranslator m_txtTranslatorBase;
        protected UIConfigurationHelper m_configHelper;
        protected string m_strTranslatorAtomName;
        private OpenItemModeE m_eOpenMode = OpenItemModeE.ITEM_OPEN_MODE_EDIT;

        public frmSBChildEditor()
        {
        }

        public frmSBChildEditor(ITopSBEditor topEditor, ISelectionBufferUI selectionBufferUI, Rowset rsSelectionBuffer, string strRowsetTreeName, int iType, string strTranslatorAtomName)
        {
            m_topEditor = topEditor;
            m_sbUI = selectionBufferUI;
            m_rsSelectionBuffer = rsSelectionBuffer;
            m_iType = iType;
            m_strTranslatorAtomName = strTranslatorAtomName;
            m_app = topEditor.Application;
            m_txtTranslatorBase = topEditor.ControlTextTranslator;
            m_configHelper = topEditor.ConfigHelper;
            m_rowsetTreeDefHandler = new RowsetTreeDefHandlerForSelectionBuffer(m_app.RowsetTreeDefs[strRowsetTreeName], true, false);
            m_rowsetTreeDefHandler.m_editor = this;
            m_rowsetTreeDefHandler.BeforeExecuteCmd += OnBeforeExecuteCmd;
            m_rowsetTreeDefHandler.AfterExecuteCmd += OnAfterExecuteCmd;
            m_rowsetTreeDefHandler.DisplayRequested += delegate { DisplayFields(); };
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing && m_rowsetTreeDefHandler != null)
            {
                m_rowsetTreeDefHandler.BeforeExecuteCmd -= OnBeforeExecuteCmd;
                m_rowsetTreeDefHandler.AfterExecuteCmd -= OnAfterExecuteCmd;
                if (m_rowsetTreeDefHandler.RowsetTree != null)
                    m_rowsetTreeDefHandler.RowsetTree.Delete();
                m_rowsetTreeDefHandler.Dispose();
                m_rowsetTreeDefHandler = null;
            }
            base.Dispose(bDisposing);
        }

        #region Properties
        public int EditorType
        {
            get { return m_iType; }
        }

        public RowsetTreeDefHandlerForSelectionBuffer RowsetTreeDefFramework
        {
            get { return m_rowsetTreeDefHandler; }
        }

        public RowsetTree RowsetTree
        {
            get { return m_rowsetTreeDefHandler == null ? null : m_rowsetTreeDefHandler.RowsetTree; }
        }

        /// <summary>The selection buffer whose current line is the item edited.</summary>
        public Rowset SelectionBufferRowset
        {
            get { return m_rsSelectionBuffer; }
            internal set { m_rsSelectionBuffer = value; }
        }

        /// <summary>How the item shown was opened.</summary>
        public OpenItemModeE OpenMode
        {
            get { return m_eOpenMode; }
        }

        /// <summary>The controls that show the item's fields.</summary>
        protected virtual Control FieldsContainer
        {
            get { return this; }
        }

        /// <summary>Writes the edits pending in the editor's field controls; false when a value was refused.</summary>
        internal bool CommitEdits()
        {
            return FldBinding.CommitEdits(FieldsContainer);
        }
        #endregion

        #region Init
        /// <summary>Translates the editor, attaches it to its window and shows its fields.</summary>
        public virtual void InitV()
        {
            TranslateFormHeader(m_strTranslatorAtomName);
            AttachPanelV();
            TranslateControlText();
            DisplayFields();
        }

        /// <summary>Runs once the editor and its window are set up (subclasses add their menus here).</summary>
        public virtual void PostInitV()
        {
        }

        /// <summary>Shows the editor in its window.</summary>
        protected virtual void AttachPanelV()
        {
        }

        /// <summary>Takes the editor out of its window.</summary>
        protected internal virtual void DetachPanelV()
        {
        }

        /// <summary>The editor's title: the "Text" of its translation atom.</summary>
        protected virtual void TranslateFormHeader(string strAtomName)
        {
            if (strAtomName == null)
                return;
            if (m_txtTranslator == null)
                m_txtTranslator = new BarControlTextTranslator(m_app, new string[] { strAtomName }, m_txtTranslatorBase);
            Text = m_txtTranslator.GetItemText(strAtomName, "Text") ?? Text;
        }

        /// <summary>The texts of the editor's controls from its translation atom (the window's translator else).</summary>
        protected virtual void TranslateControlText(string strAtomName)
        {
            if (m_txtTranslator != null)
                m_txtTranslator.TranslateControl(FieldsContainer);
            else if (m_txtTranslatorBase != null)
                m_txtTranslatorBase.TranslateControl(FieldsContainer);
        }

        public virtual void TranslateControlText()
        {
            TranslateControlText(m_strTranslatorAtomName);
        }

        /// <summary>Shows the fields of the current lines and their state again.</summary>
        public void DisplayFields()
        {
            FldBinding.DisplayFields(FieldsContainer);
        }
        #endregion

        #region Open
        /// <summary>
        /// Opens an item: BeforeOpenB may refuse; the item of the selection buffer's current line is
        /// read (edit), or a new line gets the context's key and the key the user gives
        /// (AskForPrimaryKeyB; a copy starts from the current item); then AfterOpenV.
        /// </summary>
        public bool OpenB(OpenItemModeE eMode)
        {
            if (!BeforeOpenB(eMode))
                return false;
            Rowset rsRoot = RowsetTree.RootRowset;
            if (eMode == OpenItemModeE.ITEM_OPEN_MODE_EDIT)
            {
                ReadRowsetTree();
            }
            else
            {
                if (eMode == OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY && rsRoot.CurrentLine >= 0)
                    rsRoot.DuplicateLine();
                else
                {
                    RowsetTree.Empty();
                    rsRoot.AddBlankLine();
                }
                rsRoot.SelectLine(rsRoot.CurrentLine, true, true);
                // the key is asked on a new line of the selection buffer, whose rowset the key
                // dialogs show; the item takes its values by name
                Rowset rsKey = m_rsSelectionBuffer ?? rsRoot;
                int iKeyLine = rsKey.CurrentLine;
                if (rsKey != rsRoot)
                {
                    rsKey.AddBlankLine(rsKey.LineCount);
                    CopyFieldsByName(rsRoot, rsKey);
                }
                SetAncesterPrimaryKey(rsKey);
                if (!AskForPrimaryKeyB(rsKey))
                {
                    if (rsKey != rsRoot)
                    {
                        rsKey.RemoveLine();
                        rsKey.SelectLine(iKeyLine, true, false);
                    }
                    rsRoot.RemoveLine();
                    m_rowsetTreeDefHandler.Refresh();
                    // the item the new line emptied the tree of is read and shown again
                    if (rsRoot.LineCount == 0)
                        OpenB(OpenItemModeE.ITEM_OPEN_MODE_EDIT);
                    return false;
                }
                if (rsKey != rsRoot)
                    CopyFieldsByName(rsKey, rsRoot);
            }
            m_eOpenMode = eMode;
            m_rowsetTreeDefHandler.RowsetTree = RowsetTree;
            AfterOpenV(eMode);
            // an item read is unchanged by what its editor fills in for display
            if (eMode == OpenItemModeE.ITEM_OPEN_MODE_EDIT)
                RowsetTree.ResetState();
            m_rowsetTreeDefHandler.RaiseAdjustState();
            DisplayFields();
            return true;
        }

        /// <summary>The current line of rsDest takes the values of the fields of the same names of rsSource's.</summary>
        private static void CopyFieldsByName(Rowset rsSource, Rowset rsDest)
        {
            foreach (Field f in rsDest.Fields)
            {
                Field fSource = rsSource.Fields[f.Name];
                if (fSource != null && rsSource.CurrentLine >= 0)
                    f.SetValue(rsDest.CurrentLine, false, SetFieldOpt.NoEvent, fSource.Value);
            }
        }

        public virtual bool BeforeOpenB(OpenItemModeE eMode)
        {
            return true;
        }

        public virtual void AfterOpenV(OpenItemModeE eMode)
        {
        }

        /// <summary>Asks the user for the key of a new item (the line rs); false: no item is made.</summary>
        public virtual bool AskForPrimaryKeyB(Rowset rs)
        {
            return true;
        }

        /// <summary>Gives a new item the key of the context it is made in.</summary>
        public virtual void SetAncesterPrimaryKey(Rowset rs)
        {
            m_topEditor.SetPrimaryKey(rs);
        }

        /// <summary>
        /// Reads the item of the selection buffer's current line: the key fields of the root
        /// take the values of the fields of the same names; nothing is read when no line is current.
        /// </summary>
        public virtual void ReadRowsetTree()
        {
            Rowset rsRoot = RowsetTree.RootRowset;
            Rowset rsSB = m_rsSelectionBuffer;
            RowsetTree.Empty();
            if (rsSB != null && rsSB.CurrentLine >= 0 && rsSB.CurrentLine < rsSB.LineCount)
            {
                List<string> keys = new List<string>();
                foreach (FieldDef fd in rsRoot.RowsetDef.KeyFields())
                {
                    Field f = rsSB.Fields[fd.Name];
                    keys.Add(f == null ? string.Empty : f.GetValue(rsSB.CurrentLine, false));
                }
                RowsetTree.ReadFromDbUsingPrimaryKey(keys.ToArray(), true, true);
            }
            m_rowsetTreeDefHandler.RowsetTree = RowsetTree;
            m_rowsetTreeDefHandler.KeepUndo();
        }
        #endregion

        #region Save
        /// <summary>True when the item holds changes not saved.</summary>
        public virtual bool IsDirtyB()
        {
            return m_rowsetTreeDefHandler != null && m_rowsetTreeDefHandler.IsDirtyB();
        }

        /// <summary>The editor's checks before the item is saved; false: it is not saved.</summary>
        public virtual bool BeforeSaveB()
        {
            return true;
        }

        /// <summary>The editor's checks once the lines are valid; false: it is not saved.</summary>
        public virtual bool AfterValidateB()
        {
            return true;
        }

        /// <summary>The editor's work once the item is written, before the commit; false: it is rolled back.</summary>
        public virtual bool AfterSaveB()
        {
            return true;
        }

        /// <summary>The item is saved and committed: the selection buffer shows it.</summary>
        public virtual void AfterCommitV(RowsetState eReason)
        {
            Rowset rsRoot = RowsetTree.RootRowset;
            Rowset rsSB = m_rsSelectionBuffer;
            if (rsSB == null || rsRoot.CurrentLine < 0)
                return;
            if ((m_eOpenMode != OpenItemModeE.ITEM_OPEN_MODE_EDIT && rsSB.LineState != LineState.LineState_Insert) || rsSB.CurrentLine < 0)
                rsSB.AddBlankLine(rsSB.LineCount);
            m_eOpenMode = OpenItemModeE.ITEM_OPEN_MODE_EDIT;
            foreach (Field f in rsSB.Fields)
            {
                Field fRoot = rsRoot.Fields[f.Name];
                if (fRoot != null)
                    f.SetValue(rsSB.CurrentLine, false, SetFieldOpt.NoEvent, fRoot.Value);
            }
            rsSB.LineState = LineState.LineStateNormal;
            if (m_topEditor is Ext.frmBaseSBEditor)
                ((Ext.frmBaseSBEditor)m_topEditor).RefreshSelectionBuffer();
            // the item's fields stay the ones the controls show
            rsRoot.SelectLine(rsRoot.CurrentLine, true, false);
        }

        /// <summary>Saves the item; the errors met are shown. False when it was not saved.</summary>
        public virtual bool SaveLine()
        {
            return m_rowsetTreeDefHandler.SaveLine();
        }

        /// <summary>Marks the current item deleted (a new one is dropped); it goes away from the database with the next save.</summary>
        public virtual void DeleteCurrentLine()
        {
            Rowset rsRoot = RowsetTree.RootRowset;
            if (rsRoot.CurrentLine < 0)
                return;
            if (rsRoot.LineState == LineState.LineState_Insert)
                rsRoot.RemoveLine();
            else
                rsRoot.DeleteLine();
            m_rowsetTreeDefHandler.Refresh();
        }

        /// <summary>A message atom's text, or the text given when the repository has no such atom.</summary>
        protected string AtomText(string strAtomName, string strDefault)
        {
            return m_app != null && m_app.IsAtomExist(strAtomName) ? m_app.GetAtomText(strAtomName, AtomType.Message) : strDefault;
        }

        /// <summary>Starts a new item as a copy of the current one.</summary>
        public virtual bool DuplicateLine()
        {
            return OpenB(OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY);
        }

        /// <summary>
        /// Starts a new item as a copy of the item a copy-from dialog's line designates: each key
        /// field of the root is taken from the source field of the same name or, failing that, of
        /// that name + "CHOICE" (MITEMNAMECHOICE for MITEMNAME); one the source does not give
        /// (the language of an atom) takes any value. The item is read with its children;
        /// the new item keeps what the editor's context gives (SetAncesterPrimaryKey: its key, its
        /// section) where the dialog gives those fields, and takes the rest from the copy. bSilent: the copy is not displayed, the caller saves it at once.
        /// False when the source designates no item.
        /// </summary>
        public virtual bool DuplicateLine(Rowset rsSource, bool bSilent)
        {
            if (rsSource == null || rsSource.CurrentLine < 0)
                return false;
            Rowset rsRoot = RowsetTree.RootRowset;
            List<FieldDef> keyFields = rsRoot.RowsetDef.KeyFields();
            string[] arrKey = new string[keyFields.Count];
            for (int i = 0; i < keyFields.Count; i++)
            {
                Field f = rsSource.Fields[keyFields[i].Name] ?? rsSource.Fields[keyFields[i].Name + "CHOICE"];
                arrKey[i] = f == null ? null : f.GetValue(rsSource.CurrentLine, false);
            }
            RowsetTree rtSource = RowsetTree.RowsetTreeDef.RowsetTrees.Create();
            try
            {
                if (rtSource.ReadFromDbUsingPrimaryKey(arrKey, true) != ErrorCode.errNoError || rtSource.RootRowset.LineCount == 0)
                    return false;
                // the context (its key, its section): the fields the source gives under their own names
                RowsetTree.Empty();
                rsRoot.AddBlankLine();
                SetAncesterPrimaryKey(rsRoot);
                Dictionary<string, string> context = new Dictionary<string, string>();
                foreach (FieldDef fd in rsRoot.RowsetDef.FieldDefs)
                    if (rsSource.Fields[fd.Name] != null && !string.IsNullOrEmpty(rsRoot.Fields[fd.Name].Value))
                        context[fd.Name] = rsRoot.Fields[fd.Name].Value;
                rsRoot.CopyLineFrom(rtSource.RootRowset, CopyFieldOpt.sdCopyAll, false, false);
                foreach (KeyValuePair<string, string> kv in context)
                    rsRoot.Fields[kv.Key].SetValue(rsRoot.CurrentLine, false, SetFieldOpt.NoEvent, kv.Value);
                CopyChildLines(rtSource.RootRowset, rsRoot);
                rsRoot.SelectLine(rsRoot.CurrentLine, true, true);
                // as a new item's key, the copy's is on a new line of the selection buffer
                if (m_rsSelectionBuffer != null && m_rsSelectionBuffer != rsRoot)
                {
                    m_rsSelectionBuffer.AddBlankLine(m_rsSelectionBuffer.LineCount);
                    CopyFieldsByName(rsRoot, m_rsSelectionBuffer);
                }
            }
            finally
            {
                rtSource.Delete();
            }
            m_eOpenMode = OpenItemModeE.ITEM_OPEN_MODE_INSERT_COPY;
            m_rowsetTreeDefHandler.RowsetTree = RowsetTree;
            if (!bSilent)
            {
                AfterOpenV(m_eOpenMode);
                m_rowsetTreeDefHandler.RaiseAdjustState();
                DisplayFields();
            }
            return true;
        }

        /// <summary>
        /// Copies the lines of the child rowsets under the source's current line to new lines under
        /// the destination's current line, with the data each line holds (a blob's); the fields the
        /// father's key names keep the father's values.
        /// </summary>
        private static void CopyChildLines(Rowset rsSrcFather, Rowset rsDstFather)
        {
            foreach (RowsetTreeDefNode node in rsDstFather.Node.Nodes)
            {
                Rowset src = rsSrcFather.GetChildRowset(node);
                Rowset dst = rsDstFather.GetChildRowset(node);
                if (src == null || dst == null)
                    continue;
                for (int i = 0; i < src.LineCount; i++)
                {
                    src.SelectLine(i, true, false);
                    if (src.LineState == LineState.LineStateDeleted)
                        continue;
                    dst.CopyLineFrom(src, CopyFieldOpt.sdCopyAll, true, false);
                    dst.SetLineData(dst.CurrentLine, src.GetLineData(src.CurrentLine));
                    foreach (Field f in dst.Fields)
                    {
                        Field fFather = rsDstFather.Fields[f.Name];
                        if (fFather != null && (f.FieldDef.IsPrimaryKey || fFather.FieldDef.IsPrimaryKey))
                            f.SetValue(dst.CurrentLine, false, SetFieldOpt.NoEvent, fFather.Value);
                    }
                    CopyChildLines(src, dst);
                }
            }
        }

        /// <summary>
        /// Deletes the current item: the user confirms, the item is deleted and saved, and it goes
        /// away from the selection buffer.
        /// </summary>
        public virtual bool DeleteItemB()
        {
            if (RowsetTree.RootRowset.CurrentLine < 0)
                return false;
            bool bNew = RowsetTree.RootRowset.LineState == LineState.LineState_Insert;
            // a saved item goes as by the toolbar's delete: not where its state forbids it
            if (!bNew && !m_rowsetTreeDefHandler.GetItemState(sdToolbarCmd.sdDELETE_LINE))
                return false;
            if (MessageBox.Show(this.ParentForm ?? (Form)m_topEditor, AtomText("txtConfirmDelete", "Delete this item?"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            if (!bNew)
            {
                // the editor's own delete work (BeforeExecuteCmd) may refuse it, with its errors
                m_app.Errors.Clear();
                RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e = new RowsetTreeDefNodeHandler.ExecuteCmdEventArgs(sdToolbarCmd.sdDELETE_LINE);
                OnBeforeExecuteCmd(m_rowsetTreeDefHandler, e);
                if (e.Cancel)
                {
                    m_rowsetTreeDefHandler.TriggerErrorsV();
                    return false;
                }
            }
            // an item the editor deleted itself (its line marked new) is committed here
            bool bDeletedByEditor = !bNew && RowsetTree.RootRowset.LineState == LineState.LineState_Insert;
            DeleteCurrentLine();
            if (!bNew && !SaveLine())
            {
                ReadRowsetTree();
                DisplayFields();
                return false;
            }
            if (bDeletedByEditor && m_rowsetTreeDefHandler.AutoCommit)
                m_app.DataConnection.Commit();
            if (bNew)
                DropNewSelectionBufferLine();
            else if (m_sbUI != null)
                m_sbUI.DeleteItemFromSelectionBuffer(true);
            return true;
        }
        #endregion

        #region Close
        /// <summary>
        /// Leaves the current item: changes not saved are saved (Yes), dropped (No) or kept open
        /// (Cancel, false) as the user says; with bForce they are dropped without asking.
        /// </summary>
        public virtual bool CloseRow(bool bForce)
        {
            if (!bForce && IsDirtyB())
            {
                DialogResult eAnswer = MessageBox.Show(AtomText("txtSaveChanges", "Save the changes?"), Text,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (eAnswer == DialogResult.Cancel || (eAnswer == DialogResult.Yes && !SaveLine()))
                    return false;
            }
            RowClosed();
            return true;
        }

        public bool CloseRow()
        {
            return CloseRow(false);
        }

        /// <summary>The current item is left; its changes not saved are dropped.</summary>
        public virtual void RowClosed()
        {
            DropNewSelectionBufferLine();
            if (RowsetTree != null && RowsetTree.IsModified)
            {
                RowsetTree.Empty();
                RowsetTree.ResetState();
            }
        }

        /// <summary>A new item not saved: its line in the selection buffer goes.</summary>
        private void DropNewSelectionBufferLine()
        {
            Rowset rsSB = m_rsSelectionBuffer;
            if (m_eOpenMode != OpenItemModeE.ITEM_OPEN_MODE_EDIT && rsSB != null && rsSB.CurrentLine >= 0 && rsSB.LineState == LineState.LineState_Insert)
                rsSB.RemoveLine();
            m_eOpenMode = OpenItemModeE.ITEM_OPEN_MODE_EDIT;
        }

        /// <summary>The window asks for the item to be read and shown again.</summary>
        public virtual void ChildRefreshV()
        {
            ReadRowsetTree();
            AfterOpenV(OpenItemModeE.ITEM_OPEN_MODE_EDIT);
            // read again, as an item opened, it is unchanged by what its editor fills in for display
            RowsetTree.ResetState();
            DisplayFields();
        }
        #endregion

        #region Commands
        protected virtual void OnBeforeExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
        }

        protected virtual void OnAfterExecuteCmd(object sender, RowsetTreeDefNodeHandler.ExecuteCmdEventArgs e)
        {
        }
        #endregion

        #region Configuration
        /// <summary>Keeps the editor's state in the window's configuration.</summary>
        public virtual void SaveConfigurationStateV()
        {
            if (m_configHelper != null)
                SaveState(m_configHelper, m_configHelper.FindNode(null, EditorNodeName));
        }

        /// <summary>Gives the editor its state from the window's configuration.</summary>
        public virtual void LoadConfigurationStateV()
        {
            if (m_configHelper != null)
                LoadState(m_configHelper, m_configHelper.FindNode(null, EditorNodeName));
        }

        private string EditorNodeName
        {
            get { return "Editor" + m_iType; }
        }

        /// <summary>A child editor keeps no window place of its own.</summary>
        public override void LoadState(UIConfigurationHelper configHelper, XmlNode node)
        {
        }

        public override void SaveState(UIConfigurationHelper configHelper, XmlNode node)
        {
        }
        #endregion
    }
}
