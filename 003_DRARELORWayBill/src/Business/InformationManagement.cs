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
            // Any failure is passed on to the caller as an exception, so a return of 0 means
            // the table was already empty.
            try
            {
                SqLiteHelper db = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
                // Removes every row, because there is no WHERE clause.
                string sql = "delete from " + DRARELOR_BILLEntity.TableName;
                return db.ExecuteNonQuery(sql);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
