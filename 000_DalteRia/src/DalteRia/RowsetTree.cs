using System;
using System.Collections.Generic;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// Data of a rowset tree definition: the root rowset and, under every line, one child rowset
    /// per child node. ReadFromDb reads the whole tree; UpdateToDb writes deletes bottom-up, then
    /// inserts and updates top-down, without committing.
    /// </summary>
    public class RowsetTree : DalteRiaObject
    {
        private readonly Application m_app;
        private readonly RowsetTreeDef m_def;
        private readonly Rowset m_root;
        private readonly Dictionary<RowsetTreeDefNode, Rowset> m_orphans = new Dictionary<RowsetTreeDefNode, Rowset>();
        /// <summary>The key values of the read by primary key under way (its select's ":KEYn").</summary>
        private string[] m_arrReadKeys;

        public RowsetTree(IntPtr pobj) : base(pobj)
        {
            m_app = m_init.App;
            m_def = (RowsetTreeDef)m_init.Data;
            if (m_def.Nodes.Count > 0)
                m_root = CreateRowset(m_def.Root, null, null);
        }

        public Application Application { get { return m_app; } }
        public RowsetTreeDef RowsetTreeDef { get { return m_def; } }
        public Rowset RootRowset { get { return m_root; } }

        /// <summary>A rowset of the node, of the type its definition gives (GRPTYPE; Transaction when none).</summary>
        internal Rowset CreateRowset(RowsetTreeDefNode node, Rowset father, RowsetLine fatherLine)
        {
            return m_app.CreateObj<Rowset>(node.RowsetDef, null, new RowsetInit { Tree = this, Node = node, Father = father, FatherLine = fatherLine,
                Type = node.RowsetType == DalteRia.RowsetType.Default ? DalteRia.RowsetType.Transaction : node.RowsetType });
        }

        /// <summary>An empty rowset for a child node whose father rowset has no current line.</summary>
        internal Rowset GetOrphanRowset(RowsetTreeDefNode node, Rowset father)
        {
            Rowset rs;
            if (!m_orphans.TryGetValue(node, out rs))
                m_orphans[node] = rs = CreateRowset(node, father, null);
            rs.Empty();
            return rs;
        }

        /// <summary>The rowset of a node under the current lines of its ancestors.</summary>
        public Rowset GetCurrentRowset(RowsetTreeDefNode node)
        {
            if (node == null || m_root == null)
                return null;
            if (node.Parent == null)
                return m_root;
            Rowset father = GetCurrentRowset(node.Parent);
            return father == null ? null : father.GetChildRowset(node);
        }

        public bool IsModified
        {
            get { return m_root != null && m_root.IsModified(); }
        }

        public void Empty()
        {
            if (m_root != null)
                m_root.Empty();
        }

        public void Delete()
        {
            Dispose();
        }

        /// <summary>Forgets the changes: the lines keep their values and become Unchanged.</summary>
        public void ResetState()
        {
            if (m_root != null)
                m_root.AcceptChanges();
        }

        #region Database
        public ErrorResult ReadFromDb()
        {
            return ReadFromDbCore(false);
        }

        public ErrorResult ReadFromDb(bool bAppend)
        {
            return ReadFromDbCore(bAppend);
        }

        internal virtual ErrorCode ReadFromDbCore(bool bAppend)
        {
            return DoReadFromDb(bAppend);
        }

        /// <summary>Reads the root with its node's select, then each line's child rowsets.</summary>
        internal ErrorCode DoReadFromDb(bool bAppend)
        {
            if (m_root == null)
                return ErrorCode.errGeneralException;
            m_app.OnDbBeforeReadRowsetTree(new RowsetTreeEventArgs(this));
            ErrorCode err = DbIo.ReadTree(m_root, bAppend, m_arrReadKeys);
            if (err == ErrorCode.errNoError)
                RaiseAfterRead();
            return err;
        }

        /// <summary>The tree's after-read work (fields derived from the columns), then the application's event.</summary>
        private void RaiseAfterRead()
        {
            RowsetTreeEventArgs e = new RowsetTreeEventArgs(this);
            CallAfterRead(e);
            m_app.OnDbAfterReadRowsetTree(e);
        }

        internal virtual void CallAfterRead(RowsetTreeEventArgs e)
        {
        }

        /// <summary>Reads the root line whose key equals the values (a null value: any), with its children; none found leaves the root empty, no error.</summary>
        public ErrorResult ReadFromDbUsingPrimaryKey(string[] arrKey, bool bSelectChild)
        {
            return ReadFromDbUsingPrimaryKey(arrKey, bSelectChild, false);
        }

        /// <summary>As above; bOwnRead: through the tree's own read (ReadItemCore), as an editor reads its item.</summary>
        internal ErrorResult ReadFromDbUsingPrimaryKey(string[] arrKey, bool bSelectChild, bool bOwnRead)
        {
            RowsetTreeDefNode root = m_def.Root;
            string strSaveWhere = root.GetSelectSqlWhere();
            List<FieldDef> keys = root.RowsetDef.KeyFields();
            List<string> conds = new List<string>();
            for (int i = 0; i < keys.Count && i < arrKey.Length; i++)
                if (arrKey[i] != null)
                    conds.Add(root.RowsetDef.TableName + "." + keys[i].ColPhysName + "=:KEY" + i);
            try
            {
                root.SetSelectSqlWhere(conds.Count == 0 ? string.Empty : "WHERE " + string.Join(" AND ", conds.ToArray()));
                m_arrReadKeys = arrKey;
                ErrorCode err = bOwnRead ? ReadItemCore() : DbIo.ReadTree(m_root, false, arrKey);
                if (err == ErrorCode.errNoError && m_root.LineCount > 0)
                    m_root.SelectLine(0, bSelectChild, false);
                if (err == ErrorCode.errNoError && !bOwnRead)
                    RaiseAfterRead();
                return err;
            }
            finally
            {
                m_arrReadKeys = null;
                root.SetSelectSqlWhere(strSaveWhere);
            }
        }

        /// <summary>The read of an editor's item (a typed tree reads through its ReadFromDb(bool), as it reads itself).</summary>
        internal virtual ErrorCode ReadItemCore()
        {
            return DoReadFromDb(false);
        }

        /// <summary>
        /// Positions the rowsets from the root down to the node, each on its part of arrKey: the keys
        /// of every level, root first, as the callers build them (BuildFlatHierarchyPrimaryKey).
        /// </summary>
        public ErrorResult FindUsingPrimaryKey(RowsetTreeDefNode node, string[] arrKey, bool bSelectChild)
        {
            List<RowsetTreeDefNode> path = new List<RowsetTreeDefNode>();
            for (RowsetTreeDefNode n = node; n != null; n = n.Parent)
                path.Insert(0, n);
            int iStart = 0;
            foreach (RowsetTreeDefNode n in path)
            {
                Rowset rs = GetCurrentRowset(n);
                int iCount = n.RowsetDef.KeyFields().Count;
                if (rs == null || iStart + iCount > arrKey.Length)
                    return ErrorCode.NotFound;
                string[] arrPart = new string[iCount];
                Array.Copy(arrKey, iStart, arrPart, 0, iCount);
                if (rs.FindUsingPrimaryKey(0, false, n == node ? bSelectChild : true, false, arrPart) != DalteRiaErr.Ok)
                    return ErrorCode.NotFound;
                iStart += iCount;
            }
            return ErrorCode.errNoError;
        }

        public ErrorResult UpdateToDb()
        {
            return UpdateToDbCore(false, false);
        }

        public ErrorResult UpdateToDb(bool bDispErr)
        {
            return UpdateToDbCore(bDispErr, false);
        }

        public ErrorResult UpdateLineToDb()
        {
            return UpdateToDbCore(false, true);
        }

        public ErrorResult UpdateLineToDb(bool bDispErr)
        {
            return UpdateToDbCore(bDispErr, true);
        }

        internal virtual ErrorCode UpdateToDbCore(bool bDispErr, bool bLineOnly)
        {
            return DoUpdateToDb(bDispErr, bLineOnly);
        }

        /// <summary>Writes the tree (or only the root's current line and its children) to the data connection.</summary>
        internal ErrorCode DoUpdateToDb(bool bDispErr, bool bLineOnly)
        {
            if (m_root == null)
                return ErrorCode.errGeneralException;
            ErrorCode err = DbIo.WriteTree(m_root, bLineOnly ? m_root.CurrentLineData : null);
            if (err != ErrorCode.errNoError && bDispErr)
                Dialogs.ShowError(m_app.Errors.LastMessage);
            return err;
        }
        #endregion

        #region Buffers
        /// <summary>Saves the lines of the tree (values, read values and states) to a buffer.</summary>
        public int SaveToBuf(bool bAll, bool bModifiedOnly, bool bStates, out byte[] buf)
        {
            buf = TreeBuffer.Save(this);
            return 0;
        }

        /// <summary>Loads lines saved by SaveToBuf; 0 when the buffer fits this tree.</summary>
        public int LoadFromBuf(byte[] buf, bool bAll, bool bStates)
        {
            return TreeBuffer.Load(this, buf) ? 0 : (int)ErrorCode.errGeneralException;
        }
        #endregion

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing && m_root != null && !m_root.IsDetached)
            {
                DisposeRowset(m_root);
                m_def.RowsetTrees.Remove(this);
            }
            base.Dispose(bDisposing);
        }

        private static void DisposeRowset(Rowset rs)
        {
            foreach (RowsetLine line in rs.m_lines)
                foreach (Rowset child in rs.ChildrenOf(line))
                    DisposeRowset(child);
            rs.Dispose();
        }
    }
}
