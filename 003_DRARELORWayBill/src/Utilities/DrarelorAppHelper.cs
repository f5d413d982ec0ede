using Newtonsoft.Json;
using OrderSDK.HttpUtility;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace DRARELOR.WayBill.Utilities
{
    public class DrarelorAppHelper
    {
        /// <summary>
        /// Looks up the account id for a mobile number. Returns null on any failure: network error,
        /// bad response or a parse error.
        /// </summary>
        public static PicModel GetWeChatOpenId(string mobile)
        {
            try
            {
                // Reads the clock once so the day start and the timestamp come from the same
                // moment.
                DateTime now = DateTime.Now;
                long createTime = 0;
                long code = 0;
                DateTime dtStart = new DateTime(1970, 1, 1);
                DateTime dtResult = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
                dtResult = dtResult.ToUniversalTime();
                // Milliseconds from 1970 to today's local midnight, converted to UTC. Ticks are
                // 100 ns, so dividing by 10000 gives ms.
                long today = (dtResult.Ticks - dtStart.Ticks) / 10000;
                dtResult = now.ToUniversalTime();
                // Milliseconds from 1970 to now in UTC. This is sent as CreateTime.
                createTime = (dtResult.Ticks - dtStart.Ticks) / 10000;
                // The server checks VerifyCode against CreateTime. For example, today=1000 and
                // createTime=1500 give code=1588. Both values must use the same epoch and unit.
                code = createTime ^ today;
                Dictionary<string, string> dicPar = new Dictionary<string, string>();
                //手机号码
                dicPar.Add("tel", mobile);
                //CreateTime	否	Int64	13位时间戳，表示每天5点失效
                dicPar.Add("CreateTime", createTime.ToString());
                //VerifyCode	是	Int64	生成规则：(Now.Date.ToUniversalTime().Ticks//TimeSpan.TicksPerMillisecond)^CreateTimer
                dicPar.Add("VerifyCode", code.ToString());

                string str = RequestUtility.HttpPost("http://appapi.example/Account/GetOpenIdByTel", (CookieContainer)null, dicPar, Encoding.UTF8);
                JsonSerializerSettings setting = new JsonSerializerSettings();
                // Any dates in the reply are converted to local time.
                setting.DateTimeZoneHandling = DateTimeZoneHandling.Local;
                return JsonConvert.DeserializeObject<PicModel>(str, setting);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// The reply from the lookup service. Result is the success flag and Message carries the text
    /// the service returns.
    /// </summary>
    public class PicModel
    {
        public bool Result { get; set; }

        public string Message { get; set; }
    }
}
