using System;
using System.Data;
using DotNet.Utilities;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;

namespace DRARELOR.WayBill.Business
{
    /// <summary>
    /// 员工信息资料
    /// </summary>
    public class InformationManagement
    {
        public DataTable GetData(string id)
        {
            DataTable dt = new DataTable();
            SqLiteHelper db = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorSqliteUserCenterConnection);
            // The id is bound as a parameter rather than concatenated into the SQL text.
            string sql = "select * from baseorganize where baseorganize.id=" + db.GetParameter("id");

            // Returns an empty table when no organization row matches.
            db.Fill(dt, sql, new IDbDataParameter[] { db.MakeParameter("id", id) });
            return dt;
        }

        /// <summary>
        /// 删除所有数据
        /// </summary>
        /// <returns>影响行数</returns>
        public int deleteTable()
        {
            // Any failure returns 0, the same value as clearing an already empty table, so callers
            // cannot tell the two apart.
            try
            {
                SqLiteHelper db = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
                // Removes every row, because there is no WHERE clause.
                string sql = "delete from " + DRARELOR_BILLEntity.TableName;
                return db.ExecuteNonQuery(sql);
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
