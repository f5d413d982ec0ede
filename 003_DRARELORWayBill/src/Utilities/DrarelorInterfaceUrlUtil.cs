using DotNet.Utilities;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// Service addresses of the waybill client, read from the application settings on every access,
    /// each falling back to a fixed default when the setting is missing or empty (as the Scan and
    /// ReceiptEntry copies of this class do).
    /// </summary>
    public class DrarelorInterfaceUrlUtil
    {
        /// <summary>PDA XML interface (bill upload, sign and search requests).</summary>
        public static string PdaUrl
        {
            get { return Setting("PDA", "http://pda.example/gateway"); }
        }

        /// <summary>Bill JSON interface reached through OrderSDK.</summary>
        public static string BillUrl
        {
            get { return Setting("BillUrl", "http://api.example/api_utf8/comInterface"); }
        }

        /// <summary>Gateway of the customer look-up (CommonValidate.TestPostPageSearchCustomerUser).</summary>
        public static string GatewayUrl
        {
            get { return Setting("GatewayUrl", "http://gateway.example/gateway.do"); }
        }

        /// <summary>Secret that signs the requests to BillUrl.</summary>
        public static string BillInterfaceSign
        {
            get { return Setting("JavaKey", "YOUR_JAVA_KEY"); }
        }

        /// <summary>SMS subscription interface.</summary>
        public static string OrderSmsUrl
        {
            get { return Setting("OrderSmsUrl", "http://order-api.example/api_utf8/sms"); }
        }

        /// <summary>SMS push interface.</summary>
        public static string SmsUrl
        {
            get { return Setting("SmsUrl", "http://order-api.example/api_utf8/sms"); }
        }

        /// <summary>Bill picture upload and query interface.</summary>
        public static string GetUploadFile
        {
            get { return Setting("GetUploadFile", "http://fs.example/UploadFile/api"); }
        }

        /// <summary>Picture cloud store.</summary>
        public static string PicCloudUrl1
        {
            get { return Setting("PicCloudUrl1", "http://fs.example/CloudStore/servlet/UploadFile"); }
        }

        private static string Setting(string key, string defaultValue)
        {
            var value = ConfigurationHelper.AppSettings(key, BaseSystemInfo.EncryptDbConnection);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
