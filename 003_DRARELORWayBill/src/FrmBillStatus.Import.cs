/*
 * Checks lists of waybill codes on worker threads and shows each code's status in a grid, along
 * with form handlers to count, clear, stop and validate the input. StartBillImport registers a
 * BillImportTask in TaoBaoBillManager under a per-user key and starts a thread running
 * ProcessBills. For each code, that thread looks up the code and marshals AddStatus and
 * RefreshProgress onto the UI thread, so changes to currentPage, billStatusList and the controls
 * happen there. RefreshProgress removes finished codes from the input memo and advances the
 * progress bar. When currentPage reaches progressBar.Maximum it stops the timer and calls
 * StopAllImports, which aborts the threads and empties the manager so a new run can start.
 * ValidateBillCodes separately filters codes before entry and lists the rejects in an error
 * window.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Model;
using DevExpress.XtraBars;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace DRARELOR.WayBill
{
    public partial class FrmBillStatus : BaseForm
    {
        #region 私有方法

        /// <summary>
        /// Counts the non-empty lines of the memo, split on CRLF, as the total, so "A\r\n\r\nB"
        /// gives 2 and a line of only spaces still counts. When the memo is blank the label keeps
        /// its previous value.
        /// </summary>
        private void OnBillInputKeyDown(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(billCodesMemo.Text))
            {
                return;
            }

            var listBillCode = billCodesMemo.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            totalBillNumLabel.Text = listBillCode.Length.ToString();
        }

        /// <summary>
        /// 全屏显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleFullScreen(object sender, ItemClickEventArgs e)
        {
            // The button caption doubles as the toggle state: from the full-screen caption only
            // Panel2 is shown, otherwise both panels are shown again.
            if (fullScreenButton.Caption == "全屏")
            {
                splitContainer.SuspendLayout();
                splitContainer.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
                splitContainer.ResumeLayout();
                fullScreenButton.Caption = "退出全屏";
            }
            else
            {
                splitContainer.SuspendLayout();
                splitContainer.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
                splitContainer.ResumeLayout();
                fullScreenButton.Caption = "全屏";
            }
        }

        /// <summary>
        /// 清空运单列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetInput(object sender, ItemClickEventArgs e)
        {
            // Resets only the input box and its counters; billStatusList, the grid and currentPage
            // are left unchanged.
            billCodesMemo.Text = string.Empty;
            totalBillNumLabel.Text = "0";
            nowBillNumLabel.Text = "0";
            billCodesMemo.Focus();
        }

        private void StartBillImport(List<string> billCodeList, string strshow)
        {
            // Tasks are keyed by the user's code, "_" and strshow. If a task already exists under
            // that key, the call does nothing and billCodeList is ignored until StopAllImports
            // clears the manager.
            BillImportTask taoBaoBillResult = TaoBaoBillManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + strshow] as BillImportTask;
            if (taoBaoBillResult == null)
            {
                taoBaoBillResult = TaoBaoBillManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + strshow] as BillImportTask;
                if (taoBaoBillResult == null)
                {
                    taoBaoBillResult = new BillImportTask();
                    TaoBaoBillManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + strshow] = taoBaoBillResult;
                    taoBaoBillResult.BillCodes = billCodeList;
                    taoBaoBillResult.SetLastBillCode(DotNet.Utilities.BaseSystemInfo.UserInfo.Code);
                    taoBaoBillResult.SetWorkerThread(
                        new System.Threading.Thread(new ParameterizedThreadStart(ProcessBills)) { Priority = System.Threading.ThreadPriority.Normal });
                    // The task itself is passed as the thread argument, and ProcessBills casts it
                    // back from object.
                    taoBaoBillResult.GetWorkerThread().Start(taoBaoBillResult);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. Each code gets a server check, a Taobao lookup, a sign check
        /// and a problem check, and each result is stored as a yes/no string in a new
        /// DrarelorBillStatus.
        /// </summary>
        private void ProcessBills(object obj)
        {
            TAB_TAOBAO_BILLEntity taobaoEntity = null;
            string signUser = null;
            RefreshHandler updateTradeInfoEx = null;
            try
            {
                BillImportTask taoBaoBillResult = obj as BillImportTask;
                if (taoBaoBillResult != null)
                {
                    foreach (string strContext in taoBaoBillResult.BillCodes)
                    {
                        bool added = false;
                        try
                        {
                            //得到运单状态...
                            DrarelorBillStatus status = new DrarelorBillStatus();
                            status.IsEnterBill = CommonValidate.ExistServerBill(strContext) ? "是" : "否";
                            status.BillCode = strContext;
                            //得到运单内容...
                            taobaoEntity = new TaoBaoHelper().GetTaoBaoByBillCode(strContext);
                            status.IsTaoBao = taobaoEntity != null ? "是" : "否";
                            // signUser is passed by ref, so it is reset for every code; otherwise
                            // a signer found for an earlier code would remain whenever the call
                            // leaves it unchanged.
                            signUser = null;
                            //是否已经签收...
                            status.IsSign = SignBill.IsSignBill(strContext, ref signUser) ? "是" : "否";
                            status.IsProblem = CheckIsEnterProblem(strContext) ? "是" : "否";
                            status.ProblemReason = "";
                            status.ProblemAddTime = DateTime.Now.ToString();
                            status.SignStatus = signUser;
                            status.BillStatus = "未知";
                            // The status must be added before the refresh, because RefreshProgress
                            // reads currentPage and the list that AddStatus updates.
                            AddStatus(status);
                            added = true;

                            //更新到表格控件...
                            updateTradeInfoEx = new RefreshHandler(RefreshProgress);
                            // Invoke blocks until the UI thread has run RefreshProgress, so the
                            // worker moves to the next code only after the screen has caught up.
                            this.Invoke(updateTradeInfoEx, new object[] { GetSequenceCurrent(taoBaoBillResult) });
                        }
                        catch (Exception ex)
                        {
                            // A failure for one code is logged and the loop goes on with the next.
                            // The added flag keeps a code from being counted twice when the
                            // failure comes after AddStatus, such as inside Invoke.
                            LogException(ex);
                            // A code whose lookup failed is still counted, so the progress reaches its end.
                            if (!added)
                            {
                                AddStatus(null);
                                this.Invoke(new RefreshHandler(RefreshProgress), new object[] { GetSequenceCurrent(taoBaoBillResult) });
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // An error escaping the per-code handler, such as one thrown by the Invoke inside
                // the catch, ends the loop for this task.
                LogException(exp);
            }
        }

        private void AddStatus(DrarelorBillStatus status)
        {
            // The workers add on the UI thread, where RefreshProgress reads the list and the count.
            if (InvokeRequired)
            {
                Invoke(new Action<DrarelorBillStatus>(AddStatus), status);
                return;
            }
            // currentPage counts every processed code, failed ones included, while billStatusList
            // holds only successes. For example, 5 codes with one failing lookup end with
            // currentPage 5 and 4 rows.
            currentPage++;
            if (status != null)
                billStatusList.Add(status);
        }

        private void RefreshProgress(object obj)
        {
            // Each call removes every code in the list again, not just the newest; codes already
            // removed simply match nothing. With memo "A1\r\nA12" and status A1, A12 stays because
            // its trailing 2 is a word character.
            for (int i = 0; i < billStatusList.Count; i++)
            {
                // Only the whole code is removed, not the same digits inside a longer code.
                billCodesMemo.Text = Regex.Replace(billCodesMemo.Text, @"(?<!\w)" + Regex.Escape(billStatusList[i].BillCode) + @"(?!\w)", string.Empty).Trim();
            }

            progressBar.Value = currentPage;
            nowBillNumLabel.Text = string.Empty;
            nowBillNumLabel.Text = billStatusList.Count.ToString();
            // The grid is rebound only every 100 processed codes and at the end, so it is not
            // redrawn per code; with 250 codes it refreshes at 100, 200 and 250.
            if (currentPage % 100 == 0 || currentPage == progressBar.Maximum)
            {
                billGrid.DataSource = billStatusList;
                billGrid.RefreshDataSource();
                bandedView.MoveLast();
            }

            //如果已经完成...
            if (currentPage == progressBar.Maximum)
            {
                queryButton.Enabled = true;
                QueryTimer.Stop();
                statisticsLabel.Text = string.Format("提取耗时：{0:00}分:{1:00}秒:{2:000}毫秒", QueryTimer.Elapsed.Minutes, QueryTimer.Elapsed.Seconds, QueryTimer.Elapsed.Milliseconds);
                // Clearing the manager here is what lets StartBillImport create a new task under
                // the same key.
                StopAllImports();
            }
        }

        private void StopAllImports()
        {
            if (TaoBaoBillManager.Count == 0)
            {
                return;
            }

            foreach (BillImportTask taoBaoBillResult in TaoBaoBillManager.Values)
            {
                try
                {
                    // A failed abort is logged and the remaining threads are still aborted; all
                    // tasks are dropped afterwards.
                    taoBaoBillResult.GetWorkerThread().Abort();
                }
                catch (Exception exp)
                {
                    LogException(exp);
                }
            }

            TaoBaoBillManager.Clear();
        }

        private void ClearBillList(object sender, ItemClickEventArgs e)
        {
            if (bandedView.RowCount <= 0)
            {
                return;
            }

            // Button2 makes No the default answer, so pressing Enter does not clear the list.
            if (MessageBox.Show(string.Format("确定清空{0}条运单记录吗？", billStatusList.Count), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            billStatusList.Clear();
            billGrid.DataSource = billStatusList;
            billGrid.RefreshDataSource();
            bandedView.MoveFirst();
            nowBillNumLabel.Text = "0";
            // The total is reset only when the memo is empty, because codes still in the memo make
            // up the pending total.
            if (billCodesMemo.Text.Trim().Length == 0)
            {
                totalBillNumLabel.Text = "0";
            }
        }

        /// <summary>
        /// 查询停止按钮...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StopImport(object sender, ItemClickEventArgs e)
        {
            // With no registered task there is nothing to stop, so no prompt is shown.
            if (TaoBaoBillManager.Count == 0)
            {
                return;
            }

            //是否用户停止？？
            if (MessageBox.Show("确定停止吗？", AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                QueryTimer.Stop();
                statisticsLabel.Text = string.Format("提取耗时：{0:00}分:{1:00}秒:{2:000}毫秒", QueryTimer.Elapsed.Minutes, QueryTimer.Elapsed.Seconds, QueryTimer.Elapsed.Milliseconds);
                queryButton.Enabled = true;
                // Results gathered so far stay in billStatusList and the grid; only the timer,
                // button and progress bar are reset before the threads are aborted.
                progressBar.Value = 0;
                //停止线程执行...
                StopAllImports();
            }
        }

        /// <summary>
        /// Returns the codes that pass every check, in input order; each code stops at its first
        /// failing check and gets one error entry. The checks run as bag code, then format, then
        /// signed, then local, then server. Nothing here removes repeats, so a code listed twice is
        /// checked and returned twice.
        /// </summary>
        private List<string> ValidateBillCodes(List<string> list)
        {
            List<ApplicationErrorInfo> errorList = new List<ApplicationErrorInfo>();
            List<string> notImportBillList = new List<string>();
            foreach (var billCode in list)
            {
                if (BillHelper.IsBagBill(billCode))
                {
                    errorList.Add(new ApplicationErrorInfo
                    {
                        BillCode = billCode,
                        ErrorInfo = string.Format("{0}包号不用录单", billCode)
                    });
                    continue;
                }
                // Ten-character codes must pass the electronic-bill rule; codes of any other
                // length must pass the general bill-code rule.
                if (billCode.Length == 10)
                {
                    if (!BillHelper.IsElecBill(billCode))
                    {
                        errorList.Add(new ApplicationErrorInfo
                        {
                            BillCode = billCode,
                            ErrorInfo = string.Format("{0}不符合电子面单要求", billCode)
                        });
                        continue;
                    }
                }
                else
                {
                    if (!CommonValidate.IsBillCode(billCode))
                    {
                        errorList.Add(new ApplicationErrorInfo
                        {
                            BillCode = billCode,
                            ErrorInfo = string.Format("{0}运单号不符合要求", billCode)
                        });
                        continue;
                    }
                }

                //检查数据库是否有此运单的记录...
                string signUser = null;
                if (SignBill.IsSignBill(billCode, ref signUser))
                {
                    errorList.Add(new ApplicationErrorInfo
                    {
                        BillCode = billCode,
                        ErrorInfo = string.Format("{0}运单已被签收，无法录单", billCode)
                    });
                    continue;
                }

                // Local is tested before server, so a code found in both is reported only as a
                // local duplicate.
                if (CommonValidate.ExistLocalBill(billCode))
                {
                    errorList.Add(new ApplicationErrorInfo
                    {
                        BillCode = billCode,
                        ErrorInfo = string.Format("{0}本地存在此运单，请勿重复录单", billCode)
                    });
                }
                else if (CommonValidate.ExistServerBill(billCode))
                {
                    errorList.Add(new ApplicationErrorInfo
                    {
                        BillCode = billCode,
                        ErrorInfo = string.Format("{0}服务器已经存在此运单号码", billCode)
                    });
                }
                else
                {
                    notImportBillList.Add(billCode);
                }
            }
            if (errorList.Any())
            {
                var frmImportError = new FrmImportError { ErrorList = errorList };
                // Show is non-modal with this form as owner, so the valid codes are returned
                // without waiting for the error window to close.
                frmImportError.Show(this);
            }

            return notImportBillList;
        }

        #endregion

        private void ConfirmClose(object sender, FormClosingEventArgs e)
        {
            // Cancel keeps the form open; otherwise DialogResult is set to OK and the close goes
            // ahead.
            if (MessageBox.Show("确定关闭当前窗体吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only clicks in the BillCode column act. The code is read from the focused row and
        /// appended only when non-empty; with no rows the link carries just the OpenId.
        /// </summary>
        private void OnBillCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (e.Column.FieldName != "BillCode")
            {
                return;
            }

            var url = "http://bills.tracking.example/bill.aspx?OpenId=" + BaseSystemInfo.UserInfo.OpenId;
            if (bandedView.RowCount > 0)
            {
                var billCode = bandedView.GetFocusedRowCellValue("BillCode").ToString();
                if (!string.IsNullOrEmpty(billCode))
                {
                    url += "&bill=" + billCode;
                }
            }
            // Process.Start hands the URL to the shell, which opens it in the default browser.
            Process.Start(url);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on the explicit dispose path, not when called
            // with disposing false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
