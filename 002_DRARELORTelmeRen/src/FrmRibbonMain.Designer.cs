namespace DRARELOR.TelmeRen
{
    partial class FrmRibbonMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法：主功能区的按钮（代码中用到的控件）、状态栏、定时器与多文档标签页。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainRibbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonButton03 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton04 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton18 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton19 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton22 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton23 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton24 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton25 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton26 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton27 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton28 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton29 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton30 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton31 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton35 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton36 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton38 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton41 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton42 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton43 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton45 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton46 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton47 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton48 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton49 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton50 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton51 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton52 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton53 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton54 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton55 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton56 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton57 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton58 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton61 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton62 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton63 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton64 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton66 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton68 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton69 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton70 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton71 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton72 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton73 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton74 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton83 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton86 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton87 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton88 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton90 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton92 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton96 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton97 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton98 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton100 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton101 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton103 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton104 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton109 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton117 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton118 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton121 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton122 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton123 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton124 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton125 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton126 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton128 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton130 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton133 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton135 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonButton136 = new DevExpress.XtraBars.BarButtonItem();
            this.AssetRegistryItem = new DevExpress.XtraBars.BarButtonItem();
            this.BaseManagerItem = new DevExpress.XtraBars.BarButtonItem();
            this.CarRecordItem = new DevExpress.XtraBars.BarButtonItem();
            this.CdsItem = new DevExpress.XtraBars.BarButtonItem();
            this.ChatServiceItem = new DevExpress.XtraBars.BarButtonItem();
            this.CisItem = new DevExpress.XtraBars.BarButtonItem();
            this.ComplaintItem = new DevExpress.XtraBars.BarButtonItem();
            this.ConferenceItem = new DevExpress.XtraBars.BarButtonItem();
            this.ContactItem = new DevExpress.XtraBars.BarButtonItem();
            this.CustomerItem = new DevExpress.XtraBars.BarButtonItem();
            this.DataAnalysisItem = new DevExpress.XtraBars.BarButtonItem();
            this.DzbpItem = new DevExpress.XtraBars.BarButtonItem();
            this.DzdItem = new DevExpress.XtraBars.BarButtonItem();
            this.FixedAssetsItem = new DevExpress.XtraBars.BarButtonItem();
            this.ForumItem = new DevExpress.XtraBars.BarButtonItem();
            this.GoodsReceiveItem = new DevExpress.XtraBars.BarButtonItem();
            this.HrCheckInItem = new DevExpress.XtraBars.BarButtonItem();
            this.IdentityItem = new DevExpress.XtraBars.BarButtonItem();
            this.InventoryItem = new DevExpress.XtraBars.BarButtonItem();
            this.KpiItem = new DevExpress.XtraBars.BarButtonItem();
            this.LeaveAskItem = new DevExpress.XtraBars.BarButtonItem();
            this.OvertimeItem = new DevExpress.XtraBars.BarButtonItem();
            this.QsglItem = new DevExpress.XtraBars.BarButtonItem();
            this.ReportItem = new DevExpress.XtraBars.BarButtonItem();
            this.SecurityHomeItem = new DevExpress.XtraBars.BarButtonItem();
            this.SecurityLoginItem = new DevExpress.XtraBars.BarButtonItem();
            this.SmsHelpItem = new DevExpress.XtraBars.BarButtonItem();
            this.SmsItem = new DevExpress.XtraBars.BarButtonItem();
            this.TrainItem = new DevExpress.XtraBars.BarButtonItem();
            this.UpdateLogItem = new DevExpress.XtraBars.BarButtonItem();
            this.VideoItem = new DevExpress.XtraBars.BarButtonItem();
            this.VipCssItem = new DevExpress.XtraBars.BarButtonItem();
            this.WechatItem = new DevExpress.XtraBars.BarButtonItem();
            this.ZhongcaiItem = new DevExpress.XtraBars.BarButtonItem();
            this.aboutItem = new DevExpress.XtraBars.BarButtonItem();
            this.billDbItem = new DevExpress.XtraBars.BarButtonItem();
            this.dataItem = new DevExpress.XtraBars.BarButtonItem();
            this.dotNetHelpItem = new DevExpress.XtraBars.BarButtonItem();
            this.helpItem = new DevExpress.XtraBars.BarButtonItem();
            this.oaLoginItem = new DevExpress.XtraBars.BarButtonItem();
            this.permissionItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.permissionItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.refreshItem = new DevExpress.XtraBars.BarButtonItem();
            this.staticItem01 = new DevExpress.XtraBars.BarStaticItem();
            this.staticItem02 = new DevExpress.XtraBars.BarStaticItem();
            this.staticItem03 = new DevExpress.XtraBars.BarStaticItem();
            this.galleryItem = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.autoLoginEditItem = new DevExpress.XtraBars.BarEditItem();
            this.autoLoginCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.mainPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.mainPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.statusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu();
            this.mdiTabManager = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.internetTimer = new System.Windows.Forms.Timer(this.components);
            this.reminderTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mainRibbon)).BeginInit();
            this.SuspendLayout();
            // 
            // mainRibbon
            // 
            this.mainRibbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonButton03,
            this.ribbonButton04,
            this.ribbonButton18,
            this.ribbonButton19,
            this.ribbonButton22,
            this.ribbonButton23,
            this.ribbonButton24,
            this.ribbonButton25,
            this.ribbonButton26,
            this.ribbonButton27,
            this.ribbonButton28,
            this.ribbonButton29,
            this.ribbonButton30,
            this.ribbonButton31,
            this.ribbonButton35,
            this.ribbonButton36,
            this.ribbonButton38,
            this.ribbonButton41,
            this.ribbonButton42,
            this.ribbonButton43,
            this.ribbonButton45,
            this.ribbonButton46,
            this.ribbonButton47,
            this.ribbonButton48,
            this.ribbonButton49,
            this.ribbonButton50,
            this.ribbonButton51,
            this.ribbonButton52,
            this.ribbonButton53,
            this.ribbonButton54,
            this.ribbonButton55,
            this.ribbonButton56,
            this.ribbonButton57,
            this.ribbonButton58,
            this.ribbonButton61,
            this.ribbonButton62,
            this.ribbonButton63,
            this.ribbonButton64,
            this.ribbonButton66,
            this.ribbonButton68,
            this.ribbonButton69,
            this.ribbonButton70,
            this.ribbonButton71,
            this.ribbonButton72,
            this.ribbonButton73,
            this.ribbonButton74,
            this.ribbonButton83,
            this.ribbonButton86,
            this.ribbonButton87,
            this.ribbonButton88,
            this.ribbonButton90,
            this.ribbonButton92,
            this.ribbonButton96,
            this.ribbonButton97,
            this.ribbonButton98,
            this.ribbonButton100,
            this.ribbonButton101,
            this.ribbonButton103,
            this.ribbonButton104,
            this.ribbonButton109,
            this.ribbonButton117,
            this.ribbonButton118,
            this.ribbonButton121,
            this.ribbonButton122,
            this.ribbonButton123,
            this.ribbonButton124,
            this.ribbonButton125,
            this.ribbonButton126,
            this.ribbonButton128,
            this.ribbonButton130,
            this.ribbonButton133,
            this.ribbonButton135,
            this.ribbonButton136,
            this.AssetRegistryItem,
            this.BaseManagerItem,
            this.CarRecordItem,
            this.CdsItem,
            this.ChatServiceItem,
            this.CisItem,
            this.ComplaintItem,
            this.ConferenceItem,
            this.ContactItem,
            this.CustomerItem,
            this.DataAnalysisItem,
            this.DzbpItem,
            this.DzdItem,
            this.FixedAssetsItem,
            this.ForumItem,
            this.GoodsReceiveItem,
            this.HrCheckInItem,
            this.IdentityItem,
            this.InventoryItem,
            this.KpiItem,
            this.LeaveAskItem,
            this.OvertimeItem,
            this.QsglItem,
            this.ReportItem,
            this.SecurityHomeItem,
            this.SecurityLoginItem,
            this.SmsHelpItem,
            this.SmsItem,
            this.TrainItem,
            this.UpdateLogItem,
            this.VideoItem,
            this.VipCssItem,
            this.WechatItem,
            this.ZhongcaiItem,
            this.aboutItem,
            this.billDbItem,
            this.dataItem,
            this.dotNetHelpItem,
            this.helpItem,
            this.oaLoginItem,
            this.permissionItem1,
            this.permissionItem2,
            this.refreshItem,
            this.staticItem01,
            this.staticItem02,
            this.staticItem03,
            this.galleryItem,
            this.autoLoginEditItem});
            this.mainRibbon.Name = "mainRibbon";
            this.mainRibbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { this.mainPage });
            this.mainRibbon.RepositoryItems.Add(this.autoLoginCheckEdit);
            this.mainRibbon.StatusBar = this.statusBar;
            this.mainRibbon.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.OnRibbonCustomizationMenu);
            // 
            // ribbonButton03
            // 
            this.ribbonButton03.Caption = "数据同步";
            this.ribbonButton03.Name = "btnFrmSynchronous";
            this.ribbonButton03.Tag = "DRARELOR.TelmeRen";
            this.ribbonButton03.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVerifyUserClick);
            // 
            // ribbonButton04
            // 
            this.ribbonButton04.Caption = "计算器";
            this.ribbonButton04.Name = "ribbonButton04";
            this.ribbonButton04.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCalculatorItemClick);
            // 
            // ribbonButton18
            // 
            this.ribbonButton18.Caption = "仲裁";
            this.ribbonButton18.Name = "ribbonButton18";
            this.ribbonButton18.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenZhongCaiSite);
            // 
            // ribbonButton19
            // 
            this.ribbonButton19.Caption = "物料";
            this.ribbonButton19.Name = "ribbonButton19";
            this.ribbonButton19.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenLogisticsSite);
            // 
            // ribbonButton22
            // 
            this.ribbonButton22.Caption = "ribbonButton22";
            this.ribbonButton22.Name = "ribbonButton22";
            // 
            // ribbonButton23
            // 
            this.ribbonButton23.Caption = "ribbonButton23";
            this.ribbonButton23.Name = "ribbonButton23";
            // 
            // ribbonButton24
            // 
            this.ribbonButton24.Caption = "ribbonButton24";
            this.ribbonButton24.Name = "ribbonButton24";
            // 
            // ribbonButton25
            // 
            this.ribbonButton25.Caption = "ribbonButton25";
            this.ribbonButton25.Name = "ribbonButton25";
            // 
            // ribbonButton26
            // 
            this.ribbonButton26.Caption = "ribbonButton26";
            this.ribbonButton26.Name = "ribbonButton26";
            // 
            // ribbonButton27
            // 
            this.ribbonButton27.Caption = "ribbonButton27";
            this.ribbonButton27.Name = "ribbonButton27";
            // 
            // ribbonButton28
            // 
            this.ribbonButton28.Caption = "ribbonButton28";
            this.ribbonButton28.Name = "ribbonButton28";
            // 
            // ribbonButton29
            // 
            this.ribbonButton29.Caption = "ribbonButton29";
            this.ribbonButton29.Name = "ribbonButton29";
            // 
            // ribbonButton30
            // 
            this.ribbonButton30.Caption = "ribbonButton30";
            this.ribbonButton30.Name = "ribbonButton30";
            // 
            // ribbonButton31
            // 
            this.ribbonButton31.Caption = "ribbonButton31";
            this.ribbonButton31.Name = "ribbonButton31";
            // 
            // ribbonButton35
            // 
            this.ribbonButton35.Caption = "汽运";
            this.ribbonButton35.Name = "ribbonButton35";
            this.ribbonButton35.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenQiYunSite);
            // 
            // ribbonButton36
            // 
            this.ribbonButton36.Caption = "查件";
            this.ribbonButton36.Name = "ribbonButton36";
            this.ribbonButton36.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSearchClick);
            // 
            // ribbonButton38
            // 
            this.ribbonButton38.Caption = "ribbonButton38";
            this.ribbonButton38.Name = "ribbonButton38";
            // 
            // ribbonButton41
            // 
            this.ribbonButton41.Caption = "区域管理";
            this.ribbonButton41.Name = "ribbonButton41";
            this.ribbonButton41.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenAreaManagement);
            // 
            // ribbonButton42
            // 
            this.ribbonButton42.Caption = "ribbonButton42";
            this.ribbonButton42.Name = "ribbonButton42";
            // 
            // ribbonButton43
            // 
            this.ribbonButton43.Caption = "ribbonButton43";
            this.ribbonButton43.Name = "ribbonButton43";
            // 
            // ribbonButton45
            // 
            this.ribbonButton45.Caption = "扫描";
            this.ribbonButton45.Name = "ribbonButton45";
            this.ribbonButton45.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenScanSite);
            // 
            // ribbonButton46
            // 
            this.ribbonButton46.Caption = "地址系统";
            this.ribbonButton46.Name = "ribbonButton46";
            this.ribbonButton46.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenGisSite);
            // 
            // ribbonButton47
            // 
            this.ribbonButton47.Caption = "订单管理";
            this.ribbonButton47.Name = "ribbonButton47";
            this.ribbonButton47.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenOrderManagement);
            // 
            // ribbonButton48
            // 
            this.ribbonButton48.Caption = "运单录入";
            this.ribbonButton48.Name = "ribbonButton48";
            this.ribbonButton48.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenEnterBillForm);
            // 
            // ribbonButton49
            // 
            this.ribbonButton49.Caption = "图片录单";
            this.ribbonButton49.Name = "ribbonButton49";
            this.ribbonButton49.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenEnterImageBillForm);
            // 
            // ribbonButton50
            // 
            this.ribbonButton50.Caption = "ribbonButton50";
            this.ribbonButton50.Name = "ribbonButton50";
            // 
            // ribbonButton51
            // 
            this.ribbonButton51.Caption = "网点查询";
            this.ribbonButton51.Name = "ribbonButton51";
            this.ribbonButton51.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenSiteSearch);
            // 
            // ribbonButton52
            // 
            this.ribbonButton52.Caption = "ribbonButton52";
            this.ribbonButton52.Name = "ribbonButton52";
            // 
            // ribbonButton53
            // 
            this.ribbonButton53.Caption = "ribbonButton53";
            this.ribbonButton53.Name = "ribbonButton53";
            // 
            // ribbonButton54
            // 
            this.ribbonButton54.Caption = "ribbonButton54";
            this.ribbonButton54.Name = "ribbonButton54";
            // 
            // ribbonButton55
            // 
            this.ribbonButton55.Caption = "ribbonButton55";
            this.ribbonButton55.Name = "ribbonButton55";
            // 
            // ribbonButton56
            // 
            this.ribbonButton56.Caption = "ribbonButton56";
            this.ribbonButton56.Name = "ribbonButton56";
            // 
            // ribbonButton57
            // 
            this.ribbonButton57.Caption = "ribbonButton57";
            this.ribbonButton57.Name = "ribbonButton57";
            // 
            // ribbonButton58
            // 
            this.ribbonButton58.Caption = "问题件跟踪";
            this.ribbonButton58.Name = "ribbonButton58";
            this.ribbonButton58.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenProblemTracking);
            // 
            // ribbonButton61
            // 
            this.ribbonButton61.Caption = "运单打印";
            this.ribbonButton61.Name = "ribbonButton61";
            this.ribbonButton61.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenBillPrintForm);
            // 
            // ribbonButton62
            // 
            this.ribbonButton62.Caption = "出港";
            this.ribbonButton62.Name = "ribbonButton62";
            this.ribbonButton62.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemOutBound_ItemClick);
            // 
            // ribbonButton63
            // 
            this.ribbonButton63.Caption = "ribbonButton63";
            this.ribbonButton63.Name = "ribbonButton63";
            // 
            // ribbonButton64
            // 
            this.ribbonButton64.Caption = "扫描(备用)";
            this.ribbonButton64.Name = "ribbonButton64";
            this.ribbonButton64.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenScanSiteAlternate);
            // 
            // ribbonButton66
            // 
            this.ribbonButton66.Caption = "签收录入";
            this.ribbonButton66.Name = "btnFrmReceiptEntry";
            this.ribbonButton66.Tag = "DRARELOR.ReceiptEntry";
            this.ribbonButton66.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVerifyUserClick);
            // 
            // ribbonButton68
            // 
            this.ribbonButton68.Caption = "签收图片";
            this.ribbonButton68.Name = "btnFrmReceiptImage";
            this.ribbonButton68.Tag = "DRARELOR.ReceiptEntry";
            this.ribbonButton68.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVerifyUserClick);
            // 
            // ribbonButton69
            // 
            this.ribbonButton69.Caption = "ribbonButton69";
            this.ribbonButton69.Name = "ribbonButton69";
            // 
            // ribbonButton70
            // 
            this.ribbonButton70.Caption = "账单";
            this.ribbonButton70.Name = "ribbonButton70";
            this.ribbonButton70.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenAccountingBills);
            // 
            // ribbonButton71
            // 
            this.ribbonButton71.Caption = "ribbonButton71";
            this.ribbonButton71.Name = "ribbonButton71";
            // 
            // ribbonButton72
            // 
            this.ribbonButton72.Caption = "报表";
            this.ribbonButton72.Name = "ribbonButton72";
            this.ribbonButton72.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenBaoBiaoReport);
            // 
            // ribbonButton73
            // 
            this.ribbonButton73.Caption = "ribbonButton73";
            this.ribbonButton73.Name = "ribbonButton73";
            // 
            // ribbonButton74
            // 
            this.ribbonButton74.Caption = "官网";
            this.ribbonButton74.Name = "ribbonButton74";
            this.ribbonButton74.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenDrarelorWebsite);
            // 
            // ribbonButton83
            // 
            this.ribbonButton83.Caption = "ribbonButton83";
            this.ribbonButton83.Name = "ribbonButton83";
            // 
            // ribbonButton86
            // 
            this.ribbonButton86.Caption = "PDA";
            this.ribbonButton86.Name = "ribbonButton86";
            this.ribbonButton86.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenItPdaSite);
            // 
            // ribbonButton87
            // 
            this.ribbonButton87.Caption = "ribbonButton87";
            this.ribbonButton87.Name = "ribbonButton87";
            // 
            // ribbonButton88
            // 
            this.ribbonButton88.Caption = "ribbonButton88";
            this.ribbonButton88.Name = "ribbonButton88";
            // 
            // ribbonButton90
            // 
            this.ribbonButton90.Caption = "报价管理";
            this.ribbonButton90.Name = "ribbonButton90";
            this.ribbonButton90.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenPricingSite);
            // 
            // ribbonButton92
            // 
            this.ribbonButton92.Caption = "大货录入";
            this.ribbonButton92.Name = "ribbonButton92";
            this.ribbonButton92.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenBigGoodsForm);
            // 
            // ribbonButton96
            // 
            this.ribbonButton96.Caption = "班车称重";
            this.ribbonButton96.Name = "ribbonButton96";
            this.ribbonButton96.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTruckWeighingSite);
            // 
            // ribbonButton97
            // 
            this.ribbonButton97.Caption = "CRM";
            this.ribbonButton97.Name = "ribbonButton97";
            this.ribbonButton97.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenCrmSite);
            // 
            // ribbonButton98
            // 
            this.ribbonButton98.Caption = "账单(CDN)";
            this.ribbonButton98.Name = "ribbonButton98";
            this.ribbonButton98.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenBillsCdnSite);
            // 
            // ribbonButton100
            // 
            this.ribbonButton100.Caption = "快递管家";
            this.ribbonButton100.Name = "ribbonButton100";
            this.ribbonButton100.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenKdGjSite);
            // 
            // ribbonButton101
            // 
            this.ribbonButton101.Caption = "合同";
            this.ribbonButton101.Name = "ribbonButton101";
            this.ribbonButton101.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemContract_ItemClick);
            // 
            // ribbonButton103
            // 
            this.ribbonButton103.Caption = "账单管理";
            this.ribbonButton103.Name = "ribbonButton103";
            this.ribbonButton103.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenGdzdSite);
            // 
            // ribbonButton104
            // 
            this.ribbonButton104.Caption = "ribbonButton104";
            this.ribbonButton104.Name = "ribbonButton104";
            // 
            // ribbonButton109
            // 
            this.ribbonButton109.Caption = "ribbonButton109";
            this.ribbonButton109.Name = "ribbonButton109";
            // 
            // ribbonButton117
            // 
            this.ribbonButton117.Caption = "航空";
            this.ribbonButton117.Name = "ribbonButton117";
            this.ribbonButton117.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenFlySite);
            // 
            // ribbonButton118
            // 
            this.ribbonButton118.Caption = "运营";
            this.ribbonButton118.Name = "ribbonButton118";
            this.ribbonButton118.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenOperationSite);
            // 
            // ribbonButton121
            // 
            this.ribbonButton121.Caption = "ribbonButton121";
            this.ribbonButton121.Name = "ribbonButton121";
            // 
            // ribbonButton122
            // 
            this.ribbonButton122.Caption = "监察";
            this.ribbonButton122.Name = "ribbonButton122";
            this.ribbonButton122.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenSupervisionSite);
            // 
            // ribbonButton123
            // 
            this.ribbonButton123.Caption = "失信";
            this.ribbonButton123.Name = "ribbonButton123";
            this.ribbonButton123.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenSecretarySite);
            // 
            // ribbonButton124
            // 
            this.ribbonButton124.Caption = "合作网站";
            this.ribbonButton124.Name = "ribbonButton124";
            this.ribbonButton124.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenZtBestWebsite);
            // 
            // ribbonButton125
            // 
            this.ribbonButton125.Caption = "中转";
            this.ribbonButton125.Name = "ribbonButton125";
            this.ribbonButton125.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenTransitSite);
            // 
            // ribbonButton126
            // 
            this.ribbonButton126.Caption = "CCKPI";
            this.ribbonButton126.Name = "ribbonButton126";
            this.ribbonButton126.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenCckpiSite);
            // 
            // ribbonButton128
            // 
            this.ribbonButton128.Caption = "ribbonButton128";
            this.ribbonButton128.Name = "ribbonButton128";
            // 
            // ribbonButton130
            // 
            this.ribbonButton130.Caption = "ribbonButton130";
            this.ribbonButton130.Name = "ribbonButton130";
            // 
            // ribbonButton133
            // 
            this.ribbonButton133.Caption = "GK";
            this.ribbonButton133.Name = "ribbonButton133";
            this.ribbonButton133.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenGkSite);
            // 
            // ribbonButton135
            // 
            this.ribbonButton135.Caption = "考勤系统";
            this.ribbonButton135.Name = "ribbonButton135";
            this.ribbonButton135.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenAttendanceSite);
            // 
            // ribbonButton136
            // 
            this.ribbonButton136.Caption = "自动分拣";
            this.ribbonButton136.Name = "ribbonButton136";
            this.ribbonButton136.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenAutoSortSite);
            // 
            // AssetRegistryItem
            // 
            this.AssetRegistryItem.Caption = "固定资产";
            this.AssetRegistryItem.Name = "AssetRegistryItem";
            this.AssetRegistryItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnAssetRegistryItemClick);
            // 
            // BaseManagerItem
            // 
            this.BaseManagerItem.Caption = "基础资料";
            this.BaseManagerItem.Name = "BaseManagerItem";
            this.BaseManagerItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnBaseManagerItemClick);
            // 
            // CarRecordItem
            // 
            this.CarRecordItem.Caption = "车辆用车";
            this.CarRecordItem.Name = "CarRecordItem";
            this.CarRecordItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCarRecordItemClick);
            // 
            // CdsItem
            // 
            this.CdsItem.Caption = "CDS";
            this.CdsItem.Name = "CdsItem";
            this.CdsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCdsItemClick);
            // 
            // ChatServiceItem
            // 
            this.ChatServiceItem.Caption = "在线客服";
            this.ChatServiceItem.Name = "ChatServiceItem";
            this.ChatServiceItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnChatServiceItemClick);
            // 
            // CisItem
            // 
            this.CisItem.Caption = "CIS";
            this.CisItem.Name = "CisItem";
            this.CisItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCisItemClick);
            // 
            // ComplaintItem
            // 
            this.ComplaintItem.Caption = "投诉";
            this.ComplaintItem.Name = "ComplaintItem";
            this.ComplaintItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnComplaintItemClick);
            // 
            // ConferenceItem
            // 
            this.ConferenceItem.Caption = "会议系统";
            this.ConferenceItem.Name = "ConferenceItem";
            this.ConferenceItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnConferenceItemClick);
            // 
            // ContactItem
            // 
            this.ContactItem.Caption = "通讯录";
            this.ContactItem.Name = "ContactItem";
            this.ContactItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnContactItemClick);
            // 
            // CustomerItem
            // 
            this.CustomerItem.Caption = "集团客户";
            this.CustomerItem.Name = "CustomerItem";
            this.CustomerItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCustomerItemClick);
            // 
            // DataAnalysisItem
            // 
            this.DataAnalysisItem.Caption = "数据分析";
            this.DataAnalysisItem.Name = "DataAnalysisItem";
            this.DataAnalysisItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDataAnalysisItemClick);
            // 
            // DzbpItem
            // 
            this.DzbpItem.Caption = "DZBP";
            this.DzbpItem.Name = "DzbpItem";
            this.DzbpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDzbpItemClick);
            // 
            // DzdItem
            // 
            this.DzdItem.Caption = "对账单";
            this.DzdItem.Name = "DzdItem";
            this.DzdItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDzdItemClick);
            // 
            // FixedAssetsItem
            // 
            this.FixedAssetsItem.Caption = "固定资产记录";
            this.FixedAssetsItem.Name = "FixedAssetsItem";
            this.FixedAssetsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnFixedAssetsItemClick);
            // 
            // ForumItem
            // 
            this.ForumItem.Caption = "论坛";
            this.ForumItem.Name = "ForumItem";
            this.ForumItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnForumItemClick);
            // 
            // GoodsReceiveItem
            // 
            this.GoodsReceiveItem.Caption = "物品领用";
            this.GoodsReceiveItem.Name = "GoodsReceiveItem";
            this.GoodsReceiveItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnGoodsReceiveItemClick);
            // 
            // HrCheckInItem
            // 
            this.HrCheckInItem.Caption = "HR签到";
            this.HrCheckInItem.Name = "HrCheckInItem";
            this.HrCheckInItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHrCheckInItemClick);
            // 
            // IdentityItem
            // 
            this.IdentityItem.Caption = "安全小工具箱";
            this.IdentityItem.Name = "IdentityItem";
            this.IdentityItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnIdentityItemClick);
            // 
            // InventoryItem
            // 
            this.InventoryItem.Caption = "库存";
            this.InventoryItem.Name = "InventoryItem";
            this.InventoryItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnInventoryItemClick);
            // 
            // KpiItem
            // 
            this.KpiItem.Caption = "网点绩效";
            this.KpiItem.Name = "KpiItem";
            this.KpiItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnKpiItemClick);
            // 
            // LeaveAskItem
            // 
            this.LeaveAskItem.Caption = "请假申请";
            this.LeaveAskItem.Name = "LeaveAskItem";
            this.LeaveAskItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnLeaveAskItemClick);
            // 
            // OvertimeItem
            // 
            this.OvertimeItem.Caption = "加班";
            this.OvertimeItem.Name = "OvertimeItem";
            this.OvertimeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOvertimeItemClick);
            // 
            // QsglItem
            // 
            this.QsglItem.Caption = "签收管理";
            this.QsglItem.Name = "QsglItem";
            this.QsglItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnQsglItemClick);
            // 
            // ReportItem
            // 
            this.ReportItem.Caption = "GK报表";
            this.ReportItem.Name = "ReportItem";
            this.ReportItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnReportItemClick);
            // 
            // SecurityHomeItem
            // 
            this.SecurityHomeItem.Caption = "安全管理平台";
            this.SecurityHomeItem.Name = "SecurityHomeItem";
            this.SecurityHomeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSecurityHomeItemClick);
            // 
            // SecurityLoginItem
            // 
            this.SecurityLoginItem.Caption = "安全系统";
            this.SecurityLoginItem.Name = "SecurityLoginItem";
            this.SecurityLoginItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSecurityLoginItemClick);
            // 
            // SmsHelpItem
            // 
            this.SmsHelpItem.Caption = "短信帮助";
            this.SmsHelpItem.Name = "SmsHelpItem";
            this.SmsHelpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSmsHelpItemClick);
            // 
            // SmsItem
            // 
            this.SmsItem.Caption = "短信系统";
            this.SmsItem.Name = "SmsItem";
            this.SmsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSmsItemClick);
            // 
            // TrainItem
            // 
            this.TrainItem.Caption = "培训系统";
            this.TrainItem.Name = "TrainItem";
            this.TrainItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnTrainItemClick);
            // 
            // UpdateLogItem
            // 
            this.UpdateLogItem.Caption = "更新日志";
            this.UpdateLogItem.Name = "UpdateLogItem";
            this.UpdateLogItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnUpdateLogItemClick);
            // 
            // VideoItem
            // 
            this.VideoItem.Caption = "视频";
            this.VideoItem.Name = "VideoItem";
            this.VideoItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVideoItemClick);
            // 
            // VipCssItem
            // 
            this.VipCssItem.Caption = "VIP客户";
            this.VipCssItem.Name = "VipCssItem";
            this.VipCssItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVipCssItemClick);
            // 
            // WechatItem
            // 
            this.WechatItem.Caption = "企业微信";
            this.WechatItem.Name = "WechatItem";
            this.WechatItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnWechatItemClick);
            // 
            // ZhongcaiItem
            // 
            this.ZhongcaiItem.Caption = "新仲裁";
            this.ZhongcaiItem.Name = "ZhongcaiItem";
            this.ZhongcaiItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnZhongcaiItemClick);
            // 
            // aboutItem
            // 
            this.aboutItem.Caption = "车辆皮重";
            this.aboutItem.Name = "btnFrmTruckTare";
            this.aboutItem.Tag = "DRARELOR.TruckWeight";
            this.aboutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVerifyUserClick);
            // 
            // billDbItem
            // 
            this.billDbItem.Caption = "billDbItem";
            this.billDbItem.Name = "billDbItem";
            // 
            // dataItem
            // 
            this.dataItem.Caption = "dataItem";
            this.dataItem.Name = "dataItem";
            // 
            // dotNetHelpItem
            // 
            this.dotNetHelpItem.Caption = "帮助";
            this.dotNetHelpItem.Name = "dotNetHelpItem";
            this.dotNetHelpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHelpMenuClick);
            // 
            // helpItem
            // 
            this.helpItem.Caption = "车辆过磅";
            this.helpItem.Name = "btnFrmTruckWeight";
            this.helpItem.Tag = "DRARELOR.TruckWeight";
            this.helpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVerifyUserClick);
            // 
            // oaLoginItem
            // 
            this.oaLoginItem.Caption = "OA";
            this.oaLoginItem.Name = "oaLoginItem";
            this.oaLoginItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOaLoginClick);
            // 
            // permissionItem1
            // 
            this.permissionItem1.Caption = "permissionItem1";
            this.permissionItem1.Name = "permissionItem1";
            // 
            // permissionItem2
            // 
            this.permissionItem2.Caption = "permissionItem2";
            this.permissionItem2.Name = "permissionItem2";
            // 
            // refreshItem
            // 
            this.refreshItem.Caption = "回皮";
            this.refreshItem.Name = "btnFrmHuiPi";
            this.refreshItem.Tag = "DRARELOR.TruckWeight";
            this.refreshItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnVerifyUserClick);
            this.staticItem01.Name = "staticItem01";
            this.staticItem02.Name = "staticItem02";
            this.staticItem03.Name = "staticItem03";
            this.galleryItem.Caption = "皮肤";
            this.galleryItem.Name = "galleryItem";
            this.autoLoginEditItem.Caption = "自动登录";
            this.autoLoginEditItem.Edit = this.autoLoginCheckEdit;
            this.autoLoginEditItem.EditValue = true;
            this.autoLoginEditItem.Name = "autoLoginEditItem";
            this.autoLoginEditItem.EditValueChanged += new System.EventHandler(this.OnOpenNewWebWindowChanged);
            // 
            // mainPage
            // 
            this.mainPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { this.mainPageGroup });
            this.mainPage.Name = "mainPage";
            this.mainPage.Text = "系统";
            this.mainPageGroup.Name = "mainPageGroup";
            // Only the items a handler of the form's files serves are put on the group; the others (ribbonButton22–31, 38,
            // 42, 43, 50, 52–57, 63, 69, 71, 73, 83, 87, 88, 104, 109, 121, 128, 130, billDbItem, dataItem, permissionItem1/2),
            // which the menu checks still enable or disable, stay off the ribbon.
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton03);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton04);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton18);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton19);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton35);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton36);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton41);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton45);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton46);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton47);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton48);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton49);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton51);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton58);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton61);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton62);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton64);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton66);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton68);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton70);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton72);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton74);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton86);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton90);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton92);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton96);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton97);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton98);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton100);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton101);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton103);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton117);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton118);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton122);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton123);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton124);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton125);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton126);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton133);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton135);
            this.mainPageGroup.ItemLinks.Add(this.ribbonButton136);
            this.mainPageGroup.ItemLinks.Add(this.AssetRegistryItem);
            this.mainPageGroup.ItemLinks.Add(this.BaseManagerItem);
            this.mainPageGroup.ItemLinks.Add(this.CarRecordItem);
            this.mainPageGroup.ItemLinks.Add(this.CdsItem);
            this.mainPageGroup.ItemLinks.Add(this.ChatServiceItem);
            this.mainPageGroup.ItemLinks.Add(this.CisItem);
            this.mainPageGroup.ItemLinks.Add(this.ComplaintItem);
            this.mainPageGroup.ItemLinks.Add(this.ConferenceItem);
            this.mainPageGroup.ItemLinks.Add(this.ContactItem);
            this.mainPageGroup.ItemLinks.Add(this.CustomerItem);
            this.mainPageGroup.ItemLinks.Add(this.DataAnalysisItem);
            this.mainPageGroup.ItemLinks.Add(this.DzbpItem);
            this.mainPageGroup.ItemLinks.Add(this.DzdItem);
            this.mainPageGroup.ItemLinks.Add(this.FixedAssetsItem);
            this.mainPageGroup.ItemLinks.Add(this.ForumItem);
            this.mainPageGroup.ItemLinks.Add(this.GoodsReceiveItem);
            this.mainPageGroup.ItemLinks.Add(this.HrCheckInItem);
            this.mainPageGroup.ItemLinks.Add(this.IdentityItem);
            this.mainPageGroup.ItemLinks.Add(this.InventoryItem);
            this.mainPageGroup.ItemLinks.Add(this.KpiItem);
            this.mainPageGroup.ItemLinks.Add(this.LeaveAskItem);
            this.mainPageGroup.ItemLinks.Add(this.OvertimeItem);
            this.mainPageGroup.ItemLinks.Add(this.QsglItem);
            this.mainPageGroup.ItemLinks.Add(this.ReportItem);
            this.mainPageGroup.ItemLinks.Add(this.SecurityHomeItem);
            this.mainPageGroup.ItemLinks.Add(this.SecurityLoginItem);
            this.mainPageGroup.ItemLinks.Add(this.SmsHelpItem);
            this.mainPageGroup.ItemLinks.Add(this.SmsItem);
            this.mainPageGroup.ItemLinks.Add(this.TrainItem);
            this.mainPageGroup.ItemLinks.Add(this.UpdateLogItem);
            this.mainPageGroup.ItemLinks.Add(this.VideoItem);
            this.mainPageGroup.ItemLinks.Add(this.VipCssItem);
            this.mainPageGroup.ItemLinks.Add(this.WechatItem);
            this.mainPageGroup.ItemLinks.Add(this.ZhongcaiItem);
            this.mainPageGroup.ItemLinks.Add(this.aboutItem);
            this.mainPageGroup.ItemLinks.Add(this.dotNetHelpItem);
            this.mainPageGroup.ItemLinks.Add(this.helpItem);
            this.mainPageGroup.ItemLinks.Add(this.oaLoginItem);
            this.mainPageGroup.ItemLinks.Add(this.refreshItem);
            this.mainPageGroup.ItemLinks.Add(this.galleryItem);
            this.mainPageGroup.ItemLinks.Add(this.autoLoginEditItem);
            // 
            // statusBar
            // 
            this.statusBar.Name = "statusBar";
            this.statusBar.Ribbon = this.mainRibbon;
            this.statusBar.ItemLinks.Add(this.staticItem01);
            this.statusBar.ItemLinks.Add(this.staticItem02);
            this.statusBar.ItemLinks.Add(this.staticItem03);
            this.popupMenu.Name = "popupMenu";
            // 
            // mdiTabManager
            // 
            this.mdiTabManager.MdiParent = this;
            this.mdiTabManager.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShowTabContextMenu);
            // 
            // internetTimer / reminderTimer
            // 
            this.internetTimer.Interval = 1000;
            this.internetTimer.Tick += new System.EventHandler(this.RefreshOnlineState);
            this.reminderTimer.Interval = 1000;
            this.reminderTimer.Tick += new System.EventHandler(this.OnSyncTimerTick);
            // 
            // FrmRibbonMain
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.mainRibbon);
            this.IsMdiContainer = true;
            this.Name = "FrmRibbonMain";
            this.Ribbon = this.mainRibbon;
            this.StatusBar = this.statusBar;
            this.Text = "FrmRibbonMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnMainFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.mainRibbon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl mainRibbon;
        private DevExpress.XtraBars.BarButtonItem ribbonButton03;
        private DevExpress.XtraBars.BarButtonItem ribbonButton04;
        private DevExpress.XtraBars.BarButtonItem ribbonButton18;
        private DevExpress.XtraBars.BarButtonItem ribbonButton19;
        private DevExpress.XtraBars.BarButtonItem ribbonButton22;
        private DevExpress.XtraBars.BarButtonItem ribbonButton23;
        private DevExpress.XtraBars.BarButtonItem ribbonButton24;
        private DevExpress.XtraBars.BarButtonItem ribbonButton25;
        private DevExpress.XtraBars.BarButtonItem ribbonButton26;
        private DevExpress.XtraBars.BarButtonItem ribbonButton27;
        private DevExpress.XtraBars.BarButtonItem ribbonButton28;
        private DevExpress.XtraBars.BarButtonItem ribbonButton29;
        private DevExpress.XtraBars.BarButtonItem ribbonButton30;
        private DevExpress.XtraBars.BarButtonItem ribbonButton31;
        private DevExpress.XtraBars.BarButtonItem ribbonButton35;
        private DevExpress.XtraBars.BarButtonItem ribbonButton36;
        private DevExpress.XtraBars.BarButtonItem ribbonButton38;
        private DevExpress.XtraBars.BarButtonItem ribbonButton41;
        private DevExpress.XtraBars.BarButtonItem ribbonButton42;
        private DevExpress.XtraBars.BarButtonItem ribbonButton43;
        private DevExpress.XtraBars.BarButtonItem ribbonButton45;
        private DevExpress.XtraBars.BarButtonItem ribbonButton46;
        private DevExpress.XtraBars.BarButtonItem ribbonButton47;
        private DevExpress.XtraBars.BarButtonItem ribbonButton48;
        private DevExpress.XtraBars.BarButtonItem ribbonButton49;
        private DevExpress.XtraBars.BarButtonItem ribbonButton50;
        private DevExpress.XtraBars.BarButtonItem ribbonButton51;
        private DevExpress.XtraBars.BarButtonItem ribbonButton52;
        private DevExpress.XtraBars.BarButtonItem ribbonButton53;
        private DevExpress.XtraBars.BarButtonItem ribbonButton54;
        private DevExpress.XtraBars.BarButtonItem ribbonButton55;
        private DevExpress.XtraBars.BarButtonItem ribbonButton56;
        private DevExpress.XtraBars.BarButtonItem ribbonButton57;
        private DevExpress.XtraBars.BarButtonItem ribbonButton58;
        private DevExpress.XtraBars.BarButtonItem ribbonButton61;
        private DevExpress.XtraBars.BarButtonItem ribbonButton62;
        private DevExpress.XtraBars.BarButtonItem ribbonButton63;
        private DevExpress.XtraBars.BarButtonItem ribbonButton64;
        private DevExpress.XtraBars.BarButtonItem ribbonButton66;
        private DevExpress.XtraBars.BarButtonItem ribbonButton68;
        private DevExpress.XtraBars.BarButtonItem ribbonButton69;
        private DevExpress.XtraBars.BarButtonItem ribbonButton70;
        private DevExpress.XtraBars.BarButtonItem ribbonButton71;
        private DevExpress.XtraBars.BarButtonItem ribbonButton72;
        private DevExpress.XtraBars.BarButtonItem ribbonButton73;
        private DevExpress.XtraBars.BarButtonItem ribbonButton74;
        private DevExpress.XtraBars.BarButtonItem ribbonButton83;
        private DevExpress.XtraBars.BarButtonItem ribbonButton86;
        private DevExpress.XtraBars.BarButtonItem ribbonButton87;
        private DevExpress.XtraBars.BarButtonItem ribbonButton88;
        private DevExpress.XtraBars.BarButtonItem ribbonButton90;
        private DevExpress.XtraBars.BarButtonItem ribbonButton92;
        private DevExpress.XtraBars.BarButtonItem ribbonButton96;
        private DevExpress.XtraBars.BarButtonItem ribbonButton97;
        private DevExpress.XtraBars.BarButtonItem ribbonButton98;
        private DevExpress.XtraBars.BarButtonItem ribbonButton100;
        private DevExpress.XtraBars.BarButtonItem ribbonButton101;
        private DevExpress.XtraBars.BarButtonItem ribbonButton103;
        private DevExpress.XtraBars.BarButtonItem ribbonButton104;
        private DevExpress.XtraBars.BarButtonItem ribbonButton109;
        private DevExpress.XtraBars.BarButtonItem ribbonButton117;
        private DevExpress.XtraBars.BarButtonItem ribbonButton118;
        private DevExpress.XtraBars.BarButtonItem ribbonButton121;
        private DevExpress.XtraBars.BarButtonItem ribbonButton122;
        private DevExpress.XtraBars.BarButtonItem ribbonButton123;
        private DevExpress.XtraBars.BarButtonItem ribbonButton124;
        private DevExpress.XtraBars.BarButtonItem ribbonButton125;
        private DevExpress.XtraBars.BarButtonItem ribbonButton126;
        private DevExpress.XtraBars.BarButtonItem ribbonButton128;
        private DevExpress.XtraBars.BarButtonItem ribbonButton130;
        private DevExpress.XtraBars.BarButtonItem ribbonButton133;
        private DevExpress.XtraBars.BarButtonItem ribbonButton135;
        private DevExpress.XtraBars.BarButtonItem ribbonButton136;
        private DevExpress.XtraBars.BarButtonItem AssetRegistryItem;
        private DevExpress.XtraBars.BarButtonItem BaseManagerItem;
        private DevExpress.XtraBars.BarButtonItem CarRecordItem;
        private DevExpress.XtraBars.BarButtonItem CdsItem;
        private DevExpress.XtraBars.BarButtonItem ChatServiceItem;
        private DevExpress.XtraBars.BarButtonItem CisItem;
        private DevExpress.XtraBars.BarButtonItem ComplaintItem;
        private DevExpress.XtraBars.BarButtonItem ConferenceItem;
        private DevExpress.XtraBars.BarButtonItem ContactItem;
        private DevExpress.XtraBars.BarButtonItem CustomerItem;
        private DevExpress.XtraBars.BarButtonItem DataAnalysisItem;
        private DevExpress.XtraBars.BarButtonItem DzbpItem;
        private DevExpress.XtraBars.BarButtonItem DzdItem;
        private DevExpress.XtraBars.BarButtonItem FixedAssetsItem;
        private DevExpress.XtraBars.BarButtonItem ForumItem;
        private DevExpress.XtraBars.BarButtonItem GoodsReceiveItem;
        private DevExpress.XtraBars.BarButtonItem HrCheckInItem;
        private DevExpress.XtraBars.BarButtonItem IdentityItem;
        private DevExpress.XtraBars.BarButtonItem InventoryItem;
        private DevExpress.XtraBars.BarButtonItem KpiItem;
        private DevExpress.XtraBars.BarButtonItem LeaveAskItem;
        private DevExpress.XtraBars.BarButtonItem OvertimeItem;
        private DevExpress.XtraBars.BarButtonItem QsglItem;
        private DevExpress.XtraBars.BarButtonItem ReportItem;
        private DevExpress.XtraBars.BarButtonItem SecurityHomeItem;
        private DevExpress.XtraBars.BarButtonItem SecurityLoginItem;
        private DevExpress.XtraBars.BarButtonItem SmsHelpItem;
        private DevExpress.XtraBars.BarButtonItem SmsItem;
        private DevExpress.XtraBars.BarButtonItem TrainItem;
        private DevExpress.XtraBars.BarButtonItem UpdateLogItem;
        private DevExpress.XtraBars.BarButtonItem VideoItem;
        private DevExpress.XtraBars.BarButtonItem VipCssItem;
        private DevExpress.XtraBars.BarButtonItem WechatItem;
        private DevExpress.XtraBars.BarButtonItem ZhongcaiItem;
        private DevExpress.XtraBars.BarButtonItem aboutItem;
        private DevExpress.XtraBars.BarButtonItem billDbItem;
        private DevExpress.XtraBars.BarButtonItem dataItem;
        private DevExpress.XtraBars.BarButtonItem dotNetHelpItem;
        private DevExpress.XtraBars.BarButtonItem helpItem;
        private DevExpress.XtraBars.BarButtonItem oaLoginItem;
        private DevExpress.XtraBars.BarButtonItem permissionItem1;
        private DevExpress.XtraBars.BarButtonItem permissionItem2;
        private DevExpress.XtraBars.BarButtonItem refreshItem;
        private DevExpress.XtraBars.BarStaticItem staticItem01;
        private DevExpress.XtraBars.BarStaticItem staticItem02;
        private DevExpress.XtraBars.BarStaticItem staticItem03;
        private DevExpress.XtraBars.RibbonGalleryBarItem galleryItem;
        private DevExpress.XtraBars.BarEditItem autoLoginEditItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit autoLoginCheckEdit;
        private DevExpress.XtraBars.Ribbon.RibbonPage mainPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup mainPageGroup;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar statusBar;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager mdiTabManager;
        private System.Windows.Forms.Timer internetTimer;
        private System.Windows.Forms.Timer reminderTimer;
    }
}
