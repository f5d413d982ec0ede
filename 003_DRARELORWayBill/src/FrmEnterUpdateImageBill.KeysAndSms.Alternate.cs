/*
 * Handles several events of the bill entry form. It saves the current SMS checkbox states as
 * defaults and enables or checks the SMS options according to the bill code and the two phone
 * fields. It also looks up a customer by code on Enter, fills the form from the first match, and
 * steps backward through billTable rows by their RN column. SaveSmsDefaults and ApplyCheckOptions
 * both work on the CheckEdit controls in checkGroup other than ckGetFromTaoBao and ckAll.
 * LoadPageRows reads and then decrements the shared CurrentIndex, so each call moves one row back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using System.Text.RegularExpressions;

using DotNet.Model;
using DRARELOR.WayBill.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 短信设置页保存默认值事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveSmsDefaults(object sender, EventArgs e)
        {
            try
            {
                // Saving is skipped while any of the three options is disabled. For example, when
                // ApplyCheckOptions has disabled ConfirmCheck and PrintCheck because only the
                // contact phone matched.
                if (!ConfirmCheck.Enabled || !PrintCheck.Enabled || !checkAll.Enabled)
                {
                    return;
                }
                //禁用保存按钮
                this.saveButton.Enabled = false;

                //清除默认状态集合
                CheckStates.Clear();
                // Each remaining checkbox adds one single-entry dictionary keyed by its Tag text.
                // A checkbox with a null Tag throws here, and the catch reports failure.
                foreach (CheckEdit checkbox in this.checkGroup.Controls.OfType<CheckEdit>().Where(checkbox => checkbox.Name != "ckGetFromTaoBao").Where(checkbox => checkbox.Name != "ckAll"))
                {
                    CheckStates.Add(new Dictionary<string, bool> { { checkbox.Tag.ToString(), checkbox.Checked } });
                }
                // ApplyCheckStates runs only when the defaults were stored, so the cached states
                // change only on success.
                if (CommonValidate.SetSmsDefaultValue(CheckStates))
                {
                    XtraMessageBox.Show("短信状态默认值保存成功", AppMessage.MSG0000);
                    //更新缓存
                    ApplyCheckStates();
                }
                else
                {
                    XtraMessageBox.Show("短信状态默认值保存失败", AppMessage.MSG0000);
                }
            }
            catch (Exception)
            {
                XtraMessageBox.Show("短信状态默认值保存失败", AppMessage.MSG0000);
            }
            finally
            {
                // This runs after the early return too, so the button ends enabled on every path,
                // including exceptions.
                this.saveButton.Enabled = true;//启用保存按钮
            }
        }

        /// <summary>
        /// 根据单号和电话校验结果设置各选项的可用及选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplyCheckOptions(object sender, EventArgs e)
        {
            // The query is lazy and is re-evaluated by each foreach below, so it reflects the
            // controls at that moment.
            var ckeditList = checkGroup.Controls.OfType<CheckEdit>().Where(checkbox => checkbox.Name != "ckGetFromTaoBao").Where(checkbox => checkbox.Name != "ckAll");

            if (billCodeEdit.Text.Length > 0)
            {
                // Reached only for a non-empty code, so this catches a code of spaces only, such
                // as "  ", and leaves every option unchanged.
                if (string.IsNullOrWhiteSpace(billCodeEdit.Text))
                {
                    return;
                }
                foreach (CheckEdit checkbox in ckeditList)
                {
                    checkbox.Enabled = true;
                    // A non-blank bill code enables every option and makes its checked state
                    // follow masterCheck, without looking at the phones.
                    checkbox.Checked = masterCheck.Checked;
                }
                return;
            }

            var contactPhone = ContactPhoneEdit.Text.Trim();
            var secondPhone = secondPhoneEdit.Text.Trim();
            // With both phones empty, all option states stay as they were.
            if (contactPhone.Length == 0 && secondPhone.Length == 0)
            {
                return;
            }

            // Each phone editor's Tag holds '~'-separated text, and only its first part is used as
            // the regular expression. An empty phone is still tested against it.
            string[] contactPatterns = ContactPhoneEdit.Tag.ToString().Split(new char[] { '~' });
            bool contactMatched = Regex.IsMatch(contactPhone, contactPatterns[0]);
            string[] secondPatterns = secondPhoneEdit.Tag.ToString().Split(new char[] { '~' });
            bool secondMatched = Regex.IsMatch(secondPhone, secondPatterns[0]);

            if (contactMatched && secondMatched)
            {
                foreach (CheckEdit checkbox in ckeditList)
                {
                    checkbox.Enabled = true;
                    checkbox.Checked = masterCheck.Checked;
                }
            }
            else if (contactMatched)
            {
                // Only the contact phone matched, so checkAll follows masterCheck while
                // ConfirmCheck and PrintCheck are cleared and disabled. If neither phone matches,
                // no branch runs and nothing changes.
                checkAll.Enabled = true;
                checkAll.Checked = masterCheck.Checked;
                ConfirmCheck.Checked = false;
                PrintCheck.Checked = false;
                ConfirmCheck.Enabled = false;
                PrintCheck.Enabled = false;
            }
            else if (secondMatched)
            {
                ConfirmCheck.Enabled = true;
                PrintCheck.Enabled = true;
                ConfirmCheck.Checked = masterCheck.Checked;
                PrintCheck.Checked = masterCheck.Checked;
                checkAll.Checked = false;
                checkAll.Enabled = false;
            }
        }

        /// <summary>
        /// 客户编号文本框按键事件：回车查询客户，Alt+下箭头弹出客户选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCustomerCodeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (customerCodeEdit.Text.Trim().Length <= 0)
                {
                    return;
                }
                string customerCode = customerCodeEdit.Text;
                // Accepts digits with at most one underscore between them and at least two digits
                // overall. For example, "12" and "12_34" pass, while "1" and "12_" are ignored.
                if (!Regex.IsMatch(customerCode, @"^[0-9]+(_)?[0-9]+$"))
                {
                    return;
                }
                int customerCount;
                // Asks for the first page of up to 20 customers, but only the first row is used
                // below.
                DataTable dt = CommonValidate.TestPostPageSearchCustomerUser(out customerCount,
                    1, 20, customerCode, null);

                if (dt == null || dt.Rows.Count <= 0)
                {
                    // An unknown code is cleared so the field does not keep an unmatched value.
                    customerCodeEdit.Text = string.Empty;
                    return;
                }

                customerCodeEdit.Text = dt.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_CODE].ToString();
                VolumeEdit.Text = dt.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_NAME].ToString();
                // Mobile takes priority over phone. If both are DBNull, ContactPhoneEdit keeps its
                // previous text.
                if (dt.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_MOBILE] != DBNull.Value)
                {
                    ContactPhoneEdit.Text = dt.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_MOBILE].ToString();
                }
                else if (dt.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_PHONE] != DBNull.Value)
                {
                    ContactPhoneEdit.Text = dt.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_PHONE].ToString();
                }

                // DBNull converts to an empty string, so a missing province, city or district
                // falls back to defaultRegionText. Otherwise the text becomes
                // "province-city-district".
                if (dt.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE].ToString() == string.Empty
                    || dt.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_CITY].ToString() == string.Empty
                    || dt.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT].ToString() == string.Empty)
                {
                    CarrierLookUp.Text = defaultRegionText;
                }
                else
                {
                    CarrierLookUp.Text =
                        dt.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE].ToString() + "-" +
                        dt.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_CITY].ToString() + "-" +
                        dt.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT].ToString();
                }
                WeightEdit.Text = dt.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS].ToString();
                // After filling the customer, focus moves to the bill code and OnIdleEvent
                // refreshes the form state.
                InsuranceEdit.Enabled = false;
                BillCodeEdit.Focus();
                OnIdleEvent(this, null);
            }
            else if (e.KeyCode == Keys.Down && e.Modifiers == Keys.Alt)
            {
                ShowCustomerSelect();
            }
        }

        /// <summary>
        /// 加载当前记录并返回上一条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadPageRows(object sender, EventArgs e)
        {
            statusLabel.Enabled = true;
            ContinueLabel.Enabled = true;

            // Selects rows whose RN equals CurrentIndex. arr[0] assumes such a row exists,
            // otherwise an IndexOutOfRangeException is thrown.
            DataRow[] arr = billTable.Rows.Cast<DataRow>().Where(dr => Convert.ToInt32(dr["RN"]) == CurrentIndex).ToArray();
            // Rows whose DATA_STATE contains "拉取" are filled with false, and every other row with
            // true.
            if (arr[0]["DATA_STATE"].ToString().Contains("拉取"))
            {
                FillBillDetails(arr[0], false);
            }
            else
            {
                FillBillDetails(arr[0], true);
            }

            // Shows the index before it is decremented. For example, "3/10" when CurrentIndex was
            // 3 and the table has 10 rows.
            progressLabel.Text = string.Format("{0}/{1}", CurrentIndex, billTable.Rows.Count);

            // Reaching 0 disables statusLabel while ContinueLabel stays enabled. Values below 0
            // are clamped, so a call at 0 looks up RN 0 on the next call.
            CurrentIndex--;
            if (CurrentIndex == 0)
            {
                statusLabel.Enabled = false;
                ContinueLabel.Enabled = true;
            }
            if (CurrentIndex < 0)
            {
                CurrentIndex = 0;
            }
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            // Refresh simply delegates to NextBill.
            NextBill();
        }
    }
}
