/*
 * Drives the waybill picture screen's upload and record workflow. Each finished picture's state
 * code bumps one counter in the shared pictureStatus object through UpdatePictureStatus.
 * UpdateProgressLabel reads those same counters to report progress, and once no picture remains it
 * re-enables the buttons, reloads the grid and mails a summary. ProcessUploadQueue aborts every
 * worker and empties UploadPictureManager. Loading the form checks the session, prunes old cache
 * folders and sets up a read-only grid, while the button handlers check the company code, delete
 * selected bills at the server before deleting them locally, and reload the grid behind a wait
 * form.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DotNet.Business;
using DotNet.Utilities;
using OrderSDK;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmBillIdentification : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 设置图片操作状态
        /// </summary>
        /// <param name="entity"></param>
        private void UpdatePictureStatus(DRARELOR.WayBill.Model.DRARELOR_BILL_PicturedataEntity entity)
        {
            // Each call counts exactly one picture into exactly one bucket, so the buckets
            // together grow by one per call; UpdateProgressLabel relies on this to work out how
            // many pictures remain.
            PictureStatus ps = this.pictureStatus;
            int stateCode = GetDataStateCode(entity);
            // Codes 10, 7, 0 and 3 each have their own counter; any other code, including
            // unexpected ones, falls into the other-error counter in the final branch.
            if (stateCode == 10)
            {
                int GoalNumber = GetBillCodeErrorCount(ps);
                SetBillCodeErrorCount(ps, GoalNumber + 1);
            }
            else if (stateCode == 7)
            {
                int GoalNumber = GetPictureSizeErrorCount(ps);
                SetPictureSizeErrorCount(ps, GoalNumber + 1);
            }
            else if (stateCode == 0)
            {
                // Code 0 is the only path counted as success.
                int GoalNumber = GetSuccessCount(ps);
                SetSuccessCount(ps, GoalNumber + 1);
            }
            else if (stateCode == 3)
            {
                int GoalNumber = GetCheckErrorCount(ps);
                SetCheckErrorCount(ps, GoalNumber + 1);
            }
            else
            {
                int GoalNumber = GetOtherErrorCount(ps);
                SetOtherErrorCount(ps, GoalNumber + 1);
            }
        }

        /// <summary>
        /// 设置状态信息
        /// </summary>
        private void UpdateProgressLabel(object state)
        {
            // Goal is the failure total across all four error buckets; successes are kept
            // separate.
            int Goal = GetBillCodeErrorCount(this.pictureStatus) + GetPictureSizeErrorCount(this.pictureStatus) + GetCheckErrorCount(this.pictureStatus) + GetOtherErrorCount(this.pictureStatus);
            // Counts pictures that have neither succeeded nor failed yet. For example, 10 total
            // with 6 successes and 3 failures leaves 1 remaining, so the method returns early
            // after showing the progress text.
            int remainCount = GetAllCount(this.pictureStatus) - GetSuccessCount(this.pictureStatus) - Goal;
            // {0} is the status type word, and it is reused in several places in the sentence.
            this.uploadStatusLabel.Text = string.Format("图片{0}状态：总计{1}张图片，成功{0}{2}张，{3}张{0}失败，剩余{4}张未{0}",
                                                                   GetPictureStatusType(this.pictureStatus),
                                                                   GetAllCount(this.pictureStatus),
                                                                   GetSuccessCount(this.pictureStatus),
                                                                   Goal,
                                                                   remainCount);
            // Only a remainder of exactly zero runs the completion steps below, so they run when
            // successes plus failures equal the total.
            if (remainCount != 0)
            {
                return;
            }

            this.uploadStatusLabel.ForeColor = GetSuccessColor();
            this.uploadStatusLabel.Text = string.Format("图片{0}完成：总计{1}张图片，成功{0}{2}张，{3}张{0}失败",
                                                                    GetPictureStatusType(this.pictureStatus),
                                                                    GetAllCount(this.pictureStatus),
                                                                    GetSuccessCount(this.pictureStatus),
                                                                    Goal);
            // These buttons are re-enabled only here, once the whole batch has resolved.
            this.btnLoadPictures.Enabled = true;
            this.btnSubmit.Enabled = true;
            this.btnEnterImageBill.Enabled = true;
            this.SetUploadEnabled(true);
            // Reloads the grid through the local SQLite command so the finished uploads appear.
            this.LoadTable(cmdSqLite);

            // A mail failure is logged and swallowed; the buttons and grid above have already been
            // restored.
            try
            {
                // The body is HTML with branch, user, request time and ids, followed by the
                // totals: all pictures, successes and the failure sum Goal.
                SendQuickMail(
                    string.Format(" 网点：{0}<br/>用户名：{1}<br/>请求时间：{2}<br/>网点Id：{3}<br/>用户Id：{4}",
                    GetCompanyName(GetCurrentUserInfo()),
                    GetUserName(GetCurrentUserInfo()),
                    DateTime.Now,
                    GetCompanyId(GetCurrentUserInfo()),
                    GetUserId(GetCurrentUserInfo()))
                    + string.Format("<br/>上传总记录：<strong>{0}</strong>条图片录单数据,成功{1}条，失败{2}条</br>", GetAllCount(this.pictureStatus), GetSuccessCount(this.pictureStatus), Goal), "录单图片上传");
            }
            catch (Exception e)
            {
                WriteLogMessage(new PictureLogHelper(), "RefreshUploadPicture" + e.ToString());
            }
        }

        /// <summary>
        /// 停止所有上传任务
        /// </summary>
        private void ProcessUploadQueue()
        {
            // Aborts every registered worker's thread; an exception from one abort is ignored so
            // the remaining workers are still stopped.
            foreach (PictureUploadWorker worker in this.UploadPictureManager.Values)
            {
                try
                {
                    AbortThread(GetWorkerProgress(worker));
                }
                catch (Exception)
                {
                }
            }
            // Clearing the dictionary afterwards drops all workers, so the next batch starts with
            // an empty registry.
            this.UploadPictureManager.Clear();
        }

        #region 加载页面
        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        public void FrmBillIdentification_Load(object sender, EventArgs e)
        {
            try
            {
                // A non-empty session string is shown as a message and the form is closed; the
                // rest of the load is skipped.
                string m = (string)GetCurrentSession();
                if (!string.IsNullOrEmpty(m))
                {
                    ShowMessageBox(m, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                    return;
                }
                // Cache pruning runs on every load.
                this.CleanupOldPictures();
                this.NoOp();
                // Sets the grid up for viewing only: auto-width columns, automatic scrollbars, no
                // column, footer or group menus, and no editing.
                this.bandedGridView.OptionsView.ColumnAutoWidth = true;
                this.bandedGridView.OptionsCustomization.AllowColumnResizing = true;
                this.bandedGridView.VertScrollVisibility = ScrollVisibility.Auto;
                this.bandedGridView.HorzScrollVisibility = ScrollVisibility.Auto;
                this.bandedGridView.OptionsMenu.EnableColumnMenu = false;
                this.bandedGridView.OptionsMenu.EnableFooterMenu = false;
                this.bandedGridView.OptionsMenu.EnableGroupPanelMenu = false;
                this.bandedGridView.OptionsNavigation.UseTabKey = false;
                this.bandedGridView.OptionsBehavior.Editable = false;
                this.bandedGridView.OptionsBehavior.ReadOnly = true;
            }
            catch (Exception ex)
            {
                ProcessError(this, ex, GetBillPictureProjectManagerUserId());
            }
        }
        #endregion

        /// <summary>
        /// 删除缓存信息
        /// </summary>
        private void CleanupOldPictures()
        {
            // Cache folders sit under bak\pic beside the executable, one subfolder per day named
            // yyyy-MM-dd.
            string cachePath = Application.StartupPath + "\\bak\\pic\\";
            ArrayList keepList = new ArrayList();
            // Keeps today and the six previous days, seven paths in all, built on the same prefix
            // so a dated folder's path from GetDirectories matches exactly.
            for (int i = 0; i < 7; i++)
            {
                keepList.Add(cachePath + DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd"));
            }
            if (!Directory.Exists(cachePath))
            {
                return;
            }
            // GetDirectories returns full paths under cachePath; any folder whose path is not one
            // of the seven kept entries is pruned, including folders not named as dates.
            String[] dirs = Directory.GetDirectories(cachePath);
            foreach (String dir in dirs)
            {
                if (keepList.Contains(dir))
                {
                    continue;
                }
                // Only the bill subfolder is removed, recursively; the dated folder itself and
                // anything else in it stay.
                if (Directory.Exists(dir + "\\bill"))
                {
                    try
                    {
                        // A locked or in-use folder throws; that error is ignored and the folder
                        // is tried again on a later load.
                        Directory.Delete(dir + "\\bill", true);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 图片上传
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void BtnImageUpload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // These two company codes may not open the upload dialog; the same check guards
            // deletion.
            if (string.Equals(GetCompanyCode(GetCurrentUserInfo()), "02100") || string.Equals(GetCompanyCode(GetCurrentUserInfo()), "88888"))
            {
                ShowMessageBox("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }
            ShowFormDialog(new FrmImageUpload());
        }

        #region 删除方法
        /// <summary>
        /// 删除事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void BtnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (string.Equals(GetCompanyCode(GetCurrentUserInfo()), "02100") || string.Equals(GetCompanyCode(GetCurrentUserInfo()), "88888"))
                {
                    ShowMessageBox("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                    return;
                }
                // Refuses when the grid shows no rows at all, before looking at selections.
                if (GetRowCount(this.bandedGridView) <= 0)
                {
                    ShowMessageBox("本地无数据，请查询。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // Collects the BILL_CODE values of rows whose Check column is set.
                    string[] selectCodes = (string[])GetSelectedIdsFromGrid(this.bandedGridView, "BILL_CODE", "Check", true);
                    if (selectCodes.Length == 0)
                    {
                        ShowMessageBox("请至少选中一条记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The default button is Cancel, so pressing Enter does not delete.
                    if (ShowMessageBoxWithIcon(string.Format("确定删除{0}条记录吗？", selectCodes.Length), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        // The server is called first: the selected codes are sent as JSON to the
                        // upload URL. Local records are touched only if the reply's state reads
                        // True; otherwise nothing further happens.
                        string response = OrderRequest.Send((string)SerializeToJson(selectCodes), (string)GetUploadFileUrl(), Encoding.UTF8, true, "Test", "GetModifyState", "Test", null);
                        Requeststatus requestStatus = (Requeststatus)DeserializeJson(response, typeof(Requeststatus));
                        if (GetRequestState(requestStatus).ToString() == "True")
                        {
                            try
                            {
                                // Local deletion works against the SQLite picture database.
                                IDbHelper dbHelper = (IDbHelper)CreateDbHelper(CurrentDbType.SQLite, GetBillPictureConnection());

                                SQLBuilder sqlBuilder = new SQLBuilder(dbHelper);

                                // Picture rows are deleted first, then bill rows; the OCR update
                                // runs only if the bill delete reports success.
                                DeleteBillPictures(new DRARELOR_BILL_PICTUREManager(dbHelper), selectCodes);

                                if (DeleteBills(selectCodes))
                                {
                                    DeleteBillsUpdateOcr(selectCodes);
                                }

                                // The count reported is the number of selected codes, not a count
                                // returned by the deletes.
                                ShowMessageBox(string.Format("成功删除{0}条记录。", selectCodes.Length), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.LoadTable(cmdSqLite);
                            }
                            catch (Exception ex)
                            {
                                // Local failures are only written to the exception file; the outer
                                // handler's failure message is not shown for them.
                                WriteExceptionToFile(GetCurrentUserInfo(), ex, null);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions outside the inner local-delete block, including those from the server
                // call, land here and show a generic failure message.
                ShowMessageBox("删除失败。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                WriteExceptionToFile(GetCurrentUserInfo(), ex, null);
            }
        }
        #endregion

        #region 刷新录单上传列表
        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        public void btnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The button stays disabled until the load completes, so repeated clicks can't start a
            // second load.
            this.btnRefresh.Enabled = false;
            if (!this.splashManager.IsSplashFormVisible)
            {
                this.splashManager.ShowWaitForm();
            }
            // Lets the wait form paint before the synchronous load blocks the UI thread.
            Application.DoEvents();
            this.splashManager.SetWaitFormCaption("请稍后");
            this.splashManager.SetWaitFormDescription("");
            // Queries with CommandText, not the cmdSqLite command used after uploads and deletes.
            this.LoadTable(CommandText);
            string message = GetRowCount(this.bandedGridView) == 0
                ? "未找到录单图片记录"
                : string.Format("成功加载{0}条录单记录", GetRowCount(this.bandedGridView));
            this.splashManager.SetWaitFormCaption(message);
            // Holds the result caption on screen for one second, blocking the UI thread meanwhile.
            Thread.Sleep(1000);
            this.splashManager.CloseWaitForm();
            this.btnRefresh.Enabled = true;
        }

        /// <summary>
        /// Follows the same flow as the other overload, but binds a table the caller already has
        /// instead of querying, and holds the caption for 1.5 seconds.
        /// </summary>
        public void btnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e, DataTable table)
        {
            this.btnRefresh.Enabled = false;
            if (!this.splashManager.IsSplashFormVisible)
            {
                this.splashManager.ShowWaitForm();
            }
            Application.DoEvents();
            this.splashManager.SetWaitFormCaption("请稍后");
            this.splashManager.SetWaitFormDescription("");
            this.BindTable(table);
            string message = GetRowCount(this.bandedGridView) == 0
                ? "未找到录单图片记录"
                : string.Format("成功加载{0}条录单记录", GetRowCount(this.bandedGridView));
            this.splashManager.SetWaitFormCaption(message);
            Thread.Sleep(1500);
            this.splashManager.CloseWaitForm();
            this.btnRefresh.Enabled = true;
        }
        #endregion
    }
}
