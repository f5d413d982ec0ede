using DotNet.Utilities;

namespace DRARELOR.WayBill.Utilities
{
    public partial class DrarelorDataBaseUtil
    {
        /// <summary>
        /// The common basic-data database (area table with the to-payment limits). The setting
        /// "CommonBasic" names it; without it the local bill database is used, whose schema
        /// (DataBase/DRARELOR.Bill.sql) holds the BASEAREA table too.
        /// </summary>
        public static string CommonBasicSqliteConnection
        {
            get
            {
                string conn = UserConfigHelper.GetValue("CommonBasic") as string;
                return string.IsNullOrEmpty(conn) ? DrarelorBillSqliteConnection : conn;
            }
        }
    }
}
