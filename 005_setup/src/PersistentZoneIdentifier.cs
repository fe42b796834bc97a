using System;
using System.IO;
using System.Runtime.InteropServices.ComTypes;

namespace setup
{
    public partial class SetupZoneIdentifier
    {
        /// <summary>
        /// Stands in for the Windows zone identifier class (PersistentZoneIdentifier): Load reads the
        /// "Zone.Identifier" stream of a file ("ZoneId=3" for a file from the Internet), kept beside
        /// the file as "name:Zone.Identifier" where the file system has no alternate streams. A file
        /// without that stream makes Load throw FileNotFoundException, as the Windows class does.
        /// </summary>
        private class PersistentZoneIdentifier : IPersistFile, IZoneIdentifier
        {
            private const string ZONESTREAM = ":Zone.Identifier";
            private int m_iZoneId = (int)URLZoneIdentifier.LocalMachine;
            private string m_strFileName;

            public void Load(string pszFileName, int dwMode)
            {
                m_strFileName = pszFileName;
                foreach (string strLine in File.ReadAllLines(pszFileName + ZONESTREAM))
                {
                    if (strLine.StartsWith("ZoneId=", StringComparison.OrdinalIgnoreCase))
                    {
                        m_iZoneId = Int32.Parse(strLine.Substring(7).Trim());
                    }
                }
            }

            public void Save(string pszFileName, bool fRemember)
            {
                File.WriteAllText((pszFileName ?? m_strFileName) + ZONESTREAM, "[ZoneTransfer]\r\nZoneId=" + m_iZoneId + "\r\n");
            }

            public void SaveCompleted(string pszFileName) { }

            public void GetCurFile(out string ppszFileName)
            {
                ppszFileName = m_strFileName;
            }

            public void GetClassID(out Guid pClassID)
            {
                pClassID = new Guid("0968e258-16c7-4dba-aa86-462dd61e31a3");
            }

            public int IsDirty()
            {
                return 0;
            }

            public int GetId()
            {
                return m_iZoneId;
            }

            public void SetId(int iId)
            {
                m_iZoneId = iId;
            }

            public void Remove()
            {
                m_iZoneId = (int)URLZoneIdentifier.LocalMachine;
            }
        }
    }
}
