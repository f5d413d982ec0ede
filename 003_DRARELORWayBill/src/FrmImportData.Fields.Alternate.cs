using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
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
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    public partial class FrmImportData : BaseForm
    {
        #region 界面基础
        public FrmImportData()
        {
            this.InitializeComponent();
            this.checkSmsNotify.Checked = false;
            this.checkOverwrite.Checked = false;
            this.CheckBillManager = new Hashtable();
            this.Load += this.OnFormLoad;
            this.KeyDown += this.OnKeyShortcut;
            this.DragDrop += this.OnFileDragDrop;
        }
        
        private void OnFileDragDrop(object sender, DragEventArgs e)
        {
            string[] files;

            if (!e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                //非文件
                return;
            }

            files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop);
            for (int i = 0; i < files.Length; i++)
            {
                string file = files[i];
                string extension = System.IO.Path.GetExtension(file);
                if (extension == ".xls" || extension == ".xlsx")
                {
                    this.templatePathBox.Text = file;
                    this.OnImportClick(this, null);
                    return;
                }

                //非EXCEL文件
            }
        }

        private void OnKeyShortcut(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.O && e.Modifiers == System.Windows.Forms.Keys.Control)
            {
                if (this.btnStart.Enabled)
                {
                    this.OnSelectFileClick(this, null);
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.S && e.Modifiers == System.Windows.Forms.Keys.Control)
            {
                if (this.btnCancel.Enabled)
                {
                    this.OnImportClick(this, null);
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Q && e.Modifiers == System.Windows.Forms.Keys.Control)
            {
                if (this.btnClose.Enabled)
                {
                    this.OnCloseClick(this, null);
                }
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            FrmMessageBox messageBox = new FrmMessageBox();
            this.importHandler = new ProgressHandler(messageBox.frmTitleValues);
            this.importHandler(this.ParentForm.Text, FrmImportData.importTitle);
            messageBox.Close();
            this.Text = string.Format("导入运单Excel（{0}）", FrmImportData.importTitle);

            this.bandedGridView.Columns[DRARELOR_BILLEntity.FieldBILL_CODE].SummaryItem.SetSummary(SummaryItemType.Count, "BILL_CODE", "总计:{0}条");
            this.templatePathBox.Text = GetDefaultImportPath();
            this.labelBillCount.Text = GetSmsBalance().ToString(CultureInfo.InvariantCulture);
            TooltipHelper.ShowTip(this.btnStart, "支持文件拖拽到窗体进行导入", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 3000, true, DevExpress.Utils.ToolTipIconType.None, null, 0);
        }

        private void OpenImportBillMenu(object sender, EventArgs e)
        {
            //执行操作
            OpenMenu("ImportBill");
        }

        private void OnSelectFileClick(object sender, EventArgs e)
        {
            int count;
            string message;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Excel文件(*.xlsx)|*.xlsx|Excel文件(*.xls)|*.xls";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.templatePathBox.Text = dialog.FileName;
                    message = "是否立刻开始导入？";
                    if (int.TryParse(this.labelBillCount.Text, out count) && count <= 0)
                    {
                        message = message + Environment.NewLine + "账号已经欠费，无法订阅短信";
                    }
                    if (MessageBoxEx.Show(message, AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
                    {
                        return;
                    }

                    this.OnImportClick(this, null);
                }
            }
        }
        #endregion

        #region 错误数据
       

        public List<ApplicationErrorInfo> ErrorList { get; set; }

        private event ProgressHandler ProgressChanged
        {
            add { this.importHandler += value; }
            remove { this.importHandler -= value; }
        }
        
        #endregion

        #region 其他
        private static readonly string importTitle;
        private readonly List<ApplicationErrorInfo> applicationErrors = new List<ApplicationErrorInfo>();
        private ProgressHandler importHandler;
        public static object Obj = new object();
        public Hashtable CheckBillManager;
        public int BillCodeCount;
        public int BillCodeIndex;
        public DateTime StartDt;

        #endregion

        #region 控件
        private IContainer components;
        private SplitContainerControl splitContainer;
        private LabelControl labelTitle;
        private LabelControl labelCount;
        private LabelControl labelTotal;
        private Panel panelMain;
        private GridControl gridControl;
        private BandedGridView bandedGridView;
        private BandedGridColumn colBillCode;
        private BandedGridColumn colSender;
        private BandedGridColumn colReceiver;
        private BandedGridColumn colWeight;
        private BandedGridColumn colQuantity;
        private BandedGridColumn colAddress;
        private BandedGridColumn colPhone;
        private BandedGridColumn colRemark;
        private BandedGridColumn colStatus;
        private BandedGridColumn colCreateTime;
        private BandedGridColumn colFee;
        private BandedGridColumn colPayType;
        private BandedGridColumn colCity;
        private BandedGridColumn colProvince;
        private BandedGridColumn colDistrict;
        private BandedGridColumn colGoods;
        private BandedGridColumn colVolume;
        private BandedGridColumn colLength;
        private BandedGridColumn colWidth;
        private BandedGridColumn colHeight;
        private BandedGridColumn colCheck;
        private BandedGridColumn colError;
        private BandedGridColumn colTotal;
        private BandedGridColumn colDate;
        private BandedGridColumn colSource;
        private BandedGridColumn colTarget;
        private RepositoryItemCheckEdit repoSelectCheck;
        private BandedGridColumn colNote;
        private BandedGridColumn colPrice;
        private RepositoryItemCheckEdit repoActiveCheck;
        private GridView gridView;
        private LabelControl labelFileName;
        private TextEdit templatePathBox;
        private SimpleButton btnStart;
        private SimpleButton btnCancel;
        private SimpleButton btnClose;
        private CheckEdit checkSmsNotify;
        private BarButtonItem barImport;
        private BandedGridColumn colSerial;
        private Label labelTip;
        private LabelControl labelBillCount;
        private LabelControl labelSummary;
        private SimpleButton btnExtra;
        private CheckEdit checkOverwrite;
        private DevExpress.Utils.ToolTipController tipController;
        private BandedGridColumn colCompany;
        private GridBand bandBase;
        private GridBand bandSender;
        private GridBand bandReceiver;
        private GridBand bandGoods;
        private GridBand bandFee;
        private GridBand bandOther;
        private SplashScreenManager splashManager;
        #endregion

    }
}
