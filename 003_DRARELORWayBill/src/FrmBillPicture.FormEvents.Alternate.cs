/*
 * Uploads bill pictures to a server grouped by bill code, and keeps the upload settings in a local
 * SQLite parameter store. UploadPictures saves the current settings, picks the checked rows (or
 * every stored picture if none are checked), confirms with the user, checks the login, and then
 * splits the pictures across the number of workers chosen in cmbCity. LoadSettings reads the same
 * parameters back into the controls. The toolbar buttons' Enabled flags act as shared state:
 * UploadPictures enables barSelectAll and disables addBarButton and barRetryFailed, ToggleButtons
 * reverses this, and the closing and shortcut handlers test those flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;
using DevExpress.XtraSplashScreen;
using DRARELOR.WayBill.EnumType;
using DotNet.Business;
using System.Threading;
using System.IO;
using DotNet.Model;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 录单图片上传，按运单号上传
    /// </summary>
    public partial class FrmBillPicture : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 上传全部按钮（按运单号上传到服务器、标释已上传成功，下次不再上传）
        /// </summary>
        private void UploadPictures(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataTable dtBillCode = new DataTable();

            BaseParameterManager pManage = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);
            // Checkbox states are stored as "1" or "0"; LoadSettings treats only "1" as checked.
            SetParameterValue(pManage, "BaseParameter", "User", "BillPicture", "ThumbnailPicture", checkBoxSubFolders.Checked ? "1" : "0");
            SetParameterValue(pManage, "BaseParameter", "User", "BillPicture", "DeleteOrgFile", checkBoxOverwrite.Checked ? "1" : "0");
            // The thread count goes under ThreadNumber when the selected location matches the
            // display text of url type 2, and under ThreadNumberCloud otherwise.
            if (cmbStatus.Text == EnumPictureUrlType.PictureUrlTypeShow(2))
            {
                SetParameterValue(pManage, "BaseParameter", "User", "BillPicture", "ThreadNumber", cmbCity.Text);
            }
            else
            {
                SetParameterValue(pManage, "BaseParameter", "User", "BillPicture", "ThreadNumberCloud", cmbCity.Text);
            }
            SetParameterValue(pManage, "BaseParameter", "User", "BillPicture", "PictureUploadUrlType", EnumPictureUrlType.PictureUrlTypeByShow(cmbStatus.Text).ToString());

            // Batch type is 0 only when the location text is exactly "上海", otherwise 2. The same
            // value is passed to every worker.
            int batchtyp = cmbStatus.Text == "上海" ? 0 : 2;
            bool DeleteOldFile = checkBoxOverwrite.Checked;
            bool ThumbnailPicture = checkBoxSubFolders.Checked;

            // The status counter is reset before the empty-grid check, so it is replaced even when
            // the method returns early.
            pictureStatus = new PictureStatus();
            if (pictureGridView.RowCount == 0)
            {
                MessageBox.Show("请先添加录单图片，然后点击上传。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            //勾选的行数据
            string[] selectBillCode = (string[])GetSelectedIds(pictureGridView, DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, BaseBusinessLogic.SelectedColumn, true);

            //勾选的图片数据
            if (selectBillCode.Length == 0)
                dtBillCode = (DataTable)GetAllBillPictureTable(new DRARELOR_BILL_PICTUREManager());
            else
                dtBillCode = (DataTable)GetLocalBillPicturesByCodes(new DRARELOR_BILL_PICTUREManager(), selectBillCode);

            // The default button is Cancel (Button2). Cancelling returns before any worker is
            // stopped or started.
            if (MessageBox.Show(string.Format("确定上传本地的{0}张录单图片到服务器吗？", dtBillCode.Rows.Count), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            // If the session has expired, the message form is hidden and the logon form is shown
            // modally. The method then returns, so the user has to start the upload again.
            if (!IsOpenIdExisting(BaseSystemInfo.UserInfo.OpenId)) //如果没有登陆
            {
                MessageBox.Show("登录超时，请重新登录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (CacheManager.frmMessage != null && CacheManager.frmMessage.Visible)
                {
                    CacheManager.frmMessage.Visible = false;
                }
                ShowFormDialog(GetCachedForm(GetCacheManagerInstance(), BaseSystemInfo.LogOnForm, "DotNet.WinForm"), this);
                return;
            }

            try
            {
                // Any workers still running are stopped before the new set is started.
                StopAllUploadWorkers();

                // This layout marks an upload as running. FormClosing asks for confirmation while
                // barSelectAll is enabled, and F2 is ignored while barRetryFailed is disabled.
                addBarButton.Enabled = false;
                barRetryFailed.Enabled = false;
                barSelectAll.Enabled = true;

                SetControlsEnabled(false);

                statusLabel.Text = "正在上传，请等待......";//状态栏显示
                statusLabel.ForeColor = Color.Blue;
                if ((!splashManager.IsSplashFormVisible))
                {
                    splashManager.ShowWaitForm();
                }

                // Pumps pending messages so the wait form can paint before this handler keeps the
                // UI thread busy.
                Application.DoEvents();
                splashManager.SetWaitFormCaption("请稍后");
                splashManager.SetWaitFormDescription(string.Format("正在上传{0}条录单图片到服务器.....", dtBillCode.Rows.Count));

                //获取dataTable中的所有数据到集合中
                List<DRARELOR_BILL_PICTUREEntity> entityList = new List<DRARELOR_BILL_PICTUREEntity>();
                // Each row is copied into an entity, so the workers receive entity lists rather
                // than DataTable rows.
                foreach (DataRow row in dtBillCode.Rows)
                {
                    DRARELOR_BILL_PICTUREEntity entity = new DRARELOR_BILL_PICTUREEntity();
                    LoadEntityFromRow(entity, row);
                    entityList.Add(entity);
                }

                SetStatusType(pictureStatus, "上传");
                SetAllCount(pictureStatus, entityList.Count);
                // Non-numeric text makes Convert.ToInt32 throw, and the catch block below reports
                // it.
                int threadNumber = Convert.ToInt32(cmbCity.Text);
                // Each chunk takes baseVolume+1 items and starts at (i-1)*(baseVolume+1). For
                // example, 10 pictures and 3 threads give baseVolume 3 and chunks 0-3, 4-7 and
                // 8-9. With 9 pictures and 4 threads, the fourth chunk skips 9 and is empty, so
                // later workers can get empty lists.
                int baseVolume = entityList.Count / threadNumber;

                for (int i = 1; i < threadNumber + 1; i++)
                {
                    List<DRARELOR_BILL_PICTUREEntity> infoList = new List<DRARELOR_BILL_PICTUREEntity>();
                    // Both branches give the same start for i == 1, because (i-1)*baseVolume + i-1
                    // is 0 there.
                    if (i == 1)
                        infoList = new List<DRARELOR_BILL_PICTUREEntity>(entityList.Skip((i - 1) * baseVolume).Take(baseVolume + 1));
                    else
                        infoList = new List<DRARELOR_BILL_PICTUREEntity>(entityList.Skip((i - 1) * baseVolume + i - 1).Take(baseVolume + 1));
                    // The loop index, as a string, identifies each worker.
                    StartUploadWorker(infoList, ThumbnailPicture, DeleteOldFile, batchtyp, i.ToString());
                }
                //等待1秒
                Thread.Sleep(1000);
                // The UI thread is blocked for one second with the wait form still shown, and then
                // the wait form is closed.
                splashManager.CloseWaitForm();
            }
            catch (Exception fc)
            {
                // The wait form is closed only if it is visible, since the exception may come
                // before or after ShowWaitForm.
                if (splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                ProcessFormException(this, fc, GetProjectManagerUserId());
                MessageBox.Show("上传失败。" + fc.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // This runs after a success or a caught failure, but not after the early returns
                // above the try block.
                barViewLarge.Enabled = true;
            }
        }

        private void OpenFunctionForm(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (BaseSystemInfo.UserIsLogOn) //如果已登陆
            {
                // Runs only when a user is logged on. It is also reached with Ctrl+B from
                // HandleKeyDown.
                ShowReadMessage(CallMessager(false), "206151");
            }
        }

        /// <summary>
        /// 关闭窗体时停止上传
        /// </summary>
        private void FrmBillPicture_FormClosing(object sender, FormClosingEventArgs e)
        {
            // barSelectAll is enabled only while an upload is running, so confirmation is asked
            // only then. OK clears StateFlagSets, and Cancel keeps the form open.
            if (barSelectAll.Enabled)
            {
                if (MessageBox.Show("确定关闭图片上传吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    StateFlagSets.Clear();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            // Runs on every close attempt that was not cancelled above.
            if (!e.Cancel)
            {
                // Workers are stopped on every close that goes ahead, whether or not an upload was
                // running.
                StopAllUploadWorkers();
            }
        }

        /// <summary>
        /// 菜单栏暂停
        /// </summary>
        private void ToggleButtons(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Pausing stops the workers and restores the idle layout: add and retry are enabled,
            // barSelectAll is disabled, and the other controls are unlocked again.
            StopAllUploadWorkers();
            addBarButton.Enabled = true;
            barRetryFailed.Enabled = true;
            barSelectAll.Enabled = false;
            SetControlsEnabled(true);
            CheckState();
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // Each shortcut fires only when its matching toolbar button is enabled, so the keys
            // follow the toolbar's availability. Handlers are called with null event args.
            if (e.KeyCode == Keys.F5)
            {
                if (barClearList.Enabled)
                {
                    //刷新 重新查询
                    LoadPictureRecords(this, null);
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                //开始上传
                if (this.barRetryFailed.Enabled)
                {
                    UploadPictures(this, null);
                }
            }
            else if (e.KeyCode == Keys.Delete )
            {
                // The Delete key is gated by barRefreshPictures, not by a delete button.
                if (barRefreshPictures.Enabled)
                {
                    DeletePicturesClick(this, null);
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                //新增
                if (addBarButton.Enabled)
                {
                    AddPicturesClick(this, null);
                }
            }
            else if (e.KeyCode == Keys.B && e.Modifiers == Keys.Control)
            {
                OpenFunctionForm(this, null);
            }
        }

        /// <summary>
        /// 加载上传设置
        /// </summary>
        private void LoadSettings()
        {
            BaseParameterManager pManage = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);
            string thumbnailPicture = (string)GetParameterValue(pManage, "BaseParameter", "User", "BillPicture", "ThumbnailPicture");
            checkBoxSubFolders.Checked = thumbnailPicture == "1";
            string deleteOrgFile = (string)GetParameterValue(pManage, "BaseParameter", "User", "BillPicture", "DeleteOrgFile");
            checkBoxOverwrite.Checked = deleteOrgFile == "1";

            string urlType = (string)GetParameterValue(pManage, "BaseParameter", "User", "BillPicture", "PictureUploadUrlType");
            int urlTypeIndex = 0;
            // A missing value leaves index 0. A non-numeric value also gives 0, because TryParse
            // sets its output to 0 on failure.
            if (!string.IsNullOrEmpty(urlType))
            {
                int.TryParse(urlType, out urlTypeIndex);
            }
            // Stored value "2" maps to list index 1, and other values are used directly as the
            // index. For example, "0" gives 0, "1" gives 1, and "2" gives 1.
            if (urlType == "2")
            {
                cmbStatus.SelectedIndex = 1;
            }
            else
            {
                cmbStatus.SelectedIndex = urlTypeIndex;
            }

            // Both thread counts default to "1" when they were never saved.
            string threadNumberCloud = (string)GetParameterValue(pManage, "BaseParameter", "User", "BillPicture", "ThreadNumberCloud");
            if (string.IsNullOrEmpty(threadNumberCloud))
            {
                threadNumberCloud = "1";
            }
            string threadNumber = (string)GetParameterValue(pManage, "BaseParameter", "User", "BillPicture", "ThreadNumber");
            if (string.IsNullOrEmpty(threadNumber))
            {
                threadNumber = "1";
            }

            BaseParameterManager systemManage = new BaseParameterManager(new SqLiteHelper((string)GetUserCenterDbConnection()), BaseSystemInfo.UserInfo, "SystemParameter");
            string maxThreadNumber = (string)GetParameterValue(systemManage, "SystemParameter", "System", "PictureUpload", "MaxThreadNumber");
            string maxThreadNumberCloud = (string)GetParameterValue(systemManage, "SystemParameter", "System", "PictureUpload", "MaxThreadNumberCloud");
            // For a location containing "上海", the cloud maximum and the cloud thread count replace
            // the other pair. The maximum is checked after the swap, so a missing cloud maximum
            // also falls back to "1".
            if (cmbStatus.Text.Contains("上海"))
            {
                maxThreadNumber = maxThreadNumberCloud;
                threadNumber = threadNumberCloud;
            }
            if (string.IsNullOrEmpty(maxThreadNumber))
            {
                maxThreadNumber = "1";
            }

            int maxThread = Convert.ToInt32(maxThreadNumber);
            cmbCity.Properties.Items.Clear();
            // The list holds 1 through the maximum; for example, a maximum of "4" gives items 1,
            // 2, 3 and 4.
            for (int i = 1; i < maxThread + 1; i++)
            {
                cmbCity.Properties.Items.Add(i);
            }
            int thread = Convert.ToInt32(threadNumber);
            // A saved count above the maximum is capped. For example, saved "6" with a maximum of
            // "4" shows "4".
            cmbCity.Text = thread > maxThread ? maxThreadNumber : threadNumber;

            string workFolder = (string)GetParameterValue(pManage, "User", "BillPicture", "WorkFloder");
            // The saved work folder is applied only if it still exists on disk.
            if (!string.IsNullOrEmpty(workFolder) && Directory.Exists(workFolder))
            {
                folderTextEdit.Text = workFolder;
            }

            currentBillNo = (string)GetParameterValue(systemManage, "System", "DRARELOR", "PdaUrl");
            // If no address parameter is stored, a fixed default address is used.
            if (string.IsNullOrEmpty(currentBillNo))
            {
                currentBillNo = "http://pda.example/service";
            }
            // The state check runs last, after every control has been filled.
            CheckState();
        }
    }
}
