using System.Data;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    /// <summary>
    /// 执行查询
    /// </summary>
    public static class SqlHelper
    {
        public static DataTable ExecuteDataTable(IDbHelper dbHelper, string commandText, IDbDataParameter[] dbParameters)
        {
            return dbParameters == null ? dbHelper.Fill(commandText) : dbHelper.Fill(commandText, dbParameters);
        }
    }
}
