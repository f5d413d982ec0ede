/*
 * Runs one upload from a toolbar click in a fixed order: store the settings, collect bill codes,
 * check them against the server in batches, confirm, check the session, then split the pending
 * rows across upload tasks. MarkUnavailableBills is the only helper defined here, and it never
 * gets more than 200 codes per call. CurrentPictureStatus is shared with the upload tasks. It is
 * replaced once earlier uploads are stopped and gets its type and total count before any task starts. Two
 * separate wait-form phases cover the server check and the hand-off to the tasks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using DevExpress.XtraBars;
using DotNet.Utilities;
using DRARELOR.WayBill.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.EnumType;
using DotNet.Business;
using DotNet.Model;



namespace DRARELOR.WayBill
{
    public partial class FrmImageUpload : DotNet.WinForm.BaseForm
    {
        private void UploadBillPictures(object sender, ItemClickEventArgs e)
        {
            BaseParameterManager parameterManager = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), (BaseUserInfo)GetCurrentUserInfo(), BaseParameterEntity.TableName);
            // The settings are stored before the empty-grid check, so they are kept even when the
            // run stops early.
            SaveParameterValue(parameterManager, "BaseParameter", "User", "BillPicture", "ThumbnailPicture", ThumbnailPictureCheck.Checked ? "1" : "0");
            SaveParameterValue(parameterManager, "BaseParameter", "User", "BillPicture", "DeleteOrgFile", DeleteUploadedFileCheck.Checked ? "1" : "0");
            // The thread count is stored under ThreadNumber when the combo box matches the display
            // text of URL type 2, and under ThreadNumberCloud otherwise, so each choice keeps its
            // own value.
            if (UrlTypeCombo.Text == EnumPictureUrlType.PictureUrlTypeShow(2))
            {
                SaveParameterValue(parameterManager, "BaseParameter", "User", "BillPicture", "ThreadNumber", ThreadCountCombo.Text);
            }
            else
            {
                SaveParameterValue(parameterManager, "BaseParameter", "User", "BillPicture", "ThreadNumberCloud", ThreadCountCombo.Text);
            }
            byte? urlType = EnumPictureUrlType.PictureUrlTypeByShow(UrlTypeCombo.Text);
            SaveParameterValue(parameterManager, "BaseParameter", "User", "BillPicture", "PictureUploadUrlType", urlType.ToString());

            // iTotal goes unchanged to every upload task: 0 when the combo box shows the literal
            // tested here, 2 for any other text.
            int iTotal;
            if (UrlTypeCombo.Text == "上海")
            {
                iTotal = 0;
            }
            else
            {
                iTotal = 2;
            }

            // Both flags are read once, so every task in this run gets the same values even if the
            // check boxes change later.
            bool save_different_local = DeleteUploadedFileCheck.Checked;
            bool local_delete_org_file = ThumbnailPictureCheck.Checked;
            // An empty grid ends the run before any wait form opens.
            if (pictureGridView.RowCount == 0)
            {
                XtraMessageBox.Show("请先添加录单图片，然后点击上传。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Codes come from the selection column. When none are picked, every picture is loaded
            // and the codes are read with the last argument false, so the whole grid is checked.
            string[] BillArray = (string[])GetSelectedIdsFromGrid(pictureGridView, DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, BaseBusinessLogic.SelectedColumn, true);
            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            Application.DoEvents();
            splashManager.SetWaitFormCaption("请稍后");
            splashManager.SetWaitFormDescription(string.Format("正在检查图片单号信息..."));

            DRARELOR_BILL_PICTUREManager picManager = new DRARELOR_BILL_PICTUREManager();
            if (BillArray.Length != 0)
            {
                LoadLocalBillPicturesByCodes(picManager, BillArray);
                // The codes are read again after loading, so the checks below use the rows the
                // grid now holds.
                BillArray = (string[])GetSelectedIdsFromGrid(pictureGridView, DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, BaseBusinessLogic.SelectedColumn, true);
            }
            else
            {
                LoadAllBillPictures(picManager);
                BillArray = (string[])GetSelectedIdsFromGrid(pictureGridView, DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, BaseBusinessLogic.SelectedColumn, false);
            }

            // Batches of 200: 450 codes give counts 3 and calls for codes 0–199, 200–399 and
            // 400–449. With 200 or fewer codes, including none, one call gets the whole list.
            double counts = Math.Ceiling(BillArray.Length / 200d);
            if (counts > 1)
            {
                for (int page = 0; page < counts; page++)
                {
                    MarkUnavailableBills(picManager, BillArray.Skip(page * 200).Take(200).ToList());
                }
            }
            else
            {
                MarkUnavailableBills(picManager, BillArray.Skip(0).Take(200).ToList());
            }

            splashManager.CloseWaitForm();
            // The grid is reloaded after the checks, so rows relabelled by MarkUnavailableBills
            // show their new status.
            LoadPictureGrid();

            // Only rows still in the pending state are uploaded. They are loaded again by the same
            // codes rather than taken from the grid.
            System.Data.DataRow[] selectedRows = ((DataTable)LoadLocalBillPicturesByCodes(picManager, BillArray)).Select("DATA_STATE='待上传'");
            if (selectedRows != null)
            {
                if (selectedRows.Length == 0)
                {
                    XtraMessageBox.Show("当前没有可上传的图片", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Cancel is the default button, so pressing Enter does not start an upload.
                if (MessageBox.Show(string.Format("确定上传本地的{0}张录单图片到服务器吗？", selectedRows.Length), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Without an open id the run ends and the logon form opens modally. After logging on,
            // the user must start the upload again.
            if (!HasOpenId(GetUserOpenId(GetCurrentUserInfo())))
            {
                XtraMessageBox.Show("登录超时，请重新登录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                //如果有未关闭的读取数据提示窗口，自动关闭
                if (DotNet.WinForm.CacheManager.frmMessage != null && DotNet.WinForm.CacheManager.frmMessage.Visible)
                {
                    DotNet.WinForm.CacheManager.frmMessage.Visible = false;
                }
                ShowFormDialog(GetCachedForm(GetCacheManagerInstance(), BaseSystemInfo.LogOnForm, "DotNet.WinForm"), this);
                return;
            }

            try
            {
                // Uploads from an earlier click are stopped before new tasks start, and the
                // controls stay locked while this run works.
                StopAllUploads();
                // A new status object for each run, so counts from an earlier run do not carry over.
                CurrentPictureStatus = new PictureStatus();
                AddButton.Enabled = false;
                UploadServerButton.Enabled = false;
                CancelUploadButton.Enabled = true;
                SetControlsEnabled(false);

                statusLabel.Text = "正在上传，请等待......";
                statusLabel.ForeColor = Color.Blue;
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                Application.DoEvents();

                splashManager.SetWaitFormCaption("请稍后");
                splashManager.SetWaitFormDescription(string.Format("正在上传{0}条录单图片到服务器.....", selectedRows.Length));

                List<DRARELOR_BILL_PICTUREEntity> entityList = new List<DRARELOR_BILL_PICTUREEntity>();

                foreach (System.Data.DataRow row in selectedRows)
                {
                    DRARELOR_BILL_PICTUREEntity temp = new DRARELOR_BILL_PICTUREEntity();
                    temp.GetFrom(row);
                    entityList.Add(temp);
                }

                SetPictureType(CurrentPictureStatus, "上传");
                SetAllCount(CurrentPictureStatus, entityList.Count);

                // Each task gets a run of count + 1 consecutive rows; for i > 1 the skip
                // (i-1)*count + i-1 equals (i-1)*(count+1). For 10 rows and 3 threads, count is 3:
                // task 1 gets rows 0–3, task 2 gets 4–7, task 3 gets 8–9. For 2 rows and 4
                // threads, count is 0: tasks 1 and 2 get one row each, and tasks 3 and 4 get empty
                // lists. Non-numeric text throws FormatException and zero throws
                // DivideByZeroException; the catch below handles both.
                int total = int.Parse(ThreadCountCombo.Text);
                int count = entityList.Count / total;
                
                for (int i = 1; i < total+1; i++)
                {

                    List<DRARELOR_BILL_PICTUREEntity> tempEntity = new List<DRARELOR_BILL_PICTUREEntity>();
                    
                    if (i == 1)
                    {
                         tempEntity = new List<DRARELOR_BILL_PICTUREEntity>(entityList.Skip((i - 1) * count).Take(count+1));
                    }
                    else
                    {
                        tempEntity = new List<DRARELOR_BILL_PICTUREEntity>(entityList.Skip((i - 1) * count + i - 1).Take(count + 1));
                    }

                    this.StartUploadTask(tempEntity, local_delete_org_file, save_different_local, iTotal, i.ToString());
                }

           
                // The wait form stays up for one second on the UI thread after the tasks are
                // handed off, then closes.
                Thread.Sleep(1000);
                splashManager.CloseWaitForm();
                return;

            }
            catch (Exception ex)
            {
                // Errors, including a bad thread count, are logged with the project manager's user
                // id and then shown. Tasks started before the error are not stopped here.
                ProcessFormException(this, ex, GetBillPictureProjectManagerUserId());
                if (splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                AddButton.Enabled = true;
                UploadServerButton.Enabled = true;
                SetControlsEnabled(true);
                XtraMessageBox.Show("上传失败。" + ex.Message, DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            finally
            {
                // Runs on every exit from the try block, including errors.
                SaveServerButton.Enabled = true;
            }
        }

        /// <summary>
        /// Relabels the given codes through the picture manager: first bills already signed for,
        /// then bills already on the server. A code in both results is updated twice, and the
        /// server-exists text is written last. A null or empty result table leaves its codes as
        /// they were.
        /// </summary>
        private void MarkUnavailableBills(DRARELOR_BILL_PICTUREManager picManager, List<string> billCodes)
        {
            int signCount = 0;
            System.Data.DataTable signBills = SignBill.IsSignBill(billCodes, out signCount);
            if (signBills != null && signBills.Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in signBills.Rows)
                {
                    string billCode = row["billcode"].ToString();
                    picManager.UpdataPictureStatus(billCode, "此运单号码已签收，无法上传");
                }
            }

            int existCount = 0;
            System.Data.DataTable billExistServer = CommonValidate.ExistServerBill(billCodes, out existCount);
            if (billExistServer != null && billExistServer.Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in billExistServer.Rows)
                {
                    string billCode = row["billcode"].ToString();
                    picManager.UpdataPictureStatus(billCode, "此运单号码已录单，无需上传");
                }
            }
        }
    }
}
