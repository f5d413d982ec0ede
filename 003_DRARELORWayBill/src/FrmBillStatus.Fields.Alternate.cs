/*
 * Windows Forms screen that takes pasted waybill codes and imports their status in parallel
 * batches, and lets the user edit only certain address cells in a banded grid. The import handler
 * validates the memo text, drops codes already held in the shared status list, resets the progress
 * bar, counter and stopwatch, and then starts one import per batch. The second constructor runs
 * that import at once on the codes it is given. The rest is grid behaviour: rejecting edits
 * outside address columns, numbering row indicators, and exporting the grid to Excel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit.UI;
using DotNet.Utilities;
using Export;
using DRARELOR.WayBill.Model;


/*
 *
 * 运单状态操作
 * 
 *
 */
namespace DRARELOR.WayBill
{
    public partial class FrmBillStatus : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Restarted as a new instance on each import run, so elapsed time covers only the current
        /// run.
        /// </summary>
        private Stopwatch extractStopwatch = new Stopwatch();
        /// <summary>
        /// Status records already obtained; codes found here are removed from new input so they are
        /// not fetched again.
        /// </summary>
        private readonly List<DrarelorBillStatus> billStatusList = new List<DrarelorBillStatus>();
        /// <summary>
        /// Reset to zero at the start of each import run, together with the count label.
        /// </summary>
        private int importedCount;
        public Hashtable TaoBaoBillManager = new Hashtable();

        private IContainer components;
        private Bar mainBar;
        private Bar secondBar;
        private Bar thirdBar;
        private Bar fourthBar;
        private BarDockControl dockControlTop;
        private BarDockControl dockControlBottom;
        private BarDockControl dockControlLeft;
        private BarButtonItem importButton;
        private Bar statusBar;
        private BarManager barManager;
        private BarDockControl dockControlRight;
        private TablesBar tablesBar;
        private HeaderFooterBar headerFooterBar;
        private IllustrationsBar illustrationsBar;
        private SplitContainerControl splitContainer;
        private MemoEdit billCodeMemo;
        private GridControl billGrid;
        private BandedGridView bandedGridView;
        private BandedGridColumn firstBandedColumn;
        private GridView gridView;
        private ToolTipController toolTipController;
        private BarButtonItem cancelItem;
        private PanelControl topPanel;
        private PanelControl bottomPanel;
        private LabelControl progressLabel;
        private LabelControl countLabel;
        private ProgressBar progressBar;
        private BarButtonItem fullScreenButton;
        private BarButtonItem saveItem;
        private Label elapsedLabel;
        private LabelControl countValueLabel;
        private LabelControl totalLabel;
        private BarButtonItem clearItem;
        private LabelControl pageLabel;
        private LabelControl infoLabel;
        private ComboBoxEdit pageSizeBox;
        private BarButtonItem submitItem;
        private RepositoryItemCheckEdit checkEditRepository;
        private BandedGridColumn selectColumn;
        private BandedGridColumn billCodeColumn;
        private BandedGridColumn statusColumn;
        private BandedGridColumn dateColumn;
        private BandedGridColumn weightColumn;
        private BandedGridColumn countColumn;
        private BandedGridColumn noteColumn;
        private BandedGridColumn operatorColumn;
        private GridBand mainBand;
        private GridBand detailBand;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmBillStatus()
        {
            BuildBillStatusLayout();
            // The handler runs on Load, after any work done in the constructor, so it selects the
            // first batch-count entry only once the form is shown.
            Load += new EventHandler(this.PageSizeChanged);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="billCodes"></param>
        public FrmBillStatus(string billCodes)
        {
            BuildBillStatusLayout();
            // The codes are placed in the memo before the import, because the import reads its
            // input from the memo text.
            billCodeMemo.Text = billCodes;
            // The import runs inside the constructor, before the Load handler resets the
            // batch-count box, so any batch count used here comes from the initial layout.
            LoadBillCodePages(this, null);
            Load += new EventHandler(this.PageSizeChanged);
        }
        #endregion

        #region 方法
        /// <summary>
        /// 默认每批数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageSizeChanged(object sender, EventArgs e)
        {
            pageSizeBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 分批导入运单状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadBillCodePages(object sender, ItemClickEventArgs e)
        {
            if (!CheckInput())
            {
                return;
            }
            // Whitespace-only input passes the input check but can split into nothing, and then
            // the method returns without a message.
            var billCodeList = SplitMobileNumbers(billCodeMemo.Text, false, true).ToList();
            if (!billCodeList.Any())
            {
                return;
            }
            //去掉已经处理过的运单
            int number = billCodeList.Count;
            // After a removal, the index is stepped back and the bound is refreshed, so the
            // element shifted into the freed slot is checked too and the loop never reads past the
            // shortened list.
            for (int index = 0; index < number; index++)
            {
                if (billStatusList.Any(q => q.BillCode == billCodeList[index]))
                {
                    billCodeList.Remove(billCodeList[index]);
                    index--;
                    number = billCodeList.Count;
                }
            }
            importButton.Enabled = false;
            progressBar.Maximum = billCodeList.Count;
            progressBar.Value = 0;
            importedCount = 0;
            countValueLabel.Text = "0";
            extractStopwatch = new Stopwatch();
            extractStopwatch.Start();
            // Input of 100 codes or fewer always runs as one batch; the batch-count box is read
            // only above that size.
            int pageCount = billCodeList.Count > 100 ? ParseInt(pageSizeBox.Text) : 1;//批次数
            // Integer division rounds down, e.g. 250 codes in 4 batches gives 62.
            int pageSize = billCodeList.Count / pageCount;//每批运单数
            // Running imports are stopped before the new batches start.
            StopAllWorkers();
            for (int curIndex = 1; curIndex < pageCount + 1; curIndex++)
            {
                List<string> billList;
                if (curIndex == 1)
                {
                    // Batch k skips (k-1)*(pageSize+1) codes in both branches and takes
                    // pageSize+1, so batches are contiguous and do not overlap. For example, 250
                    // codes with pageSize 62 give 0–62, 63–125, 126–188 and 189–249. Later batches
                    // can be shorter or even empty.
                    billList = billCodeList.Skip((curIndex - 1) * pageSize).Take(pageSize + 1).ToList();
                }
                else
                {
                    billList = billCodeList.Skip((curIndex - 1) * pageSize + curIndex - 1).Take(pageSize + 1).ToList();
                }
                // The batch number is passed as text, serving as the batch label.
                StartBillStatusImport(billList, curIndex.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// 基础验证  
        /// </summary>
        /// <returns></returns>
        public override bool CheckInput()
        {
            // Only null or empty text is rejected here; the memo gets focus so the user can type
            // at once.
            if (string.IsNullOrEmpty(billCodeMemo.Text))
            {
                XtraMessageBox.Show("请输入运单号码。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                billCodeMemo.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 只允许编辑地址信息，为空时提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateGridRow(object sender, CancelEventArgs e)
        {
            GridView gv = sender as GridView;
            // Editing is refused by default and allowed only when the focused column is one of the
            // listed address fields.
            e.Cancel = true;
            if (gv == null) return;
            var editableFields = new[]
            {
                new KeyValuePair<string, string>(DRARELOR_BILLEntity.FieldRECEIVE_MAN, "收件人姓名不能为空，请进行编辑。"),
                new KeyValuePair<string, string>(DRARELOR_BILLEntity.FieldRECEIVE_PHONE, "收件人电话不能为空，请进行编辑。"),
                new KeyValuePair<string, string>(DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE, "收件人省份不能为空，请进行编辑。"),
                new KeyValuePair<string, string>(DRARELOR_BILLEntity.FieldRECEIVE_CITY, "收件人城市不能为空，请进行编辑。"),
                new KeyValuePair<string, string>(DRARELOR_BILLEntity.FieldRECEIVE_COUNTY, "收件人区县不能为空，请进行编辑。"),
                new KeyValuePair<string, string>(DRARELOR_BILLEntity.FieldSEND_PROVINCE, "发件人省份不能为空，请进行编辑。"),
                new KeyValuePair<string, string>(DRARELOR_BILLEntity.FieldSEND_CITY, "发收件人城市不能为空，请进行编辑。"),
                new KeyValuePair<string, string>(DRARELOR_BILLEntity.FieldSEND_COUNTY, "发件人区县不能为空，请进行编辑。")
            };
            foreach (var field in editableFields)
            {
                if (gv.FocusedColumn.FieldName != field.Key)
                {
                    continue;
                }
                // The display text is read from the row focused in bandedGridView, not from the
                // sender view.
                string cellText = gv.GetRowCellDisplayText(bandedGridView.FocusedRowHandle, field.Key);
                e.Cancel = false;
                // An empty cell only shows a hint; the edit is still allowed so the user can fill
                // it in.
                if (string.IsNullOrEmpty(cellText))
                {
                    ShowToolTip(toolTipController, "提示", field.Value);
                }
            }
        }

        public static void ShowToolTip(ToolTipController toolTip, string title, string content)
        {
            // The hint is shown at the current mouse position, in screen coordinates.
            Point point = new Point(Cursor.Position.X, Cursor.Position.Y);
            toolTip.ShowHint(content, title, point);
        }

        private void ForwardMouseEvent(object sender, MouseEventArgs e)
        {
            SelectGridCells(sender, e);
        }

        /// <summary>
        /// 行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Right alignment is applied to every indicator cell, before the check for row
            // indicators.
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (!e.Info.IsRowIndicator)
            {
                return;
            }
            if (e.RowHandle >= 0)
            {
                // Data row handles start at 0, so rows are numbered from 1.
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
            }
            else if (e.RowHandle > -1000)
            {
                e.Info.Appearance.BackColor = Color.AntiqueWhite;
                e.Info.DisplayText = "G" + e.RowHandle;
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportGrid(object sender, ItemClickEventArgs e)
        {
            // The whole grid and its banded view are passed to the exporter in Excel format.
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Excel, billGrid, bandedGridView);
        }
        #endregion
    }
}
