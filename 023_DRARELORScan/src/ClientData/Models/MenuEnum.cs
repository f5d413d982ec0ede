/*
 * Lists the menu entries as enum members whose values run from 10 to 210 in steps of 10. Each
 * member carries a Description attribute from System.ComponentModel and a Menu attribute. The Menu
 * attribute takes a distinct first string, and its second and third arguments repeat the
 * Description text. Both attributes can be read back through reflection on the enum field.
 */
using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Models
{
    /// <summary>
    /// Member name prefixes FastScan, CrazyScan, OtherScan and Other group the entries. The gaps of
    /// 10 between values leave room for new members between existing ones.
    /// </summary>
    public enum MenuEnum
    {
        /// <summary>
        /// The Menu's first string differs for each member; most begin with Frm, while
        /// Other_ScanDataQuery uses QueryRecords.
        /// </summary>
        [Description("网点称重收件")]
        [Menu("FrmScanReceiptNew", "网点称重收件", "网点称重收件")]
        FastScan_SiteReceipt = 10,

        [Description("网点批量收件")]
        [Menu("FrmScanSiteReceip", "网点批量收件", "网点批量收件")]
        CrazyScan_SiteReceipt = 20,

        [Description("网点称重发件")]
        [Menu("FrmScanSendNew", "网点称重发件", "网点称重发件")]
        FastScan_SiteSend =30,

        [Description("网点批量发件")]
        [Menu("FrmScanSiteSend", "网点批量发件", "网点批量发件")]
        CrazyScan_SiteSend =40,

        [Description("网点称重到件")]
        [Menu("FrmScanComeNew", "网点称重到件", "网点称重到件")]
        FastScan_SiteCome = 50,

        [Description("网点批量到件")]
        [Menu("FrmCrazyScanComeNew", "网点批量到件", "网点批量到件")]
        CrazyScan_SiteCome = 60,

        [Description("网点派件扫描")]
        [Menu("FrmScanDeliveryNew", "网点派件扫描", "网点派件扫描")]
        FastScan_SiteDispatch =70,

        [Description("中心出港装车")]
        [Menu("FrmScanCenterSend", "中心出港装车", "中心出港装车")]
        CrazyScan_CenterSend =80,

        [Description("中心发件扫描")]
        [Menu("FrmCrazyScanCenterSendSite", "中心发件扫描", "中心发件扫描")]
        CrazyScan_CenterSendSite = 90,

        [Description("中心称重到件")]
        [Menu("FrmScanCenterCome", "中心称重到件", "中心称重到件")]
        FastScan_CenterCome =100,

        [Description("中心进港卸车")]
        [Menu("FrmCrazyScanCenterCome", "中心进港卸车", "中心进港卸车")]
        CrazyScan_CenterCome =110,

        [Description("中心回流件")]
        [Menu("FrmScanReturn", "中心回流件", "中心回流件")]
        CrazyScan_CenterReturn =120,

        [Description("收发扫描")]
        [Menu("FrmReceiptSend", "收发扫描", "收发扫描")]
        CrazyScan_ReceiptSend =130,

        [Description("到发扫描")]
        [Menu("FrmComeSend", "到发扫描", "到发扫描")]
        CrazyScan_ComeSend =140,

        [Description("到派扫描")]
        [Menu("FrmComeDispatch", "到派扫描", "到派扫描")]
        CrazyScan_ComeDispatch =150,

        [Description("退件扫描")]
        [Menu("FrmScanBack", "退件扫描", "退件扫描")]
        FastScan_Back =160,

        [Description("接驳站扫描")]
        [Menu("FrmScanSortingNew", "接驳站扫描", "接驳站扫描")]
        OtherScan_Tranship =170,

        /// <summary>
        /// Unlike the other members, the first Menu string here does not start with Frm.
        /// </summary>
        [Description("扫描数据查询")]
        [Menu("QueryRecords", "扫描数据查询", "扫描数据查询")]
        Other_ScanDataQuery =180,

        [Description("数据导入")]
        [Menu("FrmImport", "数据导入", "数据导入")]
        Other_Import =190,

        [Description("插件管理")]
        [Menu("FrmPlugin", "插件管理", "插件管理")]
        Other_PluginManager =200,

        /// <summary>
        /// The last member keeps a trailing comma, so a new member can be appended without editing
        /// this line.
        /// </summary>
        [Description("设置")]
        [Menu("FrmVoiceConfig", "设置", "设置")]
        Other_Setting =210,
    }
}
