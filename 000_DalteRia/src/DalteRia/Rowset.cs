using System;
using System.Collections.Generic;
using System.Globalization;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// Lines of one rowset definition with a line cursor. In a rowset tree each line holds one
    /// child rowset per child node. Deleted lines stay (state Deleted) until the next UpdateToDb;
    /// a new line that is deleted goes at once.
    /// </summary>
    public class Rowset : DalteRiaObject
    {
        private readonly Application m_app;
        private readonly RowsetDef m_def;
        internal RowsetTree m_tree;
        internal RowsetTreeDefNode m_node;
        internal Rowset m_father;
        internal RowsetLine m_fatherLine;
        internal readonly List<RowsetLine> m_lines = new List<RowsetLine>();
        /// <summary>True once the rowset was read from the database (a child rowset is made empty).</summary>
        internal bool m_bRead;
        private int m_cur = -1;
        private readonly Fields m_fields = new Fields();
        private readonly Stack<long> m_savedPos = new Stack<long>();
        private readonly RowsetType m_type;
        private bool m_bDisposed;

        public Rowset(IntPtr pobj) : base(pobj)
        {
            m_app = m_init.App;
            m_def = (RowsetDef)m_init.Data;
            RowsetInit init = m_init.Extra as RowsetInit;
            if (init != null)
            {
                m_tree = init.Tree;
                m_node = init.Node;
                m_father = init.Father;
                m_fatherLine = init.FatherLine;
                m_type = init.Type;
            }
            foreach (FieldDef fd in m_def.FieldDefs)
                m_fields.Add(fd.CreateField(this));
            m_def.AddRowset(this);
        }

        #region Properties
        public Application Application { get { return m_app; } }
        public RowsetDef RowsetDef { get { return m_def; } }
        public Fields Fields { get { return m_fields; } }
        public RowsetTree RowsetTree { get { return m_tree; } }
        public RowsetTreeDefNode Node { get { return m_node; } }
        public RowsetTreeDefNode RowsetTreeDefNode { get { return m_node; } }
        public Rowset FatherRowset { get { return m_father; } }
        public RowsetType Type { get { return m_type; } }
        public bool IsDetached { get { return m_bDisposed; } }
        public bool IsActive { get { return ReferenceEquals(m_def.ActiveRowset, this); } }
        public int LineCount { get { return m_lines.Count; } }
        public int CurrentLine { get { return m_cur; } }

        public int UndelLineCount
        {
            get { return m_lines.FindAll(l => l.State != LineState.LineStateDeleted).Count; }
        }

        public int DeletedLineCount
        {
            get { return m_lines.Count - UndelLineCount; }
        }

        public int CurrentUndelLine
        {
            get { return UndelLineFromLine(m_cur); }
        }

        /// <summary>State of the current line; setting it changes only the state.</summary>
        public LineState LineState
        {
            get { return ThisLineState(m_cur); }
            set { if (ValidLine(m_cur)) m_lines[m_cur].State = value; }
        }

        /// <summary>Child rowsets of the current line, one per child node of this rowset's node.</summary>
        public ChildRowsets ChildRowsets
        {
            get
            {
                ChildRowsets list = new ChildRowsets();
                if (m_node != null)
                    foreach (RowsetTreeDefNode child in m_node.Nodes)
                        list.Add(GetChildRowset(child));
                return list;
            }
        }

        /// <summary>Events are raised for rowsets that belong to the application's definitions.</summary>
        internal bool RaisesEvents { get { return m_app != null; } }
        #endregion

        #region Raw line access (used by fields and the engine)
        internal bool ValidLine(int iLine)
        {
            return iLine >= 0 && iLine < m_lines.Count;
        }

        internal string GetRaw(int iLine, int iField)
        {
            return ValidLine(iLine) ? m_lines[iLine].Values[iField] : null;
        }

        internal void SetRaw(int iLine, int iField, string strValue, bool bMarkModified)
        {
            RowsetLine line = m_lines[iLine];
            if (line.Values[iField] == strValue)
                return;
            line.Values[iField] = strValue;
            if (bMarkModified && line.State == LineState.LineStateNormal)
                line.State = LineState.LS_Modified;
        }

        internal bool IsFieldChanged(int iLine, int iField)
        {
            return ValidLine(iLine) && m_lines[iLine].Values[iField] != m_lines[iLine].Orig[iField];
        }

        internal RowsetLine CurrentLineData
        {
            get { return ValidLine(m_cur) ? m_lines[m_cur] : null; }
        }

        /// <summary>Child rowset of the current line for a child node (an empty one without line).</summary>
        internal Rowset GetChildRowset(RowsetTreeDefNode child)
        {
            RowsetLine line = CurrentLineData;
            return line == null ? m_tree.GetOrphanRowset(child, this) : GetChildRowset(line, child);
        }

        internal Rowset GetChildRowset(RowsetLine line, RowsetTreeDefNode child)
        {
            if (line.Children == null)
                line.Children = new Dictionary<RowsetTreeDefNode, Rowset>();
            Rowset rs;
            if (!line.Children.TryGetValue(child, out rs))
            {
                rs = m_tree.CreateRowset(child, this, line);
                line.Children[child] = rs;
            }
            return rs;
        }

        internal IEnumerable<Rowset> ChildrenOf(RowsetLine line)
        {
            return line.Children == null ? (IEnumerable<Rowset>)new Rowset[0] : line.Children.Values;
        }

        /// <summary>Adds a line read from the database (state Unchanged) and selects it.</summary>
        internal RowsetLine AddReadLine(string[] values)
        {
            RowsetLine line = new RowsetLine(m_fields.Count);
            values.CopyTo(line.Values, 0);
            values.CopyTo(line.Orig, 0);
            line.State = LineState.LineStateNormal;
            m_lines.Add(line);
            m_cur = m_lines.Count - 1;
            return line;
        }

        internal void RemoveLineAt(int iLine)
        {
            m_lines.RemoveAt(iLine);
            if (m_cur >= m_lines.Count)
                m_cur = m_lines.Count - 1;
        }

        /// <summary>After a successful write: deleted lines go, the others become Unchanged.</summary>
        internal void AcceptChanges()
        {
            m_lines.RemoveAll(l => l.State == LineState.LineStateDeleted);
            foreach (RowsetLine line in m_lines)
            {
                line.State = LineState.LineStateNormal;
                line.Values.CopyTo(line.Orig, 0);
                foreach (Rowset child in ChildrenOf(line))
                    child.AcceptChanges();
            }
            if (m_cur >= m_lines.Count)
                m_cur = m_lines.Count - 1;
        }
        #endregion

        #region Cursor
        public virtual int SelectLine(int iLinePos)
        {
            return SelectLine(iLinePos, true, true);
        }

        /// <summary>Makes the line current and this rowset the active rowset of its definition. 0 when done.</summary>
        public virtual int SelectLine(int iLinePos, bool bSelectChild, bool bDisplayLine)
        {
            if (iLinePos < -1 || iLinePos >= m_lines.Count)
                return (int)ErrorCode.errGeneralException;
            m_cur = iLinePos;
            m_def.ActiveRowset = this;
            if (bSelectChild && m_node != null && ValidLine(m_cur))
                foreach (RowsetTreeDefNode child in m_node.Nodes)
                {
                    Rowset rs = GetChildRowset(child);
                    rs.SelectLine(rs.LineCount > 0 ? Math.Max(0, Math.Min(rs.m_cur, rs.LineCount - 1)) : -1, true, bDisplayLine);
                }
            if (bDisplayLine && m_app.LineDisplayed != null)
                m_app.LineDisplayed(this);
            return 0;
        }

        public int SelectUndelLine(int iUndelLine)
        {
            return SelectUndelLine(iUndelLine, true, true);
        }

        public int SelectUndelLine(int iUndelLine, bool bSelectChild, bool bDisplayLine)
        {
            int iLine = LineFromUndelLine(iUndelLine);
            return iLine < 0 ? (int)ErrorCode.errGeneralException : SelectLine(iLine, bSelectChild, bDisplayLine);
        }

        public virtual int NextLine()
        {
            return m_cur + 1 < m_lines.Count ? SelectLine(m_cur + 1) : (int)ErrorCode.errGeneralException;
        }

        public virtual int PreviousLine()
        {
            return m_cur > 0 ? SelectLine(m_cur - 1) : (int)ErrorCode.errGeneralException;
        }

        /// <summary>Makes this rowset the active rowset of its definition.</summary>
        public int Select()
        {
            return Select(false, false);
        }

        public int Select(bool bSelectChild)
        {
            return Select(bSelectChild, false);
        }

        public int Select(bool bSelectChild, bool bDisplay)
        {
            m_def.ActiveRowset = this;
            return ValidLine(m_cur) ? SelectLine(m_cur, bSelectChild, bDisplay) : 0;
        }

        public LineState ThisLineState(int iLine)
        {
            return ValidLine(iLine) ? m_lines[iLine].State : LineState.LineStateNormal;
        }

        public int LineFromUndelLine(int iUndelLine)
        {
            for (int i = 0, n = 0; i < m_lines.Count; i++)
                if (m_lines[i].State != LineState.LineStateDeleted && n++ == iUndelLine)
                    return i;
            return -1;
        }

        public int UndelLineFromLine(int iLine)
        {
            if (!ValidLine(iLine) || m_lines[iLine].State == LineState.LineStateDeleted)
                return -1;
            int n = 0;
            for (int i = 0; i < iLine; i++)
                if (m_lines[i].State != LineState.LineStateDeleted)
                    n++;
            return n;
        }

        public IntPtr LineBookmark(int iLine)
        {
            return ValidLine(iLine) ? new IntPtr(m_lines[iLine].Bookmark) : IntPtr.Zero;
        }

        public int LineFromBookmark(IntPtr bookmark)
        {
            long id = bookmark.ToInt64();
            return m_lines.FindIndex(l => l.Bookmark == id);
        }

        /// <summary>Pushes the current line; RestoreLinePos selects it again (by bookmark).</summary>
        public void SaveLinePos()
        {
            m_savedPos.Push(ValidLine(m_cur) ? m_lines[m_cur].Bookmark : -1);
        }

        public virtual int RestoreLinePos()
        {
            return RestoreLinePos(true);
        }

        public virtual int RestoreLinePos(bool bSelectChild)
        {
            if (m_savedPos.Count == 0)
                return (int)ErrorCode.errGeneralException;
            long id = m_savedPos.Pop();
            int iLine = m_lines.FindIndex(l => l.Bookmark == id);
            return SelectLine(iLine >= 0 ? iLine : Math.Min(m_cur, m_lines.Count - 1), bSelectChild, false);
        }

        public object GetLineData(int iLine)
        {
            return ValidLine(iLine) ? m_lines[iLine].Data : null;
        }

        public void SetLineData(int iLine, object data)
        {
            if (ValidLine(iLine))
                m_lines[iLine].Data = data;
        }
        #endregion

        #region Line changes
        public ErrorResult AddBlankLine()
        {
            return AddBlankLine(m_lines.Count);
        }

        public ErrorResult AddBlankLine(bool bSelect)
        {
            int iCur = m_cur;
            ErrorResult err = AddBlankLine(m_lines.Count);
            if (!bSelect && err == ErrorCode.errNoError)
                SelectLine(iCur, false, false);
            return err;
        }

        /// <summary>
        /// Inserts a new line at a position (state New) with the fields' default values and, in a
        /// tree, the key values of the father line. The new line becomes current.
        /// </summary>
        public ErrorResult AddBlankLine(int iPos)
        {
            if (iPos < 0 || iPos > m_lines.Count)
                iPos = m_lines.Count;
            RowsetLine line = new RowsetLine(m_fields.Count) { State = LineState.LineState_Insert };
            for (int i = 0; i < m_fields.Count; i++)
                line.Values[i] = m_fields[i].Normalize(m_app.ExpandDefault(m_fields[i].FieldDef.DefaultValue));
            TakeFatherKey(line);
            m_lines.Insert(iPos, line);
            SelectLine(iPos, true, false);
            return ErrorCode.errNoError;
        }

        /// <summary>In a tree, a line holds the key of its father's line.</summary>
        internal void TakeFatherKey(RowsetLine line)
        {
            // a node whose where replaces the link to its father (spicing replace="1") takes only the father's fields that where names
            SpicingDefinition sp = m_node != null && m_node.Spicing.ReplaceWhere ? m_node.Spicing : m_def.Spicing.ReplaceWhere ? m_def.Spicing : null;
            if (m_father != null && m_fatherLine != null)
                for (int i = 0; i < m_fields.Count; i++)
                {
                    int iFather = m_father.m_fields.IndexOf(m_fields[i].Name);
                    if (sp != null && sp.Where.IndexOf(":" + m_father.RowsetDef.Name + "." + m_fields[i].Name, StringComparison.OrdinalIgnoreCase) < 0)
                        continue;
                    if (iFather >= 0 && (m_fields[i].FieldDef.IsPrimaryKey || m_father.m_fields[iFather].FieldDef.IsPrimaryKey))
                        line.Values[i] = m_fatherLine.Values[iFather];
                }
        }

        /// <summary>Deletes the current line and, in a tree, the lines of its child rowsets.</summary>
        public ErrorResult DeleteLine()
        {
            RowsetLine line = CurrentLineData;
            if (line == null)
                return ErrorCode.errGeneralException;
            MarkDeleted(line);
            if (line.State == LineState.LineState_Insert)
                RemoveLineAt(m_cur);
            else
                line.State = LineState.LineStateDeleted;
            return ErrorCode.errNoError;
        }

        private void MarkDeleted(RowsetLine line)
        {
            foreach (Rowset child in ChildrenOf(line))
            {
                for (int i = child.m_lines.Count - 1; i >= 0; i--)
                {
                    child.MarkDeleted(child.m_lines[i]);
                    if (child.m_lines[i].State == LineState.LineState_Insert)
                        child.m_lines.RemoveAt(i);
                    else
                        child.m_lines[i].State = LineState.LineStateDeleted;
                }
            }
        }

        /// <summary>Takes the current line out of the rowset without any database effect.</summary>
        public ErrorResult RemoveLine()
        {
            if (!ValidLine(m_cur))
                return ErrorCode.errGeneralException;
            RemoveLineAt(m_cur);
            return ErrorCode.errNoError;
        }

        /// <summary>Removes every line.</summary>
        public ErrorResult Empty()
        {
            m_lines.Clear();
            m_cur = -1;
            return ErrorCode.errNoError;
        }

        /// <summary>Gives the current line back its database values.</summary>
        public ErrorResult ResetLine()
        {
            RowsetLine line = CurrentLineData;
            if (line == null)
                return ErrorCode.errGeneralException;
            if (line.State == LineState.LineState_Insert)
                return RemoveLine();
            line.Orig.CopyTo(line.Values, 0);
            line.State = LineState.LineStateNormal;
            return ErrorCode.errNoError;
        }

        /// <summary>The lines stand as they are now, unchanged (a list loaded or a flag derived is no change to save).</summary>
        public ErrorResult ResetAllLines()
        {
            AcceptChanges();
            return ErrorCode.errNoError;
        }

        /// <summary>True when a line (or a line of a child rowset) is new, modified or deleted.</summary>
        public bool IsModified()
        {
            foreach (RowsetLine line in m_lines)
            {
                if (line.State != LineState.LineStateNormal)
                    return true;
                foreach (Rowset child in ChildrenOf(line))
                    if (child.IsModified())
                        return true;
            }
            return false;
        }

        public virtual int DuplicateLine()
        {
            return DuplicateLine(this, true);
        }

        /// <summary>Appends a copy of the source rowset's current line as a new line and selects it.</summary>
        public int DuplicateLine(Rowset rsSource, bool bSelect)
        {
            RowsetLine src = rsSource.CurrentLineData;
            if (src == null)
                return (int)ErrorCode.errGeneralException;
            int iCur = m_cur;
            AddBlankLine();
            CopyValues(rsSource, src, CurrentLineData, CopyFieldOpt.sdCopyAll);
            if (!bSelect)
                SelectLine(iCur, false, false);
            return 0;
        }

        private void CopyValues(Rowset rsSrc, RowsetLine src, RowsetLine dst, CopyFieldOpt eOpt)
        {
            for (int i = 0; i < m_fields.Count; i++)
            {
                FieldDef fd = m_fields[i].FieldDef;
                int iSrc = rsSrc.m_fields.IndexOf(fd.Name);
                if (iSrc < 0)
                    continue;
                if (eOpt == CopyFieldOpt.PrimaryKeyOnly && !fd.IsPrimaryKey)
                    continue;
                if (eOpt == CopyFieldOpt.NoAutoIncrFields && fd.IsAutoIncrement)
                    continue;
                if (eOpt == CopyFieldOpt.sdOverwriteBlank && !string.IsNullOrEmpty(dst.Values[i]))
                    continue;
                if (eOpt == CopyFieldOpt.sdOverwriteNoBlank && string.IsNullOrEmpty(src.Values[iSrc]))
                    continue;
                dst.Values[i] = src.Values[iSrc];
            }
            if (dst.State == LineState.LineStateNormal)
                dst.State = LineState.LS_Modified;
        }

        /// <summary>Copies the source's current line into this rowset's current line, field by field name.</summary>
        public ErrorResult CopyLineFrom(Rowset rsSource, CopyFieldOpt eOpt, bool bSelectChild)
        {
            return CopyLineFrom(rsSource, eOpt, false, bSelectChild);
        }

        /// <summary>Copies the source's current line; with bAddLine a new line receives it.</summary>
        public ErrorResult CopyLineFrom(Rowset rsSource, CopyFieldOpt eOpt, bool bAddLine, bool bSelectChild)
        {
            RowsetLine src = rsSource.CurrentLineData;
            if (src == null)
                return ErrorCode.errGeneralException;
            if (bAddLine || CurrentLineData == null)
                AddBlankLine();
            CopyValues(rsSource, src, CurrentLineData, eOpt);
            TakeFatherKey(CurrentLineData);
            return ErrorCode.errNoError;
        }

        /// <summary>Replaces this rowset's lines by copies of the source's undeleted lines (all New).</summary>
        public ErrorResult CopyFrom(Rowset rsSource, bool bAutoLineSelect)
        {
            return CopyFrom(rsSource, bAutoLineSelect, false);
        }

        public ErrorResult CopyFrom(Rowset rsSource, bool bAutoLineSelect, bool bKeepState)
        {
            Empty();
            for (int i = 0; i < rsSource.m_lines.Count; i++)
            {
                RowsetLine src = rsSource.m_lines[i];
                if (src.State == LineState.LineStateDeleted)
                    continue;
                // the line is selected once filled, below, so no selection sees it empty
                RowsetLine dst = new RowsetLine(m_fields.Count);
                m_lines.Add(dst);
                CopyValues(rsSource, src, dst, CopyFieldOpt.sdCopyAll);
                dst.State = bKeepState ? src.State : LineState.LineState_Insert;
            }
            // without bAutoLineSelect no line is selected, as after Empty
            if (bAutoLineSelect && m_lines.Count > 0)
                SelectLine(0, false, false);
            return ErrorCode.errNoError;
        }

        /// <summary>
        /// By the key values: MRG_ADD adds the source's lines this rowset does not hold yet, MRG_ADD_KEEP
        /// keeps only the lines the source holds too, DELETE removes those, MATCHONLY changes no line.
        /// </summary>
        public ErrorResult MergeFrom(MergeType eType, Rowset rsSource, bool bSelect, object[] arrKeyFields)
        {
            List<string> keys = new List<string>();
            if (arrKeyFields != null)
                foreach (object o in arrKeyFields)
                    keys.Add(o is FieldDef ? ((FieldDef)o).Name : Convert.ToString(o));
            keys.RemoveAll(k => m_fields.IndexOf(k) < 0 || rsSource.m_fields.IndexOf(k) < 0);
            if (keys.Count == 0)
                foreach (Field f in m_fields)
                    if (f.FieldDef.IsPrimaryKey && rsSource.m_fields.IndexOf(f.Name) >= 0)
                        keys.Add(f.Name);
            int iCur = m_cur;
            Func<RowsetLine, RowsetLine, bool> bSameKey = (l, src) => keys.TrueForAll(k =>
                l.Values[m_fields.IndexOf(k)] == src.Values[rsSource.m_fields.IndexOf(k)]);
            if (eType == MergeType.MRG_ADD_KEEP || eType == MergeType.DELETE)
                m_lines.RemoveAll(l => (eType == MergeType.DELETE) == rsSource.m_lines.Exists(src => src.State != LineState.LineStateDeleted
                    && bSameKey(l, src)));
            else if (eType == MergeType.MRG_ADD)
                foreach (RowsetLine src in rsSource.m_lines)
                {
                    if (src.State != LineState.LineStateDeleted && !m_lines.Exists(l => bSameKey(l, src)))
                    {
                        AddBlankLine();
                        CopyValues(rsSource, src, CurrentLineData, CopyFieldOpt.sdCopyAll);
                    }
                }
            if (!bSelect)
                SelectLine(Math.Min(iCur, m_lines.Count - 1), false, false);
            return ErrorCode.errNoError;
        }
        #endregion

        #region Searching and sorting
        public virtual string GetFieldValue(FieldDef fieldDef, int iLine, bool bExtValue)
        {
            int i = m_fields.IndexOf(fieldDef.Name);
            return i < 0 ? null : m_fields[i].GetValue(iLine, bExtValue);
        }

        /// <summary>Index of the first line whose first primary-key field (or first field) has the value, -1 if none.</summary>
        public int FindValue(string strValue)
        {
            Field f = m_fields.FirstKey;
            return f == null ? -1 : m_lines.FindIndex(l => l.Values[f.FieldDef.m_index] == strValue);
        }

        /// <summary>
        /// Looks for a line matching pairs of (field name or FieldDef, value), or the key fields in
        /// order when the array holds values only; selects it and returns 0, else -1.
        /// </summary>
        public virtual int FindValue(bool bExtValue, params object[] arrValues)
        {
            int iLine = FindLine(bExtValue, arrValues, false);
            if (iLine < 0)
                return -1;
            SelectLine(iLine);
            return 0;
        }

        /// <summary>Looks for a line whose field equals the value (fmATEQUAL); selects it and returns 0, else -1.</summary>
        public int FindValue(bool bExtValue, FieldDef fd, string strValue, SearchMethod eMethod)
        {
            return FindValue(bExtValue, new object[] { fd, strValue });
        }

        /// <summary>As FindValue, from a line on, the values compared with or without case.</summary>
        public int FindValue(int iStartLine, bool bExtValue, bool caseSense, params object[] arrValues)
        {
            return FindValue(iStartLine, bExtValue, caseSense, false, arrValues);
        }

        /// <summary>As FindValue, from a line on, the values compared with or without case, deleted lines passed over when bUndelOnly.</summary>
        public int FindValue(int iStartLine, bool bExtValue, bool caseSense, bool bUndelOnly, params object[] arrValues)
        {
            int iLine = FindLine(bExtValue, arrValues, bUndelOnly, iStartLine, caseSense);
            if (iLine < 0)
                return -1;
            SelectLine(iLine);
            return 0;
        }

        public int FindValueInUndelLine(bool bExtValue, params object[] arrValues)
        {
            int iLine = FindLine(bExtValue, arrValues, true);
            if (iLine < 0)
                return -1;
            SelectLine(iLine);
            return 0;
        }

        private int FindLine(bool bExtValue, object[] arrValues, bool bUndelOnly, int iStartLine = 0, bool bCaseSense = true)
        {
            List<KeyValuePair<Field, string>> crit = new List<KeyValuePair<Field, string>>();
            bool bPairs = arrValues.Length % 2 == 0 && arrValues.Length > 0;
            for (int i = 0; bPairs && i < arrValues.Length; i += 2)
            {
                string strName = arrValues[i] is FieldDef ? ((FieldDef)arrValues[i]).Name : arrValues[i] as string;
                int iField = strName == null ? -1 : m_fields.IndexOf(strName);
                if (iField < 0)
                    bPairs = false;
                else
                    crit.Add(new KeyValuePair<Field, string>(m_fields[iField], Convert.ToString(arrValues[i + 1], CultureInfo.InvariantCulture)));
            }
            if (!bPairs)
            {
                crit.Clear();
                int k = 0;
                foreach (Field f in m_fields)
                    if (f.FieldDef.IsPrimaryKey && k < arrValues.Length)
                        crit.Add(new KeyValuePair<Field, string>(f, Convert.ToString(arrValues[k++], CultureInfo.InvariantCulture)));
            }
            StringComparison eCompare = bCaseSense ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int i = Math.Max(0, iStartLine); i < m_lines.Count; i++)
            {
                if (bUndelOnly && m_lines[i].State == LineState.LineStateDeleted)
                    continue;
                int iLine = i;
                if (crit.TrueForAll(c => string.Equals(c.Key.GetValue(iLine, bExtValue) ?? "", c.Value ?? "", eCompare)))
                    return i;
            }
            return -1;
        }

        /// <summary>Selects the line whose primary key equals the values; 0 when found.</summary>
        public DalteRiaErr FindUsingPrimaryKey(int iStartLine, bool bExtValue, bool bSelectChild, bool bDisplay, params string[] arrKey)
        {
            for (int i = Math.Max(0, iStartLine); i < m_lines.Count; i++)
            {
                int k = 0;
                bool bMatch = true;
                foreach (Field f in m_fields)
                    if (f.FieldDef.IsPrimaryKey && k < arrKey.Length)
                        bMatch &= (f.GetValue(i, bExtValue) ?? "") == (arrKey[k++] ?? "");
                if (bMatch)
                {
                    SelectLine(i, bSelectChild, bDisplay);
                    return DalteRiaErr.Ok;
                }
            }
            return DalteRiaErr.NotFound;
        }

        /// <summary>Sorts the lines iFirstLine to iLastLine; its callers give every line, 0 to LineCount - 1.</summary>
        public ErrorResult Sort(int iFirstLine, int iLastLine, params object[] arrSpec)
        {
            return Sort(arrSpec);
        }

        /// <summary>Sorts the lines on (field name or FieldDef, Order) pairs; numbers and dates sort by value; an order other than Ascending sorts downwards.</summary>
        public ErrorResult Sort(params object[] arrSpec)
        {
            List<KeyValuePair<Field, bool>> keys = new List<KeyValuePair<Field, bool>>();
            for (int i = 0; i < arrSpec.Length; i++)
            {
                object o = arrSpec[i];
                string strName = o is FieldDef ? ((FieldDef)o).Name : o is Field ? ((Field)o).Name : o as string;
                int iField = o is int ? (int)o : (strName == null ? -1 : m_fields.IndexOf(strName));
                if (iField < 0 || iField >= m_fields.Count)
                    continue;
                bool bDesc = false;
                if (i + 1 < arrSpec.Length && arrSpec[i + 1] is Order)
                    bDesc = (Order)arrSpec[++i] != Order.Ascending;
                else if (i + 1 < arrSpec.Length && arrSpec[i + 1] is bool)
                    bDesc = !(bool)arrSpec[++i];
                keys.Add(new KeyValuePair<Field, bool>(m_fields[iField], bDesc));
            }
            if (keys.Count == 0)
                foreach (Field f in m_fields)
                    if (f.FieldDef.IsPrimaryKey)
                        keys.Add(new KeyValuePair<Field, bool>(f, false));
            RowsetLine cur = CurrentLineData;
            List<RowsetLine> sorted = new List<RowsetLine>(m_lines);
            sorted.Sort((a, b) =>
            {
                foreach (KeyValuePair<Field, bool> k in keys)
                {
                    int c = Compare(k.Key, a.Values[k.Key.FieldDef.m_index], b.Values[k.Key.FieldDef.m_index]);
                    if (c != 0)
                        return k.Value ? -c : c;
                }
                return a.Bookmark.CompareTo(b.Bookmark);
            });
            m_lines.Clear();
            m_lines.AddRange(sorted);
            m_cur = cur == null ? -1 : m_lines.IndexOf(cur);
            return ErrorCode.errNoError;
        }

        private static int Compare(Field f, string a, string b)
        {
            decimal da, db;
            if (!(f is FieldString) && decimal.TryParse(a, NumberStyles.Any, CultureInfo.InvariantCulture, out da)
                && decimal.TryParse(b, NumberStyles.Any, CultureInfo.InvariantCulture, out db))
                return da.CompareTo(db);
            return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region Validation
        public ErrorResult ValidActiveLine()
        {
            FieldDef fd;
            return ValidActiveLine(false, out fd);
        }

        public ErrorResult ValidActiveLine(bool bDisplayError)
        {
            FieldDef fd;
            return ValidActiveLine(bDisplayError, out fd);
        }

        /// <summary>
        /// Both validates as the other overloads. AllErrors checks a line of criteria (a filter, a
        /// search's arguments): the value of every field, an error for each invalid one, and an
        /// empty value asks for nothing, so it is no error.
        /// </summary>
        public ErrorResult ValidActiveLine(ValidateOption eOpt)
        {
            FieldDef fd;
            return ValidActiveLine(false, out fd, eOpt == ValidateOption.AllErrors);
        }

        /// <summary>
        /// Validates every field of the current line (required values, sizes, numbers); the first
        /// invalid field is returned, an error is added to Application.Errors and FldOnError raised.
        /// </summary>
        public ErrorResult ValidActiveLine(bool bDisplayError, out FieldDef fldDefInvalid)
        {
            return ValidActiveLine(bDisplayError, out fldDefInvalid, false);
        }

        private ErrorResult ValidActiveLine(bool bDisplayError, out FieldDef fldDefInvalid, bool bAllErrors)
        {
            ErrorResult errFirst = ErrorCode.errNoError;
            fldDefInvalid = null;
            if (CurrentLineData == null)
                return ErrorCode.errNoError;
            foreach (Field f in m_fields)
            {
                ErrorResult err = bAllErrors && f.IsNull() ? ErrorCode.errNoError : f.Validate();
                if (err != ErrorCode.errNoError)
                {
                    fldDefInvalid = fldDefInvalid ?? f.FieldDef;
                    if (m_app != null)
                    {
                        // the error's readers show a field error by its field or after its prompt, so the message holds no prompt
                        string strMsg = err == ErrorCode.ValueRequired ? "a value is required." : "the value is not valid.";
                        m_app.Errors.Add((int)err, ErrorLevel.EL_VALIDATION_ERROR, strMsg, f.FieldDef.Name, ObjType.OBJTYPE_FIELD_DEF, f.FieldDef);
                        // and told as a refused answer is, for the windows to show it by its field
                        m_app.OnFldOnError(new FieldGenEventArgs(f, FldEvent.WhenValidate, CurrentLine) { ErrorText = strMsg });
                        if (bDisplayError)
                            DalteRiaInternal.Dialogs.ShowError(f.FieldDef.Prompt + ": " + strMsg);
                    }
                    if (!bAllErrors)
                        return err;
                    errFirst = errFirst == ErrorCode.errNoError ? err : errFirst;
                }
            }
            return errFirst;
        }
        #endregion

        #region Database
        /// <summary>Reads the rowset: its tree node's select command, else the definition's own select.</summary>
        public virtual int ReadFromDb()
        {
            string strSql = m_node != null ? m_node.SelectSqlCommand : m_def.BuildSelect();
            return ReadFromDb(strSql);
        }

        /// <summary>Replaces the lines by the rows a select statement returns (host variables resolved first).</summary>
        public int ReadFromDb(string strSql)
        {
            return (int)DbIo.Read(this, strSql, false);
        }

        /// <summary>Reads the rows a select returns on the given connection (appended when bAppend); the error shown when bDisplayError.</summary>
        public int ReadFromDb(Connection cnx, string strSql, SqlOptimization eOpt, bool bAppend, bool bDisplayError = false)
        {
            int ret = (int)DbIo.Read(this, strSql, bAppend, null, cnx);
            if (ret != 0 && bDisplayError)
                DalteRiaInternal.Dialogs.ShowError(cnx.ErrorMessage);
            return ret;
        }

        /// <summary>Inserts the current line with the given insert statement.</summary>
        public int InsertToDb(string strSql, bool bDisplayError)
        {
            RowsetLine line = CurrentLineData;
            if (line == null)
                return (int)ErrorCode.errGeneralException;
            return (int)DbIo.ExecuteForLine(this, line, strSql, false);
        }
        #endregion

        /// <summary>The lines as XML: &lt;Rowset name="..."&gt;&lt;Line&gt;&lt;FIELD&gt;value&lt;/FIELD&gt;...&lt;/Line&gt;...; 0 when done.</summary>
        public int SaveXMLToBuf(bool bModifiedOnly, bool bStates, out string strXml)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            using (System.Xml.XmlWriter w = System.Xml.XmlWriter.Create(sb, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("Rowset");
                w.WriteAttributeString("name", m_def.Name);
                foreach (RowsetLine line in m_lines)
                {
                    if (line.State == LineState.LineStateDeleted || (bModifiedOnly && line.State == LineState.LineStateNormal))
                        continue;
                    w.WriteStartElement("Line");
                    if (bStates)
                        w.WriteAttributeString("state", line.State.ToString());
                    for (int i = 0; i < m_fields.Count; i++)
                        if (line.Values[i] != null)
                            w.WriteElementString(m_fields[i].Name, line.Values[i]);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            strXml = sb.ToString();
            return 0;
        }

        /// <summary>Replaces the lines by those of XML saved by SaveXMLToBuf (as new lines); 0 when done.</summary>
        public int LoadXMLFromBuf(string strXml)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            try
            {
                doc.LoadXml(strXml);
            }
            catch (System.Xml.XmlException)
            {
                return (int)ErrorCode.errGeneralException;
            }
            Empty();
            foreach (System.Xml.XmlElement xl in doc.DocumentElement.SelectNodes("Line"))
            {
                string[] values = new string[m_fields.Count];
                foreach (System.Xml.XmlElement xf in xl.ChildNodes)
                {
                    int i = m_fields.IndexOf(xf.Name);
                    if (i >= 0)
                        values[i] = xf.InnerText;
                }
                AddReadLine(values).State = LineState.LineState_Insert;
            }
            SelectLine(m_lines.Count > 0 ? 0 : -1, false, false);
            return 0;
        }

        /// <summary>Releases the rowset (as Dispose).</summary>
        public void Delete()
        {
            Dispose();
        }

        public void Delete(RowsetDelFlag eFlag)
        {
            Dispose();
        }

        /// <summary>The child rowset of a line for the child node of that rank.</summary>
        public Rowset GetChild(int iChild, int iLine, bool bCreate, bool bRead)
        {
            if (m_node == null || !ValidLine(iLine) || iChild < 0 || iChild >= m_node.Nodes.Count)
                return null;
            return GetChildRowset(m_lines[iLine], m_node.Nodes[iChild]);
        }

        /// <summary>Associates the window that shows the rowset.</summary>
        public void AssociateFormObj(IntPtr hwnd)
        {
            FormHandle = hwnd;
        }

        public IntPtr FormHandle { get; private set; }

        protected override void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                m_bDisposed = true;
                m_def.RemoveRowset(this);
            }
            base.Dispose(bDisposing);
        }
    }
}
