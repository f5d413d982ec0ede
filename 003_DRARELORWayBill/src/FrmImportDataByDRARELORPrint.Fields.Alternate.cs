/*
 * Lets the user load a spreadsheet of waybills into this form, by file dialog, by dragging a file
 * onto it, or by a Ctrl shortcut, and then checks the sheet before handing its bill codes on.
 * Every entry point writes the chosen path into FilePathEdit and calls ImportBills. ImportBills
 * reads that path into a DataTable and matches its headers against a fixed list of 39 names. It
 * then gathers the values of column 7 from rows that have a first cell and passes them to
 * DispatchBillChecks. ImportButton is disabled for the run, a wait form is shown, and the finally
 * block always closes that wait form.
 */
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
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataByDRARELORPrint : BaseForm
    {
        /// <summary>
        /// Backing field for the public ErrorList property, which reads and replaces it without
        /// copying.
        /// </summary>
        private List<ApplicationErrorInfo> errorList;
        private static readonly string networkArea;
        /// <summary>
        /// Cleared at the start of every import whose sheet has at least one row, so errors from an
        /// earlier run do not carry over.
        /// </summary>
        private readonly List<ApplicationErrorInfo> importErrorList = new List<ApplicationErrorInfo>();
        public static object Obj = new object();
        public Hashtable CheckBillManager = new Hashtable();
        public int BillCodeCount;
        public int BillCodeIndex;
        /// <summary>
        /// Set to the current time on every call to ImportBills, before any validation, so it also
        /// changes when the import is rejected.
        /// </summary>
        public DateTime StartDt;
        private IContainer components;
        private SplitContainerControl splitContainer;
        private LabelControl tipLabel;
        private Panel gridPanel;
        private GridControl gridControl;
        private BandedGridView BillGrid;
        private BandedGridColumn BandedColumn01;
        private BandedGridColumn BandedColumn02;
        private BandedGridColumn BandedColumn03;
        private BandedGridColumn BandedColumn04;
        private BandedGridColumn BandedColumn05;
        private BandedGridColumn BandedColumn06;
        private BandedGridColumn BandedColumn07;
        private BandedGridColumn BandedColumn08;
        private BandedGridColumn BandedColumn09;
        private BandedGridColumn BandedColumn10;
        private BandedGridColumn BandedColumn11;
        private BandedGridColumn BandedColumn12;
        private BandedGridColumn BandedColumn13;
        private BandedGridColumn BandedColumn14;
        private BandedGridColumn BandedColumn15;
        private BandedGridColumn BandedColumn16;
        private BandedGridColumn BandedColumn17;
        private BandedGridColumn BandedColumn18;
        private BandedGridColumn BandedColumn19;
        private BandedGridColumn BandedColumn20;
        private BandedGridColumn BandedColumn21;
        private BandedGridColumn BandedColumn22;
        private BandedGridColumn BandedColumn23;
        private BandedGridColumn BandedColumn24;
        private BandedGridColumn BandedColumn25;
        private BandedGridColumn BandedColumn26;
        private RepositoryItemCheckEdit checkEditRepository;
        private BandedGridColumn BandedColumn27;
        private BandedGridColumn BandedColumn28;
        private RepositoryItemCheckEdit selectCheckRepository;
        private GridView gridView;
        private LabelControl statusLabel;
        private TextEdit FilePathEdit;
        private SimpleButton importButton;
        private SimpleButton ImportButton;
        private SimpleButton openButton;
        private CheckEdit selectAllCheck;
        private BarButtonItem importBarButton;
        private GridBand BandOne;
        private GridBand BandTwo;
        private GridBand BandThree;
        private GridBand BandFour;
        private BandedGridColumn BandedColumn29;
        private GridBand BandFive;
        private GridBand BandSix;
        private Label StatusLabel;
        private LabelControl countLabel;
        private LabelControl infoLabel;
        private SimpleButton clearButton;
        private CheckEdit autoStartCheck;
        private ToolTipController toolTipController;
        private SplashScreenManager SplashManager;

        public List<ApplicationErrorInfo> ErrorList
        {
            get { return errorList; }
            set { errorList = value; }
        }

        /// <summary>
        /// Wires drag, keyboard and load handlers after the designer controls exist. KeyDown only
        /// reaches this form before its child controls if KeyPreview is set elsewhere.
        /// </summary>
        public FrmImportDataByDRARELORPrint()
        {
            InitializeComponent();

            this.DragEnter += new DragEventHandler(FrmImportDataByDRARELORPrint_DragEnter);
            this.KeyDown += new KeyEventHandler(OnKeyDown);
            Load += OnFormLoad;

            // Both check boxes are hidden on every construction, whatever the designer state.
            autoStartCheck.Visible = selectAllCheck.Visible = false;
        }

        /// <summary>
        /// Starts an import as soon as the drag enters the form, using the first .xls/.xlsx path in
        /// the dropped set. The comparison ignores case, so ".XLSX" is accepted, and other
        /// files are skipped without a message.
        /// </summary>
        private void FrmImportDataByDRARELORPrint_DragEnter(object sender, DragEventArgs e)
        {
            string[] strArray;
            int length;
            string item;
            string extension;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                strArray = (string[])e.Data.GetData(DataFormats.FileDrop);
                length = 0;
                while (length < strArray.Length)
                {
                    item = strArray[length];
                    extension = Path.GetExtension(item);
                    if (string.Equals(extension, ".xls", StringComparison.OrdinalIgnoreCase) || string.Equals(extension, ".xlsx", StringComparison.OrdinalIgnoreCase))
                    {
                        FilePathEdit.Text = item;
                        ImportBills(this, null);
                        return;
                    }
                    length++;
                }
            }
        }

        /// <summary>
        /// Each shortcut needs Control alone, because Modifiers is compared for equality;
        /// Ctrl+Shift+O does not match. Each shortcut runs only while its gating button is enabled,
        /// so disabling ImportButton during a check also blocks Ctrl+S.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.O && e.Modifiers == Keys.Control)
            {
                if (importButton.Enabled)
                {
                    BrowseExcelFile(this, null);
                }
            }
            else if (e.KeyCode == Keys.S && e.Modifiers == Keys.Control)
            {
                if (ImportButton.Enabled)
                {
                    ImportBills(this, null);
                }
            }
            else if (e.KeyCode == Keys.Q && e.Modifiers == Keys.Control)
            {
                if (openButton.Enabled)
                {
                    OnImportButtonClick(this, null);
                }
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            Text = $"导入中通打印助手运单Excel（{networkArea}）";
            // Adds a Count summary under the bill code column, formatted through "{0}"; with 150
            // grid rows it shows the count 150 inside the footer text.
            BillGrid.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].Summary.Add(DevExpress.Data.SummaryItemType.Count, "BILL_CODE", "总计:{0}条");
            // Restores the last stored Excel path from the parameter store, so ImportBills can run
            // without browsing when that file still exists.
            FilePathEdit.Text = parameterBL.Parameter(parameterBL.ParameterExcelData);
            // Stores the Value returned for this network as invariant-culture text.
            // BrowseExcelFile later parses this label back to an integer.
            countLabel.Text = DRARELORScanDictionaryEntity.Instance.GetNetColor(WayBillCommon.GetDRARELORNetworkNo()).Value.ToString(CultureInfo.InvariantCulture);
            // Shown modally on every load, so the tooltip below appears only after the message box
            // is closed.
            MessageBox.Show("1.寄件省份必须是网点所在省份，否则无法导入，当前网点所在区域为：" + networkArea + "。\r\n\r\n2.使用中通打印助手导出的运单模板，不要随意编辑一个Excel就导入。", AppMessage.MSG0000);
            // Shows the drag-and-drop hint under importButton for 3000 ms.
            TooltipHelper.ShowTip(importButton, "支持文件拖拽到窗体进行导入", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 3000, true, DevExpress.Utils.ToolTipIconType.None, null, 0);
        }

        private void OnImportBillClick(object a, EventArgs b)
        {
            // Opens the main form's tab registered as "ImportBill"; this form keeps no state of
            // its own for it.
            frmMain.Instance.OpenTabView("ImportBill");
        }

        /// <summary>
        /// Lets the user pick an .xls or .xlsx file, writes its path into FilePathEdit and asks for
        /// confirmation before calling ImportBills. Cancelling the dialog leaves FilePathEdit
        /// unchanged.
        /// </summary>
        private void BrowseExcelFile(object a, EventArgs b)
        {
            OpenFileDialog dialog = new OpenFileDialog
            {
                Filter = "Excel文件|*.xls;*.xlsx"
            };

            try
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FilePathEdit.Text = dialog.FileName;
                    int number = 0;
                    string @object = "是否立刻开始导入？";
                    // Adds the extra warning line only when the label parses as an integer of zero
                    // or less. With "0" or "-3" the line is added, with "12" it is not, and text
                    // that does not parse, such as "", adds nothing.
                    if (int.TryParse(countLabel.Text, out number) && number <= 0)
                    {
                        @object += Environment.NewLine + "账号已经欠费，无法订阅短信";
                    }
                    if (MessageBox.Show(@object, AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
                    {
                        return;
                    }
                    ImportBills(this, null);
                }
            }
            finally
            {
                // Disposing in finally frees the dialog even when ImportBills, which runs inside
                // this try, throws.
                if (dialog != null)
                {
                    dialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Validates the path and the sheet layout, then collects bill codes for
        /// DispatchBillChecks. Every rejection shows a message and returns, and exceptions go to
        /// ProcessException.
        /// </summary>
        private void ImportBills(object a, EventArgs b)
        {
            StartDt = DateTime.Now;
            // The emptiness check trims the text, but File.Exists below gets the untrimmed path.
            if (string.IsNullOrEmpty(FilePathEdit.Text.Trim()))
            {
                MessageBox.Show("请选择录单模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!File.Exists(FilePathEdit.Text))
            {
                MessageBox.Show("该文件不存在，请检查！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                if (!SplashManager.IsSplashFormVisible)
                {
                    SplashManager.ShowWaitForm();
                }
                // Lets the wait form paint before the blocking read below.
                Application.DoEvents();
                DataTable strArrays;
                // The extension comparison here is case-sensitive, so "DATA.CSV" goes to the Excel
                // branch.
                if (Path.GetExtension(FilePathEdit.Text) == ".csv")
                {
                    ReadCsv csv = new ReadCsv(FilePathEdit.Text);
                    csv.Read();
                    strArrays = csv.DataTable;
                }
                else
                {
                    strArrays = ExcelHelper.ExcelToDataTable(FilePathEdit.Text, 36, 0, 1);
                    string[] arr1 = new string[] { "收件人姓名", "收件电话", "收件省份", "收件城市", "收件区县", "收件人详细地址", "大头笔", "单号", "订单号", "到付款", "代收货款", "收件人单位", "目的地", "收件人邮编", "发件人姓名", "发件电话", "始发地", "发件省份", "发件城市", "发件区县", "发件详细地址", "发件日期", "发件网点", "发件单位", "发件部门", "发件邮编", "创建时间", "物品类型", "长", "宽", "高", "重量", "付款方式", "运费", "数量", "电子面单类型", "打印状态1", "打印状态", "备注" };
                    // The sheet must have exactly as many columns as arr1's 39 names. A 38-column
                    // sheet is rejected here before any names are compared.
                    if (strArrays.Columns.Count != arr1.Length)
                    {
                        SplashManager.CloseWaitForm();
                        MessageBox.Show("导入模板不正确，请重新下载导入模板填充数据，然后再尝试导入。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // Names are compared in order and by exact text, so two swapped columns or an
                    // extra trailing space in a header reject the file.
                    for (int i = 0; i < strArrays.Columns.Count; i++)
                    {
                        if (strArrays.Columns[i].ColumnName != arr1[i])
                        {
                            SplashManager.CloseWaitForm();
                            MessageBox.Show("导入模板不正确，请检查导入模板。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }
                SplashManager.SetWaitFormCaption("请稍后");
                SplashManager.SetWaitFormDescription(string.Format("正在检查{0}条运单记录.....", strArrays.Rows.Count));
                // An empty table skips the whole check path and only closes the wait form and
                // shows the no-data message.
                if (strArrays.Rows.Count > 0)
                {
                    // Disabled before the checks start. Each branch below that rejects the codes
                    // re-enables it, and the DispatchBillChecks branch leaves it as that method
                    // sets it.
                    ImportButton.Enabled = false;
                    importErrorList.Clear();
                    List<string> strs = new List<string>();
                    foreach (DataRow dataRow in strArrays.Rows)
                    {
                        // A row counts only if its first cell is neither DBNull nor empty text.
                        // Rows with a blank bill code but a filled first cell are still collected,
                        // as empty strings.
                        if (dataRow[0] == DBNull.Value)
                        {
                            continue;
                        }
                        if (string.IsNullOrEmpty(dataRow[0].ToString()))
                        {
                            continue;
                        }
                        // Column 7 lines up with the eighth expected header. Only ASCII spaces are
                        // removed, so "12 34 56" becomes "123456" while tabs remain.
                        strs.Add(dataRow[7].ToString().Replace(" ", ""));
                    }
                    // At least one non-empty code is required; a sheet whose collected codes are
                    // all "" gets the blank-code message instead.
                    if (strs.Any(q => !string.IsNullOrEmpty(q)))
                    {
                        // The limit counts every collected entry, empty ones included, so 19,990
                        // codes plus 11 blank entries (20,001) are rejected.
                        if (strs.Count > 20000)
                        {
                            MessageBox.Show("一次性最大导入20000个单号", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            ImportButton.Enabled = true;
                        }
                        else
                        {
                            DispatchBillChecks(strs);
                        }
                    }
                    else
                    {
                        MessageBox.Show("模板单号都未填写，请正确填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        ImportButton.Enabled = true;
                    }
                }
                else
                {
                    // Closed here before the message box so the wait form does not cover it; the
                    // finally block then finds it already closed.
                    if (SplashManager != null && SplashManager.IsSplashFormVisible)
                    {
                        SplashManager.CloseWaitForm();
                    }
                    MessageBox.Show("模板无数据，请填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }
            catch (Exception exception)
            {
                // The wait form is closed before ProcessException runs, so any dialog it raises is
                // not hidden behind the wait form.
                if (SplashManager != null && SplashManager.IsSplashFormVisible)
                {
                    SplashManager.CloseWaitForm();
                }
                ProcessException(this, exception, MethodBase.GetCurrentMethod());
                return;
            }
            finally
            {
                // Runs on every exit, including the validation returns and after
                // DispatchBillChecks returns, so no path leaves the wait form open.
                if (SplashManager != null && SplashManager.IsSplashFormVisible)
                {
                    SplashManager.CloseWaitForm();
                }
            }
        }
    }
}
