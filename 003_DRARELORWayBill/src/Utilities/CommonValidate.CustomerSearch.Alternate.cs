/*
 * Fetches a page of customers from a remote gateway and maps the reply into a DataTable with the
 * entity's column names. It also keeps the local SQLite enter-bill log, either deleting one
 * month's rows or changing one day's ENTER_COUNT. The current user's CompanyCode scopes every
 * query. Each SQLite method runs inside a transaction that commits only when rows change. Errors
 * are logged through LogUtil and reported as null or false.
 */
using System;
using System.Collections.Generic;
using DotNet.Utilities;
using System.Xml.Serialization;
using DRARELOR.WayBill.Model;
using System.Data;
using DotNet.Model;
using DotNet.Business;
using DRARELOR.BillPrint;
using DRARELOR.Scan.Model;
using DRARELOR.Scan.Business;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OrderSDK.model;
using DRARELOR.Scan;
using DRARELOR.WayBill.Business;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Runtime.CompilerServices;
using System.Web.Script.Serialization;
using System.Net.Http;
using System.Web;
using UploadFileBusiness;


namespace DRARELOR.WayBill.Utilities
{
    public partial class CommonValidate
    {

        #region 接口查询客户数据

        /// <summary>
        /// Serializes a request object to JSON, signs it, posts it as a form, and turns the
        /// "customers" array of a successful reply into a DataTable. recordCount takes the reply's
        /// "total" only when rows come back. A null reply, a status other than "True", an empty
        /// table or any exception sets it to 0 and returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable TestPostPageSearchCustomerUser(out int recordCount, int pageIndex1 = 0, int pageSize1 = 10,
                                                                 string code = null, string name = null)
        {
            try
            {
                BasecustomercrmPageSearch par = new BasecustomercrmPageSearch();
                // The logged-in user's company code scopes the search.
                par.str_src_compay_id = BaseSystemInfo.UserInfo.CompanyCode;
                // Paging values are sent as strings, so pageIndex1 0 and pageSize1 10 become "0"
                // and "10".
                par.str_page_index = pageIndex1 + "";
                par.str_page_size = pageSize1 + "";
                // Blank or whitespace-only filters go out as empty strings rather than null.
                par.str_customer_name = string.IsNullOrWhiteSpace(name) ? "" : name;
                par.str_customer_code = string.IsNullOrWhiteSpace(code) ? "" : code;
                par.str_siteId = "20";

                BasecustomercrmPageSearch obj1 = par;

                var javaScriptSerializer = new JavaScriptSerializer();
                // This one JSON string is sent as "data" and is also the input for the digest, so
                // both must come from the same text.
                string jsonStr = javaScriptSerializer.Serialize(obj1);

                string baseUrl = "http://japi.example/gateway.do";
                string httpMethod = "POST";
                string companyId = "your_company_id";
                string msgType = "BASECUSTOMERINFOSERVICE_BYSITEID";
                string keyValue = "YOUR_SIGN_KEY";
                using (HttpClient client = new HttpClient())
                {
                    #region 发送post 表单数据请求

                    // The key is first passed through AESDecrypt, then used to compute data_digest
                    // over the JSON payload.
                    var encryption = EncryptionHelper.Encryption(jsonStr, EncryptionHelper.AESDecrypt(keyValue));
                    string data_digest = encryption;

                    // The form carries the payload, its digest, the message type that selects the
                    // service, the method and the company id.
                    var values1 = new[]
                    {
                        new KeyValuePair<string, string>("data", jsonStr),
                        new KeyValuePair<string, string>("data_digest", data_digest),
                        new KeyValuePair<string, string>("msg_type", msgType),
                        new KeyValuePair<string, string>("httpMethod", httpMethod),
                        new KeyValuePair<string, string>("company_id", companyId),


                    };

                    // The post and the body read block on .Result, so this call is synchronous.
                    // Transport failures surface as exceptions handled by the catch below.
                    string abcc = client.PostAsync(baseUrl, new FormUrlEncodedContent(values1)).Result.Content.ReadAsStringAsync().Result;

                    // An empty or "null" body deserializes to null and is handled next.
                    dynamic deserializeObject = JsonConvert.DeserializeObject(abcc);
                    if (deserializeObject == null)
                    {
                        recordCount = 0;
                        return null;
                    }
                    // The status is compared as text, so a JSON boolean true or the string "True"
                    // both pass.
                    if (deserializeObject["status"].ToString() == "True")
                    {
                        // Column names of the table come from the JSON property names of the
                        // customer objects.
                        DataTable result = JsonConvert.DeserializeObject<DataTable>(deserializeObject["result"]["customers"].ToString());
                        if (result!=null&&result.Rows.Count>0)
                        {
                            // total counts all matches, not just this page's rows. A non-numeric
                            // total leaves recordCount at 0.
                            int.TryParse(deserializeObject["result"]["total"].ToString(),out recordCount);
                            // Renames the reply fields to BASECUSTOMEREntity field names. A
                            // missing column makes the indexer return null and the assignment
                            // throw, which lands in the catch.
                            result.Columns["address"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS;
                            result.Columns["city"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_CITY;
                            result.Columns["customerCode"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_CODE;
                            result.Columns["district"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT;
                            result.Columns["linkMan"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_LINKMAN;
                            result.Columns["linkManMobile"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_MOBILE;
                            result.Columns["customerName"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_NAME;
                            result.Columns["province"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE;
                            return result;
                        }
                        else
                        {
                            recordCount = 0;
                            return null;
                        }
                        
                    }
                    recordCount = 0;
                    return null;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, and the caller sees null with recordCount
                // 0.
                LogUtil.WriteException(ex);
                recordCount = 0;
                return null;
            }
        }
        #endregion









        /// <summary>
        /// 使用查询动作导入的登录日志 删除指定月份的数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ClearEnterLogByMonth(int? month)
        {
            // The year moves back only when month resolves to zero or below.
            int year = DateTime.Now.Year;
            if (month == null)
            {
                // Defaults to two months back, so in May month becomes 3.
                month = DateTime.Now.Month - 2;
            }
            // In February the default gives 0, meaning December of last year. In January it gives
            // -1, meaning November of last year. Any other negative month also maps to November of
            // last year.
            if (month < 0)
            {
                year--;
                month = 11;
            }
            else if (month == 0)
            {
                year--;
                month = 12;
            }
            SqLiteHelper localDB = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            // Matches the four-digit year and two-digit month of ENTER_DATE, so month 3 is padded
            // to "03". Single quotes in the company code are doubled to keep it inside the SQL
            // literal.
            string strsql = string.Format("DELETE FROM {3} WHERE strftime('%Y',{0})='{1}' AND strftime('%m',{0})='{2}' AND CREATESITE='{4}';",
                                          DRARELOR_ENTER_BILL_LOGEntity.FieldENTER_DATE, year,
                                          month<10? "0"+month:month.ToString(), DRARELOR_ENTER_BILL_LOGEntity.TableName,(BaseSystemInfo.UserInfo.CompanyCode ?? "").Replace("'", "''"));
            try
            {
                localDB.BeginTransaction();
                // Commits only when at least one row was deleted. When nothing matches, the method
                // rolls back the open transaction and returns false.
                if (localDB.ExecuteNonQuery(strsql) > 0)
                {
                    localDB.CommitTransaction();
                    return true;
                }
                localDB.RollbackTransaction();

            }
            catch (Exception ex)
            {
                // An exception returns false, the same as when nothing matched.
                localDB.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
            // Reached after the rollback when no rows matched.
            return false;
        }

        /// <summary>
        /// 使用查询动作导入的登录日志 需要根据网络上传的单量进行精确修改
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UpdateEnterCountByDate(DateTime? date, int count,int addOrSub=1)
        {
            // A null date defaults to this moment two months ago.
            if (date == null)
            {
                date = DateTime.Now.AddMonths(-2);
            }
            // addOrSub 1 adds count, and any other value subtracts it. For example, count 5 with
            // addOrSub 0 yields "ENTER_COUNT-5". Rows match the zero-padded year, month and day of
            // ENTER_DATE for the current company, and the time of day is ignored.
            string strsql = string.Format("UPDATE {6} SET ENTER_COUNT=ENTER_COUNT{0}{1} WHERE CREATESITE='{2}' AND strftime('%Y',ENTER_DATE)='{3}' AND strftime('%m',ENTER_DATE)='{4}' AND strftime('%d',ENTER_DATE)='{5}';",
                                          addOrSub==1?"+":"-",count,(BaseSystemInfo.UserInfo.CompanyCode ?? "").Replace("'", "''"),date.Value.Year
                                          ,date.Value.Month < 10 ? "0" + date.Value.Month : date.Value.Month.ToString()
                                          ,date.Value.Day < 10 ? "0" + date.Value.Day : date.Value.Day.ToString(),
                                          DRARELOR_ENTER_BILL_LOGEntity.TableName);
            SqLiteHelper localDB = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            try
            {
                localDB.BeginTransaction();
                // Returns true only when some row for that day changed. With no match, nothing is
                // inserted, the transaction rolls back and the result is false.
                if (localDB.ExecuteNonQuery(strsql) > 0)
                {
                    localDB.CommitTransaction();
                    return true;
                }
                localDB.RollbackTransaction();

            }
            catch (Exception ex)
            {
                // Failures roll back, are logged and return false.
                localDB.RollbackTransaction();
                LogUtil.WriteException(ex);
                return false;
            }
            return false;
        }
    }
}
