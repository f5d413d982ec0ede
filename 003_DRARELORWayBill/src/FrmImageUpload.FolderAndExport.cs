/*
 * Imports waybill photos from a chosen work folder into the local SQLite picture table, exports
 * the photo grid in several formats, and can clear the table. SelectWorkFolder restores or saves
 * the folder setting and then always calls UploadPictures. UploadPictures builds one entity per
 * file, using the file name as the waybill number and the login for operator and site, and adds
 * them all in one transaction. Every write is followed by LoadPictureGrid, so the grid that the
 * export handlers read matches the database.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.Business;
using System.Threading;
using DevExpress.XtraBars;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.EnumType;
using DevExpress.XtraEditors;
using DotNet.Model;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 系统图片导入
    /// </summary>
    public partial class FrmImageUpload : BaseForm
    {
        /// <summary>
        /// 选择工作目录并添加图片
        /// </summary>
        private void SelectWorkFolder(object sender, EventArgs e)
        {
            // The saved folder is read first so the path box is filled even when the dialog is
            // cancelled.
            BaseParameterManager manager = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), (BaseUserInfo)GetCurrentUserInfo(), BaseParameterEntity.TableName);
            string sourcePath = (string)GetParameterValue(manager, "BaseParameter", "User", "BillPicture", "WorkFloder");
            if (!string.IsNullOrEmpty(sourcePath) && Directory.Exists(sourcePath))
            {
                txtWorkFolder.Text = sourcePath;
            }

            string sourceFolder;
            // Only a confirmed choice overwrites the stored WorkFloder parameter, so it survives
            // to the next session.
            if (FolderDialog.ShowDialog() == DialogResult.OK)
            {
                sourceFolder = FolderDialog.SelectedPath;
                SaveParameterValue(manager, "BaseParameter", "User", "BillPicture", "WorkFloder", sourceFolder);
                txtWorkFolder.Text = sourceFolder;
            }
            //添加图片
            UploadPictures(this, null);
        }

        /// <summary>
        /// 添加图片
        /// </summary>
        private void UploadPictures(object sender, EventArgs e)
        {
            // Both checks return before any control is disabled or the wait form is shown, so
            // nothing needs restoring on these paths.
            if (txtWorkFolder.Text == "")
            {
                XtraMessageBox.Show("请先设置工作目录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!Directory.Exists(txtWorkFolder.Text))
            {
                XtraMessageBox.Show("工作目录错误，请重新设置工作目录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Each entry is used below as a full file path, both for the waybill number and for
            // FileInfo.
            string[] aryFileInfos = (string[])GetDirectoryEntries(txtWorkFolder.Text);
            int fileNumber = aryFileInfos.Length, importNumberError = 0;//选择的文件数
            decimal siteId;
            // If the company id does not parse, TryParse leaves siteId at 0 and every row gets
            // that site id.
            decimal.TryParse((string)GetCompanyId(GetCurrentUserInfo()), out siteId);

            // These buttons are disabled while the import runs and set back at the end of the
            // method.
            AddButton.Enabled = false;
            UploadServerButton.Enabled = false;
            CancelUploadButton.Enabled = true;
            SetControlsEnabled(false);
            statusLabel.Text = "";
            statusLabel.ForeColor = Color.Blue;

            //计数
            CurrentPictureStatus = new PictureStatus();
            //设置文件数
            SetAllCount(CurrentPictureStatus, openFileDialog.FileNames.Length);
            SetPictureType(CurrentPictureStatus, "添加");
            //锁定页面
            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            Application.DoEvents();
            splashManager.SetWaitFormCaption("请稍后");
            splashManager.SetWaitFormDescription("正在添加...");

            SqLiteHelper sqlDbHelper = new SqLiteHelper((string)GetBillSqliteConnection());
            //数据库记录
            DRARELOR_BILL_PICTUREManager pictureManager = new DRARELOR_BILL_PICTUREManager(sqlDbHelper);
            // All adds share one transaction, so the rows are committed together once the loop
            // ends.
            BeginDbTransaction(sqlDbHelper);

            for (int i = 0; i < fileNumber; i++)
            {
                string fileName = aryFileInfos[i];
                string orderCode = string.Empty;
                try
                {
                    // The text after the last backslash is kept and its extension removed. For
                    // example, D:\Photos\123456.jpg gives 123456.jpg and then 123456. A name with
                    // no dot makes LastIndexOf return -1, so Substring throws and the number
                    // becomes empty.
                    orderCode = fileName.Substring(fileName.LastIndexOf('\\') + 1, fileName.Length - fileName.LastIndexOf('\\') - 1);
                    orderCode = orderCode.Substring(0, orderCode.LastIndexOf('.'));
                }
                catch (Exception)
                {
                    orderCode = "";
                }
                string picturePath = aryFileInfos[i];

                DRARELOR_BILL_PICTUREEntity pictureEntity = new DRARELOR_BILL_PICTUREEntity();
                SetBillId(pictureEntity, Guid.NewGuid().ToString());
                SetBillCode(pictureEntity, orderCode);
                SetScanDate(pictureEntity, DateTime.Now);
                SetRecordMan(pictureEntity, GetUserRealName(GetCurrentUserInfo()));
                SetRecordManCode(pictureEntity, GetUserCode(GetCurrentUserInfo()));
                SetRecordSite(pictureEntity, GetCompanyName(GetCurrentUserInfo()));
                SetRecordSiteId(pictureEntity, siteId);
                SetRecordSiteCode(pictureEntity, GetUserCompanyCode(GetCurrentUserInfo()));
                SetPicturePath(pictureEntity, picturePath);

                // An entry that fails CheckBillCode is counted and skipped, so no row is added for
                // it.
                if (!CheckBillCode(GetBillCode(pictureEntity), UploadPath))
                {
                    importNumberError += 1;
                    continue;
                }

                if (new FileInfo((string)GetPicturePath(pictureEntity)).Length > 100000L)
                {
                    SetDataStateCode(pictureEntity, 0);
                    pictureEntity.PICTUREUPLOADSTATES = EnumPictureUploadStates.PictureUpload_StatesShow(0);
                }
                else
                {
                    SetDataStateCode(pictureEntity, 0);
                    pictureEntity.PICTUREUPLOADSTATES = EnumPictureUploadStates.PictureUpload_StatesShow(0);
                }
                // The row is only queued inside the open transaction here. It is written when
                // CommitDbTransaction runs.
                pictureManager.Add(pictureEntity, false, false);
            }

            try
            {
                // If the commit throws, the transaction is rolled back and no message is shown.
                // The finally block closes and disposes the helper in every case.
                CommitDbTransaction(sqlDbHelper);
            }
            catch (Exception)
            {
                RollbackDbTransaction(sqlDbHelper);
            }
            finally
            {
                CloseDbHelper(sqlDbHelper);
                DisposeDbHelper(sqlDbHelper);
            }

            Thread.Sleep(1000);
            //解除锁定
            splashManager.CloseWaitForm();
            // The grid is reloaded from the database, so it shows only the rows that were
            // committed.
            LoadPictureGrid();

            // The counts come from the folder listing minus the rejected numbers. For example, 10
            // entries with 2 bad numbers reports 8 added and 2 failed.
            if (importNumberError == 0)
            {
                XtraMessageBox.Show(string.Format("本次成功添加{0}张图片。", fileNumber), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                XtraMessageBox.Show(string.Format("本次成功添加{0}张图片,{1}张图片由于单号错误添加失败。", fileNumber - importNumberError, importNumberError), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            AddButton.Enabled = true;
            UploadServerButton.Enabled = true;
            CancelUploadButton.Enabled = false;
            SetControlsEnabled(true);
        }

        #region 导出

        private void ExportPictureList(object sender, ItemClickEventArgs e)
        {
            // When CheckWordInstalled returns false, this export stops with a message and nothing
            // is written.
            if (!CheckWordInstalled())
            {
                ShowMessageBox("电脑未安装Word，无法导出", AppMessage.MSG0000);
                return;
            }
            new GridExporter().Export(ExportFormat.Excel, pictureGrid, pictureGridView);
        }

        /// <summary>
        /// Each ExportListFormat handler exports the same grid view through GridExporter and
        /// differs only in the ExportFormat it passes.
        /// </summary>
        private void ExportListFormat1(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Text, pictureGrid, pictureGridView);
        }

        private void ExportListFormat2(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Html, pictureGrid, pictureGridView);
        }

        private void ExportListFormat3(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Rtf, pictureGrid, pictureGridView);
        }

        private void ExportListFormat4(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Word, pictureGrid, pictureGridView);
        }

        private void ExportListFormat5(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Pdf, pictureGrid, pictureGridView);
        }
        #endregion

        /// <summary>
        /// Shows the result of GetLocalIpInfo. Any exception is logged rather than shown to the
        /// user.
        /// </summary>
        private void ShowStatusMessage(object sender, ItemClickEventArgs e)
        {
            try
            {
                ShowMessageBox(GetLocalIpInfo(), AppMessage.MSG0000);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        #region 清空数据

        private void ClearLocalData(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Nothing is deleted unless the user presses OK.
                if (XtraMessageBox.Show("您确定要清空本地数据吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    SqLiteHelper sqlDbHelper = new SqLiteHelper((string)GetBillSqliteConnection());
                    // The statement has no WHERE clause, so every row in the picture table is
                    // removed. Image files on disk are not touched by this code.
                    string commandText = "delete from " + DRARELOR_BILL_PICTUREEntity.TableName;
                    ExecuteNonQueryCommand(sqlDbHelper, commandText);
                    // The grid is reloaded so it no longer lists the deleted rows.
                    LoadPictureGrid();
                    XtraMessageBox.Show("成功清空数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                XtraMessageBox.Show("数据清空失败。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Components is disposed only on an explicit dispose, not during finalization, and the
            // base form is then disposed in both cases.
            if (disposing && (Components != null))
            {
                Components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
