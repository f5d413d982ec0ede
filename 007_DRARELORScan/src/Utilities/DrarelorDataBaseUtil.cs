/*
 * Supplies SQLite connection strings for the user-center, scan, backup and bill databases kept in
 * the DataBase folder beside the executable. The first three are built on first read from
 * Application.StartupPath and cached in static fields. Their setters can replace the cached value,
 * and setting null or empty makes the next read rebuild the default. The bill string instead
 * re-reads the DrarelorBill user setting on every read and falls back to the local file only when
 * that setting is empty.
 */
using System.Windows.Forms;

namespace DRARELOR.Scan.Utilities
{
    public class DrarelorDataBaseUtil
    {
        private static string _drarelorUserCenterSqliteConnection = string.Empty;
        private static string _drarelorScanSqliteConnection = string.Empty;
        private static string _drarelorScanBakSqliteConnection = string.Empty;
        private static string _drarelorBillSqliteConnection = string.Empty;
        private static string _drarelorBillPrintSqliteConnection = string.Empty;
        #region 获取数据库连接串
        public static string DrarelorUserCenterSqliteConnection
        {
            get
            {
                // Example: with StartupPath C:\Scan the data source becomes
                // C:\Scan\DataBase\DRARELOR.UserCenter.db. FailIfMissing=false lets SQLite create
                // the file when it is absent instead of failing the open.
                if (string.IsNullOrEmpty(_drarelorUserCenterSqliteConnection))
                    _drarelorUserCenterSqliteConnection = string.Format("Data Source={0}\\DataBase\\DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD",
                        Application.StartupPath);
                return _drarelorUserCenterSqliteConnection;
            }
            set { _drarelorUserCenterSqliteConnection = value; }
        }

        public static string DrarelorScanSqliteConnection
        {
            get
            {
                if (string.IsNullOrEmpty(_drarelorScanSqliteConnection))
                    _drarelorScanSqliteConnection = string.Format("Data Source={0}\\DataBase\\DRARELOR.SCAN.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD",
                        Application.StartupPath);
                return _drarelorScanSqliteConnection;
            }
            set { _drarelorScanSqliteConnection = value; }
        }

        public static string DrarelorScanBakSqliteConnection
        {
            get
            {
                if (string.IsNullOrEmpty(_drarelorScanBakSqliteConnection))
                    _drarelorScanBakSqliteConnection = string.Format("Data Source={0}\\DataBase\\DRARELOR.BACKUP.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD",
                        Application.StartupPath);
                return _drarelorScanBakSqliteConnection;
            }
            set { _drarelorScanBakSqliteConnection = value; }
        }

        public static string DrarelorBillSqliteConnection
        {
            // Nothing is cached on this path. Each read calls the config helper again, so a
            // changed DrarelorBill setting takes effect on the next read.
            get
            {
                //获取打印的数据库
                string strsqlconnection = DotNet.Utilities.UserConfigHelper.GetValue("DrarelorBill", DotNet.Utilities.BaseSystemInfo.EncryptDbConnection);
                // An empty config value falls back to the local DRARELOR.Bill.db file. In that case
                // a value given through the setter is overwritten.
                if (string.IsNullOrEmpty(strsqlconnection))
                {
                    _drarelorBillSqliteConnection =
                        string.Format(
                            "Data Source={0}\\DataBase\\DRARELOR.Bill.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD",
                            Application.StartupPath);
                }
                else
                {
                    _drarelorBillPrintSqliteConnection = strsqlconnection;
                    _drarelorBillSqliteConnection = strsqlconnection;
                }
                return _drarelorBillSqliteConnection;
            }
            set { _drarelorBillSqliteConnection = value; }
        }
        #endregion
    }
}
