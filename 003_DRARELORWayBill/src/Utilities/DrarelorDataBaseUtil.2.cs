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

        /// <summary>
        /// 历史运单查询的运单图片数据库
        /// </summary>
        private static string m_DRARELORBillPictureDataSqliteConnection;

        /// <summary>
        /// 运单备份数据库（不同于扫描备份）
        /// </summary>
        private static string m_DrarelorBackUpSqliteConnection;

        /// <summary>
        /// 打印数据库
        /// </summary>
        private static string m_DrarelorBillPrintSqliteConnection;

        /// <summary>
        /// 扫描管理的扫描数据库
        /// </summary>
        private static string m_DrarelorScanSqliteConnection;

        /// <summary>
        /// 扫描管理的扫描备份数据库(关盘后生成过去3天的运单备份库)
        /// </summary>
        private static string m_DrarelorScanBakSqliteConnection;


        /// <summary>
        /// 统一的人员数据库连接（包括89,557,666,724，1号）
        /// </summary>
        private static string m_DrarelorSqliteUserCenterConnection;

        /// <summary>
        /// Gives every backing field a non-null start value. Each getter replaces its field on read
        /// anyway.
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
                // The user config override is read on every access. A null or empty value selects
                // the bundled file under the startup folder.
                string conn = (string)UserConfigHelper.GetValue("DrarelorBill", BaseSystemInfo.EncryptDbConnection);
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
            set { m_DrarelorBillSqliteConnection = value; }
        }

        /// <summary>
        /// 历史运单查询的运单图片数据库
        /// </summary>
        public static string DRARELORBillPictureDataSqliteConnection
        {
            get
            {
                // Reads the same "DrarelorBill" key as DrarelorBillSqliteConnection. When that
                // override is set, both properties return the same string.
                string conn = (string)UserConfigHelper.GetValue("DrarelorBill", BaseSystemInfo.EncryptDbConnection);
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
            set { m_DRARELORBillPictureDataSqliteConnection = value; }
        }

        /// <summary>
        /// 运单备份数据库
        /// </summary>
        public static string DrarelorBackUpSqliteConnection
        {
            get
            {
                // Has its own override key, "DrarelorBackUp".
                string conn = (string)UserConfigHelper.GetValue("DrarelorBackUp", BaseSystemInfo.EncryptDbConnection);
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
            set { m_DrarelorBackUpSqliteConnection = value; }
        }

        /// <summary>
        /// 打印数据库
        /// </summary>
        public static string DrarelorBillPrintSqliteConnection
        {
            get
            {
                // Has its own override key, "DrarelorBillPrint".
                string conn = (string)UserConfigHelper.GetValue("DrarelorBillPrint", BaseSystemInfo.EncryptDbConnection);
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
            set { m_DrarelorBillPrintSqliteConnection = value; }
        }

        /// <summary>
        /// 扫描数据库
        /// </summary>
        public static string DrarelorScanSqliteConnection
        {
            get
            {
                // An override under "DrarelorScan" also replaces DrarelorScanBakSqliteConnection and
                // DrarelorSqliteUserCenterConnection, because all three read this key.
                string conn = (string)UserConfigHelper.GetValue("DrarelorScan", BaseSystemInfo.EncryptDbConnection);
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
            set { m_DrarelorScanSqliteConnection = value; }
        }

        /// <summary>
        /// The scan backup store. It shares the "DrarelorScan" override key and defaults to
        /// DRARELOR.Backup.db.
        /// </summary>
        public static string DrarelorScanBakSqliteConnection
        {
            get
            {
                // Reads the same key as DrarelorScanSqliteConnection, so a single override points
                // both at one database.
                string conn = (string)UserConfigHelper.GetValue("DrarelorScan", BaseSystemInfo.EncryptDbConnection);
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
            set { m_DrarelorScanBakSqliteConnection = value; }
        }

        /// <summary>
        /// The shared user store. It shares the "DrarelorScan" override key and falls back to
        /// DRARELOR.UserCenter.db only when that key is empty.
        /// </summary>
        public static string DrarelorSqliteUserCenterConnection
        {
            get
            {
                // When "DrarelorScan" is set, this returns the scan connection string rather than
                // the user store path.
                string conn = (string)UserConfigHelper.GetValue("DrarelorScan", BaseSystemInfo.EncryptDbConnection);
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
            set { m_DrarelorSqliteUserCenterConnection = value; }
        }
    }
}
