/*
 * Imports an Excel sheet of waybill rows into one of five local scan tables (receive, send,
 * arrival, dispatch or bag). The table is chosen by whichever grid view the owning
 * FrmBarcodeReaderScan is showing when this form is built. The constructor loads lookup tables
 * from the user-center SQLite database and copies the active scan control's query text; Load binds
 * that query's result to the grid and creates the two error tables. Saving reads the sheet, checks
 * its column titles against a fixed template, validates every row into errorInfoDataTable, and
 * writes nothing if any error was found. Otherwise all rows are added in one transaction on
 * dbHelper through the public fields of the matching scan control, the grids are refreshed, and
 * for three kinds the intercepted waybills are listed to the user.
 */
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DotNet.Model;
using DotNet.Business;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Utilities;
using DRARELOR.Scan.AttachUpload.Observer;
using DRARELOR.Scan.Manager;

namespace DRARELOR.Scan
{
    /// <summary>
    /// Excel数据导入
    /// </summary>
    public class FrmImportExcel : BaseForm
    {
        #region 变量，属性
        /// <summary>
        /// 创建导入错误信息表errorInfoDataTable，用来存储导入的错误信息
        /// </summary>
        public DataTable errorInfoDataTable;

        /// <summary>
        /// 创建导入错误信息表errorInfoDataTableBalanceCheck，用来存储进行网点平账校验的错误信息
        /// </summary>
        public DataTable errorInfoDataTableBalanceCheck;

        /// <summary>
        /// 上网点是否开户：1表示已开户；0表示未开户
        /// </summary>
        private string upperSite_IsOpenAccount = string.Empty;
        #endregion

        /// <summary>
        /// 创建访问本地SqLite数据库ztoUserCenterSqliteConnection连接辅助帮助实例化对象，用于访问用户中心数据库
        /// </summary>
        SqLiteHelper dbHelperForDrarelorUserCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);

        /// <summary>
        /// 创建访问本地SqLite数据库ZtoScanSqliteConnection连接辅助帮助实例化对象
        /// </summary>
        SqLiteHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);

        /// <summary>
        /// 创建一个空DataTable变量，用于准备导入数据
        /// </summary>
        DataTable dt = null;

        /// <summary>
        /// Query text copied from the active scan control in the constructor. GridDataBind runs it
        /// against the parent's scan database on Load and again after each successful import. It
        /// stays empty when the parent's current grid view matches none of the five views.
        /// </summary>
        string cmdStr = string.Empty;


        #region 实例化对象
        /// <summary>
        /// Owning scan form, set only by the constructor that takes it. Load, saving and template
        /// download all dereference it and its five scan controls. A form built with the
        /// parameterless constructor therefore reaches a null dereference in Load, outside Load's
        /// try block.
        /// </summary>
        FrmBarcodeReaderScan frmBarcodeReaderScan = null;
        #endregion

        /// <summary>
        /// 退件编号集合(变量)
        /// </summary>
        List<string> listReturnBillCodes = new List<string>();

        #region 基础数据Tables
        /// <summary>
        /// Organization snapshot. Site names typed in the sheet are matched against FULLNAME to get
        /// ID and CODE: the receive destination, the send next station, and the arrival previous
        /// station and destination.
        /// </summary>
        DataTable tableBaseOrganize = null;
        /// <summary>
        /// User snapshot. A courier code from the sheet must match a CODE row, and that row's
        /// REALNAME must equal the courier name given in the sheet; used by the receive and
        /// dispatch checks.
        /// </summary>
        DataTable tableBaseUser = null;
        /// <summary>
        /// Express-type items. The sheet's express type name is matched against ITEMNAME to get
        /// ITEMCODE; no match leaves the code empty, which is then reported as a row error.
        /// </summary>
        DataTable tableItemsFastType = null;
        /// <summary>
        /// Goods-type items. Names are matched against ITEMNAME exactly and the first matching
        /// row's ITEMCODE is used; all five import kinds look up goods type here.
        /// </summary>
        DataTable tableItemsGoodsType = null;
        /// <summary>
        /// Shift items loaded from the ITEMSZTOCLASS table. A shift name is matched by ITEMNAME to
        /// get its ITEMCODE for receive, send and arrival rows, where the shift is required.
        /// </summary>
        DataTable tableItemsDRARELORClass = null;
        #endregion
        #region 数据缓存赋值
        /// <summary>
        /// 储运中心网点ID
        /// </summary>
        string transferCenter = string.Empty;
        #endregion
        #region 业务变量对接方法
        /// <summary>
        /// 创建SurfaceInvoke类(业务组件)
        /// </summary>
        SurfaceInvoke surfaceInvoke = null;
        #endregion
        #region 重大变量赋值，注意
        /// <summary>
        /// 上一个大宗收件网点（上网点）编号，此值专门用于到件单，因为每个到件单只能是同一个上网点的到件件，必须保持一致
        /// </summary>
        public string upperSiteCode = string.Empty;

        /// <summary>
        /// 上一个大宗收件网点（上网点）名称，此值专门用于到件单，因为每个到件单只能是同一个上网点的到件件，必须保持一致
        /// </summary>
        public string upperSite = string.Empty;
        #endregion
        #region 发件扫描业务逻辑中新增变量(限制发件数),修改时间:2017-01-18
        private string resultSiteResidualAmount = string.Empty;
        private decimal upperSite_ResidualAmount = 0;
        private double maxSpanTime_1 = 1000;
        /// <summary>
        /// Raw string returned by surfaceInvoke in InvokeSiteResidualAmount_1; it is kept as
        /// returned and not parsed here.
        /// </summary>
        private string resultSiteResidualAmount_1 = string.Empty;
        /// <summary>
        /// Raw string returned by InvokeSiteResidualAmount_2, held apart from the first result so
        /// two calls do not overwrite each other.
        /// </summary>
        private string resultSiteResidualAmount_2 = string.Empty;
        #endregion

        #region 控件
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Shows the elapsed time of the last save attempt. It is written in btnSave_Click's
        /// finally block, so it updates even when a check stops the import early.
        /// </summary>
        private System.Windows.Forms.Label lblTime;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnOpenExcel;
        /// <summary>
        /// Holds the chosen path. btnSave_Click trims it and treats a blank value as no file
        /// selected, and it also reads the untrimmed text for the in-use test.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtFileFullPath;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Clickable label whose text the constructor sets to name the active scan kind; clicking
        /// it downloads the template that matches the same kind.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblDownload;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Grid showing the rows returned by cmdStr. GridDataBind replaces its DataSource on Load
        /// and after each committed import, and Load sets its column summaries and widths by column
        /// name.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gridControlImportExcel;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewImportExcel;
        /// <summary>
        /// Wait form shown while saving. Each early exit in btnSave_Click closes it before showing
        /// a message box, and finally closes it again if it is still visible.
        /// </summary>
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManagerImportExcel;
        private System.ComponentModel.IContainer components = null;
        #endregion


        #region 构造函数
        /// <summary>
        /// Builds the controls and loads the five lookup tables from the user-center database once.
        /// Row validation and saving then query only these in-memory DataTables through Select, and
        /// every import made during this form's life uses the same snapshot.
        /// </summary>
        public FrmImportExcel()
        {
            InitializeComponent();
            // The Fill calls run before the overload below sets frmBarcodeReaderScan, because that
            // overload chains to this constructor with this().
            tableBaseOrganize = dbHelperForDrarelorUserCenter.Fill("SELECT * FROM BASEORGANIZE");
            tableBaseUser = dbHelperForDrarelorUserCenter.Fill("SELECT * FROM BASEUSER");
            tableItemsFastType = dbHelperForDrarelorUserCenter.Fill("SELECT * FROM ITEMSFASTTYPE");
            tableItemsGoodsType = dbHelperForDrarelorUserCenter.Fill("SELECT * FROM ITEMSGOODSTYPE");
            tableItemsDRARELORClass = dbHelperForDrarelorUserCenter.Fill("SELECT * FROM ITEMSZTOCLASS");
        }

        /// <summary>
        /// Binds the form to the owning scan form and adapts it to the grid view that form shows.
        /// The five checks compare object references, and whichever one matches supplies the query
        /// text, the window title and the template label. With no match cmdStr stays empty and the
        /// designer title "Excel数据导入" remains.
        /// </summary>
        public FrmImportExcel(FrmBarcodeReaderScan frmBarcodeReaderScan)
            : this()
        {
            this.frmBarcodeReaderScan = frmBarcodeReaderScan;

            // Reference equality: the receive view counts as active only if currentlyGridView is
            // that very view object, not merely a view with the same name.
            if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanRec1.gridViewScanRec)
            {
                cmdStr = frmBarcodeReaderScan.ucScanRec1.cmdStr;
                this.Text = "收件扫描Excel导入";
                lblDownload.Text = "下载收件扫描Excel导入模板";
            }

            if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanSend1.gridViewScanSend)
            {
                cmdStr = frmBarcodeReaderScan.ucScanSend1.cmdStr;
                this.Text = "发件扫描Excel导入";
                lblDownload.Text = "下载发件扫描Excel导入模板";
            }

            if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanCome1.gridViewScanCome)
            {
                cmdStr = frmBarcodeReaderScan.ucScanCome1.cmdStr;
                this.Text = "到件扫描Excel导入";
                lblDownload.Text = "下载到件扫描Excel导入模板";
            }

            if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanDisp1.gridViewScanDisp)
            {
                cmdStr = frmBarcodeReaderScan.ucScanDisp1.cmdStr;
                this.Text = "派件扫描Excel导入";
                lblDownload.Text = "下载派件扫描Excel导入模板";
            }

            // Load recognises the bag view a second way, by the Name "gridViewScanBag", to skip
            // the piece and weight sums.
            if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanBag1.gridViewScanBag)
            {
                cmdStr = frmBarcodeReaderScan.ucScanBag1.cmdStr;
                this.Text = "装袋扫描Excel导入";
                lblDownload.Text = "下载装袋扫描Excel导入模板";
            }
        }
        #endregion


        #region 窗体加载
        /// <summary>
        /// Binds the grid, looks up the transfer-center site for the user's company and creates
        /// surfaceInvoke from the parent's pdaUrl; a failure in these steps only shows a message.
        /// The column setup after the try runs regardless and indexes columns by name, so cmdStr's
        /// result must contain 运单编号, 扫描类型 and 扫描时间, plus 件数 and 重量 outside the bag view. The two
        /// error tables are created last, and btnSave_Click clears and fills errorInfoDataTable, so
        /// it needs Load to have run.
        /// </summary>
        private void FrmImportExcel_Load(object sender, EventArgs e)
        {
            try
            {
                // First bind uses the same query that the import refreshes with later, so the grid
                // shows the already stored scans before anything is imported.
                GridDataBind(cmdStr);

                // transferCenter is read only by the two site-residual-amount calls. surfaceInvoke
                // is created on the next line, so InvokeSiteResidualAmount_1 and _2 need Load to
                // have completed.
                transferCenter = UCHelper.GetSiteOfTransferCenter(BaseSystemInfo.UserInfo.CompanyId);
                surfaceInvoke = new SurfaceInvoke(frmBarcodeReaderScan.pdaUrl);
            }
            catch (Exception ex)
            {
                // Any exception from the three steps above is shown as a message instead of
                // stopping the form; the column setup below still runs.
                XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            //合计
            gridViewImportExcel.Columns["运单编号"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            // The count over waybill numbers appears in the grid footer, which the designer turns
            // on with ShowFooter.
            gridViewImportExcel.Columns["运单编号"].SummaryItem.DisplayFormat = "总计：{0}";
            //非装袋
            if (frmBarcodeReaderScan.currentlyGridView.Name != "gridViewScanBag")
            {
                // Skipped for the bag view, whose imported records carry no piece or weight
                // values.
                gridViewImportExcel.Columns["件数"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gridViewImportExcel.Columns["重量"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            }

            //列宽
            gridViewImportExcel.Columns["运单编号"].Width = 100;
            // Width is in pixels; the frozen 运单编号 column set below stays visible while scrolling
            // sideways.
            gridViewImportExcel.Columns["扫描类型"].Width = 100;
            // "HH" is the 24-hour clock, so 14:05 is displayed as 14:05.
            gridViewImportExcel.Columns["扫描时间"].Width = 130; gridViewImportExcel.Columns["扫描时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";

            //冻结左边列
            gridViewImportExcel.Columns["运单编号"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;

            //表头字体
            gridViewImportExcel.Appearance.HeaderPanel.Font = new Font("Tahoma", 9F);
            gridViewImportExcel.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            //创建错误信息表
            CreatErrorInfoDataTableFromExcel();

            //创建网点平账错误信息表
            CreatErrorInfoDataTableBalanceCheckFromExcel();
        }
        #endregion


        #region Excel数据同步操作
        //浏览加载
        private void btnOpenExcel_Click(object sender, EventArgs e)
        {
            // The dialog is created first and then wrapped in using, so it is disposed after the
            // path has been read. The filter offers only .xls and .xlsx files.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel文件|*.xls;*.xlsx";
            using (OpenFileDialog fileDlg = fileDialog)
            {
                if (fileDlg.ShowDialog() == DialogResult.OK)
                {
                    // The path is stored before asking, so choosing Cancel in the prompt leaves it
                    // in the box for a later click on the save button.
                    txtFileFullPath.Text = fileDlg.FileName;
                    if (XtraMessageBox.Show("是否立刻开始导入？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        // Passes null event args; btnSave_Click reads neither sender nor args, so
                        // this runs exactly the same import as the save button.
                        btnSave_Click(this, null);
                    }
                }
            }
        }

        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every imported receive, send, arrival and dispatch record is stored with PIECE 1.
            // Bag records carry no piece value at all.
            int piece = 1;
            // Start time for the elapsed-time label, which finally computes on every path through
            // the in-use branch.
            DateTime start_ts = DateTime.Now;
            // A trimmed blank path skips everything and shows the prompt at the end of this
            // method.
            if (!string.IsNullOrEmpty(txtFileFullPath.Text.Trim()))
            {
                //Excel文件是否被使用
                if (IsFileInUse(txtFileFullPath.Text))
                {
                    // IsFileInUse returns true when the file exists and can be opened for
                    // exclusive read, so true here lets the import go on and false leads to the
                    // message in the else branch. Inside this try an early return still runs
                    // finally, which closes the wait form, writes the elapsed time and shows any
                    // intercepted waybills.
                    try
                    {
                        // Cleared so errors from an earlier attempt in the same form do not show
                        // up again or block this attempt; the error form is shown whenever this
                        // table has rows.
                        errorInfoDataTable.Clear();
                        // Cleared here because only arrival, dispatch and bag imports add to it,
                        // and finally shows its contents on every exit.
                        listReturnBillCodes.Clear();
                        // Receive import. All five blocks follow one pattern: read the sheet,
                        // require rows, match the column count and titles to a fixed template,
                        // validate every row while collecting errors, stop on any error, then save
                        // all rows in one transaction and refresh both grids.
                        if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanRec1.gridViewScanRec)
                        {
                            #region 收件扫描
                            //显示等待提示
                            if (!splashScreenManagerImportExcel.IsSplashFormVisible)
                                splashScreenManagerImportExcel.ShowWaitForm();
                            // Lets the message loop run so the wait form can paint before the long
                            // synchronous work below runs on the UI thread.
                            Application.DoEvents();

                            //设置等待框属性
                            splashScreenManagerImportExcel.SetWaitFormCaption("请稍后");
                            splashScreenManagerImportExcel.SetWaitFormDescription("开始导入Excel数据...");

                            // The sheet is read after the wait form is shown, so a read failure
                            // goes to the outer catch, which closes the wait form before
                            // reporting.
                            DataTable dtSome = ExcelHelper.ExcelToDataTable(txtFileFullPath.Text.Trim(), 0, 0);
                            //无数据
                            if (dtSome.Rows.Count == 0)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                // A sheet with a header but no data rows stops here, before any
                                // template or row check.
                                XtraMessageBox.Show("模板无数据，请填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // Receive template: nine columns in this order. The count check and
                            // the caption check by position together demand an exact match, so a
                            // reordered, renamed or extra column stops the import. Indexes 0 to 8
                            // used below follow this order.
                            string[] templateStr = { "运单编号", "收件员编号", "收件员", "客户名称", "班次", "目的网点", "重量", "物品类型", "快件类型" };
                            // Example: a sheet with the nine titles plus one extra column has 10
                            // columns and is rejected here before any caption is compared.
                            if (dtSome.Columns.Count != templateStr.Length)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                XtraMessageBox.Show("导入模板不正确，请重新下载导入模板填充数据，然后再尝试导入。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            //列名问题
                            for (int i = 0; i < dtSome.Columns.Count; i++)
                            {
                                // Compares Caption, not ColumnName. For a DataTable column whose
                                // Caption was never set, Caption returns ColumnName, so either
                                // source of the title works.
                                if (dtSome.Columns[i].Caption != templateStr[i])
                                {
                                    //窗体等待关闭
                                    splashScreenManagerImportExcel.CloseWaitForm();
                                    XtraMessageBox.Show("导入模板不正确，请检查导入模板的列标题是否正确。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }

                            //循环Excel数据表中的所有行，进行数据有效性检测
                            for (int i = 0; i < dtSome.Rows.Count; i++)
                            {
                                #region 判断Excel表中必填数据项是否为空
                                //判断Excel表中必填数据项是否为空
                                for (int j = 0; j < dtSome.Columns.Count; j++)
                                {
                                    //运单编号
                                    if (dtSome.Rows[i][0].ToString() == string.Empty)
                                    {
                                        //窗体等待关闭
                                        splashScreenManagerImportExcel.CloseWaitForm();
                                        // Required cells are tested at fixed indexes 0, 1, 2, 4,
                                        // 6, 7 and 8; customer name (3) and destination (5) may be
                                        // blank. The first blank cell found ends the whole import
                                        // with nothing written. The later checks differ: they
                                        // collect errors for all rows before stopping.
                                        XtraMessageBox.Show("Excel表中必填数据项【运单编号】为空，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    //收件员编号
                                    if (dtSome.Rows[i][1].ToString() == string.Empty)
                                    {
                                        //窗体等待关闭
                                        splashScreenManagerImportExcel.CloseWaitForm();
                                        XtraMessageBox.Show("Excel表中必填数据项【收件员编号】为空，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    //收件员
                                    if (dtSome.Rows[i][2].ToString() == string.Empty)
                                    {
                                        //窗体等待关闭
                                        splashScreenManagerImportExcel.CloseWaitForm();
                                        XtraMessageBox.Show("Excel表中必填数据项【收件人】为空，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }

                                    //班次
                                    if (dtSome.Rows[i][4].ToString() == string.Empty)
                                    {
                                        //窗体等待关闭
                                        splashScreenManagerImportExcel.CloseWaitForm();
                                        // The message calls the shift a class name; it refers to
                                        // column 4, 班次.
                                        XtraMessageBox.Show("Excel表中必填数据项【班次名称】为空，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    //重量
                                    if (dtSome.Rows[i][6].ToString() == string.Empty)
                                    {
                                        //窗体等待关闭
                                        splashScreenManagerImportExcel.CloseWaitForm();
                                        XtraMessageBox.Show("Excel表中必填数据项【重量】为空，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    //物品类型
                                    if (dtSome.Rows[i][7].ToString() == string.Empty)
                                    {
                                        //窗体等待关闭
                                        splashScreenManagerImportExcel.CloseWaitForm();
                                        XtraMessageBox.Show("Excel表中必填数据项【物品类型】为空，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    //快件类型
                                    if (dtSome.Rows[i][8].ToString() == string.Empty)
                                    {
                                        //窗体等待关闭
                                        splashScreenManagerImportExcel.CloseWaitForm();
                                        XtraMessageBox.Show("Excel表中必填数据项【快件类型】为空，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                                #endregion

                                #region 属性赋值
                                // Values are copied into public fields of the parent's receive
                                // control, which act as scratch space for the current row. The
                                // lookups and checks below read them back from there.
                                frmBarcodeReaderScan.ucScanRec1.strBillCode = dtSome.Rows[i][0].ToString();
                                frmBarcodeReaderScan.ucScanRec1.receiveManCode = dtSome.Rows[i][1].ToString();
                                frmBarcodeReaderScan.ucScanRec1.receiveMan = dtSome.Rows[i][2].ToString();
                                frmBarcodeReaderScan.ucScanRec1.customerName = dtSome.Rows[i][3].ToString();
                                frmBarcodeReaderScan.ucScanRec1.className = dtSome.Rows[i][4].ToString();
                                frmBarcodeReaderScan.ucScanRec1.dispatchSite = dtSome.Rows[i][5].ToString();
                                // Weight is column 6 for receive.
                                decimal decimalWeight;
                                // A weight that decimal.TryParse rejects, such as "1,5kg", stops
                                // the whole import at once and names the waybill. A parsed weight
                                // is range-checked later. TryParse uses the current culture, so
                                // the decimal separator follows the machine's settings.
                                if (decimal.TryParse(dtSome.Rows[i][6].ToString(), out decimalWeight))
                                {
                                    // A parsed negative or over-100 value is accepted here and
                                    // reported by the range check further down.
                                    frmBarcodeReaderScan.ucScanRec1.weight = decimalWeight;
                                }
                                else
                                {
                                    //窗体等待关闭
                                    splashScreenManagerImportExcel.CloseWaitForm();
                                    // This path bypasses errorInfoDataTable, so errors already
                                    // collected for earlier rows are not shown; only this message
                                    // appears.
                                    XtraMessageBox.Show(string.Format("{0}单号重量填写错误", frmBarcodeReaderScan.ucScanRec1.strBillCode), AppMessage.MSG0000);
                                    return;
                                }
                                frmBarcodeReaderScan.ucScanRec1.goodsTypeName = dtSome.Rows[i][7].ToString();
                                frmBarcodeReaderScan.ucScanRec1.fastTypeName = dtSome.Rows[i][8].ToString();

                                // The enum member's name is taken as text. 称重收件扫描 with
                                // Substring(2, 2) keeps characters 2 and 3, giving 收件, which is
                                // stored as SCAN_TYPE. Renaming the enum member changes the stored
                                // value.
                                frmBarcodeReaderScan.ucScanRec1.scanTypeName = ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2);
                                //班次编码
                                if (tableItemsDRARELORClass.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.className.Replace("'", "''"))).Length != 0)
                                {
                                    // Single quotes in the shift name are doubled before it goes
                                    // into the Select filter, so a name such as a'b becomes 'a''b'
                                    // and still parses as one string literal. The save pass builds
                                    // the same escaped filter, so both passes find the same row.
                                    frmBarcodeReaderScan.ucScanRec1.classCode = tableItemsDRARELORClass.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.className.Replace("'", "''")))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    // An empty classCode is what the shift check below tests for;
                                    // the required-cell check has already rejected a blank name,
                                    // so empty here means no ITEMNAME matched.
                                    frmBarcodeReaderScan.ucScanRec1.classCode = string.Empty;
                                }

                                //物品类型编码ITEMSGOODSTYPE
                                if (tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.goodsTypeName)).Length != 0)
                                {
                                    // Exact ITEMNAME match; when several rows match, the first one
                                    // returned by Select supplies the code, and the same filter is
                                    // evaluated twice.
                                    frmBarcodeReaderScan.ucScanRec1.goodsTypeCode = tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.goodsTypeName))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanRec1.goodsTypeCode = string.Empty;
                                }


                                //快件类型编码ITEMSFASTTYPE
                                if (tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.fastTypeName)).Length != 0)
                                {
                                    // Express-type name to ITEMCODE by exact match. The error text
                                    // below offers 班车件 as an example of an accepted name.
                                    frmBarcodeReaderScan.ucScanRec1.fastTypeCode = tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.fastTypeName))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanRec1.fastTypeCode = string.Empty;
                                }

                                // The destination lookup runs only when a destination is given,
                                // since it may be blank for receive. When it is blank these fields
                                // keep what an earlier row left. That does no harm, because the
                                // destination check runs only for a non-blank name and the save
                                // pass clears them first.
                                if (!string.IsNullOrEmpty(frmBarcodeReaderScan.ucScanRec1.dispatchSite))
                                {
                                    //目的网点id
                                    if (tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.dispatchSite)).Length != 0)
                                    {
                                        // ID and CODE come from two runs of the same FULLNAME
                                        // filter, each taking its first match, so both belong to
                                        // the same organization row.
                                        frmBarcodeReaderScan.ucScanRec1.dispatchSiteId = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.dispatchSite))[0]["ID"].ToString();
                                    }
                                    else
                                    {
                                        frmBarcodeReaderScan.ucScanRec1.dispatchSiteId = string.Empty;

                                    }

                                    //目的网点编码
                                    if (tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.dispatchSite)).Length != 0)
                                    {
                                        frmBarcodeReaderScan.ucScanRec1.dispatchSiteCode = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.dispatchSite))[0]["CODE"].ToString();
                                    }
                                    else
                                    {
                                        frmBarcodeReaderScan.ucScanRec1.dispatchSiteCode = string.Empty;
                                    }
                                }
                                #endregion


                                #region 业务逻辑
                                //同一文状内单号重复
                                for (int k = i + 1; k < dtSome.Rows.Count; k++)
                                {
                                    // Compares this row only with later rows, so each pair is
                                    // reported once, from its earlier row. If rows 0, 2 and 5
                                    // share a number, row 0 adds two entries and row 2 adds one,
                                    // three in all. Matching is exact, case-sensitive string
                                    // equality.
                                    if (frmBarcodeReaderScan.ucScanRec1.strBillCode == dtSome.Rows[k][0].ToString())
                                    {
                                        DataRow dr = errorInfoDataTable.NewRow();
                                        dr["运单编号"] = frmBarcodeReaderScan.ucScanRec1.strBillCode;
                                        dr["错误信息"] = "此单号重复";
                                        errorInfoDataTable.Rows.Add(dr);
                                    }
                                }

                                // The courier code must exist in the BASEUSER snapshot. Only when
                                // it does is the stored REALNAME compared with the sheet's name,
                                // so one row gets at most one of these two courier errors.
                                if (tableBaseUser.Select(string.Format("CODE = '{0}'", frmBarcodeReaderScan.ucScanRec1.receiveManCode)).Length == 0)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanRec1.strBillCode;
                                    dr["错误信息"] = "收件员编号填写错误，收件员必须为当前网点下的员工，且收件员姓名必须与编号相对应";
                                    errorInfoDataTable.Rows.Add(dr);
                                }
                                else if (tableBaseUser.Select(string.Format("CODE = '{0}'", frmBarcodeReaderScan.ucScanRec1.receiveManCode))[0]["REALNAME"].ToString() != frmBarcodeReaderScan.ucScanRec1.receiveMan)
                                {
                                    // A name differing only in spaces or case from REALNAME also
                                    // fails, because the comparison is plain string inequality.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanRec1.strBillCode;
                                    dr["错误信息"] = "收件员名称填写错误，收件员必须为当前网点下的员工，且收件员姓名必须与编号相对应";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                // Empty means the shift lookup above found no ITEMNAME match;
                                // these checks add rows and let validation continue with the next
                                // check.
                                if (frmBarcodeReaderScan.ucScanRec1.classCode == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanRec1.strBillCode;
                                    dr["错误信息"] = "班次类型填写错误";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                // Same rule for goods type: empty code after a non-blank name
                                // means the name is not in ITEMSGOODSTYPE.
                                if (frmBarcodeReaderScan.ucScanRec1.goodsTypeCode == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanRec1.strBillCode;
                                    dr["错误信息"] = "物品类型填写错误";
                                    errorInfoDataTable.Rows.Add(dr);
                                }


                                // Same rule for express type, checked against ITEMSFASTTYPE.
                                if (frmBarcodeReaderScan.ucScanRec1.fastTypeCode == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanRec1.strBillCode;
                                    dr["错误信息"] = "快件类型填写错误，请填写正确，例如填写【班车件】等。";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                // A destination is optional, but once given it must resolve to an
                                // organization ID.
                                if (frmBarcodeReaderScan.ucScanRec1.dispatchSite != string.Empty)
                                {
                                    if (frmBarcodeReaderScan.ucScanRec1.dispatchSiteId == string.Empty)
                                    {
                                        DataRow dr = errorInfoDataTable.NewRow();
                                        dr["运单编号"] = frmBarcodeReaderScan.ucScanRec1.strBillCode;
                                        dr["错误信息"] = "目的网点名称填写错误";
                                        errorInfoDataTable.Rows.Add(dr);
                                    }
                                }


                                //检测单号是否符合规则 
                                if (!UCHelper.CheckBillRules(frmBarcodeReaderScan.ucScanRec1.strBillCode))
                                {
                                    // UCHelper.CheckBillRules decides the accepted waybill format.
                                    // A false result adds an error, but checking of the row goes
                                    // on, so one row can collect several entries.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanRec1.strBillCode;
                                    dr["错误信息"] = "单号不符合捷远运单编号规则";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                //单号重复性校验
                                if (UCHelper.CheckBillRepeat(frmBarcodeReaderScan.ucScanRec1.strBillCode, "DRARELOR_SCAN_REC"))
                                {
                                    // CheckBillRepeat is given this block's target table name,
                                    // DRARELOR_SCAN_REC. Each block passes its own scan table
                                    // name, and a hit is reported as already stored.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanRec1.strBillCode;
                                    dr["错误信息"] = "该运单编号已经扫描入库，请勿重复导入。";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                //检测重量
                                if (frmBarcodeReaderScan.ucScanRec1.weight < decimal.Zero)
                                {
                                    // Weight must lie from 0 to 100 inclusive: -0.5 fails the
                                    // first test, 100.5 fails the second, and exactly 0 or 100
                                    // passes. The else-if means a row gets at most one weight
                                    // error.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanRec1.strBillCode;
                                    dr["错误信息"] = "重量不能小于0";
                                    errorInfoDataTable.Rows.Add(dr);
                                }
                                else if (frmBarcodeReaderScan.ucScanRec1.weight > 100m)
                                {
                                    // The bound is the literal 100m, matching the 100kg named in
                                    // the message.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanRec1.strBillCode;
                                    dr["错误信息"] = "重量不能超过最大值（100kg）";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                #endregion

                                //设置等待框描述
                                splashScreenManagerImportExcel.SetWaitFormDescription(string.Format("正在检查Excel数据：{0}/{1}", (i + 1).ToString(), dtSome.Rows.Count.ToString()));
                            }

                            //如果错误数据表中有错误数据
                            if (errorInfoDataTable.Rows.Count > 0)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                // Any collected error ends the import before a transaction starts,
                                // so the database is untouched. FrmImportError is shown modally
                                // with this form passed in; the user corrects the sheet and saves
                                // again.
                                FrmImportError frmImportError = new FrmImportError(this);
                                frmImportError.ShowDialog();
                                return;
                            }


                            //开启事务
                            dbHelper.BeginTransaction();

                            //处理Excel数据
                            DRARELOR_SCAN_RECManager drarelorScanRecManager = new DRARELOR_SCAN_RECManager(dbHelper);
                            // Cleared before the save loop because the destination fields are set
                            // only for rows that have a destination. Without this, the last
                            // validated row's destination would be written onto a following row
                            // that has none.
                            frmBarcodeReaderScan.ucScanRec1.dispatchSiteId = string.Empty;
                            frmBarcodeReaderScan.ucScanRec1.dispatchSiteCode = string.Empty;
                            // This inner try covers only the add loop; the commit has its own
                            // handler below.
                            try
                            {
                            // Second pass over the same rows once validation has passed. Lookups
                            // index [0] directly and Convert.ToDecimal parses the weight, relying
                            // on the first pass having proved each match and number. A lookup with
                            // no match would throw here and roll back.
                            for (int i = 0; i < dtSome.Rows.Count; i++)
                            {
                                #region 解析Excel数据记赋值
                                //解析Excel数据记赋值
                                frmBarcodeReaderScan.ucScanRec1.strBillCode = dtSome.Rows[i][0].ToString();
                                frmBarcodeReaderScan.ucScanRec1.receiveManCode = dtSome.Rows[i][1].ToString();
                                frmBarcodeReaderScan.ucScanRec1.receiveMan = dtSome.Rows[i][2].ToString();
                                frmBarcodeReaderScan.ucScanRec1.customerName = dtSome.Rows[i][3].ToString();
                                frmBarcodeReaderScan.ucScanRec1.className = dtSome.Rows[i][4].ToString();
                                frmBarcodeReaderScan.ucScanRec1.dispatchSite = dtSome.Rows[i][5].ToString();
                                // Convert.ToDecimal and decimal.TryParse both parse with the
                                // current culture, so a weight that passed validation converts the
                                // same way here.
                                frmBarcodeReaderScan.ucScanRec1.weight = Convert.ToDecimal(dtSome.Rows[i][6].ToString());
                                frmBarcodeReaderScan.ucScanRec1.goodsTypeName = dtSome.Rows[i][7].ToString();
                                frmBarcodeReaderScan.ucScanRec1.fastTypeName = dtSome.Rows[i][8].ToString();

                                //给基础属性赋值
                                //班次编码
                                frmBarcodeReaderScan.ucScanRec1.classCode = tableItemsDRARELORClass.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.className.Replace("'", "''")))[0]["ITEMCODE"].ToString();

                                //扫描类型
                                frmBarcodeReaderScan.ucScanRec1.scanTypeName = ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2);

                                //物品类型编码ITEMSGOODSTYPE
                                frmBarcodeReaderScan.ucScanRec1.goodsTypeCode = tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.goodsTypeName))[0]["ITEMCODE"].ToString();

                                //快件类型编码ITEMSFASTTYPE
                                frmBarcodeReaderScan.ucScanRec1.fastTypeCode = tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.fastTypeName))[0]["ITEMCODE"].ToString();

                                if (!string.IsNullOrEmpty(frmBarcodeReaderScan.ucScanRec1.dispatchSite))
                                {
                                    //目的网点id
                                    frmBarcodeReaderScan.ucScanRec1.dispatchSiteId = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.dispatchSite))[0]["ID"].ToString();
                                    //目的网点编码
                                    frmBarcodeReaderScan.ucScanRec1.dispatchSiteCode = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanRec1.dispatchSite))[0]["CODE"].ToString();
                                }
                                #endregion


                                #region 保存当前记录
                                //保存当前记录
                                DRARELOR_SCAN_RECEntity drarelorScanRecEntity = new DRARELOR_SCAN_RECEntity();
                                // Scanner identity and scan site come from the logged-in user in
                                // BaseSystemInfo, not from the sheet.
                                drarelorScanRecEntity.BILL_CODE = frmBarcodeReaderScan.ucScanRec1.strBillCode;
                                drarelorScanRecEntity.OWNER_BAG_NO = frmBarcodeReaderScan.ucScanRec1.strBagNo;
                                drarelorScanRecEntity.DISPATCH_OR_SEND_MAN_CODE = frmBarcodeReaderScan.ucScanRec1.receiveManCode;
                                drarelorScanRecEntity.DISPATCH_OR_SEND_MAN = frmBarcodeReaderScan.ucScanRec1.receiveMan;
                                drarelorScanRecEntity.CUSTOMER_NAME = frmBarcodeReaderScan.ucScanRec1.customerName;
                                drarelorScanRecEntity.SCAN_TYPE = frmBarcodeReaderScan.ucScanRec1.scanTypeName;
                                drarelorScanRecEntity.CLASS = frmBarcodeReaderScan.ucScanRec1.className;
                                drarelorScanRecEntity.CLASS_CODE = frmBarcodeReaderScan.ucScanRec1.classCode;
                                // SCAN_DATE is taken as each row is built, so rows in one import
                                // carry slightly increasing times rather than one shared time.
                                drarelorScanRecEntity.SCAN_DATE = DateTime.Now;
                                if (frmBarcodeReaderScan.ucScanRec1.dispatchSiteId != string.Empty)
                                {
                                    // DISPATCH_ID is set only when a destination was found;
                                    // Convert.ToDecimal turns the ID text from BASEORGANIZE into a
                                    // decimal. With no destination the entity keeps its default
                                    // for this field.
                                    drarelorScanRecEntity.DISPATCH_ID = Convert.ToDecimal(frmBarcodeReaderScan.ucScanRec1.dispatchSiteId);
                                }
                                drarelorScanRecEntity.DISPATCH_CODE = frmBarcodeReaderScan.ucScanRec1.dispatchSiteCode;
                                drarelorScanRecEntity.DISPATCH_SITE = frmBarcodeReaderScan.ucScanRec1.dispatchSite;
                                // piece is the constant 1 set at the top of this method; the sheet
                                // has no piece column.
                                drarelorScanRecEntity.PIECE = piece;
                                drarelorScanRecEntity.WEIGHT = frmBarcodeReaderScan.ucScanRec1.weight;
                                drarelorScanRecEntity.GOODS_TYPE = frmBarcodeReaderScan.ucScanRec1.goodsTypeName;
                                drarelorScanRecEntity.GOODS_TYPE_CODE = frmBarcodeReaderScan.ucScanRec1.goodsTypeCode;
                                drarelorScanRecEntity.FAST_TYPE = frmBarcodeReaderScan.ucScanRec1.fastTypeName;
                                drarelorScanRecEntity.FAST_TYPE_CODE = frmBarcodeReaderScan.ucScanRec1.fastTypeCode;
                                drarelorScanRecEntity.SCAN_MAN_CODE = BaseSystemInfo.UserInfo.Code;
                                drarelorScanRecEntity.SCAN_MAN = BaseSystemInfo.UserInfo.RealName;
                                // CompanyId is text converted with Convert.ToDecimal, so a
                                // non-numeric company ID throws inside the transaction and the add
                                // loop is rolled back.
                                drarelorScanRecEntity.SCAN_SITE_ID = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
                                drarelorScanRecEntity.SCAN_SITE_CODE = BaseSystemInfo.UserInfo.CompanyCode;
                                drarelorScanRecEntity.SCAN_SITE = BaseSystemInfo.UserInfo.CompanyName;
                                // All five imports store the same DATA_FROM value, "4".
                                drarelorScanRecEntity.DATA_FROM = "4";

                                // Every block passes the same two false flags to Add. The manager
                                // was built on dbHelper, the helper whose transaction was begun
                                // above.
                                drarelorScanRecManager.Add(drarelorScanRecEntity, false, false);

                                #region 清空属性的值
                                // Scratch fields are reset after each row so no value from this
                                // row reaches the next one.
                                frmBarcodeReaderScan.ucScanRec1.strBillCode = string.Empty;
                                frmBarcodeReaderScan.ucScanRec1.receiveManCode = string.Empty;
                                frmBarcodeReaderScan.ucScanRec1.receiveMan = string.Empty;
                                frmBarcodeReaderScan.ucScanRec1.customerName = string.Empty;
                                frmBarcodeReaderScan.ucScanRec1.className = string.Empty;
                                frmBarcodeReaderScan.ucScanRec1.dispatchSite = string.Empty;
                                frmBarcodeReaderScan.ucScanRec1.weight = decimal.Zero;
                                frmBarcodeReaderScan.ucScanRec1.goodsTypeName = string.Empty;
                                frmBarcodeReaderScan.ucScanRec1.fastTypeName = string.Empty;

                                // The derived codes and site fields are reset too, not just the
                                // sheet values, because the next row's destination fields are set
                                // only conditionally.
                                frmBarcodeReaderScan.ucScanRec1.scanTypeName = string.Empty;
                                frmBarcodeReaderScan.ucScanRec1.classCode = string.Empty;
                                frmBarcodeReaderScan.ucScanRec1.goodsTypeCode = string.Empty;
                                frmBarcodeReaderScan.ucScanRec1.fastTypeCode = string.Empty;
                                frmBarcodeReaderScan.ucScanRec1.dispatchSiteId = string.Empty;
                                frmBarcodeReaderScan.ucScanRec1.dispatchSiteCode = string.Empty;
                                #endregion
                                #endregion

                                //设置等待框描述
                                splashScreenManagerImportExcel.SetWaitFormDescription(string.Format("正在导入Excel数据：{0}/{1}", i.ToString(), dtSome.Rows.Count.ToString()));
                            }
                            }
                            catch
                            {
                                //回滚事务
                                dbHelper.RollbackTransaction();
                                // Rethrown to the outer catch, which closes the wait form and
                                // reports through ProcessException; neither grid is refreshed in
                                // this case.
                                throw;
                            }

                            //提交事务
                            try
                            {
                                // If the commit fails, the transaction is rolled back, the
                                // exception is logged and passed on so the user is told.
                                dbHelper.CommitTransaction();
                            }
                            catch (Exception ex)
                            {
                                //回滚事务
                                dbHelper.RollbackTransaction();
                                // The failure is written to the log before being rethrown, so it
                                // also reaches ProcessException in the outer catch.
                                LogUtil.WriteException(ex);
                                throw;
                            }

                            try
                            {
                                // Refreshes this form's grid with cmdStr. A failure here only
                                // shows a message, since the rows are already committed; the
                                // parent's receive grid is rebound right after.
                                GridDataBind(cmdStr);
                            }
                            catch (Exception ex)
                            {
                                XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            #region 更新数据集
                            //更新已扫描数据表
                            frmBarcodeReaderScan.ucScanRec1.GridDataBind();
                            #endregion
                            #endregion
                        }


                        // Send import: eight template columns. Bag number (1) and car label (7)
                        // are optional but may not both be filled, and next station is required.
                        // Unlike receive, the add loop has no inner try, so a failure goes to the
                        // outer catch, which calls RollbackTransaction.
                        if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanSend1.gridViewScanSend)
                        {
                            #region 发件扫描
                            //显示等待提示
                            if (!splashScreenManagerImportExcel.IsSplashFormVisible)
                                splashScreenManagerImportExcel.ShowWaitForm();
                            // Same wait-form setup as the receive block, shown only if not already
                            // visible.
                            Application.DoEvents();

                            //设置等待框属性
                            splashScreenManagerImportExcel.SetWaitFormCaption("请稍后");
                            splashScreenManagerImportExcel.SetWaitFormDescription("开始导入Excel数据...");

                            // Same reader call and arguments as every other block.
                            DataTable dtSome = ExcelHelper.ExcelToDataTable(txtFileFullPath.Text.Trim(), 0, 0);
                            //无数据
                            if (dtSome.Rows.Count == 0)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                // Same empty-sheet stop as receive, with a different icon.
                                XtraMessageBox.Show("模板无数据，请填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            //模板与导入数据不相符
                            string[] templateStr = { "运单编号", "袋号", "下一站", "班次", "物品类型", "快件类型", "重量", "车签" };
                            // Indexes used below: 0 waybill, 1 bag, 2 next station, 3 shift, 4
                            // goods type, 5 express type, 6 weight, 7 car label.
                            if (dtSome.Columns.Count != templateStr.Length)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                XtraMessageBox.Show("导入模板不正确，请重新下载导入模板填充数据，然后再尝试导入。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }

                            //列名问题
                            for (int i = 0; i < dtSome.Columns.Count; i++)
                            {
                                // Caption check by position, the same as receive; a mismatch in
                                // any column stops the import.
                                if (dtSome.Columns[i].Caption != templateStr[i])
                                {
                                    //窗体等待关闭
                                    splashScreenManagerImportExcel.CloseWaitForm();
                                    XtraMessageBox.Show("导入模板不正确，请检查导入模板。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }

                            //循环Excel数据表中的所有行，进行数据有效性检测
                            for (int i = 0; i < dtSome.Rows.Count; i++)
                            {
                                #region 判断Excel表中必填数据项是否为空
                                //判断Excel表中必填数据项是否为空
                                for (int j = 0; j < dtSome.Columns.Count; j++)
                                {
                                    //必填项：运单编号、下一站、班次、物品类型、快件类型、重量
                                    if (j != 1 && j != 7)
                                    {
                                        //必填数据判空 
                                        if (dtSome.Rows[i][j].ToString() == string.Empty)
                                        {
                                            //窗体等待关闭
                                            splashScreenManagerImportExcel.CloseWaitForm();
                                            // Every column except bag (1) and car label (7) must
                                            // be non-blank, and the first blank stops the import.
                                            // The message does not name the column, unlike the
                                            // receive block.
                                            XtraMessageBox.Show("Excel表中必填数据项为空，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            return;
                                        }

                                        //袋号和车签只能二选一
                                        if (dtSome.Rows[i][1].ToString() != string.Empty && dtSome.Rows[i][7].ToString() != string.Empty)
                                        {
                                            //窗体等待关闭
                                            splashScreenManagerImportExcel.CloseWaitForm();
                                            // A row with both bag number and car label filled
                                            // stops the import at once and names its waybill,
                                            // before later rows are checked.
                                            XtraMessageBox.Show("Excel表中袋号和车签只能存在一个，运单编号为：" + dtSome.Rows[i][0].ToString() + "，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            return;
                                        }
                                    }
                                }
                                #endregion

                                #region 属性赋值
                                //属性赋值
                                frmBarcodeReaderScan.ucScanSend1.strBillCode = dtSome.Rows[i][0].ToString();
                                // The send control's public fields serve as this row's scratch
                                // space, just as in the receive block.
                                frmBarcodeReaderScan.ucScanSend1.strBagNo = dtSome.Rows[i][1].ToString();
                                frmBarcodeReaderScan.ucScanSend1.nextSite = dtSome.Rows[i][2].ToString();
                                frmBarcodeReaderScan.ucScanSend1.className = dtSome.Rows[i][3].ToString();
                                frmBarcodeReaderScan.ucScanSend1.goodsTypeName = dtSome.Rows[i][4].ToString();
                                frmBarcodeReaderScan.ucScanSend1.fastTypeName = dtSome.Rows[i][5].ToString();
                                // The car label is read from the last column, index 7, though it
                                // is assigned before the weight.
                                frmBarcodeReaderScan.ucScanSend1.strCarCode = dtSome.Rows[i][7].ToString();

                                decimal weight;
                                // Weight is column 6 here. An unparsable value stops the import at
                                // once; a parsed one is range-checked later.
                                if (decimal.TryParse(dtSome.Rows[i][6].ToString(), out weight))
                                {
                                    frmBarcodeReaderScan.ucScanSend1.weight = weight;
                                }
                                else
                                {
                                    //窗体等待关闭
                                    splashScreenManagerImportExcel.CloseWaitForm();
                                    XtraMessageBox.Show(string.Format("{0}单号重量填写错误", frmBarcodeReaderScan.ucScanSend1.strBillCode), AppMessage.MSG0000);
                                    return;
                                }


                                //给基础属性赋值
                                //扫描类型
                                frmBarcodeReaderScan.ucScanSend1.scanTypeName = ScanTypeHelper.EnumScanType.称重发件扫描.ToString().Substring(2, 2);
                                //班次编码
                                if (tableItemsDRARELORClass.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.className)).Length != 0)
                                {
                                    // Before this lookup, scanTypeName is set from 称重发件扫描 with
                                    // Substring(2, 2), giving 发件. No shift match leaves classCode
                                    // empty, reported as a shift error below; with several matches
                                    // the first is used.
                                    frmBarcodeReaderScan.ucScanSend1.classCode = tableItemsDRARELORClass.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.className))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanSend1.classCode = string.Empty;
                                }

                                //物品类型编码ITEMSGOODSTYPE
                                if (tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.goodsTypeName)).Length != 0)
                                {
                                    // Goods-type code by exact ITEMNAME match, empty when nothing
                                    // matches.
                                    frmBarcodeReaderScan.ucScanSend1.goodsTypeCode = tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.goodsTypeName))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanSend1.goodsTypeCode = string.Empty;
                                }

                                //快件类型编码ITEMSFASTTYPE
                                if (tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.fastTypeName)).Length != 0)
                                {
                                    // Express-type code by exact ITEMNAME match, empty when
                                    // nothing matches.
                                    frmBarcodeReaderScan.ucScanSend1.fastTypeCode = tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.fastTypeName))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanSend1.fastTypeCode = string.Empty;
                                }


                                //目的网点id
                                if (tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.nextSite)).Length != 0)
                                {
                                    // The next station must match a FULLNAME. ID and CODE come
                                    // from two runs of the same filter, and an unknown name leaves
                                    // both empty.
                                    frmBarcodeReaderScan.ucScanSend1.nextSiteId = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.nextSite))[0]["ID"].ToString();

                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanSend1.nextSiteId = string.Empty;
                                }


                                //目的网点编码
                                if (tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.nextSite)).Length != 0)
                                {
                                    frmBarcodeReaderScan.ucScanSend1.nextSiteCode = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.nextSite))[0]["CODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanSend1.nextSiteCode = string.Empty;
                                }
                                #endregion


                                #region 业务逻辑
                                //同一文件内单号重复
                                for (int k = i + 1; k < dtSome.Rows.Count; k++)
                                {
                                    // The same later-rows-only scan as in the receive block, so n
                                    // copies of one number give n(n-1)/2 entries: three copies
                                    // give three, four give six.
                                    if (frmBarcodeReaderScan.ucScanSend1.strBillCode == dtSome.Rows[k][0].ToString())
                                    {
                                        DataRow dr = errorInfoDataTable.NewRow();
                                        dr["运单编号"] = frmBarcodeReaderScan.ucScanSend1.strBillCode;
                                        dr["错误信息"] = "此单号重复";
                                        errorInfoDataTable.Rows.Add(dr);
                                    }
                                }



                                // Shift, goods and express checks follow the receive rules; each
                                // empty code adds one row.
                                if (frmBarcodeReaderScan.ucScanSend1.classCode == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanSend1.strBillCode;
                                    dr["错误信息"] = "班次类型填写错误";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                if (frmBarcodeReaderScan.ucScanSend1.goodsTypeCode == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanSend1.strBillCode;
                                    dr["错误信息"] = "物品类型填写错误";
                                    errorInfoDataTable.Rows.Add(dr);
                                }


                                if (frmBarcodeReaderScan.ucScanSend1.fastTypeCode == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanSend1.strBillCode;
                                    dr["错误信息"] = "快件类型填写错误，请填写正确，例如填写【班车件】等。";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                // The next station is required, so an empty ID here comes from a
                                // name that matched no organization row.
                                if (frmBarcodeReaderScan.ucScanSend1.nextSiteId == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanSend1.strBillCode;
                                    dr["错误信息"] = "下一站点名称填写错误";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                //检测单号是否符合规则 
                                if (!UCHelper.CheckBillRules(frmBarcodeReaderScan.ucScanSend1.strBillCode))
                                {
                                    // Same format rule as every other block, through
                                    // UCHelper.CheckBillRules.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanSend1.strBillCode;
                                    dr["错误信息"] = "单号不符合捷远运单编号规则";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                //检测袋号是否符合规则 允许录入为空
                                if (frmBarcodeReaderScan.ucScanSend1.strBagNo != string.Empty)
                                {
                                    // The bag number is optional; when present,
                                    // UCHelper.IsBagBillCode must accept it. This error row puts
                                    // the bag number itself in the 运单编号 column.
                                    if (!UCHelper.IsBagBillCode(frmBarcodeReaderScan.ucScanSend1.strBagNo))
                                    {
                                        DataRow dr = errorInfoDataTable.NewRow();
                                        dr["运单编号"] = frmBarcodeReaderScan.ucScanSend1.strBagNo;
                                        dr["错误信息"] = "袋号不符合捷远运单编号规则";
                                        errorInfoDataTable.Rows.Add(dr);
                                    }
                                }							

                                //检测车签是否符合规则
                                if (frmBarcodeReaderScan.ucScanSend1.strCarCode != string.Empty)
                                {
                                    // The car label is optional; when present,
                                    // UCHelper.IsCarBillCode must accept it, and the error row
                                    // names the waybill.
                                    if (!UCHelper.IsCarBillCode(frmBarcodeReaderScan.ucScanSend1.strCarCode))
                                    {
                                        DataRow dr = errorInfoDataTable.NewRow();
                                        dr["运单编号"] = frmBarcodeReaderScan.ucScanSend1.strBillCode;
                                        dr["错误信息"] = "车签不符合捷远车签规则";
                                        errorInfoDataTable.Rows.Add(dr);
                                    }
                                }

                                //单号重复性校验
                                if (UCHelper.CheckBillRepeat(frmBarcodeReaderScan.ucScanSend1.strBillCode, "DRARELOR_SCAN_SEND"))
                                {
                                    // Checked against DRARELOR_SCAN_SEND, the table this block
                                    // writes.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanSend1.strBillCode;
                                    dr["错误信息"] = "该运单编号已经扫描入库，请勿重复导入。";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                //检测重量
                                if (frmBarcodeReaderScan.ucScanSend1.weight < decimal.Zero)
                                {
                                    // Same inclusive 0 to 100 weight range as receive.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanSend1.strBillCode;
                                    dr["错误信息"] = "重量不能小于0";
                                    errorInfoDataTable.Rows.Add(dr);
                                }
                                else if (frmBarcodeReaderScan.ucScanSend1.weight > 100m)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanSend1.strBillCode;
                                    dr["错误信息"] = "重量不能超过最大值（100kg）";
                                    errorInfoDataTable.Rows.Add(dr);
                                }
                                #endregion

                                //设置等待框描述
                                splashScreenManagerImportExcel.SetWaitFormDescription(string.Format("正在检查Excel数据：{0}/{1}", (i + 1).ToString(), dtSome.Rows.Count.ToString()));
                            }

                            //如果错误数据表中有错误数据
                            if (errorInfoDataTable.Rows.Count > 0)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                // Any error stops here before a transaction starts; FrmImportError
                                // gets this form, as in every block.
                                FrmImportError frmImportError = new FrmImportError(this);
                                frmImportError.ShowDialog();
                                return;
                            }


                            //开启事务
                            dbHelper.BeginTransaction();

                            //处理Excel数据
                            DRARELOR_SCAN_SENDManager drarelorScanSendManager = new DRARELOR_SCAN_SENDManager(dbHelper);
                            // Save pass: lookups index [0] directly, and Convert.ToDecimal parses
                            // both the weight and the next-station ID, relying on validation.
                            // Because the next station is required, PRE_OR_NEX_STA_ID is assigned
                            // for every record.
                            for (int i = 0; i < dtSome.Rows.Count; i++)
                            {
                                #region 解析Excel数据记赋值
                                //解析Excel数据记赋值
                                frmBarcodeReaderScan.ucScanSend1.strBillCode = dtSome.Rows[i][0].ToString();
                                frmBarcodeReaderScan.ucScanSend1.strBagNo = dtSome.Rows[i][1].ToString();
                                frmBarcodeReaderScan.ucScanSend1.nextSite = dtSome.Rows[i][2].ToString();
                                frmBarcodeReaderScan.ucScanSend1.className = dtSome.Rows[i][3].ToString();
                                frmBarcodeReaderScan.ucScanSend1.goodsTypeName = dtSome.Rows[i][4].ToString();
                                frmBarcodeReaderScan.ucScanSend1.fastTypeName = dtSome.Rows[i][5].ToString();
                                // Parsed with the current culture, like the TryParse that accepted
                                // it.
                                frmBarcodeReaderScan.ucScanSend1.weight = Convert.ToDecimal(dtSome.Rows[i][6].ToString());
                                // The car label may be empty; only one of bag and car label can be
                                // filled after validation.
                                frmBarcodeReaderScan.ucScanSend1.strCarCode = dtSome.Rows[i][7].ToString();

                                //给基础属性赋值
                                //扫描类型
                                frmBarcodeReaderScan.ucScanSend1.scanTypeName = ScanTypeHelper.EnumScanType.称重发件扫描.ToString().Substring(2, 2);
                                //班次编码
                                frmBarcodeReaderScan.ucScanSend1.classCode = tableItemsDRARELORClass.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.className))[0]["ITEMCODE"].ToString();

                                //物品类型编码ITEMSGOODSTYPE
                                frmBarcodeReaderScan.ucScanSend1.goodsTypeCode = tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.goodsTypeName))[0]["ITEMCODE"].ToString();

                                //快件类型编码ITEMSFASTTYPE
                                frmBarcodeReaderScan.ucScanSend1.fastTypeCode = tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.fastTypeName))[0]["ITEMCODE"].ToString();

                                //目的网点id
                                frmBarcodeReaderScan.ucScanSend1.nextSiteId = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.nextSite))[0]["ID"].ToString();

                                //目的网点编码
                                frmBarcodeReaderScan.ucScanSend1.nextSiteCode = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanSend1.nextSite))[0]["CODE"].ToString();
                                #endregion


                                #region 保存当前记录
                                //保存当前记录
                                DRARELOR_SCAN_SENDEntity drarelorScanSendEntity = new DRARELOR_SCAN_SENDEntity();
                                // Bag number and car label are stored as given, either of them
                                // possibly empty. The next station goes into the PRE_OR_NEX_STA
                                // fields.
                                drarelorScanSendEntity.BILL_CODE = frmBarcodeReaderScan.ucScanSend1.strBillCode;
                                drarelorScanSendEntity.OWNER_BAG_NO = frmBarcodeReaderScan.ucScanSend1.strBagNo;
                                drarelorScanSendEntity.CAR_CODE = frmBarcodeReaderScan.ucScanSend1.strCarCode;
                                drarelorScanSendEntity.CLASS = frmBarcodeReaderScan.ucScanSend1.className;
                                drarelorScanSendEntity.CLASS_CODE = frmBarcodeReaderScan.ucScanSend1.classCode;
                                drarelorScanSendEntity.SCAN_TYPE = frmBarcodeReaderScan.ucScanSend1.scanTypeName;
                                drarelorScanSendEntity.SCAN_DATE = DateTime.Now;
                                // A failure to convert the ID text reaches the outer catch, which
                                // rolls back.
                                drarelorScanSendEntity.PRE_OR_NEX_STA_ID = Convert.ToDecimal(frmBarcodeReaderScan.ucScanSend1.nextSiteId);
                                drarelorScanSendEntity.PRE_OR_NEX_STA_CODE = frmBarcodeReaderScan.ucScanSend1.nextSiteCode;
                                drarelorScanSendEntity.PRE_OR_NEXT_STATION = frmBarcodeReaderScan.ucScanSend1.nextSite;
                                // PIECE is the constant 1, as in receive.
                                drarelorScanSendEntity.PIECE = piece;
                                drarelorScanSendEntity.WEIGHT = frmBarcodeReaderScan.ucScanSend1.weight;
                                drarelorScanSendEntity.GOODS_TYPE = frmBarcodeReaderScan.ucScanSend1.goodsTypeName;
                                drarelorScanSendEntity.GOODS_TYPE_CODE = frmBarcodeReaderScan.ucScanSend1.goodsTypeCode;
                                drarelorScanSendEntity.FAST_TYPE = frmBarcodeReaderScan.ucScanSend1.fastTypeName;
                                drarelorScanSendEntity.FAST_TYPE_CODE = frmBarcodeReaderScan.ucScanSend1.fastTypeCode;
                                drarelorScanSendEntity.SCAN_MAN_CODE = BaseSystemInfo.UserInfo.Code;
                                drarelorScanSendEntity.SCAN_MAN = BaseSystemInfo.UserInfo.RealName;
                                drarelorScanSendEntity.SCAN_SITE_ID = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
                                drarelorScanSendEntity.SCAN_SITE_CODE = BaseSystemInfo.UserInfo.CompanyCode;
                                drarelorScanSendEntity.SCAN_SITE = BaseSystemInfo.UserInfo.CompanyName;
                                drarelorScanSendEntity.DATA_FROM = "4";

                                // Same Add flags as the other blocks; the manager shares dbHelper.
                                drarelorScanSendManager.Add(drarelorScanSendEntity, false, false);

                                // Sheet values are reset with "" here, which is the same value as
                                // string.Empty.
                                frmBarcodeReaderScan.ucScanSend1.strBillCode = "";
                                frmBarcodeReaderScan.ucScanSend1.strBagNo = "";
                                frmBarcodeReaderScan.ucScanSend1.nextSite = "";
                                frmBarcodeReaderScan.ucScanSend1.className = "";
                                frmBarcodeReaderScan.ucScanSend1.goodsTypeName = "";
                                frmBarcodeReaderScan.ucScanSend1.fastTypeName = "";
                                frmBarcodeReaderScan.ucScanSend1.weight = 0;
                                frmBarcodeReaderScan.ucScanSend1.scanTypeName = string.Empty;
                                // The car label and scan type are reset so the next row starts
                                // clean.
                                frmBarcodeReaderScan.ucScanSend1.strCarCode = string.Empty;

                                frmBarcodeReaderScan.ucScanSend1.classCode = string.Empty;
                                frmBarcodeReaderScan.ucScanSend1.goodsTypeCode = string.Empty;
                                frmBarcodeReaderScan.ucScanSend1.fastTypeCode = string.Empty;
                                frmBarcodeReaderScan.ucScanSend1.nextSiteId = string.Empty;
                                frmBarcodeReaderScan.ucScanSend1.nextSiteCode = string.Empty;

                                #endregion
                                //设置等待框描述
                                splashScreenManagerImportExcel.SetWaitFormDescription(string.Format("正在导入Excel数据：{0}/{1}", i.ToString(), dtSome.Rows.Count.ToString()));
                            }

                            //提交事务
                            try
                            {
                                // On success all send rows become visible at once; nothing was
                                // committed row by row.
                                dbHelper.CommitTransaction();
                            }
                            catch (Exception ex)
                            {
                                //回滚事务
                                dbHelper.RollbackTransaction();
                                LogUtil.WriteException(ex);
                                // Rethrown after logging; the outer catch then closes the wait
                                // form and reports.
                                throw;
                            }


                            try
                            {
                                // Refreshes this grid with cmdStr, then rebinds the parent's send
                                // grid; a failure in this bind only shows a message.
                                GridDataBind(cmdStr);
                            }
                            catch (Exception ex)
                            {
                                XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            #region 更新数据集
                            //更新已扫描数据表
                            frmBarcodeReaderScan.ucScanSend1.GridDataBind();
                            #endregion
                            #endregion
                        }


                        // Arrival import: eight columns, where bag (1) and destination (4) may be
                        // blank and previous station (2) is required. After the per-row checks it
                        // also stops while errorInfoDataTableBalanceCheck has rows. After saving
                        // it collects intercepted waybills.
                        if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanCome1.gridViewScanCome)
                        {
                            #region 到件扫描
                            //显示等待提示
                            if (!splashScreenManagerImportExcel.IsSplashFormVisible)
                                splashScreenManagerImportExcel.ShowWaitForm();
                            // Same wait-form setup as the other blocks.
                            Application.DoEvents();

                            //设置等待框属性
                            splashScreenManagerImportExcel.SetWaitFormCaption("请稍后");
                            splashScreenManagerImportExcel.SetWaitFormDescription("开始导入Excel数据...");


                            // The sheet is read again on each save; nothing is cached between
                            // attempts.
                            DataTable dtSome = ExcelHelper.ExcelToDataTable(txtFileFullPath.Text.Trim(), 0, 0);
                            //无数据
                            if (dtSome.Rows.Count == 0)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                XtraMessageBox.Show("模板无数据，请填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            //模板与导入数据不相符
                            string[] strEx = { "运单编号", "袋号", "上一站", "班次", "目的网点", "物品类型", "快件类型", "重量" };
                            // Indexes: 0 waybill, 1 bag, 2 previous station, 3 shift, 4
                            // destination, 5 goods type, 6 express type, 7 weight. Weight is last
                            // here, unlike send.
                            if (dtSome.Columns.Count != strEx.Length)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                XtraMessageBox.Show("导入模板不正确，请重新下载导入模板填充数据，然后再尝试导入。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }

                            //列名问题
                            for (int i = 0; i < dtSome.Columns.Count; i++)
                            {
                                // Titles must match position by position, the same as the other
                                // blocks.
                                if (dtSome.Columns[i].Caption != strEx[i])
                                {
                                    //窗体等待关闭
                                    splashScreenManagerImportExcel.CloseWaitForm();
                                    XtraMessageBox.Show("导入模板不正确，请检查导入模板。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }

                            //循环Excel数据表中的所有行，进行数据有效性检测
                            for (int i = 0; i < dtSome.Rows.Count; i++)
                            {
                                #region 判断Excel表中必填数据项是否为空
                                //判断Excel表中必填数据项是否为空
                                for (int j = 0; j < dtSome.Columns.Count; j++)
                                {
                                    //必填项：运单编号、上一站、班次、物品类型、快件类型、重量
                                    if (j != 1 && j != 4)
                                    {
                                        // Each column other than bag and destination must be
                                        // non-blank. This template has no car label, so there is
                                        // no either-or rule.
                                        if (dtSome.Rows[i][j].ToString() == string.Empty)
                                        {
                                            //窗体等待关闭
                                            splashScreenManagerImportExcel.CloseWaitForm();
                                            XtraMessageBox.Show("Excel表中必填数据项为空，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            return;

                                        }
                                    }
                                }
                                #endregion

                                #region 属性赋值
                                //属性赋值
                                frmBarcodeReaderScan.ucScanCome1.strBillCode = dtSome.Rows[i][0].ToString();
                                // The bag number goes to the arrival control's strBagNo; it may be
                                // empty.
                                frmBarcodeReaderScan.ucScanCome1.strBagNo = dtSome.Rows[i][1].ToString();
                                // The previous station name goes to the control's upperSite field,
                                // which is resolved to ID and CODE below.
                                frmBarcodeReaderScan.ucScanCome1.upperSite = dtSome.Rows[i][2].ToString();
                                frmBarcodeReaderScan.ucScanCome1.className = dtSome.Rows[i][3].ToString();
                                frmBarcodeReaderScan.ucScanCome1.dispatchSite = dtSome.Rows[i][4].ToString();
                                frmBarcodeReaderScan.ucScanCome1.goodsTypeName = dtSome.Rows[i][5].ToString();
                                frmBarcodeReaderScan.ucScanCome1.fastTypeName = dtSome.Rows[i][6].ToString();

                                decimal weight;
                                // Weight is column 7 for arrival; an unparsable value stops the
                                // import at once.
                                if (decimal.TryParse(dtSome.Rows[i][7].ToString(), out weight))
                                {
                                    frmBarcodeReaderScan.ucScanCome1.weight = weight;
                                }
                                else
                                {
                                    //窗体等待关闭
                                    splashScreenManagerImportExcel.CloseWaitForm();
                                    XtraMessageBox.Show(string.Format("{0}单号重量填写错误。", frmBarcodeReaderScan.ucScanCome1.strBillCode), AppMessage.MSG0000);
                                    return;
                                }


                                //给基础属性赋值
                                //扫描类型
                                frmBarcodeReaderScan.ucScanCome1.scanTypeName = ScanTypeHelper.EnumScanType.称重到件扫描.ToString().Substring(2, 2);

                                //班次编码
                                if (tableItemsDRARELORClass.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.className)).Length != 0)
                                {
                                    // Before this lookup, scanTypeName is set from 称重到件扫描 with
                                    // Substring(2, 2), giving 到件. An unmatched shift leaves
                                    // classCode empty and is reported below.
                                    frmBarcodeReaderScan.ucScanCome1.classCode = tableItemsDRARELORClass.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.className))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanCome1.classCode = string.Empty;
                                }


                                //物品类型编码ITEMSGOODSTYPE
                                if (tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.goodsTypeName)).Length != 0)
                                {
                                    // Goods-type code, empty when the name is not in the snapshot.
                                    frmBarcodeReaderScan.ucScanCome1.goodsTypeCode = tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.goodsTypeName))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanCome1.goodsTypeCode = string.Empty;
                                }

                                //快件类型编码ITEMSFASTTYPE
                                if (tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.fastTypeName)).Length != 0)
                                {
                                    // Express-type code, empty when the name is not in the
                                    // snapshot.
                                    frmBarcodeReaderScan.ucScanCome1.fastTypeCode = tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.fastTypeName))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanCome1.fastTypeCode = string.Empty;
                                }

                                //上网点id
                                if (tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.upperSite)).Length != 0)
                                {
                                    // The previous station is resolved to ID and CODE by FULLNAME.
                                    // An unknown name leaves upperSiteId empty, reported below as
                                    // a previous-site error.
                                    frmBarcodeReaderScan.ucScanCome1.upperSiteId = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.upperSite))[0]["ID"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanCome1.upperSiteId = string.Empty;
                                }

                                //上网点编码
                                if (tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.upperSite)).Length != 0)
                                {
                                    // Second run of the same filter for CODE, so ID and CODE come
                                    // from the same first match.
                                    frmBarcodeReaderScan.ucScanCome1.upperSiteCode = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.upperSite))[0]["CODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanCome1.upperSiteCode = string.Empty;
                                }

                                // The destination is optional for arrival and is resolved only
                                // when given. In the save pass the DISPATCH fields are also set
                                // only under this condition, so a value left by an earlier row is
                                // never stored.
                                if (!string.IsNullOrEmpty(frmBarcodeReaderScan.ucScanCome1.dispatchSite))
                                {
                                    //目的网点id
                                    if (tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.dispatchSite)).Length != 0)
                                    {
                                        // First match's ID; an unknown destination leaves it empty
                                        // and adds an error below.
                                        frmBarcodeReaderScan.ucScanCome1.dispatchSiteId = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.dispatchSite))[0]["ID"].ToString();
                                    }
                                    else
                                    {
                                        frmBarcodeReaderScan.ucScanCome1.dispatchSiteId = string.Empty;
                                    }

                                    //目的网点编码
                                    if (tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.dispatchSite)).Length != 0)
                                    {
                                        frmBarcodeReaderScan.ucScanCome1.dispatchSiteCode = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.dispatchSite))[0]["CODE"].ToString();
                                    }
                                    else
                                    {
                                        frmBarcodeReaderScan.ucScanCome1.dispatchSiteCode = string.Empty;
                                    }
                                }
                                #endregion


                                #region 业务逻辑
                                //同一文件内单号重复
                                for (int k = i + 1; k < dtSome.Rows.Count; k++)
                                {
                                    // Later-rows-only duplicate scan, as in the other blocks.
                                    if (frmBarcodeReaderScan.ucScanCome1.strBillCode == dtSome.Rows[k][0].ToString())
                                    {
                                        DataRow dr = errorInfoDataTable.NewRow();
                                        dr["运单编号"] = frmBarcodeReaderScan.ucScanCome1.strBillCode;
                                        dr["错误信息"] = "此单号重复";
                                        errorInfoDataTable.Rows.Add(dr);
                                    }
                                }


                                // Shift, goods and express code checks follow the shared rules.
                                if (frmBarcodeReaderScan.ucScanCome1.classCode == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanCome1.strBillCode;
                                    dr["错误信息"] = "班次类型填写错误";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                if (frmBarcodeReaderScan.ucScanCome1.goodsTypeCode == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanCome1.strBillCode;
                                    dr["错误信息"] = "物品类型填写错误";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                if (frmBarcodeReaderScan.ucScanCome1.fastTypeCode == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanCome1.strBillCode;
                                    dr["错误信息"] = "快件类型填写错误，请填写正确，例如填写【班车件】等。";
                                    errorInfoDataTable.Rows.Add(dr);
                                }



                                // The previous station is required, so an empty ID means the name
                                // matched no organization.
                                if (frmBarcodeReaderScan.ucScanCome1.upperSiteId == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanCome1.strBillCode;
                                    dr["错误信息"] = "上一网点名称填写错误";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                if (!string.IsNullOrEmpty(frmBarcodeReaderScan.ucScanCome1.dispatchSite))
                                {
                                    // A destination is checked only when one was given.
                                    if (frmBarcodeReaderScan.ucScanCome1.dispatchSiteId == string.Empty)
                                    {
                                        DataRow dr = errorInfoDataTable.NewRow();
                                        dr["运单编号"] = frmBarcodeReaderScan.ucScanCome1.strBillCode;
                                        dr["错误信息"] = "目的网点名称填写错误";
                                        errorInfoDataTable.Rows.Add(dr);
                                    }
                                }


                                //检测单号是否符合规则 
                                if (!UCHelper.CheckBillRules(frmBarcodeReaderScan.ucScanCome1.strBillCode))
                                {
                                    // Same waybill format rule through UCHelper.CheckBillRules.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanCome1.strBillCode;
                                    dr["错误信息"] = "单号不符合捷远运单编号规则";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                //检测袋号是否符合规则 允许录入为空
                                if (frmBarcodeReaderScan.ucScanCome1.strBagNo != string.Empty)
                                {
                                    // The bag number is optional; when present it must pass
                                    // IsBagBillCode. The error row records the bag number in the
                                    // 运单编号 column.
                                    if (!UCHelper.IsBagBillCode(frmBarcodeReaderScan.ucScanCome1.strBagNo))
                                    {
                                        DataRow dr = errorInfoDataTable.NewRow();
                                        dr["运单编号"] = frmBarcodeReaderScan.ucScanCome1.strBagNo;
                                        dr["错误信息"] = "袋号不符合捷远运单编号规则";
                                        errorInfoDataTable.Rows.Add(dr);
                                    }
                                }

                                //单号重复性校验
                                if (UCHelper.CheckBillRepeat(frmBarcodeReaderScan.ucScanCome1.strBillCode, "DRARELOR_SCAN_COME"))
                                {
                                    // Checked against DRARELOR_SCAN_COME, the table this block
                                    // writes.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanCome1.strBillCode;
                                    dr["错误信息"] = "该运单编号已经扫描入库，请勿重复导入。";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                //检测重量
                                if (frmBarcodeReaderScan.ucScanCome1.weight < decimal.Zero)
                                {
                                    // Same inclusive 0 to 100 weight range.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanCome1.strBillCode;
                                    dr["错误信息"] = "重量不能小于0";
                                    errorInfoDataTable.Rows.Add(dr);
                                }
                                else if (frmBarcodeReaderScan.ucScanCome1.weight > 100m)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanCome1.strBillCode;
                                    dr["错误信息"] = "重量不能超过最大值（100kg）";
                                    errorInfoDataTable.Rows.Add(dr);
                                }
                                #endregion

                                //设置等待框描述
                                splashScreenManagerImportExcel.SetWaitFormDescription(string.Format("正在检查Excel数据：{0}/{1}", (i + 1).ToString(), dtSome.Rows.Count.ToString()));
                            }

                            //如果错误数据表中有错误数据
                            if (errorInfoDataTable.Rows.Count > 0)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                // Row errors are shown first; the balance-check table is looked at
                                // only when there are none.
                                FrmImportError frmImportError = new FrmImportError(this);
                                frmImportError.ShowDialog();
                                return;
                            }

                            //检测大宗与散件上一站
                            if (errorInfoDataTableBalanceCheck.Rows.Count > 0)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                // A second error source: any row in the balance-check table also
                                // shows FrmImportError and stops before saving. This form's code
                                // creates that table in Load but adds no rows to it and does not
                                // clear it.
                                FrmImportError frmImportError = new FrmImportError(this);
                                frmImportError.ShowDialog();
                                return;
                            }


                            //开启事务
                            dbHelper.BeginTransaction();

                            //处理Excel数据
                            DRARELOR_SCAN_COMEManager drarelorScanComeManager = new DRARELOR_SCAN_COMEManager(dbHelper);
                            // Save pass: every lookup indexes [0], and the previous-station ID and
                            // weight go through Convert.ToDecimal. Both rely on the first pass
                            // having proved a match and a number.
                            for (int i = 0; i < dtSome.Rows.Count; i++)
                            {
                                #region 解析Excel数据记赋值
                                //解析Excel数据记赋值
                                frmBarcodeReaderScan.ucScanCome1.strBillCode = dtSome.Rows[i][0].ToString();
                                frmBarcodeReaderScan.ucScanCome1.strBagNo = dtSome.Rows[i][1].ToString();
                                frmBarcodeReaderScan.ucScanCome1.upperSite = dtSome.Rows[i][2].ToString();
                                frmBarcodeReaderScan.ucScanCome1.className = dtSome.Rows[i][3].ToString();
                                frmBarcodeReaderScan.ucScanCome1.dispatchSite = dtSome.Rows[i][4].ToString();
                                frmBarcodeReaderScan.ucScanCome1.goodsTypeName = dtSome.Rows[i][5].ToString();
                                frmBarcodeReaderScan.ucScanCome1.fastTypeName = dtSome.Rows[i][6].ToString();
                                // Current-culture parse, the same as the validation TryParse.
                                frmBarcodeReaderScan.ucScanCome1.weight = Convert.ToDecimal(dtSome.Rows[i][7].ToString());

                                //给基础属性赋值
                                //扫描类型
                                frmBarcodeReaderScan.ucScanCome1.scanTypeName = ScanTypeHelper.EnumScanType.称重到件扫描.ToString().Substring(2, 2);
                                //班次编码
                                frmBarcodeReaderScan.ucScanCome1.classCode = tableItemsDRARELORClass.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.className))[0]["ITEMCODE"].ToString();

                                //物品类型编码ITEMSGOODSTYPE
                                frmBarcodeReaderScan.ucScanCome1.goodsTypeCode = tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.goodsTypeName))[0]["ITEMCODE"].ToString();

                                //快件类型编码ITEMSFASTTYPE
                                frmBarcodeReaderScan.ucScanCome1.fastTypeCode = tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.fastTypeName))[0]["ITEMCODE"].ToString();

                                //上网点id
                                frmBarcodeReaderScan.ucScanCome1.upperSiteId = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.upperSite))[0]["ID"].ToString();

                                //上网点编码
                                frmBarcodeReaderScan.ucScanCome1.upperSiteCode = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.upperSite))[0]["CODE"].ToString();

                                if (!string.IsNullOrEmpty(frmBarcodeReaderScan.ucScanCome1.dispatchSite))
                                {
                                    //目的网点id
                                    frmBarcodeReaderScan.ucScanCome1.dispatchSiteId = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.dispatchSite))[0]["ID"].ToString();
                                    //目的网点编码
                                    frmBarcodeReaderScan.ucScanCome1.dispatchSiteCode = tableBaseOrganize.Select(string.Format("FULLNAME = '{0}'", frmBarcodeReaderScan.ucScanCome1.dispatchSite))[0]["CODE"].ToString();
                                }
                                #endregion


                                #region 保存当前记录
                                //保存当前记录
                                DRARELOR_SCAN_COMEEntity drarelorScanComeEntity = new DRARELOR_SCAN_COMEEntity();
                                // The bag number is stored as given and may be empty.
                                drarelorScanComeEntity.BILL_CODE = frmBarcodeReaderScan.ucScanCome1.strBillCode;
                                drarelorScanComeEntity.OWNER_BAG_NO = frmBarcodeReaderScan.ucScanCome1.strBagNo;
                                drarelorScanComeEntity.CLASS = frmBarcodeReaderScan.ucScanCome1.className;
                                drarelorScanComeEntity.CLASS_CODE = frmBarcodeReaderScan.ucScanCome1.classCode;
                                drarelorScanComeEntity.SCAN_TYPE = frmBarcodeReaderScan.ucScanCome1.scanTypeName;
                                drarelorScanComeEntity.SCAN_DATE = DateTime.Now;
                                // The PRE_OR_NEX_STA fields hold the previous station here, the
                                // same fields that hold the next station in send records.
                                drarelorScanComeEntity.PRE_OR_NEX_STA_ID = Convert.ToDecimal(frmBarcodeReaderScan.ucScanCome1.upperSiteId);
                                drarelorScanComeEntity.PRE_OR_NEX_STA_CODE = frmBarcodeReaderScan.ucScanCome1.upperSiteCode;
                                drarelorScanComeEntity.PRE_OR_NEXT_STATION = frmBarcodeReaderScan.ucScanCome1.upperSite;
                                // The destination fields are filled only when the sheet named a
                                // destination; otherwise the entity keeps its defaults.
                                if (!string.IsNullOrEmpty(frmBarcodeReaderScan.ucScanCome1.dispatchSite))
                                {
                                    // A destination that reached this point was resolved during
                                    // validation, so its ID text converts.
                                    drarelorScanComeEntity.DISPATCH_ID = Convert.ToDecimal(frmBarcodeReaderScan.ucScanCome1.dispatchSiteId);
                                    drarelorScanComeEntity.DISPATCH_CODE = frmBarcodeReaderScan.ucScanCome1.dispatchSiteCode;
                                    drarelorScanComeEntity.DISPATCH_SITE = frmBarcodeReaderScan.ucScanCome1.dispatchSite;
                                }
                                // PIECE is the constant 1.
                                drarelorScanComeEntity.PIECE = piece;
                                drarelorScanComeEntity.WEIGHT = frmBarcodeReaderScan.ucScanCome1.weight;
                                drarelorScanComeEntity.GOODS_TYPE = frmBarcodeReaderScan.ucScanCome1.goodsTypeName;
                                drarelorScanComeEntity.GOODS_TYPE_CODE = frmBarcodeReaderScan.ucScanCome1.goodsTypeCode;
                                drarelorScanComeEntity.FAST_TYPE = frmBarcodeReaderScan.ucScanCome1.fastTypeName;
                                drarelorScanComeEntity.FAST_TYPE_CODE = frmBarcodeReaderScan.ucScanCome1.fastTypeCode;
                                drarelorScanComeEntity.SCAN_MAN_CODE = BaseSystemInfo.UserInfo.Code;
                                drarelorScanComeEntity.SCAN_MAN = BaseSystemInfo.UserInfo.RealName;
                                drarelorScanComeEntity.SCAN_SITE_ID = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
                                drarelorScanComeEntity.SCAN_SITE_CODE = BaseSystemInfo.UserInfo.CompanyCode;
                                drarelorScanComeEntity.SCAN_SITE = BaseSystemInfo.UserInfo.CompanyName;
                                drarelorScanComeEntity.DATA_FROM = "4";

                                // Added within the transaction begun on dbHelper for this block.
                                drarelorScanComeManager.Add(drarelorScanComeEntity, false, false);

                                // Reset, including the previous-site and destination fields, so
                                // the next row starts from empty values.
                                frmBarcodeReaderScan.ucScanCome1.strBillCode = "";
                                frmBarcodeReaderScan.ucScanCome1.strBagNo = "";
                                frmBarcodeReaderScan.ucScanCome1.upperSite = "";
                                frmBarcodeReaderScan.ucScanCome1.className = "";
                                frmBarcodeReaderScan.ucScanCome1.dispatchSite = "";
                                frmBarcodeReaderScan.ucScanCome1.goodsTypeName = "";
                                frmBarcodeReaderScan.ucScanCome1.fastTypeName = "";
                                frmBarcodeReaderScan.ucScanCome1.weight = 0;

                                frmBarcodeReaderScan.ucScanCome1.scanTypeName = string.Empty;
                                frmBarcodeReaderScan.ucScanCome1.classCode = string.Empty;
                                frmBarcodeReaderScan.ucScanCome1.goodsTypeCode = string.Empty;
                                frmBarcodeReaderScan.ucScanCome1.fastTypeCode = string.Empty;
                                // The derived site IDs and codes are cleared along with the names.
                                frmBarcodeReaderScan.ucScanCome1.upperSiteId = string.Empty;
                                frmBarcodeReaderScan.ucScanCome1.upperSiteCode = string.Empty;
                                frmBarcodeReaderScan.ucScanCome1.dispatchSiteId = string.Empty;
                                frmBarcodeReaderScan.ucScanCome1.dispatchSiteCode = string.Empty;
                                #endregion

                                //设置等待框描述
                                splashScreenManagerImportExcel.SetWaitFormDescription(string.Format("正在导入Excel数据：{0}/{1}", i.ToString(), dtSome.Rows.Count.ToString()));
                            }

                            //提交事务
                            try
                            {
                                // One commit for all arrival rows; a failure is rolled back,
                                // logged and rethrown.
                                dbHelper.CommitTransaction();
                            }
                            catch (Exception ex)
                            {
                                //回滚事务
                                dbHelper.RollbackTransaction();
                                LogUtil.WriteException(ex);
                                throw;
                            }


                            try
                            {
                                // Refreshes this grid with cmdStr, then rebinds the parent's
                                // arrival grid.
                                GridDataBind(cmdStr);
                            }
                            catch (Exception ex)
                            {
                                XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            #region 更新数据集
                            //更新已扫描数据表
                            frmBarcodeReaderScan.ucScanCome1.GridDataBind();
                            #endregion
                            #endregion

                            //记录拦截件
                            for (int i = 0; i < dtSome.Rows.Count; i++)
                            {
                                // Runs after the commit and the refreshes, once per sheet row, so
                                // intercepted waybills are still saved; their numbers are gathered
                                // for the message in finally. An exception from
                                // IsInterceptBillCode reaches the outer catch after the rows are
                                // committed.
                                if (WarnBillManager.IsInterceptBillCode(dtSome.Rows[i][0].ToString()))
                                {
                                    // The same number listed twice in the sheet cannot reach here,
                                    // because the duplicate check stopped such a sheet.
                                    listReturnBillCodes.Add(dtSome.Rows[i][0].ToString());
                                }
                            }
                        }


                        // Dispatch import: six columns, where courier code (1) is the only cell
                        // the blank check skips, yet it must still match a BASEUSER row below; a
                        // blank code is looked up as CODE = ''. The save pass stores courier,
                        // goods type, express type and weight, with no shift, site or bag.
                        if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanDisp1.gridViewScanDisp)
                        {
                            #region 派件扫描
                            //显示等待提示
                            if (!splashScreenManagerImportExcel.IsSplashFormVisible)
                                splashScreenManagerImportExcel.ShowWaitForm();
                            Application.DoEvents();

                            //设置等待框属性
                            splashScreenManagerImportExcel.SetWaitFormCaption("请稍后");
                            splashScreenManagerImportExcel.SetWaitFormDescription("开始导入Excel数据...");


                            // Same reader call as the other blocks.
                            DataTable dtSome = ExcelHelper.ExcelToDataTable(txtFileFullPath.Text.Trim(), 0, 0);
                            //无数据
                            if (dtSome.Rows.Count == 0)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                XtraMessageBox.Show("模板无数据，请填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            //模板与导入数据不相符
                            string[] strEx = { "运单编号", "派件员编号", "派件员", "货物类型", "快件类型", "重量" };
                            // Indexes: 0 waybill, 1 courier code, 2 courier name, 3 goods type, 4
                            // express type, 5 weight.
                            if (dtSome.Columns.Count != strEx.Length)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                XtraMessageBox.Show("导入模板不正确，请重新下载导入模板填充数据，然后再尝试导入。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }

                            //列名问题
                            for (int i = 0; i < dtSome.Columns.Count; i++)
                            {
                                // Caption check by position against the six titles.
                                if (dtSome.Columns[i].Caption != strEx[i])
                                {
                                    //窗体等待关闭
                                    splashScreenManagerImportExcel.CloseWaitForm();
                                    XtraMessageBox.Show("导入模板不正确，请检查导入模板。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }

                            //循环Excel数据表中的所有行，进行数据有效性检测
                            for (int i = 0; i < dtSome.Rows.Count; i++)
                            {
                                #region 判断Excel表中必填数据项是否为空
                                //判断Excel表中必填数据项是否为空
                                for (int j = 0; j < dtSome.Columns.Count; j++)
                                {
                                    //必填项：运单编号、派件员、货物类型、快件类型、重量
                                    if (j != 1)
                                    {
                                        // Every column but the courier code must be non-blank; the
                                        // first blank stops the import.
                                        if (dtSome.Rows[i][j].ToString() == string.Empty)
                                        {
                                            //窗体等待关闭
                                            splashScreenManagerImportExcel.CloseWaitForm();
                                            XtraMessageBox.Show("Excel表中必填数据项为空，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            return;
                                        }
                                    }
                                }
                                #endregion

                                #region 属性赋值
                                //属性赋值
                                frmBarcodeReaderScan.ucScanDisp1.strBillCode = dtSome.Rows[i][0].ToString();
                                // Courier code and name go to the dispatch control's fields and
                                // are checked together against BASEUSER below.
                                frmBarcodeReaderScan.ucScanDisp1.dispatchManCode = dtSome.Rows[i][1].ToString();
                                frmBarcodeReaderScan.ucScanDisp1.dispatchMan = dtSome.Rows[i][2].ToString();
                                frmBarcodeReaderScan.ucScanDisp1.goodsTypeName = dtSome.Rows[i][3].ToString();
                                frmBarcodeReaderScan.ucScanDisp1.fastTypeName = dtSome.Rows[i][4].ToString();
                                decimal weight;
                                // Weight is column 5; an unparsable value stops the import at
                                // once.
                                if (decimal.TryParse(dtSome.Rows[i][5].ToString(), out weight))
                                {
                                    frmBarcodeReaderScan.ucScanDisp1.weight = weight;
                                }
                                else
                                {
                                    //窗体等待关闭
                                    splashScreenManagerImportExcel.CloseWaitForm();
                                    XtraMessageBox.Show(string.Format("{0}单号重量填写错误", frmBarcodeReaderScan.ucScanDisp1.strBillCode), AppMessage.MSG0000);
                                    return;
                                }

                                //给基础属性赋值
                                //扫描类型
                                frmBarcodeReaderScan.ucScanDisp1.scanTypeName = ScanTypeHelper.EnumScanType.派件扫描.ToString().Substring(0, 2);
                                //班次编码
                                if (tableItemsDRARELORClass.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanDisp1.className)).Length != 0)
                                {
                                    frmBarcodeReaderScan.ucScanDisp1.classCode = tableItemsDRARELORClass.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanDisp1.className))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanDisp1.classCode = string.Empty;
                                }


                                //物品类型编码ITEMSGOODSTYPE
                                if (tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanDisp1.goodsTypeName)).Length != 0)
                                {
                                    // Before the lookups, scanTypeName is set from 派件扫描 with
                                    // Substring(0, 2), giving 派件. Dispatch and bag take the first
                                    // two characters, while the weighed kinds skip the first two.
                                    frmBarcodeReaderScan.ucScanDisp1.goodsTypeCode = tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanDisp1.goodsTypeName))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanDisp1.goodsTypeCode = string.Empty;
                                }

                                //快件类型编码ITEMSFASTTYPE
                                if (tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanDisp1.fastTypeName)).Length != 0)
                                {
                                    frmBarcodeReaderScan.ucScanDisp1.fastTypeCode = tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanDisp1.fastTypeName))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanDisp1.fastTypeCode = string.Empty;
                                }
                                #endregion


                                #region 业务逻辑
                                //同一文件内单号重复
                                for (int k = i + 1; k < dtSome.Rows.Count; k++)
                                {
                                    // Later-rows-only duplicate scan, the same as the other
                                    // blocks.
                                    if (frmBarcodeReaderScan.ucScanDisp1.strBillCode == dtSome.Rows[k][0].ToString())
                                    {
                                        DataRow dr = errorInfoDataTable.NewRow();
                                        dr["运单编号"] = frmBarcodeReaderScan.ucScanDisp1.strBillCode;
                                        dr["错误信息"] = "此单号重复";
                                        errorInfoDataTable.Rows.Add(dr);
                                    }
                                }


                                // The courier code must exist, and only then must its REALNAME
                                // equal the sheet's name; one row gets at most one courier error.
                                if (tableBaseUser.Select(string.Format("CODE = '{0}'", frmBarcodeReaderScan.ucScanDisp1.dispatchManCode)).Length == 0)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanDisp1.strBillCode;
                                    dr["错误信息"] = "派件员编号填写错误，派件员必须为当前网点下的员工，且派件员姓名必须与编号相对应";
                                    errorInfoDataTable.Rows.Add(dr);
                                }
                                else if (tableBaseUser.Select(string.Format("CODE = '{0}'", frmBarcodeReaderScan.ucScanDisp1.dispatchManCode))[0]["REALNAME"].ToString() != frmBarcodeReaderScan.ucScanDisp1.dispatchMan)
                                {
                                    // Plain string comparison, so extra spaces in the sheet's name
                                    // count as a mismatch.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanDisp1.strBillCode;
                                    dr["错误信息"] = "派件员名称填写错误，派件员必须为当前网点下的员工，且派件员姓名必须与编号相对应";
                                    errorInfoDataTable.Rows.Add(dr);
                                }


                                // Goods and express code checks; an empty code means no ITEMNAME
                                // match.
                                if (frmBarcodeReaderScan.ucScanDisp1.goodsTypeCode == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanDisp1.strBillCode;
                                    dr["错误信息"] = "物品类型填写错误";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                if (frmBarcodeReaderScan.ucScanDisp1.fastTypeCode == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanDisp1.strBillCode;
                                    dr["错误信息"] = "快件类型填写错误，请填写正确，例如填写【班车件】等。";
                                    errorInfoDataTable.Rows.Add(dr);
                                }


                                //检测单号是否符合规则 
                                if (!UCHelper.CheckBillRules(frmBarcodeReaderScan.ucScanDisp1.strBillCode))
                                {
                                    // Same waybill format rule as the other blocks.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanDisp1.strBillCode;
                                    dr["错误信息"] = "单号不符合捷远运单编号规则";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                //单号重复性校验
                                if (UCHelper.CheckBillRepeat(frmBarcodeReaderScan.ucScanDisp1.strBillCode, "DRARELOR_SCAN_DISP"))
                                {
                                    // Checked against DRARELOR_SCAN_DISP, the table this block
                                    // writes.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanDisp1.strBillCode;
                                    dr["错误信息"] = "该运单编号已经扫描入库，请勿重复导入。";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                //检测重量
                                if (frmBarcodeReaderScan.ucScanDisp1.weight < decimal.Zero)
                                {
                                    // Same inclusive 0 to 100 weight range.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanDisp1.strBillCode;
                                    dr["错误信息"] = "重量不能小于0";
                                    errorInfoDataTable.Rows.Add(dr);
                                }
                                else if (frmBarcodeReaderScan.ucScanDisp1.weight > 100m)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanDisp1.strBillCode;
                                    dr["错误信息"] = "重量不能超过最大值（100kg）";
                                    errorInfoDataTable.Rows.Add(dr);
                                }
                                #endregion

                                //设置等待框描述
                                splashScreenManagerImportExcel.SetWaitFormDescription(string.Format("正在检查Excel数据：{0}/{1}", (i + 1).ToString(), dtSome.Rows.Count.ToString()));
                            }

                            //如果错误数据表中有错误数据
                            if (errorInfoDataTable.Rows.Count > 0)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                // Any error stops before the transaction.
                                FrmImportError frmImportError = new FrmImportError(this);
                                frmImportError.ShowDialog();
                                return;
                            }


                            //开启事务
                            dbHelper.BeginTransaction();

                            //处理Excel数据
                            DRARELOR_SCAN_DISPManager drarelorScanDispManager = new DRARELOR_SCAN_DISPManager(dbHelper);
                            // Save pass: only the goods and express lookups and the weight parse
                            // run here, each relying on validation.
                            for (int i = 0; i < dtSome.Rows.Count; i++)
                            {
                                #region 解析Excel数据记赋值
                                //解析Excel数据记赋值
                                frmBarcodeReaderScan.ucScanDisp1.strBillCode = dtSome.Rows[i][0].ToString();
                                frmBarcodeReaderScan.ucScanDisp1.dispatchManCode = dtSome.Rows[i][1].ToString();
                                frmBarcodeReaderScan.ucScanDisp1.dispatchMan = dtSome.Rows[i][2].ToString();
                                frmBarcodeReaderScan.ucScanDisp1.goodsTypeName = dtSome.Rows[i][3].ToString();
                                frmBarcodeReaderScan.ucScanDisp1.fastTypeName = dtSome.Rows[i][4].ToString();
                                // Current-culture parse, consistent with the validation TryParse.
                                frmBarcodeReaderScan.ucScanDisp1.weight = Convert.ToDecimal(dtSome.Rows[i][5].ToString());

                                //给基础属性赋值
                                //扫描类型
                                frmBarcodeReaderScan.ucScanDisp1.scanTypeName = ScanTypeHelper.EnumScanType.派件扫描.ToString().Substring(0, 2);

                                //物品类型编码ITEMSGOODSTYPE
                                frmBarcodeReaderScan.ucScanDisp1.goodsTypeCode = tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanDisp1.goodsTypeName))[0]["ITEMCODE"].ToString();

                                //快件类型编码ITEMSFASTTYPE
                                frmBarcodeReaderScan.ucScanDisp1.fastTypeCode = tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanDisp1.fastTypeName))[0]["ITEMCODE"].ToString();
                                #endregion


                                #region 保存当前记录
                                //保存当前记录
                                DRARELOR_SCAN_DISPEntity drarelorScanDispEntity = new DRARELOR_SCAN_DISPEntity();
                                // The courier code and name from the sheet go into the
                                // DISPATCH_OR_SEND_MAN fields, the same fields receive records use
                                // for their courier.
                                drarelorScanDispEntity.BILL_CODE = frmBarcodeReaderScan.ucScanDisp1.strBillCode;
                                drarelorScanDispEntity.DISPATCH_OR_SEND_MAN_CODE = frmBarcodeReaderScan.ucScanDisp1.dispatchManCode;
                                drarelorScanDispEntity.DISPATCH_OR_SEND_MAN = frmBarcodeReaderScan.ucScanDisp1.dispatchMan;
                                drarelorScanDispEntity.SCAN_TYPE = frmBarcodeReaderScan.ucScanDisp1.scanTypeName;
                                drarelorScanDispEntity.SCAN_DATE = DateTime.Now;
                                // PIECE is the constant 1.
                                drarelorScanDispEntity.PIECE = piece;
                                drarelorScanDispEntity.WEIGHT = frmBarcodeReaderScan.ucScanDisp1.weight;
                                drarelorScanDispEntity.GOODS_TYPE = frmBarcodeReaderScan.ucScanDisp1.goodsTypeName;
                                drarelorScanDispEntity.GOODS_TYPE_CODE = frmBarcodeReaderScan.ucScanDisp1.goodsTypeCode;
                                drarelorScanDispEntity.FAST_TYPE = frmBarcodeReaderScan.ucScanDisp1.fastTypeName;
                                drarelorScanDispEntity.FAST_TYPE_CODE = frmBarcodeReaderScan.ucScanDisp1.fastTypeCode;
                                drarelorScanDispEntity.SCAN_MAN_CODE = BaseSystemInfo.UserInfo.Code;
                                drarelorScanDispEntity.SCAN_MAN = BaseSystemInfo.UserInfo.RealName;
                                // The company ID is converted to decimal; a non-numeric value
                                // throws and the outer catch rolls back.
                                drarelorScanDispEntity.SCAN_SITE_ID = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
                                drarelorScanDispEntity.SCAN_SITE_CODE = BaseSystemInfo.UserInfo.CompanyCode;
                                drarelorScanDispEntity.SCAN_SITE = BaseSystemInfo.UserInfo.CompanyName;
                                drarelorScanDispEntity.DATA_FROM = "4";

                                // Added on the manager built over dbHelper.
                                drarelorScanDispManager.Add(drarelorScanDispEntity, false, false);

                                #region 清空属性的值
                                // Reset of the dispatch scratch fields after each row.
                                frmBarcodeReaderScan.ucScanDisp1.strBillCode = string.Empty;
                                frmBarcodeReaderScan.ucScanDisp1.dispatchManCode = string.Empty;
                                frmBarcodeReaderScan.ucScanDisp1.dispatchMan = string.Empty;
                                frmBarcodeReaderScan.ucScanDisp1.goodsTypeName = string.Empty;
                                frmBarcodeReaderScan.ucScanDisp1.fastTypeName = string.Empty;
                                frmBarcodeReaderScan.ucScanDisp1.weight = 0;

                                frmBarcodeReaderScan.ucScanDisp1.scanTypeName = string.Empty;
                                frmBarcodeReaderScan.ucScanDisp1.goodsTypeCode = string.Empty;
                                frmBarcodeReaderScan.ucScanDisp1.fastTypeCode = string.Empty;
                                #endregion
                                #endregion

                                //设置等待框描述
                                splashScreenManagerImportExcel.SetWaitFormDescription(string.Format("正在导入Excel数据：{0}/{1}", i.ToString(), dtSome.Rows.Count.ToString()));
                            }

                            //提交事务
                            try
                            {
                                // One commit for all dispatch rows; a failure is rolled back,
                                // logged and rethrown.
                                dbHelper.CommitTransaction();
                            }
                            catch (Exception ex)
                            {
                                //回滚事务
                                dbHelper.RollbackTransaction();
                                LogUtil.WriteException(ex);
                                throw;
                            }


                            try
                            {
                                // Refreshes this grid with cmdStr, then rebinds the parent's
                                // dispatch grid.
                                GridDataBind(cmdStr);
                            }
                            catch (Exception ex)
                            {
                                XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            #region 更新数据集
                            //更新已扫描数据表
                            frmBarcodeReaderScan.ucScanDisp1.GridDataBind();
                            #endregion
                            #endregion

                            //记录拦截件
                            for (int i = 0; i < dtSome.Rows.Count; i++)
                            {
                                // Intercept check per sheet row after the commit, as in the
                                // arrival block.
                                if (WarnBillManager.IsInterceptBillCode(dtSome.Rows[i][0].ToString()))
                                {
                                    listReturnBillCodes.Add(dtSome.Rows[i][0].ToString());
                                }
                            }
                        }

                        // Bag import: five columns. Exactly one of bag number (1) and car label
                        // (4) must be filled, and waybill, goods type and express type are
                        // required. No weight or piece is read, and the saved record carries the
                        // scan site name but not its ID or code.
                        if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanBag1.gridViewScanBag)
                        {
                            #region 装袋扫描
                            //显示等待提示
                            if (!splashScreenManagerImportExcel.IsSplashFormVisible)
                                splashScreenManagerImportExcel.ShowWaitForm();
                            Application.DoEvents();

                            //设置等待框属性
                            splashScreenManagerImportExcel.SetWaitFormCaption("请稍后");
                            splashScreenManagerImportExcel.SetWaitFormDescription("开始导入Excel数据...");


                            // Same reader call as the other blocks.
                            DataTable dtSome = ExcelHelper.ExcelToDataTable(txtFileFullPath.Text.Trim(), 0, 0);
                            //无数据
                            if (dtSome.Rows.Count == 0)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                XtraMessageBox.Show("模板无数据，请填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            //模板与导入数据不相符
                            string[] strEx = { "运单编号", "袋号", "物品类型", "快件类型", "车签" };
                            // Indexes: 0 waybill, 1 bag number, 2 goods type, 3 express type, 4
                            // car label.
                            if (dtSome.Columns.Count != strEx.Length)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                XtraMessageBox.Show("导入模板不正确，请重新下载导入模板填充数据，然后再尝试导入。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }

                            //列名问题
                            for (int i = 0; i < dtSome.Columns.Count; i++)
                            {
                                // Caption check by position against the five titles.
                                if (dtSome.Columns[i].Caption != strEx[i])
                                {
                                    //窗体等待关闭
                                    splashScreenManagerImportExcel.CloseWaitForm();
                                    XtraMessageBox.Show("导入模板不正确，请检查导入模板。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }

                            //循环Excel数据表中的所有行，进行数据有效性检测
                            for (int i = 0; i < dtSome.Rows.Count; i++)
                            {
                                #region 判断Excel表中必填数据项是否为空
                                //判断Excel表中必填数据项是否为空
                                for (int j = 0; j < dtSome.Columns.Count; j++)
                                {
                                    //必填项：运单编号
                                    if (dtSome.Rows[i][0].ToString() == string.Empty)
                                    {
                                        //窗体等待关闭
                                        splashScreenManagerImportExcel.CloseWaitForm();
                                        // A blank waybill stops the import at once.
                                        XtraMessageBox.Show("Excel表中必填数据项【运单编号】为空，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }
                                    //必填项：袋号  与  车签   选填一项
                                    if (dtSome.Rows[i][1].ToString() == string.Empty && dtSome.Rows[i][4].ToString() == string.Empty)
                                    {
                                        //窗体等待关闭
                                        splashScreenManagerImportExcel.CloseWaitForm();
                                        // Both blank stops the import here, and both filled stops
                                        // it in the next test, so each accepted row names exactly
                                        // one of bag number and car label.
                                        XtraMessageBox.Show("Excel表中袋号和车签必须存在一个，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }

                                    //袋号和车签只能二选一
                                    if (dtSome.Rows[i][1].ToString() != string.Empty && dtSome.Rows[i][4].ToString() != string.Empty)
                                    {
                                        //窗体等待关闭
                                        splashScreenManagerImportExcel.CloseWaitForm();
                                        // Unlike the send block, this message does not name the
                                        // waybill.
                                        XtraMessageBox.Show("Excel表中袋号和车签只能存在一个，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }

                                    //必填项：物品类型
                                    if (dtSome.Rows[i][2].ToString() == string.Empty)
                                    {
                                        //窗体等待关闭
                                        splashScreenManagerImportExcel.CloseWaitForm();
                                        XtraMessageBox.Show("Excel表中必填数据项【物品类型】为空，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }

                                    //必填项：快件类型
                                    if (dtSome.Rows[i][3].ToString() == string.Empty)
                                    {
                                        //窗体等待关闭
                                        splashScreenManagerImportExcel.CloseWaitForm();
                                        XtraMessageBox.Show("Excel表中必填数据项【快件类型】为空，请认真检查Excel数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        return;
                                    }
                                }
                                #endregion

                                #region 属性赋值
                                //属性赋值
                                frmBarcodeReaderScan.ucScanBag1.strBillCode = dtSome.Rows[i][0].ToString();
                                // The bag control's fields serve as scratch space. The scan type
                                // set right after comes from 装袋扫描 with Substring(0, 2), giving 装袋.
                                frmBarcodeReaderScan.ucScanBag1.strBagNo = dtSome.Rows[i][1].ToString();
                                frmBarcodeReaderScan.ucScanBag1.goodsTypeName = dtSome.Rows[i][2].ToString();
                                frmBarcodeReaderScan.ucScanBag1.fastTypeName = dtSome.Rows[i][3].ToString();
                                // The car label is the last template column, index 4.
                                frmBarcodeReaderScan.ucScanBag1.strCarCode = dtSome.Rows[i][4].ToString();
                                //给基础属性赋值
                                //扫描类型
                                frmBarcodeReaderScan.ucScanBag1.scanTypeName = ScanTypeHelper.EnumScanType.装袋扫描.ToString().Substring(0, 2);

                                //物品类型编码ITEMSGOODSTYPE
                                if (tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanBag1.goodsTypeName)).Length != 0)
                                {
                                    // Goods-type code, empty when the name is not in the snapshot.
                                    frmBarcodeReaderScan.ucScanBag1.goodsTypeCode = tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanBag1.goodsTypeName))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanBag1.goodsTypeCode = string.Empty;
                                }

                                //快件类型编码ITEMSFASTTYPE
                                if (tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanBag1.fastTypeName)).Length != 0)
                                {
                                    // Express-type code, empty when the name is not in the
                                    // snapshot.
                                    frmBarcodeReaderScan.ucScanBag1.fastTypeCode = tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanBag1.fastTypeName))[0]["ITEMCODE"].ToString();
                                }
                                else
                                {
                                    frmBarcodeReaderScan.ucScanBag1.fastTypeCode = string.Empty;
                                }
                                #endregion


                                #region 业务逻辑
                                //同一文件内单号重复
                                for (int k = i + 1; k < dtSome.Rows.Count; k++)
                                {
                                    // Later-rows-only duplicate scan, as in the other blocks.
                                    if (frmBarcodeReaderScan.ucScanBag1.strBillCode == dtSome.Rows[k][0].ToString())
                                    {
                                        DataRow dr = errorInfoDataTable.NewRow();
                                        dr["运单编号"] = frmBarcodeReaderScan.ucScanBag1.strBillCode;
                                        dr["错误信息"] = "此单号重复";
                                        errorInfoDataTable.Rows.Add(dr);
                                    }
                                }


                                // Goods and express code checks follow the shared rules; bag rows
                                // have no shift, site or weight checks.
                                if (frmBarcodeReaderScan.ucScanBag1.goodsTypeCode == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanBag1.strBillCode;
                                    dr["错误信息"] = "物品类型填写错误";
                                    errorInfoDataTable.Rows.Add(dr);
                                }


                                if (frmBarcodeReaderScan.ucScanBag1.fastTypeCode == string.Empty)
                                {
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanBag1.strBillCode;
                                    dr["错误信息"] = "快件类型填写错误，请填写正确，例如填写【班车件】等。";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                //检测单号是否符合规则 
                                if (!UCHelper.CheckBillRules(frmBarcodeReaderScan.ucScanBag1.strBillCode))
                                {
                                    // Same waybill format rule as the other blocks.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanBag1.strBillCode;
                                    dr["错误信息"] = "单号不符合捷远运单编号规则";
                                    errorInfoDataTable.Rows.Add(dr);
                                }

                                //检测袋号是否符合规则
                                if (frmBarcodeReaderScan.ucScanBag1.strBagNo != string.Empty)
                                {
                                    // A filled bag number must pass IsBagBillCode; here the error
                                    // row records the waybill, not the bag number.
                                    if (!UCHelper.IsBagBillCode(frmBarcodeReaderScan.ucScanBag1.strBagNo))
                                    {
                                        DataRow dr = errorInfoDataTable.NewRow();
                                        dr["运单编号"] = frmBarcodeReaderScan.ucScanBag1.strBillCode;
                                        dr["错误信息"] = "袋号不符合捷远袋号规则";
                                        errorInfoDataTable.Rows.Add(dr);
                                    }
                                }

                                //检测车签是否符合规则
                                if (frmBarcodeReaderScan.ucScanBag1.strCarCode != string.Empty)
                                {
                                    // A filled car label must pass IsCarBillCode.
                                    if (!UCHelper.IsCarBillCode(frmBarcodeReaderScan.ucScanBag1.strCarCode))
                                    {
                                        DataRow dr = errorInfoDataTable.NewRow();
                                        dr["运单编号"] = frmBarcodeReaderScan.ucScanBag1.strBillCode;
                                        dr["错误信息"] = "车签不符合捷远车签规则";
                                        errorInfoDataTable.Rows.Add(dr);
                                    }
                                }

                                //单号重复性校验
                                if (UCHelper.CheckBillRepeat(frmBarcodeReaderScan.ucScanBag1.strBillCode, "DRARELOR_SCAN_BAG"))
                                {
                                    // Checked against DRARELOR_SCAN_BAG, the table this block
                                    // writes; there is no weight check for bags.
                                    DataRow dr = errorInfoDataTable.NewRow();
                                    dr["运单编号"] = frmBarcodeReaderScan.ucScanBag1.strBillCode;
                                    dr["错误信息"] = "该运单编号已经扫描入库，请勿重复导入。";
                                    errorInfoDataTable.Rows.Add(dr);
                                }
                                #endregion

                                //设置等待框描述
                                splashScreenManagerImportExcel.SetWaitFormDescription(string.Format("正在检查Excel数据：{0}/{1}", (i + 1).ToString(), dtSome.Rows.Count.ToString()));
                            }

                            //如果错误数据表中有错误数据
                            if (errorInfoDataTable.Rows.Count > 0)
                            {
                                //窗体等待关闭
                                splashScreenManagerImportExcel.CloseWaitForm();
                                // Any error stops before the transaction.
                                FrmImportError frmImportError = new FrmImportError(this);
                                frmImportError.ShowDialog();
                                return;
                            }


                            //开启事务
                            dbHelper.BeginTransaction();

                            //处理Excel数据
                            DRARELOR_SCAN_BAGManager drarelorScanBagManager = new DRARELOR_SCAN_BAGManager(dbHelper);
                            // Save pass: only the goods and express lookups index [0], relying on
                            // validation.
                            for (int i = 0; i < dtSome.Rows.Count; i++)
                            {
                                #region 解析Excel数据记赋值
                                //解析Excel数据记赋值
                                frmBarcodeReaderScan.ucScanBag1.strBillCode = dtSome.Rows[i][0].ToString();
                                frmBarcodeReaderScan.ucScanBag1.strBagNo = dtSome.Rows[i][1].ToString();
                                frmBarcodeReaderScan.ucScanBag1.goodsTypeName = dtSome.Rows[i][2].ToString();
                                frmBarcodeReaderScan.ucScanBag1.fastTypeName = dtSome.Rows[i][3].ToString();
                                // Either the bag number or the car label is empty, as validation
                                // required.
                                frmBarcodeReaderScan.ucScanBag1.strCarCode = dtSome.Rows[i][4].ToString();

                                //给基础属性赋值
                                //扫描类型
                                frmBarcodeReaderScan.ucScanBag1.scanTypeName = ScanTypeHelper.EnumScanType.装袋扫描.ToString().Substring(0, 2);

                                //物品类型编码ITEMSGOODSTYPE
                                frmBarcodeReaderScan.ucScanBag1.goodsTypeCode = tableItemsGoodsType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanBag1.goodsTypeName))[0]["ITEMCODE"].ToString();

                                //快件类型编码ITEMSFASTTYPE
                                frmBarcodeReaderScan.ucScanBag1.fastTypeCode = tableItemsFastType.Select(string.Format("ITEMNAME = '{0}'", frmBarcodeReaderScan.ucScanBag1.fastTypeName))[0]["ITEMCODE"].ToString();
                                #endregion


                                #region 保存当前记录
                                //保存当前记录
                                DRARELOR_SCAN_BAGEntity drarelorScanBagEntity = new DRARELOR_SCAN_BAGEntity();
                                // Stores the bag number and car label as read; one of the two is
                                // empty.
                                drarelorScanBagEntity.BILL_CODE = frmBarcodeReaderScan.ucScanBag1.strBillCode;
                                drarelorScanBagEntity.OWNER_BAG_NO = frmBarcodeReaderScan.ucScanBag1.strBagNo;
                                drarelorScanBagEntity.SCAN_TYPE = frmBarcodeReaderScan.ucScanBag1.scanTypeName;
                                // SCAN_DATE is taken per row as it is built.
                                drarelorScanBagEntity.SCAN_DATE = DateTime.Now;
                                drarelorScanBagEntity.GOODS_TYPE = frmBarcodeReaderScan.ucScanBag1.goodsTypeName;
                                drarelorScanBagEntity.GOODS_TYPE_CODE = frmBarcodeReaderScan.ucScanBag1.goodsTypeCode;
                                drarelorScanBagEntity.FAST_TYPE = frmBarcodeReaderScan.ucScanBag1.fastTypeName;
                                drarelorScanBagEntity.FAST_TYPE_CODE = frmBarcodeReaderScan.ucScanBag1.fastTypeCode;
                                drarelorScanBagEntity.SCAN_MAN_CODE = BaseSystemInfo.UserInfo.Code;
                                drarelorScanBagEntity.SCAN_MAN = BaseSystemInfo.UserInfo.RealName;
                                // Only the site name is copied; no scan site ID or code is set on
                                // bag records.
                                drarelorScanBagEntity.SCAN_SITE = BaseSystemInfo.UserInfo.CompanyName;
                                drarelorScanBagEntity.CAR_CODE = frmBarcodeReaderScan.ucScanBag1.strCarCode;
                                // Same DATA_FROM value as the other blocks.
                                drarelorScanBagEntity.DATA_FROM = "4";

                                // Added on the manager built over dbHelper.
                                drarelorScanBagManager.Add(drarelorScanBagEntity, false, false);

                                #region 清空属性的值
                                // Reset of the bag scratch fields after each row.
                                frmBarcodeReaderScan.ucScanBag1.strBillCode = string.Empty;
                                frmBarcodeReaderScan.ucScanBag1.strBagNo = string.Empty;
                                frmBarcodeReaderScan.ucScanBag1.goodsTypeName = string.Empty;
                                frmBarcodeReaderScan.ucScanBag1.fastTypeName = string.Empty;

                                frmBarcodeReaderScan.ucScanBag1.scanTypeName = string.Empty;
                                frmBarcodeReaderScan.ucScanBag1.goodsTypeCode = string.Empty;
                                frmBarcodeReaderScan.ucScanBag1.fastTypeCode = string.Empty;
                                // "" and string.Empty are the same value; the car label is cleared
                                // with the rest.
                                frmBarcodeReaderScan.ucScanBag1.strCarCode = "";
                                #endregion
                                #endregion

                                //设置等待框描述
                                splashScreenManagerImportExcel.SetWaitFormDescription(string.Format("正在导入Excel数据：{0}/{1}", i.ToString(), dtSome.Rows.Count.ToString()));
                            }

                            //提交事务
                            try
                            {
                                // One commit for all bag rows; a failure is rolled back, logged
                                // and rethrown.
                                dbHelper.CommitTransaction();
                            }
                            catch (Exception ex)
                            {
                                //回滚事务
                                dbHelper.RollbackTransaction();
                                LogUtil.WriteException(ex);
                                throw;
                            }


                            try
                            {
                                // Refreshes this grid with cmdStr, then rebinds the parent's bag
                                // grid.
                                GridDataBind(cmdStr);
                            }
                            catch (Exception ex)
                            {
                                XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            #region 更新数据集 
                            //更新已扫描数据表
                            frmBarcodeReaderScan.ucScanBag1.GridDataBind();
                            #endregion
                            #endregion

                            //记录拦截件
                            for (int i = 0; i < dtSome.Rows.Count; i++)
                            {
                                // Intercept check per sheet row after the commit. After whichever
                                // block ran, BaseObserver.DoWrGetScanInfoOnSerQueueStart is
                                // called; an early return or an exception skips that call.
                                if (WarnBillManager.IsInterceptBillCode(dtSome.Rows[i][0].ToString()))
                                {
                                    // The list is shown once, joined, in finally.
                                    listReturnBillCodes.Add(dtSome.Rows[i][0].ToString());
                                }
                            }
                        }

                        //启动服务：发件
                        DRARELOR.Scan.AttachUpload.Observer.BaseObserver.DoWrGetScanInfoOnSerQueueStart();
                    }
                    catch (Exception ex)
                    {
                        // Closes the wait form if an error left it open, calls RollbackTransaction
                        // on dbHelper whichever step failed, and hands the exception to
                        // ProcessException from BaseForm.
                        if (splashScreenManagerImportExcel != null && splashScreenManagerImportExcel.IsSplashFormVisible)
                        {
                            splashScreenManagerImportExcel.CloseWaitForm();
                        }
                        //回滚事务
                        dbHelper.RollbackTransaction();
                        // Reporting goes through the base form, so this method shows no message of
                        // its own for unexpected failures.
                        base.ProcessException(ex, null);
                    }
                    finally
                    {
                        //窗体等待关闭
                        if (splashScreenManagerImportExcel != null && splashScreenManagerImportExcel.IsSplashFormVisible)
                            splashScreenManagerImportExcel.CloseWaitForm();

                        //计算一下保存时间
                        TimeSpan ts = DateTime.Now - start_ts;
                        // Elapsed time since start_ts, shown even after an early return. For
                        // example, 65.25 seconds displays as 耗时:0时1分5秒250毫秒.
                        lblTime.Text = string.Format("耗时:{0}时{1}分{2}秒{3}毫秒", ts.Hours.ToString(), ts.Minutes.ToString(), ts.Seconds.ToString(), ts.Milliseconds.ToString());

                        //最后提示拦截件
                        if (listReturnBillCodes.Count != 0)
                        {
                            // Lists the intercepted waybill numbers joined by commas, such as
                            // 【A1,B2】. Only arrival, dispatch and bag imports add to the list, and
                            // it was cleared at the start of this call.
                            XtraMessageBox.Show(string.Format("【{0}】为拦截件，请进行退件扫描。", string.Join(",", listReturnBillCodes)));
                        }
                    }
                }
                else
                {
                    // IsFileInUse returned false, so File.Exists picks the message: an existing
                    // file is reported as held by another program, a missing one as not found.
                    XtraMessageBox.Show(System.IO.File.Exists(txtFileFullPath.Text) ? "该文件正被其它程序占用，请先关闭。" : "该文件不存在，请重新选择。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Shown when the trimmed path is blank; nothing is read.
                XtraMessageBox.Show("请选择录单模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region 关闭
        /// <summary>
        /// Closes the form only; any import has already been committed or rolled back by then.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 下载Excel模板
        /// <summary>
        /// Asks DownloadTemplate for the template matching the active grid view, using the same
        /// five reference checks as the constructor; with no match nothing is downloaded.
        /// </summary>
        private void lblDownload_Click(object sender, EventArgs e)
        {
            if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanRec1.gridViewScanRec)
            {
                // The template name is passed as-is to DownloadExcelTemplate, which decides where
                // the file goes.
                DotNet.Utilities.DownloadTemplate.DownloadExcelTemplate("收件导入模板");
            }

            if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanSend1.gridViewScanSend)
            {
                DotNet.Utilities.DownloadTemplate.DownloadExcelTemplate("FaJianDaoRuMuBan");
            }

            if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanCome1.gridViewScanCome)
            {
                DotNet.Utilities.DownloadTemplate.DownloadExcelTemplate("DaoJianDaoRuMuBan");
            }

            if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanDisp1.gridViewScanDisp)
            {
                DotNet.Utilities.DownloadTemplate.DownloadExcelTemplate("派件导入模板");
            }

            if (frmBarcodeReaderScan.currentlyGridView == frmBarcodeReaderScan.ucScanBag1.gridViewScanBag)
            {
                DotNet.Utilities.DownloadTemplate.DownloadExcelTemplate("ZhuangDaiDaoRuMuBan");
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// GridControl数据绑定
        /// </summary>
        private void GridDataBind(string  cmdStr)
        {
            // Runs the query on the parent's scan database, not on this form's dbHelper, and keeps
            // the result in dt.
            dt = frmBarcodeReaderScan.dbHelperForDrarelorScan.Fill(cmdStr);
            // Replacing the DataSource rebuilds the view from the new table, which is why Load
            // configures columns only after this call.
            gridControlImportExcel.DataSource = dt;
            // MoveLast focuses the final row of the bound result.
            gridViewImportExcel.MoveLast();
        }

        /// <summary>
        /// 创建导入错误信息表
        /// </summary>
        private void CreatErrorInfoDataTableFromExcel()
        {
            // Two string columns, 运单编号 and 错误信息. Every error row added in btnSave_Click fills
            // both, and the save stops and shows FrmImportError whenever this table has rows.
            errorInfoDataTable = new DataTable("ErrorInfo");
            DataColumn colErr = new DataColumn("运单编号", System.Type.GetType("System.String"));
            errorInfoDataTable.Columns.Add(colErr);
            colErr = new DataColumn("错误信息", System.Type.GetType("System.String"));
            errorInfoDataTable.Columns.Add(colErr);
        }

        /// <summary>
        /// 创建网点平账错误信息表
        /// </summary>
        private void CreatErrorInfoDataTableBalanceCheckFromExcel()
        {
            // Columns 上一站点 and 错误信息. Only the arrival import looks at this table, and any row in
            // it stops that import.
            errorInfoDataTableBalanceCheck = new DataTable("ErrorInfoBalanceCheck");
            DataColumn colErr = new DataColumn("上一站点", System.Type.GetType("System.String"));
            errorInfoDataTableBalanceCheck.Columns.Add(colErr);
            colErr = new DataColumn("错误信息", System.Type.GetType("System.String"));
            errorInfoDataTableBalanceCheck.Columns.Add(colErr);
        }
        #endregion

        #region 多线程
        /// <summary>
        /// 获取单位下发件量（1）
        /// </summary>
        private void InvokeSiteResidualAmount_1()
        {
            // Calls the service with the user's company code and name, the public upperSiteCode
            // and upperSite, and transferCenter, all read at call time. surfaceInvoke and
            // transferCenter are set in Load, so this must run after the form has loaded.
            resultSiteResidualAmount_1 = surfaceInvoke.GetSiteResidualAmount(BaseSystemInfo.UserInfo.CompanyCode, BaseSystemInfo.UserInfo.CompanyName, upperSiteCode, upperSite, transferCenter);
        }

        /// <summary>
        /// 获取单位下发件量（2）
        /// </summary>
        private void InvokeSiteResidualAmount_2()
        {
            // The same call as _1, with its result stored in a separate field so the two results
            // can be compared or used apart.
            resultSiteResidualAmount_2 = surfaceInvoke.GetSiteResidualAmount(BaseSystemInfo.UserInfo.CompanyCode, BaseSystemInfo.UserInfo.CompanyName, upperSiteCode, upperSite, transferCenter);
        }
        #endregion

        #region 判断Excel是否被使用

        /// <summary>
        /// Returns false when the file does not exist or cannot be opened with FileShare.None,
        /// which happens when another process holds it open. Returns true when the exclusive open
        /// succeeds. The caller treats true as ready to import.
        /// </summary>
        private bool IsFileInUse(string fileName)
        {
            // Stays true only if the open below succeeds; the catch sets it to false.
            bool flag = true;
            if (System.IO.File.Exists(fileName))
            {
                System.IO.FileStream fs = null;
                try
                {
                    // FileAccess.Read makes CanWrite false, so a successful open sets flag to true
                    // through the else branch. The stream is closed in finally either way, so the
                    // importer can open the file afterwards.
                    fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
                    if (fs.CanWrite)
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
                catch
                {
                    // Any open failure gives false, not only a sharing conflict; a missing read
                    // permission does the same.
                    flag = false;
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
                // Returned after finally has closed the stream.
                return flag;
            }
            else
            {
                // A missing file also gives false; the caller tells the two cases apart with
                // File.Exists.
                return false;
            }
        }

        #endregion

        #region 释放资源
        /// <summary>
        /// Disposes the designer's components container when disposing, then lets BaseForm release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// Designer layout. The wait-form manager is created with the FrmWait type. The grid is
        /// read-only with multi-select, no filtering and no group panel, and it shows the footer
        /// that Load fills with count and sum summaries. The three buttons are wired to the close,
        /// save and browse handlers, the template label to lblDownload_Click, and the form's Load
        /// event to FrmImportExcel_Load.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenExcel = new DevExpress.XtraEditors.SimpleButton();
            this.txtFileFullPath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblDownload = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControlImportExcel = new DevExpress.XtraGrid.GridControl();
            this.gridViewImportExcel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splashScreenManagerImportExcel = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(FrmWait), true, true);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileFullPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlImportExcel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewImportExcel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblTime);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnOpenExcel);
            this.panel1.Controls.Add(this.txtFileFullPath);
            this.panel1.Controls.Add(this.labelControl4);
            this.panel1.Location = new System.Drawing.Point(14, 42);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1076, 53);
            this.panel1.TabIndex = 7;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(890, 19);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(0, 14);
            this.lblTime.TabIndex = 187;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(803, 13);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 28);
            this.btnClose.TabIndex = 186;
            this.btnClose.Text = "关闭(Q)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(709, 13);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(86, 28);
            this.btnSave.TabIndex = 185;
            this.btnSave.Text = "保存数据(S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnOpenExcel
            // 
            this.btnOpenExcel.Location = new System.Drawing.Point(619, 13);
            this.btnOpenExcel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOpenExcel.Name = "btnOpenExcel";
            this.btnOpenExcel.Size = new System.Drawing.Size(80, 28);
            this.btnOpenExcel.TabIndex = 184;
            this.btnOpenExcel.Text = "浏览(O)";
            this.btnOpenExcel.Click += new System.EventHandler(this.btnOpenExcel_Click);
            // 
            // txtFileFullPath
            // 
            this.txtFileFullPath.Location = new System.Drawing.Point(101, 15);
            this.txtFileFullPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFileFullPath.Name = "txtFileFullPath";
            this.txtFileFullPath.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtFileFullPath.Properties.Appearance.Options.UseBackColor = true;
            this.txtFileFullPath.Properties.MaxLength = 50;
            this.txtFileFullPath.Size = new System.Drawing.Size(506, 20);
            this.txtFileFullPath.TabIndex = 22;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl4.Location = new System.Drawing.Point(6, 19);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(76, 14);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "Excel数据文件";
            // 
            // lblDownload
            // 
            this.lblDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownload.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblDownload.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownload.Location = new System.Drawing.Point(901, 15);
            this.lblDownload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(108, 14);
            toolTipTitleItem1.Text = "系统消息";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "下载运单导入模板，按要求进行数据填写";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.lblDownload.SuperTip = superToolTip1;
            this.lblDownload.TabIndex = 6;
            this.lblDownload.Text = "下载Excel导入模板";
            this.lblDownload.Click += new System.EventHandler(this.lblDownload_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl2.Location = new System.Drawing.Point(821, 15);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(64, 14);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Excel模板：";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl1.Location = new System.Drawing.Point(18, 17);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(356, 14);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "请注意导入的Excel数据字段和Excel模板一致，否则可能无法导入！";
            // 
            // gridControlImportExcel
            // 
            this.gridControlImportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlImportExcel.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlImportExcel.Location = new System.Drawing.Point(14, 122);
            this.gridControlImportExcel.MainView = this.gridViewImportExcel;
            this.gridControlImportExcel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlImportExcel.Name = "gridControlImportExcel";
            this.gridControlImportExcel.Size = new System.Drawing.Size(1077, 339);
            this.gridControlImportExcel.TabIndex = 8;
            this.gridControlImportExcel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewImportExcel});
            // 
            // gridViewImportExcel
            // 
            this.gridViewImportExcel.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewImportExcel.GridControl = this.gridControlImportExcel;
            this.gridViewImportExcel.Name = "gridViewImportExcel";
            this.gridViewImportExcel.OptionsBehavior.Editable = false;
            this.gridViewImportExcel.OptionsCustomization.AllowFilter = false;
            this.gridViewImportExcel.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewImportExcel.OptionsSelection.MultiSelect = true;
            this.gridViewImportExcel.OptionsView.ColumnAutoWidth = false;
            this.gridViewImportExcel.OptionsView.ShowFooter = true;
            this.gridViewImportExcel.OptionsView.ShowGroupPanel = false;
            // 
            // FrmImportExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1106, 477);
            this.Controls.Add(this.gridControlImportExcel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblDownload);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimizeBox = false;
            this.Name = "FrmImportExcel";
            this.Text = "Excel数据导入";
            this.Load += new System.EventHandler(this.FrmImportExcel_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileFullPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlImportExcel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewImportExcel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
