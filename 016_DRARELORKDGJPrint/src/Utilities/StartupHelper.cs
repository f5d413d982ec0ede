using System.IO;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 主窗体显示后的初始化：业务数据库(DataBase/DRARELOR.KDGJBill.db)
    /// </summary>
    public class StartupHelper
    {
        public static void Initialize()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "DataBase"));
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            BaseSystemInfo.BusinessDbConnection = ConStrHelper.BillPrintConnectionString;
        }
    }
}
