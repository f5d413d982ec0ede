using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DotNet.Utilities;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.EnumType;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    public partial class FrmBillPicture : DotNet.WinForm.BaseForm
    {
        private void AddPictures(object sender, EventArgs e)
        {
            if (AreStringsEqual(GetControlText(workFolderEdit), ""))
            {
                ShowXtraMessage("请先设置工作目录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!DirectoryExists(GetControlText(workFolderEdit)))
            {
                ShowXtraMessage("工作目录错误，请重新设置工作目录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string[] files = (string[])ListFileSystemEntries(GetControlText(workFolderEdit));
            int fileCount = files.Length;
            int failedCount = 0;
            decimal siteId;
            decimal.TryParse((string)GetCompanyId(GetCurrentUserInfo()), out siteId);

            SetBarItemEnabled(addButton, false);
            SetBarItemEnabled(uploadServerButton, false);
            SetBarItemEnabled(cancelButton, true);
            SetControlsEnabled(false);
            SetControlText(uploadStatusLabel, "");
            SetForeColor(uploadStatusLabel, GetBlueColor());
            pictureStatus = new PictureStatus();
            SetAllCount(pictureStatus, ((Array)GetFileNames(openFileDialog)).Length);
            SetPictureType(pictureStatus, "添加");

            if (!IsSplashFormVisible(splashScreenManager))
            {
                ShowWaitForm2(splashScreenManager);
            }
            DoEvents();
            SetWaitFormCaption2(splashScreenManager, "请稍后");
            SetWaitDescription(splashScreenManager, "");

            SqLiteHelper dbHelper = new SqLiteHelper((string)GetBillSqliteConnection());
            DRARELOR_BILL_PICTUREManager manager = new DRARELOR_BILL_PICTUREManager(dbHelper);
            BeginTransaction2(dbHelper);

            for (int index = 0; index < fileCount; index++)
            {
                string filePath = files[index];
                string billCode = string.Empty;
                try
                {
                    billCode = (string)Substring2(filePath, LastIndexOfChar(filePath, '\\') + 1, GetStringLength(filePath) - LastIndexOfChar(filePath, '\\') - 1);
                    billCode = (string)Substring2(billCode, 0, LastIndexOfChar(billCode, '.'));
                }
                catch (Exception)
                {
                    billCode = "";
                }
                string picturePath = files[index];

                DRARELOR_BILL_PICTUREEntity entity = new DRARELOR_BILL_PICTUREEntity();
                SetEntityId(entity, NewGuid().ToString());
                SetBillCode(entity, billCode);
                SetScanDate(entity, GetNow());
                SetRecordMan(entity, GetRealName(GetCurrentUserInfo()));
                SetRecordManCode(entity, GetUserCode(GetCurrentUserInfo()));
                SetRecordSite(entity, GetCompanyName(GetCurrentUserInfo()));
                SetRecordSiteId(entity, siteId);
                SetRecordSiteCode(entity, GetCompanyCode(GetCurrentUserInfo()));
                SetPicturePath(entity, picturePath);

                if (!IsBillCodeValid(GetBillCode(entity), currentFolder))
                {
                    failedCount++;
                    continue;
                }

                if (GetFileLength(new FileInfo((string)GetPicturePath(entity))) > 100000L)
                {
                    SetDataStateCode(entity, 7m);
                    SetDataState(entity, EnumPictureUploadStates.PictureUpload_StatesShow((byte)7));
                }
                else
                {
                    SetDataStateCode(entity, decimal.Zero);
                    SetDataState(entity, EnumPictureUploadStates.PictureUpload_StatesShow((byte)0));
                }
                manager.Add(entity, false, false);
            }

            try
            {
                CommitDbTransaction(dbHelper);
            }
            catch (Exception ex)
            {
                RollbackDbTransaction(dbHelper);
                RestoreControlsAfterFailure();
                ShowXtraMessage("添加失败。" + ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            finally
            {
                CloseDbHelper(dbHelper);
                DisposeDbHelper(dbHelper);
            }

            SleepThread(1000);
            CloseWaitForm2(splashScreenManager);
            LoadPictureGrid();

            if (failedCount != 0)
            {
                ShowXtraMessage(FormatWithTwoValues("本次成功添加{0}张图片,{1}张图片由于单号错误添加失败。", fileCount - failedCount, failedCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ShowXtraMessage(FormatWithOneValue("本次成功添加{0}张图片。", fileCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            SetBarItemEnabled(addButton, true);
            SetBarItemEnabled(uploadServerButton, true);
            SetBarItemEnabled(cancelButton, false);
            SetControlsEnabled(true);
        }

        private void ExportWordDocument(object sender, ItemClickEventArgs e)
        {
            if (!CheckWordInstalled())
            {
                ShowMessage("电脑未安装Word，无法导出", AppMessage.MSG0000);
                return;
            }
            new GridExporter().Export(ExportFormat.Word, pictureGrid, pictureGridView);
        }

        private void ExportInFormat1(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Excel, pictureGrid, pictureGridView);
        }

        private void ExportInFormat2(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Pdf, pictureGrid, pictureGridView);
        }

        private void ExportInFormat3(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Html, pictureGrid, pictureGridView);
        }

        private void ExportInFormat4(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Rtf, pictureGrid, pictureGridView);
        }

        private void ExportInFormat5(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Text, pictureGrid, pictureGridView);
        }

        private void ShowInfoMessage(object sender, ItemClickEventArgs e)
        {
            try
            {
                ShowMessage(GetNetworkIpInfo(), AppMessage.MSG0000);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }

        private void ClearPictureData(object sender, ItemClickEventArgs e)
        {
            try
            {
                SqLiteHelper dbHelper = new SqLiteHelper((string)GetBillSqliteConnection());
                string sql = (string)ConcatStrings("delete from ", DRARELOR_BILL_PICTUREEntity.TableName);
                ExecuteNonQueryCommand(dbHelper, sql);
                LoadPictureGrid();
                ShowXtraMessage("成功清空数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            {
                ShowXtraMessage("数据清空失败。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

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
