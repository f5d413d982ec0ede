/*
 * Steps an entry form through the rows of BillTable, matching each row by its one-based RN column.
 * Each step loads the row into the editor, enables or disables the next and next-page labels, and
 * shows progress as "n/total". The shared currentIndex drives both the stepping and the closing
 * logic. A single user can be picked in a selection dialog opened from a button or with Alt+Down;
 * the name goes into the editor's Text and the code into its Tag. On closing, the form unlocks the
 * bills it has not reached, submits the entered ones, or refuses to close until they are
 * submitted. A receiver phone that matches the first of two patterns turns on two SMS-related
 * options; otherwise they are cleared and disabled.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DRARELOR.BillPrint;
using DotNet.Model;
using DotNet.Model.ViewModel;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.Platform.API;
using DRARELOR.WayBill.BillBll;
using DRARELOR.WayBill.Utilities;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrintingLinks;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using Model;
using ComputerInfo;
using Newtonsoft.Json;
using sys_client.Handler;
using sys_client.Handler.SystemFunction.EditPrintModle;
using System.Web.Script.Serialization;
using System.Management;

using System.Diagnostics.Eventing.Reader;
using System.Linq;
using DRARELOR.WayBill.Models.Weight;
using System.Text.RegularExpressions;
using System.Threading;
using DRARELOR.Scan.common;
using DRARELOR.WayBill;
using System.Net.Http;
using System.Net.Http.Headers;
using DRARELOR.Platform.API.Class;
using DRARELOR.Platform.API.BasisArchives;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 速递单录入维护
    /// </summary>
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        /// <summary>
        /// 下一单
        /// </summary>
        private void HandleNextBillClick()
        {
            // These returns come before the try, so the finally block, which reads BillTable.Rows,
            // is skipped for a null or empty table.
            if (BillTable == null)
            {
                return;
            }
            if (BillTable.Rows.Count == 0)
            {
                return;
            }
            try
            {
                // The previous bill's fields are cleared and focus moves to the first input before
                // the index advances.
                ClearBillFields(false);
                ReceiveManEdit.Focus();
                currentIndex++;

                // Past the last row nothing is loaded; only the next-page label stays enabled.
                if (currentIndex >= BillTable.Rows.Count)
                {
                    NextPageLabel.Enabled = true;
                    NextLabel.Enabled = false;
                }
                else
                {
                    NextPageLabel.Enabled = true;
                    NextLabel.Enabled = true;

                    if (currentIndex < BillTable.Rows.Count)
                    {
                        // Rows are found by RN, not by position. RN is one-based while
                        // currentIndex is zero-based, so with currentIndex 1 the row with RN 2 is
                        // loaded.
                        var _DataRow =
                                    BillTable.Rows.Cast<DataRow>().Where(dr => dr["RN"].ToInt() == currentIndex + 1)
                                    .ToArray();
                        // If no row has that RN, the method returns, but the finally block still
                        // re-enables the panels and updates the progress.
                        if (_DataRow.Length == 0)
                        {
                            return;
                        }
                        // Rows whose DATA_STATE contains 拉取 are loaded with false as the second
                        // argument; all others are loaded with true.
                        if ((_DataRow[0]["DATA_STATE"]).ToString().Contains("拉取"))
                        {
                            LoadBillDetails(_DataRow[0], false);
                        }
                        else
                        {
                            LoadBillDetails(_DataRow[0], true);
                        }
                    }
                    //如果下一单按钮点击超过了 录入数据  将当前行置为最大行
                    if (currentIndex > BillTable.Rows.Count)
                    {
                        currentIndex = BillTable.Rows.Count;
                        var _DataRow =
                                BillTable.Rows.Cast<DataRow>().Where(dr => dr["RN"].ToInt() == currentIndex).ToArray();
                        if (_DataRow.Length != 0)
                        {
                            LoadBillDetails(_DataRow[0], true);
                        }
                        RecordedCountLabel.Text = BillTable.Rows.Count.ToString(CultureInfo.InvariantCulture);
                        UnrecordedCountLabel.Text = (BillTable.Rows.Count - currentIndex).ToString(CultureInfo.InvariantCulture);
                    }
                    if (currentIndex == BillTable.Rows.Count)
                    {
                        NextPageLabel.Enabled = true;
                        NextLabel.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown; the finally block still re-enables the panels.
                LogException(ex);
                MessageBoxEx.Show("下一单按钮事件错误", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                //启用 运单信息面板
                MainPanel.Enabled = true;
                // The finally block runs on every path inside the try, including the early return
                // when no row matches.
                CheckGroup.Enabled = true;

                // nextRow is the one-based number of the row on screen. With 3 rows and
                // currentIndex 2, nextRow is 3, so the next label is disabled and progress reads
                // "3/3". At currentIndex 3, nextRow is 4, which exceeds the count, so progress
                // stays at "3/3".
                int nextRow = currentIndex + 1;
                if (nextRow == BillTable.Rows.Count)
                {
                    NextPageLabel.Enabled = true;
                    NextLabel.Enabled = false;
                }
                if (nextRow <= BillTable.Rows.Count)
                {
                    progressLabel.Text = $"{nextRow}/{BillTable.Rows.Count}";
                }
            }
        }

        /// <summary>
        /// The two buttons are told apart by their Tag, compared case-insensitively. Buttons
        /// without a Tag do nothing.
        /// </summary>
        private void HandleUserButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == null)
            {
                return;
            }
            if (e.Button.Tag.ToString().Equals("Select", StringComparison.OrdinalIgnoreCase))
            {
                // The current user's company code is passed as the organize id, which limits the
                // choice to that company.
                ShowUserSelect(null, (string)GetCompanyCode(GetCurrentUser()), null);
            }
            else if (e.Button.Tag.ToString().Equals("Delete", StringComparison.OrdinalIgnoreCase))
            {
                // Clearing both values matters because the selected code is kept in Tag, not in
                // Text.
                UserSelectEdit.Text = string.Empty;
                UserSelectEdit.Tag = null;
            }
        }

        /// <summary>
        /// Every option is set on each call: single selection, no empty choice, no company
        /// switching, and the scope from the parameters. If the dialog returns anything but OK, the
        /// method returns Cancel and leaves the editor untouched.
        /// </summary>
        public DialogResult ShowUserSelect(string[] userIds, string organizeId, string roleId)
        {
            var frm = (FrmUserSelect)GetCachedForm(GetCacheManager(), "FrmUserSelect", "DotNet.WinForm");
            SetAllowNull(frm, false);
            SetAllowCompanySelect(frm, false);
            SetMultiSelect(frm, false);
            SetUserIds(frm, userIds);
            SetOrganizeId(frm, organizeId);
            SetRoleId(frm, roleId);
            SetPermissionCode(frm, GetCompanyCode(GetCurrentUser()));
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return DialogResult.Cancel;
            }
            // The full name is shown to the user, and the code is stored in Tag for later use.
            UserSelectEdit.Text = (string)GetSelectedFullName(frm);
            UserSelectEdit.Tag = GetSelectedCode(frm);
            ApplyControlState(this);
            return DialogResult.OK;
        }

        private void HandleSelectKeyDown(object sender, KeyEventArgs e)
        {
            // Alt+Down opens the same selector as the Select button.
            if (e.KeyCode == Keys.Down && e.Modifiers == Keys.Alt)
            {
                ShowUserSelect(null, (string)GetCompanyCode(GetCurrentUser()), null);
            }
        }

        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Button2 makes No the default answer. Choosing No cancels the close and skips
                // every reset below.
                if (MessageBoxEx.Show($"确认退出窗体吗？", AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

                if (BillTable != null && BillTable.Rows.Count != 0)
                {
                    // A currentIndex below the row count means some bills were never reached.
                    if (currentIndex != BillTable.Rows.Count)
                    {
                        // --已录数量 == 0
                        if (RecordedCountLabel.Text == "0")
                        {
                            // --单号txBillCode当前单，未录单(已扫描未录)
                            if (CommonValidate.LockOrUnLockBill((from DataRow p in BillTable.Select(" RN >= " + currentIndex) select p["BILL_CODE"].ToString()).ToArray(), false))
                            {
                                // The wait form is shown only after unlocking succeeds. The
                                // unlocked bills are the rows with RN at least currentIndex; for
                                // example, currentIndex 2 unlocks RN 2, 3 and onward.
                                if (splashManager.IsSplashFormVisible == false)
                                {
                                    splashManager.ShowWaitForm();
                                }
                                // DoEvents lets the wait form paint before the one-second sleep
                                // blocks the UI thread.
                                Application.DoEvents();
                                splashManager.SetWaitFormCaption("请稍后");
                                splashManager.SetWaitFormDescription("正在关闭.....");
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                        else if (MessageBoxEx.Show($"已录：{RecordedCountLabel.Text}，未录：{UnrecordedCountLabel.Text}，需要将已录的{RecordedCountLabel.Text}条运单数据提交服务器吗?", AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            // Submission goes through the register handler, called with null
                            // arguments.
                            BtnRegister_Click(null, null);
                        }
                        else
                        {
                            // When the user declines to submit, the same range of bills is
                            // unlocked behind the wait form, and the result of the unlock is not
                            // checked.
                            if (splashManager.IsSplashFormVisible == false)
                            {
                                splashManager.ShowWaitForm();
                            }
                            splashManager.SetWaitFormCaption("请稍后");
                            splashManager.SetWaitFormDescription("正在关闭.....");
                            CommonValidate.LockOrUnLockBill((from DataRow p in BillTable.Select(" RN >= " + currentIndex) select p["BILL_CODE"].ToString()).ToArray(), false);
                        }
                    }
                    else if (ValidateBillInput())
                    {
                        // 如果未提交 提示
                        if (BillTable.Rows.Count != 0)
                        {
                            // All rows were reached and the input is valid, so the close is
                            // cancelled until the user submits the bills.
                            DotNet.Utilities.MessageBoxEx.Show($"请提交{BillTable.Rows.Count}条运单数据到服务器", AppMessage.MSG0000);
                            e.Cancel = true;
                        }
                        else
                        {
                            Close();
                        }
                    }
                    else
                    {
                        // Failed validation also cancels the close.
                        e.Cancel = true;
                    }
                    // BillTable is set to null only when the close goes ahead.
                    if (!e.Cancel)
                    {
                        BillTable = null;
                    }
                }
                // These resets run only when the close goes ahead.
                if (!e.Cancel)
                {
                    IsOpen = false;
                    ActiveForm = null;
                    currentIndex = 0;
                }
                // The wait form is closed only if one of the branches above showed it.
                if (splashManager != null && splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
            }
            catch (Exception ex)
            {
                LogException(ex);
                MessageBoxEx.Show("关闭窗体错误", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Exceptions are logged and shown, and DialogResult is set to OK on every path, including
                // a cancelled close.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void HandleFormLoad(object sender, EventArgs e)
        {

        }

        private void HandleReceiverPhoneValidated(object sender, EventArgs e)
        {
            // No check runs while no bills are loaded, when the phone is blank, or when the editor
            // has no patterns in its Tag.
            if (BillTable?.Rows == null) { return; }
            if (BillTable.Rows.Count == 0) { return; }
            if (ReceivePhoneEdit.Text.Trim().Length == 0) { return; }
            if (ReceivePhoneEdit.Tag == null) { return; }

            // Tag holds two regex patterns separated by '~'. A Tag without '~' would make
            // rowArr[1] throw.
            string[] rowArr = ReceivePhoneEdit.Tag.ToString().Split('~');
            string phone = ReceivePhoneEdit.Text.Trim();
            bool isCheckMouth = Regex.IsMatch(phone, rowArr[0]);
            bool isCheckQuan = Regex.IsMatch(phone, rowArr[1]);
            // If neither pattern matches, focus and selection return to the phone, and after a
            // half-second pause a message asks for a landline or mobile number. Both options stay
            // as they were.
            if (!isCheckMouth && !isCheckQuan)
            {
                ReceivePhoneEdit.Focus();
                ReceivePhoneEdit.SelectAll();
                Thread.Sleep(500);
                MessageBoxEx.Show("请输入正确的收件电话，支持座机和手机", AppMessage.MSG0000);
                return;
            }
            // Each check box takes the value stored under its control Name from the SmsDefaults
            // entries that pass the predicate. If several entries pass, the last one wins.
            if (isCheckMouth)
            {
                foreach (var item in SmsDefaults.Where(IsImageOptionChecked))
                {
                    ConfirmCheck.Checked = item[ConfirmCheck.Name];
                }
                foreach (var item in SmsDefaults.Where(IsPrintOptionChecked))
                {
                    AllowUpdateCheck.Checked = item[AllowUpdateCheck.Name];
                }
                ConfirmCheck.Enabled = true;
                AllowUpdateCheck.Enabled = true;
            }
            else
            {
                // If only the second pattern matches, both options are cleared and locked.
                ConfirmCheck.Checked = false;
                AllowUpdateCheck.Checked = false;
                ConfirmCheck.Enabled = false;
                AllowUpdateCheck.Enabled = false;
            }
        }
    }
}
