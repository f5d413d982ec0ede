using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using System.Web.Script.Serialization;
using DotNet.Business;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataDRARELORCustomer : BaseForm
    {
        private static readonly string networkArea;
        private List<Model.ApplicationErrorInfo> errorItems;
        public List<Model.ApplicationErrorInfo> ErrorList
        {
            get { return errorItems; }
            set { errorItems = value; }
        }
        readonly List<Model.ApplicationErrorInfo> importErrors = new List<Model.ApplicationErrorInfo>();
        #region MyRegion
        public static object Obj = null;
        public Hashtable CheckBillManager = new Hashtable();
        public int BillCodeCount = 0;
        public int BillCodeIndex = 0;
        public DateTime StartDt;
        #endregion

        private IContainer components;
        private SplitContainerControl splitContainer;
        private LabelControl labelInfo;
        private Panel toolPanel;
        private GridControl gridControl;
        private BandedGridView billGridView;
        private BandedGridColumn senderNameColumn;
        private BandedGridColumn senderPhoneColumn;
        private BandedGridColumn senderAddressColumn;
        private BandedGridColumn receiverNameColumn;
        private BandedGridColumn receiverPhoneColumn;
        private BandedGridColumn receiverAddressColumn;
        private BandedGridColumn billCodeColumn;
        private BandedGridColumn extraColumn1;
        private BandedGridColumn extraColumn2;
        private BandedGridColumn goodsWeightColumn;
        private BandedGridColumn goodsVolumeColumn;
        private BandedGridColumn freightColumn;
        private BandedGridColumn insuranceColumn;
        private BandedGridColumn codFeeColumn;
        private BandedGridColumn packageFeeColumn;
        private BandedGridColumn payTypeColumn;
        private BandedGridColumn serviceTypeColumn;
        private BandedGridColumn transferDateColumn;
        private BandedGridColumn remarkColumn;
        private BandedGridColumn statusColumn;
        private BandedGridColumn errorMessageColumn;
        private BandedGridColumn orderTimeColumn;
        private BandedGridColumn signTimeColumn;
        private BandedGridColumn courierColumn;
        private BandedGridColumn branchColumn;
        private BandedGridColumn regionColumn;
        private RepositoryItemCheckEdit checkEditSelect;
        private BandedGridColumn dispatchColumn;
        private BandedGridColumn settleColumn;
        private RepositoryItemCheckEdit checkEditFlag;
        private GridView detailGridView;
        private LabelControl titleLabel;
        private TextEdit filePathEdit;
        private SimpleButton browseButton;
        private SimpleButton importButton;
        private SimpleButton saveButton;
        private CheckEdit autoCloseCheck;
        private BarButtonItem menuItem;
        private BandedGridColumn selectColumn;
        private Label noticeLabel;
        private LabelControl dateLabel;
        private LabelControl timeLabel;
        private SimpleButton closeButton;
        private CheckEdit confirmCheck;
        private ToolTipController tipController;
        private BandedGridColumn importFlagColumn;
        private GridBand headerBand;
        private GridBand senderBand;
        private GridBand receiverBand;
        private GridBand goodsBand;
        private GridBand otherBand;
        private GridBand feeBand;
        private SplashScreenManager splashManager;

        public FrmImportDataDRARELORCustomer()
        {
            InitializeComponent();
            this.DragDrop += new DragEventHandler(this.HandleFileDrop);

            this.Load += new System.EventHandler(this.HandleFormLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleShortcutKey);
            #region Dev11.2发货设置
            autoCloseCheck.Checked = false;
            confirmCheck.Checked = false;
            #endregion

        }

        #region 拖拽
        private void HandleFileDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                string[] fullpath = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);

                int p = 0;
                while (p < fullpath.Length)
                {
                    string fileName = fullpath[p];
                    //获取输入的文件是什么格式
                    string FileExtend = Path.GetExtension(fileName);
                    if (FileExtend == ".xls" || FileExtend == ".xlsx")
                    {
                        filePathEdit.Text = fileName;
                        BtnLoad_Click(null, EventArgs.Empty);
                        break;
                    }
                    p++;
                }
            }
        }
        #endregion
        private void HandleShortcutKey(object sender, KeyEventArgs e)
        {
            #region 快捷键
            if (e.KeyCode == Keys.O && e.Modifiers == Keys.Control)
            {
                if (browseButton.Enabled)
                {
                    BrowseFile(null, EventArgs.Empty);
                }
            }
            else if (e.KeyCode == Keys.S && e.Modifiers == Keys.Control)
            {
                if (importButton.Enabled)
                {
                    BtnLoad_Click(null, EventArgs.Empty);
                }
            }
            else if (e.KeyCode == Keys.Q && e.Modifiers == Keys.Control)
            {
                if (saveButton.Enabled)
                {
                    OnImportButtonClick(null, EventArgs.Empty);
                }
            }
            #endregion

        }
        private void HandleFormLoad(object sender, EventArgs e)
        {
            this.Text = string.Format("导入快递管家运单Excel（{0}）", networkArea);
            {
                billGridView.Columns[DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldBILL_CODE].Summary.Add(DevExpress.Data.SummaryItemType.Count, "BILL_CODE", "总计:{0}条");
            }
            filePathEdit.Text = DRARELOR.WayBill.Permissions.VersionInfo.ImportInformation();
            dateLabel.Text = DateTime.Now.ToString(CultureInfo.InvariantCulture);
            MessageBox.Show("1.寄件省份必须是网点所在省份，否则无法导入，当前网点所在区域为：" + networkArea + "。\r\n\r\n2.使用快递管家导出的运单模板，不要随意编辑一个Excel就导入。", AppMessage.MSG0000);
            DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(browseButton, "支持文件拖拽到窗体进行导入", ToolTipLocation.BottomLeft, ToolTipType.Standard, 3000, true, ToolTipIconType.None, null, 0);
        }

        private void HandleOpenBillClick(object sender, EventArgs e)
        {
            ShowHelp("ImportBill");
        }

        #region 打开浏览文件
        private void BrowseFile(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "";
            using (OpenFileDialog file = openFileDialog1)
            {
                if (file.ShowDialog() == DialogResult.OK)
                {
                    txtFileNameUpdate(file.FileName);
                    #region 提示是否立刻开始导入
                    string tipsinfo = "是否立刻开始导入？";
                    #region 判断是否有录单余额
                    if (int.TryParse(dateLabel.Text, out int labSumBillSum_text))
                    {
                        if (labSumBillSum_text <= 0)
                        {
                            tipsinfo = tipsinfo + Environment.NewLine + "账号已经欠费，无法订阅短信";
                        }
                    }
                    #endregion
                    if (MessageBox.Show(tipsinfo, AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        BtnLoad_Click(null, EventArgs.Empty);
                    }
                    #endregion
                }
            }
        }

        private void txtFileNameUpdate(string fileName)
        {
            filePathEdit.Text = fileName;
        }
        #endregion
        #region 模板分析
        private void BtnLoad_Click(object sender, EventArgs e)
        {
            StartDt = DateTime.Now;
            if (string.IsNullOrEmpty(this.filePathEdit.Text.Trim()))
            {
                AppMessage.ShowMSG("请选择录单模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!File.Exists(this.filePathEdit.Text))
            {
                AppMessage.ShowMSG("该文件不存在，请检查！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                Application.DoEvents();

                #region 数据表
                DataTable dt_tm = null;
                #region 导入CSV格式
                if (Path.GetExtension(this.filePathEdit.Text) == ".csv")
                {
                    Utilities.ReadCsv rcsv = new Utilities.ReadCsv(filePathEdit.Text);
                    rcsv.detects();
                    dt_tm = rcsv.ToDataTable();
                }
                #endregion
                #region 导入EXCEL格式
                else
                {
                    Utilities.ExcelHelper.GetSheetColumns(filePathEdit.Text.Trim(), 0, 0);
                    dt_tm = Utilities.ExcelHelper.ExcelToDataTable(this.filePathEdit.Text, 30, 0, 1);
                }
                #endregion
                splashManager.SetWaitFormDescription("请稍后");
                splashManager.SetWaitFormCaption(string.Format("正在检查{0}条运单记录.....", dt_tm.Rows.Count));
                if (dt_tm.Rows.Count > 0)//只要有一个不为空，就是要后续处理。
                {
                    importButton.Enabled = false;
                    importErrors.Clear();
                    #region 获取一次性导入的单号的数组

                    List<string> billCodes = new List<string>();
                    foreach (DataRow dr in dt_tm.Rows)
                    {
                        if (dr["运单号"] == DBNull.Value) continue;
                        if (string.IsNullOrEmpty(dr["运单号"].ToString())) continue;
                        billCodes.Add(dr["运单号"].ToString().Replace(" ", ""));
                    }
                    #endregion

                    if (billCodes.Any())
                    {
                        if (billCodes.Count > 20000)
                        {
                            AppMessage.ShowMSG("一次性最大导入20000个单号", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            StartCheckBills(billCodes);
                        }
                    }
                    else
                    {
                        AppMessage.ShowMSG("模板单号都未填写，请正确填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        importButton.Enabled = true;
                    }
                }
                else
                {
                    if (splashManager != null && splashManager.IsSplashFormVisible)
                    {
                        splashManager.CloseWaitForm();
                    }
                    AppMessage.ShowMSG("模板无数据，请填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                #endregion

            }
            catch (Exception ex)
            {
                if (splashManager != null && splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
                AppMessage.ShowExceptionMessage(this, ex, AppMessage.T());
            }
            finally
            {
                if (splashManager != null && splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
            }
        }
        #endregion


    }
}
