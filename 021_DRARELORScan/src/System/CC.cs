/*
 * Holds the program's fixed values in one static class: executable and database file names, two
 * result codes, a relative folder name, keys for settings looked up elsewhere, a remote API path,
 * web addresses, version text, a loopback UDP endpoint and a GUID string. Every member is a const,
 * so the compiler copies each value into the code that uses it. After changing a value, every
 * assembly that reads it must be rebuilt, or it keeps the old value. The class holds no state and
 * needs no call order.
 */
using System;
using System.Runtime.Caching;

namespace System
{
    public class CC
    {
        /// <summary>
        /// Four-part dotted version text, while ZTOSCANVERSION has three parts, so the two do not
        /// match as plain strings without normalising one of them.
        /// </summary>
        public const string DEFAULT_SOFTVERSION = "0.0.0.9999";

        public const string BARCODEEXENAME = "DRARELORBarCode.exe";

        /// <summary>
        /// Chinese display text meaning not real-name verified; string comparisons against it are
        /// exact, so the characters must stay as they are.
        /// </summary>
        public const string UNREALNAMELVTXT = "未实名";

        public const int BARCODE2019ID = 2019;

        /// <summary>
        /// 客户端数据库名称
        /// </summary>
        public const string ZTODATABASENAME = "drarelorBill.db";

        /// <summary>
        /// A text code, not a number; callers have to compare the exact uppercase text.
        /// </summary>
        public const string PLUGIN_VALID_SUPPLIER_ISEMPTY = "SUPPLIER_ISEMPTY";

        /// <summary>
        /// 系统成功
        /// </summary>
        public const string SYSTEM_SUCCESS = "0000";

        /// <summary>
        /// 系统SQLITE错误
        /// </summary>
        public const string SYSTEM_ERROR = "0001";

        /// <summary>
        /// A bare folder name with no separators, so on its own it is a relative path.
        /// </summary>
        public const string DRARELOR_BARCODE_DIRECTORY = "ScanBarCode";

        /// <summary>
        /// These settings keys share an XP prefix; AUTOINSTALLPLUGIN does not, so its key has to
        /// come from the constant rather than from the prefix plus a suffix.
        /// </summary>
        public const string XPDICTIONARYKEY_SZURL = "XPSZURL";
        public const string XPDICTIONARYKEY_WEBIMPORTURL = "XPWEBIMPORTURL";
        public const string XPDICTIONARYKEY_GXURL = "XPGXURL";
        public const string XPDICTIONARYKEY_WEIGHERURL = "XPWEIGHERURL";
        public const string XPDICTIONARYKEY_WARNHOUR = "XPWARNHOUR";
        public const string XPDICTIONARYKEY_AUTOINSTALL_PLUGIN = "AUTOINSTALLPLUGIN";

        //定义API的名字，方便修改
        /// <summary>
        /// 版本升级远程API
        /// </summary>
        public const string API_VERSION = "/api/Version";

        //绑定设备帮助文档地址
        public const string BIND_DEVICE_DOC_URL = "BIND_DEVICE_DOC_URL";

        /// <summary>
        /// Unlike BIND_DEVICE_DOC_URL, whose value is only a key name, this constant and
        /// QUERY_DISPATCH hold complete https addresses that can be opened directly.
        /// </summary>
        public const string QUERY_DEVICE_DOC_URL = "https://www.portal.example/e/equipment-manage-form-native/sweep_kwai_manage/equipment-sn-manage";

        public const string QUERY_DISPATCH = "https://www.portal.example/e/vue-astrolabe-manage-native/scan_operation_config/crazy-scan-config";

        /// <summary>
        /// Like several keys below, the value is the same as the constant's own name.
        /// </summary>
        public const string SPLIT_FLOW_SWITCH = "SPLIT_FLOW_SWITCH";

        /// <summary>
        /// 扫描客户端文件
        /// </summary>
        public const string ZTOSCANCLIENT = "DRARELOR.Scan.Client.exe";

        /// <summary>
        /// 客户端日志存放路径
        /// </summary>
        public const string CLIENTLOGSTORAGE = "CLIENTLOGSTORAGE";

        /// <summary>
        /// 客户端日志级别
        /// </summary>
        public const string CLIENTLOGLEVEL = "CLIENTLOGLEVEL";

        /// <summary>
        /// 上传工具手册地址键
        /// </summary>
        public const string ZTOSCANUPLOADMANUALURL = "ELBEZAMANUALURL";

        /// <summary>
        /// 脚本上传键
        /// </summary>
        public const string ZTOSCANUPLOADPATNER = "ZTOSCANUPLOADPATNER";

        /// <summary>
        /// 自动化上传工具文件
        /// </summary>
        public const string ZTOSCANUPLOADCLIENT = "DRARELOR.Scan.Upload.exe";

        /// <summary>
        /// 分流程序文件
        /// </summary>
        public const string ZTOSCANSPLITFLOW = "SplitFlowApp.exe";


        /// <summary>
        /// 自动化上传工具文件
        /// </summary>
        public const string ZTOSCANVENDORUPLOADCLIENT = "DRARELOR.Scan.Vendor.Upload.exe";

        /// <summary>
        /// 自动化上传工具文件APPID
        /// </summary>
        public const string ZTOSCANUPLOADPDAAPPID = "YOUR_APP_ID";

        /// <summary>
        /// 自动化上传工具文件APPKEY
        /// </summary>
        public const string ZTOSCANUPLOADZUESAPPKEY = "YOUR_APP_KEY";

        /// <summary>
        /// 图像质量分析上传工具应用名称
        /// </summary>
        public const string ZTOSCANUPLOADZUESAPPNAME = "DRARELOR-SCAN-IMAGE";

        /// <summary>
        /// 供应商图像质量分析上传工具应用名称
        /// </summary>
        public const string ZTOVENDORSCANUPLOADZUESAPPNAME = "DRARELOR-VENDOR-SCAN-IMAGE";

        /// <summary>
        /// 版本号是否安全
        /// </summary>
        public const string ZTOSCANVERSIONSEEC = "ScanVersionSecurity";

        public const string ZTOSCANVERSION = "4.16.0";

        public const string XIAOJI_SERVICEDESK_URL = "https://itsm.portal.example/login/main";

        public const string MQTT_CONNECT_SALT = "YOUR_MQTT_SALT";

        /// <summary>
        /// A loopback address with a fixed UDP port, so only processes on the same machine reach
        /// it, and sender and listener must use this exact port.
        /// </summary>
        public const string SPLITFLOWLISTENERURI = "udp://127.0.0.1:10501";

        public const string CLIENTSPLITSETTING = "ClientSplitSetting";

        public const string SPLITFLOWDIALOGSWITCH = "SPLITFLOWDIALOGSWITCH";

        public const string ZTOSCANUPLOADBLACKCFG = "ZTOSCANUPLOADBLACKCF";

        public const string SCANCLIENTTIMESWITCH = "SCANCLIENTTIMESWITCH";

        /// <summary>
        /// 硬盘空间使用阈值,作为数据清理限制
        /// </summary>
        public const string HARDDISKCHECKUSEAGE = "HARDDISKCHECKUSEAGE";

        /// <summary>
        /// 单号前缀，去除设备号
        /// </summary>
        public const string USEDEVICECODE = "USEDEVICECODE";

        /// <summary>
        /// 追邮企业键
        /// </summary>
        public const string PATTERN_COMPANY = "patternCompany";

        /// <summary>
        /// 新增追邮追踪客户端定时轮询开关
        /// </summary>
        public const string OPENTRANCECLIENT = "OPENTRANCECLIENT";

        /// <summary>
        /// Fixed lower-case hyphenated GUID text; matching against it is exact and case-sensitive
        /// unless the caller picks another comparison.
        /// </summary>
        public const string DRARELOR_SCAN_EXE_GUID = "d259379d-cf79-4836-9ed3-3b2b86bc53ec";

    }
}
