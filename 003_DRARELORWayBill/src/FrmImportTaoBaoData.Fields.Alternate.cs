/*
 * Imports waybill codes typed or pasted into a memo and manages the grid that shows the resulting
 * bills. The import handler splits the text into codes, validates them, drops codes already held
 * in the pending bill list, resets the progress and timing state, calls ProcessBillManager, and
 * only then passes the remaining codes to StartImport in one or more consecutive batches. When
 * more than 100 codes remain, the batch count comes from the sender combo box; otherwise there is
 * a single batch. A separate grid handler opens the cell editor only for ten sender and receiver
 * columns, and shows a hint at the mouse when the focused value is empty.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 导入淘宝快递文件
    /// </summary>
    public partial class FrmImportTaoBaoData : BaseForm
    {
        /// <summary>
        /// Timing for the current import run; ImportBillCodes replaces it with a fresh, started
        /// instance each time, so elapsed time covers only the latest run.
        /// </summary>
        private Stopwatch batchTimer;
        /// <summary>
        /// Bills already loaded into this form; ImportBillCodes compares incoming codes against
        /// each entry's BILL_CODE to skip codes that are already present.
        /// </summary>
        private readonly List<DRARELOR_BILLEntityExtend> pendingBills;
        /// <summary>
        /// Counter of handled codes for the current run, set back to zero before any batch starts.
        /// </summary>
        private int processedCount;
        /// <summary>
        /// Public table created empty in the constructor; ImportBillCodes calls ProcessBillManager
        /// before the first batch starts.
        /// </summary>
        public Hashtable TaoBaoBillManager;

        /// <summary>
        /// Designer-created components: toolbars, the memo that receives the codes, the banded bill
        /// grid with its columns and bands, the validation tooltip, and the progress and status
        /// labels.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Bar mainBar;
        private DevExpress.XtraBars.Bar secondaryBar;
        private DevExpress.XtraBars.Bar customBar;
        private DevExpress.XtraBars.Bar pageBar;
        private DevExpress.XtraBars.BarDockControl topDockControl;
        private DevExpress.XtraBars.BarDockControl bottomDockControl;
        private DevExpress.XtraBars.BarDockControl leftDockControl;
        private DevExpress.XtraBars.BarButtonItem extraBarButton;
        private DevExpress.XtraBars.BarButtonItem btnImport;
        private DevExpress.XtraBars.Bar footerBar;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl rightDockControl;
        private DevExpress.XtraRichEdit.UI.TablesBar tableToolbar;
        private DevExpress.XtraRichEdit.UI.HeaderFooterBar headerFooterToolbar;
        private DevExpress.XtraRichEdit.UI.IllustrationsBar illustrationsToolbar;
        private DevExpress.XtraEditors.SplitContainerControl mainSplitter;
        private DevExpress.XtraEditors.MemoEdit billCodeMemo;
        private DevExpress.XtraGrid.GridControl billGrid;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView billGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn01;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn02;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn03;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn04;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn05;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn06;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn07;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn08;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn09;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn16;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn18;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn19;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn20;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn21;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn23;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn24;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn25;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn26;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn27;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn28;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn BillColumn29;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.Utils.ToolTipController validationTipController;
        private DevExpress.XtraBars.BarButtonItem spareBarButton;
        private DevExpress.XtraEditors.PanelControl topPanel;
        private DevExpress.XtraEditors.PanelControl bottomPanel;
        private DevExpress.XtraEditors.LabelControl statusLabel;
        private DevExpress.XtraEditors.LabelControl countLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private DevExpress.XtraBars.BarButtonItem fullScreenItem;
        private DevExpress.XtraBars.BarButtonItem closeButton;
        private System.Windows.Forms.Label elapsedLabel;
        private DevExpress.XtraEditors.LabelControl errorCountLabel;
        private DevExpress.XtraEditors.LabelControl elapsedLabel2;
        private DevExpress.XtraBars.BarButtonItem clearInputButton;
        private DevExpress.XtraEditors.LabelControl remainingLabel;
        private DevExpress.XtraEditors.LabelControl hintTextLabel;
        private DevExpress.XtraEditors.ComboBoxEdit senderComboBox;
        private DevExpress.XtraBars.BarButtonItem selectAllButton;
        private DevExpress.XtraBars.BarButtonItem deleteButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEditRepository;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn CheckColumn;
        /// <summary>
        /// The six bands group the bill columns in the banded grid view by sender, receiver,
        /// address, service, content and remark.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand SenderBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand ReceiverBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand AddressBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand ServiceBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand ContentBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand RemarkBand;

        #region 窗体的构造

        /// <summary>
        /// The fields are created before BuildFormLayout runs, so layout code and any handler it
        /// wires never see a null timer, list or table.
        /// </summary>
        public FrmImportTaoBaoData()
        {
            this.batchTimer = new Stopwatch();
            this.pendingBills = new List<DRARELOR_BILLEntityExtend>();
            this.TaoBaoBillManager = new Hashtable();
            BuildFormLayout();
            this.Load += new EventHandler(ResetSenderSelection);
        }

        /// <summary>
        /// Runs on Load and selects the first item of the sender combo box; ImportBillCodes
        /// converts this box's Text to the batch count when more than 100 codes are imported.
        /// </summary>
        private void ResetSenderSelection(object sender, EventArgs e)
        {
            this.senderComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 批量导入操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportBillCodes(object sender, ItemClickEventArgs e)
        {
            if (!this.CheckInput())
            {
                return;
            }
            List<string> billCodeList = SplitMobileNumbers(this.billCodeMemo.Text, false, true).ToList();
            if (!billCodeList.Any())
            {
                return;
            }
            billCodeList = this.ValidateBillCodes(billCodeList);
            if (!billCodeList.Any())
            {
                return;
            }
            int items = billCodeList.Count;
            // Removes codes that already exist in pendingBills; after a removal, i is stepped back
            // and items re-read so the element that slid into slot i is checked next and the loop
            // never runs past the shortened list.
            for (int i = 0; i < items; i++)
            {
                if (this.pendingBills.Any(bill => bill.BILL_CODE == billCodeList[i]))
                {
                    billCodeList.Remove(billCodeList[i]);
                    i--;
                    items = billCodeList.Count;
                }
            }
            // The progress bar maximum is the count after duplicates are removed, so it matches
            // the codes actually sent to StartImport.
            this.btnImport.Enabled = false;
            this.progressBar.Maximum = billCodeList.Count();
            this.progressBar.Value = 0;
            this.processedCount = 0;
            this.errorCountLabel.Text = "0";
            this.batchTimer = new Stopwatch();
            this.batchTimer.Start();
            // Below 101 codes there is one batch; otherwise the selected combo text is parsed as
            // the batch count, and a non-numeric text makes Convert.ToInt32 throw.
            int tt = billCodeList.Count > 100 ? Convert.ToInt32(this.senderComboBox.Text) : 1;
            // Base slice size; each batch actually takes num1 + 1 codes, so the last batch takes
            // what is left and can be shorter or empty.
            int num1 = billCodeList.Count / tt;
            this.ProcessBillManager();
            for (int i = 1; i <= tt; i++)
            {
                List<string> text2Value;
                if (i == 1)
                {
                    // First batch takes indices 0 through num1, for example 0 to 83 when 250 codes
                    // are split into 3 batches (num1 = 83).
                    text2Value = billCodeList.Skip((i - 1) * num1).Take(num1 + 1).ToList();
                    this.StartImport(text2Value, i.ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    // Skip (i-1)*num1 + i-1 equals (i-1)*(num1+1), so batches follow one another
                    // with no gap or overlap; with 250 codes and 3 batches, batch 2 takes 84 to
                    // 167 and batch 3 takes 168 to 249, which is 82 codes.
                    text2Value = billCodeList.Skip((i - 1) * num1 + i - 1).Take(num1 + 1).ToList();
                    // The batch number is passed as an invariant-culture string label, starting at
                    // "1".
                    this.StartImport(text2Value, i.ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// Only rejects a null or empty memo, with a message box and focus back on the memo; text
        /// made only of spaces passes and is left for the code splitter to handle.
        /// </summary>
        public override bool CheckInput()
        {
            bool result = false;
            if (string.IsNullOrEmpty(this.billCodeMemo.Text))
            {
                MessageBox.Show("请输入运单号码。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.billCodeMemo.Focus();
                return result;
            }
            return true;
        }

        #endregion 窗体的构造

        #region 表格事件

        /// <summary>
        /// 点击单行获取单元格内容编辑前的验证表格的数据完整性（即发件人手机不为空，省市区不为空）
        /// </summary>
        private void ValidateBillData(object sender, CancelEventArgs e)
        {
            var view = sender as GridView;
            e.Cancel = true;
            if (view != null && view.FocusedColumn.FieldName == Model.DRARELOR_BILLEntity.FieldSEND_MAN)
            {
                // The value is read from billGridView's focused row, not from the sender view's,
                // while the column check uses the sender view's focused column.
                var sendname = view.GetRowCellValue(this.billGridView.FocusedRowHandle, Model.DRARELOR_BILLEntity.FieldSEND_MAN);
                e.Cancel = false;
                if (sendname == null || string.IsNullOrEmpty(sendname.ToString()))
                {
                    ShowToolTip(this.validationTipController, "提示", "发件人姓名不能为空，请进行编辑。");
                }
            }
            if (view != null && view.FocusedColumn.FieldName == Model.DRARELOR_BILLEntity.FieldRECEIVE_MAN)
            {
                var recmane = view.GetRowCellValue(this.billGridView.FocusedRowHandle, Model.DRARELOR_BILLEntity.FieldRECEIVE_MAN);
                e.Cancel = false;
                if (recmane == null || string.IsNullOrEmpty(recmane.ToString()))
                {
                    ShowToolTip(this.validationTipController, "提示", "收件人姓名不能为空，请进行编辑。");
                }
            }
            if (view != null && view.FocusedColumn.FieldName == Model.DRARELOR_BILLEntity.FieldSEND_PROVINCE)
            {
                var hotpro = view.GetRowCellValue(this.billGridView.FocusedRowHandle, Model.DRARELOR_BILLEntity.FieldSEND_PROVINCE);
                e.Cancel = false;
                if (hotpro == null || string.IsNullOrEmpty(hotpro.ToString()))
                {
                    ShowToolTip(this.validationTipController, "提示", "发件人省份不能为空，请进行编辑。");
                }
            }
            if (view != null && view.FocusedColumn.FieldName == Model.DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE)
            {
                var recpro = view.GetRowCellValue(this.billGridView.FocusedRowHandle, Model.DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE);
                e.Cancel = false;
                if (recpro == null || string.IsNullOrEmpty(recpro.ToString()))
                {
                    ShowToolTip(this.validationTipController, "提示", "收件人省份不能为空，请进行编辑。");
                }
            }
            if (view != null && view.FocusedColumn.FieldName == Model.DRARELOR_BILLEntity.FieldRECEIVE_CITY)
            {
                var recCity = view.GetRowCellValue(this.billGridView.FocusedRowHandle, Model.DRARELOR_BILLEntity.FieldRECEIVE_CITY);
                e.Cancel = false;
                if (recCity == null || string.IsNullOrEmpty(recCity.ToString()))
                {
                    ShowToolTip(this.validationTipController, "提示", "收件人城市不能为空，请进行编辑。");
                }
            }
            if (view != null && view.FocusedColumn.FieldName == Model.DRARELOR_BILLEntity.FieldSEND_CITY)
            {
                var sendhotcity = view.GetRowCellValue(this.billGridView.FocusedRowHandle, Model.DRARELOR_BILLEntity.FieldSEND_CITY);
                e.Cancel = false;
                if (sendhotcity == null || string.IsNullOrEmpty(sendhotcity.ToString()))
                {
                    ShowToolTip(this.validationTipController, "提示", "发收件人城市不能为空，请进行编辑。");
                }
            }
            if (view != null && view.FocusedColumn.FieldName == Model.DRARELOR_BILLEntity.FieldSEND_COUNTY)
            {
                var sendcounty = view.GetRowCellValue(this.billGridView.FocusedRowHandle, Model.DRARELOR_BILLEntity.FieldSEND_COUNTY);
                e.Cancel = false;
                if (sendcounty == null || string.IsNullOrEmpty(sendcounty.ToString()))
                {
                    ShowToolTip(this.validationTipController, "提示", "发件人区县不能为空，请进行编辑。");
                }
            }
            if (view != null && view.FocusedColumn.FieldName == Model.DRARELOR_BILLEntity.FieldRECEIVE_COUNTY)
            {
                var reccounty = view.GetRowCellValue(this.billGridView.FocusedRowHandle, Model.DRARELOR_BILLEntity.FieldRECEIVE_COUNTY);
                e.Cancel = false;
                if (reccounty == null || string.IsNullOrEmpty(reccounty.ToString()))
                {
                    ShowToolTip(this.validationTipController, "提示", "收件人区县不能为空，请进行编辑。");
                }
            }
            if (view != null && view.FocusedColumn.FieldName == Model.DRARELOR_BILLEntity.FieldSEND_PHONE)
            {
                var sendPhone = view.GetRowCellValue(this.billGridView.FocusedRowHandle, Model.DRARELOR_BILLEntity.FieldSEND_PHONE);
                e.Cancel = false;
                if (sendPhone == null || string.IsNullOrEmpty(sendPhone.ToString()))
                {
                    ShowToolTip(this.validationTipController, "提示", "发件人电话不能为空，请进行编辑。");
                }
            }
            if (view != null && view.FocusedColumn.FieldName == Model.DRARELOR_BILLEntity.FieldRECEIVE_PHONE)
            {
                var recPhone = view.GetRowCellValue(this.billGridView.FocusedRowHandle, Model.DRARELOR_BILLEntity.FieldRECEIVE_PHONE);
                e.Cancel = false;
                if (recPhone == null || string.IsNullOrEmpty(recPhone.ToString()))
                {
                    ShowToolTip(this.validationTipController, "提示", "收件人电话不能为空，请进行编辑。");
                }
            }
        }

        /// <summary>
        /// Shows the hint at the current screen position of the mouse pointer, so it appears next
        /// to the cell that was just clicked rather than at a fixed place on the form.
        /// </summary>
        public static void ShowToolTip(ToolTipController toolTip, string title, string content)
        {
            Point p = Control.MousePosition;
            toolTip.ShowHint(content, title, p);
        }

        #endregion 表格事件
    }
}
