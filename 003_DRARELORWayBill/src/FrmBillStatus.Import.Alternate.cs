/*
 * Handles the bill-status screen: counting bill codes typed into the memo, toggling full screen,
 * and running a background worker that looks up the status of each bill code.
 * StartBillStatusImport stores one BillStatusWorker per user key in the worker table and starts a
 * thread on ProcessBills. That thread builds one status row per code and marshals each row to the
 * UI thread through AddListGridRow, then calls RefreshProgress. The shared state is
 * billStatusList, importedCount, progressBar and extractStopwatch. When importedCount reaches
 * progressBar.Maximum, or the user stops the query, StopAllWorkers aborts the threads and empties
 * the table. ValidateBillCodes is a separate filter that reports rejected codes in a
 * FrmImportError window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 订单状态信息汇总
    /// </summary>
    public partial class FrmBillStatus : BaseForm
    {
        #region 事件
        /// <summary>
        /// 统计单号数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBillCodeKeyDown(object sender, KeyEventArgs e)
        {
            // The count is recomputed only on Enter, so text typed or pasted without pressing
            // Enter leaves the label stale.
            if (e.KeyCode == Keys.Enter)
            {
                if (!string.IsNullOrWhiteSpace(billCodeMemo.Text))
                {
                    // Each CRLF-separated entry counts as one code, so three codes on three lines
                    // give 3.
                    string[] billCodeArray = billCodeMemo.Text.GetSplit("\r\n", true, true);
                    countLabel.Text = billCodeArray.Length.ToString();
                }
                else
                {
                    // A blank or whitespace-only memo shows 0 without splitting.
                    countLabel.Text = 0.ToString();
                }
            }
        }

        /// <summary>
        /// 全屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleFullScreen(object sender, ItemClickEventArgs e)
        {
            // The button caption doubles as the toggle state, so these caption strings must match
            // the ones assigned below exactly.
            if (fullScreenButton.Caption == "全屏")
            {
                splitContainer.SuspendLayout();
                // Showing only Panel2 hides Panel1 so Panel2 fills the container. Layout is
                // suspended so the change is applied in one pass.
                splitContainer.PanelVisibility = SplitPanelVisibility.Panel2;
                splitContainer.ResumeLayout();
                fullScreenButton.Caption = "退出全屏";
            }
            else
            {
                // Exiting full screen shows both panels again, with layout suspended while the
                // visibility changes.
                splitContainer.SuspendLayout();
                splitContainer.PanelVisibility = SplitPanelVisibility.Both;
                splitContainer.ResumeLayout();
                fullScreenButton.Caption = "全屏";
            }
        }

        /// <summary>
        /// 删除单号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetInput(object sender, ItemClickEventArgs e)
        {
            // Only the input side and both counters are reset. billStatusList and the grid keep
            // their rows.
            billCodeMemo.Text = string.Empty;
            countLabel.Text = "0";
            countValueLabel.Text = "0";
            billCodeMemo.Focus();
        }

        /// <summary>
        /// The worker key is the logged-in user's Code, then "_", then userID. A worker is created
        /// only when none exists for that key, so a call made while one is running starts nothing
        /// and drops the new list. The worker's UserId is set to the logged-in Code, not to userID.
        /// </summary>
        private void StartBillStatusImport(List<string> billCodeList, string userID)
        {
            object obj = TaoBaoBillManager[BaseSystemInfo.UserInfo.Code + "_" + userID];
            BillStatusWorker model = obj as BillStatusWorker;
            if (model == null)
            {
                model = TaoBaoBillManager[BaseSystemInfo.UserInfo.Code + "_" + userID] as BillStatusWorker;
                if (model == null)
                {
                    model = new BillStatusWorker();
                    TaoBaoBillManager[BaseSystemInfo.UserInfo.Code + "_" + userID] = model;
                    model.BillCodeList = billCodeList;
                    model.UserId = BaseSystemInfo.UserInfo.Code;
                    //回填线程
                    model.SetQueryExpressThread(new Thread(ProcessBills)
                    {
                        Priority = ThreadPriority.Normal
                    });
                    // The worker itself is passed as the thread state, and ProcessBills casts it
                    // back.
                    model.thread.Start(model);
                }
            }
        }

        /// <summary>
        /// 逐个处理单号
        /// </summary>
        /// <param name="state"></param>
        private void ProcessBills(object state)
        {
            // Runs on the worker thread. The outer catch logs anything that escapes the loop so
            // the thread ends without throwing.
            try
            {
                BillStatusWorker model = state as BillStatusWorker;
                if (model != null)
                {
                    foreach (string item in model.BillCodeList)
                    {
                        // Tracks whether this bill's row was already queued, so a failure after
                        // AddListGridRow, such as in Invoke, does not count the same bill twice.
                        bool added = false;
                        try
                        {
                            DrarelorBillStatus status = new DrarelorBillStatus();
                            // The checks run one after another for each bill, and any of them
                            // throwing jumps to the catch for that bill only.
                            SetBillEnterFlag(status, CheckServerBillExists(item) ? "是" : "否");
                            SetBillCode(status, item);
                            TAB_TAOBAO_BILLEntity taobaoEntity = new TaoBaoHelper().GetTaoBaoByBillCode(item);
                            SetIsTaoBao(status, taobaoEntity != null ? "是" : "否");
                            string signInfo = null;
                            SetIsSign(status, SignBill.IsSignBill(item, ref signInfo) ? "是" : "否");
                            SetIsProblem(status, IsProblemEntered(item) ? "是" : "否");
                            // The reason and overall status are always 未知 here, and the time is
                            // the moment of processing.
                            SetProblemReason(status, "未知");
                            SetProblemAddTime(status, DateTime.Now.ToString());
                            SetSignStatus(status, signInfo);
                            SetBillStatus(status, "未知");
                            AddListGridRow(status);
                            added = true;
                            // Invoke blocks this thread until RefreshProgress finishes on the UI
                            // thread, so rows and progress advance in step.
                            Invoke(new RefreshCallback(RefreshProgress), new object[] { ReadSourceRow(model) });
                        }
                        catch (Exception ex)
                        {
                            Log.WriteLog(ex);
                            if (!added)
                            {
                                // A failed bill still adds a null entry, which increments
                                // importedCount without adding a row, so progress can still reach
                                // Maximum.
                                AddListGridRow(null);
                                Invoke(new RefreshCallback(RefreshProgress), new object[] { ReadSourceRow(model) });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
        }

        /// <summary>
        /// 添加一条状态记录
        /// </summary>
        /// <param name="status"></param>
        private void AddListGridRow(DrarelorBillStatus status)
        {
            // Calls from the worker thread are re-dispatched to the UI thread, so billStatusList
            // and importedCount are changed only there.
            if (InvokeRequired)
            {
                Invoke(new Action<DrarelorBillStatus>(AddListGridRow), status);
                return;
            }
            // The counter rises before the null check, so it counts processed bills while
            // billStatusList counts successful ones. For example, 5 processed with 1 failure gives
            // importedCount 5 and 4 rows.
            importedCount++;
            if (status == null)
            {
                return;
            }
            billStatusList.Add(status);
        }

        /// <summary>
        /// 刷新进度与表格
        /// </summary>
        private void RefreshProgress(object state)
        {
            for (int i = 0; i < billStatusList.Count; i++)
            {
                // Removes each processed code from the memo as a whole token. The lookarounds stop
                // removal inside longer codes, so removing 123 leaves 1234 intact, and
                // Regex.Escape makes the code match literally.
                billCodeMemo.Text = Regex.Replace(billCodeMemo.Text, @"(?<!\w)" + Regex.Escape(GetBillCode(billStatusList[i])) + @"(?!\w)", string.Empty).Trim();
            }
            // progressBar.Maximum must already be set to the number of codes, or assigning a
            // larger Value throws.
            progressBar.Value = importedCount;
            countValueLabel.Text = string.Empty;
            countValueLabel.Text = billStatusList.Count.ToString();
            // The grid is rebound only every 100 bills and at the end. With Maximum 250 it
            // refreshes at 100, 200 and 250.
            if (importedCount % 100 == 0 || importedCount == progressBar.Maximum)
            {
                billGrid.DataSource = billStatusList;
                billGrid.RefreshDataSource();
                bandedGridView.MoveLast();
            }
            if (importedCount == progressBar.Maximum)
            {
                importButton.Enabled = true;
                extractStopwatch.Stop();
                // Elapsed.Minutes is the minutes component, so hours are dropped. A run of 1 min
                // 5.042 s shows 01分:05秒:042毫秒.
                elapsedLabel.Text = string.Format("提取耗时：{0:00}分:{1:00}秒:{2:000}毫秒", extractStopwatch.Elapsed.Minutes, extractStopwatch.Elapsed.Seconds, extractStopwatch.Elapsed.Milliseconds);
                StopAllWorkers();
            }
        }

        /// <summary>
        /// 停止全部查询线程
        /// </summary>
        private void StopAllWorkers()
        {
            // With no workers there is nothing to abort or clear.
            if (TaoBaoBillManager.Count == 0)
                return;

            // The table is enumerated non-generically, and each value is cast to BillStatusWorker
            // outside the try.
            IEnumerator em = TaoBaoBillManager.Values.GetEnumerator();

            while (em.MoveNext())
            {
                BillStatusWorker tmp = (BillStatusWorker)em.Current;

                try
                {
                    // Each abort failure is logged separately, so the remaining workers are still
                    // stopped.
                    tmp.thread.Abort();
                }
                catch (Exception er)
                {
                    Log.WriteLog(er);
                }
            }

            // Clearing the table lets StartBillStatusImport create a fresh worker for the same key
            // next time.
            TaoBaoBillManager.Clear();
        }

        /// <summary>
        /// 清空记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearRecords(object sender, ItemClickEventArgs e)
        {
            // An empty grid returns without prompting.
            if (bandedGridView.RowCount <= 0)
                return;

            // The prompt defaults to No, so pressing Enter cancels the clear.
            if (XtraMessageBox.Show(string.Format("确定清空{0}条运单记录吗？", billStatusList.Count), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            billStatusList.Clear();
            billGrid.DataSource = billStatusList;
            billGrid.RefreshDataSource();
            bandedGridView.MoveFirst();
            countValueLabel.Text = "0";
            // The input counter reflects the memo, so it is reset only when the memo is empty too.
            if (billCodeMemo.Text.Trim().Length == 0)
            {
                countLabel.Text = "0";
            }
        }

        /// <summary>
        /// 停止查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBtnStopQuery_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no running workers there is nothing to stop, so no prompt appears.
            if (TaoBaoBillManager.Count == 0)
                return;
            if (XtraMessageBox.Show("确定停止吗？", AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            extractStopwatch.Stop();
            elapsedLabel.Text = string.Format("提取耗时：{0:00}分:{1:00}秒:{2:000}毫秒", extractStopwatch.Elapsed.Minutes, extractStopwatch.Elapsed.Seconds, extractStopwatch.Elapsed.Milliseconds);
            importButton.Enabled = true;
            // Only the bar is reset. importedCount and the rows already collected are left as they
            // are.
            progressBar.Value = 0;
            StopAllWorkers();
        }

        /// <summary>
        /// 校验单号，返回可录单的单号
        /// </summary>
        /// <param name="billCodeList"></param>
        /// <returns></returns>
        private List<string> ValidateBillCodes(List<string> billCodeList)
        {
            // Each code gets only its first failing check recorded, in this order: bag code,
            // format, signed, existing locally, existing on the server. Codes passing every check
            // are returned in input order.
            List<ApplicationErrorInfo> errorList = new List<ApplicationErrorInfo>();
            List<string> validList = new List<string>();
            foreach (string billCode in billCodeList)
            {
                if (BillHelper.IsBagBill(billCode))
                {
                    errorList.Add(new ApplicationErrorInfo { BillCode = billCode, ErrorInfo = string.Format("{0}包号不用录单", billCode) });
                    continue;
                }
                // Ten-character codes are judged only by the electronic-bill rule, and all other
                // lengths by the general bill-code format.
                if (billCode.Length == 10)
                {
                    if (!BillHelper.IsElecBill(billCode))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = billCode, ErrorInfo = string.Format("{0}不符合电子面单要求", billCode) });
                        continue;
                    }
                }
                else if (!CommonValidate.IsBillCode(billCode))
                {
                    errorList.Add(new ApplicationErrorInfo { BillCode = billCode, ErrorInfo = string.Format("{0}运单号不符合要求", billCode) });
                    continue;
                }

                string signInfo = null;
                // The sign details written to signInfo are not read here. Only the signed/unsigned
                // result matters.
                if (SignBill.IsSignBill(billCode, ref signInfo))
                {
                    errorList.Add(new ApplicationErrorInfo { BillCode = billCode, ErrorInfo = string.Format("{0}运单已被签收，无法录单", billCode) });
                }
                else if (CommonValidate.ExistLocalBill(billCode))
                {
                    errorList.Add(new ApplicationErrorInfo { BillCode = billCode, ErrorInfo = string.Format("{0}本地存在此运单，请勿重复录单", billCode) });
                }
                else if (CommonValidate.ExistServerBill(billCode))
                {
                    errorList.Add(new ApplicationErrorInfo { BillCode = billCode, ErrorInfo = string.Format("{0}服务器已经存在此运单号码", billCode) });
                }
                else
                {
                    validList.Add(billCode);
                }
            }
            if (errorList.Any())
            {
                // The error window opens non-modally, owned by this form, so the valid list is
                // returned without waiting for it.
                new FrmImportError { ErrorList = errorList }.Show(this);
            }
            return validList;
        }

        /// <summary>
        /// 打开运单查询页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenBillLink(object sender, RowCellClickEventArgs e)
        {
            // Only clicks in the BillCode column open the page.
            if (e.Column.FieldName != "BillCode")
                return;

            // The query address always carries the current user's open id. The bill parameter is
            // appended only when a code is available.
            string url = "http://bills.parcel-portal.example/bill.aspx?OpenId=" + GetUserOpenId(GetUserInfo());

            if (bandedGridView.RowCount > 0)
            {
                // The value comes from the focused row, not from the clicked cell in e.
                string strBillCode = bandedGridView.GetFocusedRowCellValue("BillCode").ToString();

                if (!string.IsNullOrEmpty(strBillCode))
                {
                    url += "&bill=" + strBillCode;
                }
            }

            OpenUrlInBrowser(url);
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfirmClose(object sender, FormClosingEventArgs e)
        {
            // Cancel keeps the form open. OK sets DialogResult to OK and lets the close proceed.
            if (XtraMessageBox.Show("确定关闭当前窗体吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            DialogResult = DialogResult.OK;
            return;
        }

        #endregion

        /// <summary>
        /// Disposes the designer's components container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
