/*
 * Builds the connection strings for the tool's local SQLite databases. Every getter first asks
 * UserConfigHelper for a user override under a named key. When that is null or empty, it formats a
 * default path under the DataBase folder next to the executable. The chosen string is stored in
 * the backing field and returned, and this repeats on every read, so a changed user setting takes
 * effect without a restart, unless a value has been assigned through the setter. Several
 * properties share override keys, so one override can redirect more than one database.
 */
using DotNet.Utilities;
namespace DRARELOR.WayBill.Utilities
{
    public class DrarelorDataBaseUtil
    {
        /// <summary>
        /// 运单系统sqlite数据库连接串
        /// </summary>
        private static string drarelorBillSqliteConnection;
        private static bool drarelorBillSqliteConnectionAssigned;
        public static string DrarelorBillSqliteConnection
        {
            get
            {
                if (drarelorBillSqliteConnectionAssigned) return drarelorBillSqliteConnection;
                var conn = "";
                // GetValue's result is cast to string, so a non-string value would throw
                // InvalidCastException here.
                conn = (string)UserConfigHelper.GetValue("DrarelorBill", BaseSystemInfo.EncryptDbConnection);
                if (!string.IsNullOrEmpty(conn))
                {
                    drarelorBillSqliteConnection = conn;
                    return drarelorBillSqliteConnection;
                }
                // With StartupPath C:\Tool this yields Data
                // Source=C:\Tool\DataBase\DRARELOR.Bill.db. FailIfMissing=false lets the SQLite
                // provider create the file when it is absent, and Pooling reuses connections that
                // have the same string.
                drarelorBillSqliteConnection = string.Format("Data Source={0}\\DataBase\\DRARELOR.Bill.db;" + "Pooling=true;" + "FailIfMissing=false;Password=YOUR_DB_PASSWORD;",
            System.Windows.Forms.Application.StartupPath);
                return drarelorBillSqliteConnection;
            }
            set { drarelorBillSqliteConnection = value; drarelorBillSqliteConnectionAssigned = true; }
        }

        /// <summary>
        /// 运单系统sqlite数据库连接串
        /// </summary>
        private static string drarelorBillPictureDataSqliteConnection;
        private static bool drarelorBillPictureDataSqliteConnectionAssigned;
        public static string DRARELORBillPictureDataSqliteConnection
        {
            get
            {
                if (drarelorBillPictureDataSqliteConnectionAssigned) return drarelorBillPictureDataSqliteConnection;
                var conn = "";
                // Unlike the others, this default is built before the override is checked and
                // carries no password. Cache Size=-524288 asks SQLite for a page cache of 524288
                // KiB, and Synchronous=Off with WAL journaling favours write speed over
                // durability.
                drarelorBillPictureDataSqliteConnection = string.Format("Data Source={0}\\DataBase\\DRARELOR.BILL.PICTURE.db;" + "Pooling=true;" + "FailIfMissing=false;Cache Size=-524288;Synchronous=Off;Journal Mode=WAL;",
                 System.Windows.Forms.Application.StartupPath);
                // Reads the DrarelorBill key, the same key as DrarelorBillSqliteConnection, so an
                // override there also replaces this connection.
                conn = (string)UserConfigHelper.GetValue("DrarelorBill", BaseSystemInfo.EncryptDbConnection);
                if (!string.IsNullOrEmpty(conn))
                {
                    drarelorBillPictureDataSqliteConnection = conn;
                    return drarelorBillPictureDataSqliteConnection;
                }
               
                
                return drarelorBillPictureDataSqliteConnection;
            }
            set { drarelorBillPictureDataSqliteConnection = value; drarelorBillPictureDataSqliteConnectionAssigned = true; }
        }

        /// <summary>
        /// 备份盘数据库连接串
        /// </summary>
        private static string drarelorBackUpSqliteConnection;
        private static bool drarelorBackUpSqliteConnectionAssigned;
        public static string DrarelorBackUpSqliteConnection
        {
            get
            {
                if (drarelorBackUpSqliteConnectionAssigned) return drarelorBackUpSqliteConnection;
                var conn = "";
                conn = (string)UserConfigHelper.GetValue("DrarelorBackUp", BaseSystemInfo.EncryptDbConnection);
                if (!string.IsNullOrEmpty(conn))
                {
                    drarelorBackUpSqliteConnection = conn;
                    return drarelorBackUpSqliteConnection;
                }
                drarelorBackUpSqliteConnection = string.Format("Data Source={0}\\DataBase\\DRARELOR.Backup.db;" + "Pooling=true;" + "FailIfMissing=false;Password=YOUR_DB_PASSWORD",
              System.Windows.Forms.Application.StartupPath);
                return drarelorBackUpSqliteConnection;
            }
            set { drarelorBackUpSqliteConnection = value; drarelorBackUpSqliteConnectionAssigned = true; }
        }

        /// <summary>
        /// 运单打印数据库
        /// </summary>
        private static string drarelorBillPrintSqliteConnection;
        private static bool drarelorBillPrintSqliteConnectionAssigned;
        public static string DrarelorBillPrintSqliteConnection
        {
            get
            {
                if (drarelorBillPrintSqliteConnectionAssigned) return drarelorBillPrintSqliteConnection;
                var conn = "";
                // The override key is DrarelorBillPrint and the default file is DRARELOR.BillPrint.db,
                // built the same way as the bill database.
                conn = (string)UserConfigHelper.GetValue("DrarelorBillPrint", BaseSystemInfo.EncryptDbConnection);
                if (!string.IsNullOrEmpty(conn))
                {
                    drarelorBillPrintSqliteConnection = conn;
                    return drarelorBillPrintSqliteConnection;
                }
                drarelorBillPrintSqliteConnection = string.Format("Data Source={0}\\DataBase\\DRARELOR.BillPrint.db;" + "Pooling=true;" + "FailIfMissing=false;Password=YOUR_DB_PASSWORD",
              System.Windows.Forms.Application.StartupPath);
                return drarelorBillPrintSqliteConnection;
            }
            set { drarelorBillPrintSqliteConnection = value; drarelorBillPrintSqliteConnectionAssigned = true; }
        }

        /// <summary>
        /// 本地条码数据
        /// </summary>
        private static string drarelorScanSqliteConnection;
        private static bool drarelorScanSqliteConnectionAssigned;
        public static string DrarelorScanSqliteConnection
        {
            get
            {
                if (drarelorScanSqliteConnectionAssigned) return drarelorScanSqliteConnection;
                var conn = "";
                conn = (string)UserConfigHelper.GetValue("DrarelorScan", BaseSystemInfo.EncryptDbConnection);
                if (!string.IsNullOrEmpty(conn))
                {
                    drarelorScanSqliteConnection = conn;
                    return drarelorScanSqliteConnection;
                }
                drarelorScanSqliteConnection = string.Format("Data Source={0}\\DataBase\\DRARELOR.Scan.db;" + "Pooling=true;" + "FailIfMissing=false;Password=YOUR_DB_PASSWORD",
              System.Windows.Forms.Application.StartupPath);
                return drarelorScanSqliteConnection;
            }
            set { drarelorScanSqliteConnection = value; drarelorScanSqliteConnectionAssigned = true; }
        }

        /// <summary>
        /// 本地条码数据
        /// </summary>
        private static string drarelorScanBakSqliteConnection;
        private static bool drarelorScanBakSqliteConnectionAssigned;
        public static string DrarelorScanBakSqliteConnection
        {
            get
            {
                if (drarelorScanBakSqliteConnectionAssigned) return drarelorScanBakSqliteConnection;
                var conn = "";
                // Uses the DrarelorScan key, as DrarelorScanSqliteConnection does, so one override
                // sets both.
                conn = (string)UserConfigHelper.GetValue("DrarelorScan", BaseSystemInfo.EncryptDbConnection);
                if (!string.IsNullOrEmpty(conn))
                {
                    drarelorScanBakSqliteConnection = conn;
                    return drarelorScanBakSqliteConnection;
                }
                // This is a verbatim string, so its single backslashes match the escaped ones
                // elsewhere. The default file is DRARELOR.Backup.db, the same file
                // DrarelorBackUpSqliteConnection defaults to.
                drarelorScanBakSqliteConnection = string.Format(@"Data Source={0}\DataBase\DRARELOR.Backup.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD",
              System.Windows.Forms.Application.StartupPath);
                return drarelorScanBakSqliteConnection;
            }
            set { drarelorScanBakSqliteConnection = value; drarelorScanBakSqliteConnectionAssigned = true; }
        }


        /// <summary>
        /// 用户中心数据库
        /// </summary>
        private static string drarelorSqliteUserCenterConnection;
        private static bool drarelorSqliteUserCenterConnectionAssigned;
        public static string DrarelorSqliteUserCenterConnection
        {
            get
            {
                if (drarelorSqliteUserCenterConnectionAssigned) return drarelorSqliteUserCenterConnection;
                var conn = "";
                // Also keyed on DrarelorScan, so with that override set the user-centre connection
                // equals the scan connection; only the default points at DRARELOR.UserCenter.db.
                conn = (string)UserConfigHelper.GetValue("DrarelorScan", BaseSystemInfo.EncryptDbConnection);
                if (!string.IsNullOrEmpty(conn))
                {
                    drarelorSqliteUserCenterConnection = conn;
                    return drarelorSqliteUserCenterConnection;
                }
                drarelorSqliteUserCenterConnection = string.Format("Data Source={0}\\DataBase\\DRARELOR.UserCenter.db;" + "Pooling=true;" + "FailIfMissing=false;Password=YOUR_DB_PASSWORD",
              System.Windows.Forms.Application.StartupPath);
                return drarelorSqliteUserCenterConnection;
            }
            set { drarelorSqliteUserCenterConnection = value; drarelorSqliteUserCenterConnectionAssigned = true; }
        }
    }
}
