/*
 * Lists the locally stored third-party bill records in a grid, lets the user push their pictures
 * to the server in batches, and keeps the form's buttons and shortcuts in step with whether an
 * upload is running. LoadDefaultSettings fills the option lists and calls LoadThirdBillData, which
 * rebinds the grid from DrarelorOrderThirdBillManager with an extra Check column. UploadPictures2
 * reads the checked rows, or takes every local record if none are checked, and asks for
 * confirmation. It then verifies the login, locks the form and hands the records to
 * StartUploadWorker in up to 20 batches. The Enabled flags of AddButton, UploadServerButton and
 * CancelUploadButton act as shared state: UploadPictures2 sets them for upload mode, UpdateButtonStates
 * restores them, and HandleKeyDown and ConfirmClose read them.
 */
namespace DRARELOR.WayBill
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraSplashScreen;
    using DotNet.WinForm;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Threading;

    public partial class FrmOtherBill : DotNet.WinForm.BaseForm
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UploadPictures2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An empty grid stops here before any database query or dialog, so the batching below
            // never runs with zero rows.
            if (this.BillGridView.RowCount == 0)
            {
                XtraMessageBox.Show("请先添加图片，然后点击上传。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Collects the bill codes of the checked rows; when nothing is checked the code falls
            // back to every local record rather than uploading nothing.
            var billCodes = this.BillGridView.GetSelectedDataRows(DRARELOR.WayBill.Model.DRARELOR_BILL_PICTUREEntity.FieldBILL_CODE, DotNet.Utilities.BaseBusinessLogic.SelectedColumn, true);
            DataTable thirdBillDataTable;
            if (billCodes.Length == 0)
            {
                thirdBillDataTable = new DRARELOR.WayBill.Business.DrarelorOrderThirdBillManager().GetAllThirdBillDataTable();
            }
            else
            {
                thirdBillDataTable = new DRARELOR.WayBill.Business.DrarelorOrderThirdBillManager().GetLocalThirdBillByBillCodes(billCodes);
            }
            // The count shown comes from the table just loaded, so it reflects the selection or
            // the full local set. Cancel is the default button, so pressing Enter does not start
            // the upload.
            if (XtraMessageBox.Show(string.Format("确定上传本地的{0}张录单图片到服务器吗？\r\n上传过程时间可能较长，请耐心等待", thirdBillDataTable.Rows.Count), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }
            // The session check runs after confirmation. On failure, any visible cached message
            // form is hidden so it cannot sit over the modal log-on form, and the method returns;
            // the user must start the upload again after logging in.
            if (!HasUserOpenId(DotNet.Utilities.BaseSystemInfo.UserInfo.OpenId))
            {
                XtraMessageBox.Show("登录超时，请重新登录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (DotNet.WinForm.CacheManager.frmMessage != null && DotNet.WinForm.CacheManager.frmMessage.Visible)
                {
                    DotNet.WinForm.CacheManager.frmMessage.Visible = false;
                }
                ShowFormDialog(LoadCachedForm(GetCacheManager(), DotNet.Utilities.BaseSystemInfo.LogOnForm, "DotNet.WinForm"), this);
                return;
            }
            try
            {
                if (System.IO.Directory.Exists(this.WorkFolderEdit.Text + "\\CutImage"))
                {
                    System.IO.Directory.Delete(this.WorkFolderEdit.Text + "\\CutImage", true);
                }
                // Any earlier uploads are stopped before new workers start. The button flags are
                // then switched to upload mode: CancelUploadButton enabled makes ConfirmClose ask before
                // closing, and disabled Import/Export buttons block the F3 and F2 shortcuts.
                this.StopAllUploads();
                pendingFlag = 0;
                this.AddButton.Enabled = false;
                this.UploadServerButton.Enabled = false;
                this.CancelUploadButton.Enabled = true;
                this.SetControlsEnabled(false);
                this.lblUploadStatus.Text = "正在上传，请等待......";
                this.lblUploadStatus.ForeColor = Color.Blue;
                if (this.splashManager.IsSplashFormVisible == false)
                {
                    this.splashManager.ShowWaitForm();
                }
                // Processes queued window messages so the wait form and the blue status text are
                // painted before the conversion loop blocks the UI thread.
                Application.DoEvents();
                this.splashManager.SetWaitFormCaption("请稍后");
                this.splashManager.SetWaitFormDescription("正在上传" + thirdBillDataTable.Rows.Count + "条录单图片到服务器.....");
                System.Collections.Generic.List<DRARELOR.WayBill.Model.DrarelorOrderThirdBillEntity> list = new System.Collections.Generic.List<DRARELOR.WayBill.Model.DrarelorOrderThirdBillEntity>();
                foreach (DataRow dataRow in thirdBillDataTable.Rows)
                {
                    DRARELOR.WayBill.Model.DrarelorOrderThirdBillEntity drarelorOrderThirdBillEntity = new DRARELOR.WayBill.Model.DrarelorOrderThirdBillEntity();
                    LoadEntityFromRow(drarelorOrderThirdBillEntity, dataRow);
                    list.Add(drarelorOrderThirdBillEntity);
                }
                // int.Parse throws on non-numeric text, which lands in the catch below. The batch
                // count is then recomputed from the row count alone: one batch up to 20 rows,
                // otherwise ceil(rows / 20), capped at 20.
                int comBoxValue = int.Parse(this.cmbThreadCount.Text);
                if (thirdBillDataTable.Rows.Count > 20)
                {
                    comBoxValue = (int)System.Math.Ceiling((double)thirdBillDataTable.Rows.Count / 20.0);
                }
                else
                {
                    comBoxValue = 1;
                }
                if (comBoxValue > 20)
                {
                    comBoxValue = 20;
                }
                // Each batch is a contiguous slice of num + 1 records starting at (c - 1) * (num +
                // 1), so the k batches span more than N rows and cover all of them. For example,
                // 45 rows give k = 3 and num = 15, so the slices are 0–15, 16–31 and 32–44.
                int num = thirdBillDataTable.Rows.Count / comBoxValue;
                for (int c = 1; c < comBoxValue + 1; c++)
                {
                    System.Collections.Generic.List<DRARELOR.WayBill.Model.DrarelorOrderThirdBillEntity> list2 = new System.Collections.Generic.List<DRARELOR.WayBill.Model.DrarelorOrderThirdBillEntity>();
                    if (c == 1)
                    {
                        list2 = new System.Collections.Generic.List<DRARELOR.WayBill.Model.DrarelorOrderThirdBillEntity>(System.Linq.Enumerable.Take<DRARELOR.WayBill.Model.DrarelorOrderThirdBillEntity>(System.Linq.Enumerable.Skip<DRARELOR.WayBill.Model.DrarelorOrderThirdBillEntity>(list, (c - 1) * num), num + 1));
                    }
                    else
                    {
                        list2 = new System.Collections.Generic.List<DRARELOR.WayBill.Model.DrarelorOrderThirdBillEntity>(System.Linq.Enumerable.Take<DRARELOR.WayBill.Model.DrarelorOrderThirdBillEntity>(System.Linq.Enumerable.Skip<DRARELOR.WayBill.Model.DrarelorOrderThirdBillEntity>(list, (c - 1) * num + c - 1), num + 1));
                    }
                    // The batch number is passed as a string, from "1" up to the batch count.
                    this.StartUploadWorker(list2, c.ToString());
                }
                // Keeps the wait form open for one second after the last worker is handed its
                // batch, then closes it. The close does not wait on the workers.
                Thread.Sleep(1000);
                this.splashManager.CloseWaitForm();
            }
            catch (System.Exception exe)
            {
                // Logs the exception against the picture manager's user id before telling the
                // user. The finally block re-enables SaveServerButton on both the success and the
                // failure path.
                if (this.splashManager.IsSplashFormVisible)
                {
                    this.splashManager.CloseWaitForm();
                }
                this.AddButton.Enabled = true;
                this.UploadServerButton.Enabled = true;
                this.CancelUploadButton.Enabled = false;
                this.SetControlsEnabled(true);
                ProcessFormException(this, exe, GetBillPictureManagerUserId());
                XtraMessageBox.Show("上传失败。" + exe.Message, DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                this.SaveServerButton.Enabled = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowHelp(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Help is shown only to a logged-on user; otherwise the shortcut and button do
            // nothing.
            if (DotNet.Utilities.BaseSystemInfo.UserIsLogOn)
            {
                ReadMessageDialog(InvokeMessager(false), "206151");
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConfirmClose(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // CancelUploadButton is enabled only between the start of an upload and UpdateButtonStates,
            // so the confirmation appears only in upload mode. Any answer other than OK cancels
            // the close.
            if (this.CancelUploadButton.Enabled)
            {
                if (XtraMessageBox.Show("确定关闭第三方录单吗？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Runs on every close that is not cancelled, so no upload started from this form keeps
            // running after it closes.
            this.StopAllUploads();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateButtonStates(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reverses the state set by UploadPictures2. LoadThirdBillData must run after
            // SetControlsEnabled(true): that call enables DeleteButton unconditionally, and the
            // reload disables it again when the grid is empty.
            this.StopAllUploads();
            this.AddButton.Enabled = true;
            this.UploadServerButton.Enabled = true;
            this.CancelUploadButton.Enabled = false;
            this.SetControlsEnabled(true);
            this.LoadThirdBillData();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Every shortcut is gated by the Enabled flag of a button, so a key does nothing in a
            // mode where that button is disabled. Handlers receive null event args.
            switch (e.KeyCode)
            {
                case Keys.F3:
                    if (this.AddButton.Enabled)
                    {
                        this.UploadPictures(this, null);
                    }
                    break;
                case Keys.Delete:
                    if (this.DeleteButton.Enabled)
                    {
                        this.DeleteSelectedRecords(this, null);
                    }
                    break;
                case Keys.F2:
                    if (this.UploadServerButton.Enabled)
                    {
                        this.UploadPictures2(this, null);
                    }
                    break;
                case Keys.F5:
                    if (this.RefreshButton.Enabled)
                    {
                        this.LoadPictureRecords(this, null);
                    }
                    break;
                // Only Ctrl+B alone opens help; a plain B or Ctrl+Shift+B is ignored.
                case Keys.B:
                    if (e.Modifiers == Keys.Control)
                    {
                        this.ShowHelp(this, null);
                    }
                    break;
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadDefaultSettings()
        {
            // UploadPictures2 parses the text of cmbThreadCount, so it must stay an integer string. The
            // default "20" matches the first item added.
            this.cmbThreadCount.Properties.Items.Clear();
            this.cmbThreadCount.Properties.Items.Add(20);
            this.cmbThreadCount.Properties.Items.Add(10);
            this.cmbThreadCount.Text = "20";
            this.cboService.Properties.Items.Clear();
            this.cboService.Properties.Items.Add("天涛智能");
            // Selects the first and only system entry, so the box never starts empty.
            this.cboService.Text = this.cboService.Properties.Items[0].ToString();
            this.LoadThirdBillData();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadThirdBillData()
        {
            // Creates a new check-header helper on every reload. BindGrid uses this field, so the
            // helper must be assigned before BindGrid runs.
            GridCheckUtil = new DotNet.WinForm.GridViewCheckHeadUtil(this.BillGridView);
            DataTable thirdBillDataTable = new DRARELOR.WayBill.Business.DrarelorOrderThirdBillManager().GetAllThirdBillDataTable();
            // Adds an unbound boolean column that backs the row check boxes used for selection.
            thirdBillDataTable.Columns.Add("Check", typeof(bool));
            this.BindGrid(thirdBillDataTable, this.BillGridView);
            this.BillGrid.DataSource = thirdBillDataTable;
            // With no rows, DeleteButton and UploadServerButton are disabled, which blocks the Delete
            // and F2 shortcuts; with rows, only DeleteButton is re-enabled here.
            if (this.BillGridView.RowCount > 0)
            {
                this.DeleteButton.Enabled = true;
                return;
            }
            this.DeleteButton.Enabled = false;
            this.UploadServerButton.Enabled = false;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetControlsEnabled(bool a)
        {
            // Turns every option control on or off together; UploadPictures2 passes false to
            // freeze them during an upload.
            this.cmbThreadCount.Enabled = a;
            this.cboService.Enabled = a;
            this.checkedComboBoxPicType.Enabled = a;
            this.btnSetWorkFolder.Enabled = a;
            this.btnLoadPicture.Enabled = a;
            this.DeleteButton.Enabled = a;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BindGrid(DataTable a, GridView b)
        {
            // Prepares the view before attaching the check-header data, so the helper binds to an
            // already configured view.
            this.PrepareGridView(b);
            BindGridCheckHeadData(this.GridCheckUtil, a);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Negative handles belong to special rows such as group rows, which keep their default
            // indicator.
            if (e.RowHandle < 0)
            {
                return;
            }
            if (e.Info.IsRowIndicator)
            {
                // Displays a 1-based row number, so handle 0 shows "1". The invariant culture
                // keeps the digits the same on every regional setting.
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RaiseLoadClick(object sender, System.EventArgs e)
        {
            // Builds click args from DeleteButton's first link; this throws if the item has no
            // links.
            this.DeleteSelectedRecords(this, new DevExpress.XtraBars.ItemClickEventArgs(this.DeleteButton, this.DeleteButton.Links[0]));
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRefreshClick(object sender, System.EventArgs e)
        {
            this.LoadPictureRecords(this, null);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenQqChat(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Tries to open the chat directly; the web fallback is offered only when that attempt
            // returns false, and only if the user answers Yes.
            if (!DRARELOR.WayBill.Utilities.QQHelper.ChatQQ("123456789", false))
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("打开QQ聊天失败，是否使用网页打开QQ聊天？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                {
                    OpenQQChat("123456789");
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenImageResizer(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the address to the shell, so the page opens in the default
            // browser without waiting.
            System.Diagnostics.Process.Start("http://sign.example/BatchImageResizer/BatchImageResizer.htm");
        }
    }
}
