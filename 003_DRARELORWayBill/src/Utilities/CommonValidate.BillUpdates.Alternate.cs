/*
 * Provides static helpers for a local SQLite waybill database, plus one call that locks or unlocks
 * bills through the URL from GetBillUrl. UpdateSubBill replaces a waybill's sub-bills inside a
 * single transaction. The three readers return waybill rows, picture rows and a summed TOPAYMENT
 * value. All three filter by the same quoted IN list from JoinBillCodes, or read every row when
 * the code array is null or empty. Each database method opens and disposes its own SqLiteHelper,
 * so calls share no connection or transaction state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.EnumType.Helper;
using System.Data;
using DRARELOR.WayBill.EnumType;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 公用方法类
    /// </summary>
    public partial class CommonValidate
    {
        /// <summary>
        /// 修改本地缓存分单
        /// </summary>
        /// <param name="subBillList"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool UpdateSubBill(IList<DRARELOR_BILL_SUBEntity> subBillList)
        {
            using (SqLiteHelper helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                DRARELOR_BILL_SUBManager subBillManager = new DRARELOR_BILL_SUBManager(helper);
                try
                {
                    // The delete and every insert run in this one transaction, so a failed
                    // insert's rollback also restores the deleted rows. An empty list makes First
                    // throw inside the try, which ends in the catch with a rollback and false.
                    helper.BeginTransaction();
                    //删除原英文字母分单
                    if (subBillManager.Delete(subBillList.First().BILL_CODE) > 0)
                    {
                        //新增分单
                        var subCodeList = subBillList.Select(s => subBillManager.Add(s));
                        //新增是否都成功
                        int countLimit = subCodeList.Where(a => !string.IsNullOrEmpty(a)).Count();
                        // subCodeList is lazy, so the Add calls actually run while Count
                        // enumerates it above. Each entry is inserted once, and success requires
                        // every Add to return a non-empty code.
                        if (subBillList.Count == countLimit)
                        {
                            helper.CommitTransaction();
                            return true;
                        }
                        else
                        {
                            helper.RollbackTransaction();
                            return false;
                        }
                    }
                    else
                    {
                        // When nothing was deleted, the list's entries are added as new sub-waybills.
                        if (subBillList.Count == subBillList.Select(s => subBillManager.Add(s)).Count(a => !string.IsNullOrEmpty(a)))
                        {
                            helper.CommitTransaction();
                            return true;
                        }
                        helper.RollbackTransaction();
                        return false;
                    }

                }
                catch (Exception ex)
                {
                    // Any exception from Delete, Add or the commit undoes the whole transaction,
                    // is logged, and reaches the caller only as false.
                    helper.RollbackTransaction();
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// 锁定或解锁单据
        /// </summary>
        /// <param name="billArray">快递号</param>
        /// <param name="isLock">是否锁定:true 锁定,false 取消锁定</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool LockOrUnLockBill(string[] billArray, bool isLock = true)
        {
            string commitMsg = string.Empty;
            string lockMsg = string.Empty;

            // The bill codes are serialized separately and then spliced into the outer JSON as a
            // raw array rather than a string. For example, {"A1","B2"} first becomes ["A1","B2"]
            // and is then embedded as a quoted string with escaped quotes. Stripping the
            // backslashes and replacing the quote-bracket pairs turns that into
            // "code_paylist":["A1","B2"]. An empty array stays the string "[]", because neither
            // bracket pattern matches. Backslashes are also removed from every other value in the
            // message.
            commitMsg = JsonSerializerHelper.GetJsonSerializerStringFormat(new
                                                                            {
                                                                                pda_code = ClientInfo.ClientCode,
                                                                                station_code = ClientInfo.OrgCode,
                                                                                code_paylist = JsonSerializerHelper.GetJsonSerializerStringFormat(billArray)
                                                                                                                    .Replace("\\",string.Empty),
                                                                                function_code = ClientInfo.FunctionCode,
                                                                                pda_timestamp = ClientInfo.PdaTimestamp,
                                                                                apiToken = ClientInfo.ApiToken
                                                                            })
                                                                            .Replace("\\", string.Empty)
                                                                            .Replace("\"[\"", "[\"")
                                                                            .Replace("\"]\"", "\"]");
            //加锁
            if (isLock)
            {
                // Locking and unlocking differ only in the MsgType passed; the URL, encoding and
                // sign come from the same helpers in both cases.
                lockMsg = OrderSDK.OrderRequest.Send(commitMsg, GetBillUrl(), EncodingUtil.GetEncodingByName(), true, GetBillInterfaceSign(), MsgType.PicLock, "CYVAVIK", null);
            }
            else
            {
                lockMsg = OrderSDK.OrderRequest.Send(commitMsg, GetBillUrl(), EncodingUtil.GetEncodingByName(), true, GetBillInterfaceSign(), MsgType.PicUnLock, "CYVAVIK", null);
            }

            if (string.IsNullOrEmpty(lockMsg))
            {
                return false;
            }
            // If the reply is not valid JSON, DeserializeObject throws, and nothing here catches
            // it, so the exception reaches the caller.
            dynamic lockResult = JsonConvert.DeserializeObject(lockMsg);
            if (lockResult == null)
            {
                return false;
            }
            // Newtonsoft renders a JSON boolean true as "True", so this matches "status":true. A
            // lowercase string "true" or any other value yields false.
            if (lockResult["status"].ToString() == "True")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 根据快递号获取本地完结件
        /// <param name="billArray"></param>
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataTable GetLocalBillByCode(string[] billArray)
        {
            DataTable dtMerRecord = null;
            
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                if (billArray != null && billArray.Length > 0)
                {
                    // Codes are quote-escaped by JoinBillCodes and wrapped in the IN('...')
                    // literal below, so the filter is built as text rather than bound as
                    // parameters.
                    string sFilter = JoinBillCodes(billArray);
                    // The left join keeps waybills that have no DRARELOR_BILL_MESSAGE row; with
                    // SELECT * both tables' columns, including BILL_CODE twice, land in the
                    // result.
                    dtMerRecord = helper.GetDataTable(string.Format("SELECT {2} FROM {1} A LEFT JOIN DRARELOR_BILL_MESSAGE B ON A.[BILL_CODE] =B.BILL_CODE WHERE A.[BILL_CODE] IN('{0}') ORDER BY A.ORDER_TYPE DESC", sFilter, DRARELOR_BILLEntity.TableName, "*"));
                }
                else
                {
                    dtMerRecord = helper.GetDataTable(string.Format("SELECT {1} FROM {0} A LEFT JOIN DRARELOR_BILL_MESSAGE B ON A.[BILL_CODE] =B.BILL_CODE ORDER BY A.ORDER_TYPE DESC", DRARELOR_BILLEntity.TableName, "*"));
                }
                // The name distinguishes this table from the picture table named table2Name.
                dtMerRecord.TableName = "table1Name";
                if (dtMerRecord!=null)
                {
                    // The added Boolean Check column is not in the database; every existing row
                    // gets DBNull in it.
                    dtMerRecord.Columns.Add("Check", System.Type.GetType("System.Boolean"));
                }
                   
            }
            return dtMerRecord;
        }

        /// <summary>
        /// 根据快递号獲取本地图片件
        /// <param name="billArray"></param>
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataTable GetLocalPicturedBillByCode(string[] billArray)
        {
            DataTable dtMerRecord = null;
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                if (billArray != null && billArray.Length > 0)
                {
                    string sFilter = JoinBillCodes(billArray);
                    // Picture rows are read from DRARELOR_BILL_PICTUREDATA alone, with no join,
                    // oldest CREATEON first.
                    dtMerRecord = helper.GetDataTable(string.Format("SELECT {2} FROM {1} A WHERE A.[BILL_CODE] IN('{0}') ORDER BY A.CREATEON", sFilter, "DRARELOR_BILL_PICTUREDATA", "*"));
                }
                else
                {
                    dtMerRecord = helper.GetDataTable(string.Format("SELECT {1} FROM {0} A ORDER BY A.CREATEON", "DRARELOR_BILL_PICTUREDATA", "*"));
                }
                dtMerRecord.TableName = "table2Name";
                if (dtMerRecord!= null)
                {
                    dtMerRecord.Columns.Add("Check", System.Type.GetType("System.Boolean"));
                }
               
            }
            return dtMerRecord;
        }

        /// <summary>
        /// 根据快递号获取应付金额
        /// <param name="billArray"></param>
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static decimal GetToPayMentByCode(string[] billArray)
        {
            decimal num = 0;
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {

                if (billArray == null || billArray.Length == 0)
                {
                    // With no codes, the sum covers every waybill in the local table.
                    num = ObjectToDecimal(helper.ExecuteScalar(string.Format("SELECT SUM({1}) FROM {0} ", DRARELOR_BILLEntity.TableName, DRARELOR_BILLEntity.FieldTOPAYMENT)));
                }
                else
                {
                    string sFilter = JoinBillCodes(billArray);
                    // ExecuteScalar returns the single SUM value, and ObjectToDecimal converts it
                    // to the decimal result.
                    num = ObjectToDecimal(helper.ExecuteScalar(string.Format("SELECT SUM({2}) FROM {1} A WHERE A.[BILL_CODE] IN('{0}')", sFilter, DRARELOR_BILLEntity.TableName, DRARELOR_BILLEntity.FieldTOPAYMENT)));

                }
                return num;
            }
        }

        /// <summary>
        /// 拼接IN条件中的快递号(单引号转义)
        /// </summary>
        /// <param name="billArray"></param>
        /// <returns></returns>
        private static string JoinBillCodes(string[] billArray)
        {
            // Each single quote is doubled, so the codes sit safely inside one quoted literal. For
            // example, {"A1","O'B"} becomes A1','O''B, which the query turns into IN('A1','O''B').
            // A null code is joined as an empty string, giving ''.
            return string.Join("','", billArray.Select(s => s == null ? s : s.Replace("'", "''")).ToArray());
        }
    }

}
