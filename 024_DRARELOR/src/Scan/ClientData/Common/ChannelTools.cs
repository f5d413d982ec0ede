/*
 * Maps a channel name to per-environment values: the server base URL, the app key and the APM
 * address. Null becomes an empty string and any unrecognised name gets the default value.
 */
using NewLife;

namespace DRARELOR.Scan.ClientData.Common
{
    ///<summary>
    /// 通过通道切换路径
    ///</summary>
    public class ChannelTools
    {
        public static string GetUrl(string channel)
        {
            // Upper-casing lets "test", "Test" and "TEST" all match the TEST case.
            channel = (channel ?? "").ToUpper();
            string str = $"https://scan-prod.example";
            switch (channel)
            {
                case "TEST":
                    str = $"https://scan-test.example";
                    break;
                case "LOCAL":
                    str = $"http://localhost:8080";
                    break;
                case "PREVIEW":
                    str = $"https://scan-preview.example";
                    break;
                default:
                    break;
            }

            return str;
        }

        public static string GetMdmsAppKey(string channel)
        {
            channel = (channel ?? "").ToUpper();
            var str = "<PROD_APP_KEY>";
            // PREVIEW is not listed here, so it gets the default key even though GetUrl gives it
            // its own server.
            if (channel == "TEST" || channel == "LOCAL")
            {
                str = "<TEST_APP_KEY>";
            }
            return str;
        }

        /// <summary>
        /// 根据渠道配置获取APM的URL
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public static string GetAPM(string channel)
        {
            // Unlike the other two methods, this one compares lower-case names.
            channel = (channel ?? "").ToLower();
            string str = $"http://apm.example:6600";
            switch (channel)
            {
                case "beta":
                    // beta yields the same address as the default.
                    str = $"http://apm.example:6600";
                    break;
                case "develop":
                    // The host name is resolved through NetHelper.ParseAddress, and the result is
                    // put into the URL in place of the name.
                    str = $"http://{NetHelper.ParseAddress("apm.example") }:6600";
                    break;
                default:
                    break;
            }

            return str;
        }
    }
}
