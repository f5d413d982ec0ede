/*
 * Drives waybill entry from scanned images through the form's event handlers. Submission checks
 * the queried bill table against the entered count and the row pointer currentIndex, and validates
 * the form if rows remain. It then asks for confirmation, loads the locally saved bills by code,
 * sends them to the server, records the success count and resets the table, image, counters and
 * inputs. Other handlers refresh or clear the goods-name combo and fill the sender fields from the
 * first customer matching a typed code. The last handler sets which option checkboxes are enabled
 * and checked, depending on whether the bill-code and range inputs match regex patterns kept in
 * the controls' Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterImageBill : BaseForm
    {
        /// <summary>
        /// 录入本地运单，提交到服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSubmitClick(object sender, EventArgs e)
        {
            // Any exception below is reported through ProcessFormException and shown on the wait
            // form, and the finally block re-enables the exit button on every path, including the
            // early returns.
            try
            {
                if (billTable != null)
                {
                    // A label of "0" with queried rows means none have been entered yet; with 5
                    // rows the message reads 5 in total, 0 entered, 5 not entered.
                    if (enteredCountLabel.Text == "0" && billTable.Rows.Count > 0)
                    {
                        ShowMessage(string.Format("请先录完{0}条运单，已录：{1}，未录：{0}", billTable.Rows.Count, enteredCountLabel.Text), AppMessage.MSG0000);
                        return;
                    }
                    if (billTable.Rows.Count == 0)
                    {
                        ShowMessage("请先查询运单信息，后录单", AppMessage.MSG0000);
                        return;
                    }
                }
                if (billTable != null)
                {
                    // RN is parsed as an integer row number: rows above currentIndex are not yet
                    // entered, and rows at or below it are. A non-numeric RN throws and lands in
                    // the catch block.
                    var billCodeArr = billTable.Rows.Cast<DataRow>().Where(dataRow => int.Parse(dataRow["RN"].ToString()) > currentIndex).Select(dataRow => dataRow["BILL_CODE"].ToString()).ToArray();
                    var billCodeArr2 = billTable.Rows.Cast<DataRow>().Where(dataRow => int.Parse(dataRow["RN"].ToString()) <= currentIndex).Select(dataRow => dataRow["BILL_CODE"].ToString()).ToArray();
                    // The form is validated when nothing has been entered or rows remain. With 3
                    // rows and currentIndex 3, the arrays hold 0 and 3 codes, so validation is
                    // skipped.
                    if (billCodeArr2.Length == 0 || billCodeArr.Length != 0)
                    {
                        if (!ValidateBillForm())
                        {
                            return;
                        }
                    }
                }
                if (billTable != null)
                {
                    // The default button is No, so pressing Enter cancels the submit.
                    if (ShowMessageWithDefault(string.Format("确定提交本地{0}条运单数据到服务器吗？", billTable.Rows.Count), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }
                //防止重复提交
                exitButton.Enabled = false;
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                // Lets the wait form paint before the submit blocks the UI thread.
                Application.DoEvents();
                splashManager.SetWaitFormCaption("请稍后");
                splashManager.SetWaitFormDescription("正在提交服务器.....");
                if (billTable != null)
                {
                    var billCodeArr = billTable.Rows.Cast<DataRow>().Select(dr => dr["BILL_CODE"].ToString()).ToArray();
                    if (billCodeArr.Length == 0) return;
                    // The bills sent are those saved locally under the queried codes, not the grid
                    // rows, so the failure count below is taken from this table.
                    DataTable billCodeDt = (DataTable)GetLocalBillByCodes(billCodeArr);
                    List<DRARELOR_BILLEntityExtend> apiBillResultsSuccess;
                    List<DRARELOR_BILLEntityExtend> apiBillResultsError;
                    // The returned list holds the successful bills; the two out lists are not used
                    // here.
                    var apiBillResults = CommonValidate.SubmitServerBill(billCodeDt, out apiBillResultsSuccess, out apiBillResultsError);
                    //提交成功只UI提示一次 并更新数量
                    if (apiBillResults.Any())
                    {
                        // Failures are the local rows minus the successes: 10 local rows with 8
                        // successes shows 8 succeeded and 2 failed.
                        splashManager.SetWaitFormCaption(string.Format("成功：{0}条，失败{1}", apiBillResults.Count, billCodeDt.Rows.Count - apiBillResults.Count));
                        // Adds the success count to today's entered count, with 1 passed as the
                        // third argument.
                        CommonValidate.UpdateEnterCountByDate(DateTime.Now, apiBillResults.Count, 1);

                        CommonValidate.InitEnable(this, false, true);
                    }
                    else
                    {
                        splashManager.SetWaitFormCaption("提交失败");
                    }
                }
                splashManager.SetWaitFormDescription("");

                // Holds the result caption on screen for a second before the wait form closes.
                Thread.Sleep(1000);

                splashManager.CloseWaitForm();
                //提交成功后 清空提交的数据行
                if (billTable != null)
                {
                    // The table is cleared after any submit that gets this far, whether or not
                    // bills succeeded, so a new query is needed before the next submit.
                    billTable.Rows.Clear();
                }
                billCodeEdit.Text = string.Empty;
                billImage.Image = null;

                // 更新录单数量
                currentIndex = 0;

                // With the table empty and the counters at zero, a further submit stops at the
                // query-first message.
                enteredCountLabel.Text = "0";
                imageDateLabel.Text = "0";
                progressLabel.Text = "0/0";
                hintLabel.Enabled = false;
                hintLabel2.Enabled = false;
                ClearInputs(true);
                LoadSmsDefaults();
            }
            catch (Exception ex)
            {
                // The wait form may still be open, so the error is written onto it as caption and
                // description.
                ProcessFormException(this, ex, GetProjectManagerUserId());
                splashManager.SetWaitFormCaption("提交失败");
                splashManager.SetWaitFormDescription(ex.Message);
                if (splashManager.IsSplashFormVisible)
                {
                    Thread.Sleep(1000);
                    splashManager.CloseWaitForm();
                }
            }
            finally
            {
                //防止重复提交
                exitButton.Enabled = true;
            }

        }

        private void OnGridButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // Buttons without a Tag are ignored; the Tag is compared case-insensitively, so
            // "refresh" and "REFRESH" both rebind the combo.
            if (e.Button.Tag == null)
            {
                return;
            }
            if (string.Equals(e.Button.Tag.ToString(), "Refresh", StringComparison.OrdinalIgnoreCase))
            {
                BindComboData(goodsNameCombo);
            }
            if (string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                goodsNameCombo.Text = string.Empty;
            }
        }

        /// <summary>
        /// 事件：F5刷新物品名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="keyArgs"></param>
        private void OnSourceKeyDown(object sender, KeyEventArgs keyArgs)
        {
            // F5 rebinds the goods-name combo and returns, so the Down handling never runs for it.
            if (keyArgs.KeyCode == Keys.F5)
            {
                BindComboData(goodsNameCombo);
                return;
            }
            if (keyArgs.KeyCode == Keys.Down)
            {
                GetKeyModifiers(keyArgs);
            }
        }

        /// <summary>
        /// 事件:根据客户编号查询寄件人事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="keyArgs"></param>
        private void OnCustomerCodeKeyDown(object sender, KeyEventArgs keyArgs)
        {
            // Only Enter triggers the lookup; Alt+Down, handled at the end, opens the customer
            // picker instead.
            if (keyArgs.KeyCode == Keys.Return)
            {
                if (customerCodeEdit.Text.Trim().Length <= 0)
                {
                    return;
                }
                string customerCode = customerCodeEdit.Text;
                // The pattern needs at least two digits, with at most one underscore between them:
                // "12" and "12_34" pass, while "1", "_12" and "12_" are ignored.
                if (!Regex.IsMatch(customerCode, "^[0-9]+(_)?[0-9]+$"))
                {
                    return;
                }
                int recordCount;
                // Requests the first page of up to 20 matches; only the first row is used.
                var billDt = CommonValidate.TestPostPageSearchCustomerUser(out recordCount, 1, 20, customerCode, null);
                if (billDt == null || billDt.Rows.Count <= 0)
                {
                    // An unknown code is cleared so the field does not keep a value with no
                    // customer behind it.
                    customerCodeEdit.Text = string.Empty;
                    return;
                }
                DataRow row = billDt.Rows[0];
                // The field is overwritten with the code as stored.
                customerCodeEdit.Text = row[BASECUSTOMEREntity.FieldCUSTOMER_CODE].ToString();
                senderNameEdit.Text = row[BASECUSTOMEREntity.FieldCUSTOMER_NAME].ToString();
                // The mobile number takes priority over the landline; if both are null, the field
                // keeps its previous text.
                if (row[BASECUSTOMEREntity.FieldCUSTOMER_MOBILE] != DBNull.Value)
                {
                    sendPhoneEdit.Text = row[BASECUSTOMEREntity.FieldCUSTOMER_MOBILE].ToString();
                }
                else if (row[BASECUSTOMEREntity.FieldCUSTOMER_PHONE] != DBNull.Value)
                {
                    sendPhoneEdit.Text = row[BASECUSTOMEREntity.FieldCUSTOMER_PHONE].ToString();
                }
                string province = row[BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE].ToString();
                string city = row[BASECUSTOMEREntity.FieldCUSTOMER_CITY].ToString();
                string district = row[BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT].ToString();
                // The area is shown as "province-city-district" only when all three parts are
                // non-empty; otherwise the lookup falls back to DefaultLookupText.
                if (province == string.Empty || city == string.Empty || district == string.Empty)
                {
                    sendAreaLookUp.Text = DefaultLookupText;
                }
                else
                {
                    sendAreaLookUp.Text = string.Concat(province, "-", city, "-", district);
                }
                addressEdit.Text = row[BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS].ToString();
                freightEdit.Enabled = false;
                receiveManEdit.Focus();
                HandleEmptyEvent(this, null);
                return;
            }
            if (keyArgs.KeyCode == Keys.Down && keyArgs.Modifiers == Keys.Alt)
            {
                ShowCustomerSelect();
            }
        }

        /// <summary>
        /// 事件：根据单号规则设置选项
        /// </summary>
        /// <param name="sener"></param>
        /// <param name="e"></param>
        private void cKEnter_CheckedChanged(object sener, EventArgs e)
        {
            // With a bill code present, an already saved local bill leaves the checkboxes
            // untouched. Otherwise every checkbox in checkGroup except ckGetFromTaoBao and ckAll
            // is enabled and follows autoSaveCheck.
            if (billCodeEdit.Text.Length > 0)
            {
                if (HasLocalBill(billCodeEdit.Text))
                {
                    return;
                }
                foreach (CheckEdit checkbox in checkGroup.Controls.OfType<CheckEdit>().Where(checkbox => checkbox.Name != "ckGetFromTaoBao").Where(checkbox => checkbox.Name != "ckAll"))
                {
                    checkbox.Enabled = true;
                    checkbox.Checked = autoSaveCheck.Checked;
                }
                return;
            }
            string billCode = sendPhoneEdit.Text.Trim();
            string billCodeRange = receivePhoneEdit.Text.Trim();
            if (billCode.Length == 0 && billCodeRange.Length == 0)
            {
                return;
            }
            // Both inputs must carry a Tag holding '~'-separated patterns, and only the first
            // pattern of each is matched.
            string[] billCodePatterns = sendPhoneEdit.Tag.ToString().Split(new char[] { '~' });
            bool billCodeMatched = Regex.IsMatch(billCode, billCodePatterns[0]);
            string[] rangePatterns = receivePhoneEdit.Tag.ToString().Split(new char[] { '~' });
            bool rangeMatched = Regex.IsMatch(billCodeRange, rangePatterns[0]);
            // When both inputs match, the whole group is enabled as above; a single match narrows
            // the options, and no match changes nothing.
            if (billCodeMatched & rangeMatched)
            {
                foreach (CheckEdit checkbox in checkGroup.Controls.OfType<CheckEdit>().Where(checkbox => checkbox.Name != "ckGetFromTaoBao").Where(checkbox => checkbox.Name != "ckAll"))
                {
                    checkbox.Enabled = true;
                    checkbox.Checked = autoSaveCheck.Checked;
                }
                return;
            }
            if (billCodeMatched)
            {
                // With only the bill code matching, the first option follows autoSave, and the
                // receiver and sender options are unchecked and disabled.
                firstCheck.Enabled = true;
                firstCheck.Checked = autoSaveCheck.Checked;
                ReceiverCheckEdit.Checked = false;
                SenderCheckEdit.Checked = false;
                ReceiverCheckEdit.Enabled = false;
                SenderCheckEdit.Enabled = false;
                return;
            }
            if (rangeMatched)
            {
                // With only the range matching, the reverse happens: receiver and sender follow
                // autoSave, and the first option is unchecked and disabled.
                ReceiverCheckEdit.Enabled = true;
                SenderCheckEdit.Enabled = true;
                ReceiverCheckEdit.Checked = autoSaveCheck.Checked;
                SenderCheckEdit.Checked = autoSaveCheck.Checked;
                firstCheck.Checked = false;
                firstCheck.Enabled = false;
            }
        }
    }

}
