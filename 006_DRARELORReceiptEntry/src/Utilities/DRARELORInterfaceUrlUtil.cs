/*
 * Resolves the service URLs from application settings through ConfigurationHelper.AppSettings.
 * When a setting is empty, a hard-coded default is used instead. Every getter reads the setting
 * again on each call and writes the result into its static field before returning it, so the
 * fields hold only the most recent read. PdaUrl, PdaPictureUrl and PdaUrls all read the same PDA
 * key.
 */
using DotNet.Utilities;

namespace DRARELOR.ReceiptEntry.Utilities
{
    public class DRARELORInterfaceUrlUtil
    {
        private static string _pdaUrl = string.Empty;
        private static string _pdaPictureUrl = string.Empty;
        private static string _pdaUrls = string.Empty;
        private static string _picCloudUrl1 = string.Empty;

        public static string PdaUrl
        {
            get
            {
                // BaseSystemInfo.EncryptDbConnection is passed through to AppSettings unchanged.
                // An empty or missing PDA setting selects the default on the next line.
                var urlPda = ConfigurationHelper.AppSettings("PDA", BaseSystemInfo.EncryptDbConnection);
                _pdaUrl = string.IsNullOrEmpty(urlPda) ? "http://pda.example/gateway" : urlPda;
                return _pdaUrl;
            }
            set { _pdaUrl = value; }
        }
        public static string PdaPictureUrl
        {
            get
            {
                var urlPda = ConfigurationHelper.AppSettings("PDA", BaseSystemInfo.EncryptDbConnection);
                _pdaPictureUrl = string.IsNullOrEmpty(urlPda) ? "http://pda.example/gateway" : urlPda;
                return _pdaPictureUrl;
            }
            set { _pdaUrl = value; }
        }

        public static string PdaUrls
        {
            get
            {
                var urlPda = ConfigurationHelper.AppSettings("PDA", BaseSystemInfo.EncryptDbConnection);
                // Uses the same PDA key as PdaUrl, but falls back to a different default host when
                // the key is empty.
                _pdaUrl = string.IsNullOrEmpty(urlPda) ? "http://pcpda.example/gateway" : urlPda;
                return _pdaUrl;
            }
            set { _pdaUrl = value; }
        }

        public static string PicCloudUrl1
        {
            get
            {
                // Reads its own PicCloudUrl1 key, so it can be configured separately from the PDA
                // URLs.
                var urlPda = ConfigurationHelper.AppSettings("PicCloudUrl1", BaseSystemInfo.EncryptDbConnection);
                _picCloudUrl1 = string.IsNullOrEmpty(urlPda) ? "http://fs.example/CloudStore/servlet/UploadFile" : urlPda;
                return _picCloudUrl1;
            }
            set { _picCloudUrl1 = value; }
        }
    }
}
