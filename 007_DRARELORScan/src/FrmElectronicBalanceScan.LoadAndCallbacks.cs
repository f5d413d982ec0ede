using System;
using System.Data;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 电子秤扫描：构造、加载、设备回调（写法同 FrmSiteFeeScan / FrmCheck）
    /// </summary>
    public partial class FrmElectronicBalanceScan
    {
        [DllImport("CamScanerDataListener.dll", EntryPoint = "SetCallbackProc", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void SetCallbackProc(CallbackDelegate callback);

        [DllImport("CamScanerDataListener.dll", EntryPoint = "SetCallbackProcEx", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void SetCallbackProcEx(CallbackDelegateEx callback);

        [DllImport("CamScanerDataListener.dll", EntryPoint = "SetPicCallback", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void SetPicCallback(CallbackDelegatePic callback);

        public FrmElectronicBalanceScan()
        {
            InitializeComponent();
            InitDelegate(null);
        }

        private void FrmElectronicBalanceScan_Load(object sender, EventArgs e)
        {
            surfaceInvoke = new SurfaceInvoke(UCHelper.GetPdaUrl());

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
            rdbDefault.CheckedChanged += new EventHandler(rdbDefault_CheckedChanged);
            rdbAuto.CheckedChanged += new EventHandler(rdbAuto_CheckedChanged);
            rdbSDK.CheckedChanged += new EventHandler(rdbSDK_CheckedChanged);
            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(NetworkChange_NetworkAvailabilityChanged);

            GridDataBind();
            txtBillCode.Focus();
        }

        /// <summary>
        /// 自动扫描（DLL接收）时注册扫描台的回调，否则注销；scanType 为空时读取保存的扫描方式
        /// </summary>
        private void InitDelegate(string scanType = null)
        {
            if (string.IsNullOrWhiteSpace(scanType))
            {
                BaseParameterManager parameterManager = new BaseParameterManager(dbHelperForDrarelorScan);
                m_ReceviedType = parameterManager.GetParameter("ElectronicBalanceScan", "RadioButton", "ScanType");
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
            logHelper.WriteLog(string.Format("单号{0}图片{1}类型{2}", a_Barcode, a_PicPath, a_PicType));
        }

        /// <summary>
        /// 巴枪扫描和视觉扫描时读取电子秤（串口配置见 PortOption）
        /// </summary>
        private void InvokeGetPortData()
        {
            SerialPortUtils.WeightChanged = value => this.BeginInvoke(new Action(() =>
            {
                serialFactValue = decimal.TryParse(value, out decimal fact) ? fact : decimal.Zero;
                SetWeight(value);
            }));
            SerialPortUtils.SerialPortManage.GetPortInfo();
            if (SerialPortUtils.SerialPortManage.OpenPort(false))
            {
                chkManualWeight.Checked = false;
            }
            else
            {
                chkManualWeight.Checked = true;
            }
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
            gridControlElecBalanceComeScan.DataSource = table;
            gridViewElecBalanceComeScan.MoveLast();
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
        /// 体积重 = 长 × 宽 × 高（厘米）/ 6000，长宽高记为 长*宽*高
        /// </summary>
        private void CalculateVolumeWeight()
        {
            decimal length = spinEditLength.Value;
            decimal width = spinEditWidth.Value;
            decimal height = spinEditHeight.Value;
            lwh = string.Format("{0}*{1}*{2}", length, width, height);
            volumeWeight = Math.Round(length * width * height / 6000m, 2);
            txtVolumeWeight.Text = volumeWeight.ToString();
        }

        /// <summary>
        /// 按报价计费（中转费、包号中转费、扫描费、应收派件费）：报价规则放在 calcPriceRuleDt，费用放在对应字段
        /// </summary>
        private void CalculatePrice(string feeType)
        {
            decimal scanWeight;
            decimal.TryParse(spinEditWeight.Text, out scanWeight);
            long useSiteId, sendItemId, dispItemId;
            long.TryParse(UserInfo.CompanyId, out useSiteId);
            long.TryParse(upperSiteId, out sendItemId);
            long.TryParse(dispatchSiteId, out dispItemId);
            CalculateConditionDTO condition = new CalculateConditionDTO
            {
                useSiteId = useSiteId,
                quoteFeeType = feeType,
                goodsType = goodsTypeCode,
                classes = classCode,
                scanTime = DateTime.Now,
                sendItemId = sendItemId,
                dispItemId = dispItemId,
                weight = scanWeight
            };
            QuoteCalcResult result = new CalculatePrices().calcQuoteFee(condition, ref calcPriceRuleDt);
            decimal fee = result == null ? decimal.Zero : result.fee;
            if (feeType == FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.扫描费))
            {
                scanFee = fee;
            }
            else if (feeType == FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.应收派件费报价))
            {
                paijianFee = fee;
            }
            else
            {
                transferFee = fee;
            }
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

        /// <summary>
        /// 选择上一站点
        /// </summary>
        private void btnEditUpSite_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (UCHelper.ShowSiteSelect() == DialogResult.OK)
            {
                upperSite = UCHelper.SelectedFullSite;
                upperSiteCode = UCHelper.SelectedSiteCode;
                upperSiteId = UCHelper.SelectedSiteId;
                btnEditUpSite.Text = upperSite;
            }
            txtBillCode.Focus();
        }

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
