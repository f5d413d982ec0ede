/*
 * Runs the image waybill entry screen's event handlers: area lookup input checks and filtering, a
 * customer picker that fills the sender fields, the bill query, the status counters and the
 * keyboard shortcuts. A query validates the date range, fetches the bills through CommonValidate,
 * keeps them in the shared billTable and loads the first row with its image. currentIndex,
 * billTable and the enabled state of hintLabel and hintLabel2 are shared with the paging handlers.
 * The shortcut handler reaches the query, submit, paging and save actions only through these same
 * methods.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 图片录单窗体类
    /// </summary>
    public partial class FrmEnterImageBill : BaseForm
    {
        /// <summary>
        /// 地区输入框输入新值时校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateNewAreaValue(object sender, ProcessNewValueEventArgs e)
        {
            if (DisableAddNew == true)
            {
                return;
            }
            if (DesignMode)
            {
                return;
            }
            // DisplayMember is used as the column name in a DataTable.Select expression, and
            // single quotes in the typed text become full-width quotes so they cannot end the
            // literal early; for example, O'Neil gives Name='O‘Neil' when the column is Name.
            string value = sendAreaLookUp.Properties.DisplayMember;
            string text = e.DisplayValue.ToString();
            DataTable areaTable = sendAreaLookUp.Properties.DataSource as DataTable;
            if (areaTable != null)
            {
                bool isValid = areaTable.Select(string.Format("{0}='{1}'", value, text.Replace("'", "‘"))).Length != 0;
            }
            // Accepts the typed text as the editor's new value.
            e.Handled = true;
        }

        /// <summary>
        /// 地区输入框内容发生更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleAreaChanging(object sender, ChangingEventArgs e)
        {
            // The sender is stored so the queued filter can reach the editor that raised the
            // event.
            PendingInvoke pendingInvoke = new PendingInvoke();
            pendingInvoke.sender = sender;
            if (!string.IsNullOrEmpty(sendAreaLookUp.Text))
            {
                // BeginInvoke queues the filter to run after this Changing handler returns;
                // nothing is queued while the area text is empty.
                this.BeginInvoke(new MethodInvoker(pendingInvoke.ApplySimpleSpellingFilter));
            }
        }

        /// <summary>
        /// 按全称和简拼过滤地区数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadAreaDataSource(object sender, EventArgs e)
        {
            // Filtering uses both the full-name column and the simple-spelling column.
            FilterLookupEdit(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        /// <summary>
        /// 收件地区仍为格式提示时弹出选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateSenderAreaFormat(object sender, EventArgs e)
        {
            // The field still shows the sample format hint, so the dropdown opens for the user to
            // pick a real region instead of keeping the hint text.
            if (receiveRegionLookup.Text == "格式：江苏省-苏州市-吴中区")
            {
                receiveRegionLookup.ShowPopup();
            }
        }

        /// <summary>
        /// 地区仍为格式提示时弹出选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateAreaFormat(object sender, EventArgs e)
        {
            if (sendAreaLookUp.Text == "格式：江苏省-苏州市-吴中区")
            {
                sendAreaLookUp.ShowPopup();
            }
        }

        /// <summary>
        /// 显示选择客户窗体
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowCustomerSelect()
        {
            // Any dialog result other than OK leaves every field unchanged and returns Cancel.
            var form = new FrmCustomer();
            if (form.ShowDialog() != DialogResult.OK)
            {
                form.Dispose();
                return DialogResult.Cancel;
            }
            customerCodeEdit.Text = form.SelectedObject.Name;
            senderNameEdit.Text = form.SelectedObject.Linkman;
            // Mobile takes priority over Phone; if both are empty, sendPhoneEdit keeps its
            // previous value.
            if (!string.IsNullOrEmpty(form.SelectedObject.Mobile))
            {
                sendPhoneEdit.Text = form.SelectedObject.Mobile;
            }
            else if (!string.IsNullOrEmpty(form.SelectedObject.Phone))
            {
                sendPhoneEdit.Text = form.SelectedObject.Phone;
            }
            // Builds the area in the same hyphen-separated Province-City-District form that the
            // format hint shows.
            sendAreaLookUp.Text = form.SelectedObject.Province + "-" + form.SelectedObject.City + "-" + form.SelectedObject.District;
            addressEdit.Text = form.SelectedObject.Address;
            freightEdit.Enabled = false;
            receiveManEdit.Focus();
            // Runs after all sender fields are filled, so the handler sees the selected customer's
            // values.
            HandleEmptyEvent(this, null);
            form.Dispose();
            return DialogResult.OK;
        }

        /// <summary>
        /// 查询运单按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QueryBills(object sender, EventArgs e)
        {
            try
            {
                // For these two company codes the query is refused before any date checks run.
                if (BaseSystemInfo.UserInfo.CompanyCode == "02100" || BaseSystemInfo.UserInfo.CompanyCode == "88888")
                {
                    MessageBox.Show("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                    return;
                }
                DateTime tempBeginDate;
                // TryParse uses the current culture, so the accepted date text depends on the
                // machine's regional settings.
                if (!DateTime.TryParse(fromDateEdit.Text, out tempBeginDate))
                {
                    MessageBox.Show("开始时间格式不正确，请重新填写", AppMessage.MSG0000);
                    this.fromDateEdit.Focus();
                    return ;
                }
                DateTime tempEndDate;
                if (!DateTime.TryParse(endDateEdit.Text, out tempEndDate))
                {
                    MessageBox.Show("结束时间格式不正确，请重新填写", AppMessage.MSG0000);
                    this.endDateEdit.Focus();
                    return;
                }

                //判断 开始时间和结束时间大小
                if (tempBeginDate > tempEndDate)
                {
                    MessageBox.Show("结束时间必须大于开始时间，请重新填写", AppMessage.MSG0000);
                    this.fromDateEdit.Focus();
                    return;
                }

                //判断查询时间段；
                TimeSpan differTimeSpan = tempEndDate.Subtract(tempBeginDate);
                // Only whole days count: a span of 30 days and 23 hours has Days = 30 and passes,
                // while 31 days is rejected.
                if (differTimeSpan.Days > 30)
                {
                    MessageBox.Show("查询时间段只能在30天之内，请重新选择", AppMessage.MSG0000);
                    this.fromDateEdit.Focus();
                    return;
                }
                // A bill code still in the entry box means a bill is in progress, so a new query
                // is blocked and the message shows the total, entered and remaining counts.
                if (billCodeEdit.Text.Length > 0)
                {
                    MessageBox.Show(string.Format("请先录完{0}条运单，已录：{1}，未录：{2}", billTable.Rows.Count, enteredCountLabel.Text, imageDateLabel.Text), AppMessage.MSG0000);
                    return;
                }
                this.queryButton.Enabled = false;
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                // Pumps pending messages so the wait form can paint before the blocking fetch
                // starts.
                Application.DoEvents();
                splashManager.SetWaitFormCaption("请稍后");
                splashManager.SetWaitFormDescription("正在查询.....");
                // Paging restarts at the first row of the new result.
                currentIndex = 0;
                // int.Parse throws on non-numeric payment type text; the catch block reports it,
                // and finally re-enables the button.
                DataTable dataTable = DRARELOR.WayBill.Utilities.CommonValidate.GetBillByConditionsWithLock(int.Parse(paymentTypeCombo.Text), tempBeginDate, tempEndDate, false);
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    splashManager.SetWaitFormDescription(string.Format("查询到{0}条记录", dataTable.Rows.Count));
                    hintLabel.Enabled = false;
                    // The first row is current, so previous stays off and next is on only when
                    // there is more than one bill.
                    hintLabel2.Enabled = dataTable.Rows.Count != 1;
                    if (billTable != null)
                    {
                        //若原先存在运单则先清除
                        billTable.Rows.Clear();
                    }
                    // The old rows are cleared before the field is pointed at the new table.
                    billTable = dataTable;
                    this.sendAreaLookUp.Text = DefaultLookupText;
                    FillFromTaobaoBill(this.billCodeEdit.Text, this.includeSignCheck.Checked);
                    // The first row is loaded after the area text is reset to the default.
                    LoadBillData(dataTable.Rows[0], false);
                    //判断图片是否加载成功
                    if (billImage.Image != null)
                    {
                        // With 5 rows this shows 0 entered, 5 remaining and progress 1/5.
                        UpdateCountLabels("0", dataTable.Rows.Count.ToString(CultureInfo.InvariantCulture), dataTable.Rows.Count.ToString(CultureInfo.InvariantCulture), "1");
                        this.senderNameEdit.Focus();
                        BindAreaLookUps();
                    }
                    else
                    {
                        hintLabel.Enabled = false;
                        hintLabel2.Enabled = false;
                        UpdateCountLabels("0", "0", "0", "0");
                        if (billTable != null)
                        {
                            billTable = null;
                            // billTable is cleared first, but the local dataTable still holds the
                            // rows, so every fetched bill code is passed to LockOrUnLockBill with
                            // false.
                            CommonValidate.LockOrUnLockBill(dataTable.Rows.Cast<DataRow>().Select(dataRow => dataRow[DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldBILL_CODE].ToString()).ToArray(), false);
                            this.progressLabel.Text = "0/0";
                            MessageBox.Show("图片加载失败，请重新查询", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    splashManager.SetWaitFormDescription("查询到0条记录，无法录单");
                    hintLabel.Enabled = false;
                    hintLabel2.Enabled = false;
                }

                // Blocks the UI thread for one second, so the wait form and its record count stay
                // visible before finally closes it.
                Thread.Sleep(1000);
            }
            catch (Exception exception)
            {
                ProcessFormException(this, exception, GetProjectManagerUserId());
                return;
            }
            finally
            {
                // Runs on every path, including early returns and exceptions, so the button is
                // never left disabled.
                queryButton.Enabled = true;
                if (splashManager != null && splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
            }
        }
        /// <summary>
        /// 底部状态栏的录单情况
        /// </summary>
        /// <param name="billCount">录单运单条数</param>
        /// <param name="remainCount">剩余未录运单</param>
        /// <param name="totalBillCount">运单总数</param>
        /// <param name="update">每修改一个运单的图片，当前修改数就会加1</param>
        private void UpdateCountLabels(string billCount, string remainCount, string totalBillCount, string update)
        {
            this.enteredCountLabel.Text = billCount;
            this.imageDateLabel.Text = remainCount;
            // Progress reads update/total; for example, "1" and "5" give 1/5.
            this.progressLabel.Text = string.Format("{0}/{1}", update, totalBillCount);
        }
        /// <summary>
        /// 图片录单快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleShortcutKeys(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.E:
                    if (e.Modifiers == Keys.Control)
                    {
                        QueryBills(this, null);
                    }
                    break;
                case Keys.F2:
                    // F2 submits with or without modifiers.
                    OnSubmitClick(this, null);
                    break;
                case Keys.L:
                    if (e.Modifiers == Keys.Control)
                    {
                        SaveSmsDefaults(this, null);
                    }
                    break;
                case Keys.T:
                    if (e.Modifiers == Keys.Control)
                    {
                        // Ctrl+T runs the form's load handler again.
                        HandleFormLoad(this, null);
                    }
                    break;
                case Keys.Left: //Ctrl+方向键左
                    // Paging needs Ctrl and at least one loaded bill; otherwise the handler
                    // returns at once.
                    if (e.Modifiers != Keys.Control || billTable == null || billTable.Rows.Count <= 0)
                    {
                        return;
                    }
                    // hintLabel acts as the gate for moving back; the query turns it off while the
                    // first bill is shown.
                    if (hintLabel.Enabled)
                    {
                        GoToPreviousBill(this, null);
                    }
                    break;
                case Keys.Right: //Ctrl+方向键右
                    if (e.Modifiers != Keys.Control || billTable == null || billTable.Rows.Count <= 0)
                        return;

                    // hintLabel2 acts as the gate for moving forward; the query leaves it off when
                    // only one bill was found.
                    if (hintLabel2.Enabled)
                    {
                        OnRefreshClick(this, null);
                    }
                    break;
                case Keys.S:
                    if (e.Modifiers == Keys.Control)
                    {
                        // Ctrl+S reuses the Enter-key handler with a synthetic Return key event.
                        HandleEnterKey(this, new KeyEventArgs(Keys.Return));
                    }
                    break;
                default: break;
            }
        }
    }
}
