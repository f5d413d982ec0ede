/*
 * Takes waybill numbers pasted into the memo box, drops any whose code matches a bill already in
 * billList, and hands the rest to StartImportTask in numbered batches. ImportBills drives the run:
 * it checks the input, splits and validates the text, resets the progress bar, counter, label and
 * stopwatch, calls ProcessTaoBaoBillManager once, then starts one batch per slice. The batch count
 * is 1 for 100 codes or fewer; above that it is the number parsed from senderCombo, which the Load
 * handler sets to its first item. ValidateBillRow separately watches the focused grid column and
 * warns by tooltip when a sender or receiver name, phone or address part is blank.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using System.Diagnostics;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 淘宝订单导入
    /// </summary>
    public partial class FrmImportTaoBaoData : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Replaced with a fresh instance and started at the beginning of every import run, so its
        /// elapsed time covers only the latest run.
        /// </summary>
        private Stopwatch extractTimer = new Stopwatch();
        /// <summary>
        /// Bills already listed. ImportBills compares each pasted code against Convert.ToString of
        /// their BILLCODE and skips any match.
        /// </summary>
        private readonly List<DRARELOR_BILLEntityExtend> billList = new List<DRARELOR_BILLEntityExtend>();
        /// <summary>
        /// Reset to zero at the start of every import run, together with the progress bar value and
        /// the "0" shown in messageLabel.
        /// </summary>
        private int pendingCount;
        public Hashtable TaoBaoBillManager = new Hashtable();
        private IContainer components;
        private Bar mainBar;
        private Bar toolBar;
        private Bar statusBar;
        private Bar menuBar;
        private BarDockControl topDock;
        private BarDockControl bottomDock;
        private BarDockControl leftDock;
        private BarButtonItem saveLocalButton;
        private BarButtonItem queryButton;
        private Bar buttonBar;
        private BarManager barManager;
        private BarDockControl rightDock;
        private DevExpress.XtraRichEdit.UI.TablesBar tablesBar;
        private DevExpress.XtraRichEdit.UI.HeaderFooterBar headerFooterBar;
        private DevExpress.XtraRichEdit.UI.IllustrationsBar illustrationsBar;
        private DevExpress.XtraEditors.SplitContainerControl mainSplitter;
        private DevExpress.XtraGrid.GridControl billGrid;
        private BandedGridView billGridView;
        private BandedGridColumn idColumn;
        private BandedGridColumn billCodeColumn;
        private BandedGridColumn sendDateColumn;
        private BandedGridColumn sendSiteColumn;
        private BandedGridColumn sendManColumn;
        private BandedGridColumn sendPhoneColumn;
        private BandedGridColumn sendProvinceColumn;
        private BandedGridColumn sendCityColumn;
        private BandedGridColumn sendCountyColumn;
        private BandedGridColumn loadDepartureColumn;
        private BandedGridColumn receiveManColumn;
        private BandedGridColumn receivePhoneColumn;
        private BandedGridColumn receiveProvinceColumn;
        private BandedGridColumn receiveCityColumn;
        private BandedGridColumn receiveCountyColumn;
        private BandedGridColumn loadDestinationColumn;
        private BandedGridColumn goodsNameColumn;
        private BandedGridColumn inerNumColumn;
        private BandedGridColumn feeWeightColumn;
        private BandedGridColumn storePriceColumn;
        private BandedGridColumn tranFeeColumn;
        private BandedGridColumn quantityColumn;
        private BandedGridColumn goodsPaymentColumn;
        private BandedGridColumn returnBillCodeColumn;
        private BandedGridColumn takeManColumn;
        private BandedGridColumn remarkColumn;
        private BandedGridColumn sendSignTypeColumn;
        private BandedGridColumn dispReceiveTypeColumn;
        private BandedGridColumn dispDispaTypeColumn;
        private GridView detailGridView;
        private ToolTipController toolTipController;
        private BarButtonItem exportExcelButton;
        private DevExpress.XtraEditors.PanelControl topPanel;
        private DevExpress.XtraEditors.PanelControl bottomPanel;
        private DevExpress.XtraEditors.LabelControl statusLabel;
        private DevExpress.XtraEditors.LabelControl countLabel;
        private ProgressBar progressBar;
        private BarButtonItem fullScreenButton;
        private BarButtonItem clearBillCodesButton;
        private Label countLabel2;
        private DevExpress.XtraEditors.LabelControl messageLabel;
        private DevExpress.XtraEditors.LabelControl hintLabel;
        private BarButtonItem clearTableButton;
        private DevExpress.XtraEditors.LabelControl senderLabel;
        private DevExpress.XtraEditors.LabelControl receiverLabel;
        /// <summary>
        /// When more than 100 codes remain, ParseInt reads its text as the number of batches. The
        /// Load handler selects its first item.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit senderCombo;
        private BarButtonItem stopButton;
        private BarButtonItem checkErrorBillsButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEditRepository;
        private BandedGridColumn orderTypeColumn;
        private GridBand receiverSmsBand;
        private GridBand senderSmsBand;
        private GridBand otherInfoBand;
        private GridBand receiverBand;
        private GridBand senderBand;
        private GridBand otherBand;

        public FrmImportTaoBaoData()
        {
            // Load is subscribed only after InitializeComponent has created senderCombo, which the
            // handler sets.
            InitializeComponent();
            //添加加载委托
            this.Load += DefaultSenderOnLoad;
        }
        /// <summary>
        /// 加载方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DefaultSenderOnLoad(object sender, EventArgs e)
        {
            // Gives the combo a starting selection, so the batch count read during import has a
            // value even if the operator never changes it.
            this.senderCombo.SelectedIndex = 0;
        }

        private void ImportBills(object sender, ItemClickEventArgs e)
        {
            // An empty memo shows a message box and focuses the box; nothing is reset or started.
            if (!CheckInput())
            {
                return;
            }
            List<string> billCodeList = SplitMobileNumbers(this.billsMemo.Text, false, true).ToList();
            // If splitting yields no codes, or none are left after ValidateBillCodes, the run ends
            // silently with no state changed.
            if (!billCodeList.Any())
            {
                return;
            }
            billCodeList = ValidateBillCodes(billCodeList);
            if (!billCodeList.Any())
            {
                return;
            }
            //去除列表中已存在的运单号
            int count = billCodeList.Count;
            // Removes codes already present in billList. After a removal the later items shift
            // down one place, so i steps back to recheck the same index and count is refreshed.
            // For [A, B, C] with B listed, B is removed at i=1, i returns to 1, and C is checked
            // there.
            for (int i = 0; i < count; i++)
            {
                if (billList.Any(bill => Convert.ToString(bill.BILLCODE) == billCodeList[i]))
                {
                    billCodeList.Remove(billCodeList[i]);
                    i--;
                    count = billCodeList.Count;
                }
            }
            this.queryButton.Enabled = false;
            //最大值等于待处理数量
            this.progressBar.Maximum = billCodeList.Count;
            this.progressBar.Value = 0;
            pendingCount = 0;
            this.messageLabel.Text = "0";
            extractTimer = new Stopwatch();
            extractTimer.Start();

            int threadNum = 1;
            // A list of 100 or fewer codes always goes in a single batch; the combo value is read
            // only above that.
            if (billCodeList.Count > 100)
            {
                threadNum = ParseInt(this.senderCombo.Text);
            }
            // Integer quotient of codes per batch. For 250 codes and 3 batches it is 83, and each
            // batch below takes one more than this so the remainder is covered.
            int yuShu = billCodeList.Count / threadNum;
            // Called once, before any batch is started.
            ProcessTaoBaoBillManager();
            // Batch i starts at (i-1)*(yuShu+1) and takes up to yuShu+1 codes. Tracing 250 codes
            // in 3 batches with yuShu 83: batch 1 takes indices 0–83, batch 2 takes 84–167, and
            // batch 3 starts at 168 and gets the remaining 82. Because each batch is one larger
            // than the quotient, the last batches can be short or empty. With 101 codes and 50
            // batches of size 3, batch 34 holds 2 codes and batch 35 onward hold none.
            for (int i = 1; i < threadNum + 1; i++)
            {
                List<string> myParBillCode;
                if (i == 1)
                {
                    // For i equal to 1 this gives the same slice as the general formula below,
                    // since both skip zero items.
                    myParBillCode = billCodeList.Skip((i - 1) * yuShu).Take(yuShu + 1).ToList();
                }
                else
                    myParBillCode = billCodeList.Skip((i - 1) * yuShu + i - 1).Take(yuShu + 1).ToList();

                // Each batch is labelled with its 1-based number as an invariant-culture string.
                StartImportTask(myParBillCode, i.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// 输入检查
        /// </summary>
        /// <returns></returns>
        public override bool CheckInput()
        {
            // Only a null or empty memo is rejected. Text made only of spaces or separators passes
            // and is left to the splitting step.
            if (string.IsNullOrEmpty(this.billsMemo.Text))
            {
                ShowMessageBox("请输入运单号码。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.billsMemo.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查验证数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateBillRow(object sender, CancelEventArgs e)
        {
            // The event starts cancelled. It stays cancelled when the sender is not a GridView or
            // when the focused column is none of the ten checked below.
            GridView gridView = sender as GridView;
            e.Cancel = true;
            if (gridView != null)
            {
                //收件人姓名检查
                if (gridView.FocusedColumn.FieldName == DRARELOR_BILLEntity.FieldRECEIVE_MAN)
                {
                    // Reads the display text from billGridView's focused row, under the focused
                    // column's field name.
                    string value = gridView.GetRowCellDisplayText(this.billGridView.FocusedRowHandle, DRARELOR_BILLEntity.FieldRECEIVE_MAN);
                    // Cancel is cleared even for a blank value, so the tooltip warns but does not
                    // block.
                    e.Cancel = false;
                    if (string.IsNullOrEmpty(value))
                    {
                        ShowToolTipMessage(this.toolTipController, "提示", "收件人姓名不能为空，请进行编辑。");
                    }
                }
                //收件人电话检查
                if (gridView.FocusedColumn.FieldName == DRARELOR_BILLEntity.FieldRECEIVE_PHONE)
                {
                    string value = gridView.GetRowCellDisplayText(this.billGridView.FocusedRowHandle, DRARELOR_BILLEntity.FieldRECEIVE_PHONE);
                    e.Cancel = false;
                    if (string.IsNullOrEmpty(value))
                    {
                        ShowToolTipMessage(this.toolTipController, "提示", "收件人电话不能为空，请进行编辑。");
                    }
                }
                //收件人省检查
                if (gridView.FocusedColumn.FieldName == DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE)
                {
                    string value = gridView.GetRowCellDisplayText(this.billGridView.FocusedRowHandle, DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE);
                    e.Cancel = false;
                    if (string.IsNullOrEmpty(value))
                    {
                        ShowToolTipMessage(this.toolTipController, "提示", "收件人省份不能为空，请进行编辑。");
                    }
                }
                //收件人市检查
                if (gridView.FocusedColumn.FieldName == DRARELOR_BILLEntity.FieldRECEIVE_CITY)
                {
                    string value = gridView.GetRowCellDisplayText(this.billGridView.FocusedRowHandle, DRARELOR_BILLEntity.FieldRECEIVE_CITY);
                    e.Cancel = false;
                    if (string.IsNullOrEmpty(value))
                    {
                        ShowToolTipMessage(this.toolTipController, "提示", "收件人城市不能为空，请进行编辑。");
                    }
                }
                //收件人区县检查
                if (gridView.FocusedColumn.FieldName == DRARELOR_BILLEntity.FieldRECEIVE_COUNTY)
                {
                    string value = gridView.GetRowCellDisplayText(this.billGridView.FocusedRowHandle, DRARELOR_BILLEntity.FieldRECEIVE_COUNTY);
                    e.Cancel = false;
                    if (string.IsNullOrEmpty(value))
                    {
                        ShowToolTipMessage(this.toolTipController, "提示", "收件人区县不能为空，请进行编辑。");
                    }
                }
                //发件人省检查
                if (gridView.FocusedColumn.FieldName == DRARELOR_BILLEntity.FieldSEND_PROVINCE)
                {
                    string value = gridView.GetRowCellDisplayText(this.billGridView.FocusedRowHandle, DRARELOR_BILLEntity.FieldSEND_PROVINCE);
                    e.Cancel = false;
                    if (string.IsNullOrEmpty(value))
                    {
                        ShowToolTipMessage(this.toolTipController, "提示", "发件人省份不能为空，请进行编辑。");
                    }
                }
                //发件人市检查
                if (gridView.FocusedColumn.FieldName == DRARELOR_BILLEntity.FieldSEND_CITY)
                {
                    string value = gridView.GetRowCellDisplayText(this.billGridView.FocusedRowHandle, DRARELOR_BILLEntity.FieldSEND_CITY);
                    e.Cancel = false;
                    if (string.IsNullOrEmpty(value))
                    {
                        ShowToolTipMessage(this.toolTipController, "提示", "发收件人城市不能为空，请进行编辑。");
                    }
                }
                //发件人区县检查
                if (gridView.FocusedColumn.FieldName == DRARELOR_BILLEntity.FieldSEND_COUNTY)
                {
                    string value = gridView.GetRowCellDisplayText(this.billGridView.FocusedRowHandle, DRARELOR_BILLEntity.FieldSEND_COUNTY);
                    e.Cancel = false;
                    if (string.IsNullOrEmpty(value))
                    {
                        ShowToolTipMessage(this.toolTipController, "提示", "发件人区县不能为空，请进行编辑。");
                    }
                }
                //发件人姓名检查
                if (gridView.FocusedColumn.FieldName == DRARELOR_BILLEntity.FieldSEND_MAN)
                {
                    string value = gridView.GetRowCellDisplayText(this.billGridView.FocusedRowHandle, DRARELOR_BILLEntity.FieldSEND_MAN);
                    e.Cancel = false;
                    if (string.IsNullOrEmpty(value))
                    {
                        ShowToolTipMessage(this.toolTipController, "提示", "发件人姓名不能为空，请进行编辑。");
                    }
                }
                //发件人电话检查
                if (gridView.FocusedColumn.FieldName == DRARELOR_BILLEntity.FieldSEND_PHONE)
                {
                    // Each check is a separate if, but only the one matching the focused field
                    // runs, so at most one tooltip appears per event.
                    string value = gridView.GetRowCellDisplayText(this.billGridView.FocusedRowHandle, DRARELOR_BILLEntity.FieldSEND_PHONE);
                    e.Cancel = false;
                    if (string.IsNullOrEmpty(value))
                    {
                        ShowToolTipMessage(this.toolTipController, "提示", "发件人电话不能为空，请进行编辑。");
                    }
                }
            }
        }
    }
}
