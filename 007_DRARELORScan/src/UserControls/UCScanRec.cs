using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan.UserControls
{
    /// <summary>
    /// 用户控件。
    /// 本地作业 / 扫描。
    /// 收件扫描（写法同 UCScanProb、UCScanRemain）
    /// </summary>
    public partial class UCScanRec : UserControl
    {
        #region 字段与属性
        private SqLiteHelper dbHelperForDrarelorUserCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
        private SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);

        public string cmdStr = UCHelper.cmdStrForScanRec;

        /// <summary>
        /// 记录扫描过的单号。
        /// </summary>
        public Dictionary<int, string> myDictionary = new Dictionary<int, string>();

        public DataTable dt = null;

        private string currentlyTableName = string.Empty;

        private FrmBarcodeReaderScan frmBarcodeReaderScan = null;

        private int scanCount = 0;

        /// <summary>
        /// 一条收件扫描的数据（扫描和Excel导入共用）
        /// </summary>
        public string strBillCode = string.Empty;
        public string strBagNo = string.Empty;
        public string receiveMan = string.Empty;
        public string receiveManCode = string.Empty;
        public string customerName = string.Empty;
        public string className = string.Empty;
        public string classCode = string.Empty;
        public string dispatchSite = string.Empty;
        public string dispatchSiteId = string.Empty;
        public string dispatchSiteCode = string.Empty;
        public string goodsTypeName = string.Empty;
        public string goodsTypeCode = string.Empty;
        public string fastTypeName = string.Empty;
        public string fastTypeCode = string.Empty;
        public string scanTypeName = string.Empty;
        public decimal weight = 0;
        #endregion

        public UCScanRec()
        {
            InitializeComponent();
        }

        public UCScanRec(FrmBarcodeReaderScan frmBarcodeReaderScan)
            : this()
        {
            this.frmBarcodeReaderScan = frmBarcodeReaderScan;
            this.Dock = DockStyle.Fill;
        }

        #region 控件事件
        private void UCScanRec_Load(object sender, EventArgs e)
        {
            try
            {
                GridDataBind();
                ScanControlHelper.LoadClass(dbHelperForDrarelorUserCenter, cmbClass);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            gridViewScanRec.Columns["运单编号"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            gridViewScanRec.Columns["运单编号"].SummaryItem.DisplayFormat = "总计：{0}";
            gridViewScanRec.Columns["运单编号"].Width = 125;
            gridViewScanRec.Columns["扫描时间"].Width = 165;
            gridViewScanRec.Columns["扫描时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            for (int i = 0; i < gridViewScanRec.Columns.Count; i++)
            {
                gridViewScanRec.Columns[i].OptionsColumn.ReadOnly = true;
            }
        }

        /// <summary>
        /// 绑定表格数据。
        /// </summary>
        public void GridDataBind()
        {
            dt = dbHelperForDrarelorScan.Fill(cmdStr);
            gridControlScanRec.DataSource = dt;
            gridViewScanRec.MoveLast();
        }

        private void gridViewScanRec_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtBillCode.Focus();
            }
        }

        /// <summary>
        /// 收件员：选择本网点的用户，或输入用户编号
        /// </summary>
        private void btnEditReceiveMan_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (UCHelper.ShowUserSelect(null, BaseSystemInfo.UserInfo.CompanyId, null) == DialogResult.OK)
            {
                btnEditReceiveMan.Text = UCHelper.SelectedUserCode;
                txtBillCode.Focus();
            }
        }

        private void btnEditReceiveMan_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !string.IsNullOrEmpty(btnEditReceiveMan.Text))
            {
                txtBillCode.Focus();
                txtBillCode.SelectAll();
            }
        }

        /// <summary>
        /// “运单编号”。
        /// 回车后，检查单号，落地并加入上传队列
        /// </summary>
        private void txtBillCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Return || string.IsNullOrEmpty(txtBillCode.Text))
            {
                return;
            }
            strBillCode = txtBillCode.Text.Trim();
            currentlyTableName = frmBarcodeReaderScan.currentlyTableName;
            if (!UCHelper.CheckBillRules(strBillCode))
            {
                Refuse("警告：非法单号，请至“违规处罚”举报，有奖励！咨询电话：000 - 00000000 - 0000");
                return;
            }
            if (UCHelper.CheckBillRepeat(strBillCode, currentlyTableName) || myDictionary.ContainsValue(strBillCode))
            {
                Refuse("已扫描，请勿重复操作。");
                ScanControlHelper.SelectRepeatedRow(gridViewScanRec, strBillCode);
                return;
            }
            //收件员
            BaseUserEntity user = new BaseUserManager(dbHelperForDrarelorUserCenter).GetObjectByCode(btnEditReceiveMan.Text.Trim());
            if (user == null)
            {
                SoundAlert.PlayWrongSound();
                btnEditReceiveMan.Focus();
                XtraMessageBox.Show("请输入收件员。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ComoBoxClassItem classItem = cmbClass.SelectedItem as ComoBoxClassItem;

            DRARELOR_SCAN_RECEntity entity = new DRARELOR_SCAN_RECEntity();
            entity.BILL_CODE = strBillCode;
            entity.CLASS = classItem == null ? string.Empty : classItem.Name;
            entity.CLASS_CODE = classItem == null ? string.Empty : classItem.Code;
            entity.DISPATCH_OR_SEND_MAN_CODE = user.Code;
            entity.DISPATCH_OR_SEND_MAN = user.RealName;
            entity.CUSTOMER_NAME = txtCustomer.Text.Trim();
            entity.SCAN_TYPE = ScanTypeHelper.EnumScanType.收件扫描.ToString().Substring(0, 2);
            entity.PIECE = 1;
            entity.SCAN_DATE = DateTime.Now;
            entity.GOODS_TYPE = frmBarcodeReaderScan.currentlyGoodsTypeName;
            entity.GOODS_TYPE_CODE = frmBarcodeReaderScan.currentlyGoodsTypeCode;
            entity.FAST_TYPE = frmBarcodeReaderScan.currentlyFastTypeName;
            entity.FAST_TYPE_CODE = frmBarcodeReaderScan.currentlyFastTypeCode;
            entity.SCAN_MAN_CODE = BaseSystemInfo.UserInfo.Code;
            entity.SCAN_MAN = BaseSystemInfo.UserInfo.RealName;
            entity.SCAN_SITE_ID = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
            entity.SCAN_SITE_CODE = BaseSystemInfo.UserInfo.CompanyCode;
            entity.SCAN_SITE = BaseSystemInfo.UserInfo.CompanyName;
            scanCount++;
            myDictionary.Add(scanCount, strBillCode);

            //落地本地库并刷新表格；加入上传队列
            TaskQueue.AddClientQueue<DRARELOR_SCAN_RECEntity>(entity, typeof(FrmBarcodeReaderScan).Name, typeof(UCScanRec).Name, TaskQueue.ModifyFlag.Add);
            TaskQueue.AddSerQueue<DRARELOR_SCAN_RECEntity>(entity, typeof(FrmBarcodeReaderScan).Name, typeof(UCScanRec).Name);
            SoundAlert.PlayRightSound();
            frmBarcodeReaderScan.currentlyDataTable = dt;
            txtBillCode.Focus();
            txtBillCode.SelectAll();
        }

        private void Refuse(string message)
        {
            SoundAlert.PlayWrongSound();
            XtraMessageBox.Show(message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtBillCode.Focus();
            txtBillCode.SelectAll();
        }

        private void txtBillCode_TextChanged(object sender, EventArgs e)
        {
            if ((!string.IsNullOrEmpty(txtBillCode.Text)) && txtBillCode.Text.Length == 16)
            {
                txtBillCode.Text = BillCodeFilter.FilterBillCode(txtBillCode.Text.Trim());
            }
        }

        private void cmbInterval_SelectedValueChanged(object sender, EventArgs e)
        {
            int sec;
            if (!int.TryParse(cmbInterval.Text, out sec))
            {
                sec = 30;
            }
            TaskQueue.SetUpLoadInterval(sec);
            txtBillCode.Focus();
        }

        private void UCScanRec_Enter(object sender, EventArgs e)
        {
            cmbInterval.Text = TaskQueue.UpLoadInterval.ToString();
        }
        #endregion
    }
}
