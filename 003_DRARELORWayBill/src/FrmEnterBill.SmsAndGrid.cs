/*
 * Keeps the notification checkboxes (every CheckEdit in checkGroup except ckGetFromTaoBao, ckAll
 * and ckRetainSendManInfo) in step with the save button, the sender and recipient fields and a
 * stored set of defaults, and numbers and toggles rows in the bill grid. SaveSmsDefaults snapshots
 * the boxes into the shared CheckDefaults list and passes it to CommonValidate.SetSmsDefaultValue,
 * and ApplySmsDefaults copies that list back onto the boxes. Both do nothing unless ReceiveCheck,
 * DispatchCheck and ManualCheck are all enabled, which RefreshCheckStates can change. Grid focus
 * changes and some cell clicks end in ClickBind.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        #region 重构控件与事件绑定

        #region 选中复选框选中，事件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshCheckStates(object sender, EventArgs e)
        {
            // Both values are trimmed, so input of only spaces counts as empty below.
            var consignerValue = this.SenderPhoneText.Text.Trim();
            var consigneePhoneValue = this.ReceiverPhoneText.Text.Trim();

            // While the toolbar save button is disabled, every notification box is enabled and
            // mirrors selectAllCheck, whatever the text fields hold.
            if (!this.SaveBarButton.Enabled)
            {
                // This three-name filter is repeated in every handler, so a box added to
                // checkGroup counts as a notification option unless it is excluded in each copy.
                var checkboxGroup = checkGroup.Controls.OfType<DevExpress.XtraEditors.CheckEdit>()
                    .Where(checkbox => (checkbox).Name != "ckGetFromTaoBao")
                    .Where(checkbox => (checkbox).Name != "ckAll")
                    .Where(checkbox => (checkbox).Name != "ckRetainSendManInfo");

                foreach (var checkbox in checkboxGroup)
                {
                    checkbox.Enabled = true;
                    checkbox.Checked = this.selectAllCheck.Checked;
                }

                return;
            }

            // With both fields empty the boxes keep their current state.
            if (consignerValue.Length == 0 && consigneePhoneValue.Length == 0)
            {
                return;
            }

            if (!this.SaveBarButton.Enabled)
            {
                return;
            }

            // Tag must be set, or ToString throws; its text up to the first '~' is the pattern, so
            // a Tag "abc~def" gives "abc", which IsMatch finds anywhere in the text unless
            // anchored.
            var consignerPrefix = this.SenderPhoneText.Tag.ToString().Split('~');
            var consignerMatch = Regex.IsMatch(consignerValue, consignerPrefix[0]);

            var smsPrefix = this.ReceiverPhoneText.Tag.ToString().Split('~');
            var consigneePhoneMatch = Regex.IsMatch(consigneePhoneValue, smsPrefix[0]);

            // When both match, all notification boxes are enabled and follow selectAllCheck.
            if (consignerMatch && consigneePhoneMatch)
            {
                var checkboxGroupItem = checkGroup.Controls.OfType<DevExpress.XtraEditors.CheckEdit>()
                .Where(checkbox => (checkbox).Name != "ckGetFromTaoBao")
                .Where(checkbox => (checkbox).Name != "ckAll")
                .Where(checkbox => (checkbox).Name != "ckRetainSendManInfo");

                foreach (var checkbox in checkboxGroupItem)
                {
                    checkbox.Enabled = true;
                    checkbox.Checked = this.selectAllCheck.Checked;
                }

                return;
            }

            // When only the consigner matches, ManualCheck stays usable while ReceiveCheck and
            // DispatchCheck are cleared and locked.
            if (consignerMatch)
            {
                this.ManualCheck.Enabled = true;
                this.ManualCheck.Checked = this.selectAllCheck.Checked;
                this.ReceiveCheck.Checked = false;
                this.DispatchCheck.Checked = false;
                this.ReceiveCheck.Enabled = false;
                this.DispatchCheck.Enabled = false;
                return;
            }

            // When only the phone matches it is the reverse; when neither matches nothing changes.
            if (consigneePhoneMatch)
            {
                this.ReceiveCheck.Checked = this.selectAllCheck.Checked;
                this.ReceiveCheck.Enabled = true;
                this.DispatchCheck.Checked = this.selectAllCheck.Checked;
                this.DispatchCheck.Enabled = true;
                this.ManualCheck.Checked = false;
                this.ManualCheck.Enabled = false;
            }
        }

        
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveSmsDefaults(object sender, EventArgs e)
        {
            try
            {
                // A locked box means the options are not all available, so nothing is saved; the
                // finally block still re-enables saveButton on this path.
                if (!this.ReceiveCheck.Enabled || !this.DispatchCheck.Enabled || !this.ManualCheck.Enabled)
                {
                    return;
                }

                // saveButton stays disabled during the save so it cannot be clicked again; finally
                // turns it back on for every outcome.
                this.saveButton.Enabled = false;

                // The list is replaced, not merged, so it holds exactly one entry per box present
                // now.
                CheckDefaults.Clear();

                var checkboxGroupItem = checkGroup.Controls.OfType<DevExpress.XtraEditors.CheckEdit>()
                    .Where(checkbox => (checkbox).Name != "ckGetFromTaoBao")
                    .Where(checkbox => (checkbox).Name != "ckAll")
                    .Where(checkbox => (checkbox).Name != "ckRetainSendManInfo");

                foreach (var checkbox in checkboxGroupItem)
                {
                    // Each entry is a one-pair dictionary such as {ReceiveCheck: true}, which
                    // ApplySmsDefaults looks up by box name.
                    var temp = new Dictionary<string, bool> {{checkbox.Name, checkbox.Checked}};

                    CheckDefaults.Add(temp);
                }

                var setSmsDefaultValue = DRARELOR.WayBill.Utilities.CommonValidate.SetSmsDefaultValue(CheckDefaults);

                // Only success calls RestoreCheckBoxes; a false result and an exception both end
                // in the failure message.
                if (setSmsDefaultValue)
                {
                    ShowMessage("短信状态默认值保存成功", AppMessage.MSG0000);
                    RestoreCheckBoxes();
                }
                else
                {
                    ShowMessage("短信状态默认值保存失败", AppMessage.MSG0000);
                }
            }
            catch (Exception ex)
            {
                // The exception is passed on with the form and the user id before the failure
                // message is shown.
                ProcessFormException(this, ex, GetBillProjectManagerUserId());
                ShowMessage("短信状态默认值保存失败", AppMessage.MSG0000);
            }
            finally
            {
                this.saveButton.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplySmsDefaults(object sender, EventArgs e)
        {
            if (!this.ReceiveCheck.Enabled || !this.DispatchCheck.Enabled || !this.ManualCheck.Enabled)
            {
                return;
            }

            // When IsLabelArrears reports true for statusLabel, every notification box is cleared
            // and locked and the saved defaults are ignored.
            if (IsLabelArrears(this.statusLabel))
            {
                var checkboxGroupItem = checkGroup.Controls.OfType<DevExpress.XtraEditors.CheckEdit>()
                .Where(checkbox => (checkbox).Name != "ckGetFromTaoBao")
                .Where(checkbox => (checkbox).Name != "ckAll")
                .Where(checkbox => (checkbox).Name != "ckRetainSendManInfo");

                foreach (var checkbox in checkboxGroupItem)
                {
                    checkbox.Enabled = false;
                    checkbox.Checked = false;
                }

                return;
            }

            var checkboxGroup = checkGroup.Controls.OfType<DevExpress.XtraEditors.CheckEdit>()
                    .Where(checkbox => (checkbox).Name != "ckGetFromTaoBao")
                    .Where(checkbox => (checkbox).Name != "ckAll")
                    .Where(checkbox => (checkbox).Name != "ckRetainSendManInfo");

            foreach (var checkbox in checkboxGroup)
            {
                checkbox.Enabled = true;

                // A box with no entry keeps its current Checked value; if several entries name it,
                // the last one wins.
                foreach (var defaultValue in CheckDefaults.Where(item => item.ContainsKey(checkbox.Name)))
                {
                    checkbox.Checked = defaultValue[checkbox.Name];
                }
            }
        }

        #region 自定义行号
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Alignment is set for every indicator cell, even ones whose text is left unchanged.
            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                {
                    // Row handles start at 0, so handle 0 shows "1" and handle 9 shows "10".
                    e.Info.DisplayText = (e.RowHandle + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else if (e.RowHandle < 0 && e.RowHandle > -1000)
                {
                    // Handles from -1 to -999 get this background and the text "G" plus the
                    // handle, e.g. -2 shows "G-2"; handles at -1000 or lower keep their default
                    // text.
                    e.Info.Appearance.BackColor = Color.AntiqueWhite;
                    e.Info.DisplayText = "G" + e.RowHandle.ToString();
                }
                return;
            }
        }
        #endregion

        /// <summary>
        /// 行焦点改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Every change of focused row, by mouse or keyboard, runs ClickBind.
            ClickBind();
        }

        /// <summary>
        /// 单击单元格改变复选框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (e.Column.FieldName == "Check")
            {
                DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryCheckBox = e.Column.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit;
                if (repositoryCheckBox != null)
                {
                    // The clicked row's own value decides: an unchecked or empty cell becomes
                    // true, a checked one false; the editor's Tag follows the last write.
                    if (!Equals(this.BillGridView.GetRowCellValue(e.RowHandle, "Check"), true))
                    {
                        repositoryCheckBox.Tag = "1";
                        this.BillGridView.SetRowCellValue(e.RowHandle, "Check", true);
                    }
                    else
                    {
                        repositoryCheckBox.Tag = null;
                        this.BillGridView.SetRowCellValue(e.RowHandle, "Check", false);
                    }
                }
            }

            // Clicks on the bill code column never reach ClickBind here.
            if (e.Column.FieldName == DRARELOR_BILLEntity.FieldBILL_CODE)
            {
                return;
            }

            // With one row, clicking it may not move focus, so FocusedRowChanged might not fire;
            // ClickBind is called directly instead.
            if (this.BillGridView.RowCount == 1)
            {
                ClickBind();
            }
        }
        #endregion
    }
}
