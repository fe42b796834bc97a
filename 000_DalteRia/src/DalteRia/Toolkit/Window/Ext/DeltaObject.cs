using System;
using System.Collections.Generic;
using DalteRiaInternal;

namespace DalteRia.Toolkit.Window.Ext
{
    /// <summary>
    /// Compares what two connections hold for one rowset tree definition. Source 1 reads through
    /// the definition itself, source 2 through a copy whose rowset definitions carry the suffix
    /// "_2". Both trees start with one line in every node's rowset, the configuration lines in
    /// which callers set the keys of the item to compare (system, section, module...).
    /// FindDelta compares that item and its children: lines of a node are matched by their own
    /// key (the key fields not linked to the father) and the differences are gathered in a tree
    /// of DeltaNode under RootDeltaNode. The configuration lines are back in place afterwards.
    /// </summary>
    public partial class DeltaObject : IDisposable
    {
        // The framework's DiffTypeE enum.
        public enum DiffTypeE
        {
            DTE_Same = 0,
            DTE_Source1Only = 1,
            DTE_Source2Only = 2,
            DTE_Modified = 3,
            DTE_Equivalent = 4
        }

        public const string Source2Suffix = "_2";

        /// <summary>The own key values of a line, with the source 1 name of its rowset definition.</summary>
        public class PrimaryKeyItem : List<string>
        {
            public string m_strRowsetDefName;
            public object m_objTag1;
            public object m_objTag2;

            public PrimaryKeyItem(string strRowsetDefName, Rowset rs)
            {
                m_strRowsetDefName = strRowsetDefName;
                foreach (FieldDef fd in OwnKeyFields(rs.Node))
                    Add(rs.Fields[fd.Name].Value);
            }

            public override bool Equals(object obj)
            {
                PrimaryKeyItem other = obj as PrimaryKeyItem;
                if (other == null || other.Count != Count || !string.Equals(other.m_strRowsetDefName, m_strRowsetDefName, StringComparison.OrdinalIgnoreCase))
                    return false;
                for (int i = 0; i < Count; i++)
                    if (!string.Equals(this[i], other[i], StringComparison.OrdinalIgnoreCase))
                        return false;
                return true;
            }

            public override int GetHashCode()
            {
                return StringComparer.OrdinalIgnoreCase.GetHashCode(m_strRowsetDefName + "\u0001" + string.Join("\u0001", ToArray()));
            }
        }

        /// <summary>The key of a line found in both sources: the source 1 key, and the source 2 one apart.</summary>
        public class DoublePrimaryKeyItem : PrimaryKeyItem
        {
            private readonly PrimaryKeyItem m_pkiSecond;

            public DoublePrimaryKeyItem(string strRowsetDefName, Rowset rsSrc1, Rowset rsSrc2) : base(strRowsetDefName, rsSrc1)
            {
                m_pkiSecond = new PrimaryKeyItem(strRowsetDefName, rsSrc2);
            }

            public PrimaryKeyItem SecondPrimaryKeyItem { get { return m_pkiSecond; } }
        }

        /// <summary>One item of the result: how it differs, and the items found under it.</summary>
        public class DeltaNode
        {
            private readonly DeltaNode m_parent;
            private readonly PrimaryKeyItem m_pki;
            private readonly Dictionary<PrimaryKeyItem, DeltaNode> m_child = new Dictionary<PrimaryKeyItem, DeltaNode>();

            internal DeltaNode(DeltaNode parent, PrimaryKeyItem pki, DiffTypeE eDiffType)
            {
                m_parent = parent;
                m_pki = pki;
                DifferenceType = eDiffType;
            }

            public DeltaNode Parent { get { return m_parent; } }
            public PrimaryKeyItem PrimaryKeyItem { get { return m_pki; } }
            public DiffTypeE DifferenceType { get; internal set; }
            public Dictionary<PrimaryKeyItem, DeltaNode> Child { get { return m_child; } }

            internal DeltaNode GetChild(PrimaryKeyItem pki, DiffTypeE eDiffType)
            {
                DeltaNode node;
                if (!m_child.TryGetValue(pki, out node))
                    m_child.Add(pki, node = new DeltaNode(this, pki, eDiffType));
                return node;
            }
        }

        /// <summary>Raised for every line compared, then once with a null RowsetDef at the end; Cancel stops the comparison.</summary>
        public class ProgressEventArgs : EventArgs
        {
            public RowsetDef RowsetDef { get; internal set; }
            public Rowset Rowset { get; internal set; }
            public int ActualCount { get; internal set; }
            public bool Cancel { get; set; }
        }

        public delegate void delProgressEvent(object sender, ProgressEventArgs e);

        public event delProgressEvent ProgressEvent;

        protected RowsetTreeDef m_rstdSrc1;
        protected RowsetTreeDef m_rstdSrc2;
        protected RowsetTree m_rstSrc1;
        protected RowsetTree m_rstSrc2;
        protected RowsetTreeDefNode m_nodeStartRoot;
        protected Stack<PrimaryKeyItem> m_stackPrimaryKeyItem = new Stack<PrimaryKeyItem>(16);

        private readonly Application m_app;
        private readonly Dictionary<RowsetTreeDefNode, RowsetTreeDefNode> m_mapSrc2 = new Dictionary<RowsetTreeDefNode, RowsetTreeDefNode>();
        private readonly List<KeyValuePair<Rowset, RowsetLine>> m_arrConfigLines = new List<KeyValuePair<Rowset, RowsetLine>>();
        private Connection m_connSrc1;
        private Connection m_connSrc2;
        private DeltaNode m_nodeRoot;
        private bool m_bCancel;

        public DeltaObject(RowsetTreeDef rstd)
        {
            m_app = rstd.Application;
            m_rstdSrc1 = rstd;
            m_rstdSrc2 = m_app.RowsetTreeDefs.Create(rstd.Name + Source2Suffix);
            CopyNodes(rstd.Nodes, m_rstdSrc2.Nodes);
            m_rstSrc1 = rstd.RowsetTrees.Create();
            m_rstSrc2 = m_rstdSrc2.RowsetTrees.Create();
            AddConfigLines(m_rstSrc1.RootRowset);
            AddConfigLines(m_rstSrc2.RootRowset);
            m_connSrc1 = m_connSrc2 = m_app.RepositoryConnection;
            m_nodeRoot = new DeltaNode(null, null, DiffTypeE.DTE_Same);
        }

        private void CopyNodes(RowsetTreeDefNodes nodesSrc1, RowsetTreeDefNodes nodesSrc2)
        {
            foreach (RowsetTreeDefNode node in nodesSrc1)
            {
                RowsetDef rsd = node.RowsetDef.Clone();
                rsd.m_data.Name = node.RowsetDef.Name + Source2Suffix;
                m_app.RowsetDefs.Add(rsd);
                RowsetTreeDefNode nodeSrc2 = nodesSrc2.Add(rsd);
                m_mapSrc2[node] = nodeSrc2;
                CopyNodes(node.Nodes, nodeSrc2.Nodes);
            }
        }

        private void AddConfigLines(Rowset rs)
        {
            rs.AddBlankLine();
            m_arrConfigLines.Add(new KeyValuePair<Rowset, RowsetLine>(rs, rs.CurrentLineData));
            foreach (Rowset rsChild in rs.ChildRowsets)
                AddConfigLines(rsChild);
        }

        /// <summary>Puts every node's configuration line back as its only line.</summary>
        private void RestoreConfigLines()
        {
            foreach (KeyValuePair<Rowset, RowsetLine> kv in m_arrConfigLines)
            {
                if (kv.Key.m_lines.Count == 1 && kv.Key.m_lines[0] == kv.Value)
                    continue;
                kv.Key.m_lines.Clear();
                kv.Key.m_lines.Add(kv.Value);
                kv.Key.SelectLine(0, false, false);
            }
        }

        #region Properties
        public RowsetTreeDef Source1RowsetTreeDef { get { return m_rstdSrc1; } }
        public RowsetTreeDef Source2RowsetTreeDef { get { return m_rstdSrc2; } }
        public RowsetTree Source1RowsetTree { get { return m_rstSrc1; } }
        public RowsetTree Source2RowsetTree { get { return m_rstSrc2; } }
        public Connection Source1Connection { get { return m_connSrc1; } }
        public Connection Source2Connection { get { return m_connSrc2; } }
        public Connection RepositoryConnection { get { return m_app.RepositoryConnection; } }
        public DeltaNode RootDeltaNode { get { return m_nodeRoot; } }
        #endregion

        public bool OpenSource1Connection(string strConnection, string strPassword)
        {
            Connection conn = m_app.Connections.Open(strConnection);
            if (conn != null)
                m_connSrc1 = conn;
            return conn != null;
        }

        public bool OpenSource2Connection(string strConnection, string strPassword)
        {
            Connection conn = m_app.Connections.Open(strConnection);
            if (conn != null)
                m_connSrc2 = conn;
            return conn != null;
        }

        /// <summary>The node of the source 2 tree that stands for a node of the source 1 tree (itself when it is one already).</summary>
        public RowsetTreeDefNode FindSource2Node(RowsetTreeDefNode nodeSrc1)
        {
            RowsetTreeDefNode nodeSrc2;
            if (nodeSrc1 == null)
                return null;
            return m_mapSrc2.TryGetValue(nodeSrc1, out nodeSrc2) ? nodeSrc2 : nodeSrc1.RowsetTreeDef == m_rstdSrc2 ? nodeSrc1 : null;
        }

        private RowsetTreeDefNode FindSource1Node(RowsetTreeDefNode node)
        {
            foreach (KeyValuePair<RowsetTreeDefNode, RowsetTreeDefNode> kv in m_mapSrc2)
                if (kv.Value == node)
                    return kv.Key;
            return node;
        }

        /// <summary>The key fields of a node's rowset that do not link it to its father line.</summary>
        internal static List<FieldDef> OwnKeyFields(RowsetTreeDefNode node)
        {
            List<FieldDef> keys = node.RowsetDef.KeyFields();
            foreach (FieldDef fd in node.LinkFields())
                keys.Remove(fd);
            return keys;
        }

        #region SQL commands
        /// <summary>Builds the statements of both trees from their definitions.</summary>
        protected virtual void BuildSqlCommand()
        {
            m_rstdSrc1.BuildSqlCommand();
            m_rstdSrc2.BuildSqlCommand();
        }

        /// <summary>Adds " AND COLUMN = :ROWSET.FIELD" to a where clause for each own key field of the rowset.</summary>
        protected virtual string AddPrimaryKeyClauseToWhere(string strWhere, RowsetDef rsd)
        {
            RowsetTreeDefNode node = m_rstdSrc1.FindNode(rsd.Name) ?? m_rstdSrc2.FindNode(rsd.Name);
            foreach (FieldDef fd in OwnKeyFields(node))
                strWhere += " AND " + fd.ColPhysName + " = :" + rsd.Name + "." + fd.Name;
            return strWhere;
        }

        /// <summary>Restricts a select to the line whose own key equals the rowset's current values.</summary>
        protected virtual string AddPrimaryKeyClauseToSelectCommand(string strSqlCmd, RowsetDef rsd)
        {
            string strClause = AddPrimaryKeyClauseToWhere(string.Empty, rsd);
            int iEnd = strSqlCmd.Length;
            foreach (string strKeyword in new string[] { " GROUP BY", " ORDER BY" })
            {
                int i = strSqlCmd.LastIndexOf(strKeyword, StringComparison.OrdinalIgnoreCase);
                if (i >= 0 && i < iEnd)
                    iEnd = i;
            }
            string strHead = strSqlCmd.Substring(0, iEnd);
            if (strClause.Length > 0 && strHead.IndexOf(" WHERE ", StringComparison.OrdinalIgnoreCase) < 0)
                strClause = " WHERE" + strClause.Substring(" AND".Length);
            return strHead + strClause + strSqlCmd.Substring(iEnd);
        }
        #endregion

        #region Comparison rules
        /// <summary>Whether the lines of a kind of item are compared at all (with the items under them).</summary>
        protected virtual bool DoWeCompareThisKindOfItem(RowsetDef rsd)
        {
            return true;
        }

        /// <summary>Whether the current line of a rowset is compared.</summary>
        protected virtual bool DoWeCompareThisItem(Rowset rs)
        {
            return true;
        }

        /// <summary>Key fields are matched, not compared; fields outside the database are left out.</summary>
        protected virtual bool MustCompareField(FieldDef fld)
        {
            return !fld.IsPrimaryKey && fld.IsDatabaseLinked;
        }

        protected virtual bool IsFieldsDataEqual(Field fldSrc1, Field fldSrc2)
        {
            return string.Equals(fldSrc1.Value ?? string.Empty, fldSrc2.Value ?? string.Empty, StringComparison.Ordinal);
        }

        /// <summary>
        /// Compares the current lines of two matched rowsets: Modified when a compared field
        /// differs, Equivalent when IsFieldsDataEqual accepts values that are not the same text,
        /// else Same.
        /// </summary>
        protected virtual DiffTypeE CompareLinesData(Rowset rsSrc1, Rowset rsSrc2)
        {
            DiffTypeE eDiffType = DiffTypeE.DTE_Same;
            foreach (Field fld1 in rsSrc1.Fields)
            {
                Field fld2 = rsSrc2.Fields[fld1.FieldDef.Name];
                if (fld2 == null || !MustCompareField(fld1.FieldDef))
                    continue;
                if (!IsFieldsDataEqual(fld1, fld2))
                    return DiffTypeE.DTE_Modified;
                if ((fld1.Value ?? string.Empty) != (fld2.Value ?? string.Empty))
                    eDiffType = DiffTypeE.DTE_Equivalent;
            }
            return eDiffType;
        }

        /// <summary>
        /// Adds the current line of a rowset to the result, under the items of the key stack. A line
        /// found in both sources gets a DoublePrimaryKeyItem (the source 2 line is the active one of
        /// its definition).
        /// </summary>
        protected virtual DeltaNode AddGuiltyComponent(Rowset rsSrc, DiffTypeE eDiffType)
        {
            DeltaNode parent = m_nodeRoot;
            PrimaryKeyItem[] arrPath = m_stackPrimaryKeyItem.ToArray();
            for (int i = arrPath.Length - 1; i >= 0; i--)
                parent = parent.GetChild(arrPath[i], DiffTypeE.DTE_Same);

            RowsetTreeDefNode nodeSrc1 = FindSource1Node(rsSrc.Node);
            PrimaryKeyItem pki;
            if (eDiffType == DiffTypeE.DTE_Source1Only || eDiffType == DiffTypeE.DTE_Source2Only)
                pki = new PrimaryKeyItem(nodeSrc1.Name, rsSrc);
            else
                pki = new DoublePrimaryKeyItem(nodeSrc1.Name, rsSrc, FindSource2Node(nodeSrc1).RowsetDef.ActiveRowset);
            DeltaNode node = parent.GetChild(pki, eDiffType);
            node.DifferenceType = eDiffType;
            return node;
        }
        #endregion

        #region Comparison
        /// <summary>
        /// Compares the item the configuration lines of nodeSrc1 (and of its fathers) name in both
        /// sources. Gives 0 when it is missing from a source, else 1 with the number of
        /// differences found.
        /// </summary>
        public virtual int FindDelta(RowsetTreeDefNode nodeSrc1, out int iDiffCount)
        {
            iDiffCount = 0;
            m_bCancel = false;
            m_nodeStartRoot = nodeSrc1;
            m_nodeRoot = new DeltaNode(null, null, DiffTypeE.DTE_Same);
            m_stackPrimaryKeyItem.Clear();
            RestoreConfigLines();
            BuildSqlCommand();

            RowsetTreeDefNode nodeSrc2 = FindSource2Node(nodeSrc1);
            Rowset rs1 = m_rstSrc1.GetCurrentRowset(nodeSrc1);
            Rowset rs2 = m_rstSrc2.GetCurrentRowset(nodeSrc2);
            ProgressEventArgs e = new ProgressEventArgs();
            try
            {
                List<RowsetTreeDefNode> arrNodes = new List<RowsetTreeDefNode>();
                for (RowsetTreeDefNode node = nodeSrc1; node != null; node = node.Parent)
                    arrNodes.Insert(0, node);
                foreach (RowsetTreeDefNode node in arrNodes)
                {
                    TakeFatherKey(m_rstSrc1.GetCurrentRowset(node));
                    TakeFatherKey(m_rstSrc2.GetCurrentRowset(FindSource2Node(node)));
                }
                if (!FillCurrentLine(rs1, m_connSrc1, AddPrimaryKeyClauseToSelectCommand(nodeSrc1.SelectSqlCommand, rs1.RowsetDef))
                    | !FillCurrentLine(rs2, m_connSrc2, AddPrimaryKeyClauseToSelectCommand(nodeSrc2.SelectSqlCommand, rs2.RowsetDef)))
                    return 0;
                List<PrimaryKeyItem> arrPath = new List<PrimaryKeyItem>();
                for (RowsetTreeDefNode node = nodeSrc1.Parent; node != null; node = node.Parent)
                    arrPath.Insert(0, new DoublePrimaryKeyItem(node.Name, m_rstSrc1.GetCurrentRowset(node), m_rstSrc2.GetCurrentRowset(FindSource2Node(node))));
                foreach (PrimaryKeyItem pki in arrPath)
                    m_stackPrimaryKeyItem.Push(pki);
                CompareMatchedLines(rs1, rs2, e, ref iDiffCount);
                m_stackPrimaryKeyItem.Clear();
            }
            finally
            {
                RestoreConfigLines();
            }
            e.RowsetDef = null;
            e.Rowset = null;
            OnProgress(e);
            return 1;
        }

        /// <summary>Gives a configuration line the key values of its father line, and makes it the active one.</summary>
        private static void TakeFatherKey(Rowset rs)
        {
            rs.Select();
            if (rs.FatherRowset != null)
                foreach (FieldDef fd in rs.Node.LinkFields())
                    rs.Fields[fd.Name].SetValue(rs.CurrentLine, false, SetFieldOpt.NoEvent, rs.FatherRowset.Fields[fd.Name].Value);
        }

        private void OnProgress(ProgressEventArgs e)
        {
            if (ProgressEvent != null)
                ProgressEvent(this, e);
            m_bCancel |= e.Cancel;
        }

        /// <summary>Compares the current lines of two rowsets found under the same key, then their children.</summary>
        private void CompareMatchedLines(Rowset rs1, Rowset rs2, ProgressEventArgs e, ref int iDiffCount)
        {
            DiffTypeE eDiffType = CompareLinesData(rs1, rs2);
            if (eDiffType != DiffTypeE.DTE_Same)
            {
                AddGuiltyComponent(rs1, eDiffType);
                if (eDiffType != DiffTypeE.DTE_Equivalent)
                    iDiffCount++;
            }
            m_stackPrimaryKeyItem.Push(new DoublePrimaryKeyItem(FindSource1Node(rs1.Node).Name, rs1, rs2));
            CompareChildNode(rs1, rs2, e, ref iDiffCount);
            m_stackPrimaryKeyItem.Pop();
        }

        /// <summary>Reads and compares, for each child node, the child rowsets of the two fathers' current lines.</summary>
        protected virtual void CompareChildNode(Rowset rsFather1, Rowset rsFather2, ProgressEventArgs e, ref int iDiffCount)
        {
            int iLine1 = rsFather1.CurrentLine, iLine2 = rsFather2.CurrentLine;
            foreach (RowsetTreeDefNode nodeChild1 in rsFather1.Node.Nodes)
            {
                if (m_bCancel)
                    return;
                if (!DoWeCompareThisKindOfItem(nodeChild1.RowsetDef))
                    continue;
                RowsetTreeDefNode nodeChild2 = FindSource2Node(nodeChild1);
                rsFather1.SelectLine(iLine1, false, false);
                rsFather2.SelectLine(iLine2, false, false);
                Rowset rs1 = rsFather1.ChildRowsets[nodeChild1.Name];
                Rowset rs2 = rsFather2.ChildRowsets[nodeChild2.Name];
                Read(rs1, m_connSrc1);
                Read(rs2, m_connSrc2);
                CompareRowsets(rs1, rs2, e, ref iDiffCount);
            }
            rsFather1.SelectLine(iLine1, false, false);
            rsFather2.SelectLine(iLine2, false, false);
        }

        /// <summary>Matches the lines of two rowsets by own key, in key order, and compares them.</summary>
        private void CompareRowsets(Rowset rs1, Rowset rs2, ProgressEventArgs e, ref int iDiffCount)
        {
            List<FieldDef> keys = OwnKeyFields(rs1.Node);
            SortedDictionary<string[], int[]> lines = new SortedDictionary<string[], int[]>(new KeyComparer());
            for (int iSrc = 0; iSrc < 2; iSrc++)
            {
                Rowset rs = iSrc == 0 ? rs1 : rs2;
                for (int iLine = 0; iLine < rs.LineCount; iLine++)
                {
                    string[] arrKey = new string[keys.Count];
                    for (int i = 0; i < keys.Count; i++)
                        arrKey[i] = rs.Fields[keys[i].Name].GetValue(iLine) ?? string.Empty;
                    int[] arrLines;
                    if (!lines.TryGetValue(arrKey, out arrLines))
                        lines.Add(arrKey, arrLines = new int[] { -1, -1 });
                    arrLines[iSrc] = iLine;
                }
            }

            foreach (int[] arrLines in lines.Values)
            {
                if (m_bCancel)
                    return;
                if (arrLines[0] >= 0)
                    rs1.SelectLine(arrLines[0], false, false);
                if (arrLines[1] >= 0)
                    rs2.SelectLine(arrLines[1], false, false);
                Rowset rsShown = arrLines[0] >= 0 ? rs1 : rs2;
                if (!DoWeCompareThisItem(rsShown))
                    continue;
                e.RowsetDef = rsShown.RowsetDef;
                e.Rowset = rsShown;
                e.ActualCount++;
                OnProgress(e);
                if (arrLines[0] >= 0 && arrLines[1] >= 0)
                    CompareMatchedLines(rs1, rs2, e, ref iDiffCount);
                else
                {
                    AddGuiltyComponent(rsShown, arrLines[0] >= 0 ? DiffTypeE.DTE_Source1Only : DiffTypeE.DTE_Source2Only);
                    iDiffCount++;
                }
            }
        }

        /// <summary>Key order: numbers by value, text ignoring case.</summary>
        private class KeyComparer : IComparer<string[]>
        {
            public int Compare(string[] x, string[] y)
            {
                for (int i = 0; i < x.Length; i++)
                {
                    long l1, l2;
                    int iCmp = long.TryParse(x[i], out l1) && long.TryParse(y[i], out l2) ? l1.CompareTo(l2)
                        : string.Compare(x[i], y[i], StringComparison.OrdinalIgnoreCase);
                    if (iCmp != 0)
                        return iCmp;
                }
                return 0;
            }
        }

        /// <summary>Reads a rowset of a tree through one source's connection.</summary>
        private void Read(Rowset rs, Connection conn)
        {
            Connection connData = m_app.DataConnection;
            m_app.DataConnection = conn;
            try
            {
                rs.ReadFromDb();
            }
            finally
            {
                m_app.DataConnection = connData;
            }
        }

        /// <summary>
        /// Puts the first row a select returns in the rowset's current line, which stays the same
        /// line: its fields are emptied first, so a missing row leaves only the key it was
        /// looked for by. The host variables name the current lines of the active rowsets.
        /// False when no row was found.
        /// </summary>
        private bool FillCurrentLine(Rowset rs, Connection conn, string strSql)
        {
            rs.Select();
            int iLine = rs.CurrentLine;
            SqlCursor cursor;
            bool bFound = false;
            if (conn.Execute(strSql, out cursor) != 0)
                throw new ApplicationException(conn.ErrorMessage);
            using (cursor)
            {
                if (cursor.Fetch() == 0)
                {
                    bFound = true;
                    foreach (Field fld in rs.Fields)
                        fld.SetValue(iLine, false, SetFieldOpt.NoEvent, null);
                    for (int i = 0; i < cursor.ColumnCount; i++)
                    {
                        Field fld = rs.Fields[cursor.GetColumnName(i)];
                        if (fld != null)
                            fld.SetValue(iLine, false, SetFieldOpt.NoEvent, cursor.GetColumnValue(i));
                    }
                }
                else
                    foreach (Field fld in rs.Fields)
                        if (!OwnKeyFields(rs.Node).Contains(fld.FieldDef))
                            fld.SetValue(iLine, false, SetFieldOpt.NoEvent, null);
            }
            return bFound;
        }

        /// <summary>
        /// Shows a result item: from the top of the tree down to the item, the configuration line
        /// of each node in both sources takes the line of the item's path (the source 2 key of a
        /// DoublePrimaryKeyItem for source 2), and becomes the active line of its definition.
        /// False when the item is missing from a source.
        /// </summary>
        public virtual bool ReadData(DeltaNode deltaNode)
        {
            List<PrimaryKeyItem> arrPath = new List<PrimaryKeyItem>();
            for (DeltaNode node = deltaNode; node != null && node.PrimaryKeyItem != null; node = node.Parent)
                arrPath.Insert(0, node.PrimaryKeyItem);

            RestoreConfigLines();
            bool bFound1 = true, bFound2 = true;
            foreach (PrimaryKeyItem pki in arrPath)
            {
                RowsetTreeDefNode nodeSrc1 = m_rstdSrc1.FindNode(pki.m_strRowsetDefName);
                RowsetTreeDefNode nodeSrc2 = FindSource2Node(nodeSrc1);
                DoublePrimaryKeyItem dpki = pki as DoublePrimaryKeyItem;
                bFound1 &= ReadLine(m_rstSrc1.GetCurrentRowset(nodeSrc1), m_connSrc1, nodeSrc1, pki);
                bFound2 &= ReadLine(m_rstSrc2.GetCurrentRowset(nodeSrc2), m_connSrc2, nodeSrc2, dpki != null ? dpki.SecondPrimaryKeyItem : pki);
            }
            return bFound1 && bFound2;
        }

        private bool ReadLine(Rowset rs, Connection conn, RowsetTreeDefNode node, PrimaryKeyItem pki)
        {
            List<FieldDef> keys = OwnKeyFields(node);
            rs.Select();
            for (int i = 0; i < keys.Count && i < pki.Count; i++)
                rs.Fields[keys[i].Name].SetValue(rs.CurrentLine, false, SetFieldOpt.NoEvent, pki[i]);
            return FillCurrentLine(rs, conn, AddPrimaryKeyClauseToSelectCommand(node.SelectSqlCommand, rs.RowsetDef));
        }
        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing && m_rstSrc1 != null)
            {
                m_rstSrc1.Dispose();
                m_rstSrc2.Dispose();
                foreach (RowsetTreeDefNode node in m_mapSrc2.Values)
                    node.RowsetDef.Dispose();
                m_rstdSrc2.Dispose();
                m_rstSrc1 = m_rstSrc2 = null;
            }
        }
    }
}
