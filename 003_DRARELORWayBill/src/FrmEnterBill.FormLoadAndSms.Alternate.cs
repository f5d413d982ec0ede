/*
 * Event handlers for the waybill entry form's SMS status checkboxes, the bill number check, and
 * the clear/select buttons on the goods type, customer and pickup editors. CheckStateGroups is the
 * shared state: SaveSmsDefaults rebuilds it from the current checkboxes and passes it to
 * CommonValidate.SetSmsDefaultValue, and OnFormLoad reads it back to restore
 * CheckRetainSendManInfo and CheckAll. GetSmsCheckEdits gives both LoadCheckStates and
 * SaveSmsDefaults the same set of checkboxes, so they act on identical controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 短信状态复选框（不含取淘宝、全选、保留寄件人信息）
        /// </summary>
        private IEnumerable<CheckEdit> GetSmsCheckEdits()
        {
            // Filters by control Name, so renaming any of the three excluded controls would pull
            // it into the SMS set.
            return CheckBoxGroup.Controls.OfType<CheckEdit>()
                .Where(checkBox => checkBox.Name != "ckGetFromTaoBao")
                .Where(checkBox => checkBox.Name != "ckAll")
                .Where(checkBox => checkBox.Name != "ckRetainSendManInfo");
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // Nothing is validated unless CancelItem is enabled and the detail checkbox is
            // unchecked.
            if (!CancelItem.Enabled || ShowDetailCheckEdit.Checked)
            {
                return;
            }
            string billNo = BillNoTextEdit.Text.Trim();
            if (billNo.Length == 0 || BillNoTextEdit.Tag == null)
            {
                return;
            }
            // The Tag holds two accepted values joined by '~', for example "A~B"; typing "A" makes
            // isFirst true, "B" makes isSecond true, and anything else triggers the prompt below.
            string[] expected = BillNoTextEdit.Tag.ToString().Split(new char[] { '~' });
            bool isFirst = billNo == expected[0];
            bool isSecond = billNo == expected[1];
            if (!isFirst && !isSecond)
            {
                BillNoTextEdit.Focus();
                BillNoTextEdit.SelectAll();
                // Blocks the UI thread for half a second after selecting the text and before the
                // message box appears.
                Thread.Sleep(500);
                XtraMessageBox.Show("请输入正确的收件电话，支持座机和手机", AppMessage.MSG0000);
                return;
            }
            // Only a match on the first value with StatusLabel hidden restores and re-enables the
            // two boxes; a match on the second value, or a visible StatusLabel, falls through to
            // clear and disable them.
            if (isFirst && !StatusLabel.Visible)
            {
                // If several groups hold this key, the last one applied wins; if none does, the
                // checkbox keeps its current state.
                foreach (Dictionary<string, bool> states in CheckStateGroups.Where(group => group.ContainsKey(CheckRetainSendManInfo.Name)))
                {
                    CheckRetainSendManInfo.Checked = states[CheckRetainSendManInfo.Name];
                }
                foreach (Dictionary<string, bool> states in CheckStateGroups.Where(group => group.ContainsKey(CheckAll.Name)))
                {
                    CheckAll.Checked = states[CheckAll.Name];
                }
                CheckRetainSendManInfo.Enabled = true;
                CheckAll.Enabled = true;
                return;
            }
            CheckRetainSendManInfo.Checked = false;
            CheckAll.Checked = false;
            CheckRetainSendManInfo.Enabled = false;
            CheckAll.Enabled = false;
        }

        private void OnModeComboButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == null)
            {
                return;
            }
            // The Tag is compared case-insensitively, so "refresh" and "REFRESH" also trigger a
            // reload.
            if (string.Equals(e.Button.Tag.ToString(), "Refresh", StringComparison.OrdinalIgnoreCase))
            {
                GoodsTypeCombo.Refresh();
            }
            if (string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                GoodsTypeCombo.Text = string.Empty;
            }
        }

        private void OnKeyDownRefresh(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                GoodsTypeCombo.Refresh();
            }
        }

        private void OnCustomerButtonPressed2(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag == null)
            {
                return;
            }
            // Returns after opening the selector so the Delete branch is not evaluated.
            if (string.Equals(e.Button.Tag.ToString(), "Select", StringComparison.OrdinalIgnoreCase))
            {
                ShowUserSelect(null, BaseSystemInfo.UserInfo.CompanyId, null);
                return;
            }
            if (string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                CustomerSelectEdit.Text = string.Empty;
                // The Tag is cleared together with the text so no earlier selection is left
                // attached to an empty editor.
                CustomerSelectEdit.Tag = null;
            }
        }

        private void OnReceiverKeyDown(object sender, KeyEventArgs e)
        {
            // Alt+Down opens the same user selector as the customer editor's Select button.
            if (e.KeyCode == Keys.Down && e.Modifiers == Keys.Alt)
            {
                ShowUserSelect(null, BaseSystemInfo.UserInfo.CompanyId, null);
            }
        }

        private void OnReceiverButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Tag != null && string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                PickupEdit.Text = string.Empty;
            }
        }

        private void LoadCheckStates(object sender, EventArgs e)
        {
            // Acts only while CancelItem is disabled; every SMS checkbox is enabled and set to
            // match SelectAllCheckEdit.
            if (CancelItem.Enabled)
            {
                return;
            }
            foreach (CheckEdit checkEdit in GetSmsCheckEdits())
            {
                checkEdit.Enabled = true;
                checkEdit.Checked = SelectAllCheckEdit.Checked;
            }
        }

        /// <summary>
        /// 保存短信状态默认值
        /// </summary>
        private void SaveSmsDefaults(object sender, EventArgs e)
        {
            try
            {
                // Returns early inside the try, so the finally block still runs and sets
                // SaveButton to enabled.
                if (!CheckRetainSendManInfo.Enabled || !CheckAll.Enabled || !CheckGetFromTaoBao.Enabled)
                {
                    return;
                }
                // Disabled for the duration of the save so it cannot be clicked again until the
                // finally block restores it.
                SaveButton.Enabled = false;
                // Earlier entries are discarded; each checkbox becomes its own one-entry
                // dictionary, added in control collection order.
                CheckStateGroups.Clear();
                foreach (CheckEdit checkEdit in GetSmsCheckEdits())
                {
                    CheckStateGroups.Add(new Dictionary<string, bool>() { { checkEdit.Name, checkEdit.Checked } });
                }
                if (CommonValidate.SetSmsDefaultValue(CheckStateGroups))
                {
                    XtraMessageBox.Show("短信状态默认值保存成功", AppMessage.MSG0000);
                    // Runs only after CommonValidate.SetSmsDefaultValue reports success; a false
                    // result shows the failure message and skips it.
                    ApplyCheckStates();
                }
                else
                {
                    XtraMessageBox.Show("短信状态默认值保存失败", AppMessage.MSG0000);
                }
            }
            catch (Exception ex)
            {
                // An exception is logged with the current user before the same failure message
                // that a false result shows.
                LogHelper.WriteException(this, ex, BaseSystemInfo.UserInfo);
                XtraMessageBox.Show("短信状态默认值保存失败", AppMessage.MSG0000);
            }
            finally
            {
                SaveButton.Enabled = true;
            }
        }
    }
}
