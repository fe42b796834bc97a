/*
 * Database engines a connection may run on, from SQL Server at zero through SQLite.
 */
namespace DalteRia
{
    // The framework's ConnectionEngineId enum.
    public enum ConnectionEngineId
    {
        EngineIdMSSQLServer = 0,
        EngineIdOracle = 1,
        EngineIdSybaseSQL = 2,
        EngineIdOdbc = 3,
        Db2Cli = 4,
        Db2OleDb = 5,
        SQLite = 6
    }
}
