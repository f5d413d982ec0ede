/*
 * Reads package (sub-bill) rows from the local SQLite bill database. One method fetches the rows
 * whose BILL_CODE matches any given code, or every row when no codes are given. The other counts
 * the rows matching one sub code. Each call opens its own SqLiteHelper and disposes it in finally.
 * Values are put into the SQL text after their single quotes are doubled.
 */
using DotNet.Utilities;
using System;
using System.Data;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Utilities
{
    public class SubBillHelper
    {
        /// <summary>
        /// 查询列表
        /// </summary>
        public static DataTable GetSubBill(string[] billArray)
        {
            SqLiteHelper sqLiteHelper = null;
            try
            {
                sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
                string strSql;
                if (billArray != null && billArray.Length > 0)
                {
                    // For ["A", "B'C"] the joined text is A','B''C, which the format below wraps
                    // as IN('A','B''C').
                    string billStr = string.Join("','", Array.ConvertAll<string, string>(billArray, EscapeSqlValue));
                    strSql = String.Format("SELECT * FROM {1} WHERE [BILL_CODE] IN('{0}')", billStr, DRARELOR_BILL_SUBEntity.TableName);
                }
                else
                {
                    strSql = String.Format("SELECT * FROM {0}", DRARELOR_BILL_SUBEntity.TableName);
                }


                return sqLiteHelper.Fill(strSql);
            }
            finally
            {
                if (sqLiteHelper != null)
                {
                    sqLiteHelper.Dispose();
                }
            }
        }

        /// <summary>
        /// 判断包裹是否已存在
        /// </summary>
        public static bool ExsitSubBill(string subBillCode)
        {
            SqLiteHelper sqLiteHelper = null;
            try
            {
                sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
                string strSql = String.Format("SELECT COUNT(1) FROM {0} WHERE {1} = '{2}'", DRARELOR_BILL_SUBEntity.TableName, DRARELOR_BILL_SUBEntity.FieldSUB_CODE, EscapeSqlValue(subBillCode));
                Object result = sqLiteHelper.ExecuteScalar(strSql);
                // A null scalar is reported as already existing.
                if (result == null)
                {
                    return true;
                }
                // The cast assumes the count comes back as a long.
                return ((long)result > 0);
            }
            finally
            {
                if (sqLiteHelper != null)
                {
                    sqLiteHelper.Dispose();
                }
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Null passes through, and String.Format then renders it as an empty string, so a null
            // code matches ''.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
