/*
 * Imports image files chosen by the user as bill-picture records, deletes the selected records and
 * reloads the record list. Adding runs one SQLite transaction for the whole selection and then
 * reports the result. Each picture's bill code comes from its file name. The folder the files came
 * from is saved as a user parameter, so the next file dialog opens there. All three handlers show
 * the splash wait form around the call to LoadData, and they disable toolbar buttons while the
 * work runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraBars;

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
        private void AddPicturesClick(object sender, ItemClickEventArgs e)
        {
            int failCount = 0;
            this.openFileDialog.RestoreDirectory = false;
            this.openFileDialog.Title = "选择图片";

            // The parameter manager is made before the dialog opens so that the saved folder can
            // become the dialog's starting directory. It is made again after the import to save
            // the new folder.
            BaseParameterManager parameterManager = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);
            string folder = string.Empty;
            string lastFolder = parameterManager.GetParameter("BaseParameter", "User", "BillPicture", "LastFolder");
            if (!string.IsNullOrEmpty(lastFolder) && Directory.Exists(lastFolder))
            {
                this.openFileDialog.InitialDirectory = lastFolder;
            }

            decimal siteId;
            // If CompanyId does not parse as a decimal, TryParse leaves siteId at 0, and every
            // record gets that site id.
            decimal.TryParse(BaseSystemInfo.UserInfo.CompanyId, out siteId);

            // Cancelling returns here, before any button state changes, so nothing needs
            // restoring.
            if (this.openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.addBarButton.Enabled = false;
            this.barRetryFailed.Enabled = false;
            this.barSelectAll.Enabled = true;
            SetControlsEnabled(false);
            this.statusLabel.Text = "";
            this.statusLabel.ForeColor = Color.Blue;

            this.pictureStatus = new PictureStatus();
            SetAllCount(this.pictureStatus, this.openFileDialog.FileNames.Length);
            SetStatusType(this.pictureStatus, "添加");

            string[] safeFileNames = this.openFileDialog.SafeFileNames;
            string[] fileNames = this.openFileDialog.FileNames;
            // The folder is the first full path with its file name cut off, and it keeps the
            // trailing separator. For example, "D:\scan\A123.jpg" minus "A123.jpg" gives
            // "D:\scan\".
            folder = fileNames[0].Substring(0, fileNames[0].Length - safeFileNames[0].Length);

            if (!this.splashManager.IsSplashFormVisible)
            {
                this.splashManager.ShowWaitForm();
            }
            // DoEvents lets the wait form paint before the loop blocks the UI thread.
            Application.DoEvents();
            this.splashManager.SetWaitFormCaption("请稍后");

            SqLiteHelper dbHelper = new SqLiteHelper((string)GetBillSqliteConnection());
            DRARELOR_BILL_PICTUREManager manager = new DRARELOR_BILL_PICTUREManager(dbHelper);
            // One transaction covers every file, so a single exception undoes the rows already
            // added in this batch.
            BeginDbTransaction(dbHelper);

            int fileCount = this.openFileDialog.FileNames.Length;
            bool committed = true;
            string errorMessage = string.Empty;
            try
            {
                for (int index = 0; index < fileCount; index++)
                {
                    string safeFileName = safeFileNames[index];
                    // The bill code is the file name up to its last dot, so "A123.jpg" gives
                    // "A123". A name with no dot makes Substring throw, and the catch block then
                    // rolls back the whole batch.
                    string billCode = safeFileName.Substring(0, safeFileName.LastIndexOf('.'));
                    string filePath = fileNames[index];

                    DRARELOR_BILL_PICTUREEntity entity = new DRARELOR_BILL_PICTUREEntity();
                    SetEntityId(entity, Guid.NewGuid().ToString());
                    SetBillCode(entity, billCode);
                    SetScanDate(entity, DateTime.Now);
                    SetRecordMan(entity, BaseSystemInfo.UserInfo.RealName);
                    SetRecordManCode(entity, BaseSystemInfo.UserInfo.Code);
                    SetRecordSite(entity, BaseSystemInfo.UserInfo.CompanyName);
                    SetRecordSiteId(entity, siteId);
                    SetRecordSiteCode(entity, BaseSystemInfo.UserInfo.CompanyCode);
                    SetPicturePath(entity, filePath);

                    // The entity is filled before this check, but a file whose bill code fails
                    // validation is only counted and never added.
                    if (!IsBillCodeValid(billCode, this.WorkFolder))
                    {
                        failCount++;
                        continue;
                    }

                    // A file larger than 100000 bytes gets state code 7, and a smaller one gets
                    // state 0. For example, a 150000-byte file is stored with state 7.
                    if (new FileInfo(filePath).Length > 100000L)
                    {
                        SetDataStateCode(entity, 7m);
                        SetDataState(entity, EnumType.EnumPictureUploadStates.PictureUpload_StatesShow((byte)7));
                    }
                    else
                    {
                        SetDataStateCode(entity, 0m);
                        SetDataState(entity, EnumType.EnumPictureUploadStates.PictureUpload_StatesShow((byte)0));
                    }
                    manager.Add(entity, false, false);
                }

                CommitDbTransaction(dbHelper);
            }
            catch (Exception ex)
            {
                committed = false;
                errorMessage = ex.Message;
                // After a rollback, LoadData still runs, so the grid shows the table without any
                // rows from this batch.
                RollbackDbTransaction(dbHelper);
            }
            LoadData();
            // The one-second pause keeps the wait form on screen briefly before it closes.
            Thread.Sleep(1000);
            this.splashManager.CloseWaitForm();

            if (!committed)
            {
                MessageBox.Show(string.Format("本次添加图片失败，所有图片均未保存。{0}", errorMessage), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (failCount == 0)
            {
                MessageBox.Show(string.Format("本次成功添加{0}张图片。", fileCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The success count is the number of files minus the skipped ones. For example, 10
                // files with 3 bad codes reports 7 added and 3 failed.
                MessageBox.Show(string.Format("本次成功添加{0}张图片,{1}张图片由于单号错误添加失败。", fileCount - failCount, failCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            parameterManager = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);
            // The last folder is saved even when the batch was rolled back.
            parameterManager.SetParameter("BaseParameter", "User", "BillPicture", "LastFolder", folder);
            // The work folder is set from this import only when no work folder has been entered
            // yet.
            if (this.folderTextEdit.Text == "")
            {
                parameterManager.SetParameter("BaseParameter", "User", "BillPicture", "WorkFloder", folder);
                this.folderTextEdit.Text = folder;
            }

            // Restores the button states set before the import, including turning the select-all
            // button off again.
            this.addBarButton.Enabled = true;
            this.barRetryFailed.Enabled = true;
            this.barSelectAll.Enabled = false;
            SetControlsEnabled(true);
        }

        private void DeletePicturesClick(object sender, ItemClickEventArgs e)
        {
            if (this.pictureGridView.RowCount <= 0)
            {
                MessageBox.Show("本地无数据，请添加。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The selected rows are collected by their bill-code column, and this array is what
            // gets passed on for deletion.
            string[] keyValues = (string[])GetSelectedIds(this.pictureGridView, DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, BaseBusinessLogic.SelectedColumn, true);
            if (keyValues.Length == 0)
            {
                MessageBox.Show("请至少选中一条记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The second button, Cancel, is the default, so pressing Enter at this prompt does not
            // delete anything.
            if (MessageBox.Show(string.Format("确定删除{0}条记录吗？", keyValues.Length), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                DeleteBillPictures2(new DRARELOR_BILL_PICTUREManager(), keyValues);
                LoadData();
                // The reported count is the number of selected bill codes passed to the delete
                // call.
                MessageBox.Show(string.Format("成功删除{0}条记录。", keyValues.Length), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void LoadPictureRecords(object sender, ItemClickEventArgs e)
        {
            // The clear-list button stays disabled until the reload finishes and the wait form
            // closes.
            this.barClearList.Enabled = false;
            if (!this.splashManager.IsSplashFormVisible)
            {
                this.splashManager.ShowWaitForm();
            }
            Application.DoEvents();
            this.splashManager.SetWaitFormCaption("请稍后");
            this.splashManager.SetWaitFormDescription("");
            LoadData();

            string caption;
            if (this.pictureGridView.RowCount == 0)
            {
                caption = "未找到录单图片记录";
            }
            else
            {
                caption = string.Format("成功加载{0}条录单图片上传记录", this.pictureGridView.RowCount);
            }
            // The caption is replaced with the row count, or a not-found message when there are no
            // rows. The one-second sleep below leaves it readable before the form closes.
            this.splashManager.SetWaitFormCaption(caption);
            Thread.Sleep(1000);
            this.splashManager.CloseWaitForm();
            this.barClearList.Enabled = true;
        }
    }
}
