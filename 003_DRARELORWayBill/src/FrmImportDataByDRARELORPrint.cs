/*
 * Imports waybills from a courier print-assistant export and passes their bill numbers on for
 * checking. The constructor hooks form load, key presses and drag-and-drop, and dropping,
 * Ctrl+O/Browse and Ctrl+S all end in ImportBills. ImportBills reads the file into a DataTable
 * and, for Excel files, requires the header row to match the expected column names exactly and in
 * order. It then collects one bill number per filled row, caps the batch at 20000 and hands the
 * list to DispatchBillChecks. A wait form stays up while the file is read and is closed on every
 * exit path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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

using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.WinFormUtil;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
	/// <summary>
	/// 批量导入运单
	/// </summary>
	public partial class FrmImportDataByDRARELORPrint : BaseForm
	{
		/// <summary>
		/// Backing field for the public ErrorList property.
		/// </summary>
		private List<ApplicationErrorInfo> errorList;
        private static readonly string branchRegion = CommonValidate.GetCurrentSiteArea(null); // the site's 省-市-区
        //处理导入错误单号
        private readonly List<ApplicationErrorInfo> importErrors = new List<ApplicationErrorInfo>();

        public static object Obj = new object();

        public Hashtable CheckBillManager = new Hashtable();

        public int BillCodeCount;

        public int BillCodeIndex;

        /// <summary>
        /// Set to the current time at the start of every ImportBills call, before any validation.
        /// </summary>
        public DateTime StartDt;

        /// <summary>
        /// Designer fields filled in by InitializeComponent; the grid columns and bands below lay
        /// out the imported waybill fields.
        /// </summary>
        private IContainer components;
        private SplitContainerControl mainSplitContainer;
        private LabelControl noticeLabel;
        private Panel toolPanel;
        private GridControl billGrid;
        private BandedGridView billGridView;
        private BandedGridColumn idColumn;
        private BandedGridColumn receiverPhoneColumn;
        private BandedGridColumn sendDateColumn;
        private BandedGridColumn sendSiteColumn;
        private BandedGridColumn sendManColumn;
        private BandedGridColumn sendPhoneColumn;
        private BandedGridColumn sendProvinceColumn;
        private BandedGridColumn sendCityColumn;
        private BandedGridColumn sendCountyColumn;
        private BandedGridColumn freightCollectColumn;
        private BandedGridColumn receiveManColumn;
        private BandedGridColumn receivePhoneColumn;
        private BandedGridColumn receiveProvinceColumn;
        private BandedGridColumn receiveCityColumn;
        private BandedGridColumn receiveCountyColumn;
        private BandedGridColumn loadDestinationColumn;
        private BandedGridColumn goodsNameColumn;
        private BandedGridColumn senderCityColumn;
        private BandedGridColumn storePriceColumn;
        private BandedGridColumn tranFeeColumn;
        private BandedGridColumn topaymentColumn;
        private BandedGridColumn goodsPaymentColumn;
        private BandedGridColumn returnBillCodeColumn;
        private BandedGridColumn takeManColumn;
        private BandedGridColumn remarkColumn;
        private BandedGridColumn sendSignTypeColumn;
        private RepositoryItemCheckEdit selectRepositoryCheck;
        private BandedGridColumn dispReceiveTypeColumn;
        private BandedGridColumn dispDispaTypeColumn;
        private RepositoryItemCheckEdit printRepositoryCheck;
        private GridView detailGridView;
        private LabelControl excelFileLabel;
        private TextEdit filePathEdit;
        private SimpleButton browseButton;
        private SimpleButton saveButton;
        private SimpleButton closeButton;
        private CheckEdit skipErrorsCheck;
        private BarButtonItem downloadTemplateButton;
        private GridBand basicBand;
        private GridBand senderBand;
        private GridBand billBand;
        private GridBand otherBand;
        private BandedGridColumn inerNumColumn;
        private GridBand senderSmsBand;
        private GridBand receiverSmsBand;
        private Label timeLabel;
        private LabelControl smsRemainingCountLabel;
        private LabelControl smsBalanceTitleLabel;
        private SimpleButton openFileButton;
        private CheckEdit printAfterImportCheck;
        private ToolTipController tooltipController;
        /// <summary>
        /// Wait form shown while a file is read and checked; ImportBills opens it and closes it on
        /// every exit.
        /// </summary>
        private SplashScreenManager splashManager;

        public List<ApplicationErrorInfo> ErrorList
        {
            get { return errorList; }
            set { errorList = value; }
        }

        /// <summary>
        /// Load is wired to HandleFormShown. The two option checkboxes are hidden, so users never
        /// see them. DragEnter only sets the drop effect; import runs on DragDrop, once files are
        /// dropped on the form.
        /// </summary>
        public FrmImportDataByDRARELORPrint()
        {
            InitializeComponent();
            Load += HandleFormShown;
            KeyDown += HandleKeyDown;
            skipErrorsCheck.Visible = false;
            printAfterImportCheck.Visible = false;
            DragEnter += (s, args) =>
            {
                if (args.Data.GetDataPresent(DataFormats.FileDrop))
                    args.Effect = DragDropEffects.Copy;
            };
            DragDrop += HandleFileDrop;
        }

		/// <summary>
		/// 拖文件到窗体进行导入
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HandleFileDrop(object sender, DragEventArgs e)
		{
			// Only file-drop data is handled. The first path with a lower-case .xls or .xlsx
			// extension is imported and the rest are ignored. If none match, nothing happens.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop);
				for (int i = 0; i < paths.Length; i++)
				{
					string path = paths[i];
					string extension = Path.GetExtension(path);

					if (".xlsx" == extension || ".xls" == extension)
					{
						//加载winform文本框里面
                        filePathEdit.Text = path;
                        // The null event args are not read by ImportBills, so direct calls like
                        // this are equivalent to a button click.
                        ImportBills(this, null);
						break;
					}
				}
            }
		}

		/// <summary>
		/// 快捷键操作
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HandleKeyDown(object sender, KeyEventArgs e)
		{
			//打开
			if (e.KeyData == (Keys.O | Keys.Control))
			{
				// Each shortcut acts only while its button is enabled. Because ImportBills
				// disables the import button, Ctrl+S cannot start a second import over a running
				// one. Ctrl+O and Ctrl+Q compare the whole KeyData, so extra modifiers such as
				// Shift stop them from matching.
				if (browseButton.Enabled)
					BrowseTemplateFile(this, null);
			}
			//导入
			else if (e.KeyCode == Keys.S && e.Modifiers == Keys.Control)
			{
				if (saveButton.Enabled)
					ImportBills(this, null);
            }
			//关闭
			else if (e.KeyData == (Keys.Q | Keys.Control))
			{
				if (closeButton.Enabled)
					OnSearchClick(this, null);
			}
		}

		/// <summary>
		/// 初始化窗体
		/// </summary>
		private void HandleFormShown(object sender, EventArgs e)
		{
			Text = string.Format("导入中通打印助手运单Excel（{0}）", branchRegion);
			// Adds a count summary to the bill-code column, so the footer shows the number of grid
			// rows, e.g. "总计:120条" for 120 rows.
			billGridView.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary.Add(SummaryItemType.Count, @"BILL_CODE", "总计:{0}条");
			filePathEdit.Text = GetDefaultTemplatePath();
			// Written with the invariant culture because BrowseTemplateFile parses this label back
			// into an int.
			smsRemainingCountLabel.Text = GetStoredCount().ToString(CultureInfo.InvariantCulture);

			ShowMessage("1.寄件省份必须是网点所在省份，否则无法导入，当前网点所在区域为：" + branchRegion + "。\r\n\r\n2.使用中通打印助手导出的运单模板，不要随意编辑一个Excel就导入。", AppMessage.MSG0000);
			// Shows the drag-and-drop hint under the Browse button for 3000 ms.
			TooltipHelper.ShowTip(browseButton, "支持文件拖拽到窗体进行导入", ToolTipLocation.BottomLeft, ToolTipType.Standard, 3000, true, ToolTipIconType.None, null, 0);
		}

		private void LogImportBillClick(object sender, EventArgs e)
		{
			DownloadTemplate("ImportBill");
		}

		/// <summary>
		/// 浏览按钮事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BrowseTemplateFile(object sender, EventArgs e)
		{
			//Excel文件
			string excelFilter = "Excel文件|*.xls;*.xlsx";

			// The using block disposes the dialog whether or not a file is chosen.
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = excelFilter;
			using (dialog)
			{
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					//文件路径
					filePathEdit.Text = dialog.FileName;

				    string message = "是否立刻开始导入？";
				    int read = 0;
                    // If the label does not parse, the prompt stays one line. If it parses to zero
                    // or less (e.g. "0"), a second warning line is appended.
                    if (int.TryParse(smsRemainingCountLabel.Text, out read))
				    {
				        if (read <= 0)
				        {
				            message = message + Environment.NewLine + "账号已经欠费，无法订阅短信";
				        }
				    }

				    // OK imports at once. Cancel keeps the chosen path in the box so Ctrl+S can
				    // import it later.
				    if (ShowMessageWithOptions(message, AppMessage.MSG0000, MessageBoxButtons.OKCancel,
				            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
				    {
				        ImportBills(this, null);
				    }
				}
			}
		}

		/// <summary>
		/// 导入运单
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ImportBills(object sender, EventArgs e)
		{
			//开始时间
			StartDt = DateTime.Now;

			// A blank or whitespace-only path is rejected before the existence check, which uses
			// the untrimmed text.
			if (String.IsNullOrEmpty(filePathEdit.Text.Trim()))
			{
				ShowMessageWithButtons("请选择录单模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

		    if (File.Exists(filePathEdit.Text))
		    {
		        try
		        {
		            // Shown only if not already visible. DoEvents lets the wait form paint before
		            // the blocking file read.
		            if (!splashManager.IsSplashFormVisible)
		            {
		                splashManager.ShowWaitForm();
		            }
		            Application.DoEvents();

		            DataTable dt;
		            string file = Path.GetExtension(filePathEdit.Text);
		            //单独来读
		            if (".csv" == file)
		            {
		                // CSV input is read through ReadCsv and goes straight on without the
		                // header check below.
		                ReadCsv csv = new ReadCsv(filePathEdit.Text);
		                CreateCsvTable(csv);
		                dt = (DataTable)GetResultTable(csv);
		            }
		            else
		            {
		                //39-导入列数 0-开始列（都是从0开始）1-开始行数
		                dt = ExcelHelper.ExcelToDataTable(filePathEdit.Text, 39, 0, 1);
		                // Expected headers, in template order; position 7, "单号", is the
		                // bill-number column read later.
		                string[] strArr = new string[]
		                {
		                    "收件人姓名", "收件电话", "收件省份", "收件城市", "收件区县",
		                    "收件人详细地址", "大头笔", "单号", "订单号", "到付款", "代收货款", "收件人单位",
		                    "目的地", "收件人邮编", "发件人姓名", "发件电话", "始发地", "发件省份", "发件城市", "发件区县", "发件详细地址", "发件日期", "发件网点", "发件单位", "发件部门", "发件邮编", "创建时间",
		                    "物品类型", "长", "宽", "高", "重量", "付款方式", "运费", "数量", "电子面单类型", "打印状态1", "打印状态", "备注"
		                };
		                // Column count is checked first, then each name by position. On any
		                // mismatch the wait form is closed before the message box so the box is
		                // not left behind it.
		                if (dt.Columns.Count != strArr.Length)
		                {
		                    if (splashManager.IsSplashFormVisible)
		                    {
		                        splashManager.CloseWaitForm();
		                    }
		                    ShowMessageWithButtons("导入模板不正确，请重新下载导入模板填充数据，然后再尝试导入。", AppMessage.MSG0000,
		                        MessageBoxButtons.OK, MessageBoxIcon.Error);
		                    return;
		                }
		                else
		                {
		                    for (int i = 0; i < dt.Columns.Count; i++)
		                    {
		                        if (dt.Columns[i].ColumnName != strArr[i])
		                        {
		                            if (splashManager.IsSplashFormVisible)
		                            {
		                                splashManager.CloseWaitForm();
		                            }
		                            ShowMessageWithButtons("导入模板不正确，请检查导入模板。", AppMessage.MSG0000, MessageBoxButtons.OK,
		                                MessageBoxIcon.Error);
		                            return;
		                        }
		                    }
		                }
		            }

		            // The description tells the user how many rows are being checked.
		            splashManager.SetWaitFormCaption("请稍后");
		            splashManager.SetWaitFormDescription(
		                string.Format("正在检查{0}条运单记录.....", dt.Rows.Count));

		            if (dt.Rows.Count > 0)
		            {
		                // The import button stays disabled while checks are dispatched. It is
		                // re-enabled in this method only when no bill numbers were found, the batch
		                // is too large or an exception is caught.
		                saveButton.Enabled = false;
		                importErrors.Clear();
		                List<string> waitDoBillList = new List<string>();
		                foreach (DataRow r in dt.Rows)
		                {
		                    // Rows whose bill-number column is null or empty are skipped as unfilled.
		                    if (r[7] == DBNull.Value) continue;

		                    if (String.IsNullOrEmpty(r[7].ToString())) continue;
		                    // Spaces are removed from the bill number, e.g. "7500 1234 5678"
		                    // becomes "750012345678".
		                    waitDoBillList.Add(r[7].ToString().Replace(" ", ""));
		                }

		                if (waitDoBillList.Any())
		                {
		                    // A batch over 20000 numbers (e.g. 20001) shows a message and
		                    // dispatches nothing.
		                    if (waitDoBillList.Count > 20000)
		                    {
		                        ShowMessageWithButtons("一次性最大导入20000个单号",
		                            AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
		                        saveButton.Enabled = true;
		                    }
		                    else
		                    {
		                        DispatchBillChecks(waitDoBillList);
		                    }
		                }
		                else
		                {
		                    ShowMessageWithButtons("模板单号都未填写，请正确填写", AppMessage.MSG0000,
		                        MessageBoxButtons.OK, MessageBoxIcon.Information);
		                    saveButton.Enabled = true;
		                }
		            }
		            else
		            {
		                // An empty table closes the wait form before its message box.
		                if (splashManager != null && splashManager.IsSplashFormVisible)
		                    splashManager.CloseWaitForm();

		                ShowMessageWithButtons("模板无数据，请填写", AppMessage.MSG0000, MessageBoxButtons.OK,
		                    MessageBoxIcon.Information);
		            }
		        }
		        catch (Exception ex)
		        {
		            if (splashManager != null && splashManager.IsSplashFormVisible)
		                splashManager.CloseWaitForm();
		            // Any exception from reading or checking is reported through
		            // ProcessFormException with the current user id, after the wait form is
		            // closed.
		            ProcessFormException(this, ex, GetProjectManagerUserId());
		            saveButton.Enabled = true;
		        }
		        finally
		        {
		            // Runs on every path, including the early returns. The visibility check keeps
		            // an already closed wait form from being closed twice.
		            if (splashManager != null && splashManager.IsSplashFormVisible)
		                splashManager.CloseWaitForm();
		        }
		    }
		    else
		    {
		        // A path that is filled in but does not exist never opens the wait form.
		        ShowMessageWithButtons("该文件不存在，请检查！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
		    }
        }
    }
}
