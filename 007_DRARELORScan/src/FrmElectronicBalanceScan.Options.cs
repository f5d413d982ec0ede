/*
 * Runs the options side of the electronic-scale scan form: it applies scale readings, keeps the
 * upload counters, plays spoken prompts, and switches among serial-port, DLL (device message) and
 * SDK receive modes. The chosen mode is saved under ElectronicBalanceScan/RadioButton/ScanType and
 * read back on Enter. In DLL mode, Enter attaches handlers to four drarelorCom events, and Leave
 * detaches them. The serial-port and SDK mode handlers call Leave directly to drop those
 * subscriptions. The SDK form's billCodeEvent subscription is tracked by hasSDKScan, so it is
 * added once and cleared by the other modes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.WinForm;
using static DRARELOR.Scan.Utilities.SerialPortUtils;
using DRARELOR.Scan.Utilities;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.HKSDK;
using DotNet.Utilities;
using DRARELOR.Scan.BarCode;
using DRARELOR.Scan.Model;
using DRARELORCommissioned;
using System.Speech.Synthesis;
using DotNet.Business;
using DevExpress.XtraBars;
using Newtonsoft.Json;
using DRARELOR.Scan.AttachUpload.Task;
using DotNet.Model;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 电子称称重扫描窗口
    /// </summary>
    public partial class FrmElectronicBalanceScan : BaseForm
    {
        /// <summary>
        /// Can be called off the UI thread: the totals grow at once, and label refreshes are posted
        /// with BeginInvoke only after the handle exists; before that the totals still build up and
        /// show on a later call. Example: totals 3 and 1, then IndicatorShow(2, 0) shows "5/单" and
        /// "1/单".
        /// </summary>
        public void IndicatorShow(int alreadyUploadCount, int failCount)
        {
            autoUploadSucessCounter += alreadyUploadCount;
            autoFailCounter += failCount;
            if (lbAlreadyUploadedCount.IsHandleCreated)
            {
                lbAlreadyUploadedCount.BeginInvoke(new EventHandler(lblIndicatorShow));
                lbUploadFailCount.BeginInvoke(new EventHandler(lblIndicatorShowF));
            }
        }
        private void lblIndicatorShow(object o, EventArgs e)
        {
            lbAlreadyUploadedCount.Text = string.Format("{0}/单", autoUploadSucessCounter);
        }
        private void lblIndicatorShowF(object o, EventArgs e)
        {
            lbUploadFailCount.Text = string.Format("{0}/单", autoFailCounter);
        }

        /// <summary>
        /// 设置重量及单号
        /// </summary>
        /// <param name="a_PortValue"></param>
        private void SetWeight(string a_PortValue)
        {
            // With manual weight checked, the port value is ignored and the typed weight stays.
            if (!chkManualWeight.Checked)
            {
                string minWeight = spinEditBalanceMinWeight.Text;
                try
                {
                    // The field is written only when a minimum is set, and readings below it are
                    // raised to it: minimum "0.1" and port "0.05" show 0.1, while port "1.2" shows
                    // 1.2.
                    if (string.IsNullOrEmpty(minWeight) == false)
                    {
                        if (float.Parse(a_PortValue) < float.Parse(minWeight))
                        {
                            spinEditWeight.Text = minWeight;
                        }
                        else
                        {
                            spinEditWeight.Text = a_PortValue;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A non-numeric port value or minimum clears the weight field instead of
                    // keeping the previous reading.
                    logHelper.WriteLog("电子秤重量解析失败：" + ex.ToString());
                    spinEditWeight.Text = string.Empty;
                }
               
            }
        }

        /// <summary>
        /// Undoes the four subscriptions made in Enter; removing a delegate that is not attached
        /// does nothing, so calling this more than once is harmless.
        /// </summary>
        private void FrmElectronicBalanceScan_Leave(object sender, EventArgs e)
        {
            if (this.drarelorCom != null)
            {
                //禁用protocol库的设备上传报文
                drarelorCom.AddMonitorSingleMessage -= new AddMonitorSingleMessageHandler(codeweight);
                drarelorCom.AddMonitorSingleImageMessage -= new AddMonitorSingleImageMessageHandler(codeweightiamge);
                drarelorCom.AddMonitorSingleImageRfidSpareMessage -= new AddMonitorSingleRfidSpareMessageHandler(codeweightiamgerfidsp);
                drarelorCom.AddMonitorDeviceAuthorization -= new AddMonitorDeviceAuthorizationHandler(DeviceAuthorization);
            }
           
        }
        //进入页面 调用下自动扫描 方便测试
        private void FrmElectronicBalanceScan_Enter(object sender, EventArgs e)
        {

            if (this.drarelorCom != null)
            {
                //允许protocol库的设备上传报文 注：一般只有一个窗口开启数据获取，避免数据混乱）
                //判断当前识别类型
                BaseParameterManager baseParameter = new BaseParameterManager(dbHelperForDrarelorScan);
                // Mode saved by the radio-button handlers; Enter sets the matching radio button
                // from it.
                m_ReceviedType = baseParameter.GetParameter("ElectronicBalanceScan", "RadioButton", "ScanType");

                // Handlers attach here only if rdbAuto is already checked; otherwise checking it
                // fires rdbAuto_CheckedChanged, which saves the mode and calls this method again
                // with rdbAuto checked.
                if (m_ReceviedType.Equals("DLL接收"))
                {
                    //串口接收监听
                    if (rdbAuto.Checked)
                    {
                        rdbAuto.Checked = true;
                        drarelorCom.AddMonitorSingleImageRfidSpareMessage += new AddMonitorSingleRfidSpareMessageHandler(codeweightiamgerfidsp);
                        drarelorCom.AddMonitorSingleImageMessage +=  new AddMonitorSingleImageMessageHandler(codeweightiamge);
                        drarelorCom.AddMonitorSingleMessage +=  new AddMonitorSingleMessageHandler(codeweight);
                        drarelorCom.AddMonitorDeviceAuthorization +=  new AddMonitorDeviceAuthorizationHandler(DeviceAuthorization);
                    }
                    else
                    {
                        rdbAuto.Checked = true;
                    }
                }

                else if (m_ReceviedType.Equals("串口接收") || m_ReceviedType.Equals(""))
                {
                    rdbDefault.Checked = true;
                }
                else
                {
                    rdbSDK.Checked = true;
                   
                }
            }

        }
        /// <summary>
        /// The argument only decides whether to speak: empty or blank text returns at once, and
        /// Speak reads the voicePlayText field.
        /// </summary>
        public void GetVoicePlay(string textBox)
        {


            string GetText = textBox;
            if (GetText.Trim().Length == 0)
            {
                return;
            }
            else
            {
                try
                {
                    // One synthesizer is created on first use and reused, and speaking runs on its
                    // own thread so the scan form is not held up.
                    if (speech == null)
                    {
                        speech = new SpeechSynthesizer();
                    }
                    // Speech runs on a new thread, which reads the shared speech, rate, volume and
                    // voicePlayText fields, so these must be set before the call.
                    Thread th = new Thread(new ThreadStart(Speak));
                    th.Start();
                }

                catch (Exception syex)
                {
                    logHelper.WriteLog("语音播报功能错误：" + syex.ToString());
                }
            }

        }
        /// <summary>
        /// Rate and volume are set in their own try block, so an out-of-range value
        /// (SpeechSynthesizer takes rate -10..10 and volume 0..100) is logged and speaking is still
        /// attempted.
        /// </summary>
        private void Speak()
        {
            try
            {
                //速度控制
                speech.Rate = rate;
                //音量控制
                speech.Volume = volume;
            }
            catch (Exception ex)
            {
                logHelper.WriteLog("音量，语速赋值失败" + ex.ToString());
            }

            try
            {
                //异步播放
                speech.SpeakAsync(voicePlayText);
            }
            catch (Exception ex)
            {
                logHelper.WriteLog("语音播报失败" + ex.ToString());
            }
        }

        /// <summary>
        /// The voice settings panel is visible only while voice play is on.
        /// </summary>
        private void chkVoicePlay_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkVoicePlay.Checked == true)
            {
                panel1.Visible = true;
            }
            else
            {
                panel1.Visible = false;
            }
        }

        private void tkbVolumeControl_Scroll(object sender, EventArgs e)
        {
            // The track bar value is multiplied by 10 to fit the synthesizer's 0–100 volume: 0 is
            // "(静音)", 4 gives 40 "(较小)", 7 gives 70 "(较大)", and 10 gives 100 "(最大)" in red.
            volume = tkbVolumeControl.Value * 10;
            if (volume == 0)
            {
                lbV.Text = "(静音)";
                lbV.ForeColor = Color.Black;
            }
            else if (volume > 0 && volume <= 50)
            {
                lbV.Text = "(较小)";
                lbV.ForeColor = Color.Black;
            }
            else if (volume > 50 && volume < 100)
            {
                lbV.Text = "(较大)";
                lbV.ForeColor = Color.Black;
            }
            else
            {
                lbV.Text = "(最大)";
                lbV.ForeColor = Color.Red;
            }
        }

        private void tkbSpeedControl_Scroll(object sender, EventArgs e)
        {
            // The track bar value is used as the rate directly: 3 shows "(较快)", 7 "(快速)", and 10
            // or more "(最快)" in red.
            rate = tkbSpeedControl.Value;
            if (rate == 0)
            {
                lbS.Text = "(正常)";
                lbS.ForeColor = Color.Black;
            }
            else if (rate > 0 && rate <= 5)
            {
                lbS.Text = "(较快)";
                lbS.ForeColor = Color.Black;
            }
            else if (rate > 5 && rate < 10)
            {
                lbS.Text = "(快速)";
                lbS.ForeColor = Color.Black;
            }
            else
            {
                lbS.Text = "(最快)";
                lbS.ForeColor = Color.Red;
            }

        }
        /// <summary>
        /// Unchecking the option clears any remark already typed.
        /// </summary>
        private void ckChangeRemarks_CheckedChanged(object sender, EventArgs e)
        {
            if (ckChangeRemarks.Checked == false)
            {
                if (this.txtRemark.Text != "")
                {
                    this.txtRemark.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Serial-port mode first closes the barcode tool. If records remain and the user answers
        /// No, the radios go back to rdbAuto with its handler detached, so the DLL switch does not
        /// run again. Otherwise the mode is saved, the port is read, device events are dropped
        /// through Leave and the SDK subscription is removed.
        /// </summary>
        private void rdbDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbDefault.Checked)
            {
                int remainderCount = BarCodeTypeSelect.CloseBarcode();
                if (remainderCount > 0)
                {
                    if (DialogResult.No == DevExpress.XtraEditors.XtraMessageBox.Show("BarCode有"+ remainderCount +"条数据未上传,是否关闭?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        rdbDefault.Checked = false;
                        // Detaching before checking keeps rdbAuto_CheckedChanged from reopening
                        // the barcode tool, saving "DLL接收" and showing its message; the handler is
                        // reattached right after.
                        rdbAuto.CheckedChanged -= new EventHandler(this.rdbAuto_CheckedChanged);
                        rdbAuto.Checked = true;
                        rdbAuto.CheckedChanged += new EventHandler(this.rdbAuto_CheckedChanged);
                        return;
                    }
                }
                BarCodeTypeSelect.CloseFirmBarCode();
                //保存到配置文件，下次打开时使用
                BaseParameterManager baseParameter = new BaseParameterManager(dbHelperForDrarelorScan);
                baseParameter.SetParameter("ElectronicBalanceScan", "RadioButton", "ScanType", "串口接收");

                InitDelegate("串口接收");
                InvokeGetPortData();
                //释放该资源
                this.FrmElectronicBalanceScan_Leave(null, null);
                if (SdkManager.frmSdkScan != null)
                {
                    SdkManager.frmSdkScan.billCodeEvent -= new FrmSDKScan.DelegateBillCode(Form_billCodeEvent);
                    hasSDKScan = false;
                }
                DevExpress.XtraEditors.XtraMessageBox.Show("巴枪扫描模式开启，串口配置自动更改为串口接收，当前电子秤恢复使用。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// DLL mode opens the barcode tool, saves the mode and stops the serial port. It then calls
        /// Enter, which attaches the device handlers because rdbAuto is now checked. It also drops
        /// the SDK subscription, enables manual weight and resets serialFactValue to 0.
        /// </summary>
        private void rdbAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbAuto.Checked)
            {
                //初始化切图工具
                BarCodeTypeSelect.OpenBarcode();
                //保存到配置文件，下次打开时使用
                BaseParameterManager baseParameter = new BaseParameterManager(dbHelperForDrarelorScan);
                baseParameter.SetParameter("ElectronicBalanceScan", "RadioButton", "ScanType", "DLL接收");
                //无限接收串口值停止端口
                SerialPortUtils.SerialPortManage.StopPort();
                InitDelegate("DLL接收");
                FrmElectronicBalanceScan_Enter(null, null);

                //停止SDK监听
                if (SdkManager.frmSdkScan != null)
                {
                    SdkManager.frmSdkScan.billCodeEvent -= new FrmSDKScan.DelegateBillCode(Form_billCodeEvent);
                    hasSDKScan = false;
                }
                chkManualWeight.Enabled = true;
                serialFactValue = 0;
                DevExpress.XtraEditors.XtraMessageBox.Show("自动扫描模式开启，串口配置自动更改为DLL接收，当前电子秤暂停使用。\n\n自动扫描模式（DLL接收）仅针对扫描台使用", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        /// <summary>
        /// SDK mode saves the mode, reads the port, and drops device events through Leave. The
        /// shared SDK form is created and shown only if none exists, and hasSDKScan keeps
        /// billCodeEvent from being subscribed twice.
        /// </summary>
        private void rdbSDK_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSDK.Checked)
            {
                //保存到配置文件，下次打开时使用
                BaseParameterManager baseParameter = new BaseParameterManager(dbHelperForDrarelorScan);
                baseParameter.SetParameter("ElectronicBalanceScan", "RadioButton", "ScanType", "SDK");

                //获取到串口值，使得称量结果正确
                InvokeGetPortData();

                InitDelegate(null);
                //释放该资源
                this.FrmElectronicBalanceScan_Leave(null, null);
                if (SdkManager.frmSdkScan == null)
                {
                    SdkManager.CreateInstance();
                    SdkManager.frmSdkScan.Show();
                }
                if (!hasSDKScan)
                {
                    SdkManager.frmSdkScan.billCodeEvent += new FrmSDKScan.DelegateBillCode(Form_billCodeEvent);
                    hasSDKScan = true;
                }
                DevExpress.XtraEditors.XtraMessageBox.Show("视觉扫描模式开启，串口配置自动更改为串口接收，当前电子秤恢复使用。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Enter on any mode radio button sends focus back to the bill code box so scanning can go
        /// on.
        /// </summary>
        private void rdbDefault_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtBillCode.Focus();
            }
        }

        private void rdbAuto_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtBillCode.Focus();
            }
        }

        private void rdbSDK_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtBillCode.Focus();
            }
        }

        #region 中件事理
        private void txtBillCode_TextChanged(object sender, EventArgs e)
        {
            // Only 16-character text is filtered. Writing the result back raises TextChanged
            // again, which filters once more only if the text is still 16 characters long.
            if (!string.IsNullOrEmpty(txtBillCode.Text) && txtBillCode.Text.Length == 16)
            {
                txtBillCode.Text = BillCodeFilter.FilterBillCode(txtBillCode.Text.Trim());
                txtBillCode.Refresh();//及时更新显示回车换行符的效果。
            }
        }
        #endregion 

        /// <summary>
        /// 设备授权
        /// </summary>
        private void DeviceAuthorization(string sncode,string model,string manufacturer)
        {
            // The serial number is kept for InvokeLocalSwitchsCheck, which sends it whenever
            // serial-port mode is not selected.
            AutomaticSnCode = sncode;
            EquipmentAuthorization authorization = new EquipmentAuthorization();
            authorization.AuthorizationExamine(drarelorCom, sncode, model, manufacturer);  
        }

        private void cmbInterval_SelectedValueChanged(object sender, EventArgs e)
        {
            int intervalSecond;
            // Text that is not a number falls back to 30; for example "abc" sets the upload
            // interval to 30.
            if (!int.TryParse(cmbInterval.Text, out intervalSecond))
            {
                intervalSecond = 30;
            }
            TaskQueue.SetUpLoadInterval(intervalSecond);
            txtBillCode.Focus();
        }

        /// <summary>
        /// 始起外发时效起效
        /// </summary>
        private bool InvokeLocalSwitchsCheck()
        {
            // Single quotes in the user code are doubled so it fits in the SQL literal. If no user
            // row is found, city and province stay empty and are sent that way.
            DataTable dtSite = this.dbHelperForDrarelorUserCenter.Fill(string.Format("select u.city,u.province from BASEUSER u where code='{0}' ",
                (this.UserInfo.Code ?? string.Empty).Replace("'", "''")));
            string city = string.Empty;
            string province = string.Empty;
            if (dtSite != null && dtSite.Rows.Count > 0)
            {
                city = dtSite.Rows[0]["city"].ToString();
                province = dtSite.Rows[0]["province"].ToString();
            }

            //获取开关显示值
            DrarelorInterfaceReturnValue.QuerySwitchsRequest request = new DrarelorInterfaceReturnValue.QuerySwitchsRequest();
            request.businessCode = UserInfo.Code;
            request.cityName = city;
            //判断当前选中方式获取设备SN码
            if (rdbDefault.Checked)
            {
                request.deviceSn = LicensingSnCode;
            }
            else
            {
                request.deviceSn = AutomaticSnCode;
            }
            request.flag = "10";     //板快分拣量取10位置
            if (BaseForm.IsCenterOrSiteStatus == 1)                                //1:转运中心 0:分拣中心
            {
                request.isTransportCenter = "1";
            }
            else
            {
                request.isTransportCenter = "0";
            }
            request.provinceName = province;
            request.siteCode = UserInfo.CompanyCode;
            // The result of the switch query is returned as it is.
            return DRARELOR.Scan.Business.SurfaceInvoke.ValidBaQiangSwitchs(Scan.Utilities.DrarelorInterfaceUrlUtil.QuerySwitchsStr, request);
        }

        /// <summary>
        /// Besides the designer components, disposes the synthesizer if GetVoicePlay ever created
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && speech != null)
            {
                speech.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
