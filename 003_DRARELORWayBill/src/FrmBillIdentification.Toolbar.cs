/*
 * Lets branch staff pick locally stored bill-entry pictures in a checkable banded grid and upload
 * them, and also offers keyboard shortcuts, grid export and a few helper links. LoadPictureGrid
 * fills the grid from the local store and adds the Check column that UploadPictures and
 * GetSelecteId read to find the selected BILL_CODE values. UploadPictures checks the account and
 * selection, asks for confirmation, then turns the bar into its uploading state. ApplyButtonStates
 * and ConfirmClose undo that state. The cancel item's Enabled flag is what marks an upload as
 * running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSplashScreen;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmBillIdentification : BaseForm
    {
        #region 批量上传录单图片


        private void UploadPictures(object sender, ItemClickEventArgs e)
        {
            // Accounts whose company code matches either listed value get a refusal message, and
            // nothing else in this method runs for them.
            if (UserInfo.CompanyCode == "02100" || UserInfo.CompanyCode == "88888")
            {
                ShowMessageBox("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }

            // These checks return before the try block, so btnSaveServer is not re-enabled by the
            // finally clause on these paths.
            if (bandedGridView.RowCount == 0)
            {
                ShowMessageBox("请先查询图片信息，然后点击上传。", AppMessage.MSG0000, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            bool isChecked = false;
            // Scans every row without stopping early; one checked row is enough to continue.
            for (int i = 0; i < bandedGridView.RowCount; i++)
            {
                string zj = bandedGridView.GetRowCellValue(i, "Check").ToString();
                if (!string.IsNullOrEmpty(zj) && bool.Parse(zj))
                {
                    isChecked = true;
                }
            }

            if (!isChecked)
            {
                ShowMessageBox("请选中其中一条记录", AppMessage.MSG0000, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            bool uploading = false;
            try
            {
                DataTable dtTemp;

                // If no codes come back, the code falls through to loading every local picture.
                // The count in the confirmation dialog therefore always matches the table that is
                // later uploaded.
                string[] codes = (string[])GetSelectedIdsFromGrid(bandedGridView, "BILL_CODE", "Check", true);
                if (codes.Length == 0)
                {
                    dtTemp = (DataTable)GetAllBillPictureTable(new DRARELOR_BILL_PICTUREManager());
                }
                else
                {
                    dtTemp = (DataTable)GetLocalBillPicturesByCodes(new DRARELOR_BILL_PICTUREManager(), codes);
                }

                // Button2, Cancel, is the default button, so pressing Enter does not start the
                // upload. Returning here still runs the finally clause.
                if (ShowMessageBoxWithIcon(
                    string.Format("确定上传本地的{0}张录单图片到服务器吗？",
                        dtTemp.Rows.Count), AppMessage.MSG0000, MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                    DialogResult.Cancel)
                {
                    return;
                }

                ProcessUploadQueue();
                // Disables the upload, log and submit items and enables cancel. ApplyButtonStates
                // reverses each of these, and ConfirmClose treats an enabled cancel item as an
                // upload in progress.
                btnLoadPictures.Enabled = false;
                btnEnterImageBill.Enabled = false;
                btnSubmit.Enabled = false;
                btnCancel.Enabled = true;
                uploading = true;
                SetUploadEnabled(false);
                uploadStatusLabel.Text = "正在上传，请等待......";
                uploadStatusLabel.ForeColor = Color.Blue;

                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }

                // Pumps pending messages so the wait form can paint before its caption and
                // description are set.
                Application.DoEvents();
                splashManager.SetWaitFormCaption("请稍后");
                splashManager.SetWaitFormDescription(string.Format("正在上传{0}条录单图片到服务器.....",
                    dtTemp.Rows.Count));
                // Turns the table into JSON and then into a list of entities, so each row becomes
                // one typed item for StartPictureUpload.
                List<DRARELOR_BILL_PicturedataEntity> listex =
                    JsonConvert.DeserializeObject<List<DRARELOR_BILL_PicturedataEntity>>(
                        (string)SerializeToJson(dtTemp));
                // The status object gets its type and total count before uploading starts. For
                // example, 12 rows gives a total of 12.
                SetPictureStatusType(pictureStatus, "上传");
                SetPictureStatusAllCount(pictureStatus, dtTemp.Rows.Count);
                StartPictureUpload(listex);
                // 关闭等待窗体
                Thread.Sleep(1000);
                splashManager.CloseWaitForm();
                return;
            }
            catch (Exception ex)
            {
                if (splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }

                if (uploading)
                {
                    btnLoadPictures.Enabled = true;
                    btnEnterImageBill.Enabled = true;
                    btnSubmit.Enabled = true;
                    btnCancel.Enabled = false;
                    SetUploadEnabled(true);
                }

                // Records the error against the id that GetBillPictureProjectManagerUserId
                // returns, then shows the failure text with the exception message.
                ProcessError(this, ex, GetBillPictureProjectManagerUserId());
                ShowMessageBox(
                    string.Concat("上传失败。", ex.Message), AppMessage.MSG0000,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Runs after success, cancellation or failure alike.
                btnSaveServer.Enabled = true;

            }
        }

        #endregion

        #region OpenPictureQuery
        private void OpenPictureQuery(object sender, ItemClickEventArgs e)
        {
            // Does nothing when no user is logged on.
            if (BaseSystemInfo.UserIsLogOn)
            {
                ReadMessageFromForm(InvokeMessager(false), "206151");
            }
        }


        #endregion

        private void ConfirmClose(object sender, FormClosingEventArgs e)
        {
            // Asks for confirmation only while an upload is marked as running. If the user
            // declines, the form stays open. If the user agrees, the saved check states are
            // cleared.
            if (btnCancel.Enabled)
            {
                if (ShowMessageBoxWithIcon("确定关闭图片上传吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                   
                    e.Cancel = true;

                }
                else
                {
                    checkStates.Clear();
                }
            }

            // Runs on every closing attempt that was not cancelled above.
            if (!e.Cancel)
            {
                ProcessUploadQueue();
            }
        }

        /// <summary>
        /// Restores the idle toolbar state and reloads the table through cmdSqLite.
        /// </summary>
        private void ApplyButtonStates(object sender, ItemClickEventArgs e)
        {
            ProcessUploadQueue();
            btnLoadPictures.Enabled = true;
            btnEnterImageBill.Enabled = true;
            btnSubmit.Enabled = true;
            btnCancel.Enabled = false;
            SetUploadEnabled(true);
            LoadTable(cmdSqLite);
        }

        #region 快捷键
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            {
                // Each shortcut fires only while its toolbar item is enabled, so a key cannot
                // start an action that the button state currently blocks. The handlers are passed
                // null event arguments.
                if (e.KeyCode == Keys.F3 && btnLoadPictures.Enabled)
                {
                    BtnImageUpload_ItemClick(this, null);

                }
                else if (e.KeyCode == Keys.Delete && btnDelete.Enabled)
                {

                    BtnDelete_ItemClick(this, null);

                }
                else if (e.KeyCode == Keys.F2 && btnSubmit.Enabled)
                {
                    UploadPictures(this, null);

                }
                else if (e.KeyCode == Keys.F5 && btnRefresh.Enabled)
                {
                    btnRefresh_ItemClick(this, null);

                }
                else if (e.KeyCode == Keys.B && e.Modifiers == Keys.Control)
                {

                    OpenPictureQuery(this, null);
                }

            }

        }

        #endregion

        private void NoOp()
        {
        }

        #region 上传界面GridView控件赋值

        private void LoadPictureGrid()
        {
            // GridCheckUtil must be set before BindGridData, because that method passes it to
            // BindCheckHeadTable.
            GridCheckUtil = new GridViewCheckHeadUtil(bandedGridView);
            DataTable source = (DataTable)GetAllBillPictureTable(new DRARELOR_BILL_PICTUREManager());
            // The Check column is added to the loaded table and is what the selection scans read
            // back.
            source.Columns.Add("Check", typeof(bool));
            BindGridData(source, bandedGridView);
            gridControl.DataSource = source;
            // When the grid is empty, the browse and submit items are disabled.
            if (bandedGridView.RowCount > 0)
            {
                btnDelete.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
                btnSubmit.Enabled = false;
            }
        }

        #endregion

        private void SetUploadEnabled(bool enabled)
        {
            btnDelete.Enabled = enabled;
        }

        private void BindGridData(DataTable table, GridView gridView)
        {
            UpperCaseGridColumns(gridView);
            BindCheckHeadTable(GridCheckUtil, table);
        }

        private void DrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Only real data rows are numbered. Negative row handles are skipped, and handle 0 is
            // shown as 1.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
            }
        }

        private void BrowseItemClick(object sender, EventArgs e)
        {
            // Routes the click to the delete handler with a link built from the browse item's
            // first link.
            BtnDelete_ItemClick(this, new ItemClickEventArgs(btnDelete, btnDelete.Links[0]));
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            btnRefresh_ItemClick(this, null);
        }

        private void OpenQqChatLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string adminqqgroup = "123456789";
            // When the chat window opens, the method stops here; otherwise the user may choose to
            // open the chat on the web instead.
            if (QQHelper.ChatQQ(adminqqgroup, false))
            {  // 打开QQ聊天窗口
                return;
            }
            if (ShowMessageBox("打开QQ聊天失败，是否使用网页打开QQ聊天？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) ==
                (DialogResult.Yes))
            {
                OpenQqChat(adminqqgroup);
            }
        }

        private void OpenResizerLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://resizer.example/BatchImageResizer/BatchImageResizer.htm");
        }

        #region 点击grid获取其ID

         
        public void GetSelecteId()
        {
            
            // With an empty grid, the method does nothing.
            if (bandedGridView.RowCount > 0)
            {
                // Reads the checked codes first. If none are checked, it reads them again with the
                // last flag set to false.
                string[] codes = (string[])GetSelectedIdsFromGrid(bandedGridView, "BILL_CODE", "Check", true);
                if (codes.Length == 0)
                {
                    codes = (string[])GetSelectedIdsFromGrid(bandedGridView, "BILL_CODE", "Check", false);
                }

                pictureTable = (DataTable)GetLocalBillPicturesByCodes(new DRARELOR_BILL_PICTUREManager(), codes);

                // Replaces the grid's data source with the filtered picture table.
                gridControl.DataSource = pictureTable;


            }

        }
        
        #endregion

        #region 导出
        private void ExportToWord(object sender, ItemClickEventArgs e)
        {
            // Only Word export checks for an installed application first; the other formats go
            // straight to GridExporter.
            if (!IsWordInstalled())
            {
                ShowMessageBoxSimple("电脑未安装Word，无法导出", AppMessage.MSG0000);
                return;
            }

            new GridExporter().Export(ExportFormat.Word, gridControl, bandedGridView);
        }

        private void ExportToExcel(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Excel, gridControl, bandedGridView);
        }

        private void ExportToCsv(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Csv, gridControl, bandedGridView);
        }

        private void ExportToPdf(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Pdf, gridControl, bandedGridView);
        }

        private void ExportToHtml(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Html, gridControl, bandedGridView);
        }

        private void ExportToText(object sender, ItemClickEventArgs e)
        {
            new GridExporter().Export(ExportFormat.Text, gridControl, bandedGridView);
        }
        #endregion

        private void ShowAboutMessage(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Any failure while reading the network information is logged and not shown to the
                // user.
                ShowMessageBoxSimple(GetNetworkIpInfo(), AppMessage.MSG0000);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
    }
}
