// Stand-in for DotNet.Utilities.CurrentDbType, written from this code's calls: every engine spelling the code names.
// Only SQLite is served (DbHelperFactory); the others stay as names for the SQL-dialect branches of the generated managers.
namespace DotNet.Utilities
{
    public enum CurrentDbType
    {
        SQLite = 0,
        Sqlite = SQLite,
        SqlLite = SQLite,
        SQLite3 = SQLite,
        MsSqlite = SQLite,
        DRARELOR_BILL_PRINTService = SQLite,
        SqlServer = 1,
        Oracle = 2,
        DB2 = 3,
        Access = 4,
        MySql = 5,
        DM = 6,
        Dameng = DM,
        Informix = 7,
        Postgre = 8
    }
}
