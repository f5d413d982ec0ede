using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Model;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 神州到件称重：构造、加载、设备回调、扫描保存（写法同 FrmElectronicBalanceScan）
    /// </summary>
    public partial class FrmHaseeBalanceScan
    {
        [DllImport("CamScanerDataListener.dll", EntryPoint = "SetCallbackProc", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void SetCallbackProc(CallbackDelegate callback);

        [DllImport("CamScanerDataListener.dll", EntryPoint = "SetCallbackProcEx", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void SetCallbackProcEx(CallbackDelegateEx callback);

        [DllImport("CamScanerDataListener.dll", EntryPoint = "SetPicCallback", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern void SetPicCallback(CallbackDelegatePic callback);

        public FrmHaseeBalanceScan()
        {
            InitializeComponent();
            InitDelegate(null);
        }

        private void FrmHaseeBalanceScan_Load(object sender, EventArgs e)
        {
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
            cmbInterval.Text = TaskQueue.UpLoadInterval.ToString();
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
                m_ReceviedType = parameterManager.GetParameter("HaseeBalanceScan", "RadioButton", "ScanType");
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
            gridControlHaseeBalanceScan.DataSource = table;
            gridViewHaseeBalanceScan.MoveLast();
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

        /// <summary>
        /// 扫描失败：提示音、回写扫描台、提示框，单号全选以便重扫
        /// </summary>
        private void ScanFailed(string message)
        {
            SoundAlert.PlayWrongSound();
            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, message);
            XtraMessageBox.Show(message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            txtBillCode.Focus();
            txtBillCode.SelectAll();
        }

        /// <summary>
        /// 回车：单号和重量校验后保存为神州到件称重记录（本地落地 + 定时上传），列表显示
        /// </summary>
        private void txtBillCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r' || string.IsNullOrWhiteSpace(txtBillCode.Text))
            {
                return;
            }
            decimal fWeight = serialFactValue;
            decimal weight;
            decimal.TryParse(spinEditWeight.Text, out weight);
            string scanWay = rdbAuto.Checked ? "自动扫描" : rdbSDK.Checked ? "视觉扫描" : "巴枪扫描";
            ScanInsertLog.Instance.InsertLog(txtBillCode.Text, weight.ToString(), scanWay);
            strBillCode = txtBillCode.Text.Trim();
            if (!UCHelper.CheckBillRules(strBillCode))
            {
                ScanFailed("单号不符合规则，请重新扫描。");
                return;
            }
            if (myDictionary.ContainsValue(strBillCode) || UCHelper.CheckBillRepeat(strBillCode, DRARELOR_SCAN_HASEECOMEEntity.TableName))
            {
                ScanFailed("已扫描，请勿重复操作。");
                return;
            }
            if (weight < 0)
            {
                ScanFailed("重量为负值，请检查电子称。");
                return;
            }
            if (weight > 100)
            {
                ScanFailed("重量值超过设定的最大重量100KG，请重新录入重量值。");
                return;
            }
            if (string.IsNullOrEmpty(btnEditUpSite.Text))
            {
                ScanFailed("上一站点必须选择。");
                return;
            }

            DRARELOR_SCAN_HASEECOMEEntity et = new DRARELOR_SCAN_HASEECOMEEntity();
            et.BILL_CODE = strBillCode;
            et.CLASS = className;
            et.CLASS_CODE = classCode;
            et.GOODS_TYPE = goodsTypeName;
            et.GOODS_TYPE_CODE = goodsTypeCode;
            et.SCAN_MAN = UserInfo.RealName;
            et.SCAN_MAN_CODE = UserInfo.Code;
            et.SCAN_SITE_ID = Convert.ToDecimal(UserInfo.CompanyId);
            et.SCAN_SITE_CODE = UserInfo.CompanyCode;
            et.SCAN_SITE = UserInfo.CompanyName;
            et.SCAN_TYPE = currentlyScanType;
            et.SCAN_DATE = DateTime.Now;
            if (!string.IsNullOrEmpty(upperSiteId))
            {
                et.PRE_OR_NEX_STA_ID = Convert.ToDecimal(upperSiteId);
                et.PRE_OR_NEX_STA_CODE = upperSiteCode;
                et.PRE_OR_NEXT_STATION = upperSite;
            }
            et.REMARK = txtRemark.Text;
            et.PIECE = spinEditPiece.Value;
            et.DATA_FROM = "0";
            et.WEIGHT = weight;
            et.FACT_WEIGHT = fWeight;
            et.ON_INTERNET = BaseSystemInfo.OnInternet ? 1 : 0;
            et.RFID = RFID;
            scanCount++;
            myDictionary.Add(scanCount, strBillCode);
            drarelorCom.WritebackDRARELORWriterSingleStatus(strBillCode, true, "单号正确，正常录入");
            TaskQueue.AddClientQueue<DRARELOR_SCAN_HASEECOMEEntity>(et, this.Name, null, TaskQueue.ModifyFlag.Add);
            TaskQueue.AddSerQueue<DRARELOR_SCAN_HASEECOMEEntity>(et, this.Name, null);
            SoundAlert.PlayRightSound();
            if (chkVoicePlay.Checked && chkOldVoicePlay.Checked)
            {
                GetVoicePlay(weight.ToString());
            }

            RFID = string.Empty;
            spinEditPiece.Value = 1;
            if (!ckChangeRemarks.Checked)
            {
                txtRemark.Text = string.Empty;
            }
            txtBillCode.Text = string.Empty;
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
