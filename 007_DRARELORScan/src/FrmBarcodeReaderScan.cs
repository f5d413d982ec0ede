using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Manager;
using DRARELOR.Scan.UserControls;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 有线巴枪扫描：到件、收件、发件、派件、集包、问题件、留仓件，每种扫描一个页签（UCScanXxx）。
    /// 扫描数据经 TaskQueue 落地本地库，并按 AutoUploadData 的倒计时上传。
    /// </summary>
    public partial class FrmBarcodeReaderScan : BaseForm
    {
        #region 变量
        public SqLiteHelper dbHelperForDrarelorUserCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
        public SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);

        /// <summary>
        /// PDA接口地址
        /// </summary>
        public string pdaUrl = string.Empty;

        /// <summary>
        /// 当前页签的扫描表、扫描类型、表格及其数据
        /// </summary>
        public string currentlyTableName = string.Empty;
        public string currentlyScanTypeDescription = string.Empty;
        public GridView currentlyGridView = null;
        public DataTable currentlyDataTable = null;

        /// <summary>
        /// 当前选择的物品类型、快件类型
        /// </summary>
        public string currentlyGoodsTypeName = string.Empty;
        public string currentlyGoodsTypeCode = string.Empty;
        public string currentlyFastTypeName = string.Empty;
        public string currentlyFastTypeCode = string.Empty;

        /// <summary>
        /// 自动上传倒计时
        /// </summary>
        private AutoUploadData autoUploadData = new AutoUploadData();
        #endregion

        public FrmBarcodeReaderScan()
        {
            InitializeComponent();
            ucScanCome1 = new UCScanCome(this);
            ucScanRec1 = new UCScanRec(this);
            ucScanSend1 = new UCScanSend(this);
            ucScanDisp1 = new UCScanDisp(this);
            ucScanBag1 = new UCScanBag(this);
            ucScanProb1 = new UCScanProb(this);
            ucScanRemain1 = new UCScanRemain(this);
            tabScanCome.Controls.Add(ucScanCome1);
            tabScanRec.Controls.Add(ucScanRec1);
            tabScanSend.Controls.Add(ucScanSend1);
            tabScanDisp.Controls.Add(ucScanDisp1);
            tabScanBag.Controls.Add(ucScanBag1);
            tabScanProb.Controls.Add(ucScanProb1);
            tabScanRemain.Controls.Add(ucScanRemain1);
        }

        private void FrmBarcodeReaderScan_Load(object sender, EventArgs e)
        {
            pdaUrl = UCHelper.GetPdaUrl();
            //物品类型
            DataTable dtGoodsType = dbHelperForDrarelorUserCenter.Fill("SELECT ITEMCODE,ITEMNAME,ITEMVALUE FROM ITEMSGOODSTYPE");
            foreach (DataRow dr in dtGoodsType.Rows)
            {
                cmbGoodsType.Properties.Items.Add(new ComoBoxGoodsTypeItem(dr["ITEMCODE"].ToString(), dr["ITEMNAME"].ToString(), dr["ITEMVALUE"].ToString()));
            }
            //快件类型
            DataTable dtFastType = dbHelperForDrarelorUserCenter.Fill("SELECT ITEMCODE,ITEMNAME,ITEMVALUE FROM ITEMSFASTTYPE");
            foreach (DataRow dr in dtFastType.Rows)
            {
                cmbFastType.Properties.Items.Add(new ComoBoxFastTypeItem(dr["ITEMCODE"].ToString(), dr["ITEMNAME"].ToString(), dr["ITEMVALUE"].ToString()));
            }
            if (cmbGoodsType.Properties.Items.Count > 0)
            {
                cmbGoodsType.SelectedIndex = 0;
            }
            if (cmbFastType.Properties.Items.Count > 0)
            {
                cmbFastType.SelectedIndex = 0;
            }

            //自动上传倒计时
            autoUploadData.getUCScanCome(this, ucScanCome1);
            autoUploadData.getUCScanRec(this, ucScanRec1);
            autoUploadData.getUCScanSend(this, ucScanSend1);
            autoUploadData.getUCScanDisp(this, ucScanDisp1);
            autoUploadData.evenAutoUploadStrTime += new AutoUploadData.AutoUploadStrTimeEventHandler(ShowCountdown);
            xtraTabControl1_SelectedPageChanged(xtraTabControl1, null);
            timerAutoUpload.Start();
        }

        /// <summary>
        /// 切换页签：记下当前扫描表、扫描类型、表格
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            DevExpress.XtraTab.XtraTabPage page = xtraTabControl1.SelectedTabPage;
            if (page == tabScanCome)
            {
                SetCurrently("DRARELOR_SCAN_COME", ScanTypeHelper.EnumScanType.到件扫描, ucScanCome1.gridViewScanCome, ucScanCome1.dt);
            }
            else if (page == tabScanRec)
            {
                SetCurrently("DRARELOR_SCAN_REC", ScanTypeHelper.EnumScanType.收件扫描, ucScanRec1.gridViewScanRec, ucScanRec1.dt);
            }
            else if (page == tabScanSend)
            {
                SetCurrently("DRARELOR_SCAN_SEND", ScanTypeHelper.EnumScanType.发件扫描, ucScanSend1.gridViewScanSend, ucScanSend1.dt);
            }
            else if (page == tabScanDisp)
            {
                SetCurrently("DRARELOR_SCAN_DISP", ScanTypeHelper.EnumScanType.派件扫描, ucScanDisp1.gridViewScanDisp, ucScanDisp1.dt);
            }
            else if (page == tabScanBag)
            {
                SetCurrently("DRARELOR_SCAN_BAG", ScanTypeHelper.EnumScanType.装袋扫描, ucScanBag1.gridViewScanBag, ucScanBag1.dt);
            }
            else if (page == tabScanProb)
            {
                SetCurrently("DRARELOR_SCAN_PROBLEM", ScanTypeHelper.EnumScanType.问题件扫描, ucScanProb1.gridViewScanProb, ucScanProb1.dt);
            }
            else if (page == tabScanRemain)
            {
                SetCurrently("DRARELOR_SCAN_REMAIN", ScanTypeHelper.EnumScanType.留仓扫描, ucScanRemain1.gridViewScanRemain, ucScanRemain1.dt);
            }
            //问题件、留仓件没有Excel导入
            btnImport.Enabled = page != tabScanProb && page != tabScanRemain;
        }

        private void SetCurrently(string tableName, ScanTypeHelper.EnumScanType scanType, GridView gridView, DataTable dataTable)
        {
            currentlyTableName = tableName;
            currentlyScanTypeDescription = ScanTypeHelper.GetEnumDescription(scanType);
            currentlyGridView = gridView;
            currentlyDataTable = dataTable;
        }

        private void cmbGoodsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComoBoxGoodsTypeItem item = cmbGoodsType.SelectedItem as ComoBoxGoodsTypeItem;
            currentlyGoodsTypeCode = item == null ? string.Empty : item.Code;
            currentlyGoodsTypeName = item == null ? string.Empty : item.Name;
        }

        private void cmbFastType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComoBoxFastTypeItem item = cmbFastType.SelectedItem as ComoBoxFastTypeItem;
            currentlyFastTypeCode = item == null ? string.Empty : item.Code;
            currentlyFastTypeName = item == null ? string.Empty : item.Name;
        }

        /// <summary>
        /// Excel导入
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            FrmImportExcel frmImportExcel = new FrmImportExcel(this);
            frmImportExcel.ShowDialog();
        }

        #region 自动上传
        /// <summary>
        /// 每秒走一次倒计时（到件、收件、发件、派件各自的倒计时；集包、问题件、留仓件随到件），倒计时结束上传扫描数据
        /// </summary>
        private void timerAutoUpload_Tick(object sender, EventArgs e)
        {
            int interval = TaskQueue.UpLoadInterval;
            DevExpress.XtraTab.XtraTabPage page = xtraTabControl1.SelectedTabPage;
            bool isStartTime;
            if (page == tabScanRec)
            {
                autoUploadData.getUCScanRecCountdown(0, interval);
                autoUploadData.timerUCScanRec_Tick(sender, e);
                isStartTime = AutoUploadData.uCScanRecIsStartTime;
                AutoUploadData.uCScanRecIsStartTime = true;
            }
            else if (page == tabScanSend)
            {
                autoUploadData.getUCScanSendCountdown(0, interval);
                autoUploadData.timerUCScanSend_Tick(sender, e);
                isStartTime = AutoUploadData.uCScanSendIsStartTime;
                AutoUploadData.uCScanSendIsStartTime = true;
            }
            else if (page == tabScanDisp)
            {
                autoUploadData.getUCScanDispCountdown(0, interval);
                autoUploadData.timerUCScanDisp_Tick(sender, e);
                isStartTime = AutoUploadData.uCScanDispIsStartTime;
                AutoUploadData.uCScanDispIsStartTime = true;
            }
            else
            {
                autoUploadData.getUCScanComeCountdown(0, interval);
                autoUploadData.timerrUCScanCome_Tick(sender, e);
                isStartTime = AutoUploadData.uCScanComeIsStartTime;
                AutoUploadData.uCScanComeIsStartTime = true;
            }
            //倒计时结束
            if (!isStartTime && !AutoUploadData.isCancelUpload)
            {
                ThreadPool.QueueUserWorkItem(s => TaskQueue.UpLoadSerQueue());
            }
        }

        private void ShowCountdown(string strTime)
        {
            lblCountdown.Text = "自动上传倒计时：" + strTime;
        }

        /// <summary>
        /// 上传结果
        /// </summary>
        public void IndicatorShow(int upCount, int failCount)
        {
            lblIndicator.Text = string.Format("上传成功：{0}  上传失败：{1}", upCount, failCount);
        }
        #endregion

        private void FrmBarcodeReaderScan_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerAutoUpload.Stop();
        }
    }
}
