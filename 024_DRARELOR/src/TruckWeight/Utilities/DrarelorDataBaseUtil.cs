/*
 * Supplies SQLite connection strings for the user-centre and truck-weight databases. Each is built
 * lazily from the application's startup folder on first read and cached in a static field. A
 * setter can replace either string, and assigning null or empty makes the next read rebuild the
 * default.
 */
using System;

namespace DRARELOR.TruckWeight.Utilities
{
    public class DrarelorDataBaseUtil
    {

        private static string _drarelorUserCenterSqliteConnection = String.Empty;
        public static string DrarelorUserCenterSqliteConnection
        {
            get
            {
                // Worked example: a startup path of C:\App gives Data
                // Source=C:\App\DataBase\DRARELOR.UserCenter.db followed by the fixed options.
                if (String.IsNullOrEmpty(_drarelorUserCenterSqliteConnection))
                {
                    _drarelorUserCenterSqliteConnection = String.Format("Data Source={0}\\DataBase\\DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD",
                        System.Windows.Forms.Application.StartupPath);
                }
                return _drarelorUserCenterSqliteConnection;
            }
            set
            {
                _drarelorUserCenterSqliteConnection = value;
            }
        }

        private static string drarelorTruckWeightSqliteConnection = String.Empty;
        public static string DrarelorTruckWeightSqliteConnection
        {
            get
            {
                // Follows the same lazy pattern as above, pointing at DRARELOR.TruckWeight.db in
                // the same DataBase folder; VersionUpgrade reads this value for every schema check
                // and change.
                if (String.IsNullOrEmpty(drarelorTruckWeightSqliteConnection))
                {
                    drarelorTruckWeightSqliteConnection = String.Format("Data Source={0}\\DataBase\\DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD",
                        System.Windows.Forms.Application.StartupPath);
                }
                return drarelorTruckWeightSqliteConnection;
            }
            set
            {
                drarelorTruckWeightSqliteConnection = value;
            }
        }
    }
}
