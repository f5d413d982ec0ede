/*
 * Maps a configuration channel name to settings for that environment: the API base URL, the MDMS
 * app key and the APM address. Each method treats null as empty and uses its default when no case
 * matches, so an unknown or missing channel never throws.
 */
using NewLife;

namespace DRARELOR.Scan.ClientData.Common
{
    public class ChannelTools
    {
        public static string GetUrl(string channel)
        {
            // Upper-casing makes the match ignore case, so "test" and "Test" both pick the TEST
            // branch, and null becomes empty and keeps the default.
            channel = (channel ?? "").ToUpper();
            string baseUrl = "https://api.example";

            switch (channel)
            {
                case "TEST":
                    baseUrl = "https://api-test.example";
                    break;
                case "LOCAL":
                    baseUrl = "http://localhost:8080";
                    break;
                case "PREVIEW":
                    baseUrl = "https://api-preview.example";
                    break;
            }
            return baseUrl;
        }

        public static string GetMdmsAppKey(string channel)
        {
            channel = (channel ?? "").ToUpper();
            string appkey = "YOUR_MDMS_APP_KEY";
            switch (channel)
            {
                case "TEST":
                case "LOCAL":
                    appkey = "YOUR_MDMS_TEST_APP_KEY";
                    break;
            }
            return appkey;
        }

        public static string GetAPM(string channel)
        {
            // This method lower-cases the channel and matches "beta" and "develop" instead of the
            // upper-case names; the develop branch builds the URL from the address that NewLife's
            // NetHelper.ParseAddress returns for the host.
            channel = (channel ?? "").ToLower();
            string baseUrl = "http://apm.example:6600";
            switch (channel)
            {
                case "beta":
                    baseUrl = "http://apm.example:6600";
                    break;
                case "develop":
                    baseUrl = $"http://{NetHelper.ParseAddress("apm.example")}:6600";
                    break;
            }
            return baseUrl;
        }
    }
}
