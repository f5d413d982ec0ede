using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 神州收件称重：字段、构造、加载、设备回调，以及 FrmHaseeRecWeighScan.Designer.cs 的 InitializeComponent 挂接的事件
    /// （字段和写法同网点收费扫描 FrmSiteFeeScan）
    /// </summary>
    public partial class FrmHaseeRecWeighScan
    {
        private System.ComponentModel.Container components;
        private DevExpress.XtraBars.BarManager barManagerForSiteFeeScan;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barBtnIniti;
        public DevExpress.XtraBars.BarButtonItem barBtnDel;
        private DevExpress.XtraBars.BarButtonItem barBtnPortOption;
        private DevExpress.XtraBars.BarButtonItem barBtnExport;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnBug;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit chkBillIn;
        private System.Windows.Forms.RadioButton rdbSDK;
        private System.Windows.Forms.RadioButton rdbAuto;
        private System.Windows.Forms.RadioButton rdbDefault;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.CheckEdit chkOldVoicePlay;
        private DevExpress.XtraEditors.CheckEdit chkOnlyVoicePlayNumber;
        private System.Windows.Forms.Label lbS;
        private System.Windows.Forms.Label lbV;
        private System.Windows.Forms.TrackBar tkbVolumeControl;
        private System.Windows.Forms.TrackBar tkbSpeedControl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.CheckEdit chkVoicePlay;
        private DevExpress.XtraEditors.CheckEdit ckChangeRemarks;
        private DevExpress.XtraEditors.CheckEdit chkIsReal;
        private DevExpress.XtraEditors.CheckEdit chkScanComponent;
        private DevExpress.XtraEditors.CheckEdit chkBillGrantRecords;
        private DevExpress.XtraEditors.LabelControl labelClass;
        private DevExpress.XtraEditors.LabelControl labelGoodsType;
        private DevExpress.XtraEditors.TextEdit txtScanMan;
        private DevExpress.XtraEditors.LabelControl lblScanMan;
        private DevExpress.XtraEditors.ComboBoxEdit cmbGoodsType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbClass;
        private System.Windows.Forms.LinkLabel LinkLbText;
        private System.Windows.Forms.Label lbNumBer;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblUnitOfLength3;
        private DevExpress.XtraEditors.LabelControl lblUnitOfWeight1;
        private DevExpress.XtraEditors.SpinEdit spinEditHeight;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEditWidth;
        private DevExpress.XtraEditors.TextEdit txtVolumeWeight;
        private DevExpress.XtraEditors.SpinEdit spinEditLength;
        private DevExpress.XtraEditors.ComboBoxEdit cmbInterval;
        private DevExpress.XtraEditors.LabelControl lblHeight;
        private DevExpress.XtraEditors.LabelControl lblVolumeWeight;
        private DevExpress.XtraEditors.LabelControl lblWidth;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblLength;
        private System.Windows.Forms.Panel plOcclusionNumber;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lbVoicePlay;
        private DevExpress.XtraEditors.LabelControl RequiredItem3;
        private DevExpress.XtraEditors.LabelControl RequiredItem1;
        private DevExpress.XtraEditors.LabelControl lblUnit2;
        private DevExpress.XtraEditors.SpinEdit spinEditFileMaxWeight;
        private DevExpress.XtraEditors.CheckEdit chkFileMaxWeight;
        private DevExpress.XtraEditors.TextEdit spinEditWeight;
        public DevExpress.XtraEditors.ButtonEdit btnEditCustomer;
        private DevExpress.XtraEditors.LabelControl lblCustomerName;
        private DevExpress.XtraEditors.LabelControl lblUnit1;
        private DevExpress.XtraEditors.SpinEdit spinEditBalanceMinWeight;
        private DevExpress.XtraEditors.CheckEdit chkBalanceMinWeight;
        private DevExpress.XtraEditors.CheckEdit chkManualWeight;
        private DevExpress.XtraEditors.SpinEdit spinEditPiece;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.ButtonEdit btnEditUpSiteORrecMan;
        public DevExpress.XtraEditors.TextEdit txtBillCode;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.LabelControl lblCount;
        private DevExpress.XtraEditors.LabelControl lblWeight;
        private DevExpress.XtraEditors.LabelControl lblUPsite;
        private DevExpress.XtraEditors.LabelControl lblBillCode;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSiteFeeScan;
        internal DevExpress.XtraGrid.GridControl gridControlSiteFeeScan;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl lbUploadFailCount;
        private System.Windows.Forms.Label lblUploadNotice;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.Label lbHint;
        private DevExpress.XtraEditors.LabelControl lbNotUploadedCount;
        private DevExpress.XtraEditors.LabelControl lbAlreadyUploadedCount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        public System.Windows.Forms.Timer timerHaseeRecWeighScan;
        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Drawing.Size ClientSize;
        private System.Windows.Forms.Padding Margin;
        private bool IsContinue = true;
        private string RFID = string.Empty;
        private int autoUploadSucessCounter = 0;
        private int autofailCount = 0;
        private string classCode = string.Empty;
        private string className = string.Empty;
        private string currentlyScanType = string.Empty;
        public string customerCode = string.Empty;
        public string customerId = string.Empty;
        public string customerName = string.Empty;
        private SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
        private SqLiteHelper dbHelperForDrarelorUserCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
        private string dispatchSite = string.Empty;
        private string dispatchSiteCode = string.Empty;
        private string dispatchSiteId = string.Empty;
        public DRARELORCommissioned drarelorCom = DrarelorCommissionedUtil.CreateCommissioned();
        private string fastType = string.Empty;
        private string goodsTypeCode = string.Empty;
        private string goodsTypeName = string.Empty;
        private bool hasSDKScan = false;
        private bool isGetDispatchSiteInfo = false;
        private bool isGetUpSiteInfoORrecManInfo = false;
        private bool isInputNewReceiveMan = false;
        private bool isInputNewUpperSite = false;
        private decimal isInsureValueBill = default(decimal);
        private bool isRun = false;
        private string m_ReceviedType = string.Empty;
        private Dictionary<int, string> myDictionary = new Dictionary<int, string>();
        private ConcurrentDictionary<string, bool> normalBalanceDic = new ConcurrentDictionary<string, bool>();
        private decimal paijianFee;
        private decimal piece;
        private static int rate;
        private string receiveMan = string.Empty;
        private string receiveManCode = string.Empty;
        private string receiveManId = string.Empty;
        private decimal receiveMan_ResidualAmount = default(decimal);
        private string remark = string.Empty;
        private string resultCustomerFromGrantRecords = string.Empty;
        private string resultCustomerFromGrantRecords_1 = string.Empty;
        private string resultRecManAndRecManResidualAmount = string.Empty;
        private string resultRecManAndRecManResidualAmount_1 = string.Empty;
        private string resultRecManAndRecManResidualAmount_2 = string.Empty;
        private int scanCount = 0;
        private decimal scanFee;
        private decimal serialFactValue = default(decimal);
        private SpeechSynthesizer speech;
        private string strBagNo = string.Empty;
        private string strBillCode = string.Empty;
        private SurfaceInvoke surfaceInvoke = null;
        private decimal transferFee;
        private string upperSite = string.Empty;
        private string upperSiteCode = string.Empty;
        private string upperSiteId = string.Empty;
        private decimal upperSite_ResidualAmount = default(decimal);
        private string voicePlayText = null;
        private decimal weight;
        private string lwh = string.Empty;
        private decimal volumeWeight = decimal.Zero;
        private string theLayer = string.Empty;
        public static CallbackDelegate callback;
        public static CallbackDelegateEx callbackEx;
        public static CallbackDelegatePic callbackPic;
        private string cmdStr = UCHelper.cmdStrForHaseerec;
        private DataTable dt = null;

        [DllImport("CamScanerDataListener.dll", EntryPoint = "SetCallbackProc", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void SetCallbackProc(CallbackDelegate callback);

        [DllImport("CamScanerDataListener.dll", EntryPoint = "SetCallbackProcEx", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void SetCallbackProcEx(CallbackDelegateEx callback);

        [DllImport("CamScanerDataListener.dll", EntryPoint = "SetPicCallback", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void SetPicCallback(CallbackDelegatePic callback);

        public FrmHaseeRecWeighScan()
        {
            InitializeComponent();
            InitDelegate(null);
        }

        /// <summary>
        /// 自动扫描（DLL接收）时注册扫描台的回调，否则注销；scanType 为空时读取保存的扫描方式
        /// </summary>
        private void InitDelegate(string scanType = null)
        {
            if (string.IsNullOrWhiteSpace(scanType))
            {
                BaseParameterManager parameterManager = new BaseParameterManager(dbHelperForDrarelorScan);
                m_ReceviedType = parameterManager.GetParameter("HaseeRecWeighScan", "RadioButton", "ScanType");
            }
            else
            {
                m_ReceviedType = scanType;
            }

            if (string.Equals(m_ReceviedType, "DLL接收"))
            {
                callback = new CallbackDelegate(SetScannerData);
                callbackEx = new CallbackDelegateEx(SetScannerDataEx);
                callbackPic = new CallbackDelegatePic(SetPicData);
            }
            else
            {
                callback = null;
                callbackEx = null;
                callbackPic = null;
            }
            SetCallbackProc(callback);
            SetCallbackProcEx(callbackEx);
            SetPicCallback(callbackPic);
        }

        private void FrmHaseeRecWeighScan_Load(object sender, EventArgs e)
        {
            surfaceInvoke = new SurfaceInvoke(UCHelper.GetPdaUrl());
            txtScanMan.Text = UserInfo.RealName;

            DataTable dtClass = dbHelperForDrarelorUserCenter.Fill("SELECT ITEMCODE,ITEMNAME,ITEMVALUE FROM ITEMSZTOCLASS");
            foreach (DataRow dr in dtClass.Rows)
            {
                cmbClass.Properties.Items.Add(new ComoBoxClassItem(dr["ITEMCODE"].ToString(), dr["ITEMNAME"].ToString(), dr["ITEMVALUE"].ToString()));
            }
            if (cmbClass.Properties.Items.Count > 0)
            {
                cmbClass.SelectedIndex = 0;
            }
            DataTable dtGoodsType = dbHelperForDrarelorUserCenter.Fill("SELECT ITEMCODE,ITEMNAME,ITEMVALUE FROM ITEMSGOODSTYPE");
            foreach (DataRow dr in dtGoodsType.Rows)
            {
                cmbGoodsType.Properties.Items.Add(new ComoBoxGoodsTypeItem(dr["ITEMCODE"].ToString(), dr["ITEMNAME"].ToString(), dr["ITEMVALUE"].ToString()));
            }
            if (cmbGoodsType.Properties.Items.Count > 0)
            {
                cmbGoodsType.SelectedIndex = 0;
            }
            cmbInterval.Properties.Items.AddRange(new object[] { "10", "30", "60", "120", "300" });
            cmbInterval.Text = DRARELOR.Scan.AttachUpload.Task.TaskQueue.UpLoadInterval.ToString();
            spinEditPiece.Value = 1;

            if (string.Equals(m_ReceviedType, "DLL接收"))
            {
                rdbAuto.Checked = true;
            }
            else if (string.Equals(m_ReceviedType, "SDK"))
            {
                rdbSDK.Checked = true;
            }
            else
            {
                rdbDefault.Checked = true;
                chkManualWeight.Checked = true;
            }
            GridDataBind();
            txtBillCode.Focus();
        }

        private void FrmHaseeRecWeighScan_Activated(object sender, EventArgs e)
        {
            txtBillCode.Focus();
        }

        private void FrmHaseeRecWeighScan_Deactivate(object sender, EventArgs e)
        {
            txtBillCode.SelectAll();
        }

        /// <summary>
        /// 关闭时停止电子秤串口，注销扫描台事件
        /// </summary>
        private void FrmHaseeRecWeighScan_FormClosing(object sender, FormClosingEventArgs e)
        {
            SerialPortUtils.SerialPortManage.StopPort();
            FrmHaseeRecWeighScan_Leave(sender, e);
        }

        private void SetScannerData(string a_Barcode, string a_Weigth, string a_PicPath)
        {
            codeweight(a_Barcode, a_Weigth, a_PicPath);
        }

        private void SetScannerDataEx(string a_Barcode, string a_Weigth)
        {
            codeweight(a_Barcode, a_Weigth, string.Empty);
        }

        private void SetPicData(string a_Barcode, string a_PicPath, int a_PicType)
        {
        }

        /// <summary>
        /// 巴枪扫描和视觉扫描时读取电子秤（串口配置见 PortOption）
        /// </summary>
        private void InvokeGetPortData()
        {
            SerialPortUtils.WeightChanged = value => this.BeginInvoke(new Action(() =>
            {
                serialFactValue = decimal.TryParse(value, out decimal fact) ? fact : decimal.Zero;
                if (!chkManualWeight.Checked)
                {
                    spinEditWeight.Text = value;
                }
            }));
            SerialPortUtils.SerialPortManage.GetPortInfo();
            chkManualWeight.Checked = !SerialPortUtils.SerialPortManage.OpenPort(false);
        }

        public void GridDataBind()
        {
            dt = dbHelperForDrarelorScan.Fill(cmdStr);
            if (InvokeRequired)
            {
                Invoke(new Action(() => GridDataBind(dt)));
            }
            else
            {
                GridDataBind(dt);
            }
        }

        private void GridDataBind(DataTable table)
        {
            gridControlSiteFeeScan.DataSource = table;
            gridViewSiteFeeScan.MoveLast();
        }

        /// <summary>
        /// 重复扫描时选中列表中的该单号
        /// </summary>
        private void SelectRepeatedRow(DevExpress.XtraGrid.Views.Grid.GridView currentlyGridView)
        {
            for (int i = 0; i < currentlyGridView.DataRowCount; i++)
            {
                DataRow curRow = currentlyGridView.GetDataRow(i);
                if (txtBillCode.Text.Trim() == curRow[0].ToString())
                {
                    currentlyGridView.FocusedRowHandle = i;
                    break;
                }
            }
        }

        /// <summary>
        /// 承诺达单号：选中列表中的该行，以红底显示
        /// </summary>
        private void SetGridViewBackColor(string billCode)
        {
            for (int i = 0; i < gridViewSiteFeeScan.DataRowCount; i++)
            {
                if (billCode == gridViewSiteFeeScan.GetDataRow(i)[0].ToString())
                {
                    gridViewSiteFeeScan.FocusedRowHandle = i;
                    gridViewSiteFeeScan.Appearance.FocusedRow.BackColor = System.Drawing.Color.Red;
                    break;
                }
            }
        }

        private void InvokeCustomerFromGrantRecords_1()
        {
            resultCustomerFromGrantRecords_1 = surfaceInvoke.GetCustomerFromGrantRecords(strBillCode);
        }

        #region 工具栏
        /// <summary>
        /// 初始化：清空收件员、客户和备注，重新开始
        /// </summary>
        private void barBtnIniti_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            receiveManId = string.Empty;
            receiveManCode = string.Empty;
            receiveMan = string.Empty;
            btnEditUpSiteORrecMan.Text = string.Empty;
            customerId = string.Empty;
            customerCode = string.Empty;
            customerName = string.Empty;
            btnEditCustomer.Text = string.Empty;
            txtRemark.Text = string.Empty;
            spinEditPiece.Value = 1;
            txtBillCode.Text = string.Empty;
            txtBillCode.Focus();
        }

        /// <summary>
        /// 删除列表中选中的扫描记录（本地未上传的数据）
        /// </summary>
        private void barBtnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataRow row = gridViewSiteFeeScan.GetDataRow(gridViewSiteFeeScan.FocusedRowHandle);
            if (row == null)
            {
                return;
            }
            string billCode = row[0].ToString();
            if (XtraMessageBox.Show("确定删除单号" + billCode + "吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            dbHelperForDrarelorScan.ExecuteNonQuery("DELETE FROM DRARELOR_SCAN_HASEEREC WHERE BILL_CODE = " + dbHelperForDrarelorScan.GetParameter("BILL_CODE"),
                new IDbDataParameter[] { dbHelperForDrarelorScan.MakeParameter("BILL_CODE", billCode) });
            foreach (KeyValuePair<int, string> item in new List<KeyValuePair<int, string>>(myDictionary))
            {
                if (item.Value == billCode)
                {
                    myDictionary.Remove(item.Key);
                }
            }
            GridDataBind();
            txtBillCode.Focus();
        }

        /// <summary>
        /// 串口配置：重新读取电子秤串口配置并打开
        /// </summary>
        private void barBtnPortOption_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            InvokeGetPortData();
            txtBillCode.Focus();
        }

        /// <summary>
        /// 导出列表到 Excel
        /// </summary>
        private void barBtnExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel(*.xls)|*.xls", FileName = this.Text + ".xls" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    gridControlSiteFeeScan.ExportToXls(dialog.FileName);
                }
            }
        }
        #endregion

        #region 收件员、客户
        private void btnEditUpSiteORrecMan_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (UCHelper.ShowUserSelect(null, UserInfo.CompanyId, null) == DialogResult.OK)
            {
                receiveManId = UCHelper.SelectedId;
                receiveManCode = UCHelper.SelectedUserCode;
                receiveMan = UCHelper.SelectedFullName;
                btnEditUpSiteORrecMan.Text = receiveMan;
                currentlyScanType = ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2);
                isGetUpSiteInfoORrecManInfo = true;
                isInputNewReceiveMan = true;
                isInputNewUpperSite = false;
            }
            txtBillCode.Focus();
        }

        /// <summary>
        /// 收件员清空时，清除已选收件员
        /// </summary>
        private void btnEditUpSiteORrecMan_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(btnEditUpSiteORrecMan.Text))
            {
                receiveManId = string.Empty;
                receiveManCode = string.Empty;
                receiveMan = string.Empty;
                isGetUpSiteInfoORrecManInfo = false;
            }
        }

        private void btnEditUpSiteORrecMan_Leave(object sender, EventArgs e)
        {
            btnEditUpSiteORrecMan.Text = receiveMan;
        }

        private void btnEditCustomer_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (UCHelper.ShowSiteSelect() == DialogResult.OK)
            {
                customerId = UCHelper.SelectedSiteId;
                customerCode = UCHelper.SelectedSiteCode;
                customerName = UCHelper.SelectedFullSite;
                btnEditCustomer.Text = customerName;
            }
            txtBillCode.Focus();
        }

        /// <summary>
        /// 客户清空时，清除已选客户
        /// </summary>
        private void btnEditCustomer_EditValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(btnEditCustomer.Text))
            {
                customerId = string.Empty;
                customerCode = string.Empty;
                customerName = string.Empty;
            }
        }

        private void btnEditCustomer_Leave(object sender, EventArgs e)
        {
            btnEditCustomer.Text = customerName;
        }
        #endregion

        #region 选项
        private void chkManualWeight_CheckedChanged(object sender, EventArgs e)
        {
            spinEditWeight.Properties.ReadOnly = !chkManualWeight.Checked;
        }

        private void chkBalanceMinWeight_CheckedChanged(object sender, EventArgs e)
        {
            spinEditBalanceMinWeight.Enabled = chkBalanceMinWeight.Checked;
        }

        private void chkFileMaxWeight_CheckedChanged(object sender, EventArgs e)
        {
            spinEditFileMaxWeight.Enabled = chkFileMaxWeight.Checked;
        }

        /// <summary>
        /// 收件员/客户取记录时，收件员由每票的发放记录带出，不能手选
        /// </summary>
        private void chkBillGrantRecords_CheckedChanged(object sender, EventArgs e)
        {
            btnEditUpSiteORrecMan.Enabled = !chkBillGrantRecords.Checked;
            btnEditCustomer.Enabled = !chkBillGrantRecords.Checked;
        }

        private void spinEditBalanceMinWeight_EditValueChanged(object sender, EventArgs e)
        {
            SetWeightLimit(chkBalanceMinWeight, spinEditBalanceMinWeight);
        }

        private void spinEditFileMaxWeight_EditValueChanged(object sender, EventArgs e)
        {
            SetWeightLimit(chkFileMaxWeight, spinEditFileMaxWeight);
        }

        /// <summary>
        /// 最小/最大重量不超过 100 公斤（同扫描时的校验）
        /// </summary>
        private static void SetWeightLimit(CheckEdit check, SpinEdit spin)
        {
            if (check.Checked && spin.Value > 100)
            {
                spin.Value = 100;
            }
        }

        /// <summary>
        /// 体积重 = 长 × 宽 × 高（厘米）/ 6000，长宽高记为 长*宽*高
        /// </summary>
        private void spinEditLength_EditValueChanged(object sender, EventArgs e)
        {
            lwh = string.Format("{0}*{1}*{2}", spinEditLength.Value, spinEditWidth.Value, spinEditHeight.Value);
            volumeWeight = Math.Round(spinEditLength.Value * spinEditWidth.Value * spinEditHeight.Value / 6000m, 2);
            txtVolumeWeight.Text = volumeWeight.ToString();
        }

        private void cmbClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComoBoxClassItem item = cmbClass.SelectedItem as ComoBoxClassItem;
            if (item != null)
            {
                className = item.Name;
                classCode = item.Code;
            }
        }

        private void cmbGoodsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComoBoxGoodsTypeItem item = cmbGoodsType.SelectedItem as ComoBoxGoodsTypeItem;
            if (item != null)
            {
                goodsTypeName = item.Name;
                goodsTypeCode = item.Code;
            }
        }

        private void gridViewSiteFeeScan_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            txtBillCode.Focus();
        }

        private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                txtBillCode.Focus();
            }
        }
        #endregion

        #region 回车回到运单编号
        private void FocusBillCodeOnReturn(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtBillCode.Focus();
            }
        }

        private void LenKeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void chkBalanceMinWeight_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void chkBillGrantRecords_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void chkBillIn_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void chkFileMaxWeight_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void chkIsReal_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void chkManualWeight_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void chkOldVoicePlay_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void chkOnlyVoicePlayNumber_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void chkScanComponent_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void chkVoicePlay_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void ckChangeRemarks_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void cmbClass_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void cmbGoodsType_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void gridViewSiteFeeScan_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void spinEditBalanceMinWeight_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void spinEditFileMaxWeight_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void spinEditPiece_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void spinEditWeight_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void tkbSpeedControl_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void tkbVolumeControl_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void txtRemark_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void txtScanMan_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void btnEditCustomer_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        private void btnEditUpSiteORrecMan_KeyUp(object sender, KeyEventArgs e)
        {
            FocusBillCodeOnReturn(e);
        }

        #endregion

        #region 扫描台（DRARELORCommissioned）和视觉扫描
        public void codeweight(string strcode, string weight, string imagepath)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker mkr = new MethodInvoker(() => { codeweight(strcode, weight, imagepath); });
                this.Invoke(mkr);
            }
            else
            {
                if (string.IsNullOrEmpty(strcode))
                {
                    drarelorCom.WritebackDRARELORWriterSingleStatus("", false, "当前传输单号为空，不得扫描");
                    return;
                }
                if (string.IsNullOrEmpty(weight))
                {
                    weight = "0";
                }
                spinEditWeight.Text = weight;
                txtBillCode.Text = strcode;
                txtBillCode_KeyPress(txtBillCode, new KeyPressEventArgs((char)13));
            }
        }

        public void codeweightiamge(string strcode, string weight, string imagepath)
        {
            codeweight(strcode, weight, imagepath);
        }

        public void codeweightiamgerfidsp(string strcode, string weight, string imagepath, string rfid, string spare1, string spare2)
        {
            RFID = rfid ?? string.Empty;
            codeweight(strcode, weight, imagepath);
        }

        private void Form_billCodeEvent(string billCode)
        {
            txtBillCode.Text = billCode;
            txtBillCode_KeyPress(txtBillCode, new KeyPressEventArgs((char)13));
        }
        #endregion
    }
}
