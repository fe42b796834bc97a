/*
 * Builds the example's two SQLite files under App_Data. Create first registers both named
 * connections from the appSettings keys ConnectionName and DataConnectionName, each pointing at
 * its file, and only then opens them. Each file is filled only when it is absent at the start, so
 * a file that already exists is left as it is. Insert binds values to a prepared command, and
 * Check turns any failed step into an exception that ends Create at that step.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;

using DalteRia;

namespace DalteRia.Example
{
    /// <summary>
    /// Makes the example's two SQLite databases in App_Data on the first start, through the
    /// framework's named connections of web.config: the repository (the schema of
    /// install/rep/base/sys81lit.sql and the system App_Data/EXAMPLE.SYS) and the data (the tables
    /// ORDERS and LINES with a dozen orders).
    /// </summary>
    public static class ExampleData
    {
        /// <summary>
        /// Twelve names, one per order; this array's length sets how many ORDERS rows are inserted.
        /// </summary>
        private static readonly string[] s_arrCustomers = {
            "Linden Hotel", "Alder Books", "Juniper Labs", "Cedar Tools", "Ivy Florist", "Birch Cafe",
            "Kapok Textiles", "Elm Garage", "Hazel Farm", "Dogwood Inn", "Ginkgo Press", "Fir Bakery" };
        // the codes the choice lists of App_Data/EXAMPLE.SYS store
        private static readonly string[] s_arrStatus = { "O", "S", "C" };
        private static readonly string[] s_arrPriorities = { "L", "N", "H" };
        private static readonly string[] s_arrChannels = { "W", "P", "S" };
        private static readonly string[] s_arrSalesReps = { "AB", "JO", "JS", "MR" };

        public static void Create(string strAppData)
        {
            string strRepFile = Path.Combine(strAppData, "example-rep.lite");
            string strDataFile = Path.Combine(strAppData, "example-data.lite");
            string strInstallDir = DalteRia.Toolkit.Util.GetRepInstallDir();
            Application app = new Application();
            Connection cnx;

            // When the toolkit names no install folder, or one without the schema script, the
            // script is taken from the install folder two levels above App_Data; for example
            // /src/example/App_Data gives /src/install.
            if (string.IsNullOrEmpty(strInstallDir) || !File.Exists(Path.Combine(strInstallDir, "rep/base/sys81lit.sql")))
                strInstallDir = Path.Combine(strAppData, "../../install");

            // Both connections are defined before either is opened, and Open below is given the
            // same names; a result other than SQL_SUCCESS throws with the given label.
            Check(app.Connections.Create(ConfigurationManager.AppSettings["ConnectionName"], "DBFileName=" + strRepFile) == ReturnCode.SQL_SUCCESS, "repository connection");
            Check(app.Connections.Create(ConfigurationManager.AppSettings["DataConnectionName"], "DBFileName=" + strDataFile) == ReturnCode.SQL_SUCCESS, "data connection");

            if (!File.Exists(strRepFile))
            {
                cnx = app.Connections.Open(ConfigurationManager.AppSettings["ConnectionName"]);
                // The script is cut at every ';', so it must use ';' only between statements;
                // empty pieces, such as the one after the last ';', are skipped.
                foreach (string strSql in File.ReadAllText(Path.Combine(strInstallDir, "rep/base/sys81lit.sql")).Split(';'))
                    if (strSql.Trim().Length > 0)
                        Check(cnx.Execute(strSql.Trim()) == 0, cnx.ErrorMessage);
                // The schema is committed before the system file is imported into it; the import
                // then commits on its own through COMMIT_YES.
                Check(cnx.Commit() == 0, cnx.ErrorMessage);
                Check(cnx.ImportSystem(Path.Combine(strAppData, "EXAMPLE.SYS"), Commit.COMMIT_YES, Replace.REPLACE_SYSTEM, Rep.REP_NULL) == ReturnCode.SQL_SUCCESS, cnx.ErrorMessage);
                cnx.Close();
            }

            if (!File.Exists(strDataFile))
            {
                cnx = app.Connections.Open(ConfigurationManager.AppSettings["DataConnectionName"]);
                // PIN is created here but the inserts below never fill it, so every order leaves
                // it NULL.
                Check(cnx.Execute("CREATE TABLE ORDERS (ORDERNO INTEGER NOT NULL PRIMARY KEY, CUSTNAME VARCHAR(30), ORDERDATE DATE, STATUS VARCHAR(1), " +
                                  "PRIORITY VARCHAR(1), PHONE VARCHAR(14), AMOUNT NUMERIC(10,2), CHANNEL VARCHAR(1), URGENT VARCHAR(1), SALESREP VARCHAR(2), PIN VARCHAR(4), NOTES VARCHAR(200))") == 0, cnx.ErrorMessage);
                Check(cnx.Execute("CREATE TABLE LINES (ORDERNO INTEGER NOT NULL, LINENO INTEGER NOT NULL, PRODUCT VARCHAR(30), QTY INTEGER, " +
                                  "PRICE NUMERIC(8,2), TOTAL NUMERIC(10,2), PRIMARY KEY (ORDERNO, LINENO))") == 0, cnx.ErrorMessage);
                // the dates as the engine stores and compares them (FieldDateTime)
                for (int i = 0; i < s_arrCustomers.Length; i++)
                {
                    // Each customer gives one order. Status, priority and channel repeat every
                    // three orders, the sales rep repeats every four, and URGENT alternates,
                    // starting with N. For i = 4 this gives ORDERNO 5, a date 36 days after the
                    // first, status S, priority N, phone suffix 1004, AMOUNT 200.50, channel P,
                    // URGENT N and rep AB.
                    Insert(cnx, "INSERT INTO ORDERS (ORDERNO, CUSTNAME, ORDERDATE, STATUS, PRIORITY, PHONE, AMOUNT, CHANNEL, URGENT, SALESREP, NOTES) " +
                                "VALUES (:ORDERNO, :CUSTNAME, :ORDERDATE, :STATUS, :PRIORITY, :PHONE, :AMOUNT, :CHANNEL, :URGENT, :SALESREP, :NOTES)",
                           (i + 1).ToString(), s_arrCustomers[i], new DateTime(2024, 1, 1).AddDays(i * 9).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), s_arrStatus[i % 3],
                           s_arrPriorities[i % 3], "514555" + (1000 + i).ToString(), (100 + i * 25).ToString() + ".50", s_arrChannels[i % 3],
                           i % 2 == 0 ? "N" : "Y", s_arrSalesReps[i % 4], "Order of " + s_arrCustomers[i]);
                }
                for (int i = 1; i <= 4; i++)
                {
                    Insert(cnx, "INSERT INTO LINES (ORDERNO, LINENO, PRODUCT, QTY, PRICE, TOTAL) VALUES (:ORDERNO, :LINENO, :PRODUCT, :QTY, :PRICE, :TOTAL)",
                           "1", i.ToString(), "Product " + i, i.ToString(), "2.50", (i * 2.5m).ToString("0.00"));
                }
                Check(cnx.Commit() == 0, cnx.ErrorMessage);
                cnx.Close();
            }
        }

        /// <summary>
        /// Values are bound by position, so they must come in the order of the :names in the SQL
        /// text; every value is passed as a string.
        /// </summary>
        private static void Insert(Connection cnx, string strSql, params string[] arrValues)
        {
            SqlCommand cmd = cnx.SqlCommands.Open(strSql);
            for (int i = 0; i < arrValues.Length; i++)
                cmd.SetParameterValue(i, arrValues[i]);
            Check(cmd.Execute() == 0, cnx.ErrorMessage);
            cmd.Close();
        }

        /// <summary>
        /// The message is the caller's label for connection setup and the connection's ErrorMessage
        /// for every other step.
        /// </summary>
        private static void Check(bool bDone, string strMessage)
        {
            if (!bDone)
                throw new Exception("The example's databases cannot be made: " + strMessage);
        }
    }
}
