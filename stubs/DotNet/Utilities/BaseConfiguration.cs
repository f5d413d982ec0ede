// Stand-in for DotNet.Utilities.BaseConfiguration, written from this code's calls: the client's own customer
// identity (mobile, phone, id), read from the program's settings (keys CUSTOMER_MOBILE, CUSTOMER_PHONE, CUSTOMER_ID).
namespace DotNet.Utilities
{
    public class BaseConfiguration
    {
        public static BaseConfiguration Client { get; } = new BaseConfiguration();

        public string CUSTOMER_MOBILE { get { return ConfigHelper.GetConfigString("CUSTOMER_MOBILE") ?? string.Empty; } }
        public string CUSTOMER_PHONE { get { return ConfigHelper.GetConfigString("CUSTOMER_PHONE") ?? string.Empty; } }
        public string CUSTOMER_ID { get { return ConfigHelper.GetConfigString("CUSTOMER_ID") ?? string.Empty; } }
    }
}
