/*
 * Runs the main scanning form's startup checks and builds its navigation menu. At startup it
 * validates or recreates the local database and offers a restore dialog when the mini-database
 * snapshot written by GetReadyDataSetRuntime still holds rows. It also corrects the system clock
 * against the server time and warns about disk usage. LoadMoudleUI gets the permitted menu codes
 * from VenusService, falling back to config\\Menus.json, and creates one button per allowed module
 * in the Site, Center or Tools column. Each button's click goes through an optional arrears check,
 * the device gate in PreviewCheckBind and a sign-in check before MainUI opens the module tab.
 * Device verification passes through onDeviceConnect and UseDeviceResult, which share static
 * dialog, throttling and install flags across every instance.
 */
using System;
using DRARELOR.Scan.ClientData.Services.Subscribe;
using DRARELOR.Scan.ClientData.Properties;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using NewLife;
using NewLife.Log;
using NewLife.Net;
using NewLife.Serialization;
using NewLife.Threading;
using NewLife.Xml;

using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Core.Enums;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Dao;
using DRARELOR.Scan.ClientData.Devices;
using DRARELOR.Scan.ClientData.Devices.Models;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Venus;
using DRARELOR.Scan.ClientData.ScanForm.Widget;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.Dao.Dal;
using DRARELOR.Scan.ClientData.Dao.Query;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Services;

using Setting = DRARELOR.Scan.Client.Setting;

using MenuEnum = DRARELOR.Scan.ClientData.Common.Core.Enums.MenuEnum;

namespace DRARELOR.Scan.ClientData.Services.FrmServices
{
    /// <summary>
    /// There is one instance per main form. Instance fields track button layout and the non-modal
    /// device prompt. Static fields live for the whole process and are shared by every instance, so
    /// a gate passed or a dialog shown in one instance affects the others.
    /// </summary>
    public class MainFormNewService
    {
        /// <summary>
        /// Next free vertical offset in the Site column. GetPosition returns the current value and
        /// then adds 35, so Site buttons stack downward in the order they are created.
        /// </summary>
        private int sitePosition;
        /// <summary>
        /// Next free vertical offset in the Center column, advanced by 35 for each Center button
        /// that GetPosition places.
        /// </summary>
        private int centerPosition;
        /// <summary>
        /// Next free vertical offset in the Tools column. The fixed entries from LoadSettingMenu
        /// come after the dynamic Tools modules because they are created later.
        /// </summary>
        private int toolsPosition;

        /// <summary>
        /// Every navigation button this service creates, in creation order. OpenMenuByAttribute
        /// searches it by Name, and each LoadModuleTab and ShowVoiceModule call receives it.
        /// </summary>
        private List<UcButtonItemPro> menuButtonList;

        private MainFormNew _mainFormNew;

        private MainUIUtil mainUI;

        public Action ConfigChangeChanged;

        /// <summary>
        /// Non-modal prompt owned by this instance. PreviewCheckBind shows it while the device is
        /// unusable, reuses it across blocked clicks while it exists, and sets it back to null once
        /// a refresh passes.
        /// </summary>
        private FrmSnMesBox tempfrmSnMesBox;

        /// <summary>
        /// Process-wide flag. Once any PreviewCheckBind pass succeeds it stays true, and every
        /// later click in any instance skips device verification and goes straight to the callback.
        /// </summary>
        public static bool PreviewCheckPassed;

        /// <summary>
        /// Lock taken for the whole of DeviceValidation. It serializes concurrent verification
        /// callbacks so they cannot race on VerifyResult, IsInstallAction or the modal dialog
        /// state.
        /// </summary>
        public static object validlocks;

        /// <summary>
        /// Becomes true when the first successful fresh verification starts the background plugin
        /// task, which limits that task to one start per process.
        /// </summary>
        private static bool IsInstallAction;

        /// <summary>
        /// True from the moment UseDeviceResult decides to show its modal dialog until that dialog
        /// closes. While it is true, no second dialog is queued.
        /// </summary>
        private static bool IsShowed;

        /// <summary>
        /// Modal dialog used by UseDeviceResult. It is created on first need, kept for reuse, and
        /// closed from the UI thread when a later result is usable.
        /// </summary>
        private static FrmSnMesBox frmSnMesBox;

        /// <summary>
        /// Closed together with frmSnMesBox whenever UseDeviceResult sees a usable device.
        /// </summary>
        private static FrmLicense frmLicense;

        /// <summary>
        /// Time the last modal device dialog closed. UseDeviceResult waits more than 5 seconds
        /// after it before showing another. Starting at DateTime.MinValue means the first prompt is
        /// never delayed.
        /// </summary>
        private static DateTime showFormTimestamp;

        private MainFormNew mainFormNew
        {
            get
            {
                return _mainFormNew;
            }
            set
            {
                _mainFormNew = value;
            }
        }

        /// <summary>
        /// The owner sets this after construction. Every module click handler calls LoadModuleTab
        /// or ShowVoiceModule on it, so it must be assigned before the first click.
        /// </summary>
        public MainUIUtil MainUI
        {
            get
            {
                return mainUI;
            }
            set
            {
                mainUI = value;
            }
        }

        /// <summary>
        /// Runs once, before the class is first used. Besides resetting the shared flags, it
        /// creates the config directory so that SaveMenusToFile can write Menus.json without
        /// checking for the folder.
        /// </summary>
        static MainFormNewService()
        {
            PreviewCheckPassed = false;
            validlocks = new object();
            IsInstallAction = false;
            IsShowed = false;
            frmSnMesBox = null;
            frmLicense = null;
            showFormTimestamp = DateTime.MinValue;
            CreateConfigDir();
        }

        /// <summary>
        /// Verification results keyed by InfoModel.ToString(). Within this class only the
        /// null-result branch of UseDeviceResult writes to it, so a hit means the service earlier
        /// returned no result for a device with the same key.
        /// </summary>
        private ConcurrentDictionary<string, DeviceResult> VerifyResult = new ConcurrentDictionary<string, DeviceResult>();

        /// <summary>
        /// Keeps the form reference used for layout, dialogs and the service objects each module
        /// tab receives. The button list starts empty and fills as the loaders run.
        /// </summary>
        public MainFormNewService(MainFormNew mainForm)
        {
            mainFormNew = mainForm;
            menuButtonList = new List<UcButtonItemPro>();
        }

        /// <summary>
        /// Returns a tuple of (rows restored, database operation). The count is non-zero only when
        /// the database had to be created, the mini-database file had at least one row, and the
        /// restore dialog did not end with Cancel. An exception shows a generic message and returns
        /// whatever operation value was reached before the throw.
        /// </summary>
        public Tuple<int, DatabaseOpertionEnum> CheckAndRestoreDataBase()
        {
            int result = 0;
            var opertionEnum = DatabaseOpertionEnum.Failure;
            try
            {
                opertionEnum = CheckDatabase();
                // None means the existing database passed validation, so only routine cleanup of
                // old data runs and no restore is offered.
                if (opertionEnum == DatabaseOpertionEnum.None)
                {
                    ClearOldData();
                }
                else if (opertionEnum == DatabaseOpertionEnum.CreateDBFile)
                {
                    var hasRestore = BillDbTools.CheckRows(MiniDb.FileName, 1);
                    if (hasRestore)
                    {
                        var frmGuide = new FrmRestoreProcess();
                        // Cancel is the dialog's failure outcome here. The user is told to restart
                        // and the restored count stays 0. Any other result takes the dialog's
                        // RestoreRows.
                        if (frmGuide.ShowDialog() == DialogResult.Cancel)
                        {
                            MBOX.Show("您好，数据恢复功能异常，请尝试重启客户端，如仍不能恢复请联系 “网点端运维(12345)” 进行处理", "", false);
                        }
                        else
                            result = frmGuide.RestoreRows;
                    }
                }
                else
                {
                    // CheckDatabase returns only None, CreateDBFile or Failure, so this branch
                    // handles Failure. It shows a message and leaves the decision to the caller,
                    // which gets Failure in the tuple.
                    MBOX.Show("数据库异常,请联系运维人员", "", false);
                }
            }
            catch (Exception e)
            {
                XTrace.WriteException(e);
                MBOX.Show("数据库校验异常,请联系运维人员", "", false);
            }
            return Tuple.Create(result, opertionEnum);
        }

        /// <summary>
        /// Maps the verdict of ValidationDB to a result. It returns None when the database is
        /// valid, CreateDBFile after tables (and, when needed, the database itself) are created,
        /// and Failure when CreateDatabase fails or anything throws.
        /// </summary>
        private DatabaseOpertionEnum CheckDatabase()
        {
            var result = DatabaseOpertionEnum.None;
            try
            {
                var validationEnum = SQLiteDataContext.Context.ValidationDB();
                if (validationEnum == DatabaseOpertionEnum.None)
                {
                    return result;
                }
                else if (validationEnum == DatabaseOpertionEnum.CreateDBScript)
                {
                    var result1 = SQLiteDataContext.Context.CreateTable();
                    if (result1)
                        result = DatabaseOpertionEnum.CreateDBFile;
                }
                else
                {
                    var dbResult = SQLiteDataContext.Context.CreateDatabase();
                    if (dbResult)
                    {
                        var result1 = SQLiteDataContext.Context.CreateTable();
                        if (result1)
                            result = DatabaseOpertionEnum.CreateDBFile;
                    }
                    else
                        result = DatabaseOpertionEnum.Failure;
                }
            }
            catch (Exception e)
            {
                XTrace.WriteException(e);
                result = DatabaseOpertionEnum.Failure;
            }
            finally
            {
                SQLiteDataContext.Context.OpenWal();
                SQLiteDataContext.Context.CheckIndex();
                SQLiteDataContext.Context.CreateLockContext();
                SQLiteDataContext.Context.CompressDB();
            }
            return result;
        }

        /// <summary>
        /// Deletes the mini-database snapshot and then the bills older than five days. It returns
        /// the result of DeleteByTime, or false after logging an exception.
        /// </summary>
        private bool ClearOldData()
        {
            try
            {
                // Called only when the database validated, so the snapshot is thrown away rather
                // than offered for restore. A failure here skips the bill deletion, because both
                // steps share one try block.
                BillDbTools.Remove(MiniDb.FileName);
                var bills = BillInfoWriter.Instance;
                var time = DateTime.Now;
                // The cutoff is relative to the current local time. Run at 14:00 on the 10th, the
                // time passed to DeleteByTime is 14:00 on the 5th.
                return bills.DeleteByTime(time.AddDays(-5));
            }
            catch (Exception e)
            {
                XTrace.WriteException(e);
            }

            return false;
        }

        /// <summary>
        /// Copies every signed-in bill, with no row limit, into the mini-database file and returns
        /// how many there were. With none, the file is removed, so a later CheckAndRestoreDataBase
        /// finds nothing to restore. An exception is logged, and the count is returned as far as it
        /// was set: 0 if the query failed, the full count if only the write failed.
        /// </summary>
        public int GetReadyDataSetRuntime()
        {
            var count = 0;
            try
            {
                var dbResult = BillInfoReader.Instance.GetBillModelList(new Models.BillDBInfo.BillInfoRequest()
                {
                    Status = BillStatus.SignIn,
                    LimitedQuery = false
                });
                var miniDb = new BillDb() { FileName = MiniDb.FileName };
                if (dbResult.IsNotNull() && dbResult.Count > 0)
                {
                    count = dbResult.Count;
                    miniDb.Write(dbResult, false);
                }
                else
                    miniDb.Remove();
            }
            catch (Exception e)
            {
                XTrace.WriteException(e);
            }
            return count;
        }

        /// <summary>
        /// Compares the local clock with GlobalCfg.RemoteServerTime in stages. It first resyncs
        /// small drifts, then, if the server switch allows, warns about or ends the process on
        /// large ones.
        /// </summary>
        public void ServerTimeValidation()
        {
            var setting = Setting2.Current;
            var nowLocalTime = DateTime.Now;
            // Positive when the local clock is ahead. The difference is taken once, before any
            // clock change, so the 20 and 30 minute checks below still use the original difference
            // even after SetDate succeeded.
            var timeSpan = nowLocalTime - GlobalCfg.RemoteServerTime;
            // A drift of more than 30 seconds triggers a clock set only when SyncTime is positive.
            // Example: local 10:00:45 against server 10:00:00 gives 45 seconds and a resync. A
            // failed set is logged, and the checks below still run.
            if (Math.Abs(timeSpan.TotalSeconds) > 30 && setting.SyncTime > 0)
            {
                try
                {
                    var status = UpdateTimeHelper.SetDate(GlobalCfg.RemoteServerTime);//设置本机系统时间
                    XTrace.WriteLine(string.Format(ConstMessage.SetSystemTime, nowLocalTime, DateTime.Now, GlobalCfg.RemoteServerTime));
                }
                catch (Exception e)
                {
                    XTrace.WriteException(e);
                }
            }

            // When the dictionary switch turns validation off, only the clock sync above happens,
            // and no warning or exit follows.
            if (!IsTimeValidation())
            {
                return;
            }

            // Example: local 10:35 against server 10:00 gives 35 minutes, so the process exits
            // after the error box. 10:25 gives 25 minutes and only a warning. 10:15 passes
            // silently. Math.Abs makes a slow clock behave the same way as a fast one.
            if (Math.Abs(timeSpan.TotalMinutes) > 30)
            {
                XTrace.WriteLine(string.Format(ConstMessage.ServerTimeFiftyOut, nowLocalTime, GlobalCfg.RemoteServerTime));
                MBOX.ShowIcon(ConstMessage.ServerTimeFiftyNormal + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }
            else if (Math.Abs(timeSpan.TotalMinutes) > 20)
            {
                XTrace.WriteLine(string.Format(ConstMessage.ServerTimeTwentyNormal, nowLocalTime, GlobalCfg.RemoteServerTime));
                MBOX.ShowIcon(ConstMessage.ServerTimeTwentyNormal + "", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Validation is on by default. The dictionary entry switches it off only when the service
        /// call reports Status true and Name parses as a bool, such as "false" or "False".
        /// Unparsable text or a failed lookup keeps it on.
        /// </summary>
        private bool IsTimeValidation()
        {
            var isValidation = true;
            var switchConfig = VenusService.GetDictionaryInfo_NoException(ConstKey.Time_Validation);
            if (switchConfig.Status && switchConfig.Name.IsNotNull())
            {
                var result = false;
                if (bool.TryParse(switchConfig.Name, out result))
                {
                    isValidation = result;
                }
            }
            return isValidation;
        }

        /// <summary>
        /// Warns, without blocking startup, when the drive that holds the application directory is
        /// fuller than the configured percentage.
        /// </summary>
        public void HardDiskCheck()
        {
            // The default threshold of 85 is replaced only by a parsable integer from the
            // dictionary entry, such as "90". Text such as "90%" fails TryParse and leaves 85.
            var percent = 85;
            var percentConfig = VenusService.GetDictionaryInfo_NoException(ConstKey.DEVICE_HARD_DISK_PERCENT);
            if (percentConfig.Status && percentConfig.Name.IsNotNull())
            {
                var result = 0;
                if (int.TryParse(percentConfig.Name, out result))
                {
                    percent = result;
                }
            }
            var basePath = AppDomain.CurrentDomain.BaseDirectory;
            // For a base directory of C:\\App\\ the root is C:\\, and trimming gives "C:". That
            // form is passed to GetDiskUsesage and shown in both messages.
            var driveLetter = Path.GetPathRoot(basePath).TrimEnd('\\', '/');
            var current = HardDiskHelper.GetDiskUsesage(driveLetter);
            // The comparison is strictly greater. Usage exactly at the threshold does not warn,
            // while 86 against 85 logs the values and shows the warning.
            if (current > percent)
            {
                XTrace.WriteLine(string.Format(ConstMessage.HardDiskPercent, driveLetter, current, percent));
                MBOX.ShowIcon(string.Format(ConstMessage.HardDiskPercent_ND, driveLetter, percent), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Builds the navigation in a fixed order: the permitted dynamic modules first, then the
        /// fixed tool entries. An exception from any loader, such as a missing MenuAttribute, is
        /// logged and stops the buttons after it from being created.
        /// </summary>
        public void LoadMoudleUI()
        {
            try
            {
                XTrace.WriteLine("开始请求系统配置菜单");
                var venusMenus = GetVenusMenus();
                LoadDymanicMenu(venusMenus);
                LoadSettingMenu();
                XTrace.WriteLine("系统菜单加载完成.");
            }
            catch (Exception e)
            {
                XTrace.WriteException(e);
            }
        }

        /// <summary>
        /// Checks each module code against the permitted menu map and creates its button. The order
        /// of these checks is the order in which buttons appear in each column, because GetPosition
        /// hands out slots in sequence. ExistMenu also allows a code when none of the returned
        /// codes belong to MENU_LIST. ExistSingleMenu requires the code itself unless the map is
        /// null or the global switch is on.
        /// </summary>
        private void LoadDymanicMenu(Dictionary<string, string> menus)
        {
            if (ExistMenu(MenuConstant.TBL_RECEIPT_SITE, menus))
            {
                LoadFrmScanReceiptNew();
            }
            if (ExistMenu(MenuConstant.SITE_WAITING_FOR_BRUSH_THE_TICKET, menus))
            {
                LoadFrmScanSiteReceip();
            }
            if (ExistMenu(MenuConstant.SITE_STOCKOUT, menus))
            {
                LoadFrmScanSendNew();
            }
            if (ExistSingleMenu(MenuConstant.WAITING_FOR_BRUSH_THE_TICKET_SITE, menus))
            {
                DynamicLoadSiteFrm(MenuEnum.WaitingForBrushTheTicketSite, MenuGroupTypeEnum.Site);
            }
            if (ExistSingleMenu(MenuConstant.SITE_SCAN, menus))
            {
                DynamicLoadSiteFrm(MenuEnum.SiteScan, MenuGroupTypeEnum.Site);
            }
            if (ExistMenu(MenuConstant.SITE_SEND, menus))
            {
                LoadFrmScanSiteSend();
            }
            if (ExistMenu(MenuConstant.SITE_COME, menus))
            {
                LoadFrmScanComeNew();
            }
            if (ExistMenu(MenuConstant.CRAZY_SITE_COME, menus))
            {
                LoadFrmCrazyScanComeNew();
            }
            if (ExistMenu(MenuConstant.SITE_DELIVERY, menus))
            {
                LoadFrmScanDeliveryNew();
            }
            if (ExistSingleMenu(MenuConstant.PIGEONHOLE, menus))
            {
                DynamicLoadSiteFrm(MenuEnum.SitePigeonhole, MenuGroupTypeEnum.Site);
            }
            if (ExistSingleMenu(MenuConstant.TABLET_SITE_STORE, menus))
            {
                DynamicLoadSiteFrm(MenuEnum.TabletSiteStore, MenuGroupTypeEnum.Site);
            }
            if (ExistSingleMenu(MenuConstant.TABLET_SITE_UNLOADING, menus))
            {
                DynamicLoadSiteFrm(MenuEnum.TabletSiteUnloading, MenuGroupTypeEnum.Site);
            }
            if (ExistMenu(MenuConstant.CENTER_SEND, menus))
            {
                LoadFrmScanCenterSend();
            }
            if (ExistMenu(MenuConstant.CENTER_SEND_SITE, menus))
            {
                LoadFrmScanCenterSendSite();
            }
            if (ExistMenu(MenuConstant.CENTER_UNLOAD_SEND, menus))
            {
                LoadFrmCrazyScanCenterNoCarSignCome();
            }
            if (ExistMenu(MenuConstant.CENTER_COME, menus))
            {
                LoadFrmScanCenterCome();
            }
            if (ExistMenu(MenuConstant.CRAZY_CENTER_COME, menus))
            {
                LoadFrmCrazyScanCenterCome();
            }
            if (ExistSingleMenu(MenuConstant.CENTER_BACKFLOW, menus))
            {
                LoadFrmScanCenterReturnBill();
            }
            if (ExistSingleMenu(MenuConstant.CENTER_SEND_BILL_RELEASE, menus))
            {
                LoadFrmScanPlatformTransfer();
            }
            if (ExistMenu(MenuConstant.RECEIPT_SEND, menus))
            {
                LoadFrmReceiptSend();
            }
            if (ExistMenu(MenuConstant.COME_SEND, menus))
            {
                LoadFrmComeSend();
            }
            if (ExistMenu(MenuConstant.COME_DISPATCH, menus))
            {
                LoadFrmComeDispatch();
            }
            if (ExistMenu(MenuConstant.SCAN_BACK, menus))
            {
                LoadFrmScanBack();
            }
            if (ExistSingleMenu(MenuConstant.AUTOMATIC_EXTREACTION, menus))
            {
                LoadFrmAutoScanNew();
            }
            if (ExistMenu(MenuConstant.SCAN_SITE_FREEZE_RECIP, menus))
            {
                LoadFrmScanSiteFreezeRecip();
            }
            if (ExistMenu(MenuConstant.SCAN_SITE_FREEZE_COME_SEND, menus))
            {
                LoadFrmScanSiteFreezeComeSend();
            }
            if (ExistMenu(MenuConstant.SCAN_SORTING, menus))
            {
                LoadFrmScanSortingNew();
            }
        }

        /// <summary>
        /// Pattern shared by the module loaders below. Each looks up the MenuAttribute on its enum
        /// value, creates the button and registers it in one column. On click it checks arrears,
        /// passes the device gate and requires sign-in before MainUI opens the tab. The loaders
        /// differ only in menu value, column, icon and which of these checks they include.
        /// </summary>
        private void LoadFrmScanReceiptNew()
        {
            var siteArrearageMsg = "此账户存在欠款，不允许加载此模块";
            var menu = MenuEnum.SiteReceipt;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnReceipt = GetMenuInstance(MenuGroupTypeEnum.Site, menuAttr, Resources.more);
            // The button goes into menuButtonList before any click, so OpenMenuByAttribute can
            // find it by name even if the user never clicked it.
            menuButtonList.Add(btnReceipt);
            mainFormNew.NaviBarPro.SiteControlsAdd(btnReceipt);
            btnReceipt.FormName = menuAttr.FrmName;
            // The handler captures this loader's menu and menuAttr, so each button opens its own
            // module no matter how many loaders run.
            btnReceipt.Cus_ItemClick += (button) =>
            {
                // CheckArrears returns false on timeout or error, so a slow or failing device
                // service never shows the arrears message.
                if (CheckArrears(mainFormNew.DeviceService, menuAttr.FrmFeature))
                {
                    MBOX.ShowIcon(siteArrearageMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The callback runs only once the device gate passes. If verification leaves the
                // device unusable, it runs later from the prompt's refresh, or not at all.
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    // Sign-in check: when GlobalCfg.Regex does not satisfy CheckRegex, the user is
                    // told to complete sign-in first and no tab opens.
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Site-column stock-out module with the same three checks as the receipt loader.
        /// </summary>
        private void LoadFrmScanSendNew()
        {
            var siteArrearageMsg = "此账户存在欠款，不允许加载此模块";
            var menu = MenuEnum.SiteStockOut;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnReceiptSend = GetMenuInstance(MenuGroupTypeEnum.Site, menuAttr, Resources.more);
            menuButtonList.Add(btnReceiptSend);
            mainFormNew.NaviBarPro.SiteControlsAdd(btnReceiptSend);
            btnReceiptSend.FormName = menuAttr.FrmName;
            btnReceiptSend.Cus_ItemClick += (button) =>
            {
                if (CheckArrears(mainFormNew.DeviceService, menuAttr.FrmFeature))
                {
                    MBOX.ShowIcon(siteArrearageMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Site-column arrival module without the arrears check. It is still gated on the device
        /// and on sign-in.
        /// </summary>
        private void LoadFrmScanComeNew()
        {
            var menu = MenuEnum.SiteCome;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnCome = GetMenuInstance(MenuGroupTypeEnum.Site, menuAttr, Resources.more);
            menuButtonList.Add(btnCome);
            mainFormNew.NaviBarPro.SiteControlsAdd(btnCome);
            btnCome.FormName = menuAttr.FrmName;
            btnCome.Cus_ItemClick += (button) =>
            {
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Site-column module for the CrazySiteCome value, with the same checks as
        /// LoadFrmScanComeNew.
        /// </summary>
        private void LoadFrmCrazyScanComeNew()
        {
            var menu = MenuEnum.CrazySiteCome;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnCrazyComeSend = GetMenuInstance(MenuGroupTypeEnum.Site, menuAttr, Resources.more);
            menuButtonList.Add(btnCrazyComeSend);
            mainFormNew.NaviBarPro.SiteControlsAdd(btnCrazyComeSend);
            btnCrazyComeSend.FormName = menuAttr.FrmName;
            btnCrazyComeSend.Cus_ItemClick += (button) =>
            {
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Site-column delivery module, gated on the device and on sign-in, with no arrears check.
        /// </summary>
        private void LoadFrmScanDeliveryNew()
        {
            var menu = MenuEnum.SiteDelivery;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnDelivery = GetMenuInstance(MenuGroupTypeEnum.Site, menuAttr, Resources.more);
            menuButtonList.Add(btnDelivery);
            mainFormNew.NaviBarPro.SiteControlsAdd(btnDelivery);
            btnDelivery.FormName = menuAttr.FrmName;
            btnDelivery.Cus_ItemClick += (button) =>
            {
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Tools-column module with no arrears check and no device gate. Only sign-in is required,
        /// so this tab can open while PreviewCheckBind would still block other modules.
        /// </summary>
        private void LoadFrmScanBack()
        {
            var menu = MenuEnum.ScanBack;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnScanBack = GetMenuInstance(MenuGroupTypeEnum.Tools, menuAttr, Resources._return);
            menuButtonList.Add(btnScanBack);
            mainFormNew.NaviBarPro.ControlsAdd(btnScanBack);
            btnScanBack.FormName = menuAttr.FrmName;
            btnScanBack.Cus_ItemClick += (button) =>
            {
                if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                {
                    MBOX.Show("请先完成签到操作", "", false);
                    return;
                }
                MainUI.LoadModuleTab(this, menu,
                menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
            };
        }

        /// <summary>
        /// Tools-column module for MessageReceipt with the arrears check, the device gate and the
        /// sign-in check, shown with the receive icon.
        /// </summary>
        private void LoadFrmReceiptSend()
        {
            var siteArrearageMsg = "此账户存在欠款，不允许加载此模块";
            var menu = MenuEnum.MessageReceipt;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnReceiptSend = GetMenuInstance(MenuGroupTypeEnum.Tools, menuAttr, Resources.receive);
            menuButtonList.Add(btnReceiptSend);
            mainFormNew.NaviBarPro.ControlsAdd(btnReceiptSend);
            btnReceiptSend.FormName = menuAttr.FrmName;
            btnReceiptSend.Cus_ItemClick += (button) =>
            {
                if (CheckArrears(mainFormNew.DeviceService, menuAttr.FrmFeature))
                {
                    MBOX.ShowIcon(siteArrearageMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Tools-column module for MessageCome with all three checks, shown with the come icon.
        /// </summary>
        private void LoadFrmComeSend()
        {
            var siteArrearageMsg = "此账户存在欠款，不允许加载此模块";
            var menu = MenuEnum.MessageCome;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnComeSend = GetMenuInstance(MenuGroupTypeEnum.Tools, menuAttr, Resources.come);
            menuButtonList.Add(btnComeSend);
            mainFormNew.NaviBarPro.ControlsAdd(btnComeSend);
            btnComeSend.FormName = menuAttr.FrmName;
            btnComeSend.Cus_ItemClick += (button) =>
            {
                if (CheckArrears(mainFormNew.DeviceService, menuAttr.FrmFeature))
                {
                    MBOX.ShowIcon(siteArrearageMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Passes the device gate but has no sign-in check, so this dispatch tab can open before
        /// sign-in is done.
        /// </summary>
        private void LoadFrmComeDispatch()
        {
            var menu = MenuEnum.MessageCopingDispatch;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnComeDispatch = GetMenuInstance(MenuGroupTypeEnum.Tools, menuAttr, Resources.dispatch);
            menuButtonList.Add(btnComeDispatch);
            mainFormNew.NaviBarPro.ControlsAdd(btnComeDispatch);
            btnComeDispatch.FormName = menuAttr.FrmName;
            btnComeDispatch.Cus_ItemClick += (button) =>
            {
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    MainUI.LoadModuleTab(this, menu, menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory, mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Tools-column module for AutoSortingNew, gated on the device and on sign-in, with no
        /// arrears check.
        /// </summary>
        private void LoadFrmAutoScanNew()
        {
            var menu = MenuEnum.AutoSortingNew;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnAutoScan = GetMenuInstance(MenuGroupTypeEnum.Tools, menuAttr, Resources.sorting);
            menuButtonList.Add(btnAutoScan);
            mainFormNew.NaviBarPro.ControlsAdd(btnAutoScan);
            btnAutoScan.FormName = menuAttr.FrmName;
            btnAutoScan.Cus_ItemClick += (button) =>
            {
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Tools-column sorting module that puts a license dialog in front of the usual device and
        /// sign-in checks. Sites listed in a dictionary entry skip the dialog.
        /// </summary>
        private void LoadFrmScanSortingNew()
        {
            var menu = MenuEnum.ScanSortingNew;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单 {menu} 时未找到属性信息");
            }
            var btnScanSorting = GetMenuInstance(MenuGroupTypeEnum.Tools, menuAttr, Resources.sorting);
            menuButtonList.Add(btnScanSorting);
            mainFormNew.NaviBarPro.ControlsAdd(btnScanSorting);
            btnScanSorting.FormName = menuAttr.FrmName;
            btnScanSorting.Cus_ItemClick += (button) =>
            {
                // The SengcatIsSetting entry controls the license prompt. Null means every site is
                // prompted, "0" (any case) means no site is, and any other value is a comma list
                // of exempt site codes. Example: "S01,S02" with SiteCode S02 gives flag false and
                // no dialog, while S03 must confirm. Codes are matched exactly after Split, so
                // "S01, S02" does not exempt S02.
                var settingCenters = DictionaryInfoService.Get(DictionaryInfoService.SengcatIsSetting);
                var flag = true;
                if (settingCenters.IsNotNull())
                {
                    flag = !StringHelper.EqualIgnoreCase(settingCenters, "0") &&
                        !settingCenters.Split(",").Contains(GlobalCfg.UserSession.SiteCode);
                }
                // Closing the license dialog with anything other than OK abandons the click before
                // any device check. A new FrmMenuLicense is created for every click.
                if (flag && new FrmMenuLicense(this).ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Tools-column frozen-goods receive module with all three checks and its own icon.
        /// </summary>
        private void LoadFrmScanSiteFreezeRecip()
        {
            var siteArrearageMsg = "此账户存在欠款，不允许加载此模块";
            var menu = MenuEnum.SiteFrzConvertRecivePiecesNew;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnSiteFreezeRecip = GetMenuInstance(MenuGroupTypeEnum.Tools, menuAttr, Resources.SnowyRec);
            menuButtonList.Add(btnSiteFreezeRecip);
            mainFormNew.NaviBarPro.ControlsAdd(btnSiteFreezeRecip);
            btnSiteFreezeRecip.FormName = menuAttr.FrmName;
            btnSiteFreezeRecip.Cus_ItemClick += (button) =>
            {
                if (CheckArrears(mainFormNew.DeviceService, menuAttr.FrmFeature))
                {
                    MBOX.ShowIcon(siteArrearageMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Tools-column frozen-goods arrival and stock-out module with all three checks and its own
        /// icon.
        /// </summary>
        private void LoadFrmScanSiteFreezeComeSend()
        {
            var siteArrearageMsg = "此账户存在欠款，不允许加载此模块";
            var menu = MenuEnum.SiteFrzConvertComeStockOutNew;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnSiteFreezeComeSend = GetMenuInstance(MenuGroupTypeEnum.Tools, menuAttr, Resources.truck_snowflake);
            menuButtonList.Add(btnSiteFreezeComeSend);
            mainFormNew.NaviBarPro.ControlsAdd(btnSiteFreezeComeSend);
            btnSiteFreezeComeSend.FormName = menuAttr.FrmName;
            btnSiteFreezeComeSend.Cus_ItemClick += (button) =>
            {
                if (CheckArrears(mainFormNew.DeviceService, menuAttr.FrmFeature))
                {
                    MBOX.ShowIcon(siteArrearageMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// First Center-column loader. It has the same arrears, device and sign-in checks as the
        /// Site receipt loader and is placed with CenterControlsAdd.
        /// </summary>
        private void LoadFrmScanCenterSend()
        {
            var siteArrearageMsg = "此账户存在欠款，不允许加载此模块";
            var menu = MenuEnum.SceneSend;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnSend = GetMenuInstance(MenuGroupTypeEnum.Center, menuAttr, Resources.more);
            menuButtonList.Add(btnSend);
            mainFormNew.NaviBarPro.CenterControlsAdd(btnSend);
            btnSend.FormName = menuAttr.FrmName;
            btnSend.Cus_ItemClick += (button) =>
            {
                if (CheckArrears(mainFormNew.DeviceService, menuAttr.FrmFeature))
                {
                    MBOX.ShowIcon(siteArrearageMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Center-column module for SceneSendSite with all three checks.
        /// </summary>
        private void LoadFrmScanCenterSendSite()
        {
            var siteArrearageMsg = "此账户存在欠款，不允许加载此模块";
            var menu = MenuEnum.SceneSendSite;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnSendSite = GetMenuInstance(MenuGroupTypeEnum.Center, menuAttr, Resources.more);

            menuButtonList.Add(btnSendSite);
            mainFormNew.NaviBarPro.CenterControlsAdd(btnSendSite);
            btnSendSite.FormName = menuAttr.FrmName;
            btnSendSite.Cus_ItemClick += (button) =>
            {
                if (CheckArrears(mainFormNew.DeviceService, menuAttr.FrmFeature))
                {
                    MBOX.ShowIcon(siteArrearageMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Center-column module gated on the device only, with no arrears or sign-in check.
        /// </summary>
        private void LoadFrmCrazyScanCenterNoCarSignCome()
        {
            var menu = MenuEnum.CrazyCenterNoCarSignCome;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnCrazyNoCarSignCome = GetMenuInstance(MenuGroupTypeEnum.Center, menuAttr, Resources.more);
            menuButtonList.Add(btnCrazyNoCarSignCome);
            mainFormNew.NaviBarPro.CenterControlsAdd(btnCrazyNoCarSignCome);
            btnCrazyNoCarSignCome.FormName = menuAttr.FrmName;
            btnCrazyNoCarSignCome.Cus_ItemClick += (button) =>
            {
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Center-column arrival module, gated on the device and on sign-in, with no arrears check.
        /// </summary>
        private void LoadFrmScanCenterCome()
        {
            var menu = MenuEnum.SceneCome;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnCenterCome = GetMenuInstance(MenuGroupTypeEnum.Center, menuAttr, Resources.more);
            menuButtonList.Add(btnCenterCome);
            mainFormNew.NaviBarPro.CenterControlsAdd(btnCenterCome);
            btnCenterCome.FormName = menuAttr.FrmName;
            btnCenterCome.Cus_ItemClick += (button) =>
            {
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Center-column module for CrazyCenterCome with the device gate only, like
        /// LoadFrmCrazyScanCenterNoCarSignCome.
        /// </summary>
        private void LoadFrmCrazyScanCenterCome()
        {
            var menu = MenuEnum.CrazyCenterCome;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnCrazyCenterCome = GetMenuInstance(MenuGroupTypeEnum.Center, menuAttr, Resources.more);
            menuButtonList.Add(btnCrazyCenterCome);
            mainFormNew.NaviBarPro.CenterControlsAdd(btnCrazyCenterCome);
            btnCrazyCenterCome.FormName = menuAttr.FrmName;
            btnCrazyCenterCome.Cus_ItemClick += (button) =>
            {
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Center-column backflow module with all three checks, shown with the backflow icon.
        /// </summary>
        private void LoadFrmScanCenterReturnBill()
        {
            var siteArrearageMsg = "此账户存在欠款，不允许加载此模块";
            var menu = MenuEnum.SceneBackFlow;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnScanReturn = GetMenuInstance(MenuGroupTypeEnum.Center, menuAttr, Resources.backflow);
            menuButtonList.Add(btnScanReturn);
            mainFormNew.NaviBarPro.CenterControlsAdd(btnScanReturn);
            btnScanReturn.FormName = menuAttr.FrmName;
            btnScanReturn.Cus_ItemClick += (button) =>
            {
                if (CheckArrears(mainFormNew.DeviceService, menuAttr.FrmFeature))
                {
                    MBOX.ShowIcon(siteArrearageMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Center-column module for PlatformTransfer, gated on the device and on sign-in, with no
        /// arrears check.
        /// </summary>
        private void LoadFrmScanPlatformTransfer()
        {
            var menu = MenuEnum.PlatformTransfer;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var plfSend = GetMenuInstance(MenuGroupTypeEnum.Center, menuAttr, Resources.more);
            menuButtonList.Add(plfSend);
            mainFormNew.NaviBarPro.CenterControlsAdd(plfSend);
            plfSend.FormName = menuAttr.FrmName;
            plfSend.Cus_ItemClick += (button) =>
            {
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Site-column ticket extraction module with all three checks.
        /// </summary>
        private void LoadFrmScanSiteReceip()
        {
            var siteArrearageMsg = "此账户存在欠款，不允许加载此模块";
            var menu = MenuEnum.SiteTicketExtractNew;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnTicketExtract = GetMenuInstance(MenuGroupTypeEnum.Site, menuAttr, Resources.more);
            menuButtonList.Add(btnTicketExtract);
            mainFormNew.NaviBarPro.SiteControlsAdd(btnTicketExtract);
            btnTicketExtract.FormName = menuAttr.FrmName;
            btnTicketExtract.Cus_ItemClick += (button) =>
            {
                if (CheckArrears(mainFormNew.DeviceService, menuAttr.FrmFeature))
                {
                    MBOX.ShowIcon(siteArrearageMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Site-column send module for SiteSSend with all three checks.
        /// </summary>
        private void LoadFrmScanSiteSend()
        {
            var siteArrearageMsg = "此账户存在欠款，不允许加载此模块";
            var menu = MenuEnum.SiteSSend;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            var btnReceiptSend = GetMenuInstance(MenuGroupTypeEnum.Site, menuAttr, Resources.more);
            menuButtonList.Add(btnReceiptSend);
            mainFormNew.NaviBarPro.SiteControlsAdd(btnReceiptSend);
            btnReceiptSend.FormName = menuAttr.FrmName;
            btnReceiptSend.Cus_ItemClick += (button) =>
            {
                if (CheckArrears(mainFormNew.DeviceService, menuAttr.FrmFeature))
                {
                    MBOX.ShowIcon(siteArrearageMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// 网点一体机菜单加载
        /// </summary>
        private void DynamicLoadSiteFrm(MenuEnum menu, MenuGroupTypeEnum menuGroup)
        {
            // The caller supplies the menu value, so one method serves every module that
            // LoadDymanicMenu loads through DynamicLoadSiteFrm. Every click gets the arrears,
            // device and sign-in checks.
            var siteArrearageMsg = "此账户存在欠款，不允许加载此模块";
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单[]{menu}时未找到属性信息");
            }
            UcButtonItemPro moduleButton = null;
            if (menuGroup == MenuGroupTypeEnum.Site)
            {
                moduleButton = GetMenuInstance(MenuGroupTypeEnum.Site, menuAttr, Resources.more);
            }
            // Only the Site group gets a button. For any other group, moduleButton stays null and
            // the method returns without registering anything or advancing a column position.
            if (moduleButton.IsNull())
                return;
            menuButtonList.Add(moduleButton);
            mainFormNew.NaviBarPro.SiteControlsAdd(moduleButton);
            moduleButton.FormName = menuAttr.FrmName;
            moduleButton.Cus_ItemClick += (button) =>
            {
                if (CheckArrears(mainFormNew.DeviceService, menuAttr.FrmFeature))
                {
                    MBOX.ShowIcon(siteArrearageMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                PreviewCheckBind(mainFormNew.DeviceService, menuAttr.FrmFeature, () =>
                {
                    if (!BaseDataSyncService.CheckRegex(GlobalCfg.Regex))
                    {
                        MBOX.Show("请先完成签到操作", "", false);
                        return;
                    }
                    MainUI.LoadModuleTab(this, menu,
                    menuAttr, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
                });
            };
        }

        /// <summary>
        /// Adds the fixed Tools entries, which are not permission-checked. Three of them are
        /// browser shortcuts whose addresses come from dictionary entries; the others are the site
        /// settings tab and the voice settings module. A missing MenuAttribute throws and leaves
        /// the later entries uncreated.
        /// </summary>
        private void LoadSettingMenu()
        {
            var menu = MenuEnum.CustomerSearch;
            var menuAttr = Extensions.GetAttr<MenuAttribute>(menu);
            if (menuAttr == null)
            {
                throw new Exception($"加载菜单 {menu} 时未找到属性信息");
            }
            var btnSearch = GetMenuInstance(MenuGroupTypeEnum.Tools, menuAttr, Resources.search);
            menuButtonList.Add(btnSearch);
            mainFormNew.NaviBarPro.ControlsAdd(btnSearch);
            btnSearch.Cus_ItemClick += (button) =>
            {
                // A shortcut does nothing when its dictionary entry is empty. Failures from the
                // lookup or the browser launch are logged and shown in a message box instead of
                // escaping from the click event.
                try
                {
                    var url = DictionaryInfoService.Get(DictionaryInfoService.TBL_SEARCH_URL);
                    if (url.IsNullOrEmpty())
                    {
                        return;
                    }
                    OpenUrl(url);
                }
                catch (Exception e)
                {
                    XTrace.WriteException(e);
                    MBOX.ShowIcon("网点工具-客服电话 发生异常" + e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };

            var menu1 = MenuEnum.SoftwareDownload;
            var menuAttr1 = Extensions.GetAttr<MenuAttribute>(menu1);
            if (menuAttr1 == null)
            {
                throw new Exception($"加载菜单 {menu1} 时未找到属性信息");
            }
            var btnImport = GetMenuInstance(MenuGroupTypeEnum.Tools, menuAttr1, Resources.import);
            menuButtonList.Add(btnImport);
            mainFormNew.NaviBarPro.ControlsAdd(btnImport);
            btnImport.Cus_ItemClick += (button) =>
            {
                try
                {
                    var url = DictionaryInfoService.Get(DictionaryInfoService.TBL_DOWNLOAD_URL);
                    if (url.IsNullOrEmpty())
                    {
                        return;
                    }
                    OpenUrl(url);
                }
                catch (Exception e)
                {
                    XTrace.WriteException(e);
                    MBOX.ShowIcon("网点工具-软件下载 发生异常" + e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };

            var menu2 = MenuEnum.ArrivalParcelVerificationTool;
            var menuAttr2 = Extensions.GetAttr<MenuAttribute>(menu2);
            if (menuAttr2 == null)
            {
                throw new Exception($"加载菜单 {menu2} 时未找到属性信息");
            }
            var btnVerify = GetMenuInstance(MenuGroupTypeEnum.Tools, menuAttr2, Resources.valid);
            menuButtonList.Add(btnVerify);
            mainFormNew.NaviBarPro.ControlsAdd(btnVerify);
            btnVerify.Cus_ItemClick += (button) =>
            {
                try
                {
                    var setting = NewLife.Xml.XmlConfig<Setting>.Current;
                    var url = DictionaryInfoService.Get(DictionaryInfoService.TBL_EXTRACT_URL);
                    if (url.IsNullOrEmpty())
                    {
                        return;
                    }
                    // The configured address is a format string: {0} receives the address itself
                    // and {1} the DeviceKey from Setting, so an address without placeholders opens
                    // unchanged. A literal brace that is not a valid placeholder makes Format
                    // throw, which lands in the catch below.
                    OpenUrl(string.Format(url, url, setting.DeviceKey));
                }
                catch (Exception e)
                {
                    XTrace.WriteException(e);
                    MBOX.ShowIcon("网点工具-外场验货 发生异常" + e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };

            var menu3 = MenuEnum.SiteSettings;

            var menuAttr3 = Extensions.GetAttr<MenuAttribute>(menu3);
            if (menuAttr3 == null)
            {
                throw new Exception($"加载菜单[]{menu3}时未找到属性信息");
            }
            var btnSetting = GetMenuInstance(MenuGroupTypeEnum.Tools, menuAttr3, Resources.setting);
            menuButtonList.Add(btnSetting);
            mainFormNew.NaviBarPro.ControlsAdd(btnSetting);
            btnSetting.FormName = menuAttr3.FrmName;
            // The settings tab opens without the arrears, device or sign-in checks, so it stays
            // reachable while the device gate is blocking.
            btnSetting.Cus_ItemClick += (button) =>
            {
                mainUI.LoadModuleTab(this, menu3,
                    menuAttr3, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.CommonCheckService);
            };

            var menu4 = MenuEnum.SiteSetting;
            var menuAttr4 = Extensions.GetAttr<MenuAttribute>(menu4);
            if (menuAttr4 == null)
            {
                throw new Exception($"加载菜单[]{menu4}时未找到属性信息");
            }
            var btnVoiceSetting = GetMenuInstance(MenuGroupTypeEnum.Tools, menuAttr4, Resources.setting01);
            menuButtonList.Add(btnVoiceSetting);
            mainFormNew.NaviBarPro.ControlsAdd(btnVoiceSetting);
            btnVoiceSetting.FormName = menuAttr4.FrmName;
            // Voice settings go through ShowVoiceModule instead of LoadModuleTab, and they also
            // receive the DeviceService and this service.
            btnVoiceSetting.Cus_ItemClick += (button) =>
            {
                mainUI.ShowVoiceModule(true, menuAttr4, button, menuButtonList, mainFormNew.User, mainFormNew.Factory,
                    mainFormNew.Basic, mainFormNew.Scan, mainFormNew.DeviceService, this);
            };
        }

        /// <summary>
        /// 打开历史菜单
        /// </summary>
        public void OpendHistoryMenu()
        {
            // With no saved MenuAttribute, the navigation shows the default columns, marshalled to
            // the UI thread: Center when CenterId is 1, otherwise Site, and Tools in both cases.
            var menuSetting = MenuSetting.Current;
            if (menuSetting.MenuAttribute.IsNull())
            {
                mainFormNew.NaviBarPro.Invoke(new Action(() =>
                {
                    if (GlobalCfg.UserSession.CenterId == 1)
                        mainFormNew.NaviBarPro.ShowCenter();
                    else
                        mainFormNew.NaviBarPro.ShowSite();
                    mainFormNew.NaviBarPro.ShowTools();
                }));
                return;
            }
            // A saved attribute reopens that module through the same click path as its button.
            OpenMenuByAttribute(menuSetting.MenuAttribute);
        }

        /// <summary>
        /// 打开菜单
        /// </summary>
        /// <param name="menuAttribute"></param>
        public void OpenMenuByAttribute(MenuAttribute menuAttribute)
        {
            // Every button is visited, and the work is marshalled to its UI thread with Invoke.
            // The match compares the button's Name, which GetMenuInstance sets from FrmName,
            // ignoring case. A match calls CustItemClick and then collapses the navigation to that
            // button's column. With no match, nothing happens.
            menuButtonList.ForEach(item =>
            {
                item.Invoke(new Action(() =>
                {
                    if (NewLife.StringHelper.EqualIgnoreCase(item.Name, menuAttribute.FrmName))
                    {
                        item.CustItemClick();
                        switch (item.MenuGroup)
                        {
                            case MenuGroupTypeEnum.Center:
                                {
                                    mainFormNew.NaviBarPro.OnlyShowCenter();
                                    break;
                                }
                            case MenuGroupTypeEnum.Site:
                                {
                                    mainFormNew.NaviBarPro.OnlyShowSite();
                                    break;
                                }
                            case MenuGroupTypeEnum.Tools:
                                {
                                    mainFormNew.NaviBarPro.OnlyShowTools();
                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }

                    }
                }));
            });
        }

        /// <summary>
        /// Asks the device service whether the feature is in arrears, waiting at most 5 seconds.
        /// Timeout, fault, cancellation, a null reply or an exception all count as not in arrears.
        /// Only a completed reply with IsArrearage true returns true.
        /// </summary>
        public bool CheckArrears(IDeviceService deviceService, string feature)
        {
            try
            {
                // Task.Run moves the async call onto the thread pool, so the blocking Wait below
                // cannot deadlock on the click handler's UI synchronization context.
                var task = Task.Run(async () =>
                {
                    return await deviceService.AcquireAsync(feature);
                });
                // Blocks the caller, the UI thread when called from a click handler, for up to
                // 5000 ms.
                if (!task.Wait(5000))
                    return false;
                if (task.IsCompleted && !task.IsFaulted && !task.IsCanceled)
                {
                    var result = task.Result;
                    if (null == result)
                        return false;
                    XTrace.WriteLine($"菜单[{feature}]购买服务是否出现欠款 = {result.IsArrearage}");
                    return result.IsArrearage;
                }
                return false;
            }
            catch (Exception e)
            {
                XTrace.WriteException(e);
                return false;
            }
        }

        /// <summary>
        /// Gate run before a module opens. It calls back at once when an earlier pass set
        /// PreviewCheckPassed or when DeviceExtendSession.Info is set. Otherwise it verifies the
        /// active device info, or an empty InfoModel when there is none. A usable result passes the
        /// gate. An unusable one starts all plugins and shows a non-modal prompt whose refresh
        /// verifies again. A null result does nothing, so the click has no effect.
        /// </summary>
        public void PreviewCheckBind(IDeviceService deviceService, string feature, Action callBack)
        {
            if (PreviewCheckPassed || DeviceExtendSession.Info.IsNotNull())
            {
                XTrace.WriteLine("设备验证通过，无需弹窗等待" + feature);
                callBack.Invoke();
                return;
            }
            var checkResult = onDeviceConnect(DeviceExtendSession.ActiveInfo.IsNotNull() ? DeviceExtendSession.ActiveInfo : new Devices.Models.InfoModel());
            if (checkResult.IsNotNull())
            {
                if (!checkResult.usable)
                {
                    mainFormNew.DeviceManager.StartAllPlugin();
                    // The prompt is reused while it exists, and its text is replaced on every
                    // blocked click. The text points the user to the device management page, where
                    // plugins can be started before pressing refresh.
                    if (tempfrmSnMesBox.IsNull())
                    {
                        tempfrmSnMesBox = new FrmSnMesBox(checkResult.message + "请前往[应用中心]-[通用管理]-[通用设备管理]中启动插件，点击刷新可重新验证此设备", "", false);
                    }
                    tempfrmSnMesBox.Mesg = checkResult.message + "请前往[应用中心]-[通用管理]-[通用设备管理]中启动插件，点击刷新可重新验证此设备";
                    tempfrmSnMesBox.SetMsg();
                    // When FormShowed is set, the prompt is made visible again before Show is
                    // called.
                    if (tempfrmSnMesBox.FormShowed)
                    {
                        tempfrmSnMesBox.Visible = true;
                    }
                    // The refresh handler runs on the main form's thread and verifies only
                    // ActiveInfo again; with no active info or no prompt, it does nothing. Unlike
                    // the first check, downGreade also passes here, so a Verify that throws, which
                    // onDeviceConnect turns into a downGreade result, lets the module open.
                    tempfrmSnMesBox.RefreshAction += () =>
                    {
                        try
                        {
                            mainFormNew.Invoke(new Action(() =>
                            {
                                if (tempfrmSnMesBox.IsNull() || DeviceExtendSession.ActiveInfo.IsNull()) return;
                                checkResult = onDeviceConnect(DeviceExtendSession.ActiveInfo);
                                if (checkResult.IsNotNull())
                                {
                                    if (checkResult.usable || checkResult.downGreade)
                                    {
                                        // Setting the flag makes every later click skip the gate.
                                        // The prompt is then hidden and released before the module
                                        // opens.
                                        PreviewCheckPassed = true;
                                        tempfrmSnMesBox.Visible = false;
                                        tempfrmSnMesBox = null;
                                        callBack.Invoke();
                                    }
                                }
                            }));
                        }
                        catch (Exception e)
                        {
                            XTrace.WriteException(e);
                        }
                    };
                    tempfrmSnMesBox.Show();
                    return;
                }
                // The result was usable on the first check, so the gate stays passed for the rest
                // of the process and the module opens.
                PreviewCheckPassed = true;
                callBack.Invoke();
            }
        }

        /// <summary>
        /// 用默认浏览器打开地址。Mono 6 under Linux no longer hands Process.Start(url) to the desktop's opener ("Cannot find
        /// the specified file"): there the address goes to xdg-open.
        /// </summary>
        private static void OpenUrl(string url)
        {
            // The quotes keep an address that contains spaces or & together as a single argument
            // to xdg-open.
            if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + url + "\"");
            else Process.Start(url);
        }

        /// <summary>
        /// 公用方法
        /// </summary>
        private UcButtonItemPro GetMenuInstance(MenuGroupTypeEnum menuGroup, MenuAttribute menu, Bitmap icon)
        {
            // Unpacks the attribute: FrmName becomes the button Name that OpenMenuByAttribute
            // looks up, and FrmTitle becomes its caption and Tag.
            return GetMenuInstance(menuGroup, menu.FrmName, menu.FrmTitle, icon);
        }

        /// <summary>
        /// 公用方法
        /// </summary>
        private UcButtonItemPro GetMenuInstance(MenuGroupTypeEnum menuGroup, string name, string title, Bitmap icon)
        {
            // Builds a navigation button at the next free slot of its column and adds it to the
            // main form. Callers then place it in a navigation bar column and attach the click
            // handler. FormName is cleared here and set again only by callers that open a module
            // tab.
            var size = GetPosition(menuGroup);
            var itemPro = new UcButtonItemPro();
            itemPro.BackColor = Color.FromArgb(0, 122, 255);
            itemPro.Caption = title;
            itemPro.Cursor = Cursors.Hand;
            itemPro.Font = new Font("方正兰亭黑简体", 9F);
            itemPro.Margin = new Padding(30, 0, 0, 2);
            itemPro.FormName = null;
            itemPro.HoverColor = Color.FromArgb(26, 88, 219);
            itemPro.Icon = icon;
            itemPro.IsNormal = true;
            itemPro.LeaveColor = Color.FromArgb(0, 122, 255);
            // X is always 40, and Y comes from the column counter that GetPosition just advanced.
            itemPro.Location = new Point(size.Width, size.Height);
            itemPro.Margin = new Padding(6);
            itemPro.Name = name;
            itemPro.Size = new Size(200, 32);
            itemPro.Tag = title;
            itemPro.MenuGroup = menuGroup;

            AutoReSizeFormLocation.SetControlLocationSize(itemPro);
            mainFormNew.Controls.Add(itemPro);
            // ResumeLayout(false) resumes layout without forcing an immediate layout pass for each
            // added button.
            mainFormNew.ResumeLayout(false);
            return itemPro;
        }

        /// <summary>
        /// 获取菜单位置
        /// </summary>
        private Size GetPosition(MenuGroupTypeEnum group)
        {
            // Returns (40, current offset) and advances that column's offset by 35. Example: the
            // first three Tools buttons get Y values 0, 35 and 70, while the first Site button
            // separately gets 0. An unknown group returns (40, 0) and advances nothing.
            int position = 0;
            int increasePosition = 35;
            int extendX = 40;

            switch (group)
            {
                case MenuGroupTypeEnum.Site:
                    position = sitePosition;
                    sitePosition += increasePosition;
                    break;
                case MenuGroupTypeEnum.Center:
                    position = centerPosition;
                    centerPosition += increasePosition;
                    break;
                case MenuGroupTypeEnum.Tools:
                    position = toolsPosition;
                    toolsPosition += increasePosition;
                    break;
            }
            return new Size(extendX, position);
        }

        /// <summary>
        /// 存在子菜单标识
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool ExistSubMenu(string value)
        {
            if (value.IsNull())
            {
                XTrace.WriteLine("入参为Null");
                return false;
            }
            //菜单开关，控制菜单授权，0-接口验证菜单权限，1-前端放开权限验证
            if (XmlConfig<Setting>.Current.SystemMenuSwitch == 1)
            {
                return true;
            }
            // Unlike the loaders, this fetches the menu map on every call, so each check makes a
            // service request, or reads the file when the request throws. A null map denies
            // access, the opposite of ExistMenu and ExistSingleMenu.
            var dic = GetVenusMenus();
            if (dic.IsNull())
            {
                return false;
            }
            // Map values are upper-cased by GetVenusMenus and value is not, so only a code passed
            // in upper case can match here.
            if (dic.ContainsValue(value))
                return true;
            return false;
        }

        /// <summary>
        /// 存在菜单标识
        /// </summary>
        /// <param name="value"></param>
        /// <param name="menus"></param>
        /// <returns></returns>
        private static bool ExistMenu(string value, Dictionary<string, string> menus)
        {
            if (value.IsNull())
            {
                XTrace.WriteLine("入参为Null");
                return false;
            }
            //菜单开关，控制菜单授权，0-接口验证菜单权限，1-前端放开权限验证
            if (XmlConfig<Setting>.Current.SystemMenuSwitch == 1)
            {
                return true;
            }

            // A null map, which means no menu map could be obtained, allows every module instead
            // of hiding them all.
            if (menus.IsNull())
                return true;
            // When none of the returned codes appear in MENU_LIST, permissions are treated as not
            // configured and every module is allowed. Example: a map holding only codes outside
            // MENU_LIST lets all modules checked by ExistMenu load; once it contains any MENU_LIST
            // code, only listed codes pass.
            var count = MenuConstant.MENU_LIST.Intersect(menus.Values.ToList()).ToList().Count;
            if (count == 0)
            {
                return true;
            }
            // value is upper-cased to match the upper-cased map values, so codes compare
            // regardless of case.
            if (menus.ContainsValue(value.ToUpper()))
                return true;
            XTrace.WriteLine("没有子菜单权限" + value);
            return false;
        }

        /// <summary>
        /// 存在子菜单标识
        /// </summary>
        /// <param name="value"></param>
        /// <param name="menus"></param>
        /// <returns></returns>
        private static bool ExistSingleMenu(string value, Dictionary<string, string> menus)
        {
            if (value.IsNull())
            {
                XTrace.WriteLine("入参为Null");
                return false;
            }
            //菜单开关，控制菜单授权，0-接口验证菜单权限，1-前端放开权限验证
            if (XmlConfig<Setting>.Current.SystemMenuSwitch == 1)
            {
                return true;
            }

            // There is no MENU_LIST fallback here: a non-null map must contain the code itself.
            if (menus.IsNull())
                return true;
            if (menus.ContainsValue(value.ToUpper()))
                return true;
            XTrace.WriteLine("没有子菜单权限" + value);
            return false;
        }

        /// <summary>
        /// Fetches the menu map for the configured SiteCode and returns a copy with upper-cased
        /// values and null values dropped. A successful reply also refreshes config\\Menus.json.
        /// Only an exception falls back to that file, so an unsuccessful reply without an exception
        /// yields null.
        /// </summary>
        private static Dictionary<string, string> GetVenusMenus()
        {
            Dictionary<string, string> dictionary = null;
            Dictionary<string, string> dictMenus = null;
            try
            {
                var result = VenusService.GetSystemMenus(XmlConfig<Setting>.Current.SiteCode);
                if (result.IsNotNull() && result.Status && result.Result.IsNotNull() && result.Result.Menus.IsNotNull())
                {
                    SaveMenusToFile(result.Result.Menus);
                    dictMenus = result.Result.Menus;
                }
            }
            catch (Exception e)
            {
                dictMenus = GetMenusFromLocalFile();
                XTrace.WriteException(e);
            }
            finally
            {
                if (dictMenus.IsNotNull())
                {
                    dictionary = new Dictionary<string, string>();
                    foreach (var item in dictMenus)
                    {
                        // Keys are copied as they are, while values are upper-cased so lookups
                        // with ToUpper match; for example "site_come" becomes "SITE_COME".
                        if (!item.Value.IsNull())
                            dictionary.Add(item.Key, item.Value.ToUpper());
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Reads the map cached by SaveMenusToFile. A missing or unparsable file gives null, which
        /// the menu checks treat as allowing every module.
        /// </summary>
        private static Dictionary<string, string> GetMenusFromLocalFile()
        {
            var file = new FileInfo("config\\Menus.json");
            if (!file.Exists)
            {
                return null;
            }
            try
            {
                // FileShare.ReadWrite lets the read go ahead while another handle has the file
                // open for reading or writing.
                using (var stream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var streamReader = new StreamReader(stream))
                {
                    return JsonNetHelper.DeserializeObject<Dictionary<string, string>>(streamReader.ReadToEnd());
                }
            }
            catch (Exception e)
            {
                XTrace.WriteException(e);
            }
            return null;
        }

        /// <summary>
        /// Overwrites the cache with the latest reply. A write error is logged and ignored, so the
        /// live menu is still used for this run.
        /// </summary>
        private static void SaveMenusToFile(Dictionary<string, string> venusConfigs)
        {
            if (venusConfigs.IsNull())
                return;
            try
            {
                var jsonStr = JsonNetHelper.SerializeObject(venusConfigs);
                File.WriteAllText(PathHelper.GetFullPath("config\\Menus.json"), jsonStr);
            }
            catch (Exception e)
            {
                XTrace.WriteException(e);
            }
        }

        private static void CreateConfigDir()
        {
            var dirPath = PathHelper.GetFullPath("config\\");
            // The config directory is created only when missing, and CreateDirectory also creates
            // any missing parent folders.
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
        }

        /// <summary>
        /// 验证设备接口回调
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool DeviceValidation(InfoModel model)
        {
            // Verification callback serialized by validlocks. A cached result for the same key is
            // answered from VerifyResult without calling Verify. Otherwise the device is verified
            // and the result judged by UseDeviceResult. Exceptions are logged and return false.
            bool result = false;
            string key;
            lock (validlocks)
            {
                try
                {
                    key = model?.ToString() ?? "";
                    if (VerifyResult.TryGetValue(key, out var verify) && verify != null)
                        return UseDeviceResult(model, key, verify, false);
                    var checkResult = onDeviceConnect(model);
                    result = UseDeviceResult(model, key, checkResult, true);
                }
                catch (Exception e)
                {
                    XTrace.WriteException(e);
                }
                finally
                {
                    try
                    {
                        //验证通过之后 开启一个任务 历史菜单和插件都自动后台安装一次
                        if (!IsInstallAction & result)
                        {
                            Task.Factory.StartNew(new Action(() =>
                            {
                                // The install and upgrade commands are queued only when the
                                // TBL_WINDOW_AUTO_OPEN entry is "0" in any case. The lookup runs
                                // on a background task, off the locked thread.
                                var historyMenu = DictionaryInfoService.Get(DictionaryInfoService.TBL_WINDOW_AUTO_OPEN);
                                if (historyMenu.IsNotNull() && StringHelper.EqualIgnoreCase(historyMenu, "0"))
                                {
                                    SubscribeCommandService.Instance().DoAction(CommandActionEnum.InstallPlugin, "1", 0);
                                    SubscribeCommandService.Instance().DoAction(CommandActionEnum.UpgradePlugin, "2", 0);
                                }
                            }));
                            // Set right after the task starts, not when it finishes, so even an
                            // entry other than "0" uses up the single start for this process.
                            IsInstallAction = true;
                        }
                    }
                    catch (Exception e)
                    {
                        XTrace.WriteException(new Exception("自动安装历史菜单和插件报错了" + e));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Sends the model's Name, Version, Vendor, Model and Key to Basic.Verify and logs both
        /// request and reply as JSON. A reply of another type becomes null through the as cast. Any
        /// exception, including one from a null model, becomes a result with status false,
        /// downGreade true and the exception text, so callers get either null or a result object.
        /// </summary>
        private DeviceResult onDeviceConnect(InfoModel model)
        {
            try
            {
                var checkResult = mainFormNew.Basic.Verify(model.Name, model.Version, model.Vendor, model.Model, model.Key) as DeviceResult;
                XTrace.WriteLine("检测结果:" + JsonNetHelper.SerializeObject(model) + "调用verify结果：" + JsonNetHelper.SerializeObject(checkResult));
                return checkResult;
            }
            catch (Exception e)
            {
                XTrace.WriteException(new Exception($"设备注册异常:{e}"));
                return new DeviceResult()
                {
                    message = "系统异常请联系客服处理后重试：" + e.Message,
                    status = false,
                    downGreade = true
                };
            }
        }

        /// <summary>
        /// Turns a verification result into yes or no. A null result counts as valid and is cached
        /// with status true. A usable result closes any open device or license dialog and returns
        /// true. Otherwise the answer is whether statusCode equals "0", ignoring case, with null
        /// treated as not "0".
        /// </summary>
        private bool UseDeviceResult(InfoModel model, string key, DeviceResult result, bool showMsg)
        {
            if (result == null)
            {
                XTrace.WriteLine("验证设备信息=>[" + key + "Resullt_IsNull]");
                VerifyResult[key] = new DeviceResult()
                {
                    status = true
                };
                return true;
            }
            XTrace.WriteLine("验证设备信息=>[" + key + $"] 返回结果:{JsonNetHelper.SerializeObject(result)}");
            if (result.usable)
            {
                if (frmSnMesBox.IsNotNull() || frmLicense.IsNotNull())
                {
                    try
                    {
                        // Dialogs are closed on the main form's thread. Exceptions from Invoke,
                        // such as one thrown when the form has no handle, are swallowed so that a
                        // usable result still returns true.
                        mainFormNew.Invoke(new Action(() =>
                        {
                            if (frmSnMesBox.IsNotNull())
                            {
                                frmSnMesBox.Close();
                            }
                            if (frmLicense.IsNotNull())
                            {
                                frmLicense.Close();
                            }
                        }));
                    }
                    catch
                    {
                    }
                }
                return true;
            }

            var status = result.status;
            var msg = result.message;
            var status_code = result.statusCode ?? "";
            // A blocking dialog is shown only when showMsg is true (a fresh verification, not a
            // cache hit), no dialog is already pending, and more than 5 seconds have passed since
            // the last one closed. Example: if a dialog closed at 10:00:00, a failure at 10:00:03
            // is silent and one at 10:00:06 shows it again.
            if (showMsg && !IsShowed)
            {
                if ((DateTime.Now - showFormTimestamp).TotalSeconds > 5)
                {
                    IsShowed = true;
                    if (!result.usable)
                    {
                        // ShowDialog runs inside a synchronous Invoke, so the calling thread,
                        // which holds validlocks when coming from DeviceValidation, waits until
                        // the user closes the dialog. The timestamp and IsShowed are reset only
                        // then.
                        mainFormNew.Invoke(new Action(() =>
                        {
                            if (frmSnMesBox.IsNull())
                            {
                                frmSnMesBox = new FrmSnMesBox(msg, model.Key, true);
                            }
                            frmSnMesBox.ShowDialog();
                            showFormTimestamp = DateTime.Now;
                            IsShowed = false;
                        }));
                    }
                }
            }
            // The return value does not depend on whether a dialog was shown. A statusCode of "0"
            // passes, and anything else, including null, fails.
            return StringHelper.EqualIgnoreCase(status_code, new string[] { "0" });
        }
    }
}
