/*
 * Static helpers for the waybill client that fetch a picture over HTTP, turn an electronic-bill
 * lookup row into a TAB_TAOBAO_BILLEntity, expose mobile rule settings as a name/value table,
 * query area to-pay data and customers, choose a payment-type label, and write bills to local
 * SQLite. The insert and update methods share one pattern: open a SqLiteHelper, begin a
 * transaction, and commit only when the managers report rows or non-blank results. AddLocalBill
 * also bumps the daily entry count, and CheckFirtEnterForToday maintains that entry log. Most
 * methods log exceptions through LogUtil and return null or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using DRARELOR.WayBill.Business;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using System.Data;
using System.Data.OleDb;
using NPOI.SS.UserModel;
using System.IO;
using DRARELOR.WayBill.EnumType;
using Newtonsoft.Json;
using System.Drawing;

using DotNet.Utilities;
using System.Net.Sockets;

using System.Management;
using UploadFileSDK;
using System.Drawing.Imaging;
using DRARELOR.WayBill.Extend;
using System.Linq;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;


namespace DRARELOR.WayBill.Utilities
{
    public partial class CommonValidate
    {


        /// <summary>
        ///  根据图片下载路径 获取图片
        /// </summary>
        /// <param name="imageUrl">下载图片地址</param>
        /// <returns>Image</returns>
        public static Image GetPictureFromWeb(string imageUrl)
        {
            // Any exception, from the download or from decoding, is logged by the outer catch, and
            // the method then returns null.
            try
            {
                Stream netImgStream = HttpUtil.GetStreamByWebRequest(imageUrl);
                if (netImgStream != null)
                {
                    try
                    {
                        // GDI+ needs the source stream to stay open for as long as the Image
                        // exists, so the stream is disposed only when decoding fails.
                        return Image.FromStream(netImgStream);
                    }
                    catch
                    {
                        netImgStream.Dispose();
                        // Rethrowing sends the decode error to the outer catch, where it is logged
                        // and null is returned.
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
            }
            return null;
        }


        /// <summary>
        /// 根据电子面单号码获取淘宝表数据
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static TAB_TAOBAO_BILLEntity GetTaoBaoByBillCode(string billCode)
        {
            DataTable billTb = null;
            try
            {
                // Lookup errors are swallowed without logging, so a failed lookup and an unknown
                // bill code both lead to a null return.
                billTb = TaoBaoMissing.GetBillMessageByBillCode(new string[] { billCode });
            }
            catch { }
            // Only the first row is mapped, even if the lookup returns several rows for the code.
            if ((billTb != null) && (billTb.Rows.Count > 0))
            {
                #region
                TAB_TAOBAO_BILLEntity taoBaoEntity = new TAB_TAOBAO_BILLEntity();
                // DBNull.ToString() yields an empty string, so missing columns become "" instead
                // of null in every string field.
                taoBaoEntity.BILLCODE = billTb.Rows[0]["billCode"].ToString();
                taoBaoEntity.SEND_NAME = billTb.Rows[0]["sendName"].ToString();
                taoBaoEntity.SEND_PROV = billTb.Rows[0]["sendProv"].ToString();
                taoBaoEntity.SEND_CITY = billTb.Rows[0]["sendCity"].ToString();
                taoBaoEntity.SEND_COUNTY = billTb.Rows[0]["sendCounty"].ToString();
                taoBaoEntity.SEND_ADDRESS = billTb.Rows[0]["sendAddress"].ToString();

                taoBaoEntity.SEND_PHONE = billTb.Rows[0]["sendPhone"].ToString();
                taoBaoEntity.SEND_MOBILE = billTb.Rows[0]["sendMobile"].ToString();

                taoBaoEntity.REC_NAME = billTb.Rows[0]["recName"].ToString();
                taoBaoEntity.REC_MOBILE = billTb.Rows[0]["recMobile"].ToString();
                taoBaoEntity.REC_PHONE = billTb.Rows[0]["recPhone"].ToString();

                taoBaoEntity.REC_PROV = billTb.Rows[0]["recProv"].ToString();
                taoBaoEntity.REC_CITY = billTb.Rows[0]["recCity"].ToString();
                taoBaoEntity.REC_COUNTY = billTb.Rows[0]["recCounty"].ToString();
                taoBaoEntity.REC_ADDRESS = billTb.Rows[0]["recAddress"].ToString();

                // REMARK is filled from the source "type" column rather than from a remark column.
                taoBaoEntity.REMARK = billTb.Rows[0]["type"].ToString();
                // The collection amount goes through DecimalHelper so that a null or unparsable
                // value becomes a default decimal instead of throwing.
                taoBaoEntity.GOODS_VALUE = DecimalHelper.GetDecimalOrDefaultValue(billTb.Rows[0]["collectSum"]);

                return taoBaoEntity;
                #endregion
            }
            return null;
        }

        /// <summary>
        /// 获取本地通知文件数据
        /// </summary>
        /// <returns></returns>
        public static DataTable GetReg()
        {
            DataTable dt = new DataTable();
            string phone;
            string phone1;
            string toBill;
            // GetMobileRule supplies all three values through out parameters, and each one becomes
            // the SHARE_VALUE of one row.
            GetMobileRule(out phone, out phone1, out toBill);
            dt.Columns.Add("SHARE_NAME");
            dt.Columns.Add("SHARE_VALUE");
            DataRow dr = dt.NewRow();
            dr["SHARE_NAME"] = "Phone";
            dr["SHARE_VALUE"] = phone;

            DataRow dr1 = dt.NewRow();
            dr1["SHARE_NAME"] = "Phone1";
            dr1["SHARE_VALUE"] = phone1;

            DataRow dr2 = dt.NewRow();
            dr2["SHARE_NAME"] = "ToBill";
            dr2["SHARE_VALUE"] = toBill;

            // Rows are added in the fixed order Phone, Phone1, ToBill, and callers can look them
            // up by SHARE_NAME.
            dt.Rows.Add(dr);
            dt.Rows.Add(dr1);
            dt.Rows.Add(dr2);
            return dt;
        }


        /// <summary>
        ///  根据省市信息获取到付信息
        /// </summary>
        /// <param name="province">省</param>
        /// <param name="city">市</param>
        /// <param name="fullName">全称</param>
        /// <returns>到付信息</returns>
        public static DataTable GetToPayMentDt(string province, string city, string fullName)
        {
            // The helper is disposed when the using block ends, after the returned DataTable has
            // been filled.
            using (SqLiteHelper sqliteHelper = new SqLiteHelper(DataBaseUtils.CurAreaSqliteConnection))
            {
                // Rows are sorted by the maximum to-pay field in descending order, so the first
                // row holds the highest limit for that province, city and full name.
                return new BASEAREAManagerExtend(sqliteHelper, UserManage.GetBaseUserInfo(),
                    BASEAREAEntityExtend.TableName).GetDTChecking(
                    string.Format("PROVINCE ='{0}' AND CITY ='{1}' AND FULLNAME ='{2}' ",
                        (province ?? "").Replace("'", "''"), (city ?? "").Replace("'", "''"), (fullName ?? "").Replace("'", "''")), null,
                   BASEAREAEntityExtend.FieldMAXTOPAYMENT + " desc");
            }
        }


        /// <summary>
        /// 获取运单付款方式
        /// </summary>
        /// <param name="customer">月结账号</param>
        /// <param name="toPayMent">到付金额</param>
        /// <param name="goodsPayMent">代收金额</param>
        /// <returns></returns>
        public static string BackPayMentType(string customer, decimal? toPayMent, decimal? goodsPayMent)
        {
            // The checks run in priority order: cash, then monthly account, then to-pay, then
            // collection, and "其他" otherwise. For example, customer "C1" with to-pay 10 gives
            // "月结", and an empty customer with to-pay 5 and collection 3 gives "到付".
            string payMentType;
            // With lifted nullable comparison, a null amount never equals 0, so an empty customer
            // with a null to-pay and a zero collection skips the cash branch and ends at "其他".
            if (string.IsNullOrEmpty(customer) && toPayMent == 0 && goodsPayMent == 0)
            {
                payMentType = "现金";
                return payMentType;
            }
            if (!string.IsNullOrEmpty(customer))
            {
                payMentType = "月结";
                return payMentType;
            }
            // A null or non-positive amount fails the > 0 test, so negative amounts also fall
            // through.
            if (toPayMent > 0)
            {
                payMentType = "到付";
                return payMentType;
            }
            if (goodsPayMent > 0)
            {
                payMentType = "代收";
                return payMentType;
            }
            payMentType = "其他";
            return payMentType;
        }

        /// <summary>
        /// 打印成功的运单插入本地
        /// </summary>
        /// <param name="billEntity"></param>
        public static bool AddLocalBill(DRARELOR_BILLEntityExtend billEntity, DRARELOR_BILL_MESSAGEEntity billMessageEntity, IList<DRARELOR_BILL_SUBEntity> subBillList)
        {
            // The bill, its message and any sub-bills are written through one helper, so all of
            // them share the same connection and transaction.
            using (SqLiteHelper sqliteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                DRARELOR_BILLManager billManager = new DRARELOR_BILLManager(sqliteHelper);
                DRARELOR_BILL_MESSAGEManager billMessageManager = new DRARELOR_BILL_MESSAGEManager(sqliteHelper);
                DRARELOR_BILL_SUBManager subBillManager = new DRARELOR_BILL_SUBManager(sqliteHelper);
                try
                {
                    sqliteHelper.BeginTransaction();
                    // Add must return a non-empty string and AddBillMessage a positive count; only
                    // then are sub-bills handled and the transaction committed.
                    if (billManager.Add(billEntity, false, false).Length > 0 &&
                        billMessageManager.AddBillMessage(billMessageEntity, sqliteHelper) > 0)
                    {
                        //有子母件 插入子单
                        if (subBillList != null && subBillList.Any())
                        {
                            // Select is lazy, and Count forces each sub-bill Add to run exactly
                            // once; insertNum counts the results that came back non-blank.
                            int insertNum =
                                subBillList.Select(a => subBillManager.Add(a)).Count(b => !string.IsNullOrWhiteSpace(b));

                            // Sub-bills are all-or-nothing: with 3 sub-bills and only 2 successful
                            // inserts, 2 != 3, so everything, including the parent bill, is rolled
                            // back.
                            if (subBillList.Count == insertNum)
                            {
                                sqliteHelper.CommitTransaction();
                            }
                            else
                            {
                                sqliteHelper.RollbackTransaction();
                                return false;
                            }
                        }
                        else
                        {
                            sqliteHelper.CommitTransaction();
                        }
                        //插入或更新当日入库量
                        UpdateEnterCountByDate(DateTime.Now, 1, 1);
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    sqliteHelper.RollbackTransaction();
                    LogUtil.WriteException(ex);
                    return false;
                }
                // This is reached when the bill or message insert reports no result, and the
                // method then returns false.
                return false;
            }

        }

        /// <summary>
        /// 插入多条数据
        /// </summary>
        /// <param name="billLists"></param>
        /// <returns></returns>
        public static bool AddMultiLocalBill(List<DRARELOR_BILLEntityExtend> billLists)
        {
            // All bills are inserted in one transaction on the bill database, so the batch is
            // committed as a whole or not at all.
            using (SqLiteHelper sqliteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                try
                {
                    DRARELOR_BILLManager billManager = new DRARELOR_BILLManager(sqliteHelper);
                    DRARELOR_BILL_MESSAGEManager billMessageManager = new DRARELOR_BILL_MESSAGEManager(sqliteHelper);
                    sqliteHelper.BeginTransaction();
                    // The count of non-blank Add results must equal the list size; an empty list
                    // gives 0 == 0, so it commits and returns true.
                    if (billLists.Select(u => billManager.Add(u)).Where(a => !string.IsNullOrWhiteSpace(a)).Count(b => !string.IsNullOrWhiteSpace(b)) == billLists.Count)
                    {
                        sqliteHelper.CommitTransaction();
                        return true;
                    }
                    else
                    {
                        sqliteHelper.RollbackTransaction();
                        return false;
                    }

                }
                catch (Exception ex)
                {
                    sqliteHelper.RollbackTransaction();
                    LogUtil.WriteException(ex);
                    return false;
                }
            }

        }


        /// <summary>
        /// 根据手机号码获取客户信息
        /// </summary>
        public static DataTable GetCustomerByMobile(string mobile1, string phone1)
        {
            DataTable dt = null;
            try
            {
                // The request asks the service for page 1 with a page size of 20 for the current
                // branch and user, and filters by mobile and phone.
                DataTable tempDt = BarCodeWCFUtil.GetWcf(new
                {
                    branchCode = UserManage.GetCurrBranchCode(),
                    pageIndex = 1,
                    pageSize = 20,
                    customerType = "",
                    customerName = "",
                    customerMobile = (mobile1 == "") || (mobile1 == null) ? "" : mobile1,
                    customerPhone = (phone1 == "") || (phone1 == null) ? "" : phone1,
                    userCode = UserManage.GetUserCode(),
                    userName = UserManage.GetUserName(),
                    actionName = "",

                }, MsgType.GETCustomer);
                // An empty result is returned as null, not as an empty table, so callers need to
                // check only for null.
                if (tempDt != null && tempDt.Rows.Count > 0) 
                {
                    // Each service column is renamed to the matching BASECUSTOMEREntity field
                    // name, only when that column is present, so downstream code can read rows by
                    // entity field names.
                    if (tempDt.Columns.Contains("customerCode"))
                        tempDt.Columns["customerCode"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_CODE;
                    if (tempDt.Columns.Contains("customerName"))
                        tempDt.Columns["customerName"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_NAME;
                    if (tempDt.Columns.Contains("customerMobile"))
                        tempDt.Columns["customerMobile"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_MOBILE;
                    if (tempDt.Columns.Contains("customerPhone"))
                        tempDt.Columns["customerPhone"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_PHONE;
                    if (tempDt.Columns.Contains("customerProvince"))
                        tempDt.Columns["customerProvince"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE;
                    if (tempDt.Columns.Contains("customerCity"))
                        tempDt.Columns["customerCity"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_CITY;
                    if (tempDt.Columns.Contains("customerDistrict"))
                        tempDt.Columns["customerDistrict"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT;
                    if (tempDt.Columns.Contains("customerStreet"))
                        tempDt.Columns["customerStreet"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_STREET;
                    if (tempDt.Columns.Contains("customerAddress"))
                        tempDt.Columns["customerAddress"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS;
                    if (tempDt.Columns.Contains("customerLinkman"))
                        tempDt.Columns["customerLinkman"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_LINKMAN;
                    // blMessage is mapped to a field of the customer message entity, not of the
                    // customer entity.
                    if (tempDt.Columns.Contains("blMessage"))
                        tempDt.Columns["blMessage"].ColumnName = BASECUSTOMERMESSAGEEntity.FieldBL_MESSAGE;
                    dt = tempDt;
                } 
                else 
                {
                    dt = null; 
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                dt = null;
            }

            return dt;
        }
    
        /// <summary>
        /// 检测是否当日首次录入 然后录入当日初始录入量为0
        /// </summary>
        /// <returns></returns>
        public static void CheckFirtEnterForToday()
        {
            DateTime tempToday = DateTime.Now;
            int? month = null;
            DateTime? billDate = null;

            // Exsit is called with the date two months back; when it reports true,
            // ClearEnterLogByMonth runs with month, which is null here.
            if (Exsit(tempToday.AddMonths(-2)))
            {
                ClearEnterLogByMonth(month);
            }
            // When Exsit reports no log for billDate, a zero-count row is inserted, giving
            // UpdateEnterCountByDate a starting record.
            if (!Exsit(billDate))
            {
                DRARELOR_ENTER_BILL_LOGEntity enterLogEntity = new DRARELOR_ENTER_BILL_LOGEntity();
                enterLogEntity.ENTER_COUNT = decimal.Zero;
                // BILL_DATE and YEAR_MONTH both take the current time, and the entry is tied to
                // the current branch and user.
                enterLogEntity.BILL_DATE = DateTime.Now;
                enterLogEntity.YEAR_MONTH = DateTime.Now;
                enterLogEntity.BranchCode = UserManage.GetCurrBranchCode();
                enterLogEntity.UserCode = UserManage.GetUserCode();
                InsertEnterCount2(enterLogEntity);
            }
        }




        /// <summary>
        /// 更新运单信息
        /// </summary>
        /// <param name="billEntity"></param>
        /// <returns></returns>
        public static bool UpdateBill(DRARELOR_BILLEntity billEntity)
        {
            SqLiteHelper sqliteHelper = null;
            SqLiteHelper tranSqlq = null;
            // The helper is created outside a using block, so the finally block disposes it;
            // sqliteHelper and tranSqlq refer to the same instance.
            sqliteHelper = new SqLiteHelper(DataBaseUtils.CurrentSqliteConnection);

            tranSqlq = sqliteHelper;
            try
            {
                // The update goes through DataBaseUtils.CurrentSqliteConnection, while inserts use
                // DrarelorDataBaseUtil.DrarelorBillSqliteConnection.
                DRARELOR_BILLManager billManager = new DRARELOR_BILLManager(sqliteHelper);
                tranSqlq.BeginTransaction();
                // The update is keyed by BILL_CODE, and the transaction commits only when at least
                // one row was affected; otherwise it is rolled back.
                if (billManager.Update(billEntity, DRARELOR_BILLEntity.FieldBILL_CODE) > 0)
                {
                    tranSqlq.CommitTransaction();
                    return true;
                }
                tranSqlq.RollbackTransaction();
                return false;
            }
            catch (Exception ex)
            {
                tranSqlq.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
            finally
            {
                if (tranSqlq != null)
                    tranSqlq.Dispose();
            }
        }

        /// <summary>
        /// 更新运单明细
        /// </summary>
        /// <param name="messageEntity"></param>
        /// <returns></returns>
        public static bool UpdateBillMessage(DRARELOR_BILL_MESSAGEEntity messageEntity)
        {
            SqLiteHelper sqliteHelper = null;
            SqLiteHelper tranSqlq = null;
            // Like UpdateBill, this uses the current SQLite connection, and the finally block
            // disposes it.
            sqliteHelper = new SqLiteHelper(DataBaseUtils.CurrentSqliteConnection);

            tranSqlq = sqliteHelper;

            try
            {
                #region sqlite数据库操作更新

                DRARELOR_BILL_MESSAGEManager messageManager = new DRARELOR_BILL_MESSAGEManager(sqliteHelper);
                try
                {
                    tranSqlq.BeginTransaction();
                    // The helper is passed in so that the message update runs inside the
                    // transaction just begun; the transaction commits only when the affected count
                    // is positive.
                    if (messageManager.UpdateBillMessage(messageEntity, tranSqlq) > 0)
                    {
                        tranSqlq.CommitTransaction();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    tranSqlq.RollbackTransaction();
                    LogUtil.WriteException(ex);
                    return false;
                }

                #endregion
            }
            finally
            {
                if (tranSqlq != null)
                    tranSqlq.Dispose();
            }
        }

    }
}
