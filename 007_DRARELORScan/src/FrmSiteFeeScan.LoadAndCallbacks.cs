using System;
using System.Data;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 网点收费扫描：加载、设备回调、列表、后台查询（写法同 FrmElectronicBalanceScan）
    /// </summary>
    public partial class FrmSiteFeeScan
    {
        private void FrmSiteFeeScan_Load(object sender, EventArgs e)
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

            GridDataBind();
            txtBillCode.Focus();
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
                spinEditWeight.Text = value;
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

        /// <summary>
        /// 按报价计费（中转费、包号中转费、业务员报价、扫描费、应收派件费）
        /// </summary>
        private void CalculatePrice(string feeType)
        {
            decimal scanWeight;
            decimal.TryParse(spinEditWeight.Text, out scanWeight);
            FWeight = scanWeight.ToString();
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

        #region 网点/收件员、目的网点
        /// <summary>
        /// Ctrl+1：网点（上一站），Ctrl+2：收件员；运单发放记录取哪一个，以及“…”选哪一个
        /// </summary>
        private void FrmSiteFeeScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1))
            {
                shortcutKey = "Ctrl+1";
            }
            else if (e.Control && (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2))
            {
                shortcutKey = "Ctrl+2";
            }
        }

        /// <summary>
        /// 选择上一站点（到件），Ctrl+2 时选择本网点的收件员（收件）
        /// </summary>
        private void btnEditUpSiteORrecMan_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (shortcutKey == "Ctrl+2")
            {
                if (UCHelper.ShowUserSelect(null, UserInfo.CompanyId, null) == DialogResult.OK)
                {
                    receiveManId = UCHelper.SelectedId;
                    receiveManCode = UCHelper.SelectedUserCode;
                    receiveMan = UCHelper.SelectedFullName;
                    upperSiteId = string.Empty;
                    upperSiteCode = string.Empty;
                    upperSite = string.Empty;
                    btnEditUpSiteORrecMan.Text = receiveMan;
                    currentlyScanType = ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2);
                    isGetUpSiteInfoORrecManInfo = true;
                    isInputNewReceiveMan = true;
                    isInputNewUpperSite = false;
                }
            }
            else if (UCHelper.ShowSiteSelect() == DialogResult.OK)
            {
                upperSiteId = UCHelper.SelectedSiteId;
                upperSiteCode = UCHelper.SelectedSiteCode;
                upperSite = UCHelper.SelectedFullSite;
                receiveManId = string.Empty;
                receiveManCode = string.Empty;
                receiveMan = string.Empty;
                btnEditUpSiteORrecMan.Text = upperSite;
                currentlyScanType = ScanTypeHelper.EnumScanType.称重到件扫描.ToString().Substring(2, 2);
                isGetUpSiteInfoORrecManInfo = true;
                isInputNewUpperSite = true;
                isInputNewReceiveMan = false;
            }
            txtBillCode.Focus();
        }

        /// <summary>
        /// 选择目的网点
        /// </summary>
        private void btnEditDispatchSite_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (UCHelper.ShowSiteSelect() == DialogResult.OK)
            {
                dispatchSiteId = UCHelper.SelectedSiteId;
                dispatchSiteCode = UCHelper.SelectedSiteCode;
                dispatchSite = UCHelper.SelectedFullSite;
                btnEditDispatchSite.Text = dispatchSite;
                isGetDispatchSiteInfo = true;
            }
            txtBillCode.Focus();
        }
        #endregion

        #region 多线程
        private void InvokeEarliestUpSiteInfo_1()
        {
            resultEarliestUpSite_1 = surfaceInvoke.GetUpSiteInfo(strBillCode);
        }

        private void InvokeUpSiteAndSiteResidualAmount_1()
        {
            resultUpSiteAndSiteResidualAmount_1 = surfaceInvoke.GetUpSiteAndSiteResidualAmount(strBillCode, transferCenter);
        }

        private void InvokeRecManAndRecManResidualAmount_1()
        {
            resultRecManAndRecManResidualAmount_1 = surfaceInvoke.GetRecManAndRecManResidualAmount(strBillCode);
        }

        private void InvokeCustomerFromGrantRecords_1()
        {
            resultCustomerFromGrantRecords_1 = surfaceInvoke.GetCustomerFromGrantRecords(strBillCode);
        }

        private void InvokeSiteResidualAmount_1()
        {
            resultSiteResidualAmount_1 = surfaceInvoke.GetSiteResidualAmount(this.UserInfo.CompanyCode, this.UserInfo.CompanyName, upperSiteCode, upperSite, transferCenter);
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
