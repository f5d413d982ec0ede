/*
 * Lets the user correct waybills from their scanned images in batches. The query handler checks
 * the user's company code, the date range and that no batch is still open. It then fetches
 * matching bills through CommonValidate, keeps them in BillTable and loads the first one. If that
 * first image fails to load, it releases the whole batch. The remaining handlers keep the
 * recorded, unrecorded and progress labels current and map keyboard shortcuts onto the same
 * handlers the form's controls use.
 */
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraSplashScreen;
using DotNet.Utilities;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 修改打印图片运单
    /// </summary>
    public partial class FrmEnterUpdateImageBill : DotNet.WinForm.BaseForm
    {
        #region 方法

        /// <summary>
        /// 查询按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnQueryClick(object sender, EventArgs e)
        {
            DataTable dtBill = null;
            try
            {
                // Two fixed company codes are refused before any input is checked, so those users
                // never reach the wait form or the bill query.
                string companyCode = GetCompanyCode(GetCurrentUser());
                if (companyCode == "02100" || companyCode == "88888")
                {
                    MessageBox.Show(@"上海总部不允许录单", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK);
                    return;
                }

                DateTime startTime;
                if (!DateTime.TryParse(startDateEdit.Text, out startTime))
                {
                    MessageBox.Show(@"开始时间格式不正确，请重新填写", DotNet.Utilities.AppMessage.MSG0000);
                    startDateEdit.Focus();
                    return;
                }

                DateTime endTime;
                if (!DateTime.TryParse(endDateEdit.Text, out endTime))
                {
                    MessageBox.Show(@"结束时间格式不正确，请重新填写", DotNet.Utilities.AppMessage.MSG0000);
                    endDateEdit.Focus();
                    return;
                }

                if (startTime > endTime)
                {
                    MessageBox.Show(@"结束时间必须大于开始时间，请重新填写", DotNet.Utilities.AppMessage.MSG0000);
                    startDateEdit.Focus();
                    return;
                }

                // TimeSpan.Days counts only whole days, so the limit is looser than it looks: a
                // start of the 1st at 00:00 and an end of the 31st at 23:00 gives Days = 30 and
                // passes.
                TimeSpan span = endTime - startTime;
                if (span.Days > 30)
                {
                    MessageBox.Show(@"查询时间段只能在30天之内，请重新选择", DotNet.Utilities.AppMessage.MSG0000);
                    startDateEdit.Focus();
                    return;
                }

                // A non-empty bill number means the current batch is still being worked through,
                // so a new query is blocked until it is finished.
                if (billNoEdit.Text.Length > 0)
                {
                    MessageBox.Show(string.Format("请先录完{0}条运单，已录：{1}，未录：{2}", BillTable.Rows.Count, RecordedCountLabel.Text, UnrecordedCountLabel.Text), DotNet.Utilities.AppMessage.MSG0000);
                    return;
                }

                //查询按钮
                queryButton.Enabled = false;

                #region 显示等待栏
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                // DoEvents lets the wait form paint before the blocking query runs on the UI
                // thread.
                Application.DoEvents();
                splashManager.SetWaitFormCaption("请稍后");
                splashManager.SetWaitFormDescription("正在查询.....");
                #endregion

                // Resets the position to the first row before the new result replaces BillTable.
                currentIndex = 0;
                dtBill = CommonValidate.GetBillByConditionsWithLock(ParseInt(payTypeCombo.Text), startTime, endTime, false);
                if (dtBill != null && dtBill.Rows.Count > 0)
                {
                    splashManager.SetWaitFormDescription(string.Format("查询到{0}条记录", dtBill.Rows.Count));
                    NextPageLabel.Enabled = false;
                    // Forward paging only makes sense when more than one bill came back.
                    NextLabel.Enabled = dtBill.Rows.Count != 1;
                    if (BillTable != null)
                    {
                        // The old table's rows are cleared before the reference is replaced by the
                        // new result.
                        BillTable.Rows.Clear();
                    }
                    BillTable = dtBill;
                    SenderAreaLookUp.Text = ConfigKey;
                    FillTaobaoBillFields(billNoEdit.Text, autoLockCheck.Checked);
                    LoadBillDetails(dtBill.Rows[0], false);
                    // A null image after LoadBillDetails means the first bill's picture could not
                    // be shown. In that case the batch is abandoned rather than entered without an
                    // image.
                    if (picturePreview.Image != null)
                    {
                        // With 25 rows this shows 0 entered, 25 remaining and the progress label
                        // "1/25".
                        this.UpdateCountLabels("0", dtBill.Rows.Count.ToString(CultureInfo.InvariantCulture), dtBill.Rows.Count.ToString(CultureInfo.InvariantCulture), "1");
                        NameEdit.Focus();
                        InitAreaLookups();
                    }
                    else
                    {
                        NextPageLabel.Enabled = false;
                        NextLabel.Enabled = false;
                        this.UpdateCountLabels("0", "0", "0", "0");
                        if (BillTable != null)
                        {
                            BillTable = null;
                            // Passes every bill code of the fetched batch to LockOrUnLockBill with
                            // false. Without this, bills taken by the locking query would stay
                            // held even though nothing was entered.
                            CommonValidate.LockOrUnLockBill(dtBill.Rows.Cast<DataRow>().Select(dataRow => dataRow[DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldBILL_CODE].ToString()).ToArray(), false);
                            progressLabel.Text = "0/0";
                            MessageBox.Show(@"图片加载失败，请重新查询", DotNet.Utilities.AppMessage.MSG0000,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    splashManager.SetWaitFormDescription("查询到0条记录，无法录单");
                    NextPageLabel.Enabled = false;
                    NextLabel.Enabled = false;
                }

                // Keeps the "records found" text on the wait form for one second. This blocks the
                // UI thread for that time.
                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception exception)
            {
                // Any exception during the query or loading is logged, releases a fetched batch
                // and shows the same message as an image failure. The finally block still runs
                // and restores the button and the wait form.
                LogException(exception);
                if (dtBill != null && dtBill.Rows.Count > 0)
                {
                    NextPageLabel.Enabled = false;
                    NextLabel.Enabled = false;
                    this.UpdateCountLabels("0", "0", "0", "0");
                    BillTable = null;
                    CommonValidate.LockOrUnLockBill(dtBill.Rows.Cast<DataRow>().Select(dataRow => dataRow[DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldBILL_CODE].ToString()).ToArray(), false);
                }
                MessageBox.Show(@"图片加载失败，请重新查询", DotNet.Utilities.AppMessage.MSG0000,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            finally
            {
                //查询按钮
                queryButton.Enabled = true;

                #region 隐藏等待栏
                // The null check covers the case where the splash manager is unavailable, so
                // cleanup cannot throw from inside finally.
                if (splashManager != null && splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                #endregion
            }
        }

        /// <summary>
        /// 设置查询数据大小
        /// </summary>
        /// <param name="strOK">已录入数据</param>
        /// <param name="strLast">剩余数据</param>
        /// <param name="strAmount">总查询数据</param>
        /// <param name="strCurrent">当前录入位置</param>
        void UpdateCountLabels(string strOK, string strLast, string strAmount, string strCurrent)
        {

            #region 当前录入
            this.RecordedCountLabel.Text = strOK;
            this.UnrecordedCountLabel.Text = strLast;
            // Progress is shown as current position over total, for example "3/25".
            this.progressLabel.Text = string.Format("{0}/{1}", strCurrent, strAmount);

            #endregion

        }

        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleShortcutKeys(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Control exactly, so Ctrl+Shift+E and similar combinations do
            // not trigger the query. F2 is matched with any modifiers.
            if (e.KeyCode == Keys.E && e.Modifiers == Keys.Control)
            {
                //查询
                OnQueryClick(this, null);
            }
            else if (e.KeyCode == Keys.F2)
            {
                OnF2Click(this, null);
            }
            else if (e.KeyCode == Keys.L && e.Modifiers == Keys.Control)
            {
                SaveSmsDefaults(this, null);
            }
            else if (e.KeyCode == Keys.T && e.Modifiers == Keys.Control)
            {
                RestoreCheckStates(this, null);
            }
            else if (e.KeyCode == Keys.Left && e.Modifiers == Keys.Control)
            {
                // Paging shortcuts follow the enabled state of the paging labels, so the keyboard
                // cannot page past the limits the labels already enforce.
                if (BillTable != null && BillTable.Rows.Count > 0 && NextPageLabel.Enabled)
                {
                    RefreshPage(this, null);
                }
            }
            else if (e.KeyCode == Keys.Right && e.Modifiers == Keys.Control)
            {
                if (BillTable != null && BillTable.Rows.Count > 0 && NextLabel.Enabled)
                {
                    OnSearchClick(this, null);
                }
            }
            else if (e.KeyCode == Keys.S && e.Modifiers == Keys.Control)
            {
                // Ctrl+S saves by sending a synthetic Return key to the Enter handler, so saving
                // from the keyboard goes through the same path as pressing Enter.
                HandleEnterKeyDown(this, new KeyEventArgs(Keys.Return));
            }
        }
        #endregion
    }
}
