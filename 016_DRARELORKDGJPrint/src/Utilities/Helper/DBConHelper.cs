/*
 * Builds two SQLite database helpers once, in the static constructor: one from the bill-print
 * connection string and one from the backup connection string, shared by every caller.
 */
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    public class DBConHelper
    {
        public static readonly IDbHelper DbHelper;
        public static readonly IDbHelper BackupDbHelper;

        static DBConHelper()
        {
            DbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString);
            BackupDbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintBackConnectionString);
        }
    }
}
