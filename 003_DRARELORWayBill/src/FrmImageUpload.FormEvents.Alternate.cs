/*
 * Loads the picture upload form's saved settings and wires its toolbar, keyboard, link and grid
 * events. LoadParameters reads per-user picture settings from the bill SQLite store and thread
 * limits from the user-center store. It fills the check boxes, city combo, thread-count combo,
 * work folder and PDA address, then calls BindPictureGrid to reload the picture table. Toolbar
 * state is shared across handlers: RefreshButtonStates, SetControlsEnabled and BindPictureGrid all
 * set the same bar items. Closing and refreshing both call ClearUploadThreads.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 图片上传主窗体
    /// </summary>
    public partial class FrmImageUpload : BaseForm
    {
        #region 事件方法

        /// <summary>
        /// 帮助
        /// </summary>
        private void OnHelpClick(object sender, ItemClickEventArgs e)
        {
            if (BaseSystemInfo.UserIsLogOn)
            {
                ShowReadMessage(InvokeMessager(false), "206151");
            }
        }

        /// <summary>
        /// 窗体关闭事前检查
        /// </summary>
        void FrmImageUpload_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ItemSave.Enabled)
            {
                // The confirmation is asked only while ItemSave is enabled; with it disabled the
                // form closes without a prompt.
                if (ShowMessageBox("确定关闭图片上传吗？", AppMessage.MSG0000,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    // Cancelling keeps the form open, so CheckStates and the upload threads stay
                    // as they are.
                    e.Cancel = true;
                }
                else
                {
                    CheckStates.Clear();
                }
            }

            // Upload threads are cleared only when the close goes ahead.
            if (!e.Cancel)
            {
                ClearUploadThreads();
            }
        }

        /// <summary>
        /// 刷新按钮状态
        /// </summary>
        private void RefreshButtonStates(object sender, ItemClickEventArgs e)
        {
            // Threads are cleared before the buttons are reset. BindPictureGrid runs last so it
            // can switch ItemSubmit and DeleteItem back off when the reloaded table is empty,
            // overriding the true values set just above.
            ClearUploadThreads();
            AddItem.Enabled = true;
            DeleteItem.Enabled = true;
            ItemSave.Enabled = false;
            SetControlsEnabled(true);
            BindPictureGrid();
        }

        /// <summary>
        /// 快捷操作
        /// </summary>
        void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // Each shortcut runs its action only while a given bar item is enabled. F3 checks
            // AddItem, Delete checks ItemSubmit, F2 checks DeleteItem and F5 checks ItemAdd. The
            // handlers receive this form and null event args.
            if (e.KeyCode == Keys.F3)
            {
                if (AddItem.Enabled)
                {
                    UploadPictures(this, null);
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {//删除
                if (ItemSubmit.Enabled)
                {
                    DeleteSelectedRecords(this, null);
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                if (DeleteItem.Enabled)
                {
                    UploadBillPictures(this, null);
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (ItemAdd.Enabled)
                {
                    LoadPictureRecords(this, null);
                }
            }
            else if (e.KeyCode == Keys.B && e.Modifiers == Keys.Control)
            {
                // Ctrl+B opens the same help as the toolbar item, which shows nothing unless a
                // user is logged on.
                OnHelpClick(this, null);
            }
        }

        #endregion

        #region 配置上传参数

        /// <summary>
        /// 加载上传参数
        /// </summary>
        private void LoadParameters()
        {
            BaseParameterManager pmgr = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);

            string thumbnailFlag = (string)GetParameterValue(pmgr, "BaseParameter", "User", "BillPicture", "ThumbnailPicture");
            // Only the exact text "1" checks the box; empty, missing or any other value leaves it
            // unchecked.
            CheckThumbnail.Checked = thumbnailFlag == "1";

            string deleteOrgFlag = (string)GetParameterValue(pmgr, "BaseParameter", "User", "BillPicture", "DeleteOrgFile");
            CheckDeleteOrgFile.Checked = deleteOrgFlag == "1";

            string uploadType = (string)GetParameterValue(pmgr, "BaseParameter", "User", "BillPicture", "PictureUploadUrlType");
            // A non-numeric or empty setting leaves cityIndex at 0, so the first city is selected.
            // For example, "1" selects index 1, "abc" selects index 0, and "2" is special-cased
            // below to index 1.
            int cityIndex = 0;
            if (!string.IsNullOrEmpty(uploadType))
            {
                int.TryParse(uploadType, out cityIndex);
            }

            if (uploadType == "2")
            {
                ComboCity.SelectedIndex = 1;
            }
            else
            {
                ComboCity.SelectedIndex = cityIndex;
            }

            string threadNumberCloud = (string)GetParameterValue(pmgr, "BaseParameter", "User", "BillPicture", "ThreadNumberCloud");
            // Missing user thread counts default to "1" for both the cloud and local variants.
            threadNumberCloud = string.IsNullOrEmpty(threadNumberCloud) ? "1" : threadNumberCloud;

            string threadNumber = (string)GetParameterValue(pmgr, "BaseParameter", "User", "BillPicture", "ThreadNumber");
            threadNumber = string.IsNullOrEmpty(threadNumber) ? "1" : threadNumber;

            #region 系统参数
            // System-wide limits come from the user-center store, unlike the per-user settings
            // above.
            BaseParameterManager sysPmgr = new BaseParameterManager(new SqLiteHelper((string)GetUserCenterConnection()), BaseSystemInfo.UserInfo, "SystemParameter");

            //参数：压缩线程数
            string maxNumber = (string)GetParameterValue(sysPmgr, "SystemParameter", "System", "PictureUpload", "MaxThreadNumber");

            //参数：上传线程数
            string maxNumberCloud = (string)GetParameterValue(sysPmgr, "SystemParameter", "System", "PictureUpload", "MaxThreadNumberCloud");
            #endregion

            //上海
            if (ComboCity.Text.Contains("上海"))
            {
                // When the selected city text contains the Shanghai name, the cloud maximum and
                // the cloud thread count replace the local ones. This depends on ComboCity already
                // being set above.
                maxNumber = maxNumberCloud;
                threadNumber = threadNumberCloud;
            }

            if (string.IsNullOrEmpty(maxNumber))
            {
                maxNumber = "1";
            }

            // The combo is rebuilt from scratch with items 1 to the maximum. For example, a
            // maximum of 3 gives items 1, 2 and 3. A maximum below 1 leaves the list empty.
            int number = ParseInt(maxNumber);
            ComboThreadNumber.Properties.Items.Clear();
            for (int i = 1; i < number + 1; i++)
            {
                ComboThreadNumber.Properties.Items.Add(i);
            }

            int current = ParseInt(threadNumber);
            // Items run 1 to the system maximum here, so a saved count above it is replaced by the
            // system maximum text; for example, a saved "12" with a maximum of "6" shows "6",
            // while a saved "4" is shown as it stands.
            ComboThreadNumber.Text = current > number ? maxNumber : threadNumber;

            //拍照录单文件夹
            string workFolder = (string)GetSystemParameter(pmgr, "User", "BillPicture", "WorkFloder");
            // A saved folder is shown only if it still exists on disk; otherwise the text box
            // keeps its current value.
            if (!string.IsNullOrEmpty(workFolder) && Directory.Exists(workFolder))
            {
                FolderTextEdit.Text = workFolder;
            }

            PdaUrl = (string)GetSystemParameter(sysPmgr, "System", "DRARELOR", "PdaUrl");
            if (string.IsNullOrEmpty(PdaUrl))
            {
                // The built-in address is used whenever the system parameter is empty.
                PdaUrl = "http://upload.example/pda";
            }

            // Loading parameters ends with a grid reload, so the picture list reflects the stored
            // records once settings are applied.
            BindPictureGrid();
        }

        /// <summary>
        /// 加载图片列表
        /// </summary>
        private void BindPictureGrid()
        {
            // A fresh check-head helper is created on every reload and bound to PictureGridView
            // before the table is attached.
            GridCheckUtil = new GridViewCheckHeadUtil(PictureGridView);

            DataTable dtSource = (DataTable)GetAllBillPictures(new DRARELOR_BILL_PICTUREManager());
            // The unbound "Check" column is added before binding so the grid can show a selection
            // box per row; existing rows start with DBNull in it.
            dtSource.Columns.Add("Check", typeof(bool));

            BindGrid(dtSource, PictureGridView);
            GridPictures.DataSource = dtSource;

            // Submit is available only when the grid has rows. An empty grid also disables
            // DeleteItem, but a non-empty grid leaves DeleteItem unchanged.
            if (PictureGridView.RowCount > 0)
            {
                ItemSubmit.Enabled = true;
            }
            else
            {
                ItemSubmit.Enabled = false;
                DeleteItem.Enabled = false;
            }
        }

        /// <summary>
        /// 设置控件是否可用
        /// </summary>
        private void SetControlsEnabled(bool enabled)
        {
            ComboThreadNumber.Enabled = enabled;
            ComboCity.Enabled = enabled;
            CheckDeleteOrgFile.Enabled = enabled;
            CheckThumbnail.Enabled = enabled;
            BtnBrowse.Enabled = enabled;
            BtnConfirm.Enabled = enabled;
            // ItemSubmit is included here, so disabling the controls also blocks submitting and
            // the Delete shortcut.
            ItemSubmit.Enabled = enabled;
        }

        // 表格绑定数据源
        private void BindGrid(DataTable dtSource, GridView gridView)
        {
            // Column names are converted before the check-head data is bound.
            ConvertGridColumnsToUpper(gridView);
            BindCheckHeadData(GridCheckUtil, dtSource);
        }

        #endregion

        /// <summary>
        /// 绑定行号
        /// </summary>
        private void DrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Only non-negative row handles are numbered, and numbering is one-based: handle 0
            // shows "1" and handle 9 shows "10".
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
            }
        }

        private void RaiseSubmitClick(object sender, EventArgs e)
        {
            // This builds the same args a toolbar click would pass, using ItemSubmit and its first
            // link, so ItemSubmit needs at least one link.
            DeleteSelectedRecords(this, new ItemClickEventArgs(ItemSubmit, ItemSubmit.Links[0]));
        }

        private void HandleConfirmClick(object sender, EventArgs e)
        {
            // The confirm button reloads records the same way F5 does, but without checking
            // ItemAdd.
            LoadPictureRecords(this, null);
        }

        void OnQqLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The web chat is offered only when the direct chat call returns false, and is opened
            // only if the user answers Yes.
            if (!QQHelper.ChatQQ("123456789", false))
            {
                if (ShowMessageBox("打开QQ聊天失败，是否使用网页打开QQ聊天？", "提示",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    OpenQqChat("123456789");
                }
            }
        }

        void OnResizerLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The page is handed to the shell, which opens it in the default handler for that
            // address.
            System.Diagnostics.Process.Start("http://sign.example/BatchImageResizer/BatchImageResizer.htm");
        }

        /// <summary>
        /// 动态生成批量上传线程数显示选项
        /// </summary>
        private void LoadThreadSettings(object sender, EventArgs e)
        {
            // This rebuilds only the thread-count choices from the current city text. The
            // settings, folder and grid are left unchanged, and the cloud-versus-local choice is
            // applied the same way as in LoadParameters.
            BaseParameterManager pmgr = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);

            string threadNumberCloud = (string)GetParameterValue(pmgr, "BaseParameter", "User", "BillPicture", "ThreadNumberCloud");
            threadNumberCloud = string.IsNullOrEmpty(threadNumberCloud) ? "1" : threadNumberCloud;

            string threadNumber = (string)GetParameterValue(pmgr, "BaseParameter", "User", "BillPicture", "ThreadNumber");
            threadNumber = string.IsNullOrEmpty(threadNumber) ? "1" : threadNumber;

            BaseParameterManager smgr = new BaseParameterManager(new SqLiteHelper((string)GetUserCenterConnection()), BaseSystemInfo.UserInfo, "SystemParameter");

            string number = (string)GetParameterValue(smgr, "SystemParameter", "System", "PictureUpload", "MaxThreadNumber");
            string numberCloud = (string)GetParameterValue(smgr, "SystemParameter", "System", "PictureUpload", "MaxThreadNumberCloud");

            //上海
            if (ComboCity.Text.Contains("上海"))
            {
                number = numberCloud;
                threadNumber = threadNumberCloud;
            }

            if (string.IsNullOrEmpty(number))
            {
                number = "1";
            }

            // An empty maximum has already become "1", so at least one item is offered whenever
            // ParseInt returns the parsed value.
            int maxNumber = ParseInt(number);

            ComboThreadNumber.Properties.Items.Clear();
            for (int i = 1; i < maxNumber + 1; i++)
            {
                ComboThreadNumber.Properties.Items.Add(i);
            }

            int current = ParseInt(threadNumber);
            // The saved count is kept when it is within range. Otherwise the maximum text is
            // shown; for example, a saved "5" with a maximum of "2" shows "2".
            ComboThreadNumber.Text = current > maxNumber ? number : threadNumber;
        }
    }
}
