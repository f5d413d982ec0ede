/*
 * Drives the waybill picture upload screen. On load and on region change it rebuilds the
 * thread-count choices from two parameter stores: a per-user one and a system one, both opened
 * over SQLite connections. The user's saved count is capped at the system maximum. LoadParameters
 * also restores the checkbox states, region, work folder and upload address, then fills the grid
 * from the stored picture records with an added Check column. Toolbar clicks and shortcut keys
 * lead to add, delete, upload and reload actions, each gated on a button's Enabled state, and
 * closing asks for confirmation while cancelButton is enabled.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.XtraEditors.Controls;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 图片上传
    /// </summary>
    public partial class FrmBillPicture : BaseForm
    {
        #region 菜单及工具栏按钮
        /// <summary>
        /// 权限
        /// </summary>
        private void OnPermissionItemClick(object sender, ItemClickEventArgs e)
        {
            // Only logged-on users get the message; otherwise the click does nothing.
            if (BaseSystemInfo.UserIsLogOn)
            {
                ShowReadMessage(InvokeMessager(false), "206151");
            }
        }

        /// <summary>
        /// 窗体卸载
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The loop runs once so that each branch can break out; every path leaves it after a
            // single pass.
            while (true)
            {
                // When cancelButton is disabled the form closes without asking.
                if (!this.cancelButton.Enabled)
                {
                    break;
                }
                // Any answer other than OK, including dismissing the dialog, cancels the close.
                if (ShowMessageBox("确定关闭图片上传吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
                // The cached bill state is cleared only after the user confirms closing.
                BillStateCache.Clear();
                break;
            }
            StopAllUploads();
        }

        /// <summary>
        /// 停止上传
        /// </summary>
        private void OnStartUploadClick(object sender, ItemClickEventArgs e)
        {
            // Uploads are halted first, then the buttons return to their idle state and the grid
            // is reloaded from the stored records.
            StopAllUploads();
            this.addButton.Enabled = true;
            this.uploadServerButton.Enabled = true;
            // With cancelButton disabled, a later close no longer asks for confirmation.
            this.cancelButton.Enabled = false;
            SetControlsEnabled(true);
            LoadPictureGrid();
        }

        /// <summary>
        /// 列表键盘按键
        /// </summary>
        private void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            // Single-pass block: the first matching key runs its action and breaks, so one key
            // press triggers at most one action.
            while (true)
            {
                if (e.KeyCode == Keys.F3)
                {
                    // Each shortcut runs its action only when its paired button is enabled, so
                    // shortcuts follow the same state as the toolbar.
                    if (this.addButton.Enabled)
                    {
                        AddPictures(this, null);
                    }
                    break;
                }
                if (e.KeyCode == Keys.Delete)
                {
                    if (this.deleteButton.Enabled)
                    {
                        DeleteSelectedPictures(this, null);
                    }
                    break;
                }
                if (e.KeyCode == Keys.F2)
                {
                    if (this.uploadServerButton.Enabled)
                    {
                        UploadPictures(this, null);
                    }
                    break;
                }
                if (e.KeyCode == Keys.F5)
                {
                    if (this.refreshButton.Enabled)
                    {
                        LoadPictureRecords(this, null);
                    }
                    break;
                }
                // Modifiers must equal Control exactly, so Ctrl+Shift+B does not match.
                if (e.KeyCode == Keys.B && e.Modifiers == Keys.Control)
                {
                    OnPermissionItemClick(this, null);
                }
                break;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void OnInvokeRefreshItem(object sender, EventArgs e)
        {
            // Builds click arguments from the button's first link so the delete handler receives
            // the same kind of event as a toolbar click.
            DeleteSelectedPictures(this, new ItemClickEventArgs(this.deleteButton, this.deleteButton.Links[0]));
        }

        /// <summary>
        /// 重新加载
        /// </summary>
        private void OnReloadClick(object sender, EventArgs e)
        {
            LoadPictureRecords(this, null);
        }

        /// <summary>
        /// QQ客服
        /// </summary>
        private void OnContactQqLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A true result means the chat opened directly and nothing more is needed; on false
            // the user is offered the web-based fallback.
            if (QQHelper.ChatQQ("10000000", false))
            {
                return;
            }
            if (ShowXtraMessage("打开QQ聊天失败，是否使用网页打开QQ聊天？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                OpenQqChat("10000000");
            }
        }

        /// <summary>
        /// 图片压缩工具
        /// </summary>
        private void OnResizerLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the resizer page through the shell, which normally uses the default browser.
            Process.Start("http://sign.parcel.example/BatchImageResizer/BatchImageResizer.htm");
        }

        /// <summary>
        /// 选择文件夹
        /// </summary>
        private void OnSelectFolderClick(object sender, EventArgs e)
        {
            // Per-user parameters live in the bill SQLite database and are scoped to the current
            // user.
            BaseParameterManager parameterManager = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), (BaseUserInfo)GetCurrentUserInfo(), BaseParameterEntity.TableName);
            string workFolder = (string)GetParameter2(parameterManager, "BaseParameter", "User", "BillPicture", "WorkFloder");
            // A saved folder is shown only if it still exists on disk.
            if (!string.IsNullOrEmpty(workFolder) && Directory.Exists(workFolder))
            {
                this.workFolderEdit.Text = workFolder;
            }
            // Cancelling the dialog leaves both the stored parameter and the text box unchanged.
            if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string selectedPath = this.folderBrowserDialog.SelectedPath;
            // The choice is saved before it is shown, so later loads pick it up.
            SetParameterValue(parameterManager, "BaseParameter", "User", "BillPicture", "WorkFloder", selectedPath);
            this.workFolderEdit.Text = selectedPath;
        }
        #endregion

        #region 加载数据

        /// <summary>
        /// 加载参数
        /// </summary>
        private void LoadParameters()
        {
            //文件夹地址参数
            BaseParameterManager parameterManager = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), (BaseUserInfo)GetCurrentUserInfo(), BaseParameterEntity.TableName);
            //缩略参数
            string thumbnailPicture = (string)GetParameter2(parameterManager, "BaseParameter", "User", "BillPicture", "ThumbnailPicture");
            // Checked only when the stored value is exactly "1"; an empty value or any other value
            // leaves it unchecked.
            this.thumbnailPictureCheck.Checked = thumbnailPicture == "1";
            //上传成功，上传源文件
            string delete = (string)GetParameter2(parameterManager, "BaseParameter", "User", "BillPicture", "DeleteOrgFile");
            this.deleteUploadedFileCheck.Checked = delete == "1";
            //地址类型
            string type = (string)GetParameter2(parameterManager, "BaseParameter", "User", "BillPicture", "PictureUploadUrlType");
            // Defaults to index 0, and int.TryParse also writes 0 when the text is not a number,
            // so "abc" selects the first entry.
            int typeIndex = 0;
            if (!string.IsNullOrEmpty(type))
            {
                int.TryParse(type, out typeIndex);
            }
            // A stored "2" maps to index 1 rather than 2: "0" selects index 0, "1" selects index
            // 1, and "2" also selects index 1.
            if (type == "2")
            {
                this.urlTypeCombo.SelectedIndex = 1;
            }
            else
            {
                this.urlTypeCombo.SelectedIndex = typeIndex;
            }
            //倍数参数
            string multiple = (string)GetParameter2(parameterManager, "BaseParameter", "User", "BillPicture", "ThreadNumberCloud");
            // A missing value falls back to one thread.
            multiple = string.IsNullOrEmpty(multiple) ? "1" : multiple;
            //线程数
            string argument = (string)GetParameter2(parameterManager, "BaseParameter", "User", "BillPicture", "ThreadNumber");
            argument = string.IsNullOrEmpty(argument) ? "1" : argument;
            //系统默认地址
            BaseParameterManager parameterManagerSys = new BaseParameterManager(new SqLiteHelper((string)GetUserCenterConnection()), (BaseUserInfo)GetCurrentUserInfo(), "SystemParameter");
            //最大值
            string max = (string)GetParameter2(parameterManagerSys, "SystemParameter", "System", "PictureUpload", "MaxThreadNumber");
            //倍数参数
            string maxCloud = (string)GetParameter2(parameterManagerSys, "SystemParameter", "System", "PictureUpload", "MaxThreadNumberCloud");
            // The region must already be set above, because the cloud maximum and the cloud thread
            // count replace the normal ones only when the selected region's text contains the
            // Shanghai marker.
            if (this.urlTypeCombo.Text.Contains("上海"))
            {
                max = maxCloud;
                argument = multiple;
            }
            if (string.IsNullOrEmpty(max))
            {
                max = "1";
            }
            // The combo gets the choices 1 through max; for example, max "4" gives items 1, 2, 3
            // and 4.
            int num = ParseInt(max);
            this.threadCountCombo.Properties.Items.Clear();
            int num2 = 1;
            while (num2 < num + 1)
            {
                this.threadCountCombo.Properties.Items.Add(num2);
                num2++;
            }
            int num3 = ParseInt(argument);
            // The saved count is capped at the maximum: with max 4, a saved 6 shows "4" while a
            // saved 3 shows "3".
            this.threadCountCombo.Text = (num3 > num) ? max : argument;
            // The folder is read here through GetParameterValue rather than GetParameter2, and it
            // is again shown only if the directory exists.
            string workFolder = (string)GetParameterValue(parameterManager, "User", "BillPicture", "WorkFloder");
            if (!string.IsNullOrEmpty(workFolder) && Directory.Exists(workFolder))
            {
                this.workFolderEdit.Text = workFolder;
            }
            //初始图片上传信息
            this.pdaUrl = (string)GetParameterValue(parameterManagerSys, "System", "DRARELOR", "PdaUrl");
            // An empty system setting falls back to the built-in upload address.
            if (string.IsNullOrEmpty(this.pdaUrl))
                this.pdaUrl = "http://pda.parcel.example/upload";
            // The grid is filled last, after all settings are applied.
            LoadPictureGrid();
        }

        /// <summary>
        /// 切换地址，重新加载线程数
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // Repeats the thread-count part of LoadParameters without touching the checkboxes,
            // folder or grid, so the choices match the currently selected region.
            BaseParameterManager parameterManager = new BaseParameterManager(new SqLiteHelper((string)GetBillSqliteConnection()), (BaseUserInfo)GetCurrentUserInfo(), BaseParameterEntity.TableName);
            string multiple = (string)GetParameter2(parameterManager, "BaseParameter", "User", "BillPicture", "ThreadNumberCloud");
            multiple = string.IsNullOrEmpty(multiple) ? "1" : multiple;
            string argument = (string)GetParameter2(parameterManager, "BaseParameter", "User", "BillPicture", "ThreadNumber");
            argument = string.IsNullOrEmpty(argument) ? "1" : argument;
            BaseParameterManager parameterManagerSys = new BaseParameterManager(new SqLiteHelper((string)GetUserCenterConnection()), (BaseUserInfo)GetCurrentUserInfo(), "SystemParameter");
            string max = (string)GetParameter2(parameterManagerSys, "SystemParameter", "System", "PictureUpload", "MaxThreadNumber");
            string maxCloud = (string)GetParameter2(parameterManagerSys, "SystemParameter", "System", "PictureUpload", "MaxThreadNumberCloud");
            if (this.urlTypeCombo.Text.Contains("上海"))
            {
                max = maxCloud;
                argument = multiple;
            }
            if (string.IsNullOrEmpty(max))
            {
                max = "1";
            }
            int num = ParseInt(max);
            this.threadCountCombo.Properties.Items.Clear();
            for (int i = 1; i < num + 1; i++)
            {
                this.threadCountCombo.Properties.Items.Add(i);
            }
            int num2 = ParseInt(argument);
            this.threadCountCombo.Text = (num2 > num) ? max : argument;
        }

        /// <summary>
        /// 加载用户上传图片
        /// </summary>
        private void LoadPictureGrid()
        {
            // A new check-header helper is created on every reload, so it is bound to the grid
            // view before data is attached.
            GridCheckUtil = new GridViewCheckHeadUtil(this.pictureGridView);
            DataTable dt = (DataTable)LoadAllBillPictures(new DRARELOR_BILL_PICTUREManager());
            // The Check column exists only in the loaded in-memory table and holds each row's
            // selection.
            dt.Columns.Add("Check", typeof(bool));
            BindGridData(dt, this.pictureGridView);
            this.pictureGrid.DataSource = dt;
            // With no rows, both deleteButton and uploadServerButton are disabled; with rows, only
            // deleteButton is enabled and uploadServerButton keeps its previous state.
            if (this.pictureGridView.RowCount > 0)
            {
                //编辑
                this.deleteButton.Enabled = true;
            }
            else
            {
                this.deleteButton.Enabled = false;
                this.uploadServerButton.Enabled = false;
            }
        }

        /// <summary>
        /// 绑定列表数据
        /// </summary>
        private void BindGridData(DataTable dt, GridView gridView)
        {
            UpperCaseGridColumns(gridView);
            // Calls the overload that takes the check helper, so GridCheckUtil must be set first,
            // as LoadPictureGrid does.
            BindGridData(GridCheckUtil, dt);
        }

        /// <summary>
        /// 显示行号
        /// </summary>
        private void OnRowIndicatorCustomDraw(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Only data rows get a number; negative handles such as group rows keep their default
            // text. Row handle 0 shows "1".
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
            }
        }
        #endregion

        #region 界面操作
        /// <summary>
        /// 设置控件可用
        /// </summary>
        private void SetControlsEnabled(bool x)
        {
            // Toggles the settings and folder controls together so they can be locked and later
            // restored; it leaves addButton and uploadServerButton untouched.
            this.threadCountCombo.Enabled = x;
            this.urlTypeCombo.Enabled = x;
            this.deleteUploadedFileCheck.Enabled = x;
            this.thumbnailPictureCheck.Enabled = x;
            this.setWorkFolderButton.Enabled = x;
            this.loadPictureButton.Enabled = x;
            this.deleteButton.Enabled = x;
        }
        #endregion
    }
}
