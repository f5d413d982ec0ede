/*
 * Keeps the main ribbon window's state and its tabbed MDI documents in order, and opens modules
 * chosen from ribbon menu items. The window methods switch between a maximized bordered window and
 * a borderless window sized to the primary screen, and confirm exit before leaving. The tab
 * methods work on the MDI tab manager and its popup menu to close one, all or same-type child
 * forms. Opening a module passes through session and signature checks, optional mobile
 * verification for listed admin forms, and then either opens the form directly or resolves it via
 * the user's cached permission list to a URL or a form.
 */
#pragma warning disable IDE1006
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraTabbedMdi;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 主界面风格
    /// </summary>
    public partial class FrmRibbonMain : DevExpress.XtraBars.Ribbon.RibbonForm, IBaseMainForm
    {
        #region 方法MaximizeOnStartup
        /// <summary>
        /// 方法MaximizeOnStartup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MaximizeOnStartup(Object sender, Boolean e)
        {
            // The arguments are ignored; until FormLoaded is set the call does nothing, so only a
            // call after loading maximizes the window.
            if (!this.FormLoaded)
            {
                return;
            }
            this.Visible = true;
            this.WindowState = FormWindowState.Maximized;
        }
        #endregion

        #region 方法MaximizeForm
        /// <summary>
        /// 方法MaximizeForm
        /// </summary>
        private void MaximizeForm()
        {
            this.Visible = true;
            this.WindowState = FormWindowState.Maximized;
        }
        #endregion

        #region 方法ConfirmExit
        /// <summary>
        /// 方法ConfirmExit
        /// </summary>
        private void ConfirmExit()
        {
            // Only OK exits; exitPending records the answer, cleared when exiting and set when the
            // user cancels.
            if (ShowMessageBox("您确认要离开吗？", "系统提示！", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                exitPending = false;
                ExitApplication();
            }
            else
            {
                exitPending = true;
            }
        }
        #endregion

        #region 方法ToggleFullScreen
        /// <summary>
        /// 方法ToggleFullScreen
        /// </summary>
        private void ToggleFullScreen()
        {
            Point location;
            Int32 width, height;
            Rectangle rt;

            // Not maximized means the borderless state built by the other branch, so this branch
            // restores the border and control box and maximizes again.
            if (this.WindowState != FormWindowState.Maximized)
            {
                // Each branch pairs SuspendLayout with ResumeLayout(false), so the border, size
                // and state changes are applied without an immediate layout pass in between.
                this.SuspendLayout();
                this.Hide();
                ShowWindow(MainWindowHandle, 1);
                this.ControlBox = true;
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Maximized;
                this.ResumeLayout(false);
            }
            else
            {
                this.SuspendLayout();
                this.Show();
                ShowWindow(MainWindowHandle, 0);
                this.ControlBox = false;
                // ResizeRedraw makes every resize repaint the whole form, so it is off while
                // location, height and width are set one by one, and back on afterwards.
                this.ResizeRedraw = false;
                location = new Point();
                location.X = 0;
                location.Y = 0;
                // Only the primary screen is used: with a 1920x1080 primary screen the form goes
                // to (0,0) at 1920 wide and 1080 high, even when it sat on another monitor.
                rt = Screen.PrimaryScreen.Bounds;
                width = rt.Width;
                height = rt.Height;
                this.FormBorderStyle = FormBorderStyle.None;
                this.Location = location;
                this.Height = height;
                this.Width = width;
                this.ResizeRedraw = true;
                // Normal state is needed for the manually set bounds to stay, since a maximized
                // form takes its bounds from the system.
                this.WindowState = FormWindowState.Normal;
                this.ResumeLayout(false);
            }
        }
        #endregion

        #region 方法ShowTabContextMenu
        /// <summary>
        /// 方法ShowTabContextMenu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowTabContextMenu(Object sender, MouseEventArgs e)
        {
            // Only a right click on a tab header opens the popup; clicks on the page body or empty
            // header area do nothing.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            // The hit test takes the control-relative click point, while the popup is placed at
            // the screen cursor position.
            if (mdiTabManager.CalcHitInfo(new Point(e.X, e.Y)).HitTest == XtraTabHitTest.PageHeader)
            {
                popupMenu.ShowPopup(Control.MousePosition);
            }
        }
        #endregion

        #region 方法CloseCurrentDocument
        /// <summary>
        /// 方法CloseCurrentDocument
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseCurrentDocument(Object sender, ItemClickEventArgs e)
        {
            XtraMdiTabPage selectedPage = mdiTabManager.SelectedPage;
            // With no selected tab, or a tab without a child form, nothing is closed.
            if (selectedPage == null || selectedPage.MdiChild == null)
            {
                return;
            }
            selectedPage.MdiChild.Close();
        }
        #endregion

        #region 方法CloseAllDocumentsClick
        /// <summary>
        /// 方法CloseAllDocumentsClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseAllDocumentsClick(Object sender, ItemClickEventArgs e)
        {
            this.CloseAllDocuments();
        }
        #endregion

        #region 方法CloseSameTypeDocuments
        /// <summary>
        /// 方法CloseSameTypeDocuments
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseSameTypeDocuments(Object sender, ItemClickEventArgs e)
        {
            XtraMdiTabPage selectedPage = mdiTabManager.SelectedPage;
            if (selectedPage == null || selectedPage.MdiChild == null)
            {
                return;
            }
            Type selectedType = selectedPage.MdiChild.GetType();
            // Counting down keeps the remaining indexes valid if closing a form removes its page
            // from Pages.
            for (Int32 i = mdiTabManager.Pages.Count - 1; i >= 0; i--)
            {
                XtraMdiTabPage page = mdiTabManager.Pages[i];
                if (page == null || page.MdiChild == null)
                {
                    continue;
                }
                Form form = page.MdiChild;
                // Pages whose form type IsTypeDifferent reports as differing from the selected
                // form's type are left open.
                if (IsTypeDifferent(form.GetType(), selectedType))
                {
                    continue;
                }
                form.Close();
                // Close can be cancelled by the form's closing handlers; such a form stays
                // undisposed after Close and is disposed here anyway.
                if (form != null && !form.IsDisposed)
                {
                    form.Dispose();
                }
            }
        }
        #endregion

        #region 方法CloseAllDocuments
        /// <summary>
        /// 方法CloseAllDocuments
        /// </summary>
        public void CloseAllDocuments()
        {
            // MdiChildren returns an array copy, so closing forms during the loop does not shift
            // it.
            Form[] forms = this.MdiChildren;
            for (Int32 i = 0; i < forms.Length; i++)
            {
                Form form = forms[i];
                form.Close();
                if (form != null && !form.IsDisposed)
                {
                    form.Dispose();
                }
            }
        }
        #endregion

        #region 方法OpenFeedback
        /// <summary>
        /// 方法OpenFeedback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenFeedback(Object sender, ItemClickEventArgs e)
        {
            OpenBrowserUrl(BaseSystemInfo.FeedbackUrl);
        }
        #endregion

        #region 方法OpenModuleFromMenu
        /// <summary>
        /// 方法OpenModuleFromMenu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenModuleFromMenu(Object sender, ItemClickEventArgs e)
        {
            FormNameHelper helper = new FormNameHelper();
            // The session check runs first; a failed signature check on the current user shows a
            // message and exits the application.
            if (!CheckSessionAndUpgrade())
            {
                return;
            }
            if (!VerifyServiceSignature(GetCurrentUserInfo()))
            {
                ShowInformation("当前用户数据被篡改、拒绝登录、拒绝任何操作、紧急情况拨打电话010-5555 0100。", AppMessage.MSG0000);
                ExitApplication();
                return;
            }
            // The form name is the item name without its first three characters, e.g.
            // "btnFrmUserAdmin" gives "FrmUserAdmin"; a name shorter than three characters throws.
            helper.formName = e.Item.Name.Substring(3);

            // These admin forms always need mobile verification unless it is already done;
            // cancelling the dialog stops the opening.
            if (helper.formName == "FrmModuleAdmin"
                || helper.formName == "FrmModulePermission"
                || helper.formName == "FrmRoleAdmin"
                || helper.formName == "FrmRolePermissionAdmin"
                || helper.formName == "FrmUserPermissionAdmin"
                || helper.formName == "FrmOrganizePermissionAdmin"
                || helper.formName == "FrmOrganizeAdmin"
                || helper.formName == "FrmBaseItemsAdmin")
            {
                // 敏感管理界面需要手机验证
                if (!BaseSystemInfo.MobileValiated)
                {
                    if (new FrmMobileVerificationCode().ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            else if (helper.formName == "FrmUserAudit"
                || helper.formName == "FrmUserAdmin"
                || helper.formName == "FrmLogGeneral")
            {
                // 周末或非工作时间需要手机验证
                if (DateTime.Now.DayOfWeek == DayOfWeek.Saturday
                    || DateTime.Now.DayOfWeek == DayOfWeek.Sunday
                    || DateTime.Now.Hour < 7
                    || DateTime.Now.Hour > 19)
                {
                    if (!BaseSystemInfo.MobileValiated)
                    {
                        BaseUserContactEntity userContact = (BaseUserContactEntity)GetUserContactObject(GetCurrentUserInfo(), GetUserId(GetCurrentUserInfo()));
                        // A stored mobile verification is compared, via IsEarlierThan, with the
                        // current time against the verification time plus 8 hours; when that
                        // holds, mobileCheckDone is set and the dialog is skipped.
                        if (userContact != null && userContact.MobileVerificationDate.HasValue)
                        {
                            DateTime verificationDate = userContact.MobileVerificationDate.Value;
                            if (IsEarlierThan(DateTime.Now, verificationDate.AddHours(8)))
                            {
                                mobileCheckDone = true;
                            }
                        }
                        // mobileCheckDone is a member rather than a local, so a value set before
                        // this call also skips the dialog.
                        if (!mobileCheckDone)
                        {
                            if (new FrmMobileVerificationCode().ShowDialog(this) != DialogResult.OK)
                            {
                                return;
                            }
                        }
                    }
                }
            }

            // An item Tag overrides the main assembly; when not online, the form opens directly
            // without any permission lookup.
            String assemblyName = e.Item.Tag != null ? e.Item.Tag.ToString() : BaseSystemInfo.MainAssembly;
            if (!BaseSystemInfo.OnInternet)
            {
                OpenMdiChildForm(this, helper.formName, assemblyName);
                return;
            }

            // Online, the module must appear in the cached permission list; when it is missing
            // nothing opens and no message is shown.
            BaseModuleEntity moduleEntity = ((ClientCache)GetClientCacheInstance()).UserPermissionList.FirstOrDefault(helper.MatchesFormName);
            if (moduleEntity == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(moduleEntity.FormName)
                && string.IsNullOrEmpty(moduleEntity.AssemblyName)
                && string.IsNullOrEmpty(moduleEntity.NavigateUrl))
            {
                return;
            }

            // A URL wins over a form; Target "_blank", in any letter case, opens the external
            // browser, other targets open an in-app page.
            String navigateUrl = moduleEntity.NavigateUrl;
            if (!string.IsNullOrEmpty(navigateUrl))
            {
                navigateUrl = (String)BuildUserUrl(GetCurrentUserInfo(), navigateUrl, true);
                if (!string.IsNullOrEmpty(moduleEntity.Target) && moduleEntity.Target.ToLower() == "_blank")
                {
                    OpenBrowserUrl(navigateUrl);
                }
                else
                {
                    OpenPage(navigateUrl, "示例首页");
                }
                return;
            }

            if (string.IsNullOrEmpty(moduleEntity.FormName))
            {
                return;
            }
            // Assembly priority is item Tag, then the module's AssemblyName, then MainAssembly;
            // e.g. null Tag and empty AssemblyName give MainAssembly. The form opened is still the
            // name from the item, not moduleEntity.FormName.
            assemblyName = moduleEntity.AssemblyName;
            if (string.IsNullOrEmpty(assemblyName))
            {
                assemblyName = BaseSystemInfo.MainAssembly;
            }
            if (e.Item.Tag != null)
            {
                assemblyName = e.Item.Tag.ToString();
            }
            OpenMdiChildForm(this, helper.formName, assemblyName);
        }
        #endregion

        #region 方法CallMessager
        /// <summary>
        /// 方法CallMessager
        /// </summary>
        /// <returns></returns>
        public FrmMessage CallMessager()
        {
            // The parameterless overload passes true to the other overload.
            return CallMessager(true);
        }
        #endregion
    }
}
#pragma warning restore IDE1006
