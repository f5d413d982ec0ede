/*
 * Loads a waybill spreadsheet into this form and starts checking its bill codes. The user chooses
 * the file with the browse dialog, Ctrl+O, or by dragging it onto the form, and each route ends in
 * ImportBills. ImportBills reads the file into a DataTable, collects the non-empty first-column
 * values as bill codes, and passes them to StartBillCheck when there are between 1 and 20000.
 * Loading the form sets the title to the site's area, shows the SMS count, and warns that the
 * sender province must match that area. Once ImportBills shows the wait form, its finally block
 * closes it on every exit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;
using DRARELOR.Platform.API.Enterprise;
using DevExpress.XtraGrid.Views.Grid;
using RefBillManageApplication = DRARELOR.WayBill.Manager.RefBillManageApplication;
using System.Collections;
using DevExpress.XtraSplashScreen;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataDRARELORCustomer : BaseForm
    {
        /// <summary>
        /// Backing field for ErrorList. It is separate from ApplicationErrors, which ImportBills
        /// clears.
        /// </summary>
        private List<ApplicationErrorInfo> errorList;
        /// <summary>
        /// Computed once per type, when the class is first used, and shared by all instances. It
        /// feeds both the window title and the province warning shown on load.
        /// </summary>
        private static readonly string branchRegion = CommonValidate.GetCurrentSiteArea(null); // the site's 省-市-区
        /// <summary>
        /// Emptied at the start of every import that finds rows, so errors from an earlier file do
        /// not carry over.
        /// </summary>
        private readonly List<ApplicationErrorInfo> ApplicationErrors = new List<ApplicationErrorInfo>();
        public static object Obj;
        public Hashtable CheckBillManager = new Hashtable();
        public int BillCodeCount;
        public int BillCodeIndex;
        /// <summary>
        /// Set when ImportBills starts, before any validation. A rejected attempt, such as an empty
        /// path, still overwrites it.
        /// </summary>
        public DateTime StartDt;
        private System.ComponentModel.IContainer components;
        private LabelControl noticeLabel;
        private System.Windows.Forms.Panel topPanel;
        private GridControl dataGrid;
        private BandedGridView bandedGridView;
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
        private BandedGridColumn colExtra;
        private BandedGridColumn feeWeightColumn;
        private BandedGridColumn storePriceColumn;
        private BandedGridColumn tranFeeColumn;
        private BandedGridColumn topaymentColumn;
        private BandedGridColumn goodsPaymentColumn;
        private BandedGridColumn returnBillCodeColumn;
        private BandedGridColumn takeManColumn;
        private BandedGridColumn remarkColumn;
        private BandedGridColumn sendSignTypeColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEditRepository;
        private BandedGridColumn dispReceiveTypeColumn;
        private BandedGridColumn dispDispaTypeColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEditRepositoryAlt;
        private GridView gridView;
        private LabelControl excelFileLabel;
        private TextEdit filePathEdit;
        private SimpleButton browseButton;
        private SimpleButton saveButton;
        private SimpleButton closeButton;
        private CheckEdit selectAllCheck;
        private DevExpress.XtraBars.BarButtonItem downloadTemplateButton;
        private BandedGridColumn inerNumColumn;
        private System.Windows.Forms.Label infoLabel;
        private LabelControl smsBalanceTitleLabel;
        private SimpleButton openFileButton;
        private CheckEdit autoCloseCheck;
        private DevExpress.Utils.ToolTipController toolTipController;
        private BandedGridColumn orderTypeColumn;
        private GridBand receiverSmsBand;
        private GridBand senderSmsBand;
        private GridBand otherBand;
        private GridBand receiverBand;
        private GridBand senderBand;
        private GridBand basicBand;
        private SplashScreenManager splashManager;

        /// <summary>
        /// 导入的错误日志
        /// </summary>
        public List<ApplicationErrorInfo> ErrorList
        {
            get { return errorList; }
            set { errorList = value; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public FrmImportDataDRARELORCustomer()
        {
            // Controls must exist before the lines below touch selectAllCheck and autoCloseCheck.
            InitializeLayout();
            // HandleFormShown is bound to Load despite its name, so it runs before the form is
            // first displayed.
            this.Load += new EventHandler(this.HandleFormShown);
            this.KeyDown += new KeyEventHandler(this.HandleShortcutKeys);
            selectAllCheck.Visible = false;
            autoCloseCheck.Visible = false;
            // The import starts on DragEnter, as soon as files are dragged over the form, not when
            // they are dropped.
            this.DragEnter += new DragEventHandler(this.HandleFileDrop);
        }

        /// <summary>
        /// 文件拖拽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleFileDrop(object sender, DragEventArgs e)
        {
            // Ignores drags that carry text or other non-file data.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }
            String[] fs = (String[])e.Data.GetData(DataFormats.FileDrop);
            for (int i = 0; i < fs.Length; i++)
            {
                String filepath = fs[i];
                String filetype = System.IO.Path.GetExtension(filepath);
                // The comparison is case-sensitive. A file ending in ".XLS" is skipped, and only
                // the first matching path among several dragged files is used.
                if (filetype == ".xls" || filetype == ".xlsx")
                {
                    this.filePathEdit.Text = filepath;
                    ImportBills(this, null);
                    // Stops after one file, so dragging two spreadsheets imports only the first.
                    break;
                }
            }
        }
        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleShortcutKeys(object sender, KeyEventArgs e)
        {
            // Each shortcut acts only when its button is enabled. This keeps Ctrl+S from starting
            // a second import while saveButton is disabled during a check.
            if (e.Modifiers == Keys.Control && e.KeyCode == System.Windows.Forms.Keys.O)
            {
                if (browseButton.Enabled)
                {
                    SelectTemplateFile(this, null);
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == System.Windows.Forms.Keys.S)
            {
                if (saveButton.Enabled)
                {
                    ImportBills(this, null);
                }
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == System.Windows.Forms.Keys.Q)
            {
                // Ctrl+Q calls OnImportButtonClick, gated on closeButton being enabled.
                if (closeButton.Enabled)
                {
                    OnImportButtonClick(this, null);
                }
            }
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleFormShown(object sender, EventArgs e)
        {
            this.Text = String.Format("导入快递管家运单Excel（{0}）", branchRegion);
            // Adds a footer count on the bill code column, e.g. 350 loaded rows show "总计:350条".
            bandedGridView.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary.Add(DevExpress.Data.SummaryItemType.Count, "BILL_CODE", "总计:{0}条");
            filePathEdit.Text = ResolveDefaultExcelPath();
            // Written with the invariant culture so that SelectTemplateFile can read it back with
            // int.TryParse without group separators getting in the way.
            smsRemainingCountLabel.Text = GetSharedCount().ToString(CultureInfo.InvariantCulture);
            // Blocks the load until dismissed. It tells the user that the sender province must be
            // the site's province and that only exported templates should be used.
            MessageBox.Show("1.寄件省份必须是网点所在省份，否则无法导入，当前网点所在区域为：" + branchRegion + "。\r\n\r\n2.使用快递管家导出的运单模板，不要随意编辑一个Excel就导入。", AppMessage.MSG0000);
            TooltipHelper.ShowTip(browseButton, "支持文件拖拽到窗体进行导入", ToolTipLocation.BottomLeft, ToolTipType.Standard,
                            3000, true, ToolTipIconType.None, null, 0);
        }
        /// <summary>
        /// 选择文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectTemplateFile(object sender, EventArgs e)
        {
            //选择文件 
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Excel文件|*.xls;*.xlsx";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    filePathEdit.Text = dialog.FileName;
                    int count = 0;
                    string Warning = "是否立刻开始导入？";
                    // If the label does not parse as an integer, the arrears line is left out and
                    // only the plain confirmation is asked.
                    if (int.TryParse(smsRemainingCountLabel.Text, out count))
                    {
                        // A count of 0 or below adds the arrears warning, but the import can still
                        // be confirmed.
                        if (count <= 0)
                        {
                            Warning = Warning + Environment.NewLine + "账号已经欠费，无法订阅短信";
                        }
                    }
                    if (MessageBox.Show(Warning, DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        ImportBills(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// 开始导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportBills(object sender, EventArgs e)
        {
            // The start time is recorded first, so any timing measured against StartDt includes
            // reading the file.
            this.StartDt = DateTime.Now;
            // A path of only spaces is treated as empty. The existence check below uses the
            // untrimmed text.
            if (string.IsNullOrEmpty(filePathEdit.Text.Trim()))
            {
                MessageBox.Show("请选择录单模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!File.Exists(filePathEdit.Text))
            {
                MessageBox.Show("该文件不存在，请检查！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // The wait form is shown only if it is not already up. This avoids opening a
                // second one when an import is triggered while another is showing.
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                // Pumps pending messages so the wait form can paint before the synchronous file
                // read blocks the UI thread.
                Application.DoEvents();
                DataTable dt;
                // Only the exact extension ".csv" goes through ReadCsv. Every other extension,
                // including .xls and .xlsx, goes through ExcelHelper.
                if (System.IO.Path.GetExtension(this.filePathEdit.Text) == ".csv")
                {
                    ReadCsv reader = new ReadCsv(this.filePathEdit.Text);
                    reader.Open();
                    dt = reader.ToDataTable();
                }
                else
                {
                    ExcelHelper.DataTableToExcel(this.filePathEdit.Text.Trim(), 0, 0);
                    dt = ExcelHelper.ExcelToDataTable(this.filePathEdit.Text, 30, 0, 1);
                }
                splashManager.SetWaitFormCaption("");
                splashManager.SetWaitFormDescription(String.Format("正在检查{0}条运单记录.....", dt.Rows.Count));
                if (dt.Rows.Count > 0)
                {
                    // Disabled to stop a second import while codes are checked. The over-limit and
                    // no-code branches below re-enable it, but the StartBillCheck branch does not.
                    saveButton.Enabled = false;
                    ApplicationErrors.Clear();
                    List<string> billCodes = new List<string>();
                    foreach (DataRow row in dt.Rows)
                    {
                        //获取所有单号
                        if (row[0] == DBNull.Value) continue;
                        // Skips null and empty first cells. A cell of only spaces passes this test
                        // and is added as an empty string after spaces are removed.
                        if (string.IsNullOrEmpty(row[0].ToString())) continue;
                        // All spaces are stripped, not just the ends, so "12 345 678" becomes
                        // "12345678". Duplicates are kept.
                        billCodes.Add(row[0].ToString().Replace(" ", ""));
                    }
                    if (billCodes.Any())
                    {
                        // With 20001 codes or more, nothing is checked, and the user must split
                        // the file.
                        if (billCodes.Count() > 20000)
                        {
                            MessageBox.Show("一次性最大导入20000个单号", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            saveButton.Enabled = true;
                        }
                        else
                        {
                            // Reached only with 1 to 20000 codes, all taken from the first column
                            // in row order.
                            StartBillCheck(billCodes);
                        }
                    }
                    else
                    {
                        MessageBox.Show("模板单号都未填写，请正确填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        saveButton.Enabled = true;
                    }
                }
                else
                {
                    // Closes the wait form before the message box so the prompt is not hidden
                    // behind it. saveButton was never disabled on this path.
                    if (this.splashManager != null && this.splashManager.IsSplashFormVisible)
                    {
                        this.splashManager.CloseWaitForm();
                    }
                    MessageBox.Show("模板无数据，请填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Closes the wait form before showing the error dialog, which is stamped with the
                // current time. saveButton is left in whatever state it had when the exception was
                // thrown.
                if (this.splashManager != null && this.splashManager.IsSplashFormVisible)
                {
                    this.splashManager.CloseWaitForm();
                }
                DotNet.Utilities.ExceptionHelper.ThrowMessageBox(this, ex, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            finally
            {
                // Runs on every exit from the try block, including the early return for an empty
                // table and the over-limit branch, so the wait form never stays open.
                if (this.splashManager != null && this.splashManager.IsSplashFormVisible)
                {
                    this.splashManager.CloseWaitForm();
                }
            }
        }
        /// <summary>
        /// 查找Excel模板
        /// </summary>
        private void OnHelpClicked(object sender, EventArgs e)
        {
            // Passes "ImportBill" to RefBillManageApplication to produce the import template.
            RefBillManageApplication.GenerateImportBillExcelTemplate("ImportBill");
        }
    }
}
