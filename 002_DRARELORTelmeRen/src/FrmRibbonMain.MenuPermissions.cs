/*
 * Sets the enabled and visible state of the main ribbon's buttons from three inputs: the current
 * user's permission list, whether the client is online, and which .db files exist in the DataBase
 * folder under the startup path. CheckMenu starts a thread that reloads the permissions and then
 * runs ApplyMenuChecks on the window's thread; RunMenuChecks does both in turn. RunMenuChecks
 * first reloads permissions when online, then runs ApplyItemPermission on each
 * permission-controlled button, and afterwards overrides many buttons with the online flag and the
 * database checks. ApplyItemPermission, IsAuthorized and ModuleIsVisible all read the
 * UserPermissionList held in the client cache, so they reflect whatever that list last held.
 * ReLogOn closes every open document and changes no button state.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using ClientCache = DotNet.WinForm.ClientCache;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 功能选项面板
    /// </summary>
    public partial class FrmRibbonMain : RibbonForm, IBaseMainForm
    {
        public FrmRibbonMain()
        {
            // Set before InitializeComponent, so the flag already holds true while the designer
            // code runs.
            exitPending = true;
            // Looks up the top-level window whose class name is Shell_TrayWnd, the Windows
            // taskbar, and keeps its handle in MainWindowHandle.
            MainWindowHandle = FindWindowEx(IntPtr.Zero, IntPtr.Zero, "Shell_TrayWnd", null);
            InitializeComponent();
        }

        #region 公共方法
        /// <summary>
        /// 重新登录初始化
        /// </summary>
        public void ReLogOn()
        {
            //将打开的窗口全部关闭
            CloseAllDocuments();
        }
        #endregion

        //设置线程
        public void CheckMenu()
        {
            // The checks run on a separate thread, so CheckMenu returns before any button has
            // changed, and a caller cannot rely on the ribbon being updated when the call returns.
            // The permission list is loaded on that thread (a service call); the buttons are then
            // set on the window's thread.
            var thread = new Thread(() =>
            {
                LoadMenuPermissions();
                try
                {
                    Invoke((Action)ApplyMenuChecks);
                }
                catch (InvalidOperationException)
                {
                    // the window was closed meanwhile: there are no buttons left to set
                }
            });
            thread.Start();
        }

        //检查菜单
        private void RunMenuChecks()
        {
            LoadMenuPermissions();
            ApplyMenuChecks();
        }

        private static void LoadMenuPermissions()
        {
            // Permissions are reloaded only when online; offline the cached list is left as it
            // was, though ApplyItemPermission then disables every button it touches anyway.
            if (BaseSystemInfo.OnInternet)
            {
                LoadPermissionList(GetClientCacheInstance(), GetCurrentUserInfo());
            }
        }

        private void ApplyMenuChecks()
        {
            // Reused for each database file check below; each check overwrites it.
            bool flag;

            // Each call disables the button when offline, enables it for an administrator, and
            // otherwise enables it only when the trimmed button name is a permission code in the
            // user's list.
            ApplyItemPermission(ribbonButton55);
            ApplyItemPermission(SecurityHomeItem);
            ApplyItemPermission(permissionItem1);
            ApplyItemPermission(ribbonButton03);
            ApplyItemPermission(ribbonButton23);
            ApplyItemPermission(ribbonButton22);
            ApplyItemPermission(ribbonButton83);
            ApplyItemPermission(ribbonButton109);
            ApplyItemPermission(ribbonButton24);
            ApplyItemPermission(ribbonButton25);
            ApplyItemPermission(ribbonButton26);
            ApplyItemPermission(ribbonButton27);
            // Buttons 27 and 130 are hidden, not just greyed out, when the user lacks permission;
            // nothing here sets them visible again, even if a later run grants permission.
            if (!ribbonButton27.Enabled)
            {
                ribbonButton27.Visibility = BarItemVisibility.Never;
            }

            ApplyItemPermission(ribbonButton130);
            if (!ribbonButton130.Enabled)
            {
                ribbonButton130.Visibility = BarItemVisibility.Never;
            }

            ApplyItemPermission(ribbonButton28);
            ApplyItemPermission(ribbonButton87);
            ApplyItemPermission(ribbonButton31);
            ApplyItemPermission(ribbonButton30);
            ApplyItemPermission(ribbonButton69);
            ApplyItemPermission(ribbonButton29);
            ApplyItemPermission(oaLoginItem);
            ApplyItemPermission(ribbonButton36);
            ApplyItemPermission(permissionItem2);
            ApplyItemPermission(BaseManagerItem);
            ApplyItemPermission(ribbonButton19);
            ApplyItemPermission(ribbonButton35);
            ApplyItemPermission(ribbonButton38);
            ApplyItemPermission(ribbonButton72);
            ApplyItemPermission(ribbonButton103);
            ApplyItemPermission(ribbonButton41);
            ApplyItemPermission(ribbonButton126);
            ApplyItemPermission(ribbonButton18);
            ApplyItemPermission(ribbonButton122);
            ApplyItemPermission(ribbonButton123);
            ApplyItemPermission(ribbonButton121);
            ApplyItemPermission(ribbonButton98);
            ApplyItemPermission(ribbonButton118);
            ApplyItemPermission(ribbonButton117);
            ApplyItemPermission(ribbonButton125);
            ApplyItemPermission(ribbonButton136);
            ApplyItemPermission(ribbonButton135);
            ApplyItemPermission(ribbonButton96);
            ApplyItemPermission(ribbonButton133);
            ApplyItemPermission(ForumItem);
            ApplyItemPermission(CarRecordItem);
            ApplyItemPermission(ConferenceItem);
            ApplyItemPermission(TrainItem);
            ApplyItemPermission(HrCheckInItem);
            ApplyItemPermission(LeaveAskItem);
            ApplyItemPermission(OvertimeItem);
            ApplyItemPermission(GoodsReceiveItem);
            ApplyItemPermission(FixedAssetsItem);
            ApplyItemPermission(VideoItem);
            ApplyItemPermission(ContactItem);
            ApplyItemPermission(DataAnalysisItem);

            // These buttons follow only the online flag, with no permission check. ribbonButton55
            // and ribbonButton38 were already set by ApplyItemPermission above; this later
            // assignment keeps that result and can only turn them off when offline. oaLoginItem
            // follows the online flag: the OA portal's deny code (CheckPermission "OA") decides
            // at the click.
            dotNetHelpItem.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton70.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton58.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton47.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton97.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton86.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton46.Enabled = BaseSystemInfo.OnInternet;
            CdsItem.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton101.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton100.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton51.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton104.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton04.Enabled = BaseSystemInfo.OnInternet;
            oaLoginItem.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton53.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton54.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton90.Enabled = BaseSystemInfo.OnInternet;
            // ribbonButton36 keeps its permission result when online: this step can only turn it
            // off when offline, never turn it on.
            if (ribbonButton36.Enabled)
            {
                ribbonButton36.Enabled = BaseSystemInfo.OnInternet;
            }

            IdentityItem.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton57.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton56.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton63.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton55.Enabled = ribbonButton55.Enabled && BaseSystemInfo.OnInternet;
            ribbonButton04.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton38.Enabled = ribbonButton38.Enabled && BaseSystemInfo.OnInternet;
            ribbonButton50.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton52.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton73.Enabled = BaseSystemInfo.OnInternet;
            SmsItem.Enabled = BaseSystemInfo.OnInternet;
            QsglItem.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton62.Enabled = BaseSystemInfo.OnInternet;

            // A missing scan database disables its buttons; when the file exists, those buttons
            // keep whatever state they had and are not re-enabled.
            flag = File.Exists(BaseSystemInfo.StartupPath + @"\DataBase\DRARELOR.Scan.db");
            if (!flag)
            {
                ribbonButton42.Enabled = flag;
                ribbonButton88.Enabled = flag;
                ribbonButton43.Enabled = flag;
                dataItem.Enabled = flag;
                ribbonButton128.Enabled = flag;
            }

            ribbonButton45.Enabled = BaseSystemInfo.OnInternet;
            ribbonButton64.Enabled = BaseSystemInfo.OnInternet;

            // If the bill database is present, its buttons are enabled and ribbonButton71 then
            // goes through the permission check again; if it is absent, all of them are disabled.
            flag = File.Exists(BaseSystemInfo.StartupPath + @"\DataBase\DRARELOR.Bill.db");
            ribbonButton48.Enabled = flag;
            ribbonButton49.Enabled = flag;
            ribbonButton71.Enabled = flag;
            ribbonButton92.Enabled = flag;
            billDbItem.Enabled = flag;
            if (flag)
            {
                ApplyItemPermission(ribbonButton71);
            }
            else
            {
                ribbonButton71.Enabled = false;
            }

            flag = File.Exists(BaseSystemInfo.StartupPath + @"\DataBase\DRARELOR.BillPrint.db");
            ribbonButton61.Enabled = flag;

            // For the sign database, ribbonButton66 goes through the permission check only when
            // the file exists, while ribbonButton68 simply follows whether the file is there.
            flag = File.Exists(BaseSystemInfo.StartupPath + @"\DataBase\DRARELOR.Sign.db");
            if (flag)
            {
                ApplyItemPermission(ribbonButton66);
            }
            else
            {
                ribbonButton66.Enabled = false;
            }
            ribbonButton68.Enabled = flag;

            // As with the scan database, a missing weighing database only disables refresh, help
            // and about; an existing one leaves them unchanged.
            flag = File.Exists(BaseSystemInfo.StartupPath + @"\DataBase\DRARELOR.TruckWeight.db");
            if (!flag)
            {
                refreshItem.Enabled = flag;
                helpItem.Enabled = flag;
                aboutItem.Enabled = flag;
            }
        }

        #region 系统权限验证
        /// <summary>
        /// 按钮状态显示
        /// </summary>
        /// <param name="btn"></param>
        private bool ApplyItemPermission(BarButtonItem btn)
        {
            // The returned value is true on every path; callers read btn.Enabled for the outcome.
            var flag = true;
            // The permission code is the button name minus its first three characters, so
            // ribbonButton55 becomes bonButton55; a name shorter than three characters throws
            // ArgumentOutOfRangeException.
            var btnName = btn.Name.Substring(3);

            if (BaseSystemInfo.OnInternet)
            {
                // Administrators get every button without a lookup in the permission list.
                if (IsUserAdministrator(GetCurrentUserInfo()))
                {
                    btn.Enabled = true;
                }
                else
                {
                    btn.Enabled = IsAuthorized(btnName);
                }
            }
            else
            {
                btn.Enabled = false;
            }

            return flag;
        }

        /// <summary>
        /// 功能模块是否有效
        /// </summary>
        /// <param name="formName"></param>
        /// <returns></returns>
        public bool ModuleIsVisible(string formName)
        {
            var result = false;
            // Replace removes every occurrence of Frm, so FrmBillSearch gives the code BillSearch.
            var permissionCode = formName.Replace("Frm", "");
            foreach (var moduleEntity in ((ClientCache)GetClientCacheInstance()).UserPermissionList)
            {
                // A code match requires an enabled, not deleted module with a non-empty code equal
                // to the stripped name. A form-name match compares only the full form name, so it
                // can also hit a disabled or deleted module.
                var codeMatches = moduleEntity.Enabled == 1
                    && moduleEntity.DeletionStateCode == 0
                    && !IsNullOrEmptyString(GetModuleCode(moduleEntity))
                    && StringEquals(GetModuleCode(moduleEntity), permissionCode);
                var formMatches = !IsNullOrEmptyString(GetModuleFormName(moduleEntity))
                    && StringEquals(GetModuleFormName(moduleEntity), formName);
                // The first matching module decides. A form-name match on a disabled module yields
                // false and stops the search, even if a later entry would have matched and been
                // enabled. No match, or an empty list, gives false.
                if (!(codeMatches || formMatches)) continue;
                result = moduleEntity.Enabled == 1;
                break;
            }
            return result;
        }

        /// <summary>
        /// 是否获取操作此功能权限
        /// </summary>
        /// <param name="permissionCode">权限编码</param>
        /// <param name="permissionName">权限名称</param>
        /// <returns>True：具备权限；False 不具备权限</returns>
        public bool IsAuthorized(string permissionCode, string permissionName = null)
        {
            if (IsUserAdministrator(GetCurrentUserInfo()))
            {
                //当前用户是系统管理员 返回有权限不进行校验
                return true;
            }
            // Any entry with exactly this permission code grants access, so duplicate entries make
            // no difference. The string comparison is ordinal and case-sensitive, and a null list
            // throws.
            return ((ClientCache)GetClientCacheInstance()).UserPermissionList.Count(a => a.PermissionItemCode == permissionCode) > 0;
        }
        #endregion
    }
}
