/*
 * Manages bulk freight waybills kept in a local SQLite database, shown in a read-only banded grid
 * with a checkbox column added at load time. One form is shared through a lazily created static
 * instance. The Load handler disables the inputs, fills the site and date fields, configures the
 * grid, inserts the "Check" column, then calls LoadSubBills and OnToggleSendButton. Add and Cancel
 * switch the editors and toolbar buttons between an editing state and an idle state. Delete reads
 * the checked rows' bill codes and removes both the main records and their sub-bill records by
 * those codes. Refresh and import call LoadSubBills behind a wait form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DotNet.Utilities;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Common;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 快运单类
    /// </summary>
    public partial class FrmBigGoods : DotNet.WinForm.BaseForm
    {
        private bool allChecked;
        /// <summary>
        /// 是否打开
        /// </summary>
        public static bool IsOpen;

        /// <summary>
        /// Created on the first GetInstance call and reused after that, so every caller gets the
        /// same window along with whatever its editors and grid currently hold.
        /// </summary>
        private static FrmBigGoods instance;

        private IContainer components;
        private SplitContainerControl splitContainer;
        private GridControl BigGoodsGrid;
        private BandedGridView BigGoodsBandedView;
        private BandedGridColumn idColumn;
        private BandedGridColumn billCodeColumn;
        private BandedGridColumn sendDateColumn;
        private BandedGridColumn provinceColumn;
        private BandedGridColumn cityColumn;
        private BandedGridColumn countyColumn;
        private BandedGridColumn loadAddrColumn;
        private BandedGridColumn goodsNumColumn;
        private BandedGridColumn weightColumn;
        private BandedGridColumn remarkColumn;
        private RepositoryItemCheckEdit checkEditRepository;
        private RepositoryItemCheckEdit checkEditRepository2;
        private GridView summaryGridView;
        private PanelControl bottomPanel;
        private Bar mainBar;
        private Bar statusBar;
        private BarButtonItem AddButton;
        private BarButtonItem EditButton;
        private BarButtonItem DeleteButton;
        private BarButtonItem CancelEditButton;
        private BarButtonItem RefreshButton;
        private BarButtonItem UploadButton;
        private BarSubItem ExportDataMenu;
        private BarButtonItem ExportWordButton;
        private BarButtonItem exportButton;
        private BarButtonItem ExportCsvButton;
        private BarButtonItem ExportXlsButton;
        private BarButtonItem ExportXlsxButton;
        private BarButtonItem ExportHtmlButton;
        private BarButtonItem ImportButton;
        private BarButtonItem BugButton;
        private BarManager barManager;
        private BarDockControl topDockControl;
        private BarDockControl bottomDockControl;
        private BarDockControl leftDockControl;
        private BarDockControl rightDockControl;
        private BarButtonItem SaveServerButton;
        private BarButtonItem ExportButton;
        private BarButtonItem ImportItemButton;
        private BandedGridColumn weightFeeColumn;
        private BandedGridColumn lengthColumn;
        private BandedGridColumn breadthColumn;
        private BandedGridColumn heightColumn;
        private GridView subBillGridView;
        private GridColumn subBillCodeColumn;
        private GridColumn subNameColumn;
        private GridColumn subSiteNameColumn;
        private GridColumn subCreateDateColumn;
        private SplitContainerControl detailSplitContainer;
        private LabelControl weightHintLabel;
        private LabelControl kgLabel;
        private LabelControl goodsNumLabel;
        private ButtonEdit GoodsNumEdit;
        private LabelControl requiredMarkLabel;
        private DateEdit BillDateEdit;
        private TextEdit BillNoEdit;
        private LabelControl billCodeLabel;
        private LabelControl sendDateLabel;
        private LabelControl weightLabel;
        private TextEdit WeightEdit;
        private LabelControl dispAreaLabel;
        private GridLookUpEdit AreaLookUpEdit;
        private GridView companyLookUpView;
        private GridColumn areaFullNameColumn;
        private GridColumn areaSimpleSpellingColumn;
        private TextEdit AddressEdit;
        private LabelControl addressLabel;
        private LabelControl cmLabel;
        private LabelControl heightLabel;
        private TextEdit HeightEdit;
        private LabelControl breadthLabel;
        private TextEdit BreadthEdit;
        private LabelControl lengthLabel;
        private TextEdit LengthEdit;
        private LabelControl saveHintLabel;
        private LabelControl remarkLabel;
        private ButtonEdit RemarkEdit;
        private GroupControl subBillGroup;
        private MemoEdit SubBillMemo;
        private SimpleButton goodsNamesButton;
        private TextEdit CodeSegmentEdit;
        private LabelControl balanceMoneyLabel;
        private BandedGridColumn cancelReasonColumn;
        private GridBand detailBand;
        private GridBand infoBand;
        private GridBand summaryBand;
        private LabelControl watchMoneyLabel;
        private BarButtonItem CheckSiteIsOpenButton;
        private GroupControl openAccountGroup;
        private LabelControl openLabel;
        private LabelControl lblBalance;
        private LabelControl lblWatchMoney;
        private LabelControl lblOpened;
        private LabelControl siteValueLabel;
        private LabelControl siteLabel;
        private LabelControl availableBalanceValueLabel;
        private LabelControl feeLabel;
        private BarButtonItem TestFeeInterfaceButton;
        private SplashScreenManager splashManager;

        /// <summary>
        /// 获取实例
        /// </summary>
        public static FrmBigGoods GetInstance()
        {
            // Only the first call builds the form; later calls return that same object.
            if (instance == null)
            {
                instance = new FrmBigGoods();
            }
            return instance;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmBigGoods()
        {
            // The Load handler is attached after the layout is built, so the grid and editor setup
            // in OnFormLoad runs when the form is first shown rather than during construction.
            InitializeLayout();
            this.Load += new EventHandler(OnFormLoad);
        }

        /// <summary>
        /// 窗体Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormLoad(object sender, EventArgs e)
        {
            //默认不可用
            DRARELOR.WayBill.Utilities.CommonValidate.InitEnable(this, false, false);
            // The blanket disable call above turns the inputs off, and only the bill date editor
            // is switched back on. The date stays selectable while nothing is being edited.
            this.BillDateEdit.Enabled = true;
            this.weightHintLabel.Text = "请准确输入重量（泡货按体积重量计算）" + Environment.NewLine + "因重量不对导致的一系列问题由发件公司自行承担";
            // Shows the logged-in company as name followed by code in parentheses, e.g.
            // "Name(Code)".
            this.siteValueLabel.Text = string.Format("{0}({1})", BaseSystemInfo.UserInfo.CompanyName, BaseSystemInfo.UserInfo.CompanyCode);
            // Defaults the bill date to today, written in the current culture's short date format.
            this.BillDateEdit.Text = DateTime.Now.ToShortDateString();
            this.BigGoodsBandedView.IndicatorWidth = 40;
            // Column widths are fixed and cannot be resized by the user, and the scroll bars
            // appear only when the content overflows.
            this.BigGoodsBandedView.OptionsView.ColumnAutoWidth = false;
            this.BigGoodsBandedView.OptionsCustomization.AllowColumnResizing = false;
            this.BigGoodsBandedView.VertScrollVisibility = ScrollVisibility.Auto;
            this.BigGoodsBandedView.HorzScrollVisibility = ScrollVisibility.Auto;
            this.BigGoodsBandedView.OptionsMenu.EnableColumnMenu = false;
            this.BigGoodsBandedView.OptionsMenu.EnableFooterMenu = false;
            this.BigGoodsBandedView.OptionsMenu.EnableGroupPanelMenu = false;
            this.BigGoodsBandedView.OptionsNavigation.UseTabKey = false;
            // Bill data in the grid cannot be edited in place. The checkbox column added below is
            // the only column given AllowEdit.
            this.BigGoodsBandedView.OptionsBehavior.Editable = false;
            this.BigGoodsBandedView.OptionsBehavior.ReadOnly = true;
            RepositoryItemCheckEdit repositoryItemCheckEdit = new RepositoryItemCheckEdit();
            var checkCol = new BandedGridColumn();
            // "Check" is the field name DeleteSelectedBills reads to find the chosen rows, so the
            // two names must stay identical.
            checkCol.FieldName = "Check";
            checkCol.Visible = true;
            checkCol.VisibleIndex = 0;
            checkCol.ColumnEdit = repositoryItemCheckEdit;
            checkCol.OptionsColumn.AllowEdit = true;
            this.BigGoodsBandedView.Columns.Add(checkCol);
            // In a banded view a column is laid out only through a band. Inserting it at index 0
            // of detailBand makes the checkbox the first column of that band.
            this.detailBand.Columns.Insert(0, checkCol);

            LoadSubBills();
            // The send-button handler is called directly with null event arguments, so it must not
            // depend on them.
            OnToggleSendButton(this, null);
        }


        #region 菜单操作
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAddButtonClick(object sender, ItemClickEventArgs e)
        {
            // Enables the input editors for a new entry. The toolbar is then set so Cancel is the
            // only editing action available until the entry is cancelled.
            DRARELOR.WayBill.Utilities.CommonValidate.InitEnable(this, true, false);
            this.AddButton.Enabled = false;
            this.EditButton.Enabled = false;
            this.DeleteButton.Enabled = false;
            this.CancelEditButton.Enabled = true;
            this.BillNoEdit.Enabled = true;
            // Both Text and Tag are cleared, so no value from a previously shown bill carries over
            // into the new entry.
            this.BillNoEdit.Text = string.Empty;
            this.BillNoEdit.Tag = null;
            // The area lookup is initialised again on every Add, before focus moves to the bill
            // number box.
            InitAreaLookUp();
            this.BillNoEdit.Focus();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCancelButtonClick(object sender, ItemClickEventArgs e)
        {
            // Returns without prompting when no edit is in progress, which is known from the
            // Cancel button's enabled state.
            if (!this.CancelEditButton.Enabled)
            {
                return;
            }

            // Button2 (No) is the default, so pressing Enter does not throw away the entry being
            // edited.
            if (DialogResult.Yes == MessageBoxEx.Show("确定取消吗？", AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                this.CodeSegmentEdit.Visible = false;
                this.CodeSegmentEdit.Enabled = false;
                this.AddButton.Enabled = true;
                this.EditButton.Enabled = true;
                this.DeleteButton.Enabled = true;
                this.CancelEditButton.Enabled = false;
                this.BigGoodsBandedView.MoveBy(0);
                this.BillNoEdit.Enabled = true;
                // Returns the inputs to the disabled idle state after the toolbar buttons have
                // been restored.
                DRARELOR.WayBill.Utilities.CommonValidate.InitEnable(this, false, false);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteSelectedBills(object sender, ItemClickEventArgs e)
        {
            // RowCount counts the rows the view currently shows. With none, the user is told to
            // add bills and nothing is deleted.
            if (this.BigGoodsBandedView.RowCount <= 0)
            {

                MessageBoxEx.Show("本地无运单数据，请添加", AppMessage.MSG0000);
                return;
            }

            List<string> lists = new List<string>();

            // Walks the row handles 0 to RowCount-1. A row counts as selected only when its Check
            // value's text parses as true: "True" is kept, while null, "False" or unparsable text
            // is skipped.
            for (int index = 0; index < this.BigGoodsBandedView.RowCount; index++)
            {
                object blValue = this.BigGoodsBandedView.GetRowCellValue(index, "Check");
                if (blValue == null)
                {
                    continue;
                }

                bool isSelect = false;
                bool.TryParse(blValue.ToString(), out isSelect);
                if (!isSelect)
                {
                   
                    continue;
                }


                // The bill code of each checked row is the key used for both the main-record
                // delete and the sub-bill delete below.
                lists.Add(this.BigGoodsBandedView.GetRowCellValue(index, DrarelorBigGoodsEntity.FieldBillCode).ToString());
              
            }

            // If no row is checked, the user gets a prompt and no confirmation dialog appears.
            if (lists.Count == 0)
            {
                MessageBoxEx.Show("请至少选中一条运单记录", AppMessage.MSG0000);
                return;
            }

            //确认是否删除选中数据
            if (DialogResult.Yes != MessageBoxEx.Show(string.Format("确定删除{0}条运单记录吗，子单信息也会被删除？", lists.Count), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
          
                // Declining the confirmation leaves both tables untouched.
                return;
            }
            // Both deletes go through the same SQLite helper, which the using block disposes
            // afterwards.
            using (var db = DbHelperFactory.GetHelper(CurrentDbType.SQLite, clsInfo.CONN_STRING_WAYBILL))
            {
                // count is the number of main waybill records removed for the listed bill codes.
                int count = new DrarelorBigGoodsManager(db).Delete(DrarelorBigGoodsEntity.FieldBillCode, lists.ToArray());
              
               
                // If no main record was removed, the sub-bill records are not touched and the grid
                // is not reloaded.
                if (count <= 0)
                {
                    MessageBoxEx.Show("删除失败", AppMessage.MSG0000, MessageBoxButtons.OK);
                    return;
                }

                // Sub-bills are removed by the same codes only after the main delete has
                // succeeded. The success message reports the main count, e.g. three checked bills
                // show "成功删除3条运单记录".
                new DRARELOR_BILL_SUBManager(db).Delete(DRARELOR_BILL_SUBEntity.FieldBILL_CODE, lists.ToArray());
                MessageBoxEx.Show(string.Format("成功删除{0}条运单记录", count), AppMessage.MSG0000, MessageBoxButtons.OK);

                //重新加载快运单数据
                LoadSubBills();
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadBills(object sender, ItemClickEventArgs e)
        {
            // Disabling Refresh keeps the button from starting another load while this one is
            // running.
            this.RefreshButton.Enabled = false;
            // Checking for a visible wait form avoids opening a second one.
            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            // Loading runs on the UI thread, so DoEvents lets the wait form paint before the load
            // blocks the thread.
            Application.DoEvents();
            // Clears any caption and description left over from an earlier use of the wait form.
            splashManager.SetWaitFormCaption("");
            splashManager.SetWaitFormDescription("");

            LoadSubBills();

            // The caption reports the number of rows loaded, e.g. "成功加载12条运单记录". The one-second
            // sleep keeps it on screen, and the UI thread is blocked during that time.
            splashManager.SetWaitFormCaption(string.Format("成功加载{0}条运单记录", this.BigGoodsBandedView.RowCount));
            System.Threading.Thread.Sleep(1000);
            splashManager.CloseWaitForm();
            // Refresh is re-enabled only after the wait form has closed.
            this.RefreshButton.Enabled = true;
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnImportButtonClick(object sender, ItemClickEventArgs e)
        {
            // Making this form the owner keeps the import dialog tied to this window while it is
            // shown modally.
            FrmImportData frmImportData = new FrmImportData();
            frmImportData.Owner = this;
            // The grid is reloaded only when the import dialog returns OK. LoadBills ignores its
            // arguments, so null is passed.
            if (frmImportData.ShowDialog() == DialogResult.OK)
            {
                //重新加载快运单数据

                LoadBills(null, null);
            }
        }

        
        /// <summary>
        /// 请输出BUG提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFeedBackButtonClick(object sender, ItemClickEventArgs e)
        {
            // Opens the feedback window as a modal dialog. It is discarded after it closes and is
            // not disposed explicitly.
            new FrmFeedBack().ShowDialog();
        }



        #endregion
    }
}
