using System.Data;

namespace DRARELOR.WayBill.Business
{
    public partial class BASEAREAManagerExtend
    {
        /// <summary>Rows of the area table matching a SQL condition, sorted by order (either may be empty).</summary>
        public DataTable GetDataTable(string condition, IDbDataParameter[] dbParameters, string order)
        {
            string sql = "SELECT * FROM " + CurrentTableName;
            if (!string.IsNullOrEmpty(condition)) sql += " WHERE " + condition;
            if (!string.IsNullOrEmpty(order)) sql += " ORDER BY " + order;
            return dbParameters == null ? DbHelper.Fill(sql) : DbHelper.Fill(sql, dbParameters);
        }
    }
}
