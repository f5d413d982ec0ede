using System.ComponentModel;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Common.Core.Enums
{
    /// <summary>
    /// 菜单功能Enum
    /// </summary>
    public enum MenuEnum
    {
        
        #region  仅供收派员使用
        /// <summary>
        /// 收件扫描
        /// </summary>
        [Menu( "FrmScanReceiptNew", "网点称重收件", "网点称重收件")]
        [Description("网点称重收件")]
        FastScan_SiteReceipt=10,

        /// <summary>
        /// 网点批量收件
        /// </summary>
        [Menu( "FrmScanSiteReceip", "网点批量收件", "网点批量收件")]
        [Description("网点批量收件")]
        CrazyScan_SiteReceipt = 20,
        /// <summary>
        /// 发件扫描
        /// </summary>
        [Menu( "FrmScanSendNew", "网点称重发件", "网点称重发件")]
        [Description("网点称重发件")]
        FastScan_SiteSend = 30,

        /// <summary>
        /// 网点发网点
        /// </summary>
        [Menu( "FrmScanSendToSiteNew", "网点发网点", "网点发网点")]
        [Description("网点发网点")]
        FrmScanSendToSiteNew = 31,

        /// <summary>
        /// 网点发中心
        /// </summary>
        [Menu( "FrmScanSendToCenterNew", "网点发中心", "网点发中心")]
        [Description("网点发中心")]
        FrmScanSendToCenterNew = 32,

        /// <summary>
        /// 拼车网点发中心
        /// </summary>
        [Menu( "FrmScanSendToCenterNoLineNew", "拼车网点发中心", "拼车网点发中心")]
        [Description("拼车网点发中心")]
        FrmScanSendToCenterNoLineNew = 33,

        /// <summary>
        /// 拼车收发扫描
        /// </summary>
        [Menu( "FrmReceiptSendNoLine", "拼车收发扫描", "拼车收发扫描")]
        [Description("拼车收发扫描")]
        FrmReceiptSendNoLine = 34,

        /// <summary>
        /// 拼车到发扫描
        /// </summary>
        [Menu( "FrmComeSendNoLine", "拼车到发扫描", "拼车到发扫描")]
        [Description("拼车到发扫描")]
        FrmComeSendNoLine = 35,

        /// <summary>
        /// 发件扫描
        /// </summary>
        [Menu( "FrmScanSiteSend", "网点批量发件", "网点批量发件")]
        [Description("网点批量发件")]
        CrazyScan_SiteSend = 40,
        /// <summary>
        /// 网点入库
        /// </summary>
        [Menu("FrmScanComeNew", "网点称重到件", "网点称重到件")]
        [Description("网点称重到件")]
        FastScan_SiteCome = 50,
        /// <summary>
        /// 疯狂扫描-快递入库
        /// </summary>
        [Menu( "FrmCrazyScanComeNew", "网点批量到件", "网点批量到件")]
        [Description("网点批量到件")]
        CrazyScan_SiteCome = 60,
        /// <summary>
        /// 派件扫描
        /// </summary>
        [Menu( "FrmScanDeliveryNew", "网点派件扫描", "网点派件扫描")]
        [Description("网点派件扫描")]
        FastScan_SiteDispatch = 70,
        #endregion


        #region 仅供中心使用
        /// <summary>
        /// 装车扫描
        /// </summary>
        [Menu("FrmScanCenterSend", "中心出港装车", "中心出港装车")]
        [Description("中心出港装车")]
        CrazyScan_CenterSend = 80,
        /// <summary>
        /// 疯狂扫描-装车
        /// </summary>
        [Menu( "FrmCrazyScanCenterSendSite", "中心发件扫描", "中心发件扫描")]
        [Description("中心发件扫描")]
        CrazyScan_CenterSendSite = 90,
        /// <summary>
        /// 无车签出港装车
        /// </summary>
        [Menu( "FrmScanCenterSendNoCarSign", "无车签出港装车", "无车签出港装车")]
        [Description("无车签出港装车")]
        CrazyScan_CenterSendNoCarSign = 95,
        /// <summary>
        /// 中心称重到件
        /// </summary>
        [Menu("FrmScanCenterCome", "中心称重到件", "中心称重到件")]
        [Description("中心称重到件")]
        FastScan_CenterCome = 100,
        /// <summary>
        /// 中心进港卸车
        /// </summary>
        [Menu( "FrmCrazyScanCenterCome", "中心进港卸车", "中心进港卸车")]
        [Description("中心进港卸车")]
        CrazyScan_CenterCome = 110,
        /// <summary>
        /// 中心回流件
        /// </summary>
        [Menu( "FrmScanReturn", "中心回流件", "中心回流件")]
        [Description("中心回流件")]
        CrazyScan_CenterReturn = 120,
        /// <summary>
        /// 中心转仓扫描
        /// </summary>
        [Menu("FrmScanPlatformTransfer", "中心转仓扫描", "中心转仓扫描")]
        [Description("中心转仓扫描")]
        FastScan_PlatformTransfer = 121,


        #endregion

        #region 网点/中心通用
        /// <summary>
        /// 收发件扫描
        /// </summary>
        [Menu( "FrmReceiptSend", "收发扫描", "收发扫描")]
        [Description("收发扫描")]
        CrazyScan_ReceiptSend = 130,
        /// <summary>
        /// 到发件扫描
        /// </summary>
        [Menu( "FrmComeSend", "到发扫描", "到发扫描")]
        [Description("到发扫描")]
        CrazyScan_ComeSend = 140,
        /// <summary>
        /// 到派件扫描
        /// </summary>
        [Menu( "FrmComeDispatch", "到派扫描", "到派扫描")]
        [Description("到派扫描")]
        CrazyScan_ComeDispatch = 150,
        /// <summary>
        /// 退件离站确认
        /// </summary>
        [Menu( "FrmScanBack", "退件扫描", "退件扫描")]
        [Description("退件扫描")]
        FastScan_Back = 160,
        #endregion

        #region 其他

        /// <summary>
        /// 接驳站扫描
        /// </summary>
        [Menu( "FrmScanSortingNew", "接驳站扫描", "接驳站扫描")]
        [Description("接驳站扫描")]
        OtherScan_Tranship = 170,


        /// <summary>
        /// 数据查询
        /// </summary>
        [Menu("QueryRecords", "扫描数据查询", "扫描数据查询")]
        [Description("扫描数据查询")]
        Other_ScanDataQuery = 180,

        /// <summary>
        /// 增值运单查询
        /// </summary>
        [Menu("CheckDataQuery", "增值运单查询", "增值运单查询")]
        [Description("增值运单查询")]
        Other_CheckDataQuery = 185,

        /// <summary>
        /// 星盘数据导入
        /// </summary>
        [Menu( "FrmImport", "星盘数据导入", "星盘数据导入")]
        [Description("星盘数据导入")]
        Other_Import = 190,
        /// <summary>
        /// 智能到派
        /// </summary>
        [Menu("FrmAutoComeDispath", "智能到派", "智能到派")]
        [Description("智能到派")]
        FrmAutoComeDispath = 195,

        /// <summary>
        /// 插件管理
        /// </summary>
        [Menu( "FrmPlugin", "插件管理", "插件管理")]
        [Description("插件管理")]
        Other_PluginManager = 200,
        /// <summary>
        /// 设置
        /// </summary>
        [Menu("FrmVoiceConfig", "设置", "设置")]
        [Description("设置")]
        Other_Setting = 210,
        /// <summary>
        /// 冷链收件扫描
        /// </summary>
        [Menu( "FrmScanSiteFreezeReceip", "冷链收件", "冷链收件")]
        [Description("冷链收件")]
        ScanSiteFreeze_Receipt =220,
        /// <summary>
        /// 冷链到发件扫描
        /// </summary>
        [Menu("FrmFreezeComeSend", "冷链到发", "冷链到发")]
        [Description("冷链到发")]
        ScanSiteFreeze_ComeSend = 230



        #endregion
    }
}
