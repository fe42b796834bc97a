// Stand-in for the security library sdProtec: where the rights live. They are rows of the
// repository table SDPROTRIGHT (made when missing): USERID (a PROTUSER user, or * for every user),
// RIGHTID (the name of the Security method that checks it, e.g. CanUpdateSect), SYSTEMNAME,
// SECTFULLPATH and COMPNAME (* for any; a section also covers the sections below it). The
// compatibility level of a section is a row of SDPROTSECTVERS (APPSYSTNAME, SECTFULLPATH, COMPATLEVEL).
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DalteRia;

// The version-control stand-in reads and writes its repository tables through these helpers.
[assembly: InternalsVisibleTo("VCSUtil")]

namespace sdProtec
{
    internal static class RightsStore
    {
        internal const string Any = "*";
        internal const string SuperUser = "$SUPERUSER";

        internal static void EnsureTables(Connection cnx)
        {
            // Made once and committed: a statement that writes opens the connection's transaction, which holds the repository locked.
            if (Query(cnx, "SELECT NAME FROM SQLITE_MASTER WHERE NAME = :NAME", "SDPROTRIGHT").Count > 0)
                return;
            cnx.Execute("CREATE TABLE IF NOT EXISTS SDPROTRIGHT (USERID VARCHAR(254) NOT NULL, RIGHTID VARCHAR(254) NOT NULL, "
                + "SYSTEMNAME VARCHAR(254) NOT NULL, SECTFULLPATH VARCHAR(254) NOT NULL, COMPNAME VARCHAR(254) NOT NULL, "
                + "PRIMARY KEY (USERID, RIGHTID, SYSTEMNAME, SECTFULLPATH, COMPNAME))");
            cnx.Execute("CREATE TABLE IF NOT EXISTS SDPROTSECTVERS (APPSYSTNAME VARCHAR(254) NOT NULL, SECTFULLPATH VARCHAR(254) NOT NULL, "
                + "COMPATLEVEL INTEGER, PRIMARY KEY (APPSYSTNAME, SECTFULLPATH))");
            cnx.Commit();
        }

        /// <summary>The rows of a query whose host variables take the values in order.</summary>
        internal static List<string[]> Query(Connection cnx, string strSql, params string[] values)
        {
            List<string[]> rows = new List<string[]>();
            SqlCursor cursor;
            using (SqlCommand cmd = cnx.SqlCommands.Open(strSql))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.SetParameterValue(i, values[i]);
                if (cmd.Execute(out cursor) != 0)
                    return rows;
            }
            using (cursor)
            {
                while (cursor.Fetch() == 0)
                {
                    string[] row = new string[cursor.ColumnCount];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = cursor.GetColumnValue(i);
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>Runs a statement whose host variables take the values in order; 0 when done.</summary>
        internal static int Execute(Connection cnx, string strSql, params string[] values)
        {
            using (SqlCommand cmd = cnx.SqlCommands.Open(strSql))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.SetParameterValue(i, values[i]);
                return cmd.Execute();
            }
        }
    }
}
