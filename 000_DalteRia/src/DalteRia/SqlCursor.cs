using System;
using System.Data;
using Mono.Data.Sqlite;

namespace DalteRia
{
    /// <summary>The rows of an executed query. Fetch moves to the next row: 0 when there is one.</summary>
    public class SqlCursor : IDisposable
    {
        public const int NoMoreRows = 100;

        private SqliteCommand m_cmd;
        private IDataReader m_reader;
        internal SqlCommand OwnsCommand;

        internal SqlCursor(SqliteCommand cmd, IDataReader reader)
        {
            m_cmd = cmd;
            m_reader = reader;
        }

        public int ColumnCount { get { return m_reader == null ? 0 : m_reader.FieldCount; } }

        public string GetColumnName(int i)
        {
            return m_reader.GetName(i);
        }

        public int Fetch()
        {
            return m_reader != null && m_reader.Read() ? 0 : NoMoreRows;
        }

        /// <summary>A column of the current row as text (null for NULL).</summary>
        public string GetColumnValue(int i)
        {
            return Connection.ToText(m_reader.GetValue(i));
        }

        /// <summary>A column of the current row by name (null for NULL).</summary>
        public string GetColumnValue(string strColumn)
        {
            return Connection.ToText(m_reader.GetValue(m_reader.GetOrdinal(strColumn)));
        }

        public object GetColumnRawValue(int i)
        {
            object o = m_reader.GetValue(i);
            return o is DBNull ? null : o;
        }

        /// <summary>A binary column of the current row; 0 when read.</summary>
        public int GetColumnRawValue(int i, ref byte[] arrBytes)
        {
            object o = m_reader.GetValue(i);
            arrBytes = o as byte[] ?? (o is string ? Convert.FromBase64String((string)o) : null);
            return arrBytes == null ? (int)ErrorCode.errGeneralException : 0;
        }

        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            if (m_reader != null)
            {
                m_reader.Dispose();
                m_reader = null;
                m_cmd.Dispose();
                if (OwnsCommand != null)
                    OwnsCommand.Close();
            }
        }
    }
}
