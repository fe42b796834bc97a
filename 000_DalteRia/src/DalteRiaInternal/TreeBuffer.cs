/*
 * Writes a rowset tree to a byte array and rebuilds it, depth first. The buffer holds the
 * definition name; then, for each rowset, its field count, line count and current line; and, for
 * each line, its state, each field's current and read value, and then that line's child rowset for
 * every child node in definition order. Load reads in exactly this order, so Save and Load must
 * keep the same layout. The name and the field counts are checked so that only a buffer from a
 * tree of the same definition is accepted.
 */
using System.IO;
using DalteRia;

namespace DalteRiaInternal
{
    /// <summary>Saves a rowset tree's lines (values, read values, states, child rowsets) to bytes and back.</summary>
    internal static class TreeBuffer
    {
        public static byte[] Save(RowsetTree tree)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                w.Write(tree.RowsetTreeDef.Name);
                Write(w, tree.RootRowset);
                w.Flush();
                return ms.ToArray();
            }
        }

        private static void Write(BinaryWriter w, Rowset rs)
        {
            w.Write(rs.Fields.Count);
            w.Write(rs.LineCount);
            w.Write(rs.CurrentLine);
            // Each line's child rowsets are written right after the line itself, so the reader can
            // rebuild them before it moves to the next line.
            foreach (RowsetLine line in rs.m_lines)
            {
                w.Write((int)line.State);
                for (int i = 0; i < line.Values.Length; i++)
                {
                    WriteText(w, line.Values[i]);
                    WriteText(w, line.Orig[i]);
                }
                foreach (RowsetTreeDefNode child in rs.Node.Nodes)
                    Write(w, rs.GetChildRowset(line, child));
            }
        }

        private static void WriteText(BinaryWriter w, string s)
        {
            // A flag before each string keeps null apart from an empty string;
            // BinaryWriter.Write(string) rejects null.
            w.Write(s != null);
            if (s != null)
                w.Write(s);
        }

        /// <summary>Loads the lines saved from a tree of the same definition; false when the buffer does not fit.</summary>
        public static bool Load(RowsetTree tree, byte[] buf)
        {
            if (buf == null)
                return false;
            try
            {
                using (BinaryReader r = new BinaryReader(new MemoryStream(buf)))
                {
                    if (r.ReadString() != tree.RowsetTreeDef.Name)
                        return false;
                    return Read(r, tree.RootRowset);
                }
            }
            catch (EndOfStreamException)
            {
                // A buffer shorter than its layout gives false instead of an exception.
                return false;
            }
        }

        private static bool Read(BinaryReader r, Rowset rs)
        {
            if (r.ReadInt32() != rs.Fields.Count)
                return false;
            int n = r.ReadInt32(), iCur = r.ReadInt32();
            rs.Empty();
            for (int l = 0; l < n; l++)
            {
                LineState state = (LineState)r.ReadInt32();
                string[] values = new string[rs.Fields.Count], orig = new string[rs.Fields.Count];
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = ReadText(r);
                    orig[i] = ReadText(r);
                }
                // The line is added with the read values as its original values, and then the
                // current values and the state are laid over it.
                RowsetLine line = rs.AddReadLine(orig);
                values.CopyTo(line.Values, 0);
                line.State = state;
                foreach (RowsetTreeDefNode child in rs.Node.Nodes)
                    if (!Read(r, rs.GetChildRowset(line, child)))
                        return false;
            }
            // A saved current line beyond the loaded lines falls back to the last line. For
            // example, iCur 5 with n 3 selects 2, and with n 0 it passes -1.
            rs.SelectLine(iCur < n ? iCur : n - 1, true, false);
            return true;
        }

        private static string ReadText(BinaryReader r)
        {
            return r.ReadBoolean() ? r.ReadString() : null;
        }
    }
}
