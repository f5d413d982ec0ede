/*
 * Builds three connection strings once, each pointing at its own .db file in the DataBase folder
 * beside the executable. Callers only read the readonly static fields, so the paths are fixed for
 * the life of the process.
 */
using System.Windows.Forms;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    /// <summary>
    /// 数据库连接字符串
    /// </summary>
    public class ConStrHelper
    {
        /// <summary>
        /// Runs before any of the fields is first read, so Application.StartupPath is taken at that
        /// moment. FailIfMissing=false tells the provider to create an absent database file instead
        /// of failing.
        /// </summary>
        static ConStrHelper()
        {
            // StartupPath uses backslashes and the rest of the path uses forward slashes; Windows
            // accepts both.
            BillPrintConnectionString = string.Format("Data Source={0}/DataBase/DRARELOR.KDGJBill.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD", Application.StartupPath);
            BillPrintBackConnectionString = string.Format("Data Source={0}/DataBase/DRARELOR.Backup.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD", Application.StartupPath);
            BillCenterConnectionString = string.Format("Data Source={0}/DataBase/DRARELOR.KDGJUserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD", Application.StartupPath);
        }

        /// <summary>
        /// 本地数据运单连接字符
        /// </summary>
        public static readonly string BillPrintConnectionString;

        /// <summary>
        /// 本地数据运单备用数据库连接字符
        /// </summary>
        public static readonly string BillPrintBackConnectionString;

        /// <summary>
        /// 本地数据用户中心数据链接
        /// </summary>
        public static readonly string BillCenterConnectionString;
    }
}
