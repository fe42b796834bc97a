using System;
using System.Collections.Generic;
using DalteRia;

namespace DalteRiaInternal
{
    /// <summary>
    /// Resolves host variables. ":R.F" is the field F of the line the statement works on (or of
    /// its father lines) when R names that rowset or its node, else of the current line of the
    /// tree node R, else of the current line of the active rowset of definition R. ":NAME" is a
    /// value set on the command (or a key of ReadFromDbUsingPrimaryKey: KEY0, KEY1, ...), else a
    /// value the application bound (Application.BindValue).
    /// </summary>
    internal sealed class SqlContext
    {
        public Rowset Rowset;
        public RowsetLine Line;
        public bool Orig;
        public readonly Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string Resolve(Application app, string strName)
        {
            string strValue;
            if (Values.TryGetValue(strName, out strValue))
                return strValue;
            int iDot = strName.IndexOf('.');
            if (iDot < 0)
                return app == null ? null : app.BoundValue(strName);
            string strRowset = strName.Substring(0, iDot), strField = strName.Substring(iDot + 1);
            Rowset rs = Rowset;
            RowsetLine line = Line;
            bool bOrig = Orig;
            while (rs != null)
            {
                if (line != null && (Is(rs.RowsetDef.Name, strRowset) || (rs.Node != null && Is(rs.Node.Name, strRowset))))
                {
                    int i = rs.Fields.IndexOf(strField);
                    if (i >= 0)
                        return bOrig ? line.Orig[i] : line.Values[i];
                }
                line = rs.m_fatherLine;
                rs = rs.m_father;
                bOrig = false;
            }
            if (Rowset != null && Rowset.RowsetTree != null)
            {
                RowsetTreeDefNode node = Rowset.RowsetTree.RowsetTreeDef.FindNode(strRowset);
                Rowset rsNode = node == null ? null : Rowset.RowsetTree.GetCurrentRowset(node);
                if (rsNode != null && rsNode.Fields[strField] != null && rsNode.CurrentLine >= 0)
                    return rsNode.Fields[strField].Value;
            }
            RowsetDef def = app == null ? null : app.RowsetDefs[strRowset] ?? LastSelectedOnTable(app, strRowset);
            FieldDef fd = def == null ? null : def.FieldDefs[strField];
            return fd == null ? null : fd.Value;
        }

        /// <summary>A table name in place of a rowset name: the definition on that table selected last.</summary>
        private static RowsetDef LastSelectedOnTable(Application app, string strTable)
        {
            RowsetDef best = null;
            foreach (RowsetDef def in app.RowsetDefs)
                if (def.ActiveRowset != null && Is(def.TableName, strTable) && (best == null || def.m_lastSelection > best.m_lastSelection))
                    best = def;
            return best;
        }

        /// <summary>Sets the field a "SELECT ... INTO :R.F" target names (same lookup as Resolve).</summary>
        public void Assign(Application app, string strTarget, string strValue)
        {
            int iDot = strTarget.IndexOf('.');
            if (iDot < 0)
            {
                Values[strTarget] = strValue;
                return;
            }
            string strRowset = strTarget.Substring(0, iDot), strField = strTarget.Substring(iDot + 1);
            for (Rowset rs = Rowset; rs != null; rs = rs.m_father)
                if (Is(rs.RowsetDef.Name, strRowset) && rs.CurrentLine >= 0 && rs.Fields[strField] != null)
                {
                    rs.Fields[strField].Value = strValue;
                    return;
                }
            RowsetDef def = app == null ? null : app.RowsetDefs[strRowset];
            FieldDef fd = def == null ? null : def.FieldDefs[strField];
            if (fd != null)
                fd.Value = strValue;
        }

        private static bool Is(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
