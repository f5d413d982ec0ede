/*
 * Static helpers that ask remote HTTP services about a bill code or a site and turn each reply
 * into a simple answer, plus small signing, decimal, paging and timeout utilities. Several of them
 * post form fields with WebClient, decode the UTF-8 reply and deserialize it with Newtonsoft.Json
 * into a reply type. They catch exceptions so the caller gets a fixed fallback: true for the
 * receive and entry checks, false for the child-site check, 0 for the weight and null for the
 * real-name lookup. GetIsChildSite and GetWeight install CheckValidationResult as the process-wide
 * certificate callback. CheckIntercept sends the shared login token and logs in again once if the
 * token is rejected.
 */
using DotNet.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OrderSDK;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.GatewayAgent.Logon;
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.CyvaVik.Request;
using DRARELOR.Platform.API.Server.CyvaVik.Response;
using DRARELOR.Scan.Manager;
using DRARELOR.Scan.Model;
using static DRARELOR.Scan.Model.InterceptResult;
using static DRARELOR.Scan.Model.DrarelorInterfaceReturnValue;

namespace DRARELOR.Scan.Utilities
{
    public class CommonValidate
    {
        /// <summary>
        /// 获取仪器工作总数
        /// </summary>
        /// <param name="frequency">执行累加数量参数</param>
        /// <returns>仪器工作数量</returns>
        public static int GetScannerCount(int frequency)
        {
            // Returns 1 whatever frequency is passed; the argument is never read.
            return 1;
        }

        /// <summary>
        /// 是否已经收件
        /// </summary>
        /// <param name="billCode">面单号</param>
        /// <param name="resultStr">结果返回值</param>
        /// <returns>布尔</returns>
        public static bool GetScanToComponent(string billCode, out string resultStr)
        {
            resultStr = null;

            #region 调用中台商家网关快件查询接口
            try
            {
                var url = DrarelorInterfaceUrlUtil.interIsRecScan;
                var parameters = new NameValueCollection();
                // The reply's result field is a map keyed by bill code, so the one code sent here
                // is looked up by key below.
                parameters.Add("billCodes", billCode);

                //检查单号是否收件（已在本网点发生过快件种类的收件扫描）
                WebClient client = new WebClient();
                // UploadValues sends the fields as a form-encoded POST and blocks until the whole
                // reply has arrived.
                var m = client.UploadValues(url, parameters);
                var s = Encoding.UTF8.GetString(m);
                ReceivingScanResult bestatResult = JsonConvert.DeserializeObject(s.ToString(), typeof(ReceivingScanResult)) as ReceivingScanResult;

                if (bestatResult != null)
                {
                    // True only when the code comes back as a key in the returned map, e.g.
                    // sending "123" and getting a result that holds the key "123".
                    if (bestatResult.result.ContainsKey(billCode) && bestatResult.result.Count > 0)
                    {
                        //已收件
                        resultStr = billCode + "存在收件扫描的记录";
                        return true;
                    }
                }
                // A null reply, or a map without the code, means not received, with an empty
                // message.
                resultStr = string.Empty;
                return false;//避免接口出现异常而还能散单扫描进来
            }
            catch (Exception ex)
            {
                resultStr = "检查功能出错，请联系负责人处理，QQ12345678";
                LogUtil.WriteException(ex);
                // Any failure, such as a network error or unreadable JSON, returns true, the same
                // value as a confirmed receipt, together with a contact message for the user.
                return true;
            }
            #endregion
        }

        /// <summary>
        /// 查询该单号是否已经录单
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="resultValue"></param>
        /// <returns></returns>
        public static bool ExistServerBillFlag(string billCode, out string resultValue)
        {
            //判断单号是否录单
            try
            {
                //使用原始路径传值的方式
                string url = DrarelorInterfaceUrlUtil.ExistServerBillFlagStr;
                // The bill code itself is the payload, sent with the message type
                // QUERY_IS_WAYBILL; the reply text is JSON read as QueryIsWaybillReturn.
                string httpresult = OrderRequest.Send(billCode, url, Encoding.UTF8, false, "YOUR_APP_KEY", "QUERY_IS_WAYBILL", "drarelor", null);

                QueryIsWaybillReturn result = JsonConvert.DeserializeObject(httpresult.ToString(), typeof(QueryIsWaybillReturn)) as QueryIsWaybillReturn;
                // True here means the service reported NOT_FOUND_DATA for the code; any other
                // status returns false with that status as the message.
                if (result.statusCode == "NOT_FOUND_DATA")
                {
                    resultValue = "";
                    return true;
                }
                else
                {
                    resultValue = result.statusCode.ToString();
                    return false;
                }
            }
            catch (Exception ex)
            {
                resultValue = $"检查单号是否录单接口异常：{ex.ToString()}";
                // An exception also returns true, so the return value alone cannot tell it apart
                // from NOT_FOUND_DATA; only resultValue, which holds the exception text, differs.
                return true;
            }
        }


        /// <summary>
        /// 获取该单号是否已经体验过实名
        /// </summary>
        /// <param name="billCodes"></param>
        /// <returns></returns>
        public static RealAuthentication GetIsCheckRealName(string billCodes)
        {
            try
            {
                RealAuthentication realAuthentication = new RealAuthentication();

                string msg_type = "REALNAME_STATUS";
                string keyIn = "YOUR_SIGN_KEY";
                //使用原始路径传值的方式
                var companyID = "CYVAVIK";

                // The digest covers the bill codes string with the sign key appended, as computed
                // in GetSign_.
                string sign = GetSign_(billCodes, keyIn);

                WebClient client = new WebClient();
                var parameters = new NameValueCollection();
                parameters.Add("data", billCodes);
                parameters.Add("data_digest", sign);
                parameters.Add("msg_type", msg_type);
                parameters.Add("company_id", companyID);

                //实名体验检查
                var url = DrarelorInterfaceUrlUtil.ExtranstRealNameUrl;
                var m = client.UploadValues(url, parameters);
                var s = Encoding.UTF8.GetString(m);
                // A reply that is not valid JSON throws, and the catch returns null, so callers
                // must handle a null result.
                realAuthentication = JsonConvert.DeserializeObject(s.ToString(), typeof(RealAuthentication)) as RealAuthentication;
                return realAuthentication;
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取签名加密串
        /// </summary>
        /// <param name="date"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetSign_(string date, string key)
        {
            // The key is appended, not prepended: GetSign_("A1", "K") hashes the UTF-8 bytes of
            // "A1K", and the 16-byte MD5 digest becomes a 24-character Base64 string ending in
            // "==".
            date = date + key;
            //实例化一个md5对像
            MD5 md5 = new MD5CryptoServiceProvider();
            // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(@date)));

        }

        public static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }


        /// <summary>
        /// 校验单号的目的网点是不是操作网点对应的下级网点
        /// </summary>
        /// <param name="childSiteId">子网点Id</param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static bool GetIsChildSite(string childSiteId, out string message)
        {
            try
            {
                var parameters = new NameValueCollection();
                // The parent site sent is the current user's CompanyId from BaseSystemInfo, so the
                // check is made against the logged-in site.
                parameters.Add("siteId", BaseSystemInfo.UserInfo.CompanyId);
                parameters.Add("childSiteId", childSiteId);
                var client = new WebClient();
                // Setting this static property changes certificate validation for every later
                // HTTPS request in the process, not just for this client.
                ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
                var url = DrarelorInterfaceUrlUtil.IsChildSiteUrl;

                var m = client.UploadValues(url, parameters);
                var s = Encoding.UTF8.GetString(m);

                IsChildSiteReturn isChildSiteReturn = JsonConvert.DeserializeObject(s, typeof(IsChildSiteReturn)) as IsChildSiteReturn;

                // Only code "0" with data "0" counts as a child site; data "1", any other data and
                // any non-zero code all return false with the service message. Convert.ToString
                // turns a missing field into an empty string, which also fails these tests.
                if (Convert.ToString(isChildSiteReturn.code) == "0")
                {
                    if (Convert.ToString(isChildSiteReturn.data) == "0")
                    {
                        message = string.Empty;
                        return true;
                    }
                    else if (Convert.ToString(isChildSiteReturn.data) == "1")
                    {
                        message = Convert.ToString(isChildSiteReturn.message);
                        return false;
                    }
                    else
                    {
                        message = Convert.ToString(isChildSiteReturn.message);
                        return false;
                    }
                }
                else
                {
                    message = Convert.ToString(isChildSiteReturn.message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Errors return false with the full exception text appended to the message.
                message = "判断是否为本网点的下级网点失败：" + Convert.ToString(ex);
                return false;
            }
        }


        /// <summary>
        /// 获取小数位数
        /// </summary>
        /// <param name="Number"></param>
        /// <returns></returns>
        public static int GetdDcimals(decimal Number)
        {
            // The digits are counted in the decimal's string form, so trailing zeros that the
            // value keeps also count: 1.50m gives 2, 1.5m gives 1 and 3m gives 0. The search is
            // for '.', while decimal.ToString uses the current culture's separator.
            if (Number.ToString().Contains("."))
            {
                // Example: "12.345" has length 6 and '.' at index 2, so 6 - 2 - 1 = 3.
                return (Number.ToString().Length - Number.ToString().IndexOf('.') - 1);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 同步增量WantedBillToMail表数据接口
        /// </summary>
        public static string GetSynchronousWantedBill()
        {
            try
            {
                
                DataTable dt = new DataTable();  //新建表格接收全部数据

                // The first call asks only for the row count within a window of the last nine
                // days, for a fixed company and table.
                var requestClient = new DrarelorApiClient("YOUR_APP_ID", "YOUR_APP_SECRET");
                //首先取获取总数
                var countResponse = requestClient.ConnectApi<NetGatewayResponse>(new ZtSyncGetCountRequest
                {
                    StartTime = DateTime.Now.AddDays(-9),
                    EndTime = DateTime.Now,
                    CompanyID = "3652",
                    TableName = "ztowantedbill"
                });

                string Status = countResponse.Status.ToString();
                string Message = countResponse.StatusMessage;
                string StatusCode = countResponse.StatusCode;
                string Result = countResponse.ResultValue;

                // ResultValue is the row total, split into pages of 500 and rounded up: 1201 rows
                // gives 2.402, so 3 pages, while 0 rows runs no page and returns an empty table's
                // JSON. A non-numeric value throws and ends in the catch.
                decimal dataTotal = Math.Ceiling(Convert.ToInt32(Result) / 500m);//计算需要下载多少次
                for (int dataQuantity = 1; dataQuantity <= dataTotal; dataQuantity++)
                {
                    var queryClient = new DrarelorApiClient("YOUR_APP_ID", "YOUR_APP_SECRET");
                    // Each page request takes DateTime.Now afresh, so its window can end slightly
                    // later than the window counted above.
                    var requestResponse = queryClient.ConnectApi<ZtSyncDrarelorWantedBillResponse>(new ZtSyncDrarelorWantedBillRequest
                    {
                        StartTime = DateTime.Now.AddDays(-9),
                        EndTime = DateTime.Now,
                        PageSize = 500,
                        PageIndex = dataQuantity,
                        CompanyID = "3652"
                    });

                    var Status2 = requestResponse.Status;
                    var Message2 = requestResponse.StatusMessage;
                    var StatusCode2 = requestResponse.StatusCode;

                    // The page body is read from ResponseBody rather than from the typed response,
                    // and its Data part is serialized back to JSON so Newtonsoft.Json can build a
                    // DataTable from it.
                    var requestGatewayResponse = JsonConvert.DeserializeObject<DrarelorWantedBillReturn>(requestResponse.ResponseBody);

                    // dt.Merge adds the page's rows and, with its default schema handling, any
                    // columns that dt does not have yet.
                    string data = JsonConvert.SerializeObject(requestGatewayResponse.Data);
                    // Each page is merged into dt.
                    dt.Merge((DataTable)JsonConvert.DeserializeObject(data, typeof(DataTable)));
                }
                return JsonConvert.SerializeObject(dt);
            }
            catch (Exception ex)
            {

                // Callers get the fixed failure text below instead of JSON, so they need to check
                // for it before parsing.
                LogUtil.WriteException(ex);
            }
            // This is reached only when an exception occurred.
            return "获取失败";
        }


        /// <summary>
        /// 获取票重
        /// </summary>
        /// <param name="billPackage"></param>
        /// <param name="scanSiteCode"></param>
        /// <param name="goodsVolume"></param>
        /// <returns></returns>
        public static decimal GetWeight(string billPackage, string scanSiteCode, string goodsVolume)
        {
            try
            {
                var reqValue = new WeightReqValue();
                reqValue.billPackage = billPackage;
                reqValue.scanSiteCode = scanSiteCode;
                reqValue.goodsVolume = goodsVolume;

                //请求参数串
                var parameters1 = new NameValueCollection();

                // The three inputs travel as one JSON object in the data field, with a fixed
                // message type and company id.
                string data = JsonConvert.SerializeObject(reqValue);

                parameters1.Add("data", data);
                parameters1.Add("msg_type", "BILLPACKAGE_VOLUME_PARAM");
                parameters1.Add("company_id", "drarelor");

                WebClient client = new WebClient();
                ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
                var url = DrarelorInterfaceUrlUtil.VolumnUrl;


                var m = client.UploadValues(url, parameters1);
                var s = Encoding.UTF8.GetString(m);
                WeightReturnValue result = JsonConvert.DeserializeObject(s, typeof(WeightReturnValue)) as WeightReturnValue;

                // Any status other than SUCCESS logs the service message and returns 0, the same
                // value as an exception, so 0 stands for no weight obtained.
                if (result.statusCode != "SUCCESS")
                {
                    string strerr = "获取重量调用接口获取重量数据失败：" + result.message;
                    DRARELOR.GatewayAgent.LogUtil.WriteInfo(strerr);
                    return 0;
                }
                else
                {
                    // A value that Convert.ToDecimal cannot read throws into the catch, which also
                    // returns 0.
                    return Convert.ToDecimal(result.result);
                }
            }
            catch (Exception ex)
            {
                string strErr = "调用接口获取重量数据异常：" + Convert.ToString(ex);
                LogUtil.WriteLog(ex);
                return 0;
            }
        }

        /// <summary>
        /// 检查拦截件
        /// </summary>
        /// <param name="billid">查询单号</param>
        /// <returns></returns>
        public static bool CheckIntercept(string billid)
        {
            bool isIntercept = false;
            HttpHelper http = new HttpHelper();
            HttpItem item = new HttpItem();
            item.Header.Add("x-token",LogonCommon.accessToken);
            item.Header.Add("x-openid",LogonCommon.newOpenId);
            item.URL = DrarelorInterfaceUrlUtil.InterceptStr;
            item.ContentType = "application/json";
            item.Method = "post";
            string str = "{ check:{ billCode:\"" + billid + "\"}}";
            item.Postdata = str;
            item.Timeout = 1000;
            // This first request runs outside the try, so an exception here reaches the caller
            // instead of being logged.
            HttpResult result = http.GetHtml(item);
            string html = result.Html;
            try
            {
                // Reply text that contains invalid_access_token or "(403)" is taken as a rejected
                // login.
                if (html.Contains("invalid_access_token")|| html.Contains("(403)"))
                {
                    // After re-login it sends the request once more; a token that still fails
                    // gives no intercept.
                    LogonCommon.Instance.RelogIn();
                    // The indexer replaces the header values set above, so the retry carries the
                    // refreshed token and openid.
                    item.Header["x-token"] = LogonCommon.accessToken;
                    item.Header["x-openid"] = LogonCommon.newOpenId;
                    html = http.GetHtml(item).Html;
                    if (html.Contains("invalid_access_token") || html.Contains("(403)"))
                        return isIntercept;
                }
                if (string.IsNullOrWhiteSpace(html))
                    return false;
                Result result1=JsonConvert.DeserializeObject<Result>(html);
                if (result1.result != null)
                {
                    foreach (var item1 in result1.result)
                    {
                        // Only entries of type 转单件 mark an intercept; other types are ignored, and
                        // one match is enough for true.
                        if (item1.type == (int)InterceptType.转单件)
                        {
                            isIntercept = true;
                        }                        
                    }
                }
                return isIntercept;
            }catch(Exception ex)
            {
                LogUtil.WriteLog(ex);
                // A reply that cannot be parsed is logged and gives false.
                return isIntercept;
            }
        }

        /// <summary>
        /// 执行方法 并返回超时标记
        /// </summary>
        /// <param name="action">方法</param>
        /// <param name="timeoutMilliseconds">超时时间(毫秒)</param>
        /// <returns>是否超时</returns>
        public static bool CallWithTimeout(Action action, int timeoutMilliseconds)
        {
            // True means the action finished within the limit; false means it timed out or threw.
            try
            {
                Thread threadToKill = null;
                object sync = new object();
                bool timedOut = false;
                // The wrapper records its own thread under the lock so the timeout branch can
                // abort it. If the timeout was flagged before the wrapper started, the wrapper
                // returns without running the action.
                Action wrappedAction = () =>
                {
                    lock (sync)
                    {
                        if (timedOut)
                            return;
                        threadToKill = Thread.CurrentThread;
                    }
                    action.Invoke();
                };

                // Delegate BeginInvoke runs the wrapper on a thread-pool thread; this asynchronous
                // delegate pattern, like Thread.Abort below, is available only on .NET Framework.
                IAsyncResult result = wrappedAction.BeginInvoke(null, null);
                if (result.AsyncWaitHandle.WaitOne(timeoutMilliseconds))
                {
                    // EndInvoke rethrows any exception from the action, and the catch turns that
                    // into false.
                    wrappedAction.EndInvoke(result);
                    return true;
                }
                else
                {
                    lock (sync)
                    {
                        // Setting the flag under the same lock means the wrapper has either
                        // already stored its thread, so it gets aborted, or will see the flag and
                        // skip the action.
                        timedOut = true;
                    }
                    // threadToKill is still null when the wrapper had not started; otherwise Abort
                    // raises ThreadAbortException inside the running action.
                    threadToKill?.Abort();
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ex);
                return false;
            }
        }

        /// <summary>
        /// 图片下载上传日志类
        /// </summary>
        public static  PictureLogHelper logHelper = new PictureLogHelper();
    }
}
