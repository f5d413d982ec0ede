/*
 * Main ribbon window of the print client, a DevExpress form whose ribbon buttons each open one
 * feature. When the form loads it opens a home page in a browser tab, puts the running version in
 * the title bar, starts DelaySyncTimer and synchronises local data. Most buttons then take one of
 * four routes: an MDI child form chosen by class name through
 * ChildFormManagementHelper.LoadMdiForm, a browser tab through ChildFormManagementHelper.Navigate,
 * a dialog through ShowPlusForm, showPlusForm or ShowForm, or setPrintConfig with a bill key.
 * Login state, the API base address and the token are read from BaseSystemInfo. The Shown handler
 * registers a global hotkey, and the closing handler removes it under the same id.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTabbedMdi;
using DotNet.Business;
using DotNet.Model;
using DotNet.ScreenShot;
using DotNet.ScreenShot.HotKey;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Synchronous;
using DRARELOR.KDGJPrint.UserControl;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmMain : BaseForm
    {
        /// <summary>
        /// Designer container for the components this form owns; the ribbon items, timers, tray
        /// icon and menus declared below are built in the designer part of this partial class.
        /// </summary>
        private IContainer components;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonPageGroup ribbonPageGroup2;
        private BarButtonItem barButtonItem4;
        private RibbonPageGroup ribbonPageGroup3;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private BarButtonItem barButtonItem9;
        private BarButtonItem barButtonItem10;
        private BarButtonItem barButtonItem11;
        private BarButtonItem barButtonItem12;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup4;
        private BarButtonItem barButtonItem13;
        private BarButtonItem barButtonItem14;
        private BarButtonItem barButtonItem15;
        private BarButtonItem barButtonItem16;
        private RibbonPage ribbonPage2;
        private RibbonPageGroup ribbonPageGroup5;
        private BarButtonItem barButtonItem17;
        private BarButtonItem barButtonItem18;
        /// <summary>
        /// Turns the MDI child forms opened through ChildFormManagementHelper into tabs, including
        /// the browser tabs opened by Navigate.
        /// </summary>
        private XtraTabbedMdiManager xtraTabbedMdiManager;
        /// <summary>
        /// Started in ELoadForm after the home tab is opened, and before SyncLocalDataAndLocalDB
        /// runs.
        /// </summary>
        private System.Windows.Forms.Timer DelaySyncTimer;
        private BarButtonItem barButtonItem19;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private BarButtonItem barButtonItem20;
        /// <summary>
        /// Tray icon together with its context menu, notifyContextMenu, and the menu items below
        /// it.
        /// </summary>
        private NotifyIcon notifyIcon;
        private ContextMenuStrip notifyContextMenu;
        private ToolStripMenuItem toolStripMenuItem1;
        private BarButtonItem barButtonItem21;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarManager barManager;
        private BarButtonItem barButtonItem22;
        private RadialMenu radialMenu;
        private BarButtonItem barButtonItem23;
        private BarButtonItem barButtonItem24;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Lock control from this application's own UserControl namespace, written with its full
        /// name.
        /// </summary>
        private DRARELOR.KDGJPrint.UserControl.MyLock myLock;
        private ToolStripMenuItem toolStripMenuItem4;
        private BarButtonItem barButtonItem25;
        private BarCheckItem barCheckItem;
        private BarSubItem barSubItem;
        private BarStaticItem barStaticItem;
        private BarEditItem barEditItem1;
        private RepositoryItemColorPickEdit repositoryItemColorPickEdit;
        private BarEditItem barEditItem2;
        private RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private BarLinkContainerItem barLinkContainerItem;
        private BarListItem barListItem;
        private BarMdiChildrenListItem barMdiChildrenListItem;
        private BarDockingMenuItem barDockingMenuItem;
        private BarButtonGroup barButtonGroup;
        private RibbonGalleryBarItem ribbonGalleryBarItem;
        private RibbonPage ribbonPage3;
        private BarButtonItem barButtonItem26;
        private BarButtonItem barButtonItem27;
        private BarButtonItem barButtonItem28;
        private BarButtonItem barButtonItem29;
        private BarButtonItem barButtonItem30;
        private BarButtonItem barButtonItem31;
        private BarButtonItem barButtonItem32;
        private BarButtonItem barButtonItem33;
        private BarButtonItem barButtonItem34;
        private BarButtonItem barButtonItem35;
        private BarButtonItem barButtonItem36;
        private BarButtonItem barButtonItem37;
        private RibbonPage ribbonPage4;
        private RibbonPageGroup ribbonPageGroup6;
        private BarButtonItem barButtonItem38;
        /// <summary>
        /// Public, unlike most fields, so code outside this form can reach this timer.
        /// </summary>
        public System.Windows.Forms.Timer Tokentimer;
        private BarButtonItem barButtonItem39;
        private AlertControl alertControl;
        /// <summary>
        /// This ribbon page, its group and btnLineElec are public, so other code can change the
        /// data-statistics ribbon at run time.
        /// </summary>
        public RibbonPage rbDataStatistics;
        public RibbonPageGroup ribbonData;
        public BarButtonItem btnLineElec;
        private BarButtonItem barButtonItem40;
        private BarButtonItem barButtonItem41;
        private BarButtonItem barButtonItem42;
        private BarButtonItem barButtonItem43;
        private BarButtonItem barButtonItem44;
        private RibbonPageGroup ribbonPageGroup7;
        private RibbonPageGroup ribbonPageGroup8;
        private BarButtonItem barButtonItem45;
        private BarButtonItem barButtonItem46;
        private BarButtonItem barButtonItem47;
        private BarButtonItem barButtonItem48;
        private BarButtonItem barButtonItem49;
        private RibbonPageGroup ribbonPageGroup9;
        private BarButtonItem barButtonItem50;
        private BarButtonItem barButtonItem51;
        private BarButtonItem barButtonItem52;
        private RibbonPageGroup ribbonPageGroup10;
        private BarButtonItem barButtonItem53;
        private RibbonPageGroup ribbonPageGroup11;
        private RibbonControl ribbonControl;
        private BarButtonItem barButtonItem54;
        private RibbonMiniToolbar ribbonMiniToolbar;
        private BarButtonItem barButtonItem55;
        private RibbonPageGroup ribbonPageGroup12;
        private RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit;
        private BarButtonItem barButtonItem56;
        private BarButtonItem barButtonItem57;
        private BarButtonItem barButtonItem58;
        private BarButtonItem barButtonItem59;
        private BarButtonItem barButtonItem60;
        private BarButtonItem barButtonItem61;
        private BarButtonItem barButtonItem62;
        private BarButtonItem barButtonItem63;
        private BarButtonItem barButtonItem64;
        private BarButtonItem barButtonItem65;
        private BarButtonItem barButtonItem66;
        private RibbonPageGroup ribbonPageGroup13;
        private RibbonPageGroup ribbonPageGroup14;
        /// <summary>
        /// Public ribbon page declared with a Chinese identifier; this is legal in C#, and the
        /// identifier has to stay as written wherever it is referenced.
        /// </summary>
        public RibbonPage 快递管家;
        private RibbonPageGroup ribbonPageGroup15;
        private BarButtonItem barButtonItem67;
        private RibbonPageGroup ribbonPageGroup16;
        private BarButtonItem barButtonItem68;

        #region 窗体加载ELoadForm(object sender, EventArgs e)

        /// <summary>
        /// Load handler: opens the home page tab, sets the title, starts the delay timer and then
        /// synchronises local data, in that order. All four steps share one try block. If Navigate
        /// throws, the title is not set, the timer never starts and no sync runs; the exception
        /// goes only to ProcessException.
        /// </summary>
        private void ELoadForm(object sender, EventArgs e)
        {
            try
            {
                // The home page address is built from the configured API base address, so it
                // depends on BaseSystemInfo being set before the form loads.
                string url = BaseSystemInfo.AuthorizeApiUrl + "KDGJIndex/html/index.htm";
                ChildFormManagementHelper.Navigate(this, url, " 首 页 ", "BrowserForm", "DRARELOR.KDGJPrint", false);
                ELoadVersion();
                DelaySyncTimer.Start();
                // Runs after DelaySyncTimer.Start, so the timer is running even while this
                // synchronous call is still working.
                SyncLocalDataAndLocalDB();
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }
        #endregion

        #region 温馨提示
        private void ELoadVersion()
        {
            // Reads the version stamped on the assembly that is running, not the version of any
            // caller.
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            this.Text = string.Format("欢迎使用{1}-当前版本：{0}", version, DotNet.Utilities.BaseSystemInfo.SoftFullName);
        }
        #endregion

        #region 帮助中心
        /// <summary>
        /// Opens the help centre in a browser tab through the same Navigate helper that the home
        /// page uses. The final false argument is the same in every Navigate call on this form.
        /// </summary>
        private void ERepositoryItemPictureEdit1_Click(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.Navigate(this, "http://customer-portal.example/HelperNotice/HelperNoticeIndex", "帮助中心", "BrowserForm", "DRARELOR.KDGJPrint", false);
        }
        #endregion

        #region 联系我们
        /// <summary>
        /// Opens FrmContact as an MDI tab. LoadMdiForm finds the form by class name and namespace
        /// string, so renaming that class breaks this call without any compile error.
        /// </summary>
        private void EConnMe(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmContact", "DRARELOR.KDGJPrint");
        }
        #endregion

        #region 关于我们
        /// <summary>
        /// The About window and the feedback window go through ShowPlusForm, while the mobile, QR
        /// code, barcode and address windows go through showPlusForm. These are two different
        /// members that differ only in case.
        /// </summary>
        private void EbtnAboutUs_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowPlusForm(new FrmAboutThis());
        }
        #endregion

        #region 移动终端
        /// <summary>
        /// Each of the tool buttons that follow makes a new instance of its form on every click and
        /// passes it to showPlusForm.
        /// </summary>
        private void ERepositoryItemPictureEdit3_Click(object sender, ItemClickEventArgs e)
        {
            FrmMobileInfo FrmMobileInfo = new FrmMobileInfo();
            showPlusForm(FrmMobileInfo);
        }
        #endregion

        #region  二维码生成
        private void ERepositoryItemPictureEdit4_Click(object sender, ItemClickEventArgs e)
        {
            FrmQRCode FrmQRCode = new FrmQRCode();
            showPlusForm(FrmQRCode);
        }
        #endregion

        #region 条码生成
        private void ERepositoryItemPictureEdit5_Click(object sender, ItemClickEventArgs e)
        {
            FrmBarCode FrmBarCode = new FrmBarCode();
            showPlusForm(FrmBarCode);
        }

        #endregion  

        #region 地址纠错
        private void ERepositoryItemPictureEdit13_Click(object sender, ItemClickEventArgs e)
        {
            FrmBaiduLocation FrmBaiduLocation = new FrmBaiduLocation();
            showPlusForm(FrmBaiduLocation);
        }
        #endregion

        #region B电脑信息
        /// <summary>
        /// Only this button and the settings button call ShowForm. This call also passes the main
        /// form as a second argument.
        /// </summary>
        private void EdtnComputerInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowForm(new FrmComputerInfo(), this);
        }
        #endregion

        #region 问题留言
        /// <summary>
        /// External pages such as this one go through ShowUrl instead of Navigate, so they do not
        /// open as MDI tabs.
        /// </summary>
        private void ERepositoryItemPictureEdit8_Click(object sender, ItemClickEventArgs e)
        {
            ShowUrl("http://www.express-company.example/GuestService/Guestbook");
        }
        #endregion

        #region 建议反馈
        private void ERepositoryItemPictureEdit9_Click(object sender, ItemClickEventArgs e)
        {
            ShowPlusForm(new FrmFeedBack());
        }
        #endregion

        #region 政企服务门户
        private void ERepositoryItemPictureEdit10_Click(object sender, ItemClickEventArgs e)
        {
            ShowUrl("https://gov-portal.example/gw/index.html");
        }
        #endregion

        #region 平台管理
        #region 耗材管理
        /// <summary>
        /// The platform management buttons below all load MDI forms by name string in the
        /// DRARELOR.KDGJPrint namespace. The first argument is the form class name, and it must
        /// match exactly.
        /// </summary>
        private void eboEntConsumables_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmKDGJPrintData", "DRARELOR.KDGJPrint");
        }
        #endregion

        #region 交易已完成修改
        private void eboEntComplete_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmKDGJPrintCompleteData", "DRARELOR.KDGJPrint");
        }
        #endregion

        #region 本地模板管理
        private void eboEntTemplate_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmLocalPrintData", "DRARELOR.KDGJPrint");
        }
        #endregion

        #region 模板快递单查询
        private void ZQueryBill(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmSearchBill", "DRARELOR.KDGJPrint");
        }
        #endregion

        #region 快递单回收站
        private void eboEntRecycleRecord_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmRecycleRecordLocalData", "DRARELOR.KDGJPrint");
        }
        #endregion

        #region 联系人管理
        private void eboEntSendTemplateMan_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmAddressBookMan", "DRARELOR.KDGJPrint");
        }
        #endregion

        #region 模板自定义
        private void rboTemplatedZDY_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmTemplateSetting", "DRARELOR.KDGJPrint");
        }
        #endregion
        #endregion

        #region 平台设置
        /// <summary>
        /// Hands the main window to the local settings form through setMainWnd before the form is
        /// shown, so the settings form has it from the start.
        /// </summary>
        private void ELine_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmDrarelorElecPrintLocalSeting FrmDrarelorElecPrintLocalSeting = new FrmDrarelorElecPrintLocalSeting();
            FrmDrarelorElecPrintLocalSeting.setMainWnd(this);
            ShowForm(FrmDrarelorElecPrintLocalSeting);
        }
        #endregion

        #region 标签打印次数查询
        /// <summary>
        /// Each click creates a new search form for print counts.
        /// </summary>
        private void barButtonItem17_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmDrarelorSearchPrintMark FrmDrarelorSearchPrintMark = new FrmDrarelorSearchPrintMark();
            showPlusForm(FrmDrarelorSearchPrintMark);
        }
        #endregion

        #region 报表查询
        /// <summary>
        /// Opens the report form, FrmHarBorData, as an MDI tab.
        /// </summary>
        private void btnNewLine_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmHarBorData", "DRARELOR.KDGJPrint");
        }
        #endregion
        /////////////////////////////刷新临时存储数据///////////////////////
        private void HRefresh(object sender, ItemClickEventArgs e)
        {

            // Checks every open MDI child before synchronising. If a child named
            // FrmTemplateSetting is open, the user is asked to close it and no sync window opens.
            // With two children open, one of them FrmTemplateSetting, the loop returns at that
            // child.
            Form[] childArray = this.MdiChildren;
            for (int childIndex = 0; childIndex < childArray.Length; childIndex++)
            {
                Form childForm = childArray[childIndex];
                // The match is on the Name property, which is the control name, not the class
                // type. A template form with a different Name would not block the sync.
                if (childForm.Name == "FrmTemplateSetting")
                {
                    MessageBoxEx.Show("请关闭【系统设置】-【模板查看】,由于模板查看期间会占用资源导致同步失败。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // A sync window opens only when no open child blocked it.
            ShowPlusForm(new DRARELOR.KDGJPrint.Synchronous.FrmSynchronous());
        }

        #region 营销资源
        private void bntMarketingResources_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The store management page gets a check code from ZBaseSystemInfo added to its query
            // string, so each click asks for the code again.
            ChildFormManagementHelper.Navigate(this, BaseSystemInfo.AuthorizeApiUrl + "Login/Index?checkCode=" + ZBaseSystemInfo.GetCheckCode(), "店铺管理", "BrowserForm", "DRARELOR.KDGJPrint", false);
        }
        #endregion

        #region 海外购订单打印
        private void ebtnHWGOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmNewOnlineOrderPrintData", "DRARELOR.KDGJPrint");
        }
        #endregion

        //添加挂件
        public void GetMiniModel()
        {
        }

        #region 点击淘宝自动补单打印evtbzt

        /// <summary>
        /// Opens the automatic order reprint form, but only when BaseSystemInfo holds a user name.
        /// A null or empty name shows an error and stops before the form loads.
        /// </summary>
        private void evtbzt(object sender, ItemClickEventArgs e)
        {
            bool isNotLogOn = string.IsNullOrEmpty(BaseSystemInfo.UserInfo.UserName);
            if (isNotLogOn)
            {
                MessageBoxEx.Show("未登录用户,不允许使用淘宝订单", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ChildFormManagementHelper.LoadMdiForm(this, "FrmNewAgainOrderPrintData", "DRARELOR.KDGJPrint");
        }
        #endregion

        #region 电子面单
        private void barElectric_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The token is escaped for use in a URL. The ?? "" fallback is needed because
            // Uri.EscapeDataString throws ArgumentNullException when it is given null.
            ChildFormManagementHelper.Navigate(this, "http://customer-portal.example/SystemTwo/Main?checkStr=" + Uri.EscapeDataString(BaseSystemInfo.Token ?? "") + "", "电子面单", "BrowserForm", "DRARELOR.KDGJPrint", false);

        }
        #endregion

        #region 点击快递预约打印evkdyydy
        /// <summary>
        /// The bill print buttons differ only in the key string they pass to setPrintConfig; the
        /// key picks the bill configuration to use.
        /// </summary>
        private void barButtonItem14_ItemClick(object sender, ItemClickEventArgs e)
        {
            setPrintConfig("DRARELORBill");
        }

        #endregion

        #region 点击淘宝电子面单打印evtbdzmd

        private void barButtonItem11_ItemClick(object sender, ItemClickEventArgs e)
        {

            setPrintConfig("DRARELORTaoBaoBill");
        }
        #endregion

        #region 点击货到付款打印evhdfkdy
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            setPrintConfig("ZTOCODBill");
        }
        #endregion

        #region 点击自寄派费打印evzjpfdy
        private void barButtonItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            setPrintConfig("DRARELORToPayMentBill");
        }

        #endregion

        #region 退出軟件
        /// <summary>
        /// Asks the user to confirm every close request. Cancel keeps the window open, and OK sets
        /// e.Cancel to false outright, which replaces any earlier cancel value for this event.
        /// </summary>
        private void CloseProcess(object sender, FormClosingEventArgs e)
        {
            bool isCancel = DialogResult.Cancel == MessageBoxEx.Show("确定退出吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (isCancel)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }
        #endregion

        #region 主面单 

        /// <summary>
        /// Main bill printing uses the same setPrintConfig route as the other bill buttons, with
        /// its own key.
        /// </summary>
        private void BMainBill_ItemClick(object sender, ItemClickEventArgs e)
        {
            setPrintConfig("DRARELORMainBill");
        }
        #endregion
        #region 窗体显示
        /// <summary>
        /// Runs once the window is first shown, when Handle already exists, so the Alt+Q hotkey can
        /// be tied to this window.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The id 102 names this registration. UnregisterHotKey in FrmMain_FormClosing has to
            // use the same id and window handle.
            HotKeyManager.RegisterHotKey(this.Handle, 102, HotKey.KeyModifiers.Alt, Keys.Q);
            // The window is already on screen when startup work begins.
            StartupHelper.Initialize();
        }
        #endregion

        #region 窗体关闭
        /// <summary>
        /// Removes the Alt+Q registration under the same id and handle that FrmMain_Shown used.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            HotKeyManager.UnregisterHotKey(this.Handle, 102);
        }
        #endregion
    }
}
