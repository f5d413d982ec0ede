using System;
using System.Globalization;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 北京时间（服务器时间）。Written from its callers (代收货款Excel导入): the time comes as digits yyyyMMddHHmmss.
    /// </summary>
    public static class WebHelper
    {
        private const string Format = "yyyyMMddHHmmss";

        /// <summary>GET the server time at the address; its text as yyyyMMddHHmmss (the answer as it came where it is no time).</summary>
        public static string GetBeijingDateTime(string url)
        {
            string text = new HttpUtil().HttpGetStringSync(url).Replace("\"", "");
            DateTime time;
            return DateTime.TryParse(text, out time) ? time.ToString(Format) : text;
        }

        public static bool IsNumeric(string text)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value);
        }

        public static DateTime GetDateTime(string text)
        {
            return DateTime.ParseExact(text, Format, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// 导入画面的提示文字。Written from its callers.
    /// </summary>
    public static class Copyright
    {
        /// <summary>代收货款Excel导入没有选店铺时的提示</summary>
        public static string GetImportCollectCopyright()
        {
            return "请选择店铺";
        }
    }
}
