/*
 * Event handlers for the bill entry form: key-down handlers strip special characters from several
 * editors and keep numeric fields within bounds. Entering a bill code checks whether the waybill
 * is already signed before saving it. Other handlers clear a field, print-preview the focused grid
 * row and open QQ links. RunStartupChecks runs once loading ends: it shows user details and
 * counts, decides how unsent local bills are handled, sets phone rules and warns about clock
 * problems.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;
using System.ComponentModel;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        /// <summary>
        /// Each filter handler passes a fixed editor to CommonValidate.FilterSpecialChar, whichever
        /// control raised the event; the flag differs only for PickupEdit.
        /// </summary>
        private void FilterSenderKeyDown(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(ConsigneeMobileEdit, true);
        }

        private void FilterComboKeyDown(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(GoodsTypeCombo, true);
        }

        private void FilterReceiverKeyDown(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(PickupEdit, false);
        }

        private void FilterButtonKeyDown(object sender, KeyEventArgs e)
        {
            CommonValidate.FilterSpecialChar(CustomerSelectEdit, true);
        }

        private void ValidateWeightKeyDown(object sender, KeyEventArgs e)
        {
            decimal decVal;
            string strMoney;
            // Empty input is left alone, so the caret is not moved.
            if (FeeWeightEdit.Text.Trim().Length <= 0)
            {
                return;
            }
            strMoney = FeeWeightEdit.Text.Trim();
            // A leading "00" collapses the field to "0", but the cap check below still parses the
            // original text: "005" stays "0", while "00150" parses as 150 and becomes "100".
            if (strMoney.Length >= 2)
                if (strMoney.Substring(0, 2) == "00")
                    FeeWeightEdit.Text = "0";
            if (decimal.TryParse(strMoney, out decVal))
            {
                if (decVal > 100)
                {
                    FeeWeightEdit.Text = "100";
                }
            }
            // Replacing Text resets the caret, so it is pushed past the end with no selection and
            // focus is restored.
            FeeWeightEdit.SelectionStart = FeeWeightEdit.Text.Length + 10;
            FeeWeightEdit.SelectionLength = 0;
            FeeWeightEdit.Focus();
        }

        private void ValidateFreightKeyDown(object sender, KeyEventArgs e)
        {
            decimal maxValue, curValue;
            // CodAmountEdit.Tag holds the upper limit. The check is skipped quietly if the limit
            // is missing, the text is empty, or either value is not a decimal.
            if (CodAmountEdit.Tag == null)
            {
                return;
            }
            if (StringEx.IsNull(CodAmountEdit.Text.Trim()))
            {
                return;
            }
            if (!decimal.TryParse(CodAmountEdit.Tag.ToString(), out maxValue))
            {
                return;
            }
            if (!decimal.TryParse(CodAmountEdit.Text.Trim(), out curValue))
            {
                return;
            }
            // Example: with Tag "5000", typing up to "6000" rewrites the field to "5000";
            // invariant formatting keeps "." as the decimal point.
            if (curValue > maxValue)
            {
                CodAmountEdit.Text = maxValue.ToString(NumberFormatInfo.InvariantInfo);
                CodAmountEdit.SelectionStart = CodAmountEdit.Text.Length + 10;
                CodAmountEdit.SelectionLength = 0;
                CodAmountEdit.Focus();
            }
        }

        /// <summary>
        /// 保价金额输入
        /// </summary>
        private void ValidateInsuranceKeyDown(object sender, KeyEventArgs e)
        {
            decimal maxValue, curValue;
            // MobileEdit.Tag holds the cap, with the same skip rules as the COD amount: no Tag,
            // empty text or an unparsable value leaves the field unchanged.
            if (MobileEdit.Tag == null)
            {
                return;
            }
            if (StringEx.IsNull(MobileEdit.Text.Trim()))
            {
                return;
            }
            if (!decimal.TryParse(MobileEdit.Tag.ToString(), out maxValue))
            {
                return;
            }
            if (!decimal.TryParse(MobileEdit.Text.Trim(), out curValue))
            {
                return;
            }
            if (curValue > maxValue)
            {
                MobileEdit.Text = maxValue.ToString(NumberFormatInfo.InvariantInfo);
                MobileEdit.SelectionStart = MobileEdit.Text.Length + 10;
                MobileEdit.SelectionLength = 0;
                MobileEdit.Focus();
            }
        }

        private void ValidateAmountKeyDown(object sender, KeyEventArgs e)
        {
            string strMoney;
            // Same leading-"00" collapse as the weight field, but with no upper cap.
            if (or0vXsteP2.Text.Trim().Length <= 0)
            {
                return;
            }
            strMoney = or0vXsteP2.Text.Trim();
            if (strMoney.Length >= 2)
                if (strMoney.Substring(0, 2) == "00")
                    or0vXsteP2.Text = "0";
            or0vXsteP2.SelectionStart = or0vXsteP2.Text.Length + 10;
            or0vXsteP2.SelectionLength = 0;
            or0vXsteP2.Focus();
        }

        /// <summary>
        /// 校验是否已签收并保存运单
        /// </summary>
        private void CheckSignedBillOnEnter(object sender, EventArgs e)
        {
            string signTime = null;
            //已签收
            if (DRARELOR.WayBill.Utilities.SignBill.IsSignBill(BillCodeEdit.Text.Trim(), ref signTime))
            {
                DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(BillCodeEdit, null, "该运单已被签收，无法录单", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                StatusLabel2.Refresh();
                BillCodeEdit.SelectAll();
                return;
            }
            // Defaults are saved before SaveBill and restored after it. Errors are caught and
            // handed to ExceptionHandle, so RestoreDefaults still runs when saving fails.
            SaveDefaults();
            try
            {
                SaveBill(null);
            }
            catch (Exception ex)
            {
                ExceptionHandle.HandleSys(this, ex, DoProcess);
            }
            RestoreDefaults();
            // The extra info text is kept for the next bill only when auto-save is checked.
            if (!AutoSaveCheck.Checked)
            {
                ExtraInfoEdit.Text = "";
            }
        }

        private void HandleBillClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Delete键删除字段
        /// </summary>
        private void ClearOnDeleteButton(object sender, ButtonPressedEventArgs e)
        {
            // Only a button whose Tag reads "Delete", in any case, clears the bill code list
            // editor.
            if (e.Button.Tag.ToString().Equals("Delete", StringComparison.OrdinalIgnoreCase))
            {
                BillCodeListEdit.Text = string.Empty;
            }
        }

        private void HandleFormValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void OpenWebLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            JoinQqGroup();
        }

        /// <summary>
        /// 打印预览选中运单
        /// </summary>
        private void PrintSelectedBill(object sender, EventArgs e)
        {
            // An empty grid has no focused row to read, so nothing is printed.
            if (BillGridView.RowCount == 0)
            {
                return;
            }
            string billCode = BillGridView.GetFocusedRowCellValue(DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldBILL_CODE).ToString();

            if (StringEx.IsNull(billCode))
            {
                return;
            }
            // The report is built from the bill code alone and shown through the DevExpress print
            // preview.
            ShowPrintPreview(new ReportPrintTool(new FrmBillReport(billCode)));
        }

        private void OpenQQChat(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string QQ = (string)GetProjectManagerQQ();
            // ChatQQ tries the desktop client first. If it fails, the user may fall back to a web
            // chat.
            if (!DRARELOR.WayBill.Utilities.QQHelper.ChatQQ(QQ, false))
            {
                //失败时
                if (XtraMessageBox.Show("打开QQ聊天失败，是否使用网页打开QQ聊天？", AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                {
                    ChatQqOnWeb(QQ);
                }
                return;
            }
        }

        /// <summary>
        /// 系统加载完成后的检查
        /// </summary>
        private void RunStartupChecks(object sender, EventArgs e)
        {
            SetMaximizeBox(this, true);
            lblLoading.Visible = false;
            mainPanel.Visible = false;
            ToolBar.Visible = true;
            lblLoading.Tag = 1;
            // The MAC lookup by flag is preferred; if it yields nothing, the network-info lookup
            // is shown instead.
            string newMac = (string)GetMacAddressByFlag(true);
            string text = string.Format("用户名:{0}\r\n网点:{1}\r\n所在地区:{2}\r\nMac:{3}",
                BaseSystemInfo.UserInfo.UserName,
                BaseSystemInfo.UserInfo.CompanyName,
                DefaultLookupValue,
                StringEx.IsNull(newMac) ? GetMacAddressByNetInfo() : newMac);
            ShowAlertMessage(alertNotifier, this, "系统提示", text);

            int todayCount = GetTodayBillCount();
            StatusLabel.Text = todayCount.ToString(NumberFormatInfo.InvariantInfo);
            // A zero count for today is shown in green.
            if (todayCount == 0)
            {
                SetForeColor(StatusLabel, Color.Green);
            }
            LoadCheckStates();
            DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(linkQQ, null, linkQQ.Text.Substring(3), ToolTipLocation.TopRight, ToolTipType.Standard, 4000, true, ToolTipIconType.None, null, 0);

            int localCount = GetLocalBillCount();
            // More than 100 unsent local bills prompts an upload. Yes queues UploadLocalBills on
            // the thread pool and skips SetupBillForm here. No loads the form synchronously
            // between two tray balloon messages, with the tray icon visible only for that time.
            if (localCount > 100)
            {
                if (XtraMessageBox.Show(string.Format("本地有{0}条运单数据没有上传服务器，建议立刻上传，是否上传？", localCount), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(UploadLocalBills));
                }
                else
                {
                    trayIcon.Visible = true;
                    SetBalloonTipText(trayIcon, string.Format("正在加载{0}条数据到本地，请稍等", localCount));
                    ShowBalloonTipForIcon(trayIcon, 2000);
                    SetupBillForm(true);
                    SetBalloonTipText(trayIcon, "全部加载完成");
                    ShowBalloonTipForIcon(trayIcon, 2000);
                    trayIcon.Visible = false;
                }
            }
            else
            {
                SetupBillForm(true);
            }

            // Mobile and phone rules are joined with "~" and shared by ExtraInfoEdit and
            // BillNoTextEdit through their Tag.
            ExtraInfoEdit.Tag = GetMobileRule() + "~" + GetPhoneRule();
            BillNoTextEdit.Tag = ExtraInfoEdit.Tag;
            GoodsTypeCombo.Focus();

            string serverDateTime = Convert.ToString(GetServerDateTime());
            // The message box form only supplies the frmTitleValues callback. That callback is
            // invoked with the parent form's caption and DefaultLookupValue, and the form is
            // disposed right after.
            FrmMessageBox messageBox = new FrmMessageBox();
            titleValues = new ControlInvokeHandler(messageBox.frmTitleValues);
            InvokeCallbackWithArgs(titleValues, ((Control)FindParentForm(this)).Text, DefaultLookupValue);
            messageBox.Dispose();
            string warning = "";
            // Without a server time, the local clock is checked against the logon time. A clock
            // running earlier than logon gets a warning.
            if (StringEx.IsNull(serverDateTime))
            {
                DateTime now = DateTime.Now;
                if (now < BaseSystemInfo.UserLogOnTime)
                {
                    warning = warning + string.Format("\r\n\r\n3.电脑时间（{0}）小于登录时间（{1}），请进行调整，以免导致产生错误录单信息。", now, BaseSystemInfo.UserLogOnTime);
                    XtraMessageBox.Show(warning, AppMessage.MSG0000);
                }
            }
            // Backup bills are deleted as the last startup step.
            DeleteBackupBills();
        }
    }
}
