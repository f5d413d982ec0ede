/*
 * Handles the upload command. It saves the user's picture-upload settings, checks bill codes
 * against the server, and then spreads the pending pictures across upload threads.
 * UploadBillPictures takes bill codes from the picture grid: the selected rows, or every row when
 * none are selected. It passes them in batches of 200 to MarkInvalidBillCodes, which writes a
 * reason into the local record of each signed or already-entered bill. After a confirmation prompt
 * and a session check, the rows still pending become entities that are split into consecutive
 * chunks, one per thread started by StartUploadThread. The shared pictureStatus is reset on each
 * run and given the upload type and total count before any thread starts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.EnumType;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmImageUpload : BaseForm
    {
        private void UploadBillPictures(object sender, ItemClickEventArgs e)
        {
            // Settings go into the local SQLite parameter table before any validation, so they are
            // kept even if the upload is later cancelled or finds nothing to send.
            var baseManager = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), (BaseUserInfo)GetUserInfo(), BaseParameterEntity.TableName);
            //原图是否生成缩略图
            SetSystemParameter(baseManager, "BaseParameter", "User", "BillPicture", "ThumbnailPicture", CheckThumbnail.Checked ? "1" : "0");
            //执行记录照片保留图一
            SetSystemParameter(baseManager, "BaseParameter", "User", "BillPicture", "DeleteOrgFile", CheckDeleteOrgFile.Checked ? "1" : "0");
            // The thread count is saved under a different key depending on whether the chosen
            // destination matches the display name of picture-URL type 2, so each destination
            // keeps its own thread setting.
            if (ComboCity.Text == EnumPictureUrlType.PictureUrlTypeShow(2))
            {
                SetSystemParameter(baseManager, "BaseParameter", "User", "BillPicture", "ThreadNumber", ComboThreadNumber.Text);
            }
            else
            {
                SetSystemParameter(baseManager, "BaseParameter", "User", "BillPicture", "ThreadNumberCloud", ComboThreadNumber.Text);
            }
            SetSystemParameter(baseManager, "BaseParameter", "User", "BillPicture", "PictureUploadUrlType",
                EnumPictureUrlType.PictureUrlTypeByShow(ComboCity.Text).ToString());

            // Only the destination shown as "上海" maps to upload type 0; every other choice uses 2.
            int uploadType = ComboCity.Text == "上海" ? 0 : 2;
            bool isDeleteOriginalImage = CheckDeleteOrgFile.Checked;
            bool isThumbnailImage = CheckThumbnail.Checked;
            pictureStatus = new PictureStatus();

            if (GetViewRowCount(PictureGridView) == 0)
            {
                ShowMessageBox("请先添加录单图片，然后点击上传。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // When rows are selected, only their codes are used and they are read again after the
            // local load. With no selection, all local pictures are loaded and the final false
            // argument takes codes from every grid row.
            string[] billCodes = (string[])GetSelectedIds(PictureGridView, DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, BaseBusinessLogic.SelectedColumn, true);
            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            Application.DoEvents();
            splashManager.SetWaitFormCaption("请稍后");
            SetWaitFormDescription3(splashManager, "正在检查图片单号信息...");

            var billQuery = new DRARELOR_BILL_PICTUREManager();
            if (billCodes.Length != 0)
            {
                GetLocalBillPicturesByCodes(billQuery, billCodes);
                billCodes = (string[])GetSelectedIds(PictureGridView, DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, BaseBusinessLogic.SelectedColumn, true);
            }
            else
            {
                GetAllBillPictures(billQuery);
                billCodes = (string[])GetSelectedIds(PictureGridView, DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, BaseBusinessLogic.SelectedColumn, false);
            }

            //每次检查200个单号
            double pageCount = Math.Ceiling(billCodes.Length / 200d);
            // With 450 codes, pageCount is 3 and the batches cover codes 0–199, 200–399 and
            // 400–449. With zero codes, pageCount is 0 and the else branch still runs once with an
            // empty list.
            if (pageCount > 1)
            {
                for (int page = 0; page < pageCount; page++)
                {
                    MarkInvalidBillCodes(billQuery, billCodes.Skip(page * 200).Take(200).ToList());
                }
            }
            else
            {
                MarkInvalidBillCodes(billQuery, billCodes.Skip(0).Take(200).ToList());
            }

            CloseSplashWaitForm(splashManager);
            RefreshPictureGrid();

            // Only rows whose DATA_STATE is still '待上传' after the server checks are offered for
            // upload.
            DataRow[] uploadRows = (DataRow[])SelectTableRows(GetLocalBillPicturesByCodes(billQuery, billCodes), "DATA_STATE='待上传'");
            if (uploadRows != null)
            {
                if (uploadRows.Length == 0)
                {
                    ShowMessageBox("当前没有可上传的图片", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (ShowMessageBox(string.Format("确定上传本地的{0}张录单图片到服务器吗？", uploadRows.Length), AppMessage.MSG0000,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // The session check comes after the user confirms. On an expired session any visible
            // message form is hidden, the login form is shown modally, and nothing is uploaded.
            if (!IsOpenIdExists(GetUserOpenId(GetUserInfo())))
            {
                ShowMessageBox("登录超时，请重新登录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (CacheManager.frmMessage != null && CacheManager.frmMessage.Visible)
                {
                    CacheManager.frmMessage.Visible = false;
                }
                ShowFormDialog(GetCachedForm(GetCacheManagerInstance(), BaseSystemInfo.LogOnForm, "DotNet.WinForm"), this);
                return;
            }

            try
            {
                ClearUploadThreads();
                //解决在快速点击上传按钮的时候启用两个线程的时候问题
                AddItem.Enabled = false;
                DeleteItem.Enabled = false;
                ItemSave.Enabled = true;
                SetControlsEnabled(false);
                StatusLabel.Text = @"正在上传，请等待......";
                StatusLabel.ForeColor = Color.Blue;
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                Application.DoEvents();
                splashManager.SetWaitFormCaption("请稍后");
                SetWaitFormDescription3(splashManager, string.Format("正在上传{0}条录单图片到服务器.....", uploadRows.Length));

                var allDatas = new List<DRARELOR_BILL_PICTUREEntity>();
                foreach (DataRow dataRow in uploadRows)
                {
                    var item = new DRARELOR_BILL_PICTUREEntity();
                    BuildEntityFromRow(item, dataRow);
                    allDatas.Add(item);
                }
                SetPictureType(pictureStatus, "上传");
                SetAllCount(pictureStatus, allDatas.Count);
                //采用多线程上传压缩图片
                int threadNumber = ParseInt(ComboThreadNumber.Text);
                // 将文件分配到各个线程进行压缩上传，避免同时压缩过多图片导致内存占用过高
                int num = allDatas.Count / threadNumber;
                // num is the count divided by the thread count, rounded down, and each chunk takes
                // num+1 consecutive items starting at (i-1)*(num+1). For example, 10 pictures on 3
                // threads give num 3 and chunks 0–3, 4–7 and 8–9. With fewer pictures than threads
                // the later chunks are empty: 2 pictures on 3 threads give chunks of 1, 1 and 0. A
                // thread count of 0 makes the integer division throw, which lands in the catch
                // block.
                for (int i = 1; i <= threadNumber; i++)
                {
                    var taskList = new List<DRARELOR_BILL_PICTUREEntity>();
                    if (i == 1)
                    {
                        taskList = new List<DRARELOR_BILL_PICTUREEntity>(allDatas.Skip((i - 1) * num).Take(num + 1));
                    }
                    else
                    {
                        taskList = new List<DRARELOR_BILL_PICTUREEntity>(allDatas.Skip((i - 1) * num + (i - 1)).Take(num + 1));
                    }
                    StartUploadThread(taskList, isThumbnailImage, isDeleteOriginalImage, uploadType, i.ToString());
                }
                // The UI thread is blocked for one second after all threads have been started, and
                // only then is the wait form closed. The threads keep running after this method
                // returns.
                Thread.Sleep(1000);
                CloseSplashWaitForm(splashManager);
            }
            catch (Exception ex)
            {
                // On failure the exception goes to the form's exception handler, the wait form is
                // closed if it is still shown, and the add, delete and other controls are enabled
                // again so the user can retry.
                ProcessFormException(this, ex, GetBillPictureProjectUserId());
                if (splashManager.IsSplashFormVisible)
                {
                    CloseSplashWaitForm(splashManager);
                }
                SetControlsEnabled(true);
                AddItem.Enabled = true;
                DeleteItem.Enabled = true;
                ShowMessageBox("上传失败。" + GetExceptionMessage(ex), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // The batch button is enabled again whether the threads started or an exception
                // occurred, but not on the early returns before the try block.
                btnNewBatch.Enabled = true;
            }
        }

        /// <summary>
        /// Checks one batch of bill codes with two server queries and writes a reason into the
        /// local picture record for each code either query returns. The out counts are not used;
        /// only the returned tables decide which codes are marked.
        /// </summary>
        private void MarkInvalidBillCodes(DRARELOR_BILL_PICTUREManager billQuery, List<string> billCodes)
        {
            int signCount;
            DataTable signTable = SignBill.IsSignBill(billCodes, out signCount);
            if (signTable != null && signTable.Rows.Count > 0)
            {
                foreach (DataRow row in signTable.Rows)
                {
                    UpdateLocalPictureState(billQuery, row["billcode"].ToString(), "此运单号码已签收，无法上传");
                }
            }

            int existCount;
            // A code that is both signed and already entered is updated twice, and the
            // already-entered message is written second.
            DataTable existTable = CommonValidate.ExistServerBill(billCodes, out existCount);
            if (existTable != null && existTable.Rows.Count > 0)
            {
                foreach (DataRow row in existTable.Rows)
                {
                    UpdateLocalPictureState(billQuery, row["billcode"].ToString(), "此运单号码已录单，无需上传");
                }
            }
        }
    }
}
