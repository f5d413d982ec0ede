/*
 * Reads three per-user reminder switches from saved parameters and caches each in a static
 * nullable field the first time it is needed, so every Remind instance shares the result. When a
 * switch is on, the matching method calls a web service. GetIrregularExpress posts the company id
 * and GetProblemMessage posts the serialized user info, each returning the raw reply text.
 * GetOrderCount sends a JSON query for today's orders and returns their count. Every method logs
 * any exception through FileUtil and returns its empty default, so callers see failure the same as
 * having nothing to remind.
 */
using System;
using System.Text;
using System.Data;
using System.Net;
using System.Web.Script.Serialization;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.Business;
using OrderSDK;
using OrderSDK.Models;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 提醒信息
    /// </summary>
    public class Remind
    {
        /// <summary>
        /// 是否提醒异常件
        /// </summary>
        public static bool? IrregularExpress = null;

        //定义计时器的间隔时间（单位：毫秒)
        public static int Interval = 5 * 60 * 1000;

        /// <summary>
        /// 是否提醒新单
        /// </summary>
        public static bool? NetworkOrderRemind = null;

        /// <summary>
        /// 问题件提醒
        /// </summary>
        public static bool? ProblemRemind = null;

        /// <summary>
        /// 获取异常件显示信息
        /// </summary>
        /// <returns></returns>
        public string GetIrregularExpress()
        {
            // Stays empty when the switch is off or any step throws.
            string irregularExpressText = String.Empty;

            try
            {
                // The saved setting is read only while the static field is null, so a changed
                // setting takes effect only after the field is reset to null.
                if (!IrregularExpress.HasValue)
                {
                    string irregularExpressRemind = string.Empty;
                    irregularExpressRemind = ParameterUtilities.GetParameter(BaseSystemInfo.UserInfo, BaseParameterEntity.TableName, "User", BaseSystemInfo.UserInfo.Id, "IrregularExpress");
                    // A missing or empty setting turns this reminder off.
                    if (String.IsNullOrEmpty(irregularExpressRemind))
                    {
                        IrregularExpress = false;
                    }
                    else
                    {
                        // Only the text "true" in any letter case turns it on: "TRUE" gives true,
                        // while "yes" or "1" gives false.
                        if (irregularExpressRemind.Equals(true.ToString(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            IrregularExpress = true;
                        }
                        else
                        {
                            IrregularExpress = false;
                        }
                    }
                }
                if (IrregularExpress.Value)
                {
                    string url = "https://transit.example/DataInterface/GetRemindDutySiteList";

                    using (WebClient client = new WebClient())
                    {

                    System.Collections.Specialized.NameValueCollection values = new System.Collections.Specialized.NameValueCollection();
                    values.Add("siteId", BaseSystemInfo.UserInfo.CompanyId);

                    // The values are posted form-encoded, and the reply is decoded as UTF-8 and
                    // returned without parsing.
                    byte[] responseBuffer = client.UploadValues(url, "POST", values);
                    irregularExpressText = System.Text.Encoding.UTF8.GetString(responseBuffer);
                    }
                }
            }
            catch (Exception ex)
            {
                FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
            }
            return irregularExpressText;
        }

        public Remind()
        { }

        /// <summary>
        /// 获取未处理订单数量
        /// </summary>
        /// <param name="orderCheckTime"></param>
        /// <returns></returns>
        public int GetOrderCount(DateTime? orderCheckTime = null)
        {
            // Stays zero when the switch is off, the reply has no count, or any step throws.
            int orderCount = 0;
            try
            {
                if (!NetworkOrderRemind.HasValue)
                {
                    string networkOrderRemind = string.Empty;
                    networkOrderRemind = ParameterUtilities.GetParameter(BaseSystemInfo.UserInfo, BaseParameterEntity.TableName, "User", BaseSystemInfo.UserInfo.Id, "NetworkOrderRemind");

                    // Unlike the other two switches, an absent or empty setting defaults to on,
                    // and only a non-empty value other than "true" turns it off.
                    if (String.IsNullOrEmpty(networkOrderRemind) || networkOrderRemind.Equals(true.ToString(), StringComparison.InvariantCultureIgnoreCase))
                    {
                        NetworkOrderRemind = true;
                    }
                    else
                    {
                        NetworkOrderRemind = false;
                    }
                }
                if (NetworkOrderRemind.HasValue && NetworkOrderRemind.Value)
                {
                    RequestEntity request = new RequestEntity();
                    // The query window runs from today's midnight to now, and both ends are
                    // formatted with BaseSystemInfo.DateTimeFormat; at 14:30 it covers 00:00 to
                    // 14:30 of the same day.
                    request.starttime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0).ToString(BaseSystemInfo.DateTimeFormat);
                    request.endtime = DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
                    request.site = BaseSystemInfo.UserInfo.CompanyCode;

                    var serializer = new JavaScriptSerializer();
                    // JavaScriptSerializer turns the public fields starttime, endtime and site
                    // into JSON keys of the same names.
                    var reString = serializer.Serialize(request);
                    string orderResult = OrderRequest.Send(reString, "http://order-api.example/api_utf8/commonOrder", Encoding.UTF8, true, "YOUR_COMPANY_ID", "GET_ORDER_COUNT_NEW", "USERCENTER", null);
                    // If the reply is null or has no Data, the access on the next line throws, and
                    // the catch logs it and returns zero.
                    ApiResultBase<OrderCountBase> result = serializer.Deserialize<ApiResultBase<OrderCountBase>>(orderResult);
                    // A reply whose count is null leaves the result at zero.
                    if (result.Data.Count.HasValue)
                    {
                        orderCount = result.Data.Count.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
            }
            return orderCount;
        }


        /// <summary>
        /// 获取问题件信息
        /// </summary>
        /// <returns></returns>
        public string GetProblemMessage()
        {
            string problemMessage = String.Empty;

            try
            {
                // The same read-once caching applies as for the irregular-express switch.
                if (!ProblemRemind.HasValue)
                {
                    string problemRemind = string.Empty;
                    problemRemind = ParameterUtilities.GetParameter(BaseSystemInfo.UserInfo, BaseParameterEntity.TableName, "User", BaseSystemInfo.UserInfo.Id, "ProblemRemind");
                    // A missing or empty setting turns problem reminders off, and only a
                    // case-insensitive "true" turns them on.
                    if (String.IsNullOrEmpty(problemRemind))
                    {
                        ProblemRemind = false;
                    }
                    else
                    {
                        if (problemRemind.Equals(true.ToString(), StringComparison.InvariantCultureIgnoreCase))
                        {
                            ProblemRemind = true;
                        }
                        else
                        {
                            ProblemRemind = false;
                        }
                    }
                }
                if (ProblemRemind.HasValue && ProblemRemind.Value)
                {
                    string url = "http://problem.example/remind/remindproblem ";
                    using (WebClient client = new WebClient())
                    {
                    System.Collections.Specialized.NameValueCollection values = new System.Collections.Specialized.NameValueCollection();
                    // The whole current user info is sent in serialized form, together with the
                    // software's full name.
                    values.Add("userInfo", BaseSystemInfo.UserInfo.Serialize());
                    values.Add("system", BaseSystemInfo.SoftFullName);
                    byte[] responseBuffer = client.UploadValues(url, "POST", values);
                    // The raw UTF-8 reply text is returned as it stands, for the caller to
                    // interpret.
                    problemMessage = System.Text.Encoding.UTF8.GetString(responseBuffer);
                    }
                }
            }
            catch (Exception ex)
            {
                FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
            }

            return problemMessage;
        }

        /// <summary>
        /// 问题件提醒
        /// </summary>
        public string GetManRemind()
        {
            return GetProblemMessage();
        }

        /// <summary>
        /// 违规快件申报提醒
        /// </summary>
        public string GetDeclareRemind()
        {
            return GetIrregularExpress();
        }

        /// <summary>
        /// 查询订单条件实体
        /// </summary>
        public class RequestEntity
        {
            /// <summary>
            /// These fields are filled with preformatted date strings and the company code. The
            /// constructor starts them empty so that any unset field serializes as an empty string
            /// rather than null.
            /// </summary>
            public string starttime;
            public string endtime;
            public string site;

            public RequestEntity()
            {
                starttime = string.Empty;
                endtime = string.Empty;
                site = string.Empty;
            }
        }
    }
}
