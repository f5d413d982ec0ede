/*
 * Wraps local SQLite work and one remote call in static methods that a form can call directly.
 * Each database method opens its own SqLiteHelper on the shared bill connection and disposes it
 * before returning, so no state is kept between calls. The two update methods work inside a
 * transaction and turn any exception into a logged rollback and a false result. The lookup lets
 * exceptions reach the caller. The lock method builds a JSON payload from the current user's info
 * and reports the remote service's status flag as a bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;

using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.EnumType;
using DRARELOR.WayBill.Utilities;
using DotNet.Model;
using DotNet.Utilities;
using OrderSDK;

namespace DRARELOR.WayBill.Utilities
{
    public partial class CommonValidate
    {
        /// <summary>
        /// 更新主单信息
        /// </summary>
        /// <param name="messageEntity"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool UpdateBillMessage(DRARELOR_BILL_MESSAGEEntity messageEntity)
        {
            // Created outside the try, so a failure while constructing the helper reaches the
            // caller instead of the catch below.
            SqLiteHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);

            try
            {

                var messageManager = new DRARELOR_BILL_MESSAGEManager(dbHelper);

                try
                {
                    dbHelper.BeginTransaction();

                    // Success means the update touched at least one row; zero rows returns false
                    // without a commit.
                    if (messageManager.Update(messageEntity, dbHelper) > 0)
                    {
                        dbHelper.CommitTransaction();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (System.Exception e)
                {
                    // Any exception from the update is rolled back and logged, and the caller sees
                    // only false.
                    dbHelper.RollbackTransaction();
                    LogUtil.WriteException(e);

                    return false;
                }
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }

        }

        /// <summary>
        /// 更新子单信息
        /// </summary>
        /// <param name="subBillList"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool UpdateSubBill(IList<DRARELOR_BILL_SUBEntity> subBillList)
        {
            var dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            // The using block disposes the helper on every return path, including the one through
            // the catch.
            using (dbHelper)
            {
                DRARELOR_BILL_SUBManager subBillManager = new DRARELOR_BILL_SUBManager(dbHelper);
                try
                {
                    dbHelper.BeginTransaction();
                    // The first entry's BILL_CODE decides which existing sub-bills are deleted. An
                    // empty list throws here, and the catch turns that into a rollback and false.
                    var billCode = subBillList.First().BILL_CODE;
                    var deleteRows = subBillManager.Delete(billCode);
                    if (deleteRows > 0)
                    {
                        // Count forces every Add to run. An Add that returns a null or empty id is
                        // not counted, so one failed insert makes the totals differ and the whole
                        // delete-and-insert is rolled back. For example, three entries with ids
                        // "7", "" and "9" give 2, not 3.
                        var savedBillCount = subBillList.Select(p => subBillManager.Add(p)).Count(id => !string.IsNullOrEmpty(id));
                        if (subBillList.Count == savedBillCount)
                        {
                            dbHelper.CommitTransaction();
                            return true;
                        }
                        else
                        {
                            dbHelper.RollbackTransaction();
                            return false;
                        }
                    }
                    else
                    {
                        // When no rows were deleted, the list's entries are added as new sub-bills.
                        var addedBillCount = subBillList.Select(p => subBillManager.Add(p)).Count(id => !string.IsNullOrEmpty(id));
                        if (subBillList.Count == addedBillCount)
                        {
                            dbHelper.CommitTransaction();
                            return true;
                        }
                        dbHelper.RollbackTransaction();
                        return false;
                    }

                }
                catch (System.Exception e)
                {
                    dbHelper.RollbackTransaction();
                    LogUtil.WriteException(e);
                    return false;
                }
            }
        }

        /// <summary>
        /// 锁定或者解锁单号.
        /// </summary>
        /// <param name="billArray"></param>
        /// <param name="isLock"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool LockOrUnLockBill(string[] billArray, bool isLock = true)
        {
            var para = new
            {
                siteId = BaseSystemInfo.UserInfo.CompanyId,
                lockName = BaseSystemInfo.UserInfo.UserName,
                billCodes = billArray,
                companyName = BaseSystemInfo.UserInfo.CompanyName,
                nickName = BaseSystemInfo.UserInfo.NickName,
                openId = BaseSystemInfo.UserInfo.OpenId
            };
            // billCodes is serialized as a real array. For {"A1"}, the JSON has "billCodes":["A1"].
            string content = JsonConvert.SerializeObject(para);

            string bServerResponse;
            // Only the message type differs between lock and unlock.
            if (isLock == true)
            {
                bServerResponse = OrderRequest.Send(content, GetBillUrl(), Encoding.UTF8, true, GetBillInterfaceSign(), MsgType.PicLock, "CYVAVIK", null);
            }
            else
            {
                bServerResponse = OrderRequest.Send(content, GetBillUrl(), Encoding.UTF8, true, GetBillInterfaceSign(), MsgType.PicUnLock, "CYVAVIK", null);
            }
            if (bServerResponse.Length <= 0)
            {
                return false;
            }

            dynamic result = JsonConvert.DeserializeObject(bServerResponse);
            if (result == null)
            {
                return false;
            }

            // Json.NET renders a boolean true token as "True", so a JSON true status gives true
            // and any other value gives false.
            if (result["status"].ToString() == "True")
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 查询本地的运单.
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataTable GetLocalBillByCode(string[] billArray)
        {
            DataTable result;
            SqLiteHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            try
            {
                DataTable table;
                // A null or empty array lists every local bill instead of filtering.
                if (billArray != null && billArray.Length != 0)
                {
                    // Single quotes are doubled so each code stays inside its SQL literal. For
                    // example, {"A1","B'2"} becomes IN('A1','B''2').
                    var billStr = string.Join("','", billArray.Select(p => p == null ? p : p.Replace("'", "''")));
                    // The LEFT JOIN keeps bills that have no message row, leaving the B columns
                    // null. Rows come out with ORDER_TYPE descending, then the newest CREATEON
                    // first.
                    table = dbHelper.Fill(string.Format("SELECT {2} FROM {1} A LEFT JOIN DRARELOR_BILL_MESSAGE B ON A.[BILL_CODE] =B.BILL_CODE WHERE A.[BILL_CODE] IN('{0}') ORDER BY A.ORDER_TYPE DESC,A.CREATEON DESC", billStr, DRARELOR_BILLEntity.TableName, "*"));
                }
                else
                {
                    table = dbHelper.Fill(string.Format("SELECT {1} FROM {0} A LEFT JOIN DRARELOR_BILL_MESSAGE B ON A.[BILL_CODE] =B.BILL_CODE ORDER BY A.ORDER_TYPE DESC,A.CREATEON DESC", DRARELOR_BILLEntity.TableName, "*"));
                }
                // This is an extra unbound column for row selection, and its values start as
                // DBNull.
                table.Columns.Add("Check", typeof(bool));
                table.TableName = "table1Name";

                result = table;
            }
            finally
            {
                // There is no catch here, so a failing query reaches the caller after the helper
                // is disposed.
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }
            return result;
        }

    }
}
