/*
 * Reads waybill and picture rows from local SQLite stores, totals payment columns, counts rows by
 * order type, and drives the upload of selected waybills. SubmitServerBill turns each DataTable
 * row into a bill entity stamped with the signed-in user and company, sends the batch to
 * UploadBill.Upload, and splits the outcome by matching bill codes against what the server
 * returned. For accepted bills it fetches their server copies, queues SMS pushes, uploads their
 * local sub-bill rows and then calls DeleteBill on their codes; rejected bills go to
 * UpdateLocalBillState instead. Each query helper opens and disposes its own SqLiteHelper, so no
 * connection is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DotNet.Utilities;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Model.V2;
using DRARELOR.WayBill.Business;
using System.Runtime.CompilerServices;
using WayBillUpload;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 公共校验类
    /// </summary>
    public partial class CommonValidate
    {

        /// <summary>
        /// 从本地数据库获取相关单据列表
        /// </summary>
        /// <param name="billArray">服务器返回的信息</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetLocalPicturedBillByCode(string[] billArray)
        {
            string strWhere = string.Empty;
            DataTable dtUpload = null;
            // The helper is disposed when the using block ends, including on the return inside it,
            // so every call opens a fresh connection from GetBillPictureSqliteConnection.
            using (SqLiteHelper SQLiteHelper = new SqLiteHelper(GetBillPictureSqliteConnection()))
            {
                // A null or empty array selects every row rather than none.
                if (billArray != null && billArray.Length > 0)
                {
                    // Each code has single quotes doubled and null becomes an empty string, then
                    // codes are joined with ',' so the outer quotes in the query close the list:
                    // ["A1", "B'2"] becomes A1','B''2.
                    strWhere = string.Join("','", billArray.Select(code => (code ?? string.Empty).Replace("'", "''")).ToArray());
                    // Placeholder {2} is * and {1} the table name, giving SELECT * FROM
                    // DRARELOR_BILL_PICTUREDATA A WHERE A.[BILL_CODE] IN('A1','B''2') ORDER BY
                    // A.CREATEON, so rows come back in ascending CREATEON order and unknown codes
                    // simply match nothing.
                    dtUpload = SQLiteHelper.Query(string.Format("SELECT {2} FROM {1} A WHERE A.[BILL_CODE] IN('{0}') ORDER BY A.CREATEON", strWhere, "DRARELOR_BILL_PICTUREDATA", "*"));
                }
                else
                {
                    dtUpload = SQLiteHelper.Query(string.Format("SELECT {1} FROM {0} A ORDER BY A.CREATEON", "DRARELOR_BILL_PICTUREDATA", "*"));
                }
                // The added bool column is unbound and every cell starts as DBNull until a caller
                // sets it; DataColumnCollection.Add throws DuplicateNameException if the query
                // already returned a column named Check.
                dtUpload.Columns.Add("Check", typeof(bool));
                // The same fixed table name is set whether or not the result was filtered by
                // codes.
                dtUpload.TableName = "table2Name";
                return dtUpload;
            }
        }


        /// <summary>
        /// 从本地数据库获取单子汇总应收金额
        /// </summary>
        /// <param name="billArray">服务器返回的信息</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal GetToPayMentByCode(string[] billArray)
        {
            string strWhere = string.Empty;
            decimal decToPayMent;
            // Unlike the picture query, this sum reads the waybill store from
            // GetBillSqliteConnection.
            using (SqLiteHelper SQLiteHelper = new SqLiteHelper(GetBillSqliteConnection()))
            {
                // A null or empty array sums over the whole table.
                if (billArray != null && billArray.Length > 0)
                {
                    strWhere = string.Join("','", billArray.Select(code => (code ?? string.Empty).Replace("'", "''")).ToArray());
                    // SQL SUM skips NULL amounts and each row matches IN at most once, so ["A1",
                    // "A1"] with A1 at 10 still yields 10; with A1 at 10 and B2 at 5.5 the scalar
                    // is 15.5 before Convert.ToDecimal turns it into a decimal.
                    decToPayMent = Convert.ToDecimal(SQLiteHelper.GetSingle(string.Format("SELECT SUM({2}) FROM {1} A WHERE A.[BILL_CODE] IN('{0}')", strWhere, DRARELOR_BILLEntity.TableName, DRARELOR_BILLEntity.FieldTOPAYMENT)));
                }
                else
                {
                    // Unfiltered total over every local waybill row.
                    decToPayMent = Convert.ToDecimal(SQLiteHelper.GetSingle(string.Format("SELECT SUM({1}) FROM {0} ", DRARELOR_BILLEntity.TableName, DRARELOR_BILLEntity.FieldTOPAYMENT)));
                }                
                return decToPayMent;
            }
        }



        /// <summary>
        /// 从本地数据库获取单子汇总货款金额
        /// </summary>
        /// <param name="billArray">服务器返回的信息</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal GetGoodsPayMentByCode(string[] billArray)
        {
            string strWhere = string.Empty;
            decimal decToPayMent;
            // Same shape as GetToPayMentByCode, but summing the column named by
            // FieldGOODS_PAYMENT.
            using (SqLiteHelper SQLiteHelper = new SqLiteHelper(GetBillSqliteConnection()))
            {
                if (billArray != null && billArray.Length > 0)
                {
                    // Quotes are doubled exactly as in the other helpers, so a code like B'2 stays
                    // one literal inside IN.
                    strWhere = string.Join("','", billArray.Select(code => (code ?? string.Empty).Replace("'", "''")).ToArray());
                    decToPayMent = Convert.ToDecimal(SQLiteHelper.GetSingle(string.Format("SELECT SUM({2}) FROM {1} A WHERE A.[BILL_CODE] IN('{0}')", strWhere, DRARELOR_BILLEntity.TableName, DRARELOR_BILLEntity.FieldGOODS_PAYMENT)));
                }
                else
                {
                    // With no codes given, the sum spans every row in the waybill table.
                    decToPayMent = Convert.ToDecimal(SQLiteHelper.GetSingle(string.Format("SELECT SUM({1}) FROM {0} ", DRARELOR_BILLEntity.TableName,  DRARELOR_BILLEntity.FieldGOODS_PAYMENT)));
                }
                return decToPayMent;
            }
        }

        /// <summary>
        /// 获取数据源视图中的优鲜仓记录数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetExcellentFreshCount(DataView view)
        {
            DataView fresh = view;

            // Select runs against a copy of the rows the view currently shows, and counts rows
            // whose ORDER_TYPE equals '2'.
            return fresh.ToTable().Select("ORDER_TYPE = '2'").Length;
        }
        /// <summary>
        /// 获取数据表是的优鲜仓记录数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetExcellentFreshDataTableRows(DataTable table)
        {
            // Counts every row of the given table whose ORDER_TYPE equals '2'; a table without an
            // ORDER_TYPE column makes Select throw an EvaluateException.
            return table.Select("ORDER_TYPE = '2'").Length;
        }

        /// <summary>
        /// Uploads every row of dt as one batch and returns the list UploadBill.Upload reported as
        /// accepted; SuccessBillList and FailedBillList are that split by BILL_CODE, and all three
        /// are null when dt is null or empty or when any step throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DRARELOR_BILLEntityExtend> SubmitServerBill(DataTable dt, out List<DRARELOR_BILLEntityExtend> SuccessBillList, out List<DRARELOR_BILLEntityExtend> FailedBillList)
        {
            // Nothing is uploaded for a null or row-less table; control drops to the null returns
            // at the end.
            if (dt != null && dt.Rows.Count > 0)
            {
                try
                {
                    List<DRARELOR_BILLEntityExtend> billList = new List<DRARELOR_BILLEntityExtend>();

                    List<SmsPushEntity> subList = new List<SmsPushEntity>();

                    List<DRARELOR_BILLEntityExtend> SuccessList = new List<DRARELOR_BILLEntityExtend>();

                    List<DRARELOR_BILLEntityExtend> failedList = new List<DRARELOR_BILLEntityExtend>();

                    // One entity per row, filled from the row's columns by GetFrom, so the batch
                    // order follows the row order of dt.
                    foreach (DataRow dr in dt.Rows)
                    {
                        DRARELOR_BILLEntityExtend entity = new DRARELOR_BILLEntityExtend();

                        entity.GetFrom(dr);

                        // The message part gets the same codes and phone numbers as the bill, plus
                        // the current user's name and code and the company name as creator.
                        entity.DrarelorBillMessage.BILL_CODE = entity.BILL_CODE;
                        entity.DrarelorBillMessage.SEND_MAN = entity.SEND_MAN;
                        entity.DrarelorBillMessage.SEND_PHONE = entity.SEND_PHONE;
                        entity.DrarelorBillMessage.RECEIVE_MAN = entity.RECEIVE_MAN;
                        entity.DrarelorBillMessage.RECEIVE_PHONE = entity.RECEIVE_PHONE;
                        entity.DrarelorBillMessage.CREATEUSERNAME = BaseSystemInfo.UserInfo.UserName; ;
                        entity.DrarelorBillMessage.CreateBy = BaseSystemInfo.UserInfo.Code;
                        entity.DrarelorBillMessage.CREATESITE = BaseSystemInfo.CompanyName;
                        // DateTime.Now is read twice, so CreateOn and ModifiedOn are local times
                        // that can differ by a few ticks.
                        entity.DrarelorBillMessage.CreateOn = DateTime.Now;
                        entity.DrarelorBillMessage.ModifiedOn = DateTime.Now;


                        billList.Add(entity);
                    }

                    if (billList.Any())
                    {
                        // tempList is taken as the bills the server accepted; the three blocks
                        // below pick full, none or partial success by comparing its count with
                        // billList.Count.
                        List<DRARELOR_BILLEntityExtend> tempList = UploadBill.Upload(billList);
                        // Full success is decided by count alone, so every local bill counts as
                        // successful and no codes are compared.
                        if (tempList.Count == billList.Count && tempList.Count > 0)//全部上传成功
                        {
                            //上传成功记录
                            SuccessList = billList;

                            // Notification flags are read from the bills returned by GetBillNew,
                            // not from the local rows.
                            List<DRARELOR_BILLEntityExtend> serverList = BillNotifier.NumberSource.GetBillNew(tempList);
                            if (serverList.Any())
                            {
                                foreach (DRARELOR_BILLEntityExtend bill in serverList)
                                {

                                    // The flags form a bitmask: DISP_RECEIVE_TYPE adds 1 and
                                    // DISP_DISPA_TYPE adds 8, so both set gives 9 and neither
                                    // gives 0 with no receiver push.
                                    int type = 0;
                                    if (bill.DrarelorBillMessage.DISP_RECEIVE_TYPE == 1)
                                    {
                                        type += 1;
                                    }
                                    if (bill.DrarelorBillMessage.DISP_DISPA_TYPE == 1)
                                    {
                                        type += 8;
                                    }
                                    if (type > 0)
                                    {

                                        // The receiver push goes to RECEIVE_PHONE and carries the
                                        // combined mask as subscriptionCategory, with the
                                        // signed-in user's account fields copied into each push.
                                        subList.Add(new SmsPushEntity()
                                        {
                                            id = Guid.NewGuid().ToString(),
                                            billCode = bill.BILL_CODE,
                                            pushCategory = "Other",
                                            pushTarget = DrarelorInterfaceUrlUtil.OrderSmsUrl,
                                            pushTime = 2,
                                            subscriptionCategory = type,
                                            createBy = BaseSystemInfo.UserInfo.Code,
                                            subscriptionSource = "其他",
                                            SystemCode = "YDGL",
                                            AccountCode = BaseSystemInfo.UserInfo.Code,
                                            Password = BaseSystemInfo.UserInfo.Password,
                                            Application = BaseSystemInfo.UserInfo.CompanyCode,
                                            UserId = BaseSystemInfo.UserInfo.Id,
                                            SendTo =  bill.RECEIVE_PHONE,
                                            CompanyId = BaseSystemInfo.UserInfo.CompanyId,
                                            CompanyName = BaseSystemInfo.UserInfo.CompanyName,
                                            RealName = BaseSystemInfo.UserInfo.RealName,
                                            NickName= BaseSystemInfo.UserInfo.NickName,
                                            OpenId = BaseSystemInfo.UserInfo.OpenId
                                        });

                                    }
                                    // Checked independently of the mask, so one bill can queue two
                                    // pushes: one to the receiver and one with category 16 to
                                    // SEND_PHONE.
                                    if (bill.DrarelorBillMessage.SEND_SIGN_TYPE == 1)
                                    {
                                        subList.Add(new SmsPushEntity()
                                        {
                                            id = Guid.NewGuid().ToString(),
                                            billCode = bill.BILL_CODE,
                                            pushCategory = "Other",
                                            pushTarget = DrarelorInterfaceUrlUtil.OrderSmsUrl,
                                            pushTime = 2,
                                            subscriptionCategory = 16,
                                            createBy = BaseSystemInfo.UserInfo.Code,
                                            subscriptionSource = "其他",
                                            SystemCode = "YDGL",
                                            AccountCode = BaseSystemInfo.UserInfo.Code,
                                            Password = BaseSystemInfo.UserInfo.Password,
                                            Application = BaseSystemInfo.UserInfo.CompanyCode,
                                            UserId = BaseSystemInfo.UserInfo.Id,
                                            SendTo = bill.SEND_PHONE,
                                            CompanyId = BaseSystemInfo.UserInfo.CompanyId,
                                            CompanyName = BaseSystemInfo.UserInfo.CompanyName,
                                            RealName = BaseSystemInfo.UserInfo.RealName,
                                            NickName = BaseSystemInfo.UserInfo.NickName,
                                            OpenId = BaseSystemInfo.UserInfo.OpenId
                                        });
                                    }
                                }
                                #region 发送短信
                                // All pushes for the batch go out in one call, made only when
                                // GetBillNew returned at least one bill.
                                BillNotifier.NumberSource.Upload(subList);
                                #endregion
                            }

                            //处理下级单头明细

                            if (billList.Count > 0)//有待修改的单子
                            {

                                // Sub-bill rows are read from the local store for every uploaded
                                // code, and this happens before DeleteBill is called for the same
                                // codes.
                                DataTable subDataTable = GetLocalSubBill(billList.Select(a => a.BILL_CODE).ToArray());
                                if (subDataTable != null && subDataTable.Rows.Count > 0)
                                {
                                    List<DRARELOR_BILL_SUBEntity> subEntities = new List<DRARELOR_BILL_SUBEntity>();
                                    foreach (DataRow dr in subDataTable.Rows)
                                    {
                                        DRARELOR_BILL_SUBEntity sub_Entity = new DRARELOR_BILL_SUBEntity();
                                        sub_Entity.GetFrom(dr);
                                        subEntities.Add(sub_Entity);
                                    }
                                    //处理下级
                                    BillUploader.UploadBills(subEntities);
                                }
                            }
                            //处理下级单头明细完毕

                            string[] strServerCodeArray = tempList.Select(a => a.BILL_CODE).ToArray();

                            if (strServerCodeArray.Length > 0)//有待修改的单子
                            {

                                // Codes come from the server's list, which in this branch has the
                                // same count as billList.
                                DeleteBill(strServerCodeArray);//删除与服务器相同的单子
                            }
                        }

                        // Every bill was rejected; no SMS, sub-bill upload or delete happens for
                        // this batch.
                        if (tempList.Count == 0)//全部上传失败
                        {
                            //上传失败记录
                            failedList = billList;

                            // All codes are marked with the UploadState of the first bill, so
                            // bills with differing states all receive that one value.
                            UpdateLocalBillState(billList.Select(a => a.BILL_CODE).ToArray(), billList.First().UploadState);

                        }

                        // Partial success: the server accepted some but not all bills.
                        if (tempList.Count > 0 && tempList.Count != billList.Count)//部分上传成功
                        {
                            //上传成功记录
                            SuccessList = billList.Where(a => tempList.Select(b => b.BILL_CODE).Contains(a.BILL_CODE)).ToList();

                            //上传失败记录
                            failedList = billList.Where(a => !tempList.Select(b => b.BILL_CODE).Contains(a.BILL_CODE)).ToList();

                            // Only accepted bills are looked up for SMS pushes; the flag and mask
                            // rules match the full-success block.
                            List<DRARELOR_BILLEntityExtend> serverList = BillNotifier.NumberSource.GetBillNew(SuccessList);
                            if (serverList.Any()) //这些单子添加消息推送
                            {
                                foreach (DRARELOR_BILLEntityExtend bill in serverList)
                                {
                                    int type = 0;
                                    if (bill.DrarelorBillMessage.DISP_RECEIVE_TYPE == 1)
                                    {
                                        type += 1;
                                    }
                                    if (bill.DrarelorBillMessage.DISP_DISPA_TYPE == 1)
                                    {
                                        type += 8;
                                    }
                                    if (type > 0)
                                    {

                                        subList.Add(new SmsPushEntity()
                                        {
                                            id = Guid.NewGuid().ToString(),
                                            billCode = bill.BILL_CODE,
                                            pushCategory = "Other",
                                            pushTarget = DrarelorInterfaceUrlUtil.OrderSmsUrl,
                                            pushTime = 2,
                                            subscriptionCategory = type,
                                            createBy = BaseSystemInfo.UserInfo.Code,
                                            subscriptionSource = "其他",
                                            SystemCode = "YDGL",
                                            AccountCode = BaseSystemInfo.UserInfo.Code,
                                            Password = BaseSystemInfo.UserInfo.Password,
                                            Application = BaseSystemInfo.UserInfo.CompanyCode,
                                            UserId = BaseSystemInfo.UserInfo.Id,
                                            SendTo = bill.RECEIVE_PHONE,
                                            CompanyId = BaseSystemInfo.UserInfo.CompanyId,
                                            CompanyName = BaseSystemInfo.UserInfo.CompanyName,
                                            RealName = BaseSystemInfo.UserInfo.RealName
                                        });

                                    }
                                    if (bill.DrarelorBillMessage.SEND_SIGN_TYPE == 1)
                                    {
                                        subList.Add(new SmsPushEntity()
                                        {
                                            id = Guid.NewGuid().ToString(),
                                            billCode = bill.BILL_CODE,
                                            pushCategory = "Other",
                                            pushTarget = DrarelorInterfaceUrlUtil.OrderSmsUrl,
                                            pushTime = 2,
                                            subscriptionCategory = 16,
                                            createBy = BaseSystemInfo.UserInfo.Code,
                                            subscriptionSource = "其他",
                                            SystemCode = "YDGL",
                                            AccountCode = BaseSystemInfo.UserInfo.Code,
                                            Password = BaseSystemInfo.UserInfo.Password,
                                            Application = BaseSystemInfo.UserInfo.CompanyCode,
                                            UserId = BaseSystemInfo.UserInfo.Id,
                                            SendTo = bill.SEND_PHONE,
                                            CompanyId = BaseSystemInfo.UserInfo.CompanyId,
                                            CompanyName = BaseSystemInfo.UserInfo.CompanyName,
                                            RealName = BaseSystemInfo.UserInfo.RealName
                                        });
                                    }
                                }
                                #region 发送短信
                                // Pushes for the accepted bills are sent together, only when
                                // GetBillNew returned something.
                                BillNotifier.NumberSource.Upload(subList);
                                #endregion
                            }
                            if (tempList.Count == 0)//都不存在于数据库
                            {
                                UpdateLocalBillState(billList.Select(a => a.BILL_CODE).ToArray(), billList.First().UploadState);
                            }
                            else
                            {
                                if (failedList.Any())
                                {
                                    // Failed bills are all marked with the UploadState of the
                                    // first failed bill.
                                    UpdateLocalBillState(failedList.Select(a => a.BILL_CODE).ToArray(), failedList.First().UploadState);
                                }
                            }

                            if (SuccessList.Count > 0)//有待修改的单子
                            {

                                // Sub-bill rows are gathered only for the accepted codes, again
                                // before DeleteBill runs.
                                DataTable subDataTable = GetLocalSubBill(SuccessList.Select(a => a.BILL_CODE).ToArray());
                                if (subDataTable != null && subDataTable.Rows.Count > 0)
                                {
                                    List<DRARELOR_BILL_SUBEntity> subEntities = new List<DRARELOR_BILL_SUBEntity>();
                                    foreach (DataRow dr in subDataTable.Rows)
                                    {
                                        DRARELOR_BILL_SUBEntity sub_Entity = new DRARELOR_BILL_SUBEntity();
                                        sub_Entity.GetFrom(dr);
                                        subEntities.Add(sub_Entity);
                                    }

                                    BillUploader.UploadBills(subEntities);
                                }
                            }

                            string[] strServerCodeArray = SuccessList.Select(a => a.BILL_CODE).ToArray();

                            if (strServerCodeArray.Length > 0)//有待修改的单子
                            {

                                // Only accepted codes reach DeleteBill, so failed bills stay in
                                // the local store with their updated state.
                                DeleteBill(strServerCodeArray);//删除与服务器相同的单子
                            }
                        }

                        // Outputs are assigned here on the normal path; in the full-failure case
                        // SuccessBillList stays an empty list rather than null.
                        SuccessBillList = SuccessList;

                        FailedBillList = failedList;

                        // The return value is the server's list, not SuccessList, so callers
                        // wanting local entities should use the out lists.
                        return tempList;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed; SMS queueing, sub-bill uploads,
                    // deletes or state updates done before it are not rolled back, yet the caller
                    // sees only null outputs.
                    LogUtil.WriteException(ex);

                    //上传成功记录
                    SuccessBillList = null;

                    //上传失败记录
                    FailedBillList = null;
                    return null;
                }
            }

            //上传成功记录
            SuccessBillList = null;

            //上传失败记录
            FailedBillList = null;

            return null;
        }



        /// <summary>
        /// 判断本地数据库中是否存在该单号
        /// </summary>
        /// <param name="billCode">单号</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean ExistLocalBill(string billCode)
        {
            using (SqLiteHelper SQLiteHelper = new SqLiteHelper(GetBillSqliteConnection()))
            {

                DRARELOR_BILLManager zbmanage = new DRARELOR_BILLManager(SQLiteHelper);
                // The code has single quotes doubled and null becomes an empty string, so the
                // query always compares BILL_CODE with one string literal.
                string strYN = "SELECT COUNT(1) FROM " + DRARELOR_BILLEntity.TableName + " WHERE BILL_CODE ='"+ (billCode ?? string.Empty).Replace("'", "''") + "'";

                DataTable dtJudge = zbmanage.GetList(strYN);

               

                // COUNT(1) yields exactly one row, so the Rows.Count check guards only an empty
                // result; any count above zero, including duplicates of the code, returns true.
                if (dtJudge.Rows.Count > 0 && Convert.ToInt32((dtJudge.Rows[0][0]).ToString()) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }
















    }
}
