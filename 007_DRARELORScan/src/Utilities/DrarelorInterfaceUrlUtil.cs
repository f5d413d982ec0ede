/*
 * Exposes service addresses and one interface key as static, lazily filled properties.
 * TaoBaoBillUrl and TaoBaoBillInterfaceSign read an app setting through ConfigurationHelper and
 * use a built-in value when it is empty, and their setters let a caller substitute a value. Every
 * other property asks EnvConfigHelper for a value under a fixed config name, keeps it in a private
 * static field and offers no setter. Because all state lives in process-wide static fields, the
 * first non-blank lookup decides what every later read in the process returns.
 */
using DotNet.Utilities;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// Service addresses. The first two properties read the config only while no value has been
    /// assigned or loaded, and the rest cache the first non-blank lookup.
    /// </summary>
    public class DrarelorInterfaceUrlUtil
    {
        private static string _billUrl = string.Empty;
        private static string _taobaoBillUrl = string.Empty;
        private static string _taobaoBillInterfaceSign = string.Empty;
        /// <summary>
        /// 淘宝运单接口地址
        /// </summary>
        public static string TaoBaoBillUrl
        {
            get
            {
                // Assigning null or "" through the setter clears the cache, so the next read goes
                // back to the JavaTaoBaoQueryUrl setting.
                if (string.IsNullOrEmpty(_taobaoBillUrl))
                {
                    string strinterfaceurl = ConfigurationHelper.AppSettings("JavaTaoBaoQueryUrl", BaseSystemInfo.EncryptDbConnection); //读取配置文件
                    // An empty setting falls back to the built-in address.
                    _taobaoBillUrl = string.IsNullOrEmpty(strinterfaceurl) ? "http://japi.courier.example/api/api_utf8/tbtbrec" : strinterfaceurl;
                }
                return _taobaoBillUrl;
            }
            set { _taobaoBillUrl = value; }
        }

        public static string TaoBaoBillInterfaceSign
        {
            get
            {
                if (string.IsNullOrEmpty(_taobaoBillInterfaceSign))
                {
                    string strinterfacesign = ConfigurationHelper.AppSettings("JavaKey", BaseSystemInfo.EncryptDbConnection); //读取配置文件
                    // Same fallback as above.
                    _taobaoBillInterfaceSign = string.IsNullOrEmpty(strinterfacesign) ? "YOUR_JAVA_KEY" : strinterfacesign;
                }
                return _taobaoBillInterfaceSign;
            }
            set { _taobaoBillInterfaceSign = value; }
        }
        /// <summary>
        /// The cache starts null, and a blank lookup is stored but still counts as blank. For
        /// example, if the first read gets "" for YuEPDA, the next read calls EnvConfigHelper
        /// again, and this repeats until a non-blank value comes back.
        /// </summary>
        private static string _YuEPDA = null;
        public static string YuEPDA
        {
            get
            {
                // This check uses IsNullOrWhiteSpace, unlike the IsNullOrEmpty of the first two
                // properties, so a value of only spaces is also looked up again.
                if (string.IsNullOrWhiteSpace(_YuEPDA))
                {
                    // The lookup key is the literal passed here, not the property name. Several
                    // properties below use keys that differ from their names, such as ZhongTaiUrl
                    // with "ZhongTai" and PicCloudUrl with "PicCloud".
                    _YuEPDA = EnvConfigHelper.GetInfoByConfigName("YuEPDA");
                }
                return _YuEPDA;
            }
        }
        /// <summary>
        /// Every property from here to the end repeats the YuEPDA pattern: a null-initialised
        /// private cache, a whitespace check, one EnvConfigHelper call and no setter. None of them
        /// can be overridden from code.
        /// </summary>
        private static string _QuerySwitchsStr = null;
        public static string QuerySwitchsStr
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_QuerySwitchsStr))
                {
                    _QuerySwitchsStr = EnvConfigHelper.GetInfoByConfigName("QuerySwitchs");
                }
                return _QuerySwitchsStr;
            }
        }
        private static string _SiteOrCenterStr = null;
        public static string SiteOrCenterStr
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_SiteOrCenterStr))
                {
                    _SiteOrCenterStr = EnvConfigHelper.GetInfoByConfigName("SiteOrCenter");
                }
                return _SiteOrCenterStr;
            }
        }
        private static string _CenterSiteQFStr = null;
        public static string CenterSiteQFStr
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_CenterSiteQFStr))
                {
                    _CenterSiteQFStr = EnvConfigHelper.GetInfoByConfigName("CenterSiteQF");
                }
                return _CenterSiteQFStr;
            }
        }
        private static string _UploadDataStr = null;
        public static string UploadDataStr
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_UploadDataStr))
                {
                    _UploadDataStr = EnvConfigHelper.GetInfoByConfigName("UploadData");
                }
                return _UploadDataStr;
            }
        }
        private static string _InterceptStr = null;
        public static string InterceptStr
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_InterceptStr))
                {
                    _InterceptStr = EnvConfigHelper.GetInfoByConfigName("Intercept");
                }
                return _InterceptStr;
            }
        }
        // 白名单
        private static string _WhiteListValidationStr = null;
        public static string WhiteListValidationStr
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_WhiteListValidationStr))
                {
                    _WhiteListValidationStr = EnvConfigHelper.GetInfoByConfigName("WhiteListValidation");
                }
                return _WhiteListValidationStr;
            }
        }
        /// <summary>
        /// This cache is separate from _VolumnUrl, so the two properties each make their own
        /// EnvConfigHelper call even though they ask for the same name.
        /// </summary>
        private static string _ExistServerBillFlagStr = null;
        /// <summary>
        /// This property reads the same "DRARELORSortService" name as VolumnUrl, so both return the
        /// same address.
        /// </summary>
        public static string ExistServerBillFlagStr
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_ExistServerBillFlagStr))
                {
                    _ExistServerBillFlagStr = EnvConfigHelper.GetInfoByConfigName("DRARELORSortService");
                }
                return _ExistServerBillFlagStr;
            }
        }
        private static string _QuerySiteAccountInfoBySiteIdAndUserCodeStr = null;
        public static string QuerySiteAccountInfoBySiteIdAndUserCodeStr
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_QuerySiteAccountInfoBySiteIdAndUserCodeStr))
                {
                    _QuerySiteAccountInfoBySiteIdAndUserCodeStr = EnvConfigHelper.GetInfoByConfigName("QuerySiteAccountInfoBySiteIdAndUserCode");
                }
                return _QuerySiteAccountInfoBySiteIdAndUserCodeStr;
            }
        }
        private static string _ExtranstRealNameUrl = null;
        public static string ExtranstRealNameUrl
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_ExtranstRealNameUrl))
                {
                    _ExtranstRealNameUrl = EnvConfigHelper.GetInfoByConfigName("ExtranstRealName");
                }
                return _ExtranstRealNameUrl;
            }
        }
        private static string _interIsRecScan = null;
        /// <summary>
        /// The property name starts lower-case while its key InterIsRecScan starts upper-case, and
        /// callers must use the lower-case spelling.
        /// </summary>
        public static string interIsRecScan
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_interIsRecScan))
                {
                    _interIsRecScan = EnvConfigHelper.GetInfoByConfigName("InterIsRecScan");
                }
                return _interIsRecScan;
            }
        }
        private static string _ScanPdaUrl = null;
        public static string ScanPdaUrl
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_ScanPdaUrl))
                {
                    _ScanPdaUrl = EnvConfigHelper.GetInfoByConfigName("ScanPdaUrl");
                }
                return _ScanPdaUrl;
            }
        }

        /// <summary>
        /// 获取影像地址配置
        /// </summary>
        private static string _GetDescUrl = null;
        /// <summary>
        /// GetDescUrl is a property despite its Get prefix, and reading it performs the lookup on
        /// first use.
        /// </summary>
        public static string GetDescUrl
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_GetDescUrl))
                {
                    _GetDescUrl = EnvConfigHelper.GetInfoByConfigName("GetDescUrl");
                }
                return _GetDescUrl;
            }
        }

        /// <summary>
        /// 图片云库地址配置
        /// </summary>
        private static string _PicCloudUrl = null;
        public static string PicCloudUrl
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_PicCloudUrl))
                {
                    _PicCloudUrl = EnvConfigHelper.GetInfoByConfigName("PicCloud");
                }
                return _PicCloudUrl;
            }
        }


        private static string _VolumnUrl = null;
        /// <summary>
        /// 体积接口
        /// </summary>
        public static string VolumnUrl
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_VolumnUrl))
                {
                    // Shares the "DRARELORSortService" config name with ExistServerBillFlagStr.
                    _VolumnUrl = EnvConfigHelper.GetInfoByConfigName("DRARELORSortService");
                }
                return _VolumnUrl;
            }
        }

        private static string _ZhongTaiUrl = null;
        /// <summary>
        /// 余额接口
        /// </summary>
        public static string ZhongTaiUrl
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_ZhongTaiUrl))
                {
                    _ZhongTaiUrl = EnvConfigHelper.GetInfoByConfigName("ZhongTai");
                }
                return _ZhongTaiUrl;
            }
        }

        private static string _IsChildSiteUrl = null;
        /// <summary>
        /// 研究院网点是否子网点
        /// </summary>
        public static string IsChildSiteUrl
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_IsChildSiteUrl))
                {
                    _IsChildSiteUrl = EnvConfigHelper.GetInfoByConfigName("IsChildSite");
                }
                return _IsChildSiteUrl;
            }
        }
    }
}
