/*
 * Static helpers behind waybill entry that fetch scanned waybill images, pull e-commerce waybill
 * and customer data from remote services, pick a payment type and write bills to the local SQLite
 * bill database. Remote lookups read the signed-in user from Apps.ClientSession.UserInfo, so a
 * session must exist before they are called. Every local write opens its own SqLiteHelper, runs
 * inside one transaction and returns a bool instead of throwing, with exceptions logged through
 * LogUtil. A successful AddLocalBill adds one to the daily entry log, which CheckFirtEnterForToday
 * creates with a zero count and prunes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Controls;
using DRARELOR.WayBill.Controls.Wizard;
using DRARELOR.WayBill.EnumType;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Resource;
using System.Drawing;
using System.Runtime.CompilerServices;
using DRARELOR.WayBill.Utilities;
using System.Net.Http;
using System.Drawing.Imaging;
using System.Management;
using System.Web.Script.Serialization;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 通用验证类
    /// </summary>
    public partial class CommonValidate
    {


        /// <summary>  
        /// 根据图片的地址显示照片  
        /// </summary>  
        /// <param name="ipUrl">图片服务地址URL</param>  
        /// <returns>存在正确的URL地址返回显示图片,否则返回空</returns>  
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image GetPictureFromWeb(string ipUrl, string imageUrl, string billCode, ref string imgUrl)
        {
            Stream result = null;
            try
            {
                // The request carries the session user, the bill code and the stored image path,
                // plus a fresh GUID in "N" format (32 hex digits, no hyphens), so no two calls
                // send the same TOKEN.
                var imgRequest = new
                {
                    PERSON = Apps.ClientSession.UserInfo.NickName,
                    SITECODE = Apps.ClientSession.UserInfo.CompanyCode,
                    BILLCODE = billCode,
                    BILLPATH = imageUrl,
                    OPENID = Apps.ClientSession.UserInfo.OpenId,
                    TOKEN = Guid.NewGuid().ToString("N")
                };

                string au_data = string.Empty, au_data_digest = string.Empty;
                // GetImgUrlData turns the request object into the data and data_digest strings;
                // both go into the query string exactly as returned.
                JavaInterface.GetImgUrlData(imgRequest, ref au_data, ref au_data_digest);

                // imgUrl is a ref parameter and is assigned before the download starts, so the
                // caller still gets the composed address when the image request itself fails.
                imgUrl = ipUrl + "?data=" + au_data + "&data_digest=" + au_data_digest + "&company_id=CYVAVIK" + "&msg_type=";

                // The response stream is copied into memory before Image.FromStream, so the
                // picture is decoded from the copy and the response can be closed.
                using (WebResponse response = WebRequest.Create(imgUrl).GetResponse())
                {
                    result = response.GetResponseStream();
                    if (result == null) return null;
                    var buffer = new MemoryStream();
                    result.CopyTo(buffer);
                    buffer.Position = 0;
                    return Image.FromStream(buffer);
                }
            }
            catch (Exception ex)
            {
                // Any failure, from building the signed data through decoding the image, is logged
                // and reported as a null image, so callers only need a null check.
                LogUtil.WriteException(ex);
                return null;
            }
        }
        /// <summary>
        /// 根据图片的地址显示照片(初始化时加载默认图片)
        /// </summary>
        /// <param name="imageUrl"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image GetPictureFromWeb(string imageUrl)
        {
            try
            {
                // This overload requests the given URL directly, with no signed query, and handles
                // errors the same way as the signed overload.
                using (WebResponse response = WebRequest.Create(imageUrl).GetResponse())
                {
                    Stream result = response.GetResponseStream();
                    if (result == null) return null;
                    var buffer = new MemoryStream();
                    result.CopyTo(buffer);
                    buffer.Position = 0;
                    return Image.FromStream(buffer);
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// 通过运单获取淘宝面单
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TAB_TAOBAO_BILLEntity GetTaoBaoByBillCode(string billCode)
        {
            // The service result is a DataTable; a null table or one with no rows makes the method
            // return null.
            DataTable sqlTable = TaoBaoHelper.GetTaoBao(new[] { billCode });

            if (sqlTable != null && sqlTable.Rows.Count > 0)
            {
                var taoBaoEntity = new TAB_TAOBAO_BILLEntity();
                
                // Only the first row is read, and the service's camelCase column names are mapped
                // onto the entity's fields one by one.
                taoBaoEntity.BILL_CODE = sqlTable.Rows[0]["billCode"].ToString();
                taoBaoEntity.SEND_NAME = sqlTable.Rows[0]["sendName"].ToString();
                taoBaoEntity.SEND_PROV = sqlTable.Rows[0]["sendProv"].ToString();
                taoBaoEntity.SEND_CITY = sqlTable.Rows[0]["sendCity"].ToString();
                taoBaoEntity.SEND_COUNTY = sqlTable.Rows[0]["sendCounty"].ToString();
                taoBaoEntity.SEND_ADDRESS = sqlTable.Rows[0]["sendAddress"].ToString();
                taoBaoEntity.SEND_PHONE = sqlTable.Rows[0]["sendPhone"].ToString();
                taoBaoEntity.SEND_MOBILE = sqlTable.Rows[0]["sendMobile"].ToString();
                taoBaoEntity.REC_NAME = sqlTable.Rows[0]["recName"].ToString();
                taoBaoEntity.REC_MOBILE = sqlTable.Rows[0]["recMobile"].ToString();
                taoBaoEntity.REC_PHONE = sqlTable.Rows[0]["recPhone"].ToString();
                taoBaoEntity.REC_PROV = sqlTable.Rows[0]["recProv"].ToString();
                taoBaoEntity.REC_CITY = sqlTable.Rows[0]["recCity"].ToString();
                taoBaoEntity.REC_COUNTY = sqlTable.Rows[0]["recCounty"].ToString();
                taoBaoEntity.REC_ADDRESS = sqlTable.Rows[0]["recAddress"].ToString();
                taoBaoEntity.TYPE = sqlTable.Rows[0]["type"].ToString();
                // collectSum is converted to a decimal and stored as GOODS_VALUE; the other fields
                // are copied with ToString.
                taoBaoEntity.GOODS_VALUE = Convert.ToDecimal(sqlTable.Rows[0]["collectSum"]);
                return taoBaoEntity;
            }

            return null;
        }

        /// <summary>
        /// 在注册表得到RULE
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetReg()
        {
            // GetMobileRule fills three values, and they are returned as a two-column name/value
            // table rather than as separate variables.
            DataTable dt = new DataTable();
            string Phone = null;
            string Phone1 = null;
            string ToBill = null;

            GetMobileRule(ref Phone, ref Phone1, ref ToBill);

            dt.Columns.Add("SHARE_NAME");
            dt.Columns.Add("SHARE_VALUE");

            // The rows always come in the same order: Phone, Phone1, then ToBill. Each SHARE_NAME
            // is the literal name of its variable.
            DataRow row = dt.NewRow();
            row["SHARE_NAME"] = "Phone";
            row["SHARE_VALUE"] = Phone;
            dt.Rows.Add(row);

            DataRow row1 = dt.NewRow();
            row1["SHARE_NAME"] = "Phone1";
            row1["SHARE_VALUE"] = Phone1;
            dt.Rows.Add(row1);

            DataRow row2 = dt.NewRow();
            row2["SHARE_NAME"] = "ToBill";
            row2["SHARE_VALUE"] = ToBill;
            dt.Rows.Add(row2);

            return dt;
        }




        #region 得到省,市,到付范围,现付范围
        /// <summary>
        /// 客户类型为省外时到付范围
        /// </summary>
        /// <param name="city"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetToPayMentDt(string province, string city, string fullName)
        {
            // The lookup runs against the common basic-data SQLite database, and the connection is
            // disposed as soon as the table is returned.
            using (SqLiteHelper sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.CommonBasicSqliteConnection))
            {
                // Each argument has null replaced by an empty string and every single quote
                // doubled before it goes into the filter, so a name like O'Hare becomes O''Hare
                // and stays inside its quoted literal. Rows are sorted by the maximum to-payment
                // field descending, so row 0 holds the largest value.
                return new BASEAREAManagerExtend(sqLiteHelper, DotNet.Utilities.Apps.ClientSession.UserInfo, BASEAREAEntityExtend.TableName)
                    .GetDataTable(string.Format("PROVINCE ='{0}' AND CITY ='{1}' AND FULLNAME ='{2}' ",
                    (province ?? string.Empty).Replace("'", "''"),
                    (city ?? string.Empty).Replace("'", "''"),
                    (fullName ?? string.Empty).Replace("'", "''")), null,
                    BASEAREAEntityExtend.FieldMAXTOPAYMENT + " desc");

            }
        }
        #endregion


        /// <summary>
        /// 对付款类型进行后期修改
        /// </summary>
        /// <param name="customer"></param>
        /// <param name="toPayMent"></param>
        /// <param name="goodsPayMent"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BackPayMentType(string customer, decimal? toPayMent, decimal? goodsPayMent)
        {
            // The type is chosen in priority order: a customer code means "月结"; without one, a
            // to-payment amount beats a collection amount. For example, no customer with toPayMent
            // 5 and goodsPayMent 3 gives "到付".
            string type = "";
            // The comparisons use lifted nullable operators, so a null amount is not equal to 0.
            // No customer with both amounts null skips this branch and falls through to "其他", not
            // "现金".
            if (string.IsNullOrEmpty(customer) && toPayMent == 0 && goodsPayMent == 0)
            {
                type = "现金";
            }
            else
            {
                // Only a null or empty customer string reaches the amount checks. Any non-empty
                // value returns "月结" whatever the amounts are.
                if (string.IsNullOrEmpty(customer))
                {
                    if (toPayMent > 0)
                    {
                        type = "到付";
                    }
                    else if (goodsPayMent > 0)
                    {
                        type = "代收";
                    }
                    else
                    {
                        type = "其他";
                    }
                }
                else
                {
                    type = "月结";
                }
            }
            return type;
        }


        #region 件面单模块

        /// <summary>
        ///     保存数据到本地
        /// </summary>
        /// <param name="billEntity"></param>
        /// <param name="billMessageEntity"></param>
        /// <param name="subBillList"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddLocalBill(DRARELOR_BILLEntityExtend billEntity, DRARELOR_BILL_MESSAGEEntity billMessageEntity,IList<DRARELOR_BILL_SUBEntity> subBillList)
        {
            // The bill, its message and its sub-bills share one SqLiteHelper, so all three
            // managers write through the same transaction.
            using (var sqliteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                var billManager = new DRARELOR_BILLManager(sqliteHelper);
                var billMessageManager = new DRARELOR_BILL_MESSAGEManager(sqliteHelper);
                var subBillManager = new DRARELOR_BILL_SUBManager(sqliteHelper);
                try
                {
                    sqliteHelper.BeginTransaction();
                    // The && short-circuits, so the message is only inserted after the bill insert
                    // returns a non-empty id. If either insert reports nothing written, the method
                    // skips to the final return false.
                    if(billManager.Add(billEntity).Length>0 &&  billMessageManager.AddBillMessage(billMessageEntity, sqliteHelper)>0)
                    {
                        if (subBillList != null && subBillList.Any())
                        {
                            // Count forces the Select to run, so each sub-bill is inserted exactly
                            // once here; subCount is the number of inserts that returned a
                            // non-empty id.
                            int subCount = subBillList.Select(p => subBillManager.Add(p)).Count(p => !string.IsNullOrEmpty(p));
                            if (subBillList.Count == subCount)
                            {
                                // The commit only happens when every sub-bill insert succeeded,
                                // for example 3 of 3.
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
                            // A bill with a null or empty sub-bill list needs only the bill and
                            // message inserts before committing.
                            sqliteHelper.CommitTransaction();
                        }
                        // The daily entry statistic is updated after the commit branch, using the
                        // current time and 1, 1.
                        UpdateEnterCountByDate(DateTime.Now, 1, 1);    //录单统计
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception thrown after BeginTransaction rolls back the whole bill,
                    // message and sub-bill set, then is logged.
                    sqliteHelper.RollbackTransaction();
                    LogUtil.WriteException(ex);
                    return false;
                }
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 批量保存录单基本信息到本地库
        /// </summary>
        /// <param name="billLists">待保存的运单列表</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddMultiLocalBill(List<DRARELOR_BILLEntityExtend> billLists)
        {
            // All bills in the list are saved in one transaction, so either the whole batch is
            // committed or none of it is.
            using (var sqliteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                try
                {
                    var billManager = new DRARELOR_BILLManager(sqliteHelper);
                    var billMessageManager = new DRARELOR_BILL_MESSAGEManager(sqliteHelper);
                    sqliteHelper.BeginTransaction();
                    // The LINQ chain is deferred, so Count drives it one bill at a time: insert
                    // the bill, then insert its message built from BILL_CODE and BL_MESSAGE. Bills
                    // whose insert returns an empty id are filtered out. The batch commits only
                    // when the number of message inserts that wrote rows equals billLists.Count,
                    // so 4 of 5 rolls back everything. An empty list gives 0 == 0 and commits.
                    if (billLists.Select(b => new { Model = b, Id = billManager.Add(b) })
                        .Where(b => !string.IsNullOrEmpty(b.Id))
                        .Select(b => billMessageManager.AddBillMessage(new DRARELOR_BILL_MESSAGEEntity { BILL_CODE = b.Model.BILL_CODE, BL_MESSAGE = b.Model.BL_MESSAGE }, sqliteHelper))
                        .Count(b => b > 0) == billLists.Count)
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
                    // A null list or any exception from a manager ends up here, after the
                    // transaction has already begun, and is rolled back.
                    sqliteHelper.RollbackTransaction();
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }

        #region 客户信息模块
        /// <summary>
        /// 通过手机号码与固定电话查询客户信息
        /// </summary>
        /// <param name="mobile1">号码1</param>
        /// <param name="phone1">号码2</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetCustomerByMobile(string mobile1, string phone1)
        {
            try
            {
                // The query asks the service for page 1 with page size 20 for the current site.
                // Name and code are sent empty, and blank or whitespace-only numbers are sent as
                // empty strings, so the search runs on mobile and phone alone.
                DataTable dt = (DataTable)GetJavaDynamicData(new
                {
                    siteId = Apps.ClientSession.UserInfo.CompanyId,
                    pageIndex = 1,
                    pageSize = 20,
                    name = "",
                    code = "",
                    mobile = string.IsNullOrWhiteSpace(mobile1) ? "" : mobile1,
                    phone = string.IsNullOrWhiteSpace(phone1) ? "" : phone1,
                    companyName = Apps.ClientSession.UserInfo.CompanyName,
                    nickName = Apps.ClientSession.UserInfo.NickName,
                    openId = Apps.ClientSession.UserInfo.OpenId
                }, MsgType.GETCustomer);
                if (dt != null && dt.Rows.Count > 0)
                {
                    //设置列模式
                    dt.Columns["customerLinkman"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_LINKMAN;
                    // The service's camelCase columns are renamed to the BASECUSTOMEREntity and
                    // BASECUSTOMERMESSAGEEntity field constants, so callers can read the result by
                    // those field names. If any expected column is missing, the rename throws, and
                    // the catch below turns that into null.
                    dt.Columns["customerStreet"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_STREET;
                    dt.Columns["customerAddress"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS;
                    dt.Columns["customerCity"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_CITY;
                    dt.Columns["customerDistrict"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT;
                    dt.Columns["customerName"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_NAME;
                    dt.Columns["customerProvince"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE;
                    dt.Columns["customerMobile"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_MOBILE;
                    dt.Columns["customerPhone"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_PHONE;
                    dt.Columns["blMessage"].ColumnName = BASECUSTOMERMESSAGEEntity.FieldBL_MESSAGE;
                    dt.Columns["customerCode"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_CODE;

                    return dt;
                }
                // A query with no matches returns null rather than an empty table, so callers test
                // for null only.
                return null;
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                return null;
            }
        }
        #endregion

        #region 服务接口使用情况统计
        /// <summary>
        /// 清除两个月前的录单日志,当天未记录时写入当天的录单日志
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CheckFirtEnterForToday()
        {
            DateTime enterDate = DateTime.Now;
            // Exsit is first called with the date two months back. When it returns true,
            // ClearEnterLogByMonth(null) runs before today's row is checked.
            if (Exsit(enterDate.AddMonths(-2)))
            {
                ClearEnterLogByMonth(null);
            }
            // Exsit(null) controls whether today's row is created, so calling this method more
            // than once a day inserts at most one row, as long as Exsit(null) reports the first
            // one.
            if (!Exsit(null))
            {
                var enterLog = new DRARELOR_ENTER_BILL_LOGEntity();
                // Today's row starts at zero. AddLocalBill's UpdateEnterCountByDate call then
                // raises it as bills are saved.
                enterLog.ENTER_COUNT = decimal.Zero;
                enterLog.ENTER_DATE = DateTime.Now;
                enterLog.CREATE_ON = DateTime.Now;
                enterLog.CREATE_SITE = Apps.ClientSession.UserInfo.CompanyCode;
                // CREATE_USER_NAME is filled with the session's CompanyName, not a user name.
                enterLog.CREATE_USER_NAME = Apps.ClientSession.UserInfo.CompanyName;
                InsertEnterLog(enterLog);
            }
        }

        /// <summary>
        /// 按单号更新本地运单
        /// </summary>
        /// <returns></returns>
        /// <param name="billEntity"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UpdateBill(DRARELOR_BILLEntity billEntity)
        {
            using (SqLiteHelper sqlHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                var billManager = new DRARELOR_BILLManager(sqlHelper);
                try
                {
                    sqlHelper.BeginTransaction();
                    // The update matches rows by BILL_CODE, so the entity must carry the bill code
                    // of an existing local bill. The change is committed only when at least one
                    // row is affected.
                    if (billManager.Update(billEntity) > 0)
                    {
                        sqlHelper.CommitTransaction();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the update is rolled back and logged, and the caller sees
                    // false, the same result as when no row matched.
                    sqlHelper.RollbackTransaction();
                    LogUtil.WriteException(ex);
                    return false;
                }             
            }
        }
        #endregion
    }
}
