/*
 * Supplies three connection strings, for the user-center, sign and scan databases. Each one points
 * to a .db file in the DataBase folder under the Windows Forms application's startup path. Each
 * string is built lazily on first read and then cached in a static field. A setter can replace the
 * cached value, and that value is kept for later reads.
 */
namespace DRARELOR.ReceiptEntry.Utilities
{
    public class DRARELORDataBaseUtil
    {
        private static string _drarelorUserCenterSqliteConnection = string.Empty;

        private static string _drarelorSignSqliteConnection = string.Empty;

        private static string _drarelorScanSqliteConnection = string.Empty;

        public static string DrarelorUserCenterSqliteConnection
        {
            get
            {
                // The default is built only while the cached value is null or empty. A value
                // assigned through the setter is therefore kept, while assigning an empty string
                // makes the next read rebuild the default.
                if (string.IsNullOrEmpty(_drarelorUserCenterSqliteConnection))
                {
                    // For a startup path of C:\App this gives Data
                    // Source=C:\App\DataBase\DRARELOR.UserCenter.db. In System.Data.SQLite,
                    // FailIfMissing=false lets opening create the file if it does not exist.
                    _drarelorUserCenterSqliteConnection = string.Format("Data Source={0}\\DataBase\\DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER",
                       System.Windows.Forms.Application.StartupPath);
                }
                return _drarelorUserCenterSqliteConnection;
            }
            set { _drarelorUserCenterSqliteConnection = value; }
        }

        public static string DRARELORSignSqliteConnection
        {
            get
            {
                if (string.IsNullOrEmpty(_drarelorSignSqliteConnection))
                {
                    // Same pattern, using DRARELOR.Sign.db in the same DataBase folder.
                    _drarelorSignSqliteConnection = string.Format("Data Source={0}\\DataBase\\DRARELOR.Sign.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER",
                       System.Windows.Forms.Application.StartupPath);
                }
                return _drarelorSignSqliteConnection;
            }
            set { _drarelorSignSqliteConnection = value; }
        }

        public static string DRARELORScanSqliteConnection
        {
            get
            {
                if (string.IsNullOrEmpty(_drarelorScanSqliteConnection))
                {
                    // Same pattern, using DRARELOR.Scan.db in the same DataBase folder.
                    _drarelorScanSqliteConnection = string.Format("Data Source={0}\\DataBase\\DRARELOR.Scan.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER",
                       System.Windows.Forms.Application.StartupPath);
                }
                return _drarelorScanSqliteConnection;
            }
            set { _drarelorScanSqliteConnection = value; }
        }
    }
}
