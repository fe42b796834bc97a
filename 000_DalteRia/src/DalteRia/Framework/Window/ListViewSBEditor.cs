using System;
using System.Collections.Generic;
using DalteRia.Toolkit;
using DalteRia.Toolkit.Window;

namespace DalteRia.Framework.Window
{
    /// <summary>
    /// Drives a selection buffer shown in a list: it reads the buffer's rowset tree (through the
    /// search method asked next, else the filter, else plainly), keeps the lines of the context
    /// (arrWhereClause: field name and value pairs) and selects the item asked (arrSearch). The
    /// current item's child editor (from the window's factory, by the kind of the buffer's
    /// definition) shows it; leaving an item first lets its editor close it.
    /// </summary>
    public class ListViewSBEditor
    {
        protected ITopSBEditor m_editorHolder;
        protected Application m_app;
        protected ListViewRowset m_listView;
        protected string m_strRowsetTreeDefName;
        protected RowsetTree m_rowsetTreeSelBuf;
        protected object[] m_arrWhereClause;
        protected object[] m_arrSearch;
        private bool m_bRefreshing;
        private frmSBChildEditor m_currentEditor;
        private List<ISearchMethod> m_searchMethods;
        private bool m_bSearchDone;

        public ListViewSBEditor(ITopSBEditor editorHolder, ListViewRowset listView, string strRstdName, object[] arrWhereClause, object[] arrSearch)
        {
            m_editorHolder = editorHolder;
            m_app = editorHolder.Application;
            m_strRowsetTreeDefName = strRstdName;
            m_arrWhereClause = arrWhereClause;
            m_arrSearch = arrSearch;
            NextSearchMethodIndex = -1;
            ActiveSearchMethodIndex = -1;
            ListView = listView;
        }

        #region Properties
        /// <summary>The list of the selection buffer; its current item opens in the child editor.</summary>
        public ListViewRowset ListView
        {
            get { return m_listView; }
            protected set
            {
                if (m_listView != null)
                {
                    m_listView.BeforeSelect -= OnListBeforeSelect;
                    m_listView.AfterSelect -= OnListAfterSelect;
                }
                m_listView = value;
                if (m_listView != null)
                {
                    m_listView.BeforeSelect += OnListBeforeSelect;
                    m_listView.AfterSelect += OnListAfterSelect;
                }
            }
        }

        /// <summary>The editor of the current item, or null.</summary>
        public frmSBChildEditor CurrentEditor
        {
            get { return m_currentEditor; }
        }

        /// <summary>The direct search (first), then the search macros of the list's rowset tree.</summary>
        public List<ISearchMethod> SearchMethods
        {
            get { return m_searchMethods; }
            set { m_searchMethods = value; }
        }

        /// <summary>The search method the next fill reads with (-1: none).</summary>
        public int NextSearchMethodIndex { get; set; }

        /// <summary>The search method the list was last read with (-1: none).</summary>
        public int ActiveSearchMethodIndex { get; set; }

        /// <summary>How the lists are read from the database.</summary>
        public ISBDataAccessV2 SelectionBufferDataAccess
        {
            get { return new SBDataAccessDefault(m_app.DataConnection); }
        }

        /// <summary>The name of the rowset tree the list shows.</summary>
        public string RowsetTreeDefName
        {
            get { return m_strRowsetTreeDefName; }
        }
        #endregion

        #region Search methods
        /// <summary>The direct search, then each search macro of a rowset tree.</summary>
        public void LoadSearchMethods(RowsetTreeDef rstDef)
        {
            m_searchMethods = new List<ISearchMethod>();
            m_searchMethods.Add(new DirectSearchMethod());
            foreach (Macro macro in m_app.Macros)
            {
                if (rstDef != null && macro.RowsetTreeDef == rstDef)
                    m_searchMethods.Add(new SearchMacro(macro));
            }
        }

        /// <summary>Lets the window change the where clause a search reads with.</summary>
        public event Action<ISearchMethod, BeforeExecuteEventArgs> BeforeSearchMethodExecute;
        #endregion

        #region Fill
        /// <summary>
        /// Reads the selection buffer (through the search method asked next, else the filter,
        /// else plainly), keeps the lines of the context and shows them; the item asked
        /// (arrSearch) is selected the first time, else the item of the current line, else the
        /// first one. An empty list opens the editor on no item.
        /// </summary>
        public virtual void FillListView(ISBFilter filter)
        {
            RowsetTreeDef rstDef = m_app.RowsetTreeDefs[m_strRowsetTreeDefName];
            if (rstDef == null)
                return;
            if (m_rowsetTreeSelBuf == null)
                m_rowsetTreeSelBuf = rstDef.RowsetTrees.Create();
            RowsetTree rst = m_rowsetTreeSelBuf;
            ActiveSearchMethodIndex = -1;
            if (NextSearchMethodIndex >= 0 && m_searchMethods != null && NextSearchMethodIndex < m_searchMethods.Count)
            {
                ISearchMethod method = m_searchMethods[NextSearchMethodIndex];
                RowsetTreeDefNode root = rstDef.Nodes[0];
                string strSaveWhere = root.GetSelectSqlWhere();
                BeforeExecuteEventArgs e = new BeforeExecuteEventArgs(rst, strSaveWhere);
                if (BeforeSearchMethodExecute != null)
                    BeforeSearchMethodExecute(method, e);
                try
                {
                    root.SetSelectSqlWhere(e.SqlWhereClause);
                    method.ReadRowsetTreeUsingSearchMethod(rst, SelectionBufferDataAccess);
                }
                finally
                {
                    root.SetSelectSqlWhere(strSaveWhere);
                }
                ActiveSearchMethodIndex = NextSearchMethodIndex;
                NextSearchMethodIndex = -1;
            }
            else if (filter != null)
            {
                filter.ReadRowsetTreeUsingFilterV(rst, rstDef.Nodes[0].GetSelectSqlWhere());
            }
            else
            {
                rst.ReadFromDb();
            }
            KeepContextLines(rst.RootRowset);
            ShowList(rst.RootRowset);
        }

        /// <summary>Drops the lines outside the context (a field of arrWhereClause with another value).</summary>
        private void KeepContextLines(Rowset rs)
        {
            if (m_arrWhereClause == null)
                return;
            for (int iLine = rs.LineCount - 1; iLine >= 0; iLine--)
            {
                for (int i = 0; i + 1 < m_arrWhereClause.Length; i += 2)
                {
                    Field f = rs.Fields[FieldName(m_arrWhereClause[i])];
                    if (f != null && !string.Equals(f.GetValue(iLine, false) ?? "", Convert.ToString(m_arrWhereClause[i + 1]) ?? "", StringComparison.OrdinalIgnoreCase))
                    {
                        rs.SelectLine(iLine, false, false);
                        rs.RemoveLine();
                        break;
                    }
                }
            }
            rs.SelectLine(rs.LineCount > 0 ? 0 : -1, true, false);
        }

        /// <summary>A field's name without its table ("APPSTR.STRNAME" gives "STRNAME").</summary>
        private static string FieldName(object objName)
        {
            string strName = Convert.ToString(objName);
            int iDot = strName.IndexOf('.');
            return iDot < 0 ? strName : strName.Substring(iDot + 1);
        }

        /// <summary>Shows the lines; the item asked is selected the first time, else the current line's, else the first.</summary>
        protected void ShowList(Rowset rs)
        {
            if (!m_bSearchDone && m_arrSearch != null)
            {
                m_bSearchDone = true;
                rs.SelectLine(FindSearchedLine(rs), true, false);
            }
            m_listView.Fill(rs, true);
            if (m_listView.Items.Count == 0)
                OpenChildEditorV(rs, true);
        }

        private int FindSearchedLine(Rowset rs)
        {
            for (int iLine = 0; iLine < rs.LineCount; iLine++)
            {
                bool bMatch = true;
                for (int i = 0; i + 1 < m_arrSearch.Length && bMatch; i += 2)
                {
                    Field f = rs.Fields[FieldName(m_arrSearch[i])];
                    bMatch = f == null || string.Equals(f.GetValue(iLine, false) ?? "", Convert.ToString(m_arrSearch[i + 1]) ?? "", StringComparison.OrdinalIgnoreCase);
                }
                if (bMatch)
                    return iLine;
            }
            return rs.LineCount > 0 ? 0 : -1;
        }

        /// <summary>Shows again the items of the selection buffer (after an item was saved).</summary>
        public virtual void RefreshList()
        {
            if (m_listView.Rowset == null)
                return;
            // the editor keeps its item: the list shows the lines again without opening it anew
            m_bRefreshing = true;
            try
            {
                m_listView.Fill(m_listView.Rowset, true);
            }
            finally
            {
                m_bRefreshing = false;
            }
        }
        #endregion

        #region Child editor
        private void OnListBeforeSelect(object sender, ListViewUIExt.BeforeSelectEventArgs e)
        {
            if (m_bRefreshing)
                return;
            if (m_currentEditor != null && !m_currentEditor.CloseRow())
                e.Cancel = true;
        }

        private void OnListAfterSelect(object sender, ListViewUIExt.AfterSelectEventArgs e)
        {
            if (m_bRefreshing)
                return;
            if (e.Item != null && m_listView.Rowset != null)
                OpenChildEditorV(m_listView.Rowset, false);
        }

        /// <summary>
        /// Opens the current line of a selection buffer in the editor of its kind: the editor of
        /// another kind is put away, the new one is made by the window's factory and set up.
        /// </summary>
        public virtual void OpenChildEditorV(Rowset rsSelectionBuffer, bool bForce)
        {
            int iType = m_editorHolder.GetEditorTypeFromRowsetDefNameI(rsSelectionBuffer.RowsetDef.Name);
            if (m_currentEditor != null && m_currentEditor.EditorType != iType)
                CloseChildEditor();
            if (m_currentEditor == null)
            {
                if (m_editorHolder.EditorFactory == null)
                    return;
                m_currentEditor = m_editorHolder.EditorFactory.CreateEditor(rsSelectionBuffer, iType);
                if (m_currentEditor == null)
                    return;
                // the new editor adds its items to the window's own context menu
                if (m_editorHolder is Ext.frmBaseSBEditor)
                    ((Ext.frmBaseSBEditor)m_editorHolder).ResetContextMenu();
                m_currentEditor.InitV();
                m_currentEditor.PostInitV();
                m_currentEditor.LoadConfigurationStateV();
            }
            m_currentEditor.SelectionBufferRowset = rsSelectionBuffer;
            m_currentEditor.OpenB(OpenItemModeE.ITEM_OPEN_MODE_EDIT);
        }

        /// <summary>Puts the current editor away (its state is kept in the configuration).</summary>
        public void CloseChildEditor()
        {
            if (m_currentEditor == null)
                return;
            m_currentEditor.SaveConfigurationStateV();
            m_currentEditor.DetachPanelV();
            m_currentEditor.Dispose();
            m_currentEditor = null;
        }
        #endregion

        #region Keys
        /// <summary>Gives a new item the values of the context (arrWhereClause).</summary>
        public virtual void SetPrimaryKey(Rowset rs)
        {
            for (int i = 0; m_arrWhereClause != null && i + 1 < m_arrWhereClause.Length; i += 2)
                SetPrimaryKeyFieldV(rs, Convert.ToString(m_arrWhereClause[i]), Convert.ToString(m_arrWhereClause[i + 1]));
        }

        protected virtual void SetPrimaryKeyFieldV(Rowset rs, string strFldName, string strFldValue)
        {
            Field f = rs.Fields[strFldName];
            if (f != null)
                f.Value = strFldValue;
        }

        /// <summary>The context's values by name (TABLE.FIELD and FIELD), then those of the item asked.</summary>
        public System.Collections.Hashtable WhereClauseKey
        {
            get
            {
                System.Collections.Hashtable keys = new System.Collections.Hashtable();
                foreach (object[] arr in new object[][] { m_arrWhereClause, m_arrSearch })
                {
                    for (int i = 0; arr != null && i + 1 < arr.Length; i += 2)
                    {
                        keys[Convert.ToString(arr[i])] = Convert.ToString(arr[i + 1]);
                        keys[FieldName(arr[i])] = Convert.ToString(arr[i + 1]);
                    }
                }
                return keys;
            }
        }

        /// <summary>Takes the current item out of the list (its line is dropped); the next one becomes current.</summary>
        public virtual void DeleteItemFromSelectionBuffer(bool bReselect)
        {
            Rowset rs = m_listView.Rowset;
            int iIndex = m_listView.GetCurrentItem();
            if (rs == null || iIndex < 0)
                return;
            ListViewLineItem item = (ListViewLineItem)m_listView.Items[iIndex];
            int iLine = rs.LineFromBookmark(item.LineBookmark);
            if (iLine >= 0)
            {
                rs.SelectLine(iLine, false, false);
                rs.RemoveLine();
            }
            m_listView.Fill(rs, false);
            if (bReselect && m_listView.Items.Count > 0)
                m_listView.SelectItem(Math.Min(iIndex, m_listView.Items.Count - 1));
            else if (m_listView.Items.Count == 0)
                OpenChildEditorV(rs, true);
        }
        #endregion
    }
}
