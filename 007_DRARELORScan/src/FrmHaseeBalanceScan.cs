/*
 * Runs a scale scanning form that switches between three input modes: serial-port scale reading,
 * device events delivered through drarelorCom (the "DLL接收" mode) and a vision SDK scan window.
 * Each radio-button handler saves the chosen mode under the HaseeBalanceScan/ScanType parameter,
 * and the Enter handler reads it back to restore the mode and attach drarelorCom events. Leave
 * detaches those events. Scale readings pass through SetWeight with a minimum-weight floor. Upload
 * counts accumulate in shared fields and reach the labels through BeginInvoke. Announcements go
 * through one lazily created SpeechSynthesizer, using the rate and volume set by the trackbars.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.Platform.API;
using DevExpress.XtraEditors;
using DRARELOR.Scan.Utilities;
using static DRARELOR.Scan.Model.DrarelorInterfaceReturnValue;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.AttachUpload;
using NPOI.HSSF.UserModel;
using System.IO.Ports;
using System.Speech.Synthesis;
using DRARELOR.Scan.BarCode;
using DRARELOR.Scan.HKSDK;
using Newtonsoft.Json;
using System.Net.Sockets;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 哈斯平衡秤处理
    /// </summary>
    public partial class FrmHaseeBalanceScan : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 校验本地交换机
        /// </summary>
        /// <returns></returns>
        private bool InvokeLocalSwitchsCheck()
        {
            string city = string.Empty;
            string province = string.Empty;
            // Looks up the current user's city and province by user code with a parameterized
            // query; if no row comes back, both stay empty and the request is sent with empty
            // names.
            DataTable dtUser = dbHelperForDrarelorUserCenter.Fill(string.Format(@"select u.city,u.province from BASEUSER u where code={0} ", dbHelperForDrarelorUserCenter.GetParameter("code")), new IDbDataParameter[] { dbHelperForDrarelorUserCenter.MakeParameter("code", base.UserInfo.Code) });
            if (dtUser != null && dtUser.Rows.Count > 0)
            {
                city = dtUser.Rows[0]["city"].ToString();
                province = dtUser.Rows[0]["province"].ToString();
            }

            QuerySwitchsRequest request = new QuerySwitchsRequest();
            request.businessCode = base.UserInfo.Code;
            request.cityName = city;
            // The device serial depends on scan mode: serial-port mode sends LicensingSnCode, and
            // any other mode sends AutomaticSnCode, which DeviceAuthorization stores when a device
            // reports itself.
            if (rdbDefault.Checked)
            {
                request.deviceSn = LicensingSnCode;
            }
            else
            {
                request.deviceSn = AutomaticSnCode;
            }
            request.flag = "10";
            // Only a status of exactly 1 marks a transport center; every other value sends "0".
            if (IsCenterOrSiteStatus == 1)
            {
                request.isTransportCenter = "1";
            }
            else
            {
                request.isTransportCenter = "0";
            }
            request.provinceName = province;
            request.siteCode = base.UserInfo.CompanyCode;
            // The boolean result comes straight from SurfaceInvoke.ValidBaQiangSwitchs, called
            // with the configured switch-query URL.
            return SurfaceInvoke.ValidBaQiangSwitchs(DrarelorInterfaceUrlUtil.QuerySwitchsStr, request);
        }
        /// <summary>
        /// 自动载重上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAutoUpload_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 显示传入条数
        /// </summary>
        /// <param name="alreadyUploadCount"></param>
        /// <param name="failCount"></param>
        public void IndicatorShow(int alreadyUploadCount, int failCount)
        {
            // The counters are cumulative: calls with (3,1) and then (2,0) leave 5 successes and 1
            // failure displayed.
            autoUploadSucessCounter += alreadyUploadCount;
            autofailCount += failCount;
            // BeginInvoke needs a window handle, so the label updates are queued only once it
            // exists; the totals still accumulate before that and appear on the next call.
            // BeginInvoke runs the label updates on the UI thread whichever thread calls this
            // method.
            if (lbAlreadyUploadedCount.IsHandleCreated)
            {
                lbAlreadyUploadedCount.BeginInvoke(new EventHandler(lblIndicatorShow));
                lbUploadFailCount.BeginInvoke(new EventHandler(lblIndicatorShowF));
            }
        }

        private void lblIndicatorShow(Object o, EventArgs e)
        {
            // Shows the running total with the per-order suffix; lblIndicatorShowF does the same
            // for failures.
            lbAlreadyUploadedCount.Text = string.Format("{0}/单", autoUploadSucessCounter);
        }
        private void lblIndicatorShowF(Object o, EventArgs e)
        {
            lbUploadFailCount.Text = string.Format("{0}/单", autofailCount);
        }

        private void InStrTimeShow(string strTime)
        {
        }

        private void countDownShow(Object o, EventArgs e)
        {
        }

        /// <summary>
        /// 监听扫描电子秤的重量
        /// </summary>
        /// <param name="a_PortValue"></param>
        private void SetWeight(string a_PortValue)
        {
            // With manual weight checked, scale readings are ignored so the operator's typed value
            // stays.
            if (!chkManualWeight.Checked)
            {
                string minWeight = spinEditBalanceMinWeight.Text;
                try
                {
                    // An empty minimum leaves the weight box unchanged.
                    if (!string.IsNullOrEmpty(minWeight))
                    {
                        // Readings below the minimum are raised to it: with minimum "0.1", a
                        // reading of "0.05" displays "0.1", while "2.3" passes through unchanged.
                        // If either string fails to parse, the catch swallows the error and the
                        // previous weight stays.
                        spinEditWeight.Text = float.Parse(a_PortValue) < float.Parse(minWeight) ? minWeight : a_PortValue;
                    }
                }
                catch
                {

                }

            }
        }
        #region 窗体操作
        private void FrmHaseeBalanceScan_Leave(object sender, EventArgs e)
        {
            //DLL接收事件返回
            if (this.drarelorCom != null)
            {
                // Removing the handlers stops device messages from reaching this form while it is
                // inactive. Because Enter adds them again, this step also keeps handlers from
                // being attached twice across repeated Enter calls.
                this.drarelorCom.AddMonitorSingleMessage -= codeweight;
                this.drarelorCom.AddMonitorSingleImageMessage -= codeweightiamge;
                this.drarelorCom.AddMonitorSingleImageRfidSpareMessage -= codeweightiamgerfidsp;
                this.drarelorCom.AddMonitorDeviceAuthorization -= DeviceAuthorization;
            }
        }
        private void FrmHaseeBalanceScan_Enter(object sender, EventArgs e)
        {
            //DLL接收事件调用
            if (this.drarelorCom != null)
            {
                BaseParameterManager dbParameter = new BaseParameterManager(dbHelperForDrarelorScan);
                // The stored mode here is the one written by the three radio-button CheckedChanged
                // handlers.
                m_ReceviedType = dbParameter.GetParameter("HaseeBalanceScan", "RadioButton", "ScanType");
                if (m_ReceviedType.Equals("DLL接收"))
                {
                    // Handlers are attached only when auto mode is already checked. Otherwise,
                    // setting rdbAuto.Checked raises rdbAuto_CheckedChanged, which calls this
                    // method again with the box checked, and that second pass attaches them.
                    if (rdbAuto.Checked == true)
                    {
                        this.rdbAuto.Checked = true;
                        this.drarelorCom.AddMonitorSingleImageRfidSpareMessage += codeweightiamgerfidsp;
                        this.drarelorCom.AddMonitorSingleImageMessage += codeweightiamge;
                        this.drarelorCom.AddMonitorSingleMessage += codeweight;
                        this.drarelorCom.AddMonitorDeviceAuthorization += DeviceAuthorization;
                    }
                    else
                    {
                        this.rdbAuto.Checked = true;
                    }

                }

                else if (m_ReceviedType.Equals("串口接收") || m_ReceviedType.Equals(""))
                {
                    this.rdbDefault.Checked = true;
                }
                else
                {
                    this.rdbSDK.Checked = true;
                }
            }
        }
        #endregion
        /// <summary>
        /// 语音播报方法
        /// </summary>
        public void GetVoicePlay(string textBox)
        {

            string TestStr = textBox;
            // Text that is empty after trimming is not spoken. Callers must pass non-null text,
            // because Trim runs outside the try.
            if (TestStr.Trim().Length == 0)
            { 
            }
            else
            {
                try
                {
                    // One synthesizer is created on first use and reused for later announcements,
                    // and the text is spoken on a separate thread so the UI does not wait.
                    lock (speechCreateLock)
                    {
                        // The null check is inside the lock, so two concurrent first calls cannot
                        // both create a synthesizer.
                        if (speech == null)
                        {
                            speech = new SpeechSynthesizer();
                        }
                    }
                    // Speak reads the voicePlayText field rather than this method's argument; the
                    // argument here only decides whether anything is spoken.
                    Thread thread = new Thread(new ThreadStart(Speak));
                    thread.Start();
                }
                catch (Exception oException)
                {
                    logHelper.WriteLog("语音播报功能错误：" + oException.ToString());
                }

            }
        }
        private readonly object speechCreateLock = new object();

        private void Speak()
        {
            try
            {
                // Rate and volume come from the two trackbar handlers. Assigning them in a
                // separate try lets the announcement still go ahead if an assignment fails.
                speech.Rate = rate;
                speech.Volume = volume;
            }
            catch (Exception oException)
            {
                logHelper.WriteLog("音量，语速赋值失败" + oException.ToString());
            }

            try
            {
                // SpeakAsync queues the text and returns, so this thread ends quickly, and
                // announcements queue up on the shared synthesizer.
                speech.SpeakAsync(voicePlayText);

            }
            catch (Exception oException)
            {
                logHelper.WriteLog("语音播报失败" + oException.ToString());
            }

        }

        private void chkVoicePlay_CheckedChanged(object sender, EventArgs e)
        {
            // Turning voice on shows the settings panel. Outside number-only mode it also checks
            // chkOldVoicePlay; in number-only mode it hides plOcclusionNumber instead. Turning
            // voice off reverses the visibility changes.
            if (chkVoicePlay.Checked)
            {
                this.lbVoicePlay.Text = "已开启语音播报";
                panel1.Visible = true;
                if (chkOnlyVoicePlayNumber.Checked == false) {
                    chkOldVoicePlay.Checked = true;
                }
                else {
                    plOcclusionNumber.Visible = false;
                }
                lbNumBer.Visible = true;
                LinkLbText.Visible = true;
            }
            else
            {
                panel1.Visible = false;
                plOcclusionNumber.Visible = true;
                lbNumBer.Visible = false;
                LinkLbText.Visible = false;
                this.lbVoicePlay.Text = "未开启语音播报";
            }

        }

        /// <summary>
        /// 语音播报音量控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tkbVolumeControl_Scroll(object sender, EventArgs e)
        {
            // The trackbar value is scaled by 10: a value of 5 gives volume 50, in the "较小" band,
            // and 10 gives 100, shown in red as maximum. Bands: 0, then 1–50, 51–99, then 100 and
            // above.
            volume = tkbVolumeControl.Value * 10;
            if (volume == 0)
            {
                lbV.Text = "(静音)";
                lbV.ForeColor = System.Drawing.Color.Black;
            }
            else if (volume > 0 && volume <= 50)
            {
                lbV.Text = "(较小)";
                lbV.ForeColor = System.Drawing.Color.Black;
            }
            else if (volume > 50 && volume < 100)
            {
                lbV.Text = "(较大)";
                lbV.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                lbV.Text = "(最大)";
                lbV.ForeColor = System.Drawing.Color.Red;
            }
        }
        /// <summary>
        /// 语音播报音速控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tkbSpeedControl_Scroll(object sender, EventArgs e)
        {
            //滚动条获取内容赋值给rate
            rate = (tkbSpeedControl.Value);
            // The trackbar value is used directly as the synthesizer rate. Bands: 0 is normal,
            // 1–5, 6–9, then 10 and above shown in red.
            if (rate == 0)
            {
                lbS.Text = "(正常)";
                lbS.ForeColor = System.Drawing.Color.Black;
            }
            else if (rate > 0 && rate <= 5)
            {
                lbS.Text = "(较快)";
                lbS.ForeColor = System.Drawing.Color.Black;
            }
            else if (rate > 5 && rate < 10)
            {
                lbS.Text = "(快速)";
                lbS.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                lbS.Text = "(最快)";
                lbS.ForeColor = System.Drawing.Color.Red;
            }
        }

        private void ckChangeRemarks_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the option discards any remark already typed.
            if (!ckChangeRemarks.Checked)
            {
                if (txtRemark.Text != "")
                {
                    txtRemark.Text = string.Empty;
                }

            }
        }

        private void LinkLbText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DownloadTemplateDocx.DownloadExcelTemplate("configurationDocument");
        }
        /// <summary>
        /// 仅播报单号选中时，加载PLC连接界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOnlyVoicePlayNumber_CheckedChanged(object sender, EventArgs e)
        {
            if (chkOnlyVoicePlayNumber.Checked)
            {
                lbNumBer.Visible = true;
                LinkLbText.Visible = true;
                plOcclusionNumber.Visible = false;
            }
            else
            {
                lbNumBer.Visible = false;
                LinkLbText.Visible = false;
                plOcclusionNumber.Visible = true;
            }
            // The PLC socket is used only when its stored switch equals the exact string "True"
            // and both the IP and port are non-blank. Convert.ToInt32 throws on a non-numeric
            // port. Connection returns empty on success; any other text is shown to the user as a
            // message.
            if (chkOnlyVoicePlayNumber.Checked) {
                BaseParameterManager dbParameter = new BaseParameterManager(dbHelperForDrarelorScan);
                bool weightSwitch = dbParameter.GetParameter("PLCScoket", "CheckEdit", "ckBoolConfig") == "True";
                if (weightSwitch)
                {
                    string ip = dbParameter.GetParameter("PLCScoket", "textEdit", "teIp");
                    string port = dbParameter.GetParameter("PLCScoket", "textEdit", "tePort");
                    if (!string.IsNullOrWhiteSpace(ip) && !string.IsNullOrWhiteSpace(port))
                    {
                        PLCScoket.host = ip;
                        PLCScoket.port = Convert.ToInt32(port);
                        string conn = PLCScoket.Connection();
                        if (string.IsNullOrWhiteSpace(conn))
                        {
                            return;
                        }
                        DevExpress.XtraEditors.XtraMessageBox.Show(conn);
                    }
                }
            }
        }
        #region 下载模板内容
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DownloadTemplateDocx.DownloadDocxTemplate("ztszdjsm");
        }
        #endregion


        #region 扫描枪方式切换

        private void rdbDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbDefault.Checked)
            {
                // The returned number is shown as the count of items not uploaded. If the user
                // declines, auto mode is restored with rdbAuto_CheckedChanged detached for that
                // moment, so reverting does not rerun the auto-mode setup and its message.
                int barCodeNo = BarCodeTypeSelect.CloseBarcode();
                if (barCodeNo > 0)
                {
                    if (DialogResult.No == DevExpress.XtraEditors.XtraMessageBox.Show("BarCode有" + barCodeNo + "条数据未上传,是否关闭?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        rdbDefault.Checked = false;
                        rdbAuto.CheckedChanged -= rdbAuto_CheckedChanged;
                        rdbAuto.Checked = true;
                        rdbAuto.CheckedChanged += rdbAuto_CheckedChanged;
                        return;
                    }

                }
                //关闭固件进程
                BarCodeTypeSelect.CloseFirmBarCode();

                BaseParameterManager dbParameter = new BaseParameterManager(dbHelperForDrarelorScan);
                // The mode is saved before anything else; then the delegate is initialized, the
                // port reopened, and the drarelorCom handlers detached through the Leave handler.
                dbParameter.SetParameter("HaseeBalanceScan", "RadioButton", "ScanType", "串口接收");
                InitDelegate("串口接收");
                this.InvokeGetPortData();
                this.FrmHaseeBalanceScan_Leave(null, null);
                // hasSDKScan records whether Form_billCodeEvent is attached, which lets
                // rdbSDK_CheckedChanged attach it exactly once.
                if (SdkManager.frmSdkScan != null)
                {
                    SdkManager.frmSdkScan.billCodeEvent -= Form_billCodeEvent;
                    hasSDKScan = false;
                }
                XtraMessageBox.Show("巴枪扫描模式开启，串口配置自动更改为串口接收，当前电子秤恢复使用。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }
        private void rdbAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbAuto.Checked)
            {
                // The serial port is stopped before the barcode side opens, so the scale stops
                // feeding weights. serialFactValue is reset to 0 further down.
                SerialPortUtils.SerialPortManage.StopPort();
                BarCodeTypeSelect.OpenBarcode();
                BaseParameterManager dbParameter = new BaseParameterManager(dbHelperForDrarelorScan);
                dbParameter.SetParameter("HaseeBalanceScan", "RadioButton", "ScanType", "DLL接收");
                InitDelegate("DLL接收");
                // Calling Enter now attaches the device handlers, since the stored mode was just
                // set to "DLL接收" and rdbAuto is checked.
                this.FrmHaseeBalanceScan_Enter(null, null);
                if (SdkManager.frmSdkScan != null)
                {
                    SdkManager.frmSdkScan.billCodeEvent -= Form_billCodeEvent;
                    hasSDKScan = false;
                }
                this.chkManualWeight.Enabled = true;
                this.serialFactValue = 0;
                XtraMessageBox.Show("自动扫描模式开启，串口配置自动更改为DLL接收，当前电子秤暂停使用。\n\n自动扫描模式（DLL接收）仅针对扫描台使用", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        private void rdbSDK_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSDK.Checked)
            {
                BaseParameterManager dbParameter = new BaseParameterManager(dbHelperForDrarelorScan);
                dbParameter.SetParameter("HaseeBalanceScan", "RadioButton", "ScanType", "SDK");

                this.InvokeGetPortData();
                // SDK mode keeps the serial port running for the scale, but passes null to
                // InitDelegate and detaches the drarelorCom handlers.
                InitDelegate(null);
                this.FrmHaseeBalanceScan_Leave(null, null);
                //打开视觉扫描窗口
                if (SdkManager.frmSdkScan == null)
                {
                    SdkManager.CreateInstance();
                    SdkManager.frmSdkScan.Show();
                }
                if (hasSDKScan == false)
                {
                    SdkManager.frmSdkScan.billCodeEvent += Form_billCodeEvent;
                    hasSDKScan = true;
                }
                XtraMessageBox.Show("视觉扫描模式开启，串口配置自动更改为串口接收，当前电子秤恢复使用。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #region keyup事件
        private void rdbDefault_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtBillCode.Focus();
            }
        }

        private void rdbAuto_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtBillCode.Focus();
            }
        }

        private void rdbSDK_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtBillCode.Focus();
            }
        }
        #endregion

        private void txtBillCode_TextChanged(object sender, EventArgs e)
        {
            // Only text of exactly 16 characters is filtered. Assigning Text raises this handler
            // again, and the result is filtered again only if it is still 16 characters long.
            if (!string.IsNullOrEmpty(this.txtBillCode.Text) && this.txtBillCode.Text.Length == 16)
            {
                this.txtBillCode.Text = BillCodeFilter.FilterBillCode(this.txtBillCode.Text.Trim());
                this.txtBillCode.Refresh();
            }
        }


        private void DeviceAuthorization(string sncode, string model, string manufacturer)
        {
            // The reported serial is kept for InvokeLocalSwitchsCheck, which sends it whenever
            // serial-port mode is not selected.
            AutomaticSnCode = sncode;
            EquipmentAuthorization equipmentAuthorization = new EquipmentAuthorization();
            equipmentAuthorization.AuthorizationExamine(this.drarelorCom, sncode, model, manufacturer);
        }
        #region 离线单号定时器


        /// <summary>
        /// 在窗口加载中增加了离线上传单号的上传时间
        /// 在这里更改离线单号的上传时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbInterval_SelectedValueChanged(object sender, EventArgs e)
        {
            int interval;
            // Non-numeric entries fall back to 30: "abc" gives 30, and "60" gives 60.
            if (!int.TryParse(this.cmbInterval.Text, out interval))
            {
                interval = 30;
            }

            TaskQueue.SetUpLoadInterval(interval);
            this.txtBillCode.Focus();
        }

        #endregion


        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The shared synthesizer is released along with the designer components.
            if (disposing && speech != null)
            {
                speech.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
