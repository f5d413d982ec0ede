/*
 * Handles the picture-upload form for third-party bills: loading local bill records into a
 * checkable grid, confirming and uploading them, keyboard shortcuts, close confirmation and the
 * work-folder setting. An upload turns the local bill rows into entities, splits them into
 * consecutive batches and hands each batch to ThreadAction with a 1-based batch number.
 * RefreshButton.Enabled serves as the "upload in progress" flag: UploadBillPictures sets it, while
 * a failed upload or RefreshFormState clears it and re-enables the editing controls. FormClosing
 * asks for confirmation only while that flag is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using DotNet.Model;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.Scan.Business;

using OrderWebService;
using DRARELOR.BillPrint.Business;
using System.Net.Http;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.Globalization;
using DRARELOR.WayBill.Business.KJT;
using System.Threading;
using DevExpress.XtraSplashScreen;
using DRARELOR.BillPrint;
using UploadFileSDK;

namespace DRARELOR.WayBill
{
    public partial class FrmOtherBill : BaseForm
    {
        #region 事件

        private void UploadBillPictures(object sender, ItemClickEventArgs e)
        {
            string[] billCodes;
            DataTable dtNetThirdBillInfo;
            if (BillGridView.RowCount == 0)
            {
                MessageBox.Show("请先添加图片，然后点击上传。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Collects the bill codes of the rows marked in the selection column; when none are
            // marked, every local third-party bill is uploaded instead of only the chosen ones.
            billCodes = (string[])GridHelper.GridCheckData(BillGridView, DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, BaseBusinessLogic.SelectedColumn, true);
            if (billCodes.Length != 0)
            {
                dtNetThirdBillInfo = new DrarelorOrderThirdBillManager().GetLocalThirdBillByBillCodes(billCodes);
            }
            else
            {
                dtNetThirdBillInfo = new DrarelorOrderThirdBillManager().GetAllThirdBillDataTable();
            }
            if (MessageBox.Show(String.Format("确定上传本地的{0}张录单图片到服务器吗？\r\n上传过程时间可能较长，请耐心等待", dtNetThirdBillInfo.Rows.Count), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }
            // A stale login stops the upload before any file work, hides any visible message form,
            // and shows the log-on form modally; the user must start the upload again afterwards.
            if (!IsOpenIdExists(BaseSystemInfo.UserInfo.OpenId))
            {
                MessageBox.Show("登录超时，请重新登录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (CacheManager.frmMessage != null && CacheManager.frmMessage.Visible)
                {
                    CacheManager.frmMessage.ShowForm(false);//关闭提示消息
                }
                Form logOnForm = CacheManager.Instance.GetForm(BaseSystemInfo.LogOnForm, "DotNet.WinForm");
                logOnForm.ShowDialog(this);
                return;
            }
            try
            {
                // Removes any CutImage folder under the work directory, with all of its contents,
                // before the upload starts.
                if (Directory.Exists(WorkDirectoryEdit.Text + "\\CutImage"))
                {
                    Directory.Delete(WorkDirectoryEdit.Text + "\\CutImage", true);
                }
                UploadPictures();
                // From here on the form stays in the uploading state (Add and Upload disabled,
                // Refresh enabled) even after success; only the catch block or RefreshFormState
                // restores it.
                UploadStage = 0;
                AddButton.Enabled = false;
                UploadButton.Enabled = false;
                RefreshButton.Enabled = true;
                SetControlsEnabled(false);
                StatusLabel.Text = "正在上传，请等待......";
                StatusLabel.ForeColor = Color.Blue;
                if (!SplashManager.IsSplashFormVisible)
                {
                    SplashManager.ShowWaitForm();
                }
                // Lets the wait form paint before the entity conversion and batching run on the UI
                // thread.
                Application.DoEvents();
                SplashManager.SetWaitFormCaption("请稍后");
                SplashManager.SetWaitFormDescription(String.Format("正在上传{0}条录单图片到服务器.....", dtNetThirdBillInfo.Rows.Count));
                List<DrarelorOrderThirdBillEntity> lstDrarelorOrderThirdbillEntity = new List<DrarelorOrderThirdBillEntity>();
                foreach (DataRow dr in dtNetThirdBillInfo.Rows)
                {
                    DrarelorOrderThirdBillEntity DrarelorOrderThirdbillEntity = new DrarelorOrderThirdBillEntity();
                    DrarelorOrderThirdbillEntity.GetFrom(dr);
                    lstDrarelorOrderThirdbillEntity.Add(DrarelorOrderThirdbillEntity);
                }

                int TheadNumber = int.Parse(ThreadCountComboBox.Text);

                // Each batch holds about 20 bills. Up to 20 bills go into a single batch, and
                // larger counts use ceil(count/20) batches, capped below at 20.
                TheadNumber = lstDrarelorOrderThirdbillEntity.Count>20?(int)Math.Ceiling(lstDrarelorOrderThirdbillEntity.Count / 20.00):1;//大于20时 每线程20张
                if (TheadNumber > 20)//信号量最大20条
                {
                    TheadNumber = 20;
                }

                // Each batch takes TheadAvaCount+1 items starting at (i-1)*(TheadAvaCount+1), so
                // the batches follow one another without overlap and cover every item. For 45
                // bills: 3 batches, average 15, taking indices 0–15, 16–31 and 32–44. With 0
                // bills, one empty batch is still passed on.
                int TheadAvaCount = lstDrarelorOrderThirdbillEntity.Count / TheadNumber;//求出每个线程平均录单数
                for (int i = 1; i < TheadNumber + 1; i++)
                {
                    List<DrarelorOrderThirdBillEntity> lstDrarelorOrderThirdbillEntity_new = new List<DrarelorOrderThirdBillEntity>();
                    if (i == 1)
                    {
                        lstDrarelorOrderThirdbillEntity_new = new List<DrarelorOrderThirdBillEntity>(lstDrarelorOrderThirdbillEntity.Skip((i - 1) * TheadAvaCount).Take(TheadAvaCount + 1));//如果线程1
                    }
                    else
                    {
                        lstDrarelorOrderThirdbillEntity_new = new List<DrarelorOrderThirdBillEntity>(lstDrarelorOrderThirdbillEntity.Skip((i - 1) * TheadAvaCount+ i-1).Take(TheadAvaCount + 1));
                    }
                    ThreadAction(lstDrarelorOrderThirdbillEntity_new, i.ToString());
                }
                // The UI thread waits one second before the wait form closes; the upload state
                // flags are left as set above.
                Thread.Sleep(1000);
                SplashManager.CloseWaitForm();
                return;
            }
            catch (Exception ex)
            {
                // On any failure, including during batching, the wait form is closed, the controls
                // return to their idle state, and the exception is logged before the message
                // appears.
                if (SplashManager.IsSplashFormVisible)
                {
                    SplashManager.CloseWaitForm();
                }
                AddButton.Enabled = true;
                UploadButton.Enabled = true;
                RefreshButton.Enabled = false;
                SetControlsEnabled(true);
                ProcessFormException(this, ex, GetPictureProjectUserId());
                MessageBox.Show("上传失败。" + ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            finally
            {
                // Runs whether the upload succeeded or failed.
                UploadEndButton.Enabled = true;
            }
        }

        private void OpenFunctionModule(object sender, ItemClickEventArgs e)
        {
            // Does nothing when no user is logged on; the Ctrl+B shortcut also reaches this
            // handler.
            if (BaseSystemInfo.UserIsLogOn)
            {
                ShowReadMessage(CallMessager(false), "206151");
            }
        }

        private void FrmHistoryOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            //如果正在上传，确认后才能关闭
            if (RefreshButton.Enabled)
            {
                if (DialogResult.OK != MessageBox.Show("确定关闭第三方录单吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    //还原标志
                    e.Cancel = true;
                }
            }
            // UploadPictures is called even when the user chose to keep the form open.
            UploadPictures();
        }

        private void RefreshFormState(object sender, ItemClickEventArgs e)
        {
            // Resets the form to the idle state after an upload and rebinds the grid from the
            // local store.
            UploadPictures();
            AddButton.Enabled = true;
            UploadButton.Enabled = true;
            RefreshButton.Enabled = false;
            SetControlsEnabled(true);
            LoadBillGrid();
        }

        private void HandleShortcutKeys(object sender, KeyEventArgs e)
        {
            // Each shortcut calls its handler with null event args, and only when the matching
            // button is enabled. This keeps shortcut and button availability in step.
            if (e.KeyCode == Keys.F3)
            {
                if (AddButton.Enabled)
                {
                    ImportPictures(this, null);
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (RefreshButton2.Enabled)
                {
                    DeleteSelectedRecords(this, null);
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                if (UploadButton.Enabled)
                {
                    UploadBillPictures(this, null);
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                // This check uses refreshButton, a different control from RefreshButton.
                if (refreshButton.Enabled)
                {
                    LoadPictureRecords(this, null);
                }
            }
            else if (e.KeyCode == Keys.B)
            {
                if (e.Modifiers == Keys.Control)
                {
                    OpenFunctionModule(this, null);
                }
            }
        }
        #endregion

        #region 函数

        private void InitializeComboBoxes()
        {
            // Offers 20 or 10 as thread counts and defaults to 20. The upload itself works out its
            // batch count from the number of bills.
            ThreadCountComboBox.Properties.Items.Clear();
            ThreadCountComboBox.Properties.Items.Add(20);
            ThreadCountComboBox.Properties.Items.Add(10);
            ThreadCountComboBox.Text = "20";
            CompanyComboBox.Properties.Items.Clear();
            CompanyComboBox.Properties.Items.Add("天涛智能");
            CompanyComboBox.Text = CompanyComboBox.Properties.Items[0].ToString();
            // Binds the grid last, after the combo boxes are filled.
            LoadBillGrid();
        }

        #region 方法
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void LoadBillGrid()
        {
            //调用方法，全选
            GridCheckUtil = new GridViewCheckHeadUtil(BillGridView);

            //加载数据
            DataTable dtCustomer = new DrarelorOrderThirdBillManager().GetAllThirdBillDataTable();
            // The extra boolean Check column holds the per-row selection that GridCheckData reads
            // during upload.
            dtCustomer.Columns.Add("Check", typeof(bool));
            BindGridData(dtCustomer, BillGridView);
            BillGrid.DataSource = dtCustomer;

            // An empty grid disables both delete and upload, but a non-empty grid only re-enables
            // delete. Upload availability is otherwise left to the callers.
            if (BillGridView.RowCount > 0)
            {
                RefreshButton2.Enabled = true;
            }
            else
            {
                RefreshButton2.Enabled = false;
                UploadButton.Enabled = false;
            }
        }

        private void BindGridData(DataTable dt, GridView gridView)
        {
            // Column names are converted before the check helper refreshes, so the field names
            // used in GridCheckData line up with the bound columns.
            ConvertGridColumnsToUpper(gridView);
            GridCheckUtil.RefreshData(dt);
        }


        private void SetControlsEnabled(bool state)
        {
            // The settings controls and the delete button are toggled together: they are disabled
            // during an upload and restored on failure or refresh.
            ThreadCountComboBox.Enabled = state;
            CompanyComboBox.Enabled = state;
            ColumnSelector.Enabled = state;
            BrowseButton.Enabled = state;
            ActionButton.Enabled = state;
            RefreshButton2.Enabled = state;
        }
        #endregion

        #region  GridView视图
        /// <summary>
        /// 用于生成GridView行号
        /// </summary>
        private void GridView_RowStyle(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator)
            {
                // Negative row handles, such as group rows, keep their default indicator text.
                // Data rows show a 1-based number, so handle 0 shows "1".
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        #endregion

        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            // Builds click args for the first link of RefreshButton2, so the delete handler
            // receives the same item as a toolbar click. The item must have at least one link.
            DeleteSelectedRecords(this, new ItemClickEventArgs(RefreshButton2, RefreshButton2.Links[0]));
        }

        private void CloseFormClick(object sender, EventArgs e)
        {
            // Reloads the picture records through the same handler that F5 triggers.
            LoadPictureRecords(this, null);
        }

        private void ContactQQ(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // First tries the desktop chat client; the web chat fallback is offered only when that
            // fails and the user answers Yes.
            bool isOpen = QQHelper.ChatQQ("100000001", false);
            if (!isOpen)
            {
                if (MessageBox.Show("打开QQ聊天失败，是否使用网页打开QQ聊天？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    QQHelper.Chat("100000001");
                }
            }

        }

        private void OpenResizerWebsite(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the page with the system's default handler.
            System.Diagnostics.Process.Start("http://downloads.example/BatchImageResizer/BatchImageResizer.htm");
        }

        private void LoadWorkFolderSetting(object sender, EventArgs e)
        {
            // The work-folder setting is stored per user in the local SQLite configuration
            // database.
            BaseParameterManager GetParam = new BaseParameterManager(new SqLiteHelper(AppValue.AppConfigDbPath), BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);

            string path = GetParam.GetValue("BaseParameter", "User", "ThirdBillPicture", "WorkFloder") as String;
            if (!string.IsNullOrEmpty(path))
            {
                // A saved path is shown only if the folder still exists, so a removed folder
                // leaves the text box unchanged.
                if (Directory.Exists(path))
                {
                    WorkDirectoryEdit.Text = path;
                }
            }
            // The folder dialog always opens; cancelling it keeps the stored setting and the
            // current text, while OK saves the new path and shows it.
            if (WorkFolderDialog.ShowDialog() == DialogResult.OK)
            {
                string selectedPath = WorkFolderDialog.SelectedPath;
                GetParam.SetValue("BaseParameter", "User", "ThirdBillPicture", "WorkFloder", selectedPath);
                WorkDirectoryEdit.Text = selectedPath;
            }
        }
        #endregion
    }
}
