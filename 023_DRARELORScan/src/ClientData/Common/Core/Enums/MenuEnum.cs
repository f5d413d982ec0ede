/*
 * Numbers the scan and tool menus and gives each member a Menu attribute with three strings and a
 * Description that repeats the caption. Values 10 to 230 form one set, grouped by user role, and
 * 300 to 800 form a second set in steps of ten. The second set repeats many attribute strings from
 * the first and adds entries of its own. Every numeric value is distinct, so casting an int gives
 * one name. Attribute text is not unique: "FrmPlugin", for example, sits on 200, 600 and 620. Code
 * that finds a member by its strings rather than its value must choose among the duplicates.
 */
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
        ScanSiteFreeze_ComeSend = 230,

        #endregion

        #region 菜单接口（系统菜单）对应的菜单

        /// <summary>
        /// SiteReceipt = 300 carries exactly the attributes of FastScan_SiteReceipt = 10. A match
        /// on "FrmScanReceiptNew" therefore meets both members, and only the value 300 against 10
        /// tells them apart.
        /// </summary>
        [Menu("FrmScanReceiptNew", "网点称重收件", "网点称重收件")]
        [Description("网点称重收件")]
        SiteReceipt = 300,
        /// <summary>
        /// Has the same three Menu strings and Description as CrazyScan_SiteReceipt = 20; only the
        /// value 310 differs.
        /// </summary>
        [Menu("FrmScanSiteReceip", "网点批量收件", "网点批量收件")]
        [Description("网点批量收件")]
        SiteTicketExtractNew = 310,
        /// <summary>
        /// Twin of FastScan_SiteSend = 30: identical attribute strings, with the value 320 instead
        /// of 30.
        /// </summary>
        [Menu("FrmScanSendNew", "网点称重发件", "网点称重发件")]
        [Description("网点称重发件")]
        SiteStockOut = 320,
        /// <summary>
        /// Twin of CrazyScan_SiteSend = 40, sharing "FrmScanSiteSend" and its caption.
        /// </summary>
        [Menu("FrmScanSiteSend", "网点批量发件", "网点批量发件")]
        [Description("网点批量发件")]
        SiteSSend = 330,
        /// <summary>
        /// Twin of FastScan_SiteCome = 50; both resolve to "FrmScanComeNew" through the Menu
        /// attribute.
        /// </summary>
        [Menu("FrmScanComeNew", "网点称重到件", "网点称重到件")]
        [Description("网点称重到件")]
        SiteCome = 340,
        /// <summary>
        /// Twin of CrazyScan_SiteCome = 60, with the same caption 网点批量到件.
        /// </summary>
        [Menu("FrmCrazyScanComeNew", "网点批量到件", "网点批量到件")]
        [Description("网点批量到件")]
        CrazySiteCome = 350,
        /// <summary>
        /// Twin of FastScan_SiteDispatch = 70; the Description text is the same for both values.
        /// </summary>
        [Menu("FrmScanDeliveryNew", "网点派件扫描", "网点派件扫描")]
        [Description("网点派件扫描")]
        SiteDelivery = 360,
        /// <summary>
        /// Twin of CrazyScan_CenterSend = 80, sharing "FrmScanCenterSend".
        /// </summary>
        [Menu("FrmScanCenterSend", "中心出港装车", "中心出港装车")]
        [Description("中心出港装车")]
        SceneSend = 370,
        /// <summary>
        /// Twin of CrazyScan_CenterSendSite = 90, sharing "FrmCrazyScanCenterSendSite".
        /// </summary>
        [Menu("FrmCrazyScanCenterSendSite", "中心发件扫描", "中心发件扫描")]
        [Description("中心发件扫描")]
        SceneSendSite = 380,
        /// <summary>
        /// Its attributes are those of CrazyScan_CenterSendNoCarSign = 95, caption 无车签出港装车
        /// included.
        /// </summary>
        [Menu("FrmScanCenterSendNoCarSign", "无车签出港装车", "无车签出港装车")]
        [Description("无车签出港装车")]
        CrazyCenterNoCarSignCome = 390,
        /// <summary>
        /// Twin of FastScan_CenterCome = 100; 400 and 100 map to the same Menu strings.
        /// </summary>
        [Menu("FrmScanCenterCome", "中心称重到件", "中心称重到件")]
        [Description("中心称重到件")]
        SceneCome = 400,
        /// <summary>
        /// Twin of CrazyScan_CenterCome = 110.
        /// </summary>
        [Menu("FrmCrazyScanCenterCome", "中心进港卸车", "中心进港卸车")]
        [Description("中心进港卸车")]
        CrazyCenterCome = 410,
        /// <summary>
        /// Twin of CrazyScan_CenterReturn = 120, sharing "FrmScanReturn".
        /// </summary>
        [Menu("FrmScanReturn", "中心回流件", "中心回流件")]
        [Description("中心回流件")]
        SceneBackFlow = 420,
        /// <summary>
        /// Twin of FastScan_PlatformTransfer = 121; 121 is the one earlier value off the steps of
        /// ten that has a twin here.
        /// </summary>
        [Menu("FrmScanPlatformTransfer", "中心转仓扫描", "中心转仓扫描")]
        [Description("中心转仓扫描")]
        PlatformTransfer = 430,
        /// <summary>
        /// Twin of CrazyScan_ReceiptSend = 130, from the shared site/center region.
        /// </summary>
        [Menu("FrmReceiptSend", "收发扫描", "收发扫描")]
        [Description("收发扫描")]
        MessageReceipt = 440,
        /// <summary>
        /// Twin of CrazyScan_ComeSend = 140.
        /// </summary>
        [Menu("FrmComeSend", "到发扫描", "到发扫描")]
        [Description("到发扫描")]
        MessageCome = 450,
        /// <summary>
        /// Twin of CrazyScan_ComeDispatch = 150.
        /// </summary>
        [Menu("FrmComeDispatch", "到派扫描", "到派扫描")]
        [Description("到派扫描")]
        MessageCopingDispatch = 460,
        /// <summary>
        /// Twin of FastScan_Back = 160, sharing "FrmScanBack".
        /// </summary>
        [Menu("FrmScanBack", "退件扫描", "退件扫描")]
        [Description("退件扫描")]
        ScanBack = 470,
        /// <summary>
        /// Twin of OtherScan_Tranship = 170.
        /// </summary>
        [Menu("FrmScanSortingNew", "接驳站扫描", "接驳站扫描")]
        [Description("接驳站扫描")]
        ScanSortingNew = 480,
        /// <summary>
        /// Same attributes as the member FrmAutoComeDispath = 195; the member name and the first
        /// Menu string there coincide.
        /// </summary>
        [Menu("FrmAutoComeDispath", "智能到派", "智能到派")]
        [Description("智能到派")]
        AutoSortingNew = 490,
        /// <summary>
        /// Twin of ScanSiteFreeze_Receipt = 220.
        /// </summary>
        [Menu("FrmScanSiteFreezeReceip", "冷链收件", "冷链收件")]
        [Description("冷链收件")]
        SiteFrzConvertRecivePiecesNew = 500,
        /// <summary>
        /// Twin of ScanSiteFreeze_ComeSend = 230. The earlier members 31 to 35, 180, 185 and 190
        /// have no twin in this set, so their menus exist only under the earlier values.
        /// </summary>
        [Menu("FrmFreezeComeSend", "冷链到发", "冷链到发")]
        [Description("冷链到发")]
        SiteFrzConvertComeStockOutNew = 510,
        /// <summary>
        /// From 520 on, members have no twin in the earlier regions. The exceptions are 600, 610
        /// and 620, which reuse "FrmPlugin" and "FrmVoiceConfig".
        /// </summary>
        [Menu("WaitingForBrushTheTicketSite", "待刷票", "待刷票")]
        [Description("待刷票")]
        WaitingForBrushTheTicketSite = 520,
        [Menu("SiteScan", "网点扫描", "网点扫描")]
        [Description("网点扫描")]
        SiteScan = 530,
        [Menu("SitePigeonhole", "网点归档", "网点归档")]
        [Description("网点归档")]
        SitePigeonhole = 540,
        [Menu("TabletSiteStore", "平板入库", "平板入库")]
        [Description("平板入库")]
        TabletSiteStore = 550,
        [Menu("TabletSiteUnloading", "平板卸车", "平板卸车")]
        [Description("平板卸车")]
        TabletSiteUnloading = 560,
        [Menu("CustomerSearch", "客服电话", "客服电话")]
        [Description("客服电话")]
        CustomerSearch = 570,
        [Menu("SoftwareDownload", "软件下载", "软件下载")]
        [Description("软件下载")]
        SoftwareDownload = 580,
        [Menu("ArrivalParcelVerificationTool", "外场验货", "外场验货")]
        [Description("外场验货")]
        ArrivalParcelVerificationTool = 590,
        /// <summary>
        /// Shares "FrmPlugin" with Other_PluginManager = 200 but captions it 应用中心 instead of 插件管理.
        /// The caption therefore depends on which of the two values is used.
        /// </summary>
        [Menu("FrmPlugin", "应用中心", "应用中心")]
        [Description("应用中心")]
        SiteSettings = 600,
        /// <summary>
        /// Identical in all attribute strings to Other_Setting = 210.
        /// </summary>
        [Menu("FrmVoiceConfig", "设置", "设置")]
        [Description("设置")]
        SiteSetting = 610,
        /// <summary>
        /// Carries the same attributes as SiteSettings = 600. "FrmPlugin" thus appears three times
        /// in this enum, and these two members differ only by value.
        /// </summary>
        [Menu("FrmPlugin", "应用中心", "应用中心")]
        [Description("应用中心")]
        app_in_install = 620,
        [Menu("Arrive", "到件", "到件")]
        [Description("到件")]
        Arrive = 630,
        [Menu("DistributeBind", "派件绑定", "派件绑定")]
        [Description("派件绑定")]
        DistributeBind = 640,
        [Menu("GatherScan", "集包扫描", "集包扫描")]
        [Description("集包扫描")]
        GatherScan = 650,
        [Menu("BindAndHandDispatch", "绑定交派", "绑定交派")]
        [Description("绑定交派")]
        BindAndHandDispatch = 660,
        [Menu("FreightScan", "货运扫描", "货运扫描")]
        [Description("货运扫描")]
        FreightScan = 670,
        [Menu("WeightScan", "称重扫描", "称重扫描")]
        [Description("称重扫描")]
        WeightScan = 680,
        [Menu("DeliveryImport", "派件导入", "派件导入")]
        [Description("派件导入")]
        DeliveryImport = 690,
        [Menu("OrderSigningRehearsal", "签收预演", "签收预演")]
        [Description("签收预演")]
        OrderSigningRehearsal = 700,
        [Menu("DistributeScan", "派件扫描", "派件扫描")]
        [Description("派件扫描")]
        DistributeScan = 710,
        [Menu("MissPartScan", "缺件扫描", "缺件扫描")]
        [Description("缺件扫描")]
        MissPartScan = 720,
        [Menu("ForeignArrive", "外场到件", "外场到件")]
        [Description("外场到件")]
        ForeignArrive = 730,
        [Menu("Distribution", "派送", "派送")]
        [Description("派送")]
        Distribution = 740,
        [Menu("StationInAndOutScan", "驿站出入库", "驿站出入库")]
        [Description("驿站出入库")]
        StationInAndOutScan = 750,
        [Menu("arrivePacketScan", "到包扫描", "到包扫描")]
        [Description("到包扫描")]
        arrivePacketScan = 760,
        [Menu("SmallLoanScan", "小件扫描", "小件扫描")]
        [Description("小件扫描")]
        SmallLoanScan = 770,
        [Menu("DistributionEntrustScan", "委托派送扫描", "委托派送扫描")]
        [Description("委托派送扫描")]
        DistributionEntrustScan = 780,
        [Menu("PickupRegisterScan", "揽收登记扫描", "揽收登记扫描")]
        [Description("揽收登记扫描")]
        PickupRegisterScan = 790,
        /// <summary>
        /// 800 is the highest value. No member lies between 230 and 300, so those numbers cast to
        /// unnamed values.
        /// </summary>
        [Menu("OrderSigningForeignTransit", "签收外转", "签收外转")]
        [Description("签收外转")]
        OrderSigningForeignTransit = 800



        #endregion
    }
}
