using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Common;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 图片上传
    /// </summary>
    public partial class FrmBillIdentification : BaseForm
    {
        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UploadPictures(object sender, ItemClickEventArgs e)
        {
            if (Utils.GetBaseInfo().CompanyCode == "02100" || Utils.GetBaseInfo().CompanyCode == "88888")
            {
                XtraMessageBox.Show("上海总部不允许录单", AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            if (bandedGridView.RowCount == 0)
            {
                MessageBoxEx.Show("请先查询图片信息，然后点击上传。", AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK,
                             MessageBoxIcon.Information);
                return;
            }

            bool hasChecked = false;
            for (int i = 0; i < bandedGridView.RowCount; i++)
            {
                string check = bandedGridView.GetRowCellValue(i, "Check").ToString();
                if (!string.IsNullOrEmpty(check) && Convert.ToBoolean(check))
                {
                    hasChecked = true;
                }
            }

            if (!hasChecked)
            {
                MessageBoxEx.Show("请选中其中一条记录", AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK,
                             MessageBoxIcon.Information);
                return;
            }

            bool uploading = false;
            try
            {
                string[] strArr3 = bandedGridView.GetCheckedRows("BILL_CODE", "Check", true);
                DataTable upDatatable;
                if (strArr3.Length == 0)
                {
                    upDatatable = (DataTable)new DRARELOR_BILL_PICTUREManager().GetEntitys();
                }
                else
                {
                    upDatatable = (DataTable)new DRARELOR_BILL_PICTUREManager().GetEntityList(strArr3);
                }
                if (XtraMessageBox.Show(string.Format("确定上传本地的{0}张录单图片到服务器吗？", upDatatable.Rows.Count), AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OKCancel,
                             MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                ReleaseUploadPictures();
                PrintButton.Enabled = false;
                SubmitButton.Enabled = false;
                ImportButton.Enabled = false;
                btnCancel.Enabled = true;
                uploading = true;
                SetDeleteEnabled(false);
                hintLabel.Text = "正在上传，请等待......";
                hintLabel.ForeColor = System.Drawing.Color.Blue;
                #region 进度条
                //进度
                if (!splashManager.IsSplashFormVisible)
                    splashManager.ShowWaitForm();
                Application.DoEvents();

                splashManager.SetWaitFormCaption("");
                splashManager.SetWaitFormDescription(string.Format("正在上传{0}条录单图片到服务器.....", upDatatable.Rows.Count));
                #endregion

                List<DRARELOR_BILL_PicturedataEntity> entity = JsonConvert.DeserializeObject<List<DRARELOR_BILL_PicturedataEntity>>(upDatatable.GetJson());
                currentPictureStatus.SetLoadStatus("上传");
                currentPictureStatus.SetCountLoad(upDatatable.Rows.Count);
                StartUploadThread(entity);
                Thread.Sleep(1000);

                //关闭等待框
                splashManager.CloseWaitForm();
            }
            catch (Exception exc)
            {
                if (splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                if (uploading)
                {
                    PrintButton.Enabled = true;
                    SubmitButton.Enabled = true;
                    ImportButton.Enabled = true;
                    btnCancel.Enabled = false;
                    SetDeleteEnabled(true);
                }
                this.Error("显示Word界面错误", exc);
                MessageBoxEx.Show("上传失败。" + GetExceptionMessage(exc), AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
            }
            finally
            {
                //上传异常也要将按钮状态启用
                btnReset.Enabled = true;
            }
        }

        private void OpenAuthorizedModule(object sender, ItemClickEventArgs e)
        {
            if (BaseSystemInfo.UserIsLogOn)
            {
                ShowMessageContent(InvokeMessager(false), "206151");
            }
        }

        private void HandleFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (btnCancel.Enabled)
            {
                if (XtraMessageBox.Show("确定关闭图片上传吗？", AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OKCancel,
                             MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.OK)
                {
                    e.Cancel = true;
                }
                else
                {
                    checkStateLists.Clear();
                }
            }
            if (!e.Cancel)
            {
                ReleaseUploadPictures();
            }
        }

        private void ResetToolbarState(object sender, ItemClickEventArgs e)
        {
            ReleaseUploadPictures();
            PrintButton.Enabled = true;
            SubmitButton.Enabled = true;
            ImportButton.Enabled = true;
            btnCancel.Enabled = false;
            SetDeleteEnabled(true);
            LoadBills(cmdSqLite);
        }

        /// <summary>
        /// 界面快捷操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                if (PrintButton.Enabled)
                {
                    this.OnImageUploadClick(this, null);
                }
                return;
            }

            if (e.KeyCode == Keys.Delete)
            {
                if (btnUpload.Enabled)
                {
                    this.OnDeleteBillClick(this, null);
                }
                return;
            }

            if (e.KeyCode == Keys.F2)
            {
                if (ImportButton.Enabled)
                {
                    this.UploadPictures(this, null);
                }
                return;
            }

            if (e.KeyCode == Keys.F5)
            {
                if (DeleteButton.Enabled)
                {
                    btnRefresh_ItemClick(this, null);
                }
                return;
            }

            if (e.KeyCode == Keys.B && e.Modifiers == Keys.Control)
            {
                this.OpenAuthorizedModule(this, null);
            }
        }

        private void NoOpInitialize()
        {
        }

        private void LoadBillGrid()
        {
            GridCheckUtil = new GridViewCheckHeadUtil(bandedGridView);
            DataTable table = (DataTable)new DRARELOR_BILL_PICTUREManager().GetEntitys();
            table.Columns.Add("Check", typeof(bool));
            BindGridCheckHeader(table, bandedGridView);
            billGrid.DataSource = table;
            if (bandedGridView.RowCount > 0)
            {
                btnUpload.Enabled = true;
            }
            else
            {
                btnUpload.Enabled = false;
                ImportButton.Enabled = false;
            }
        }

        private void SetDeleteEnabled(bool enabled)
        {
            btnUpload.Enabled = enabled;
        }

        private void BindGridCheckHeader(DataTable table, GridView gridView)
        {
            UpperCaseGridColumns(gridView);
            BindCheckHeadTable(GridCheckUtil, table);
        }

        private void DrawRowIndicator2(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
            }
        }

        private void RaiseUploadClick(object sender, EventArgs e)
        {
            OnDeleteBillClick(this, new ItemClickEventArgs(btnUpload, btnUpload.Links[0]));
        }

        private void RefreshOnClick(object sender, EventArgs e)
        {
            btnRefresh_ItemClick(this, null);
        }

        private void OpenQqChatLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!QQHelper.ChatQQ("100000001", false))
            {
                if (MessageBoxEx.Show("打开QQ聊天失败，是否使用网页打开QQ聊天？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo,
                             MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                {
                    OpenQqChatForWeb("100000001");
                }
            }
        }

        private void OpenImageResizerLink(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://images.example/BatchImageResizer/BatchImageResizer.htm");
        }

        public void GetSelecteId()
        {
            if (bandedGridView.RowCount > 0)
            {
                string[] ids = bandedGridView.GetCheckedRows("BILL_CODE", "Check", true);
                if (ids.Length == 0)
                {
                    ids = bandedGridView.GetCheckedRows("BILL_CODE", "Check", false);
                }
                billPictureTable = (DataTable)new DRARELOR_BILL_PICTUREManager().GetEntityList(ids);
                billGrid.DataSource = billPictureTable;
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportToWord(object sender, ItemClickEventArgs e)
        {
            //判断是否安装Word
            if (!CheckWordInstalled())
            {
                MessageBoxEx.Show("电脑未安装Word，无法导出", AppMessage.MSG0000);
                return;
            }
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Word, billGrid, bandedGridView);
        }

        private void ExportSingleSheet(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.SingleSheet, billGrid, bandedGridView);
        }

        private void ExportMultiSheet(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.MultiSheet, billGrid, bandedGridView);
        }

        private void ExportSummary(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Summary, billGrid, bandedGridView);
        }

        private void ExportDetail(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Detail, billGrid, bandedGridView);
        }

        private void ExportExceptions(object sender, ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Exceptions, billGrid, bandedGridView);
        }

        private void ShowVersionInfo(object sender, ItemClickEventArgs e)
        {
            try
            {
                MessageBoxEx.Show(GetLocalIpInfo(), AppMessage.MSG0000);
            }
            catch (Exception ex)
            {
                WriteExceptionLog(ex);
            }
        }
    }
}
