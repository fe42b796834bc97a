/*
 * Keeps the named connections. Each definition is a registry subkey under the current user holding
 * a Driver and an Options string, while the open Connection objects live in a list. Open looks a
 * name up in that list first; otherwise it reads the options, needs a DBFileName among them,
 * builds the connection through the application and adds it. Failures go to the application's
 * Errors and give null. Count, the indexers and enumeration cover only open connections, while
 * List reads the defined names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using DalteRiaInternal;

namespace DalteRia
{
    /// <summary>
    /// The named connections: each name keeps its options (DBFileName=...;...) under the
    /// current user's Connections registry key. Open returns the open connection of that name.
    /// </summary>
    public class Connections : IEnumerable<Connection>
    {
        internal const string RegKey = @"SOFTWARE\Elvirio SQL\Rep++studio\08.00.000\Connections";

        private readonly Application m_app;
        private readonly List<Connection> m_open = new List<Connection>();

        internal Connections(Application app)
        {
            m_app = app;
        }

        public int Count { get { return m_open.Count; } }

        public Connection this[int i] { get { return m_open[i]; } }

        public Connection this[string strName] { get { return Find(strName); } }

        /// <summary>The names of the defined connections.</summary>
        public string[] List()
        {
            // OpenSubKey gives null when no connection was ever defined, which reads as an empty
            // list.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegKey))
                return key == null ? new string[0] : key.GetSubKeyNames();
        }

        /// <summary>The open connection of that name, or null.</summary>
        public Connection Find(string strName)
        {
            return m_open.Find(c => string.Equals(c.Name, strName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The next open connection of that name after cnxAfter (the first when null), or null.</summary>
        public Connection Find(string strName, Connection cnxAfter)
        {
            // IndexOf gives -1 for a connection not in the list, so the search then starts at the
            // first one. Calling again with each result walks all open connections of a name.
            int iStart = cnxAfter == null ? 0 : m_open.IndexOf(cnxAfter) + 1;
            int i = m_open.FindIndex(iStart, c => string.Equals(c.Name, strName, StringComparison.OrdinalIgnoreCase));
            return i < 0 ? null : m_open[i];
        }

        /// <summary>Defines a named SQLite connection; the options give its DBFileName. Success when stored.</summary>
        public int Create(string strServer, bool bUser, string strName, DbDrvId eDriver, ConnPwdOpt ePwdOpt, string strPwd,
            string strUser, string strCompany, LanguageCode eLang, string strTmpPath, ConnType eType, string strOptions, out int iErr)
        {
            iErr = 0;
            // A definition without a name or without a DBFileName option is refused before
            // anything is written, and both the result and iErr carry the error code.
            if (string.IsNullOrEmpty(strName) || GetOption(strOptions, "DBFileName") == null)
            {
                iErr = (int)ErrorCode.errGeneralException;
                return (int)ErrorCode.errGeneralException;
            }
            // CreateSubKey opens an existing key too, so creating a name again overwrites its
            // Driver and Options.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegKey + "\\" + strName))
            {
                key.SetValue("Driver", eDriver.ToString());
                key.SetValue("Options", strOptions);
            }
            return DalteRia.ReturnCode.SQL_SUCCESS;
        }

        /// <summary>Creates a connection definition from "NAME=...;DBFileName=..." style options.</summary>
        public int Create(string strName, string strOptions)
        {
            int iErr;
            // Every setting except the name and options is fixed here.
            return Create("", true, strName, DbDrvId.SQLite, ConnPwdOpt.CryptedOld, "", "", "", LanguageCode.LANGUAGE_DEFAULT, "", ConnType.RepositoryData, strOptions, out iErr);
        }

        public int Delete(string strServer, bool bUser, string strName)
        {
            // The open connection of the name is closed before its definition goes. A name with no
            // key is no error, since DeleteSubKeyTree is told not to throw.
            Connection c = Find(strName);
            if (c != null)
                c.Close();
            Registry.CurrentUser.DeleteSubKeyTree(RegKey + "\\" + strName, false);
            return DalteRia.ReturnCode.SQL_SUCCESS;
        }

        /// <summary>Opens (or returns the already open) connection of that name; null when undefined or failing.</summary>
        public Connection Open(string strName)
        {
            // A second Open of a name gives the same object, not a new connection.
            Connection c = Find(strName);
            if (c != null)
                return c;
            string strOptions;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegKey + "\\" + strName))
                strOptions = key == null ? null : key.GetValue("Options") as string;
            // A missing key, a key without Options, and options without DBFileName all end here as
            // an unknown connection.
            string strFile = GetOption(strOptions, "DBFileName");
            if (strFile == null)
            {
                m_app.Errors.Add((int)ErrorCode.errGeneralException, ErrorLevel.EL_VALIDATION_ERROR, "Unknown connection: " + strName, strName, ObjType.Connection, null);
                return null;
            }
            try
            {
                // Any exception from building the connection becomes an application error, so
                // callers only test for null.
                c = m_app.CreateObj<Connection>(new ConnectionInfo { Name = strName, FileName = strFile, Options = strOptions }, null);
            }
            catch (Exception ex)
            {
                m_app.Errors.Add((int)ErrorCode.errGeneralException, ErrorLevel.EL_VALIDATION_ERROR, ex.Message, strName, ObjType.Connection, null);
                return null;
            }
            m_open.Add(c);
            return c;
        }

        internal void Forget(Connection c)
        {
            // Removes a connection from the open list without touching its definition, so a later
            // Open of its name builds a new one.
            m_open.Remove(c);
        }

        internal static string GetOption(string strOptions, string strName)
        {
            if (strOptions == null)
                return null;
            // Items split on ';' only, and names match without regard to case.
            // "NAME=x;DBFileName=a.db" gives "a.db" for DBFileName; the first match wins, and null
            // means absent.
            foreach (string strItem in strOptions.Split(';'))
            {
                int i = strItem.IndexOf('=');
                if (i > 0 && string.Equals(strItem.Substring(0, i).Trim(), strName, StringComparison.OrdinalIgnoreCase))
                    return strItem.Substring(i + 1).Trim();
            }
            return null;
        }

        public IEnumerator<Connection> GetEnumerator() { return m_open.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_open.GetEnumerator(); }
    }
}
