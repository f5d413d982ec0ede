/*
 * Requests a WeChat promotional QR code for a mobile number: it posts the number, a timestamp and
 * a check value derived from it to a web endpoint, then deserializes the JSON reply into PicModel,
 * whose Result flag says whether a code came back and whose Message holds its address.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using OrderSDK.HttpUtility;

namespace DRARELOR.WayBill.Utilities
{
    public class DrarelorAppHelper
    {
        /// <summary>
        /// 根据手机号码得到公众号推广二维码
        /// 如果不是运营部成员，返回的二维码编码为空
        /// </summary>
        public static PicModel GetWeChatOpenId(string mobile)
        {
            try
            {
                DateTime d = DateTime.Now;
                DateTime dateTime = new DateTime(d.Year, d.Month, d.Day, 0, 0, 0);
                dateTime = dateTime.ToUniversalTime();
                // 621355968000000000 is the tick count of the Unix epoch, and dividing by 10000
                // turns 100 ns ticks into milliseconds, so this is today's local midnight as Unix
                // milliseconds.
                long ticks = (dateTime.Ticks - 621355968000000000L) / 10000L;
                dateTime = d.ToUniversalTime();//转为标准时区时间
                long t1 = (dateTime.Ticks - 621355968000000000L) / 10000L;
                // VerifyCode is the current Unix milliseconds XORed with that midnight value; both
                // come from the single DateTime.Now reading d, so they always refer to the same
                // day.
                Int64 temp = t1 ^ ticks;
                //初始化POST参数
                var postPara = new Dictionary<string, string>();
                postPara.Add("tel", mobile);
                postPara.Add("CreateTime", t1.ToString());
                postPara.Add("VerifyCode", temp.ToString());
                string strResult = RequestUtility.HttpPost("http://appapi.courier.example/Account/GetOpenIdByTel", null, postPara, Encoding.UTF8);
                var settings = new JsonSerializerSettings();

                settings.DateTimeZoneHandling = DateTimeZoneHandling.Local;

                var tempResult = JsonConvert.DeserializeObject<PicModel>(strResult, settings);
                return tempResult;
            }
            catch (Exception) //加载公众号二维码时会出错！
            {
                
                // Any network, HTTP or JSON failure yields null, so callers must check for null
                // before reading Result.
                return null;
            }
          
        }
    }

    public class PicModel
    {
        /// <summary>
        /// 是否获得二维码
        /// </summary>
        public bool Result { set; get; }
        /// <summary>
        ///二维码地址
        /// </summary>
        public string Message { set; get; }

    }
}
