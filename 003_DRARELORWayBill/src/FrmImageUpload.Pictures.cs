/*
 * Records waybill scan images in the local SQLite database, lets staff delete those records,
 * reloads the record grid, and purges old picture backups. Adding reads the user's last folder
 * from saved parameters, checks each chosen file name as a waybill code, and inserts the valid
 * ones in a single transaction. Delete and refresh both finish by calling LoadPictureGrid, so the
 * grid always shows the current database state. While a long step runs, its bar buttons are
 * disabled and the splash wait form is shown.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;
using DotNet.Model;
using DRARELOR.WayBill.EnumType;

namespace DRARELOR.WayBill
{
    public partial class FrmImageUpload : BaseForm
    {
        /// <summary>
        /// Keeps today's dated backup folder and the six before it, and removes only the "bill"
        /// subfolder of every other dated folder, recursively. The dated folder itself is left in
        /// place.
        /// </summary>
        private void CleanupExpiredPictures()
        {
            string backupPath = (string)ConcatStrings(GetStartupPath(), "\\bak\\pic\\");
            ArrayList keepFolders = new ArrayList();
            // Days 0 to 6 build the names of seven folders to keep, each as backupPath followed by
            // the date in yyyy-MM-dd form.
            for (int day = 0; day < 7; day++)
            {
                DateTime date = GetCurrentTime();
                date = date.AddDays(-day);
                string keepFolder = (string)ConcatStrings(backupPath, date.ToString("yyyy-MM-dd"));
                AddToArrayList(keepFolders, keepFolder);
            }

            if (!DirectoryExists(backupPath))
            {
                return;
            }

            string[] folders = (string[])GetDirectoryList(backupPath);
            for (int index = 0; index < folders.Length; index++)
            {
                string folder = folders[index];
                // A folder is kept only if its full path exactly equals one of the built names, so
                // any difference in path form means the folder is not kept.
                if (ArrayListContains(keepFolders, folder))
                {
                    continue;
                }
                if (!DirectoryExists(ConcatStrings(folder, "\\bill")))
                {
                    continue;
                }
                // A failed deletion is ignored, and the loop goes on to the remaining folders.
                try
                {
                    DeleteDirectory(ConcatStrings(folder, "\\bill"), true);
                }
                catch (Exception)
                {
                }
            }
        }

        private void AddPicturesClick(object sender, ItemClickEventArgs e)
        {
            int failCount = 0;
            // The dialog is set up before the first use of parameterManager, which reads the
            // last-used folder so the dialog can open there.
            SetRestoreDirectory(openFileDialog, false);
            SetDialogTitle(openFileDialog, "选择图片");

            BaseParameterManager parameterManager = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), (BaseUserInfo)GetCurrentUserInfo(), BaseParameterEntity.TableName);
            string folder = string.Empty;
            string lastFolder = (string)GetParameterValue(parameterManager, "BaseParameter", "User", "BillPicture", "LastFolder");
            if (!IsNullOrEmptyString(lastFolder) && DirectoryExists(lastFolder))
            {
                SetInitialDirectory(openFileDialog, lastFolder);
            }

            decimal companyId;
            // If the company id text does not parse, decimal.TryParse leaves companyId at zero,
            // and every new record gets that zero as its site id.
            decimal.TryParse((string)GetCompanyId(GetCurrentUserInfo()), out companyId);

            if (ShowFileDialog(openFileDialog) != DialogResult.OK)
            {
                return;
            }

            // Buttons and controls stay disabled until the end of the method, which turns them
            // back on with CancelUploadButton set the other way.
            SetBarItemEnabled(AddButton, false);
            SetBarItemEnabled(UploadServerButton, false);
            SetBarItemEnabled(CancelUploadButton, true);
            SetControlsEnabled(false);
            SetControlText(statusLabel, "");
            SetForeColor(statusLabel, GetBlueColor());

            CurrentPictureStatus = new PictureStatus();
            SetAllCount(CurrentPictureStatus, ((string[])GetSelectedFileNames(openFileDialog)).Length);
            SetPictureType(CurrentPictureStatus, "添加");

            string[] safeFileNames = (string[])GetSafeFileNames(openFileDialog);
            string[] fileNames = (string[])GetSelectedFileNames(openFileDialog);
            // The folder is found by cutting the short file name off the end of the full path. For
            // example, "C:\scans\123.jpg" is 16 characters and "123.jpg" is 7, so Substring(0, 9)
            // gives "C:\scans\".
            folder = (string)GetSubstring(fileNames[0], 0, GetStringLength(fileNames[0]) - GetStringLength(safeFileNames[0]));

            if (!IsSplashVisible(splashManager))
            {
                DisplayWaitForm(splashManager);
            }
            ProcessPendingEvents();
            SetWaitCaption(splashManager, "请稍后");
            SetWaitDescription(splashManager, "正在添加图片...");

            SqLiteHelper dbHelper = new SqLiteHelper((string)GetBillSqliteConnection());
            DRARELOR_BILL_PICTUREManager pictureManager = new DRARELOR_BILL_PICTUREManager(dbHelper);
            // Every Add in the loop belongs to this one transaction, so the records are committed
            // together or rolled back together.
            BeginDbTransaction(dbHelper);

            int totalCount = ((string[])GetSelectedFileNames(openFileDialog)).Length;
            // safeFileNames and fileNames are read with the same index, so each short name is
            // paired with its full path.
            for (int index = 0; index < totalCount; index++)
            {
                string safeFileName = safeFileNames[index];
                // The waybill code is the file name up to its last dot, so "123.jpg" gives "123".
                string billCode = (string)GetSubstring(safeFileName, 0, FindLastIndexOf(safeFileName, '.'));
                string filePath = fileNames[index];

                DRARELOR_BILL_PICTUREEntity entity = new DRARELOR_BILL_PICTUREEntity();
                SetBillId(entity, NewGuid().ToString());
                SetBillCode(entity, billCode);
                SetScanDate(entity, GetCurrentTime());
                SetRecordMan(entity, GetUserRealName(GetCurrentUserInfo()));
                SetRecordManCode(entity, GetUserCode(GetCurrentUserInfo()));
                SetRecordSite(entity, GetCompanyName(GetCurrentUserInfo()));
                SetRecordSiteId(entity, companyId);
                SetRecordSiteCode(entity, GetUserCompanyCode(GetCurrentUserInfo()));
                SetPicturePath(entity, filePath);

                // A file whose code fails CheckBillCode is counted as a failure and skipped, so no
                // record is added for it.
                if (!CheckBillCode(GetBillCode(entity), UploadPath))
                {
                    failCount++;
                    continue;
                }

                if (GetFileLength(new FileInfo((string)GetPicturePath(entity))) > 100000L)
                {
                    SetDataStateCode(entity, decimal.Zero);
                    SetUploadStates(entity, EnumPictureUploadStates.PictureUpload_StatesShow((byte)0));
                }
                else
                {
                    SetDataStateCode(entity, decimal.Zero);
                    SetUploadStates(entity, EnumPictureUploadStates.PictureUpload_StatesShow((byte)0));
                }
                pictureManager.Add(entity, false, false);
            }

            bool committed = true;
            try
            {
                // If the commit throws, the whole batch is rolled back and a failure message
                // is shown below.
                CommitDbTransaction(dbHelper);
            }
            catch (Exception)
            {
                RollbackDbTransaction(dbHelper);
                committed = false;
            }
            // The grid is reloaded before the splash closes, and the one-second pause keeps the
            // wait form on screen before it closes.
            LoadPictureGrid();
            SleepMilliseconds(1000);
            CloseSplashWait(splashManager);

            if (!committed)
            {
                ShowXtraMessage("图片添加失败，未保存任何记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (failCount != 0)
            {
                // The success count is the total number of selected files minus the ones whose
                // code was rejected.
                ShowXtraMessage(FormatTwoArgText("本次成功添加{0}张图片,{1}张图片由于单号错误添加失败。", totalCount - failCount, failCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                ShowXtraMessage(FormatSingleArgText("本次成功添加{0}张图片。", totalCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // The folder is saved under both LastFolder and WorkFloder, so the next add opens in
            // the same folder.
            BaseParameterManager saveManager = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), (BaseUserInfo)GetCurrentUserInfo(), BaseParameterEntity.TableName);
            SaveParameterValue(saveManager, "BaseParameter", "User", "BillPicture", "LastFolder", folder);
            SaveParameterValue(saveManager, "BaseParameter", "User", "BillPicture", "WorkFloder", folder);
            SetControlText(txtWorkFolder, folder);

            SetBarItemEnabled(AddButton, true);
            SetBarItemEnabled(UploadServerButton, true);
            SetBarItemEnabled(CancelUploadButton, false);
            SetControlsEnabled(true);
        }

        /// <summary>
        /// Deletes the local records whose bill codes are selected in the grid, after the user
        /// confirms.
        /// </summary>
        private void DeleteSelectedPictures(object sender, ItemClickEventArgs e)
        {
            if (GetGridRowCount(pictureGridView) <= 0)
            {
                ShowXtraMessage("本地无数据，请添加。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Bill codes are read from the rows marked in the selection column, and the selected
            // rows give the count shown in the confirm and result messages.
            string[] billCodes = (string[])GetSelectedIdsFromGrid(pictureGridView, DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, BaseBusinessLogic.SelectedColumn, true);
            if (billCodes.Length == 0)
            {
                ShowXtraMessage("请至少选中一条记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Button2 is the default, so pressing Enter cancels the delete instead of confirming
            // it.
            if (ShowMessageBoxWithOptions(FormatSingleArgText("确定删除{0}条记录吗？", billCodes.Length), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }

            // The manager here is created without the SQLite helper that the add path passes in.
            DeleteBillPictureRecords(new DRARELOR_BILL_PICTUREManager(), billCodes);
            LoadPictureGrid();
            ShowXtraMessage(FormatSingleArgText("成功删除{0}条记录。", billCodes.Length), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Reloads the grid and shows how many records were found in the wait form's caption before
        /// closing it.
        /// </summary>
        private void LoadPictureRecords(object sender, ItemClickEventArgs e)
        {
            // The refresh item is disabled so that a second click cannot start another load while
            // this one runs.
            SetBarItemEnabled(RefreshButton, false);
            if (!IsSplashVisible(splashManager))
            {
                DisplayWaitForm(splashManager);
            }
            ProcessPendingEvents();
            SetWaitCaption(splashManager, "请稍后");
            SetWaitDescription(splashManager, "");

            LoadPictureGrid();

            object caption;
            if (GetGridRowCount(pictureGridView) == 0)
            {
                caption = "未找到录单图片记录";
            }
            else
            {
                caption = FormatSingleArgText("成功加载{0}条录单图片上传记录", GetGridRowCount(pictureGridView));
            }
            string message = (string)caption;
            SetWaitCaption(splashManager, message);

            // The pause keeps the result caption on screen for one second before the wait form
            // closes.
            SleepMilliseconds(1000);
            CloseSplashWait(splashManager);
            SetBarItemEnabled(RefreshButton, true);
        }
    }
}
