/*
 * Routes the main window's ribbon buttons, tray icon and hotkeys to a few ways of showing content.
 * Some load MDI child forms by type name through ChildFormManagementHelper.LoadMdiForm. Others
 * open a web page inside a BrowserForm through Navigate, with GlobalStaticObj.CheckCode appended
 * to the query string, and others hand an address to WebBrowsers. WndProc watches WM_HOTKEY
 * messages, and of the three hotkey IDs only the third does anything: it runs a screen-capture
 * dialog and sends the captured file to WebBrowsers. Closing the window unregisters every hotkey,
 * and a background task syncs base data, passing its outcome to TaskExceptionDispose.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DotNet.ScreenShot;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities;
using DotNet.Model;
using System.Drawing.Imaging;
using DRARELOR.KDGJPrint.Model;


namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class FrmMain : BaseForm
    {
        /// <summary>
        /// 覆盖主窗体的WndProc函数
        /// </summary>
        /// <param name="m">Windows 窗口消息</param>
        protected override void WndProc(ref Message m)
        {
            const int WM_HOTKEY = 0x0312; //窗口消息：热键 

            // These IDs must match the ones used when the hotkeys were registered, because WParam
            // carries back that same registration ID.
            const int KEY_P1 = 100; //热键ID
            const int KEY_P2 = 101; //热键ID
            const int KEY_P3 = 102; //热键ID
            switch (m.Msg)
            {
                case WM_HOTKEY: //窗口消息：热键
                    // For a WM_HOTKEY message, WParam holds the hotkey ID, so 102 selects the
                    // capture branch and any unlisted ID falls through with no action.
                    int hotKeyId = m.WParam.ToInt32(); //取得热键ID
                    switch (hotKeyId)//按下不同热键
                    {
                        case KEY_P1:
                            break;
                        case KEY_P2:
                            break;
                        case KEY_P3://截取法
                            // The capture dialog is modal, so the code below waits until the user
                            // finishes or cancels the selection.
                            CaptureImageTool capture = new CaptureImageTool();
                            DialogResult returnResult = capture.ShowDialog();
                            // Only a confirmed capture (DialogResult.OK) is passed to WebBrowsers,
                            // and a cancel drops the selection.
                            if (returnResult == DialogResult.OK)
                            {
                                WebBrowsers(GetCaptureFile(capture));
                            }
                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is released here on both the OK and the cancel path.
                            capture.Dispose();
                            break;
                    }
                    break;
            }

            //将系统消息传递给父类默认处理
            base.WndProc(ref m);
        }

        /// <summary>
        /// 运单打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnDrarelorInner_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The child form is picked by the name string, so this string must keep pace with the
            // form's class name.
            LoadMdiFormNew("DRARELORInnerBill");
        }

        /// <summary>
        /// 页面秒打设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void barButtonItem13_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// 帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void bbiHelpFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            WebBrowsers("http://www.courier.example/GuestService/Print");
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // The window is shown only when FormHelper reports it hidden, so a double-click on the
            // tray icon while the window is visible does nothing.
            if (FormHelper.IsFormHidden(this))
            {
                FormHelper.ShowForm(this);
            }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hotkeys are tied to this window's handle, so they are released before the window
            // goes away and stop sending WM_HOTKEY messages here.
            HotKeyHelper.UnregisterAll();
            this.Close();
            // The message loop runs on the log-on form, which only hides itself after log-on:
            // closing it with the main window ends that loop, and so the program.
            Application.OpenForms["FrmLogin"]?.Close();
        }

        /// <summary>
        /// 关于我们
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void barButtonItem9_ItemClick(object sender, EventArgs e)
        {
            FrmLoad(new FrmAboutThis());
        }

        /// <summary>
        /// 在线客服
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void barButtonItem11_ItemClick(object sender, EventArgs e)
        {
            FrmLoad(new FrmAboutThis());
        }

        /// <summary>
        /// 锁定桌面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PowerButton_Click(object sender, EventArgs e)
        {
            PanelControlSwitch(myLock, true);
        }

        /// <summary>
        /// 退出系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ExitButton_Click(object sender, EventArgs e)
        {
            // Invoke runs CloseFrm on the UI thread. Because click handlers already run there, the
            // call completes before Invoke returns.
            this.Invoke(new Action((delegate() { CloseFrm(); })));
        }

        /// <summary>
        /// 关闭窗口操作
        /// </summary>
        public void CloseFrm()
        {
            this.Close();
        }

        /// <summary>
        /// 查看本地打印报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLocalPrintData_ItemClick(object sender, ItemClickEventArgs e)
        {
            // LoadMdiForm finds the child form from its class name and the namespace string, so
            // renaming either the class or the namespace needs these arguments changed too.
            ChildFormManagementHelper.LoadMdiForm(this, "FrmLocalPrintData", "DRARELOR.KDGJPrint");
        }

        /// <summary>
        /// 配载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void changeOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmNewAgainOrderPrintData", "DRARELOR.KDGJPrint");
        }

        /// <summary>
        /// 数据与预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void changeSpeedPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            MessageBox.Show("功能正在完善,敬请期待!", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        /// <summary>
        /// 已打印查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQueryPrinted_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The address is UserCenterUrl plus a page path plus the current check code, and it is
            // shown in a BrowserForm under the caption given by the third argument.
            ChildFormManagementHelper.Navigate(this, BaseSystemInfo.UserCenterUrl + @"/BillSearch/Index?checkCode=" + GlobalStaticObj.CheckCode, "运单报表", @"BrowserForm", "DRARELOR.KDGJPrint");
        }

        /// <summary>
        /// 创建二维码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void barButtonItem21_ItemClick(object sender, ItemClickEventArgs e)
        {
            MessageBox.Show("功能正在完善,敬请期待!", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnPrintData_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmKDGJPrintData", "DRARELOR.KDGJPrint");
        }

        /// <summary>
        /// 回收记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void barButtonItem22_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmRecycleRecordLocalData", "DRARELOR.KDGJPrint");
        }

        private void barResourceSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Here the path is appended to AuthorizeApiUrl instead of UserCenterUrl, and the same
            // check-code parameter is added.
            ChildFormManagementHelper.Navigate(this, BaseSystemInfo.AuthorizeApiUrl + "ElectronicSingleManager/Index?checkCode=" + GlobalStaticObj.CheckCode, "电子面单设置", @"BrowserForm", "DRARELOR.KDGJPrint");
        }

        private void btnPerson_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.Navigate(this, BaseSystemInfo.UserCenterUrl + "ExpressHousekeeper/PersonalInformation?checkCode=" + GlobalStaticObj.CheckCode, "个人资料", @"BrowserForm", "DRARELOR.KDGJPrint");
        }

        private void btnSetSendInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.Navigate(this, BaseSystemInfo.AuthorizeApiUrl + "AdresslibraryManager/Index?checkCode=" + GlobalStaticObj.CheckCode, "发货地址维护", @"BrowserForm", "DRARELOR.KDGJPrint");
        }

        /// <summary>
        /// 菜单跳转 【 查看订单】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem10_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This handler loads the same FrmKDGJPrintData child as btnPrintData_ItemClick, so
            // both menu entries lead to one form.
            ChildFormManagementHelper.LoadMdiForm(this, "FrmKDGJPrintData", "DRARELOR.KDGJPrint");
        }

        private void barButtonItem20_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChildFormManagementHelper.LoadMdiForm(this, "FrmNewAlreadyOrderPrintData", "DRARELOR.KDGJPrint");
        }


        private void btnHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The help page address is built from AuthorizeApiUrl, so it follows whatever server
            // that setting points to.
            var urlGw = BaseSystemInfo.AuthorizeApiUrl + "/gw/help.html";
            WebBrowsers(urlGw);
        }

        private void btnqq1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each contact button passes a fixed ID string to QQHelper.ChatQQ, and changing a
            // contact means editing the string in its handler.
            QQHelper.ChatQQ("100000001");
        }

        private void btnqq2_ItemClick(object sender, ItemClickEventArgs e)
        {
            QQHelper.ChatQQ("100000002");
        }

        private void btnqq3_ItemClick(object sender, ItemClickEventArgs e)
        {
            QQHelper.ChatQQ("100000003");
        }

        private void barButtonItem29_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This button passes the same ID as btnqq3_ItemClick.
            QQHelper.ChatQQ("100000003");
        }

        private void OnlineYanBaoClick(object sender, ItemClickEventArgs e)
        {
            WebBrowsers("http://waybill.courier.example/");
        }

        private void btnYunDanHao_ItemClick(object sender, ItemClickEventArgs e)
        {
            WebBrowsers("http://waybill.courier.example/");
        }

        /// <summary>
        /// 开启任务线程:同步所有基础数据
        /// </summary>
        private void TaskSyncBaseDataAll()
        {
            // The task is built cold, and it runs only once Start is called on the next line.
            Task task = new Task(() => TaskSyncBaseDataHlper.TaskSyncBaseDataAll());
            task.Start();
            // A continuation added after Start still runs even if the sync has already finished.
            // It runs whether the task succeeded or faulted and receives the finished task, so
            // TaskExceptionDispose can inspect any exception.
            task.ContinueWith(TaskExceptionDispose);
        }


        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no components, so the check avoids
            // calling Dispose on null before the base class releases the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
