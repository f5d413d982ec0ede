/*
 * Lets staff paste waybill numbers into a memo and query their status. QueryBills splits the text
 * into codes and drops any code already held in zbsList. It then resets the progress bar, the
 * counter and the stopwatch, stops any running imports and starts one import per batch of codes. A
 * form created with codes starts its query during construction. The banded grid validates cells
 * for empty receiver name and phone and for empty sender or receiver location, numbers its rows
 * from 1 in the indicator column, and can be sent to the printer through GridExporter.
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
using DotNet.WinForm;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 打印运单运单状态窗体。
    /// </summary>
    public partial class FrmBillStatus : BaseForm
    {
        /// <summary>
        /// Replaced with a fresh instance and started on every query, so elapsed time always counts
        /// from the latest query.
        /// </summary>
        private Stopwatch QueryTimer = new Stopwatch();//计时器
        /// <summary>
        /// Statuses already held. QueryBills removes any pasted code matched against this list, so
        /// known waybills are not queried again.
        /// </summary>
        private readonly List<DrarelorBillStatus> zbsList = new List<DrarelorBillStatus>();
        /// <summary>
        /// Reset to zero at the start of every query.
        /// </summary>
        private int currentPage;
        public Hashtable TaoBaoBillManager = new Hashtable();

        private IContainer components;
        private Bar mainBar;
        private Bar statusBar;
        private Bar queryBar;
        private Bar actionBar;
        private BarDockControl topDock;
        private BarDockControl bottomDock;
        private BarDockControl leftDock;
        private BarButtonItem queryButton;
        private Bar printBar;
        private BarManager ribbonManager;
        private BarDockControl rightDock;
        private TablesBar tableToolBar;
        private HeaderFooterBar headerFooterBar;
        private IllustrationsBar illustrationsToolBar;
        private SplitContainerControl splitContainer;
        private MemoEdit billCodesMemo;
        private GridControl billGrid;
        private BandedGridView bandedView;
        private BandedGridColumn infoColumn;
        private GridView detailView;
        private ToolTipController toolTipController;
        private BarButtonItem exportExcelButton;
        private PanelControl topPanel;
        private PanelControl bottomPanel;
        private LabelControl totalTitleLabel;
        private LabelControl totalBillNumLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private BarButtonItem fullScreenButton;
        private BarButtonItem clearBillCodesButton;
        private System.Windows.Forms.Label statisticsLabel;
        private LabelControl nowBillNumLabel;
        private LabelControl nowLabel;
        private BarButtonItem clearTableButton;
        private LabelControl threadHintLabel;
        private LabelControl threadCountLabel;
        private ComboBoxEdit threadCountCombo;
        private BarButtonItem stopButton;
        private RepositoryItemCheckEdit selectCheckEdit;
        private BandedGridColumn isEnterBillColumn;
        private BandedGridColumn isTaoBaoColumn;
        private BandedGridColumn isProblemColumn;
        private BandedGridColumn isSignColumn;
        private BandedGridColumn detailColumn;
        private BandedGridColumn problemReasonColumn;
        private BandedGridColumn problemAddTimeColumn;
        private BandedGridColumn billStatusColumn;
        private GridBand billBand;
        private GridBand problemBand;

        /// <summary>
        /// 构造函数。
        /// </summary>
        public FrmBillStatus()
        {
            InitializeComponent();
            this.Load += new EventHandler(HandleFormLoad);
        }

        /// <summary>
        /// Fills the memo and queries at once, while the form is still being constructed. This
        /// happens before the Load handler has run and before the form is shown.
        /// </summary>
        public FrmBillStatus(string billCodes)
            : this()
        {
            SetControlText(billCodesMemo, billCodes);
            QueryBills(this, null);
        }

        /// <summary>
        /// Selects the first page-size entry. QueryBills reads this box as the number of batches
        /// when more than 100 codes are pasted.
        /// </summary>
        private void HandleFormLoad(object a, EventArgs b)
        {
            SetSelectedIndex(threadCountCombo, 0);
        }

        /// <summary>
        /// Runs a full query. It returns without changing anything when the form input check fails
        /// or when the memo yields no codes.
        /// </summary>
        private void QueryBills(object a, DevExpress.XtraBars.ItemClickEventArgs b)
        {
            if (!CheckFormInput(this))
            {
                return;
            }

            BillCodeBatch batch = new BillCodeBatch();

            //得到全部运单code
            batch.billCodeList = SplitMobileNumber(GetControlText(billCodesMemo), false, true).ToList<string>();

            if (!batch.billCodeList.Any())
            {
                return;
            }

            //处理运单号包含判定
            int count = GetListCount(batch.billCodeList);
            // Walks the codes by index and removes each one matched in zbsList. After a removal
            // the index steps back, so the element that shifted into that slot is checked next,
            // and count is recomputed. Example: for [A, B, C] with B known, index 1 removes B
            // giving [A, C], the index drops to 0, then rises to 1 and checks C.
            BillCodeMatcher matcher = new BillCodeMatcher();
            matcher.BillContext = batch;
            for (matcher.Index = 0; matcher.Index < count; matcher.Index++)
            {
                if (zbsList.Any(new Func<DrarelorBillStatus, bool>(matcher.MatchesBillCode)))
                {
                    matcher.BillContext.billCodeList.Remove(matcher.BillContext.billCodeList[matcher.Index]);
                    matcher.Index--;
                    count = GetListCount(matcher.BillContext.billCodeList);
                }
            }

            //设置操作按钮可操作状态
            SetBarItemEnabled(queryButton, false);

            //更新进度条最大值
            SetProgressMaximum(progressBar, GetListCount(batch.billCodeList));

            //显示进度条
            SetProgressValue(progressBar, 0);

            //累计执行
            currentPage = 0;

            //重置执行状态
            SetControlText(nowBillNumLabel, "0");

            // A new stopwatch replaces the previous one rather than restarting it.
            QueryTimer = new Stopwatch();
            StartTimer(QueryTimer);

            //定义查询数量默认为一个
            int limitNum = 1;

            //获取查询编码数量
            if (GetListCount(batch.billCodeList) > 100)
            {
                // Above 100 codes, the page-size box decides how many batches to start. At 100
                // codes or fewer, limitNum stays 1 and a single batch holds every code.
                limitNum = ParseInt(GetControlText(threadCountCombo));
            }

            // pageCount is the floored number of codes per batch. Each batch takes pageCount + 1
            // codes, so the floor never leaves a remainder unqueried. Example: 250 codes in 10
            // batches give pageCount 25 and batches of 26 starting at 0, 26, … 234, the last
            // holding 16.
            int pageCount = GetListCount(batch.billCodeList) / limitNum;

            // Imports still running from an earlier query are stopped before the new batches
            // start.
            StopAllImports();

            // i is the 1-based batch number and is also passed to StartBillImport as the batch
            // name.
            for (int i = 1; i < limitNum + 1; i++)
            {
                //运单号集合
                List<string> idList;

                if (i == 1)
                {
                    idList = batch.billCodeList.Skip((i - 1) * pageCount).Take(pageCount + 1).ToList();
                }
                else
                {
                    // (i - 1) * pageCount + i - 1 equals (i - 1) * (pageCount + 1), so batches sit
                    // back to back without overlap. The i == 1 branch gives the same offset, zero.
                    // When batches outnumber codes, later batches can be empty: 101 codes in 60
                    // batches give batches of 2, and batches 52 to 60 start past the end.
                    idList = batch.billCodeList.Skip((i - 1) * pageCount + i - 1).Take(pageCount + 1).ToList();
                }

                StartBillImport(idList, i.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Fails when the memo text counts as empty. It then shows an information message and moves
        /// focus back to the memo.
        /// </summary>
        public override bool CheckInput()
        {
            var cancel = false;
            string 运单号 = GetControlText(billCodesMemo);
            if (IsNullOrEmptyText(运单号))
            {
                cancel = true;
                //显示错误。
                ShowMessage("请输入运单号码。",
                    AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (cancel)
            {
                //定位错误所在列。
                FocusControl(billCodesMemo);
            }
            return !cancel;
        }

        /// <summary>
        /// Starts with the event canceled and clears the cancel only when the focused column is one
        /// of the sender or receiver location fields or the receiver name or phone field. An empty
        /// value there only shows a hint and still lets validation pass. With any other column
        /// focused, or a sender that is not a GridView, the event stays canceled. Each cell is read
        /// at bandedView's focused row.
        /// </summary>
        private void ValidateGridRow(object a, CancelEventArgs b)
        {
            GridView gridView = a as GridView;
            SetCancel(b, true);
            if (gridView != null)
            {
                if (IsSameText(GetFieldName(GetFocusedColumn(gridView)), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_MAN))
                {
                    object 收件人 = GetRowCellText(gridView, GetFocusedRowHandle(bandedView), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_MAN);
                    SetCancel(b, false);
                    if (IsNullOrEmptyText(收件人))
                    {
                        ShowToolTipHint(toolTipController, "提示", "收件人姓名不能为空，请进行编辑。");
                    }
                }
                if (IsSameText(GetFieldName(GetFocusedColumn(gridView)), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_PHONE))
                {
                    object 收件电话 = GetRowCellText(gridView, GetFocusedRowHandle(bandedView), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_PHONE);
                    SetCancel(b, false);
                    if (IsNullOrEmptyText(收件电话))
                    {
                        ShowToolTipHint(toolTipController, "提示", "收件人电话不能为空，请进行编辑。");
                    }
                }
                if (IsSameText(GetFieldName(GetFocusedColumn(gridView)), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE))
                {
                    object 收件省份 = GetRowCellText(gridView, GetFocusedRowHandle(bandedView), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE);
                    SetCancel(b, false);
                    if (IsNullOrEmptyText(收件省份))
                    {
                        ShowToolTipHint(toolTipController, "提示", "收件人省份不能为空，请进行编辑。");
                    }
                }
                if (IsSameText(GetFieldName(GetFocusedColumn(gridView)), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_CITY))
                {
                    object 收件城市 = GetRowCellText(gridView, GetFocusedRowHandle(bandedView), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_CITY);
                    SetCancel(b, false);
                    if (IsNullOrEmptyText(收件城市))
                    {
                        ShowToolTipHint(toolTipController, "提示", "收件人城市不能为空，请进行编辑。");
                    }
                }
                if (IsSameText(GetFieldName(GetFocusedColumn(gridView)), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_COUNTY))
                {
                    object 收件区县 = GetRowCellText(gridView, GetFocusedRowHandle(bandedView), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_COUNTY);
                    SetCancel(b, false);
                    if (IsNullOrEmptyText(收件区县))
                    {
                        ShowToolTipHint(toolTipController, "提示", "收件人区县不能为空，请进行编辑。");
                    }
                }
                if (IsSameText(GetFieldName(GetFocusedColumn(gridView)), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_PROVINCE))
                {
                    object 发件省份 = GetRowCellText(gridView, GetFocusedRowHandle(bandedView), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_PROVINCE);
                    SetCancel(b, false);
                    if (IsNullOrEmptyText(发件省份))
                    {
                        ShowToolTipHint(toolTipController, "提示", "发件人省份不能为空，请进行编辑。");
                    }
                }
                if (IsSameText(GetFieldName(GetFocusedColumn(gridView)), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_CITY))
                {
                    object 发件城市 = GetRowCellText(gridView, GetFocusedRowHandle(bandedView), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_CITY);
                    SetCancel(b, false);
                    if (IsNullOrEmptyText(发件城市))
                    {
                        ShowToolTipHint(toolTipController, "提示", "发件人城市不能为空，请进行编辑。");
                    }
                }
                if (IsSameText(GetFieldName(GetFocusedColumn(gridView)), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_COUNTY))
                {
                    object 发件区县 = GetRowCellText(gridView, GetFocusedRowHandle(bandedView), DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_COUNTY);
                    SetCancel(b, false);
                    if (IsNullOrEmptyText(发件区县))
                    {
                        ShowToolTipHint(toolTipController, "提示", "发件人区县不能为空，请进行编辑。");
                    }
                }
            }
        }

        /// <summary>
        /// Shows the hint at the current mouse position in screen coordinates.
        /// </summary>
        public static void ShowToolTip(ToolTipController toolTip, string title, string content)
        {
            Point controlPoint = Control.MousePosition;
            toolTip.ShowHint(content, title, controlPoint);
        }

        /// <summary>
        /// Forwards the mouse event to SelectGridCells with the grid as sender.
        /// </summary>
        private void HandleGridMouse(object sender, MouseEventArgs e)
        {
            SelectGridCells(sender, e);
        }

        /// <summary>
        /// Right-aligns the indicator text, then labels only indicator cells. Data row handles from
        /// 0 show handle + 1, so handle 0 reads "1". Negative handles above -1000, which XtraGrid
        /// uses for group rows, get the highlight back color and "G" plus the handle, such as
        /// "G-1". Handles at -1000 or below keep their default look.
        /// </summary>
        private void DrawRowIndicator(object a, RowIndicatorCustomDrawEventArgs b)
        {
            SetHorizontalAlignment(GetTextOptions(GetDrawAppearance(b)), HorzAlignment.Far);
            if (!CheckIsRowIndicator(GetIndicatorInfo(b)))
            {
                return;
            }
            if (GetRowHandle(b) >= 0)
            {
                SetIndicatorText(GetIndicatorInfo(b), (
                    GetRowHandle(b) + 1).ToString(CultureInfo.InvariantCulture));
            }
            else if (GetRowHandle(b) > -1000)
            {
                SetAppearanceBackColor(GetStyleAppearance(GetIndicatorInfo(b)), GetHighlightColor());
                SetIndicatorText(GetIndicatorInfo(b), ConcatObjects("G", GetRowHandle(b)));
            }
        }

        /// <summary>
        /// Prints billGrid as laid out by bandedView, using GridExporter with the Print format.
        /// </summary>
        private void PrintGrid(object a, DevExpress.XtraBars.ItemClickEventArgs b)
        {
            (new GridExporter()).Export(ExportFormat.Print, billGrid, bandedView);
        }
    }
}
