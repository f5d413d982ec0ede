/*
 * Event handlers that record picked waybill images in a local SQLite table, list and delete those
 * records, and hand them to batched uploads. Adding writes one row per valid file inside a
 * transaction and marks each row as waiting or oversize by file length; listing, deleting and
 * uploading all read back from that same table through DRARELOR_BILL_PICTUREManager. Add and upload
 * each start a fresh pictureStatus and tag it with a type and total count before work begins. User
 * choices such as the last folder and upload settings are kept through BaseParameterManager so the
 * next run starts from them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    public partial class FrmBillPicture : BaseForm
    {
        #region 事件
        /// <summary>
        /// 图片录单添加图片
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void AddPictures(object sender, ItemClickEventArgs e)
        {
            // Counts files skipped because IsBillCodeValid rejected their bill code; the final
            // message reports it against the total picked.
            int errorPictur = 0;
            this.openFileDialog.RestoreDirectory = false;
            this.openFileDialog.Title = "选择图片";
            BaseParameterManager baseParameterManager =
                                    new BaseParameterManager(
                                        new SqLiteHelper(XmlHelper.GetLocalDB()),
                                        BaseSystemInfo.UserInfo,
                                        BaseParameterEntity.TableName);
            string folderPath = string.Empty;
            // The folder remembered from the previous add opens the dialog there, but only if it
            // still exists on disk.
            string lastFolder = baseParameterManager.GetValue("BaseParameter", "User", "BillPicture", "LastFolder");
            if (!string.IsNullOrEmpty(lastFolder) && Directory.Exists(lastFolder))
            {
                this.openFileDialog.InitialDirectory = lastFolder;
            }
            decimal companyId;
            // If CompanyId does not parse, TryParse leaves companyId at zero and that zero is
            // stored as the record site id.
            decimal.TryParse(BaseSystemInfo.UserInfo.CompanyId, out companyId);
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            addButton.Enabled = false;
            uploadServerButton.Enabled = false;
            cancelButton.Enabled = true;
            SetControlsEnabled(false);
            uploadStatusLabel.Text = "";
            uploadStatusLabel.ForeColor = Color.Blue;
            this.pictureStatus = new Model.PictureStatus();
            // The total is set to every picked file, including any that are later skipped as
            // invalid.
            SetAllCount(this.pictureStatus, this.openFileDialog.FileNames.Length);
            SetPictureType(this.pictureStatus, "添加");
            string[] fileName = openFileDialog.SafeFileNames;
            string[] filePath = openFileDialog.FileNames;
            // The folder is the first full path minus its file name, keeping the trailing
            // separator; for example C:\scans\123.jpg (16 chars) minus 123.jpg (7 chars) gives
            // C:\scans\. All picked files share this folder.
            folderPath = filePath[0].Substring(0, filePath[0].Length - fileName[0].Length);
            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }
            // DoEvents lets the wait form paint before the loop below blocks the UI thread.
            Application.DoEvents();
            splashScreenManager.SetWaitFormCaption("请稍后");

            #region 执行操作
            SqLiteHelper sqliteHelper = new SqLiteHelper(XmlHelper.GetLocalDB());
            DRARELOR_BILL_PICTUREManager manager = new DRARELOR_BILL_PICTUREManager(sqliteHelper);
            // All inserts share one transaction so the batch is committed once; the Add calls
            // below depend on this helper's open transaction.
            sqliteHelper.BeginTransaction();
            int allPictureNumber = this.openFileDialog.FileNames.Length;
            try
            {
                for (int j = 0; j < allPictureNumber; j++)
                {
                    // The bill code is the file name up to its last dot, so 12345.jpg becomes 12345
                    // and a.b.jpg becomes a.b.
                    string billCode = fileName[j].Substring(0, fileName[j].LastIndexOf('.'));
                    DRARELOR_BILL_PICTUREEntity entity = new DRARELOR_BILL_PICTUREEntity();
                    SetEntityId(entity, Guid.NewGuid().ToString());
                    entity.BILL_CODE = billCode;
                    SetScanDate(entity, DateTime.Now);
                    SetRecordMan(entity, BaseSystemInfo.UserInfo.RealName);
                    SetRecordManCode(entity, BaseSystemInfo.UserInfo.Code);
                    SetRecordSite(entity, BaseSystemInfo.UserInfo.CompanyName);
                    SetRecordSiteId(entity, companyId);
                    SetRecordSiteCode(entity, BaseSystemInfo.UserInfo.CompanyCode);
                    entity.FILE_PATH = filePath[j];
                    // The entity is fully filled before this check, but a rejected code is only
                    // counted and never written.
                    if (!IsBillCodeValid(entity.BILL_CODE, currentFolder))
                    {
                        errorPictur++;
                        continue;
                    }
                    FileInfo fs = new FileInfo(entity.FILE_PATH);
                    // Files of at most 100000 bytes get state code 0 (waiting to upload); larger ones
                    // get code 7 (oversize) and are still stored, so they show in the grid with that
                    // state.
                    if (fs.Length <= 100000)
                    {
                        SetDataStateCode(entity, decimal.Zero);
                        SetDataState(entity, EnumType.EnumPictureUploadStates.PictureUpload_StatesShow(EnumType.EnumPictureUploadStates.WaitUpload));
                    }
                    else
                    {
                        SetDataStateCode(entity, new decimal(7));
                        SetDataState(entity, EnumType.EnumPictureUploadStates.PictureUpload_StatesShow(EnumType.EnumPictureUploadStates.PictureSizeError));
                    }
                    manager.Add(entity, false, false);
                }
            }
            catch (System.Exception)
            {
                sqliteHelper.RollbackTransaction();
                RestoreControlsAfterFailure();
                throw;
            }
            try
            {
                // If the commit throws, the rollback discards every row of this batch and the
                // failure is reported instead of the success message.
                sqliteHelper.CommitTransaction();
            }
            catch (System.Exception ex)
            {
                sqliteHelper.RollbackTransaction();
                RestoreControlsAfterFailure();
                XtraMessageBox.Show("添加失败。" + ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            LoadPictureGrid();
            // The one-second pause keeps the wait form visible briefly before it closes.
            Thread.Sleep(1000);
            splashScreenManager.CloseWaitForm();
            if (errorPictur != 0)
            {
                XtraMessageBox.Show(string.Format("本次成功添加{0}张图片,{1}张图片由于单号错误添加失败。", allPictureNumber - errorPictur, errorPictur), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                XtraMessageBox.Show(string.Format("本次成功添加{0}张图片。", allPictureNumber), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            #endregion

            baseParameterManager = new BaseParameterManager(
                                        new SqLiteHelper(XmlHelper.GetLocalDB()),
                                        BaseSystemInfo.UserInfo,
                                        BaseParameterEntity.TableName);
            // The folder is saved after the result message, so the next add opens the dialog in
            // the folder just used.
            baseParameterManager.SetValue("BaseParameter", "User", "BillPicture", "LastFolder", folderPath);
            if (this.workFolderEdit.Text == "")
            {
                // The work folder is only filled the first time, while the text box is empty;
                // later adds from other folders leave it unchanged.
                baseParameterManager.SetValue("BaseParameter", "User", "BillPicture", "WorkFloder", folderPath);
                workFolderEdit.Text = folderPath;
            }
            addButton.Enabled = true;
            uploadServerButton.Enabled = true;
            cancelButton.Enabled = false;
            SetControlsEnabled(true);
        }
        /// <summary>
        /// 图片录单删除单据
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DeleteSelectedPictures(object sender, ItemClickEventArgs e)
        {
            // An empty grid stops here before any selection is read.
            if (pictureGridView.RowCount <= 0)
            {
                XtraMessageBox.Show("本地无数据，请添加。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Selected rows are read by the selection column and their bill codes are returned;
            // deletion is keyed on bill code, so every record sharing a selected code is removed.
            string[] code = pictureGridView.GetSelectedField(DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, BaseBusinessLogic.SelectedColumn, true);
            if (code.Length == 0)
            {
                XtraMessageBox.Show("请至少选中一条记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Button2 makes Cancel the default, so pressing Enter does not delete.
                if (XtraMessageBox.Show(string.Format("确定删除{0}条记录吗？", code.Length), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    DRARELOR_BILL_PICTUREManager manager = new DRARELOR_BILL_PICTUREManager();
                    manager.Delete(code);
                    // The grid is reloaded from the table so it reflects the deletion before the
                    // count is shown.
                    LoadPictureGrid();
                    XtraMessageBox.Show(string.Format("成功删除{0}条记录。", code.Length), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// 图片录单查询
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void LoadPictureRecords(object sender, ItemClickEventArgs e)
        {
            // Delete stays disabled while the grid reloads, so it cannot act on rows being
            // replaced.
            refreshButton.Enabled = false;
            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }
            System.Windows.Forms.Application.DoEvents();
            splashScreenManager.SetWaitFormCaption("请稍后");
            splashScreenManager.SetWaitFormDescription("");
            LoadPictureGrid();
            string VoiceContent;
            if (pictureGridView.RowCount != 0)
            {
                // The caption reuses the wait form to report how many rows loaded, and the
                // one-second sleep below keeps that text readable before the form closes.
                VoiceContent = string.Format("成功加载{0}条录单图片上传记录", (this.pictureGridView.RowCount));
            }
            else
            {
                VoiceContent = "未找到录单图片记录";
            }
            splashScreenManager.SetWaitFormCaption(VoiceContent);
            Thread.Sleep(1000);
            splashScreenManager.CloseWaitForm();
            refreshButton.Enabled = true;
        }
        /// <summary>
        /// 图片录单上传
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void UploadPictures(object sender, ItemClickEventArgs e)
        {
            try
            {
                BaseParameterManager baseParameterManager = new BaseParameterManager(new SqLiteHelper(XmlHelper.GetLocalDB()), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);
                // The ThumbnailPicture setting is stored from thumbnailPictureCheck and the
                // DeleteOrgFile setting from deleteUploadedFileCheck; the same two boxes feed
                // isthumbnail and deleteFile below in this same pairing.
                baseParameterManager.SetValue("BaseParameter", "User", "BillPicture", "ThumbnailPicture", this.thumbnailPictureCheck.Checked ? "1" : "0");
                baseParameterManager.SetValue("BaseParameter", "User", "BillPicture", "DeleteOrgFile", this.deleteUploadedFileCheck.Checked ? "1" : "0");
                // The thread count is saved under a separate key for the LocalNET region and for
                // every other region, so each keeps its own last value.
                if (urlTypeCombo.Text == EnumType.EnumPictureUrlType.PictureUrlTypeShow(EnumType.EnumPictureUrlType.PDA))
                {
                    baseParameterManager.SetValue("BaseParameter", "User", "BillPicture", "ThreadNumber", threadCountCombo.Text);
                }
                else
                {
                    baseParameterManager.SetValue("BaseParameter", "User", "BillPicture", "ThreadNumberCloud", threadCountCombo.Text);
                }
                baseParameterManager.SetValue("BaseParameter", "User", "BillPicture", "PictureUploadUrlType", EnumType.EnumPictureUrlType.PictureUrlTypeByShow(urlTypeCombo.Text).ToString());
                int baseAddres;
                // The region text picks the base address number passed to QueueUpload: 0 for 上海, 2
                // for any other region.
                if (urlTypeCombo.Text == "上海")
                {
                    baseAddres = 0;
                }
                else
                {
                    baseAddres = 2;
                }
                bool deleteFile = this.deleteUploadedFileCheck.Checked;
                bool isthumbnail = this.thumbnailPictureCheck.Checked;
                // A fresh status object is created before the empty check, so even an early return
                // resets the previous progress.
                this.pictureStatus = new Model.PictureStatus();
                if (pictureGridView.RowCount == 0)
                {
                    XtraMessageBox.Show("请先添加录单图片，然后点击上传。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                string[] strCode = pictureGridView.GetSelectedField(DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, BaseBusinessLogic.SelectedColumn, true);
                DataTable dt;
                // With no rows selected the whole local table is uploaded; otherwise only the rows
                // whose bill codes are selected.
                if (strCode.Length == 0)
                {
                    dt =  new DRARELOR_BILL_PICTUREManager().GetDataTable();
                }
                else
                {
                    dt = new DRARELOR_BILL_PICTUREManager().GetLocalBillPiectureByBillCodes(strCode);
                }
                if (XtraMessageBox.Show(string.Format("确定上传本地的{0}张录单图片到服务器吗？", dt.Rows.Count), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
                // The session is checked only after the user confirms; if the OpenId is no longer
                // known, the logon form is shown and nothing is queued.
                if (!IsOpenIdExisting(BaseSystemInfo.UserInfo.OpenId))
                {
                    XtraMessageBox.Show("登录超时，请重新登录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (CacheManager.frmMessage != null && CacheManager.frmMessage.Visible)
                    {
                        CacheManager.frmMessage.Visible = false;
                    }
                    ShowFormDialog(GetCachedForm(GetCacheManager(), BaseSystemInfo.LogOnForm, "DotNet.WinForm"), this);
                    return;
                }
                try
                {
                    // Uploads already running are stopped before the new batches are queued.
                    StopAllUploads();
                    addButton.Enabled = false;
                    uploadServerButton.Enabled = false;
                    cancelButton.Enabled = true;
                    SetControlsEnabled(false);
                    uploadStatusLabel.Text = "正在上传，请等待......";
                    uploadStatusLabel.ForeColor = Color.Blue;
                    if (!splashScreenManager.IsSplashFormVisible)
                    {
                        splashScreenManager.ShowWaitForm();
                    }
                    Application.DoEvents();
                    splashScreenManager.SetWaitFormCaption("请稍后");
                    splashScreenManager.SetWaitFormDescription(string.Format("正在上传{0}条录单图片到服务器.....", dt.Rows.Count));
                    List<DRARELOR_BILL_PICTUREEntity> entityList = new List<DRARELOR_BILL_PICTUREEntity>();
                    foreach (DataRow item in dt.Rows)
                    {
                        DRARELOR_BILL_PICTUREEntity model = new DRARELOR_BILL_PICTUREEntity();
                        // Each table row is copied into an entity so the batches below work on a
                        // list detached from the DataTable.
                        ReadEntityFromRow(model, item);
                        entityList.Add(model);
                    }
                    SetPictureType(pictureStatus, "上传");
                    SetAllCount(pictureStatus, entityList.Count);
                    // A non-numeric thread count throws here and a count of zero throws on the
                    // division below; both reach the catch and are reported as an upload failure.
                    int thread_num = Convert.ToInt32(threadCountCombo.Text);
                    // Every batch takes thread_abj + 1 items, one more than the floor of count
                    // over threads, so the batches cover all entities.
                    int thread_abj = entityList.Count / thread_num;
                    for (int m = 1; m < thread_num + 1; m++)
                    {
                        List<DRARELOR_BILL_PICTUREEntity> tempList = new List<DRARELOR_BILL_PICTUREEntity>();
                        if (m == 1)
                        {
                            tempList = new List<DRARELOR_BILL_PICTUREEntity>(entityList.Skip((m - 1) * thread_abj).Take(thread_abj+1));
                        }
                        else
                        {
                            // Batch m starts at (m-1)*(thread_abj+1), the same formula as the
                            // first branch. For 10 entities and 3 threads thread_abj is 3, giving
                            // batches 0-3, 4-7 and 8-9. For 2 entities and 3 threads thread_abj is
                            // 0, giving one item each to batches 1 and 2 and an empty list to
                            // batch 3.
                            tempList = new List<DRARELOR_BILL_PICTUREEntity>(entityList.Skip((m - 1) * thread_abj + (m - 1)).Take(thread_abj + 1));
                        }
                        // Every batch is queued, including any empty one, and is named by its
                        // number from 1 to thread_num.
                        QueueUpload(tempList, isthumbnail, deleteFile, baseAddres, m.ToString());
                    }

                    Thread.Sleep(1000);
                    splashScreenManager.CloseWaitForm();
                }
                catch (System.Exception ar)
                {
                    // Failures while preparing or queuing are logged through ProcessFormException
                    // and then shown to the user; the controls disabled above are re-enabled
                    // here.
                    RestoreControlsAfterFailure();
                    ProcessFormException(this, ar, GetPictureProjectManagerUserId());
                    XtraMessageBox.Show("上传失败。" + ar.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    // The log button is enabled once queuing is attempted, whether it succeeded or
                    // failed.
                    this.saveServerButton.Enabled = true;
                }
            }
            catch (Exception)
            {
                // Exceptions from saving settings or from the checks before queuing are rethrown
                // unchanged to the caller.
                throw;
            }
        }
        #endregion

        private void RestoreControlsAfterFailure()
        {
            if (splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.CloseWaitForm();
            }
            addButton.Enabled = true;
            uploadServerButton.Enabled = true;
            cancelButton.Enabled = false;
            SetControlsEnabled(true);
        }
    }
}
