/*
 * Event handlers for the waybill entry form. They read the focused row of BillGridView, call
 * helper and business methods, and report results through message boxes, the clipboard or a
 * browser. Handlers that need a waybill first check GetViewRowCount, then pull cell values by the
 * DRARELOR_BILLEntity field names, so the focused row is the state they all share. Tool handlers
 * open modal dialogs owned by this form. The import handler refreshes the grid through
 * OnRefreshItemClick only when its dialog returns OK. The tab handler fills the weather and IP
 * labels only while the weather label is still empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DevExpress.XtraBars.Ribbon;
using DotNet.WinForm;
using DevExpress.XtraEditors.Controls;
using System.Dynamic;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        /// <summary>
        /// Builds the routing code from the focused row's sender and receiver areas and loads,
        /// shows it together with the bill code, then copies it to the clipboard.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FetchBigHeadPen(object sender, EventArgs e)
        {
            // With no rows there is no focused row to read, so the handler returns without any
            // message.
            if (GetViewRowCount(BillGridView) == 0)
            {
                return;
            }

            string sendProvince = GetFocusedCellValue(BillGridView, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_PROVINCE).ToString();
            string sendCity = GetFocusedCellValue(BillGridView, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_CITY).ToString();
            string sendCounty = GetFocusedCellValue(BillGridView, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_COUNTY).ToString();
            string loadDeparture = GetFocusedCellValue(BillGridView, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldLOAD_DEPARTURE).ToString();
            string receiveProvince = GetFocusedCellValue(BillGridView, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE).ToString();
            string receiveCity = GetFocusedCellValue(BillGridView, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_CITY).ToString();
            string receiveCounty = GetFocusedCellValue(BillGridView, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_COUNTY).ToString();
            string loadDestination = GetFocusedCellValue(BillGridView, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldLOAD_DESTINATION).ToString();

            // Province, city and county are joined with commas in that order; for example, the
            // parts A, B and C become "A,B,C". The sender string goes with the departure load and
            // the receiver string with the destination load.
            List<string> sendAreas = new List<string>() { sendProvince, sendCity, sendCounty };
            List<string> receiveAreas = new List<string>() { receiveProvince, receiveCity, receiveCounty };

            string bigHeadPen = (string)GetRemarkInfo(String.Join(",", sendAreas), loadDeparture, String.Join(",", receiveAreas), loadDestination);
            string billCode = GetFocusedCellValue(BillGridView, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldBILL_CODE).ToString();

            // An empty result is reported with the bill code, and the clipboard is left untouched.
            if (IsEmptyString(bigHeadPen))
            {
                ShowMessage(FormatTextWithArg("{0}单号的大头笔获取不正确", billCode), DotNet.Utilities.AppMessage.MSG0000);
                return;
            }

            ShowMessage(FormatString("{0}单号的大头笔是：{1}\r\n确定复制到剪贴板。", billCode, bigHeadPen), DotNet.Utilities.AppMessage.MSG0000);
            // The clipboard is changed only on the non-empty path: it is cleared first and then
            // set to the routing code.
            ClearClipboard();
            SetClipboardText(bigHeadPen);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenCalculatorClick(object sender, EventArgs e)
        {
            ToolHelper.OpenCalculator(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenNotepadClick(object sender, EventArgs e)
        {
            ToolHelper.OpenNotePad(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowInfoClick(object sender, EventArgs e)
        {
            // Any exception from GetNetworkInfo or the message is logged and swallowed, so a
            // failed click shows nothing.
            try
            {
                ShowMessage(GetNetworkInfo(), DotNet.Utilities.AppMessage.MSG0000);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        /// <summary>
        /// With an empty grid the mobile info dialog opens without a number. Otherwise the focused
        /// row's receiver phone must be exactly 11 characters long; a 10-character value, for
        /// example, shows a warning instead of the dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenMobileInfoClick(object sender, EventArgs e)
        {
            if (GetViewRowCount(BillGridView) == 0)
            {
                ShowDialogWithOwner(new FrmMobileInfo(), this);
                return;
            }

            string receivePhone = GetFocusedCellValue(BillGridView, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_PHONE).ToString();
            if (GetStringLength(receivePhone) == 11)
            {
                ShowDialogWithOwner(new FrmMobileInfo(receivePhone), this);
            }
            else
            {
                ShowMessage("手机号码不符合11位数字要求", DotNet.Utilities.AppMessage.MSG0000);
            }
        }

        /// <summary>
        /// Reports the sign-off state of one bill code as seen by two checks, SignBill.IsSignBill
        /// and SignBill.IsSignBillForJava.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckSignStatusClick(object sender, EventArgs e)
        {
            try
            {
                string billCode;
                // A blank or whitespace-only BillCodeEdit falls back to a fixed bill code;
                // otherwise the trimmed text is used.
                if (IsEmptyString(TrimString(GetControlText(BillCodeEdit))))
                {
                    billCode = "361085698273";
                }
                else
                {
                    billCode = (string)TrimString(GetControlText(BillCodeEdit));
                }
                string message = null;

                // Both checks always run before their results are combined.
                bool netSigned = SignBill.IsSignBill(billCode, ref message);
                bool javaSigned = SignBill.IsSignBillForJava(billCode, ref message);

                // Only when both checks return true is the bill shown as signed, in a dialog. Any
                // other pair, such as Net true and Java false, shows both flags in a plain
                // message.
                if (netSigned & javaSigned)
                {
                    ShowMessageDialog(FormatWithArgs("Net:{0}\r\nJava:{1}\r\n{2}单号已签收", true, true, billCode));
                }
                else
                {
                    ShowMessage(FormatString("Net:{0}\r\nJava:{1}", netSigned, javaSigned), DotNet.Utilities.AppMessage.MSG0000);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either check are logged, and no message is shown.
                LogException(ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenQqChatClick(object sender, EventArgs e)
        {
            OpenQqChat(this, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // RefreshControlState runs on every tab change, before the tab is tested.
            RefreshControlState(this);

            if (GetSelectedTabPage(mainTabControl) != billTabPage)
            {
                return;
            }

            // The lookups are skipped whenever weatherLabel already has text. If the weather lookup
            // returned nothing, the label stays empty and the next visit to the bill tab tries
            // again.
            if (!IsEmptyString(TrimString(GetControlText(weatherLabel))))
            {
                return;
            }

            string weather = (string)GetWeatherInfo();
            if (!IsEmptyString(weather))
            {
                SetControlText(weatherLabel, ConcatStrings("天气：", weather));
            }

            // The IP lookup runs whether or not weather was found; an empty IP leaves ipLabel as
            // it was.
            string ip = (string)GetNetworkInfo();
            if (IsEmptyString(ip))
            {
                return;
            }
            SetControlText(ipLabel, ConcatStrings("IP：", ip));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrintBarCodeClick(object sender, EventArgs e)
        {
            ShowDialogWithOwner(new FrmPrintBarCode(), this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckLoginExpiryClick(object sender, EventArgs e)
        {
            // Asks whether the current user's OpenId still exists and shows a not-expired or a
            // re-login message accordingly.
            if (CheckOpenIdExists(GetUserOpenId(GetSystemUserInfo())))
            {
                ShowMessageDialog("未过期");
            }
            else
            {
                ShowMessageDialog("登录超时，请重新登录。");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenDownloadLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            OpenUrlInBrowser("http://pan.baidu.com/s/12MOHK");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenBillTrackingClick(object sender, EventArgs e)
        {
            // The tracking address always carries the user's OpenId.
            string url = (string)ConcatStrings("http://bills.courier.example/bill.aspx?OpenId=", GetUserOpenId(GetSystemUserInfo()));

            // The bill code is appended as a second query parameter only when the grid has rows
            // and the focused code is non-empty.
            if (GetViewRowCount(BillGridView) > 0)
            {
                string billCode = GetFocusedCellValue(BillGridView, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldBILL_CODE).ToString();
                if (!IsEmptyString(billCode))
                {
                    url = (string)ConcatStrings(url, ConcatStrings("&bill=", billCode));
                }
            }

            OpenUrlInBrowser(url);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenTrackRecordClick(object sender, EventArgs e)
        {
            // IsOpen is read through the type, so it is a static flag shared across instances.
            // When it is set, the form from GetTrackRecordForm is made visible and maximized
            // instead of being shown again.
            if (FrmBillTrackRecord.IsOpen)
            {
                var trackRecordForm = GetTrackRecordForm();
                SetControlVisible(trackRecordForm, true);
                SetWindowState(trackRecordForm, System.Windows.Forms.FormWindowState.Maximized);
            }
            else
            {
                // The flag is set before the form is shown, so a second click takes the first
                // branch.
                FrmBillTrackRecord.IsOpen = true;
                ShowControl(GetTrackRecordForm());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SnapScreenClick(object sender, EventArgs e)
        {
            FrmSnapScreen snapScreen = new FrmSnapScreen();

            // The snapshot dialog is owned by this form; only an OK result produces the success
            // message, and any other result is silent.
            SetFormOwner(snapScreen, this);

            if (ShowFormDialog(snapScreen) == System.Windows.Forms.DialogResult.OK)
            {
                ShowMessage("截图成功，已复制到剪贴板", DotNet.Utilities.AppMessage.MSG0000);
            }
            ReleaseComponent(snapScreen);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateShortcutClick(object sender, EventArgs e)
        {
            // The icon path is built from the application's startup path plus \test.ico.
            CreateShortcut(@"文本文档", @"C:\Windows\notepad.exe", 0, @"记事本", ConcatStrings(GetStartupPath(), @"\test.ico"), "CTRL+ALT+F11");

            ShowMessage(@"创建成功！");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenPingClick(object sender, EventArgs e)
        {
            // FrmPing is shown modally without an owner, unlike the dialogs that go through
            // ShowDialogWithOwner or SetFormOwner.
            ShowFormDialog(new FrmPing());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenPanLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenUrlInBrowser("http://pan.baidu.com/s/18SLQY");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenBillStatusClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowDialogForm(new FrmBillStatus());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenHomePageClick(object sender, EventArgs e)
        {
            // The {OpenId} placeholder in this template is filled from the system user info by
            // GetUserParameterValue before the address is opened.
            string url = "http://yd.courier.example/Home/GoTo?OpenId={OpenId}&ReturnURL=/MainFrame/Index";
            url = (string)GetUserParameterValue(GetSystemUserInfo(), url, null);
            OpenUrlInBrowser(url);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenQqChatMenuClick(object sender, EventArgs e)
        {
            OpenQqChat(this, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetLookupClick(object sender, EventArgs e)
        {
            // Restores SenderAreaLookUp to CachedValue, the same reset that ResetFormFields performs.
            SetControlText(SenderAreaLookUp, CachedValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenHelpClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // One click opens the chat and then the help page.
            OpenQqChat(this, null);
            OpenUrlInBrowser("http://yd.courier.example/Help/Index");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenPinyinLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenUrlInBrowser("http://pinyin.sogou.com/");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenZpaClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OpenUrlInBrowser("https://portal.courier.example/gw/index.html");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportDataClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Two fixed company codes are refused with an OK-only message, and the handler returns
            // before the import dialog is created.
            if (AreStringsEqual(GetUserCompanyCode(GetSystemUserInfo()), "02100")
                || AreStringsEqual(GetUserCompanyCode(GetSystemUserInfo()), "88888"))
            {
                ShowConfirmMessage("上海总部不允许录单", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            FrmImportDataByDRARELORPrint importForm = new FrmImportDataByDRARELORPrint();
            SetFormOwner(importForm, this);
            // The grid is refreshed only on OK. ReleaseComponent runs after the dialog closes
            // whatever its result.
            if (ShowFormDialog(importForm) == System.Windows.Forms.DialogResult.OK)
            {
                OnRefreshItemClick(null, null);
            }
            ReleaseComponent(importForm);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnBlankItemClick(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearLocalDataClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Nothing is deleted unless the user answers Yes; Button1 is the default.
            if (ShowMessageBoxWithDefault("您确定要清空本地录单数据吗？清空后无法恢复。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            // A count of zero or less from DeleteTable is treated as a failure or as nothing to
            // delete, and the grid keeps its current data.
            if (DeleteTable(InformationService) <= 0)
            {
                ShowMessageBox("数据清空失败或暂无可以清空的数据.", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            ShowMessageBox("成功清空数据。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            // After a successful delete, the grid is rebound to the table named table1Name from
            // the session's data set.
            DataTable billTable = (System.Data.DataTable)GetTableByName(GetDataSetTables(GetSessionInfo()), "table1Name");
            SetGridDataSource(BillGrid, billTable);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetFormFields(object sender, EventArgs e)
        {
            // Reloads the sender info, restores SenderAreaLookUp to CachedValue and blanks the customer
            // and consigner fields. Other fields are not touched.
            LoadSenderInfo();
            SetControlText(SenderAreaLookUp, CachedValue);
            SetControlText(CustomerButton, "");
            SetControlText(SenderPhoneText, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleCheckBoxes(object sender, EventArgs e)
        {
            // AgreeCheckEdit is always set to the opposite of ReceiverMarkCheck; checking
            // ReceiverMarkCheck, for example, unchecks AgreeCheckEdit.
            if (IsCheckEditChecked(ReceiverMarkCheck))
            {
                SetCheckEditChecked(AgreeCheckEdit, false);
            }
            else
            {
                SetCheckEditChecked(AgreeCheckEdit, true);
            }
        }
    }
}
