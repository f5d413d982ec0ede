/*
 * Switches the scan form between online and offline modes when network availability changes, and
 * wraps remote surface queries into parameterless methods that store their results in form fields.
 * The handler runs its work on the UI thread, sets the global OnInternet flag and enables or
 * disables three checkboxes that hold online-only options. On Windows XP only loss of the network
 * is handled: a status dialog is shown and a separate helper program is started. Each Invoke
 * method reads shared fields such as strBillCode and transferCenter, so those must hold the
 * intended values before the call.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.Scan.Business;

namespace DRARELOR.Scan
{
    public partial class FrmElectronicBalanceScan : BaseForm
    {
        #region 网络状态改变
        /// <summary>
        /// NetworkChange events arrive on a thread-pool thread, so all work is passed to Invoke,
        /// which runs it on the UI thread and blocks until it finishes.
        /// </summary>
        public void NetworkChange_NetworkAvailabilityChanged(object sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                // On XP, regaining the network does nothing here: the checkboxes stay disabled and
                // OnInternet stays false.
                if (UCHelper.IsWindowsXP)
                {
                    //脱机模式
                    if (!e.IsAvailable)
                    {
                        // Each checkbox is unchecked as well as disabled, so no online-only option
                        // stays selected while offline.
                        BaseSystemInfo.OnInternet = false;
                        chkUpSite.Checked = false;
                        chkUpSite.Enabled = false;
                        chkBillGrantSite.Checked = false;
                        chkBillGrantSite.Enabled = false;
                        chkBillIn.Checked = false;
                        chkBillIn.Enabled = false;
                        DRARELOR.Scan.Utilities.SoundAlert.PlayWrongSound();

                        FrmNetworkStatus networkStatus = new FrmNetworkStatus();
                        // ShowDialog blocks, so the helper program is started only after the
                        // status dialog closes.
                        networkStatus.ShowDialog(this);

                        #region 启动脱机任务

                        string fileName = BaseSystemInfo.StartupPath + "\\DRARELOR.Termination.exe";
                        if (System.IO.File.Exists(fileName))
                        {
                            System.Diagnostics.ProcessStartInfo info = new  System.Diagnostics.ProcessStartInfo();
                            // The absolute path checked above is the one started.
                            info.FileName = fileName;
                            // The current process name is passed as the helper's only argument.
                            info.Arguments = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                            try
                            {
                                System.Diagnostics.Process.Start(info);
                            }
                            catch (Exception ex)
                            {
                                // A failure to start the helper is logged and not rethrown, so the
                                // event handler still returns normally.
                                FileUtil.WriteException(BaseSystemInfo.UserInfo, ex, null);
                            }
                        }

                        #endregion
                    }
                }
                else
                {
                    // A bool switch needs only the true and false cases; the default branch can
                    // never run.
                    switch (e.IsAvailable)
                    {
                        case true:
                            //联机模式
                            BaseSystemInfo.OnInternet = true;
                            // Going online re-enables the options but leaves them unchecked, so
                            // the user has to select them again.
                            chkUpSite.Checked = false;
                            chkUpSite.Enabled = true;
                            chkBillGrantSite.Checked = false;
                            chkBillGrantSite.Enabled = true;
                            chkBillIn.Checked = false;
                            chkBillIn.Enabled = true;
                            DevExpress.XtraEditors.XtraMessageBox.Show(this, "网络已经连接，软件将进入联机扫描状态。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Focus returns to the bill code box with its text selected, so the
                            // next scan replaces the old code.
                            txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            break;
                        case false:
                            //脱机模式
                            BaseSystemInfo.OnInternet = false;
                            chkUpSite.Checked = false;
                            chkUpSite.Enabled = false;
                            chkBillGrantSite.Checked = false;
                            chkBillGrantSite.Enabled = false;
                            chkBillIn.Checked = false;
                            chkBillIn.Enabled = false;
                            DevExpress.XtraEditors.XtraMessageBox.Show(this, "网络已经断开，软件将进入脱机扫描状态。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            break;
                        default:
                            break;
                    }
                }
            }));
        }
        #endregion
        /// <summary>
        /// 调用方法
        /// </summary>
        private void InvokeSiteResidualAmount_1()
        {
            // The _1 and _2 variants make the same call and differ only in which result field they
            // fill, so two results can be kept apart. The void, parameterless signature matches
            // delegates such as Action or ThreadStart.
            resultSiteResidualAmount_1 = surfaceInvoke.GetSiteResidualAmount(this.UserInfo.CompanyCode, this.UserInfo.CompanyName, upperSiteCode, upperSite, transferCenter);
        }

        private void InvokeSiteResidualAmount_2()
        {
            resultSiteResidualAmount_2 = surfaceInvoke.GetSiteResidualAmount(this.UserInfo.CompanyCode, this.UserInfo.CompanyName, upperSiteCode, upperSite, transferCenter);
        }

        private void InvokeUpSiteInfo_1()
        {
            // strBillCode is read at the moment the method runs, not when the method is handed
            // out.
            resultUpSiteInfo_1 = surfaceInvoke.GetUpSiteInfo(strBillCode);
        }

        private void InvokeUpSiteInfo_2()
        {
            resultUpSiteInfo_2 = surfaceInvoke.GetUpSiteInfo(strBillCode);
        }

        private void InvokeSiteFromGrantRecords_1()
        {
            resultSiteFromGrantRecords_1 = surfaceInvoke.CheckBillGrantSite(strBillCode);
        }

        private void InvokeSiteFromGrantRecords_2()
        {
            resultSiteFromGrantRecords_2 = surfaceInvoke.CheckBillGrantSite(strBillCode);
        }

        private void InvokeUpSiteAndSiteResidualAmount_1()
        {
            resultUpSiteAndSiteResidualAmount_1 = surfaceInvoke.GetUpSiteAndSiteResidualAmount(strBillCode, transferCenter);
        }

        private void InvokeUpSiteAndSiteResidualAmount_2()
        {
            resultUpSiteAndSiteResidualAmount_2 = surfaceInvoke.GetUpSiteAndSiteResidualAmount(strBillCode, transferCenter);
        }
    }
}
