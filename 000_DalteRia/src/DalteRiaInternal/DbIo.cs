/*
 * Moves data between the SQLite data connection and in-memory rowsets. Read translates portable
 * SQL and binds host variables from the rowset's current line, the key values and the node's where
 * values. It then fills lines and lets the application reject each one. ReadTree and ReadChildren
 * apply Read recursively down a tree definition. WriteTree writes in two passes: deletions from
 * the leaves up, then inserts and updates from the root down, raising the application's
 * before-line events. Changes are accepted in memory only when every statement succeeded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using DalteRia;

namespace DalteRiaInternal
{
    /// <summary>Reads rowsets and rowset trees from the data connection and writes their changes back.</summary>
    internal static class DbIo
    {
        /// <summary>
        /// Reads the rows of a select into a rowset. Host variables are bound before the lines are
        /// cleared, so a where clause may use values of the rowset's own current line. Columns go
        /// to the fields an INTO list names, else to the fields of the same name (or column).
        /// </summary>
        public static ErrorCode Read(Rowset rs, string strSql, bool bAppend, string[] arrKeys = null, Connection cnxRead = null)
        {
            Application app = rs.Application;
            Connection cnx = cnxRead ?? app.DataConnection;
            // Without SQL, the rowset is emptied (unless appending) and the call succeeds; without
            // a connection, it is also emptied but an exception code is returned.
            if (string.IsNullOrEmpty(strSql) || cnx == null)
            {
                if (!bAppend)
                    rs.Empty();
                return string.IsNullOrEmpty(strSql) ? ErrorCode.errNoError : ErrorCode.errGeneralException;
            }
            PortableSql sql = PortableSql.Translate(strSql);
            SqlContext ctx = new SqlContext { Rowset = rs, Line = rs.CurrentLineData };
            // Keys become host variables KEY0, KEY1 and so on, so a select uses :KEY0 for the
            // first key.
            if (arrKeys != null)
                for (int i = 0; i < arrKeys.Length; i++)
                    ctx.Values["KEY" + i] = arrKeys[i];
            // The node's where values are added after the keys, so a where value named KEY0
            // replaces the key of that name.
            if (rs.Node != null && rs.Node.m_whereValues != null)
                foreach (KeyValuePair<string, string> kv in rs.Node.m_whereValues)
                    ctx.Values[kv.Key] = kv.Value;
            try
            {
                using (SqliteCommand cmd = cnx.Prepare(sql, ctx))
                using (IDataReader rd = cmd.ExecuteReader())
                {
                    // Emptying waits until the statement is prepared and the reader is open, so a
                    // statement that throws leaves the previous lines in place.
                    if (!bAppend)
                        rs.Empty();
                    int[] map = MapColumns(rs, sql, rd);
                    int nFields = rs.Fields.Count;
                    while (rd.Read())
                    {
                        // Fields that no column maps to stay null in the new line.
                        string[] values = new string[nFields];
                        for (int i = 0; i < map.Length; i++)
                            if (map[i] >= 0)
                                values[map[i]] = Connection.ToText(rd.GetValue(i));
                        RowsetLine line = rs.AddReadLine(values);
                        RowsetEventArgs e = new RowsetLineEventArgs(rs, rs.CurrentLine);
                        app.OnDbBeforeReadLine(e);
                        // A line the before-read handler rejects is removed again and never
                        // reaches the after-read event.
                        if (e.EventState != EventState.sdStateOk)
                        {
                            rs.RemoveLineAt(rs.CurrentLine);
                            continue;
                        }
                        // Copying the values into Orig makes a freshly read line start unmodified,
                        // so later edits can be detected against it.
                        line.Values.CopyTo(line.Orig, 0);
                        line.State = LineState.LineStateNormal;
                        app.OnDbAfterReadLine(new RowsetLineEventArgs(rs, rs.CurrentLine));
                    }
                }
                // Records the outcome on the connection: null on success, the caught exception on
                // failure.
                cnx.SetResult(null);
            }
            catch (Exception ex)
            {
                cnx.SetResult(ex);
                return ErrorCode.errGeneralException;
            }
            // The first line becomes current, or no line when the select returned nothing.
            rs.SelectLine(rs.LineCount > 0 ? 0 : -1, false, false);
            rs.m_bRead = true;
            return ErrorCode.errNoError;
        }

        /// <summary>
        /// Builds a map from result column index to field index. A column covered by the INTO list
        /// maps to the part of its target after the dot ("R.F" gives F). Other columns map by field
        /// name, then by physical column name ignoring case. A value of -1 leaves the column
        /// unused.
        /// </summary>
        private static int[] MapColumns(Rowset rs, PortableSql sql, IDataReader rd)
        {
            int[] map = new int[rd.FieldCount];
            for (int i = 0; i < map.Length; i++)
            {
                string strName = i < sql.Into.Count ? sql.Into[i].Substring(sql.Into[i].IndexOf('.') + 1) : rd.GetName(i);
                map[i] = rs.Fields.IndexOf(strName);
                // The physical-name fallback only applies to columns beyond the INTO list, so an
                // INTO target that names no field stays unmapped.
                if (map[i] < 0 && i >= sql.Into.Count)
                    foreach (Field f in rs.Fields)
                        if (string.Equals(f.FieldDef.ColPhysName, strName, StringComparison.OrdinalIgnoreCase))
                        {
                            map[i] = f.FieldDef.m_index;
                            break;
                        }
            }
            return map;
        }

        /// <summary>Reads a tree: the root with its node's select, then every line's child rowsets.</summary>
        public static ErrorCode ReadTree(Rowset root, bool bAppend, string[] arrKeys = null)
        {
            // A failed root read stops here; children are read only after the whole root has been
            // read.
            ErrorCode err = Read(root, root.Node.SelectSqlCommand, bAppend, arrKeys);
            return err == ErrorCode.errNoError ? ReadChildren(root) : err;
        }

        private static ErrorCode ReadChildren(Rowset rs)
        {
            // The current line is saved for restoring at the end, and a snapshot of the lines is
            // walked.
            int iCur = rs.CurrentLine;
            foreach (RowsetLine line in rs.m_lines.ToArray())
                foreach (RowsetTreeDefNode node in rs.Node.Nodes)
                {
                    Rowset child = rs.GetChildRowset(line, node);
                    // Each child is emptied and read afresh, never appended, then recursed into.
                    // The first error ends the whole walk, and in that case the saved current line
                    // is not restored.
                    child.Empty();
                    ErrorCode err = Read(child, node.SelectSqlCommand, false);
                    if (err == ErrorCode.errNoError)
                        err = ReadChildren(child);
                    if (err != ErrorCode.errNoError)
                        return err;
                }
            rs.SelectLine(iCur, true, false);
            return ErrorCode.errNoError;
        }

        /// <summary>Runs a statement for one line; its host variables read that line (and its father lines).</summary>
        public static ErrorCode ExecuteForLine(Rowset rs, RowsetLine line, string strSql, bool bOrig)
        {
            Connection cnx = rs.Application.DataConnection;
            if (cnx == null)
                return ErrorCode.errGeneralException;
            // With bOrig, host variables read the line's original values; delete statements use
            // this to find the row as it was stored, while inserts and updates use the current
            // values.
            SqlContext ctx = new SqlContext { Rowset = rs, Line = line, Orig = bOrig };
            int iRet = cnx.ExecuteIn(ctx, strSql);
            // A return of 0 is success, geECREATOR is reported as a unique-key violation, and any
            // other code as a general exception.
            return iRet == 0 ? ErrorCode.errNoError : iRet == (int)ErrorCode.geECREATOR ? ErrorCode.errUniqueKeyConstraint : ErrorCode.errGeneralException;
        }

        /// <summary>
        /// Writes a tree's changes (all lines of the root, or one): deleted lines bottom-up, then
        /// new and modified lines top-down. A line whose key changed is deleted and inserted again.
        /// The states are reset only when everything succeeded; nothing is committed here.
        /// </summary>
        public static ErrorCode WriteTree(Rowset root, RowsetLine onlyLine)
        {
            // Either a copy of all root lines or just the single line is written; the child
            // rowsets under each written line are always written in full.
            List<RowsetLine> lines = onlyLine == null ? new List<RowsetLine>(root.m_lines) : new List<RowsetLine> { onlyLine };
            ErrorCode err = DeletePass(root, lines);
            if (err == ErrorCode.errNoError)
                err = SavePass(root, lines);
            if (err == ErrorCode.errNoError)
            {
                // After success, the whole root accepts its changes, or only the one line does,
                // together with its children.
                if (onlyLine == null)
                    root.AcceptChanges();
                else
                    AcceptLine(root, onlyLine);
            }
            return err;
        }

        private static void AcceptLine(Rowset rs, RowsetLine line)
        {
            // A deleted line is dropped from the rowset. Any other line becomes normal, its values
            // become its originals, and its child rowsets accept their changes.
            if (line.State == LineState.LineStateDeleted)
                rs.RemoveLineAt(rs.m_lines.IndexOf(line));
            else
            {
                line.State = LineState.LineStateNormal;
                line.Values.CopyTo(line.Orig, 0);
                foreach (Rowset child in rs.ChildrenOf(line))
                    child.AcceptChanges();
            }
        }

        private static ErrorCode DeletePass(Rowset rs, List<RowsetLine> lines)
        {
            foreach (RowsetLine line in lines)
            {
                // Children go first, so child rows are deleted before their father row; this
                // recursion runs under every line, unchanged ones included, because their children
                // may hold deleted lines.
                foreach (Rowset child in rs.ChildrenOf(line))
                {
                    ErrorCode err = DeletePass(child, child.m_lines);
                    if (err != ErrorCode.errNoError)
                        return err;
                }
                // A deleted line is only written when the node has a delete statement. If the
                // before-delete event cancels it, the pass ends with an error.
                if (line.State == LineState.LineStateDeleted && !string.IsNullOrEmpty(rs.Node.DeleteSqlCommand))
                {
                    ErrorCode err = RunLineEvent(rs, line, LineOperationType.Delete);
                    if (err == ErrorCode.errNoError)
                        err = ExecuteForLine(rs, line, rs.Node.DeleteSqlCommand, true);
                    if (err != ErrorCode.errNoError)
                        return err;
                }
            }
            return ErrorCode.errNoError;
        }

        private static ErrorCode SavePass(Rowset rs, List<RowsetLine> lines)
        {
            RowsetTreeDefNode node = rs.Node;
            foreach (RowsetLine line in lines)
            {
                if (line.State == LineState.LineStateDeleted)
                    continue;
                // a line kept under a father whose key changed follows it (a chaining item's program changed: its language lines)
                if (line.State != LineState.LineState_Insert && rs.m_fatherLine != null && KeyChanged(rs.m_father, rs.m_fatherLine))
                {
                    // The line takes its father's current key; an unchanged line whose own key
                    // changes as a result becomes modified so that it is rewritten below.
                    rs.TakeFatherKey(line);
                    if (line.State == LineState.LineStateNormal && KeyChanged(rs, line))
                        line.State = LineState.LS_Modified;
                }
                ErrorCode err = ErrorCode.errNoError;
                if (line.State == LineState.LineState_Insert && !string.IsNullOrEmpty(node.InsertSqlCommand))
                {
                    // a new line is written under its father's key as it is now (the father may have been renamed, or a key part set at the save)
                    rs.TakeFatherKey(line);
                    err = RunLineEvent(rs, line, LineOperationType.Insert);
                    if (err == ErrorCode.errNoError)
                        err = ExecuteForLine(rs, line, node.InsertSqlCommand, false);
                }
                else if (line.State == LineState.LS_Modified)
                {
                    err = RunLineEvent(rs, line, LineOperationType.Update);
                    // When a modified line's key changed and both statements exist, it is
                    // rewritten as a delete with the original values followed by an insert with
                    // the new ones. Otherwise the update statement runs, and with no update
                    // statement the line is not written.
                    if (err == ErrorCode.errNoError && KeyChanged(rs, line) && !string.IsNullOrEmpty(node.DeleteSqlCommand) && !string.IsNullOrEmpty(node.InsertSqlCommand))
                    {
                        err = ExecuteForLine(rs, line, node.DeleteSqlCommand, true);
                        if (err == ErrorCode.errNoError)
                            err = ExecuteForLine(rs, line, node.InsertSqlCommand, false);
                    }
                    else if (err == ErrorCode.errNoError && !string.IsNullOrEmpty(node.UpdateSqlCommand))
                        err = ExecuteForLine(rs, line, node.UpdateSqlCommand, false);
                }
                if (err != ErrorCode.errNoError)
                    return err;
                // Children are saved after their father, so a new father row exists before its
                // children are inserted.
                foreach (Rowset child in rs.ChildrenOf(line))
                {
                    err = SavePass(child, child.m_lines);
                    if (err != ErrorCode.errNoError)
                        return err;
                }
            }
            return ErrorCode.errNoError;
        }

        private static bool KeyChanged(Rowset rs, RowsetLine line)
        {
            // A key field whose current text differs from its original marks the change; a rowset
            // without key fields never reports one.
            foreach (FieldDef fd in rs.RowsetDef.KeyFields())
                if (line.Values[fd.m_index] != line.Orig[fd.m_index])
                    return true;
            return false;
        }

        /// <summary>Raises the application's before-insert/update/delete event for a line; it may cancel the write.</summary>
        private static ErrorCode RunLineEvent(Rowset rs, RowsetLine line, LineOperationType eOp)
        {
            // The line is made current while the event runs, then the previous current line is
            // restored, or no line when that index no longer exists. Any state other than
            // sdStateOk cancels the write.
            int iCur = rs.CurrentLine;
            int iLine = rs.m_lines.IndexOf(line);
            rs.SelectLine(iLine, false, false);
            RowsetEventArgs e = new RowsetLineEventArgs(rs, iLine);
            rs.Application.OnDbBeforeLine(eOp, e);
            rs.SelectLine(iCur < rs.LineCount ? iCur : -1, false, false);
            return e.EventState == EventState.sdStateOk ? ErrorCode.errNoError : ErrorCode.errGeneralException;
        }
    }
}
