/*
 * Sets up the main ribbon window's title, status captions and skin, then chooses between an
 * offline start and an online start. Offline, the reminder timer starts at once. Online, a
 * timer-driven handler opens a web portal with automatic login, resyncs server time at most once
 * every five minutes, and then hands over to the reminder timer. Notices read from the cached
 * logon parameter go to the shared message form only when they differ from the last one shown.
 * After sync, groups of ribbon items are switched on according to which local database files exist
 * under the startup folder.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace DRARELOR.TelmeRen
{
    public partial class FrmRibbonMain : DevExpress.XtraBars.Ribbon.RibbonForm, DotNet.WinForm.IBaseMainForm
    {
        #region 加载数据
        public void InitForm()
        {
            // Loads the main assembly from its configured path only to read its version for the
            // title bar.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFile(DotNet.Utilities.BaseSystemInfo.MainAssembly);
            this.Text = String.Format("{0}-版本V{1}", DotNet.Utilities.BaseSystemInfo.SoftFullName, assembly.GetName().Version.ToString());
            staticItem01.Caption = String.Format("欢迎使用 {0}", DotNet.Utilities.BaseSystemInfo.SoftFullName);
            staticItem03.Caption = String.Format("当前用户：{0}({1})", DotNet.WinForm.CacheManager.UserInfo.RealName, DotNet.WinForm.CacheManager.UserInfo.DepartmentName);
            staticItem02.Caption = DateTime.Now.ToString();

            #region 加载皮肤
            // The gallery is added only while the quick-access toolbar is empty, so a second
            // InitForm call does not add a second skin gallery; the default skin is still set on
            // every call.
            if (mainRibbon.Toolbar.ItemLinks.Count == 0)
            {
                //换肤
                DevExpress.XtraBars.Helpers.SkinHelper.InitSkinGallery(galleryItem, true);
                mainRibbon.Toolbar.ItemLinks.Add(galleryItem);
            }
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2010 Blue");
            #endregion

            // An offline start never enables internetTimer, so the portal login and time sync
            // below are skipped.
            if (!DotNet.Utilities.BaseSystemInfo.OnInternet)
            {
                reminderTimer.Enabled = true;
                return;
            }

            internetTimer.Enabled = true;
            // A zero or negative interval starts no reminder thread; otherwise RunReminderLoop
            // runs on its own thread, apart from the UI thread.
            if (Remind.Interval > 0)
            {
                System.Threading.ThreadStart threadStart = new System.Threading.ThreadStart(RunReminderLoop);
                System.Threading.Thread thread = new System.Threading.Thread(threadStart);
                thread.IsBackground = true;
                thread.Start();
            }
        }
        #endregion

        #region void ShowNotice()
        /// <summary>
        /// 显示消息
        /// </summary>
        void ShowNotice()
        {
            if (!DotNet.Utilities.BaseSystemInfo.UserIsLogOn)
            {
                return;
            }
            if (!DotNet.Utilities.BaseSystemInfo.OnInternet)
            {
                return;
            }
            string notie = (string)DotNet.WinForm.PublicForm.GetParameterByCache(DotNet.WinForm.CacheManager.UserInfo, "BaseNotice", "System", "LogOn", "Message");
            if (string.IsNullOrWhiteSpace(notie))
            {
                return;
            }
            //显示公告
            if (DotNet.Utilities.BaseSystemInfo.Notice != notie)
            {
                DotNet.Utilities.BaseSystemInfo.Notice = notie;
                CallMessager(false);
                DotNet.WinForm.CacheManager.frmMessage.ShowRemind(DotNet.Utilities.BaseSystemInfo.Notice);
            }
        }
        #endregion

        #region void ShowNoticeSafely(object sender, System.EventArgs e)
        /// <summary>
        /// Matches the (object, EventArgs) handler signature and logs any exception from ShowNotice
        /// instead of letting it escape.
        /// </summary>
        private void ShowNoticeSafely(object sender, System.EventArgs e)
        {
            try
            {
                ShowNotice();
            }
            catch (Exception ex)
            {
                DotNet.WinForm.Default.Log(DotNet.WinForm.CacheManager.UserInfo, ex, null);
            }
        }
        #endregion

        void RefreshOnlineState(object sender, EventArgs e)
        {
            try
            {
                #region 通过OA接口实现单点登录
                String url = String.Empty;
                String systemCode = String.Empty;
                String strClient = String.Empty;
                // If CheckPermission returns true for the OA caption, the OA item is disabled and
                // the help site with system code DOTNETWEB is opened instead. Otherwise the OA
                // portal is opened with system code OA. The chosen item's caption is passed as the
                // client name.
                if (CheckPermission("OA", oaLoginItem.Caption, false))
                {
                    oaLoginItem.Enabled = false;
                    url = "http://webhelp.example";
                    systemCode = "DOTNETWEB";
                    strClient = dotNetHelpItem.Caption;
                }
                else
                {
                    url = "http://oa.example/Login/LoginByOpenId";
                    systemCode = "OA";
                    strClient = oaLoginItem.Caption;
                }
                // EditValue must hold a bool. Any exception from the cast or the page opening is
                // logged below, and time sync still runs.
                if ((bool)autoLoginEditItem.EditValue)
                {
                    OpenWebPage(url, true, strClient, systemCode, null, null, true, null, false);
                    // OpenSessionWindow runs as a thread-pool task, so this handler does not wait
                    // for it.
                    System.Threading.Tasks.Task.Factory.StartNew(new Action(OpenSessionWindow));
                }
                #endregion
            }
            catch (Exception ex)
            {
                DotNet.WinForm.Default.Log(DotNet.WinForm.CacheManager.UserInfo, ex, null);
            }

            if (DotNet.Utilities.BaseSystemInfo.OnInternet)
            {
                #region 同步服务器时间
                bool updatetime = true;
                // Example: last sync at 10:00 and a tick at 10:03 gives 3 minutes, so nothing
                // reloads. A tick at 10:06 gives 6 minutes, so data is reloaded. The time is
                // recorded before the load starts.
                if (DotNet.Utilities.BaseSystemInfo.SynchronizedTime.HasValue)
                {
                    TimeSpan ts = DateTime.Now - DotNet.Utilities.BaseSystemInfo.SynchronizedTime.Value;
                    if (ts.TotalMinutes < 5) updatetime = false;
                }
                if (updatetime)
                {
                    DotNet.Utilities.BaseSystemInfo.SynchronizedTime = DateTime.Now;
                    LoadSynchronousData();
                }
                #endregion

                if (DotNet.Utilities.BaseSystemInfo.UseMessage)
                {
                    CallMessager(false);
                }
            }

            // Whether online or not, the handler switches its own timer off after one run and
            // passes control to the reminder timer.
            internetTimer.Enabled = false;
            reminderTimer.Enabled = true;
        }

        /// <summary>
        /// 在同步服务器时间之后
        /// </summary>
        public void AfterSynchronous()
        {
            // Each database file controls its own group of items. A missing file leaves that group
            // as it was and never disables it.
            bool databaseExists = System.IO.File.Exists(DotNet.Utilities.BaseSystemInfo.StartupPath + "\\DataBase\\DRARELOR.Scan.db");
            if (databaseExists)
            {
                ribbonButton42.Enabled = databaseExists;
                ribbonButton88.Enabled = databaseExists;
                ribbonButton43.Enabled = databaseExists;
                dataItem.Enabled = databaseExists;
                ribbonButton128.Enabled = databaseExists;
            }

            // The items for this file are not set directly; each one goes through
            // ApplyItemPermission.
            databaseExists = System.IO.File.Exists(DotNet.Utilities.BaseSystemInfo.StartupPath + "\\DataBase\\DRARELOR.TruckWeight.db");
            if (databaseExists)
            {
                ApplyItemPermission(refreshItem);
                ApplyItemPermission(helpItem);
                ApplyItemPermission(aboutItem);
            }
        }
    }
}
