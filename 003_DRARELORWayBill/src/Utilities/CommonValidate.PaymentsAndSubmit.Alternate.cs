/*
 * Moves locally stored waybills to the server and answers small questions about the local SQLite
 * waybill store and about in-memory order tables. SubmitServerBill is the main path: it turns
 * DataTable rows into bill entities and uploads them. It then splits them into succeeded and
 * failed sets by comparing the upload result with the input. Succeeded bills get their message
 * records uploaded, SMS subscriptions pushed and sub-bills inserted, and are then deleted locally;
 * failed bills get their local upload state updated. The other methods each open their own
 * SqLiteHelper on the waybill connection string, or filter a table on ORDER_TYPE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DRARELOR.Scan;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DotNet.Utilities;
using WayBillSupport;
using DrarelorBillUpload;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// CommonValidate 的摘要说明
    /// </summary>
    public partial class CommonValidate
    {
        /// <summary>
        /// 查询运单的系统计算保价总金额
        /// </summary>
        public static decimal GetGoodsPayMentByCode(string[] billArray)
        {
            // The helper is disposed by the using block, so each call opens and closes its own
            // connection.
            using (SqLiteHelper sqLiteHelper = new SqLiteHelper(SysSetting.DrarelorWaybillConnectionStr))
            {
                string str = "";
                decimal result;
                // A null or empty array does not mean "no bills": the else branch sums the column
                // over every row in the table.
                if (billArray != null && billArray.Length > 0)
                {
                    // Each code has its single quotes doubled and null elements become empty
                    // strings, then the codes are joined with "','". For example, ["A1", "B'2"]
                    // becomes A1','B''2, which the format wraps as IN('A1','B''2').
                    str = string.Join("','", billArray.Select(t => (t ?? string.Empty).Replace("'", "''")));
                    // The format placeholders are numbered out of order: {0} is the joined code
                    // list, {1} the table name and {2} the summed GOODS_PAYMENT column. When no
                    // row matches, the scalar is whatever SUM yields for an empty set, and the
                    // returned value depends on ObjectToDecimal.
                    result = ObjectToDecimal(sqLiteHelper.ExecuteScalar(string.Format("SELECT SUM({2}) FROM {1} A WHERE A.[BILL_CODE] IN('{0}')", str, DRARELOR_BILLEntity.TableName, DRARELOR_BILLEntity.FieldGOODS_PAYMENT)));
                }
                else
                {
                    // Unfiltered total of the same column across the whole local bill table.
                    result = ObjectToDecimal(sqLiteHelper.ExecuteScalar(string.Format("SELECT SUM({1}) FROM {0} ", DRARELOR_BILLEntity.TableName, DRARELOR_BILLEntity.FieldGOODS_PAYMENT)));
                }
                return result;
            }
        }

        /// <summary>
        /// 查询数据集是否存在优鲜送产品
        /// </summary>
        public static int GetExcellentFreshCount(DataView view)
        {
            // Orders of type "2" are counted as a string literal, so the column must compare as
            // text; only the rows the view shows are queried.
            var select = view.ToTable().Select("ORDER_TYPE = '2'");
            return select.Length;
        }

        /// <summary>
        /// 查询数据集是否存在优鲜送产品
        /// </summary>
        public static int GetExcellentFreshDataTableRows(DataTable table)
        {
            // Unlike GetExcellentFreshCount, this filters the whole table, so any RowFilter on a
            // view of the table is ignored.
            var select = table.Select("ORDER_TYPE = '2'");
            return select.Length;
        }

        /// <summary>
        /// 获取上传成功后回写数据库
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="SuccessBillList">上传成功</param>
        /// <param name="FailedBillList">上传失败</param>
        /// <returns>返回上传成功的运单</returns>
        public static List<DRARELOR_BILLEntityExtend> SubmitServerBill(DataTable dt, out List<DRARELOR_BILLEntityExtend> SuccessBillList, out List<DRARELOR_BILLEntityExtend> FailedBillList)
        {
            // Flag value that the message settings DISP_RECEIVE_TYPE, DISP_DISPA_TYPE and
            // SEND_SIGN_TYPE are compared against; only an exact match of 1 turns a notification
            // on.
            int Message_ReceivePhone_Lat = 1;//订阅短信的方式为已到货
            // A null or empty table skips everything and falls through to the end, where both out
            // lists and the return value are null.
            if (dt != null && dt.Rows.Count > 0)
            {
                try
                {
                    var entityList = new List<DRARELOR_BILLEntityExtend>();


                    #region
                    // SMS push requests gathered across all succeeded bills and sent in one
                    // SendSmsPush call per branch.
                    var _lstSmsPush = new List<SmsPushEntity>();//短信列表
                    // These start empty and are only replaced in the all-succeeded, none-succeeded
                    // or partial branches, so the caller never sees a null list on a normal
                    // return.
                    var success = new List<DRARELOR_BILLEntityExtend>();
                    var failed = new List<DRARELOR_BILLEntityExtend>();

                    // Each row yields exactly one entity, in table order; entityList therefore has
                    // the same count as dt.Rows.
                    foreach (DataRow dr in dt.Rows)
                    {
                        DRARELOR_BILLEntityExtend _insertBill = new DRARELOR_BILLEntityExtend();
                        #region   将取到datarow的值赋值给实体对象
                        // GetFrom fills the bill fields from the row first, because the next lines
                        // copy some of those fields into the attached message record.
                        _insertBill.GetFrom(dr);
                        // The message record repeats the bill code, sender and receiver so it can
                        // be uploaded on its own by WayBillMessaging.UploadInBatches.
                        _insertBill.DrarelorBillMessage.BILL_CODE = _insertBill.BILL_CODE;
                        _insertBill.DrarelorBillMessage.SEND_MAN = _insertBill.SEND_MAN;
                        _insertBill.DrarelorBillMessage.SEND_PHONE = _insertBill.SEND_PHONE;
                        _insertBill.DrarelorBillMessage.RECEIVE_MAN = _insertBill.RECEIVE_MAN;
                        _insertBill.DrarelorBillMessage.RECEIVE_PHONE = _insertBill.RECEIVE_PHONE;
                        // The creator fields come from the logged-in user and company in
                        // BaseSystemInfo, not from the row.
                        _insertBill.DrarelorBillMessage.CREATEUSERNAME = BaseSystemInfo.UserInfo.UserName;
                        _insertBill.DrarelorBillMessage.CreateBy = BaseSystemInfo.UserInfo.Code;
                        _insertBill.DrarelorBillMessage.CREATESITE = BaseSystemInfo.CompanyName;
                        // CreateOn and ModifiedOn each read DateTime.Now separately, so they can
                        // differ slightly.
                        _insertBill.DrarelorBillMessage.CreateOn = DateTime.Now;
                        _insertBill.DrarelorBillMessage.ModifiedOn = DateTime.Now;
                        #endregion
                        entityList.Add(_insertBill);
                    }
                    #endregion
                    // Always true when dt has rows, since every row adds an entity; when false,
                    // execution reaches the final null assignments.
                    if (entityList.Any())
                    {

                        #region
                        // The returned list is treated as the bills the server accepted; the
                        // branches below compare it with entityList to decide success and failure.
                        var tempList = UploadBill.Upload(entityList);
                        #endregion
                        #region 更新数据工序
                        List<DRARELOR_BILLEntityExtend> _success;
                        string[] _updateCodes;
                        // The all-succeeded case is decided by counts alone, and the count must
                        // also be above zero.
                        if (tempList.Count == entityList.Count && tempList.Count > 0)//都成功了
                        {
                            // The input list itself becomes the success list; no copy is made.
                            success = entityList;

                            // Message records are uploaded for the accepted bills. SMS pushes are
                            // built only for bills this call returns, so a bill whose message
                            // upload is not returned gets no SMS.
                            _success = WayBillMessaging.UploadInBatches(tempList);
                            if (_success.Any())
                            {
                                foreach (var _b in _success)
                                {
                                    // Reset for each bill; it builds a bit sum of the chosen
                                    // notifications for this bill.
                                    int Validate_Message_Receive_Lat = 0;
                                    // Contributes 1 to the subscription value when the receive
                                    // notification is on.
                                    if (_b.DrarelorBillMessage.DISP_RECEIVE_TYPE==Message_ReceivePhone_Lat)
                                    {
                                        Validate_Message_Receive_Lat += 1;
                                    }
                                    // Contributes 8 when the dispatch notification is on, so a
                                    // bill with both flags on gets subscriptionCategory 9 and one
                                    // with only dispatch gets 8.
                                    if (_b.DrarelorBillMessage.DISP_DISPA_TYPE==Message_ReceivePhone_Lat)//开启派送短信
                                    {
                                        Validate_Message_Receive_Lat += 8;
                                    }
                                    // The receive and dispatch notifications share one push to
                                    // RECEIVE_PHONE; none is created when neither flag is on.
                                    if (Validate_Message_Receive_Lat > 0)
                                    {
                                        _lstSmsPush.Add(new SmsPushEntity()
                                        {
                                            id = Guid.NewGuid().ToString(),
                                            billCode = _b.BILL_CODE,
                                            pushCategory = "Other",
                                            pushTarget = DrarelorInterfaceUrlUtil.OrderSmsUrl,
                                            pushTime = 2,
                                            subscriptionCategory = Validate_Message_Receive_Lat,
                                            createBy = BaseSystemInfo.UserInfo.Code,
                                            subscriptionSource = "其他",
                                            SystemCode = "YDGL",
                                            AccountCode = BaseSystemInfo.UserInfo.Code,
                                            Password = BaseSystemInfo.UserInfo.Password,
                                            Application = BaseSystemInfo.UserInfo.CompanyCode,
                                            UserId = BaseSystemInfo.UserInfo.Id,
                                            SendTo = _b.RECEIVE_PHONE,
                                            CompanyId = BaseSystemInfo.UserInfo.CompanyId,
                                            CompanyName = BaseSystemInfo.UserInfo.CompanyName,
                                            RealName = BaseSystemInfo.UserInfo.RealName,
                                            NickName=BaseSystemInfo.UserInfo.NickName,
                                            OpenId=BaseSystemInfo.UserInfo.OpenId
                                        });

                                    }
                                    // Signing is pushed separately with the fixed value 16 and
                                    // goes to SEND_PHONE rather than the receiver, so one bill can
                                    // produce two pushes.
                                    if (_b.DrarelorBillMessage.SEND_SIGN_TYPE==Message_ReceivePhone_Lat)//签收短信
                                    {
                                        _lstSmsPush.Add(new SmsPushEntity()
                                        {
                                            id = Guid.NewGuid().ToString(),
                                            billCode = _b.BILL_CODE,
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
                                            SendTo = _b.SEND_PHONE,
                                            CompanyId = BaseSystemInfo.UserInfo.CompanyId,
                                            CompanyName = BaseSystemInfo.UserInfo.CompanyName,
                                            RealName = BaseSystemInfo.UserInfo.RealName,
                                            NickName=BaseSystemInfo.UserInfo.NickName,
                                            OpenId=BaseSystemInfo.UserInfo.OpenId
                                        });
                                    }
                                }

                                // Sent only when at least one message upload came back; the list
                                // may still be empty if no bill had a flag set.
                                WayBillMessaging.SendSmsPush(_lstSmsPush);

                            }
                            if (entityList.Count > 0)
                            {
                                // Sub-bills for the whole batch are read from the local store and
                                // then inserted on the server through BillUploader.InsertSubBills.
                                DataTable dtSub = GetLocalSubBill(entityList.Select(t => t.BILL_CODE).ToArray());//把子运单信息保存到本地
                                if (dtSub != null && dtSub.Rows.Count > 0)
                                {
                                    var itemListSub = new List<DRARELOR_BILL_SUBEntity>();
                                    foreach (DataRow dr in dtSub.Rows)
                                    {
                                        DRARELOR_BILL_SUBEntity insertBillSub = new DRARELOR_BILL_SUBEntity();
                                        {
                                            #region   将取到datarow的值赋值给实体对象
                                            insertBillSub.GetFrom(dr);
                                            #endregion
                                        }
                                        itemListSub.Add(insertBillSub);
                                    }
                                    // Called only when at least one local sub-bill row exists, so
                                    // an empty list is never passed.
                                    BillUploader.InsertSubBills(itemListSub);
                                }
                            }

                            // The codes to delete come from the server result, which in this
                            // branch has the same count as the input.
                            _updateCodes = tempList.Select(t => t.BILL_CODE).ToArray();
                            if (_updateCodes.Length > 0)
                            {
                                // Runs after the sub-bills were read, so GetLocalSubBill sees the
                                // local rows before they are removed.
                                DeleteBill(_updateCodes);
                            }
                        }

                        // Nothing was accepted, so every bill is reported as failed and none is
                        // deleted locally.
                        if (tempList.Count == 0)
                        {
                            failed = entityList;
                            // entityList is non-empty here, so First() has an element. The first
                            // bill's UploadState is written to every bill in the batch.
                            UpdateLocalBillState(entityList.Select(t => t.BILL_CODE).ToArray(), entityList.First().UploadState);
                        }
                        // Partial result: some bills were returned and some were not.
                        if (tempList.Count > 0 && tempList.Count != entityList.Count)
                        {
                            // Bills are matched by BILL_CODE. For example, inputs A, B and C with
                            // result A and C give success A and C.
                            success = entityList.Where(t => tempList.Any(x => x.BILL_CODE == t.BILL_CODE)).ToList();
                            // The complement by code: in the same example, failed is B.
                            failed = entityList.Where(t => tempList.All(x => x.BILL_CODE != t.BILL_CODE)).ToList();////去tempList 集合对象总不存在的
                            // Unlike the all-succeeded branch, message records are uploaded for
                            // the matched input entities, not for the tempList items.
                            _success = WayBillMessaging.UploadInBatches(success);

                            // Same flag-to-push rules as the all-succeeded branch: 1 plus 8 to the
                            // receiver phone, and 16 to the sender phone for signing.
                            if (_success.Any())
                            {
                                foreach (var _b in _success)
                                {
                                    int Validate_Message_Receive_Lat = 0;
                                    if (_b.DrarelorBillMessage.DISP_RECEIVE_TYPE == Message_ReceivePhone_Lat)
                                    {
                                        Validate_Message_Receive_Lat += 1;
                                    }
                                    if (_b.DrarelorBillMessage.DISP_DISPA_TYPE==Message_ReceivePhone_Lat)//开启派送短信
                                    {
                                        Validate_Message_Receive_Lat += 8;
                                    }
                                    if(Validate_Message_Receive_Lat>0)
                                    {
                                        _lstSmsPush.Add(new SmsPushEntity()
                                        {
                                            id = Guid.NewGuid().ToString(),
                                            billCode = _b.BILL_CODE,
                                            pushCategory = "Other",
                                            pushTarget = DrarelorInterfaceUrlUtil.OrderSmsUrl,
                                            pushTime = 2,
                                            subscriptionCategory = Validate_Message_Receive_Lat,
                                            createBy = BaseSystemInfo.UserInfo.Code,
                                            subscriptionSource = "其他",
                                            SystemCode = "YDGL",
                                            AccountCode = BaseSystemInfo.UserInfo.Code,
                                            Password = BaseSystemInfo.UserInfo.Password,
                                            Application = BaseSystemInfo.UserInfo.CompanyCode,
                                            UserId = BaseSystemInfo.UserInfo.Id,
                                            SendTo = _b.RECEIVE_PHONE,
                                            CompanyId = BaseSystemInfo.UserInfo.CompanyId,
                                            CompanyName = BaseSystemInfo.UserInfo.CompanyName,
                                            RealName = BaseSystemInfo.UserInfo.RealName
                                        });

                                    }
                                    if (_b.DrarelorBillMessage.SEND_SIGN_TYPE==Message_ReceivePhone_Lat)//签收短信
                                    {
                                        _lstSmsPush.Add(new SmsPushEntity()
                                        {
                                            id = Guid.NewGuid().ToString(),
                                            billCode = _b.BILL_CODE,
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
                                            SendTo = _b.SEND_PHONE,
                                            CompanyId = BaseSystemInfo.UserInfo.CompanyId,
                                            CompanyName = BaseSystemInfo.UserInfo.CompanyName,
                                            RealName = BaseSystemInfo.UserInfo.RealName
                                        });
                                    }
                                }

                                // One batched send for all pushes built in this branch.
                                WayBillMessaging.SendSmsPush(_lstSmsPush);

                            }

                            // tempList is above zero in this branch, so the state update normally
                            // goes through the failed list below.
                            if (tempList.Count == 0)
                            {
                                UpdateLocalBillState(entityList.Select(t => t.BILL_CODE).ToArray(), entityList.First().UploadState);
                            }
                            else if (failed.Any())
                            {
                                // Only the bills the server did not return get their local state
                                // updated, all with the first failed bill's UploadState.
                                UpdateLocalBillState(failed.Select(t => t.BILL_CODE).ToArray(), failed.First().UploadState);
                            }
                            // Sub-bills are read and inserted only for the matched bills.
                            if (success.Count > 0)
                            {
                                DataTable dtSub = GetLocalSubBill(success.Select(t => t.BILL_CODE).ToArray());//把子运单信息保存到本地
                                if (dtSub != null && dtSub.Rows.Count > 0)
                                {
                                    var itemListSub = new List<DRARELOR_BILL_SUBEntity>();
                                    foreach (DataRow dr in dtSub.Rows)
                                    {
                                        DRARELOR_BILL_SUBEntity insertBillSub = new DRARELOR_BILL_SUBEntity();
                                        {
                                            #region   将取到datarow的值赋值给实体对象
                                            insertBillSub.GetFrom(dr);
                                            #endregion
                                        }
                                        itemListSub.Add(insertBillSub);
                                    }
                                    BillUploader.InsertSubBills(itemListSub);
                                }
                            }
                            // Only matched bills are removed locally; failed bills stay in the
                            // local store for another attempt.
                            var _updateCodes2 = success.Select(t => t.BILL_CODE).ToArray();
                            if (_updateCodes2.Length > 0)
                            {
                                DeleteBill(_updateCodes2);
                            }
                        }
                        // Both out lists are assigned on every path because C# requires out
                        // parameters to be set before returning.
                        SuccessBillList = success;
                        FailedBillList = failed;

                        #endregion
                        // The raw server result is returned, which in the partial case holds only
                        // the accepted bills.
                        return tempList;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged and swallowed, so callers must treat a null return
                    // as failure. Work already done before the exception, such as server uploads
                    // or local deletes, is not undone here.
                    LogUtil.WriteException(ex);
                    SuccessBillList = null;
                    FailedBillList = null;
                    return null;
                }
            }
            // Reached for a null or empty table, and when no entity was built.
            SuccessBillList = null;
            FailedBillList = null;
            return null;
        }

        /// <summary>
        /// 是否存在本地
        /// </summary>
        public static bool ExistLocalBill(string billCode)
        {
            // Opens its own connection, which is disposed when the check returns.
            using (SqLiteHelper sqLiteClient = new SqLiteHelper(SysSetting.DrarelorWaybillConnectionStr))
            {
                DRARELOR_BILLManager billManager = new DRARELOR_BILLManager(sqLiteClient);
                // A null code is turned into an empty string and single quotes are doubled before
                // the code is put into the literal.
                string sql = string.Format("SELECT COUNT(1) FROM {0} WHERE BILL_CODE ='{1}'", DRARELOR_BILLEntity.TableName, (billCode ?? string.Empty).Replace("'", "''"));
                // COUNT(1) yields one row holding the count, or 0 when the code is absent.
                DataTable table = billManager.GetDataTable(sql);
                if (table != null)
                {
                    if (table.Rows.Count > 0)
                    {
                        // The count cell is turned into text and parsed with ToInt16; any value
                        // above zero means the bill exists locally.
                        return table.Rows[0][0].ToString().ToInt16() > 0;
                    }
                }
                // Also reached when the manager returns a null table or a table with no rows.
                return false;
            }
        }
    }
}
