/*
 * Lets the user choose an Excel workbook by file dialog, by dragging it onto the form or by
 * keyboard shortcut. Each route writes the path into filePathEdit and then calls OnImportClick
 * with null arguments, so the path reaches the import only through that text box. On load the form
 * first shows a modal message dialog. It then sets its caption, adds a count summary to the
 * bill-code column, fills in a default path and writes the pending count into smsRemainingCountLabel, which
 * SelectImportFile later reads back.
 */
namespace DRARELOR.WayBill
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraSplashScreen;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using DRARELOR.WayBill.Model;
    using DRARELOR.WayBill.WinFormUtil;

    public partial class FrmImportData : BaseForm
    {
        /// <summary>
        /// Backing store for ErrorList; it is set only through that property and is a separate list
        /// from applicationErrors.
        /// </summary>
        private List<ApplicationErrorInfo> errorList;
        private static readonly string StartupText;
        /// <summary>
        /// Created empty in the constructor; being readonly, the list instance stays fixed though
        /// its contents can change.
        /// </summary>
        private readonly List<ApplicationErrorInfo> applicationErrors;
        /// <summary>
        /// Bound in HandleFormLoad to the message dialog's frmTitleValues, so it stays null until
        /// the form has loaded.
        /// </summary>
        private event ActionInvoker importStateChanged;
        public static object Obj = new object();
        /// <summary>
        /// Created empty in the constructor, so it is not null after construction unless outside
        /// code reassigns it.
        /// </summary>
        public Hashtable CheckBillManager;
        public int BillCodeCount;
        public int BillCodeIndex;
        public DateTime StartDt;
        private IContainer components;
        private SplitContainerControl splitContainer;
        private LabelControl headerLabel;
        private LabelControl downloadTemplateLabel;
        private LabelControl excelTemplateLabel;
        private Panel panel;
        private GridControl billGrid;
        private BandedGridView billBandedView;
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
        private BandedGridColumn feeWeightColumn;
        private BandedGridColumn storePriceColumn;
        private BandedGridColumn tranFeeColumn;
        private BandedGridColumn topaymentColumn;
        private BandedGridColumn goodsPaymentColumn;
        private BandedGridColumn returnBillCodeColumn;
        private BandedGridColumn takeManColumn;
        private BandedGridColumn remarkColumn;
        private BandedGridColumn sendSignTypeColumn;
        private RepositoryItemCheckEdit RepositoryCheckEdit1;
        private BandedGridColumn dispReceiveTypeColumn;
        private BandedGridColumn dispDispaTypeColumn;
        private RepositoryItemCheckEdit RepositoryCheckEdit2;
        private GridView gridView;
        private LabelControl excelFileLabel;
        private TextEdit filePathEdit;
        private SimpleButton browseButton;
        private SimpleButton saveButton;
        private SimpleButton closeButton;
        private CheckEdit selectAllCheck;
        private BarButtonItem downloadTemplateButton;
        private BandedGridColumn inerNumColumn;
        private Label timeLabel;
        private LabelControl smsRemainingCountLabel;
        private LabelControl smsBalanceTitleLabel;
        private SimpleButton openFileButton;
        private CheckEdit autoCheck;
        private ToolTipController toolTipController;
        private BandedGridColumn orderTypeColumn;
        private GridBand receiverSmsBand;
        private GridBand senderSmsBand;
        private GridBand otherBand;
        private GridBand receiverBand;
        private GridBand senderBand;
        private GridBand basicBand;
        private SplashScreenManager splashManager;

        public List<ApplicationErrorInfo> ErrorList
        {
            get
            {
                return this.errorList;
            }
            set
            {
                this.errorList = value;
            }
        }

        public FrmImportData()
        {
            InitializeBillStore();
            this.applicationErrors = new List<ApplicationErrorInfo>();
            this.CheckBillManager = new Hashtable();
            PrepareForm(this);
            this.InitializeComponent();
            base.Load += new EventHandler(this.HandleFormLoad);
            base.KeyDown += new KeyEventHandler(this.HandleKeyDown);
            // These checks exist only after InitializeComponent has created them; moving these
            // lines above it would dereference null fields.
            selectAllCheck.Visible = false;
            autoCheck.Visible = false;
            // DragEnter sets the copy effect so a file drop is accepted; the import starts only on
            // DragDrop, when the file is released over the form.
            base.DragEnter += new DragEventHandler(this.HandleFileDragEnter);
            base.DragDrop += new DragEventHandler(this.HandleFileDrop);
        }

        private void HandleFileDragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void HandleFileDrop(object sender, DragEventArgs e)
        {
            // Drags that carry no file list, such as dragged text, are ignored.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }
            string[] data = (string[])e.Data.GetData(DataFormats.FileDrop);
            for (int num2 = 0; num2 < data.Length; num2++)
            {
                string str4 = data[num2];
                string str5 = Path.GetExtension(str4);
                // The extension match is exact and case-sensitive, so "a.XLSX" is skipped; the
                // first matching file wins and the rest of a multi-file drag are ignored.
                if (str5 == ".xls" || str5 == ".xlsx")
                {
                    filePathEdit.Text = str4;
                    this.OnImportClick(this, null);
                    return;
                }
            }
        }

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // Each shortcut needs Control alone: Ctrl+Shift+O gives Modifiers of Control|Shift and
            // matches nothing. Each action runs only while its gating button is enabled.
            if (Keys.O == e.KeyCode && e.Modifiers == Keys.Control)
            {
                if (this.browseButton.Enabled)
                {
                    this.SelectImportFile(this, null);
                }
            }
            else if (Keys.S == e.KeyCode && e.Modifiers == Keys.Control)
            {
                if (this.saveButton.Enabled)
                {
                    this.OnImportClick(this, null);
                }
            }
            else if (Keys.Q == e.KeyCode && e.Modifiers == Keys.Control)
            {
                if (this.closeButton.Enabled)
                {
                    this.OnStartClick(this, null);
                }
            }
        }

        private void HandleFormLoad(object sender, EventArgs e)
        {
            FrmMessageBox frmMessageBox = new FrmMessageBox();
            this.importStateChanged = new ActionInvoker(frmMessageBox.frmTitleValues);
            // Pushes the current title text and StartupText into the dialog before ShowDialog.
            // ShowDialog blocks until the dialog closes, so the rest of the load waits on the
            // user.
            InvokeAction(this.importStateChanged, GetControlText(GetTitleControl(this)), StartupText);
            frmMessageBox.ShowDialog();
            this.Text = string.Format("导入运单Excel（{0}）", StartupText);
            // Adds a Count summary on the bill-code field; with 12 rows the footer reads 总计:12条.
            this.billBandedView.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary.Add(SummaryItemType.Count, "BILL_CODE", "总计:{0}条");
            this.filePathEdit.Text = GetDefaultExcelPath();
            // Written as invariant-culture text because SelectImportFile parses it back to decide
            // whether to add the warning line.
            this.smsRemainingCountLabel.Text = GetPendingCount().ToString(CultureInfo.InvariantCulture);
            TooltipHelper.ShowTip(this.browseButton, "支持文件拖拽到窗体进行导入", ToolTipLocation.BottomCenter, ToolTipType.Standard, 3000, true, ToolTipIconType.None, null, 0);
        }

        private void HandleImportBillClick(object sender, EventArgs e)
        {
            DownloadExcelTemplateFile("ImportBill");
        }

        private void SelectImportFile(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Excel文件|*.xls;*.xlsx";
                // Cancelling leaves filePathEdit unchanged and starts nothing.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                this.filePathEdit.Text = dialog.FileName;
                string str = "是否立刻开始导入？";
                int count;
                // The extra line is added only when smsRemainingCountLabel parses to zero or less: "0" adds it
                // and "5" does not. Non-numeric text fails TryParse and leaves the prompt plain.
                if (int.TryParse(this.smsRemainingCountLabel.Text, out count) && count <= 0)
                {
                    str = str + Environment.NewLine + "账号已经欠费，无法订阅短信";
                }
                // The import runs only on OK; on Cancel the chosen path stays in filePathEdit, so
                // Ctrl+S can import it later while saveButton is enabled.
                if (MessageBox.Show(str, AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    this.OnImportClick(this, null);
                }
            }
        }
    }
}
