/*
 * Runs the bill entry form's load steps in a fixed order: status bar setup, an operator alert, the
 * sequence number, SMS defaults and a link tip, then either a background upload or a foreground
 * view load. Phone rules and service types are bound only after that choice. The server time is
 * fetched before the message dialog is shown modally, so the clock check runs only after the
 * dialog closes. Backed-up bills are deleted last, on every path.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.Utils;
using DotNet.Utilities;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 执行录单功能
    /// </summary>
    public partial class FrmEnterBill : BaseForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFormLoad(object sender, EventArgs e)
        {
            SetMaximizeBox(this, true);
            SetControlVisible(StatusLabel, false);
            SetControlVisible(ProgressPanel, false);
            SetBarVisible(StatusBar, true);
            SetControlTag(StatusLabel, 1);

            CachedValue = (string)ResolveCurrentSiteArea(null);
            string macAddress = (string)GetMachineMacAddress(true);
            // If the machine MAC comes back empty, the network adapter MAC is shown instead.
            string alertText = (string)FormatString("用户名:{0}\r\n网点:{1}\r\n所在地区:{2}\r\nMac:{3}", new object[] { GetUserName(GetSystemUserInfo()), GetUserCompanyName(GetSystemUserInfo()), CachedValue, IsEmptyString(macAddress) ? GetNetworkMacAddress() : macAddress });
            ShowAlertMessage(SystemAlert, this, "系统提示", alertText);

            int sequenceNumber = GetNextSequenceNumber();
            SetControlText(statusLabel, sequenceNumber.ToString((IFormatProvider)GetInvariantCulture()));
            // A sequence number of zero is shown in red so the operator notices it.
            if (sequenceNumber == 0)
            {
                SetForeColor(statusLabel, GetRedColor());
            }

            LoadSmsDefaults();
            DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(TipLink, null, (string)SubstringFrom(GetControlText(TipLink), 3), ToolTipLocation.TopRight, ToolTipType.Standard, 4000, true, ToolTipIconType.None, null, 0);

            int billCount = GetBillTotal();
            // Only a count above 100 prompts. For example, 150 prompts, while exactly 100 goes
            // straight to ConfigureView.
            if (billCount > 100)
            {
                if (ShowMessageBoxWithDefault(FormatTextWithArg("本地有{0}条运单数据没有上传服务器，建议立刻上传，是否上传？", billCount), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // The upload is queued on the thread pool and the method continues at once, so
                    // ConfigureView is not called on this path.
                    QueueWorkItem(new WaitCallback(UploadLocalBillsInBackground));
                }
                else
                {
                    // This path runs ConfigureView on the UI thread, with tray balloons before and
                    // after it, and then hides the icon again.
                    SetNotifyIconVisible(TrayIcon, true);
                    SetBalloonTipText(TrayIcon, FormatTextWithArg("正在加载{0}条数据到本地，请稍等", billCount));
                    ShowBalloonNotice(TrayIcon, 2000);
                    ConfigureView(true);
                    SetBalloonTipText(TrayIcon, "全部加载完成");
                    ShowBalloonNotice(TrayIcon, 2000);
                    SetNotifyIconVisible(TrayIcon, false);
                }
            }
            else
            {
                ConfigureView(true);
            }

            // The tag holds both rules joined by "~". The consignee phone copies it so both fields
            // are validated the same way.
            SetControlTag(SenderPhoneText, ConcatThreeStrings(GetMobileRule(), "~", GetPhoneRule()));
            SetControlTag(ReceiverPhoneText, GetControlTag(SenderPhoneText));
            BindComboData(GoodsNameCombo);

            object serverTime = GetServerTime();
            FrmMessageBox frmMessageBox = new FrmMessageBox();
            MessageTitles = new FrmEnterBill.ScriptBridge(frmMessageBox.frmTitleValues);
            InvokeScript(MessageTitles, GetControlText(GetParentForm(this)), CachedValue);
            ShowFormDialog(frmMessageBox);

            string message = "";
            // The local clock is compared with the logon time only when the server time is empty.
            if (IsEmptyString(serverTime))
            {
                DateTime currentTime = GetCurrentDateTime();
                if (IsDateEarlier(currentTime, BaseSystemInfo.UserLogOnTime))
                {
                    message = (string)ConcatStrings(message, FormatString("\r\n\r\n3.电脑时间（{0}）小于登录时间（{1}），请进行调整，以免导致产生错误录单信息。", currentTime, BaseSystemInfo.UserLogOnTime));
                    ShowMessage(message, AppMessage.MSG0000);
                }
            }

            // This step does not wait for a queued upload to finish.
            DeleteBackedUpBills();
        }
    }
}
