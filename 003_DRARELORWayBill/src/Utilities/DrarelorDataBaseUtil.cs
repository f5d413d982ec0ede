using DotNet.Utilities;
using System.Windows.Forms;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 数据库共用类
    /// </summary>
    public partial class DrarelorDataBaseUtil
    {
        /// <summary>
        /// 上网采集管理的运单数据库
        /// </summary>
        private static string m_DrarelorBillSqliteConnection;
        private static bool m_DrarelorBillSqliteConnectionAssigned;

        /// <summary>
        /// 历史运单查询的运单图片数据库
        /// </summary>
        private static string m_DRARELORBillPictureDataSqliteConnection;
        private static bool m_DRARELORBillPictureDataSqliteConnectionAssigned;

        /// <summary>
        /// 运单备份数据库（不同于扫描备份）
        /// </summary>
        private static string m_DrarelorBackUpSqliteConnection;
        private static bool m_DrarelorBackUpSqliteConnectionAssigned;

        /// <summary>
        /// 打印数据库
        /// </summary>
        private static string m_DrarelorBillPrintSqliteConnection;
        private static bool m_DrarelorBillPrintSqliteConnectionAssigned;

        /// <summary>
        /// 扫描管理的扫描数据库
        /// </summary>
        private static string m_DrarelorScanSqliteConnection;
        private static bool m_DrarelorScanSqliteConnectionAssigned;

        /// <summary>
        /// 扫描管理的扫描备份数据库(关盘后生成过去3天的运单备份库)
        /// </summary>
        private static string m_DrarelorScanBakSqliteConnection;
        private static bool m_DrarelorScanBakSqliteConnectionAssigned;


        /// <summary>
        /// 统一的人员数据库连接（包括89,557,666,724，1号）
        /// </summary>
        private static string m_DrarelorSqliteUserCenterConnection;
        private static bool m_DrarelorSqliteUserCenterConnectionAssigned;

        /// <summary>
        /// Gives every backing field a non-null start value. Each getter replaces its field on read
        /// unless a value has been assigned through the setter.
        /// </summary>
        static DrarelorDataBaseUtil()
        {
            m_DrarelorBillSqliteConnection = string.Empty;
            m_DRARELORBillPictureDataSqliteConnection = string.Empty;
            m_DrarelorBackUpSqliteConnection = string.Empty;
            m_DrarelorBillPrintSqliteConnection = string.Empty;
            m_DrarelorScanSqliteConnection = string.Empty;
            m_DrarelorScanBakSqliteConnection = string.Empty;
            m_DrarelorSqliteUserCenterConnection = string.Empty;
        }

        public DrarelorDataBaseUtil()
        {
        }

        /// <summary>
        /// 上网采集管理的运单数据库
        /// </summary>
        public static string DrarelorBillSqliteConnection
        {
            get
            {
                if (m_DrarelorBillSqliteConnectionAssigned) return m_DrarelorBillSqliteConnection;
                // The user config override is read on every access unless a value has been assigned. A null or empty value selects
                // the bundled file under the startup folder.
                string conn = UserConfigHelper.GetValue("DrarelorBill", BaseSystemInfo.EncryptDbConnection);
                if (conn == null || conn == "")
                {
                    // With FailIfMissing=false, SQLite creates the file if it is absent instead of
                    // failing to open it.
                    m_DrarelorBillSqliteConnection = "Data Source=" + Application.StartupPath + "\\DataBase\\DRARELOR.Bill.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
                }
                else
                {
                    m_DrarelorBillSqliteConnection = conn;
                }
                return m_DrarelorBillSqliteConnection;
            }
            set { m_DrarelorBillSqliteConnection = value; m_DrarelorBillSqliteConnectionAssigned = true; }
        }

        /// <summary>
        /// 历史运单查询的运单图片数据库
        /// </summary>
        public static string DRARELORBillPictureDataSqliteConnection
        {
            get
            {
                if (m_DRARELORBillPictureDataSqliteConnectionAssigned) return m_DRARELORBillPictureDataSqliteConnection;
                // Reads the same "DrarelorBill" key as DrarelorBillSqliteConnection. When that
                // override is set, both properties return the same string.
                string conn = UserConfigHelper.GetValue("DrarelorBill", BaseSystemInfo.EncryptDbConnection);
                if (conn == null || conn == "")
                {
                    // A negative Cache Size is in KiB: -524288 means 512 MiB. Synchronous=Off with
                    // WAL trades durability on power loss for write speed. No password is set for
                    // this file.
                    m_DRARELORBillPictureDataSqliteConnection = "Data Source=" + Application.StartupPath + "\\DataBase\\DRARELOR.BILL.PICTURE.db;Pooling=true;FailIfMissing=false;Cache Size=-524288;Synchronous=Off;Journal Mode=WAL;";
                }
                else
                {
                    m_DRARELORBillPictureDataSqliteConnection = conn;
                }
                return m_DRARELORBillPictureDataSqliteConnection;
            }
            set { m_DRARELORBillPictureDataSqliteConnection = value; m_DRARELORBillPictureDataSqliteConnectionAssigned = true; }
        }

        /// <summary>
        /// 运单备份数据库
        /// </summary>
        public static string DrarelorBackUpSqliteConnection
        {
            get
            {
                if (m_DrarelorBackUpSqliteConnectionAssigned) return m_DrarelorBackUpSqliteConnection;
                // Has its own override key, "DrarelorBackUp".
                string conn = UserConfigHelper.GetValue("DrarelorBackUp", BaseSystemInfo.EncryptDbConnection);
                if (conn == null || conn == "")
                {
                    // The default file is DRARELOR.Backup.db, the same file
                    // DrarelorScanBakSqliteConnection uses by default.
                    m_DrarelorBackUpSqliteConnection = "Data Source=" + Application.StartupPath + "\\DataBase\\DRARELOR.Backup.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
                }
                else
                {
                    m_DrarelorBackUpSqliteConnection = conn;
                }
                return m_DrarelorBackUpSqliteConnection;
            }
            set { m_DrarelorBackUpSqliteConnection = value; m_DrarelorBackUpSqliteConnectionAssigned = true; }
        }

        /// <summary>
        /// 打印数据库
        /// </summary>
        public static string DrarelorBillPrintSqliteConnection
        {
            get
            {
                if (m_DrarelorBillPrintSqliteConnectionAssigned) return m_DrarelorBillPrintSqliteConnection;
                // Has its own override key, "DrarelorBillPrint".
                string conn = UserConfigHelper.GetValue("DrarelorBillPrint", BaseSystemInfo.EncryptDbConnection);
                if (conn == null || conn == "")
                {
                    m_DrarelorBillPrintSqliteConnection = "Data Source=" + Application.StartupPath + "\\DataBase\\DRARELOR.BillPrint.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
                }
                else
                {
                    m_DrarelorBillPrintSqliteConnection = conn;
                }
                return m_DrarelorBillPrintSqliteConnection;
            }
            set { m_DrarelorBillPrintSqliteConnection = value; m_DrarelorBillPrintSqliteConnectionAssigned = true; }
        }

        /// <summary>
        /// 扫描数据库
        /// </summary>
        public static string DrarelorScanSqliteConnection
        {
            get
            {
                if (m_DrarelorScanSqliteConnectionAssigned) return m_DrarelorScanSqliteConnection;
                // An override under "DrarelorScan" also replaces DrarelorScanBakSqliteConnection and
                // DrarelorSqliteUserCenterConnection, because all three read this key.
                string conn = UserConfigHelper.GetValue("DrarelorScan", BaseSystemInfo.EncryptDbConnection);
                if (conn == null || conn == "")
                {
                    m_DrarelorScanSqliteConnection = "Data Source=" + Application.StartupPath + "\\DataBase\\DRARELOR.Scan.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
                }
                else
                {
                    m_DrarelorScanSqliteConnection = conn;
                }
                return m_DrarelorScanSqliteConnection;
            }
            set { m_DrarelorScanSqliteConnection = value; m_DrarelorScanSqliteConnectionAssigned = true; }
        }

        /// <summary>
        /// The scan backup store. It shares the "DrarelorScan" override key and defaults to
        /// DRARELOR.Backup.db.
        /// </summary>
        public static string DrarelorScanBakSqliteConnection
        {
            get
            {
                if (m_DrarelorScanBakSqliteConnectionAssigned) return m_DrarelorScanBakSqliteConnection;
                // Reads the same key as DrarelorScanSqliteConnection, so a single override points
                // both at one database.
                string conn = UserConfigHelper.GetValue("DrarelorScan", BaseSystemInfo.EncryptDbConnection);
                if (conn == null || conn == "")
                {
                    m_DrarelorScanBakSqliteConnection = "Data Source=" + Application.StartupPath + "\\DataBase\\DRARELOR.Backup.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
                }
                else
                {
                    m_DrarelorScanBakSqliteConnection = conn;
                }
                return m_DrarelorScanBakSqliteConnection;
            }
            set { m_DrarelorScanBakSqliteConnection = value; m_DrarelorScanBakSqliteConnectionAssigned = true; }
        }

        /// <summary>
        /// The shared user store. It shares the "DrarelorScan" override key and falls back to
        /// DRARELOR.UserCenter.db only when that key is empty.
        /// </summary>
        public static string DrarelorSqliteUserCenterConnection
        {
            get
            {
                if (m_DrarelorSqliteUserCenterConnectionAssigned) return m_DrarelorSqliteUserCenterConnection;
                // When "DrarelorScan" is set, this returns the scan connection string rather than
                // the user store path.
                string conn = UserConfigHelper.GetValue("DrarelorScan", BaseSystemInfo.EncryptDbConnection);
                if (conn == null || conn == "")
                {
                    m_DrarelorSqliteUserCenterConnection = "Data Source=" + Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=DB_PASSWORD_PLACEHOLDER";
                }
                else
                {
                    m_DrarelorSqliteUserCenterConnection = conn;
                }
                return m_DrarelorSqliteUserCenterConnection;
            }
            set { m_DrarelorSqliteUserCenterConnection = value; m_DrarelorSqliteUserCenterConnectionAssigned = true; }
        }
    }
}
