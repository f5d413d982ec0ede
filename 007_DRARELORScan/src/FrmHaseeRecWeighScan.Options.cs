/*
 * Handles the option controls of the weighing-scan form: how bill codes arrive (serial port,
 * events from drarelorCom, or an SDK scan window), voice announcement settings, upload counters
 * and grid text colours. Each of the three mode radio buttons saves its choice under the
 * "HaseeRecWeighScan"/"RadioButton"/"ScanType" parameter, calls InitDelegate and attaches or
 * detaches event handlers. The Enter handler reads that same parameter back and checks the
 * matching radio button, which runs that button's handler when the selection changes.
 * GetVoicePlay, Speak and the two track bars share the speech, rate, volume and voicePlayText
 * fields. Dispose releases the synthesizer along with the designer components.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Speech.Synthesis;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.Controls;
using DRARELOR.Scan.Utilities;
using DRARELOR.Scan.HKSDK;
using System.Media;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.BarCode;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 称重扫描
    /// </summary>
    public partial class FrmHaseeRecWeighScan : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 扣费不成功时，播报提示音，弹窗提示，然后让操作员选择强行继续还是取消
        /// </summary>
        /// <param name="message"></param>
        private void ThrallBalanceErrorShow(string message)
        {
            // The receiver and residual-amount state is reset before the sound and the modal box,
            // so these values are already cleared while the dialog blocks the UI thread.
            isInputNewUpperSite = false;
            isInputNewReceiveMan = true;
            receiveMan_ResidualAmount = 0;

            //扣减余额不成功，播放错误声音
            DRARELOR.Scan.Utilities.SoundAlert.PlayWrongSound();

            //写回PDA扫描的联机状态
            drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, message);

            //弹出提示信息
            XtraMessageBox.Show(message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // The box has a single OK button. After it closes, focus returns to the bill-code box
            // with its text selected, so the next scan replaces the old code.
            this.txtBillCode.Focus();
            this.txtBillCode.SelectAll();
        }

        private void chkAutoUpload_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 上传指示器显示
        /// </summary>
        public void IndicatorShow(int alreadyUploadCount,int failCount)
        {
            // The counters are added to, not replaced, so each call passes only its own increment.
            // BeginInvoke queues the label updates on the UI thread and returns at once. If the
            // label's handle does not exist yet, the labels are skipped, but the totals still grow
            // and appear on a later call.
            autoUploadSucessCounter += alreadyUploadCount;
            autofailCount += failCount;
            if (lbAlreadyUploadedCount.IsHandleCreated)
            {
                lbAlreadyUploadedCount.BeginInvoke(new EventHandler(lblIndicatorShow));
                lbUploadFailCount.BeginInvoke(new EventHandler(lblIndicatorShowF));
            }
        }

		private void InStrTimeShow(string strTime)
		{

		}

		private void countDownShow(object o, EventArgs e)
		{
		}

		private void lblIndicatorShow(object o, EventArgs e)
		{
            // Shows the running total with a per-bill unit, for example 12 becomes "12/单".
            lbAlreadyUploadedCount.Text = String.Format("{0}/单", autoUploadSucessCounter);
        }
        private void lblIndicatorShowF(object o, EventArgs e)
        {
            lbUploadFailCount.Text = String.Format("{0}/单", autofailCount);
        }

		/// <summary>
		/// MD5加密
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static string GetMd5HashStr(string str)
		{
			#region MD5加密

			// MD5 always yields 16 bytes. "X2" writes each byte as two uppercase hex digits (0x0A
			// becomes "0A"), so the result is always 32 characters. The input is hashed as UTF-8.
			string md5HashStr = string.Empty;
			//创建MD5对象
			System.Security.Cryptography.MD5 md5Hash = System.Security.Cryptography.MD5.Create();
			//开始加密生成字节数组
			byte[] dataMd5 = md5Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(str));

			for (int i = 0; i < dataMd5.Length; i++)
			{
				//加密字节数组转成16进制字符串 大写
				md5HashStr += dataMd5[i].ToString("X2");
			}

			return md5HashStr;

			#endregion
		}

        private void FrmHaseeRecWeighScan_Leave(object sender, EventArgs e)
        {
            // Removes the four drarelorCom handlers that the Enter handler adds. Removing works
            // with new delegate instances because delegates compare equal by target and method.
            // The serial and SDK mode handlers also call this directly with null arguments.
            if (drarelorCom != null)
            {
                drarelorCom.AddMonitorSingleMessage -= new AddMonitorSingleMessageHandler(this.codeweight);
                drarelorCom.AddMonitorSingleImageMessage -= new AddMonitorSingleImageMessageHandler(this.codeweightiamge);
                drarelorCom.AddMonitorSingleImageRfidSpareMessage -= new AddMonitorSingleRfidSpareMessageHandler(this.codeweightiamgerfidsp);
                drarelorCom.AddMonitorDeviceAuthorization -= new AddMonitorDeviceAuthorizationHandler(DeviceAuthorization);
            }
        }

        private void FrmHaseeRecWeighScan_Enter(object sender, EventArgs e)
        {
            if (drarelorCom != null)
            {
                #region
                BaseParameterManager bpm = new BaseParameterManager(dbHelperForDrarelorScan);
                
                // The stored mode decides which radio button is checked. An empty value counts as
                // serial, and any value other than the two named ones selects SDK.
                m_ReceviedType = bpm.GetParameter("HaseeRecWeighScan", "RadioButton", "ScanType");
                if (m_ReceviedType.Equals("DLL接收"))
                {
                    // If rdbAuto was unchecked, checking it runs rdbAuto_CheckedChanged, which
                    // calls this method again. On that second pass rdbAuto is already checked, so
                    // the else branch subscribes the handlers. Setting Checked to true when it is
                    // already true raises no event.
                    if (rdbAuto.Checked == false)
                    {
                        this.rdbAuto.Checked = true;
                    }
                    else
                    {
                        this.rdbAuto.Checked = true;
                        drarelorCom.AddMonitorSingleImageRfidSpareMessage += new AddMonitorSingleRfidSpareMessageHandler(this.codeweightiamgerfidsp);
                        drarelorCom.AddMonitorSingleImageMessage += new AddMonitorSingleImageMessageHandler(this.codeweightiamge);
                        drarelorCom.AddMonitorSingleMessage += new AddMonitorSingleMessageHandler(this.codeweight);
                        drarelorCom.AddMonitorDeviceAuthorization += new AddMonitorDeviceAuthorizationHandler(DeviceAuthorization);
                    }
                }
                else if (m_ReceviedType.Equals("串口接收") || m_ReceviedType == "")
                {
                    this.rdbDefault.Checked = true;
                }
                else
                {
                    this.rdbSDK.Checked = true;
                }
                #endregion
            }
        }

        /// <summary>
        /// 实名认证文字颜色：已实名-蓝色；未实名-红色
        /// </summary>
        private void gridViewSiteFeeScan_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Only the real-name status column is recoloured. Any other status text keeps the
            // default colour.
            if (e.Column.FieldName == "实名状态")
            {
                DataRow dr = this.gridViewSiteFeeScan.GetDataRow(e.RowHandle);
                if (dr != null)
                {
                    string certificationStatus = dr[e.Column.FieldName].ToString().Trim();
                    if (!string.IsNullOrEmpty(certificationStatus))
                    {
                        switch (certificationStatus)
                        {
                            case "已实名":
                                e.Appearance.ForeColor = Color.Blue;       // 已实名（蓝色）
                                break;
                            case "未实名":
                                e.Appearance.ForeColor = Color.Red;        // 未实名（红色）
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 播报寄件人姓名和运单号
        /// </summary>
        /// <param name="textBox">文本对象</param>
        public void GetVoicePlay(string textBox)
        {
            // The argument only decides whether anything is spoken: empty or whitespace text does
            // nothing. Speak reads the voicePlayText field, so that field must be set before this
            // call.
            string textBoxFilter = textBox;
            if (textBoxFilter.Trim().Length == 0)
            {
            }
            else
            {
                // One synthesizer is created on first use and reused; each announcement speaks from a worker thread.
                // SpeakAsync returns at once, so the thread ends before speech finishes.
                if (speech == null)
                {
                    speech = new SpeechSynthesizer();
                }
                Thread iThread = new Thread(Speak);
                iThread.Start();
            }
        }

        /// <summary>
        /// 播报方法
        /// </summary>
        private void Speak()
        {
            try
            {
                // Rate comes straight from the speed track bar, and Volume is the volume bar value
                // times ten. SpeechSynthesizer rejects a Rate outside -10 to 10 or a Volume
                // outside 0 to 100 with an exception, which the empty catch swallows, so no
                // announcement is made.
                speech.Rate = rate;
                speech.Volume = volume;
                
                speech.SpeakAsync(voicePlayText);
            }
            catch (Exception)
            {
            }
        }

        private void chkVoicePlay_CheckedChanged(object sender, EventArgs e)
        {
            #region 语音播报
            // Turning voice on shows the settings panel. When number-only playback is off, it also
            // checks chkOldVoicePlay; otherwise it hides the number cover panel. Turning voice off
            // hides the settings and shows the cover again.
            if (chkVoicePlay.Checked)
            {
                lbVoicePlay.Text = "已开启语音播报";

                panel1.Visible = true;


                if (!chkOnlyVoicePlayNumber.Checked)
                {
                    chkOldVoicePlay.Checked = true;
                }
                else
                {
                    plOcclusionNumber.Visible = false;
                }
                

            }
            else
            {
                panel1.Visible = false;
                plOcclusionNumber.Visible = true;
                lbVoicePlay.Text = "未开启语音播报";
            }
            #endregion
        }

        private void tkbVolumeControl_Scroll(object sender, EventArgs e)
        {
            // The volume is set in steps of ten. For example, bar value 3 gives 30, "(较小)"; value
            // 7 gives 70, "(较大)"; and 100 or more is shown in red as the maximum.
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
            // The rate is the raw bar value. For example, 0 gives "(正常)", 4 gives "(较快)", 8 gives
            // "(快速)", and 10 or more is shown in red. A value below 0 also falls into the last
            // branch.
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

        private void ckChangeRemarks_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the change-remarks option clears any remark already typed. Checking it
            // leaves the text alone.
            if (!ckChangeRemarks.Checked)
            {
                if (txtRemark.Text != "")
                {
                    txtRemark.Text = string.Empty;
                }
            }
        }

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

            // When number-only mode is on and the stored PLC flag is the string "True", a
            // connection is opened with the stored host and port. Convert.ToInt32 throws on a
            // non-numeric port. An empty result from Connection shows nothing; any other text is
            // shown to the operator.
            if (chkOnlyVoicePlayNumber.Checked)
            {
                BaseParameterManager bpm = new BaseParameterManager(dbHelperForDrarelorScan);
                bool plcBool = bpm.GetParameter("PLCScoket", "CheckEdit", "ckBoolConfig") == "True";
                if (plcBool == true)
                {
                    string ParamText = bpm.GetParameter("PLCScoket", "textEdit", "teIp");
                    string ParamText2 = bpm.GetParameter("PLCScoket", "textEdit", "tePort");
                    if (!string.IsNullOrWhiteSpace(ParamText) && !string.IsNullOrWhiteSpace(ParamText2))
                    {
                        PLCScoket.host = ParamText;
                        PLCScoket.port = Convert.ToInt32(ParamText2);
                        string PclConnectString = PLCScoket.Connection();
                        
                        if (string.IsNullOrWhiteSpace(PclConnectString)) return;


                        XtraMessageBox.Show(PclConnectString);
                    }
                }
            }
        }




        private void LinkLbText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            #region
            // Produces the configuration document for the number-only feature from the
            // "configurationDocument" template key.
            DownloadTemplateDocx.DownloadExcelTemplate("configurationDocument");
            #endregion
        }



        
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            #region 生成操作说明文件
            // Produces the operating-instructions document from the "ztszsjsm" template key.
            DownloadTemplateDocx.DownloadDocxTemplate("ztszsjsm");
            #endregion
        }




        private void rdbDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbDefault.Checked)
            {
                // The returned count is shown as the number of records not yet uploaded. Zero or
                // less switches modes without asking.
                int ch=BarCodeTypeSelect.CloseBarcode();
                if (ch > 0)
                {
                    if (DialogResult.No == XtraMessageBox.Show("BarCode有"+ch+"条数据未上传,是否关闭?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        // If the operator declines, the selection moves back to rdbAuto with its
                        // handler detached. This keeps rdbAuto_CheckedChanged from reopening the
                        // barcode source, saving the mode again and showing its dialog.
                        this.rdbDefault.Checked = false;
                        this.rdbAuto.CheckedChanged -= this.rdbAuto_CheckedChanged;
                        this.rdbAuto.Checked = true;
                        this.rdbAuto.CheckedChanged += this.rdbAuto_CheckedChanged;
                        return;
                    }
                }
                BarCodeTypeSelect.CloseFirmBarCode();
                BaseParameterManager bpm = new BaseParameterManager(dbHelperForDrarelorScan);

                 // Saves the serial mode so that the next Enter selects rdbDefault. The form then
                 // restarts port reading, drops the drarelorCom handlers through the Leave handler
                 // and detaches the SDK bill-code event.
                 bpm.SetParameter("HaseeRecWeighScan", "RadioButton", "ScanType", "串口接收");

                InitDelegate("串口接收");
                InvokeGetPortData();
                this.FrmHaseeRecWeighScan_Leave(null, null);
                if (SdkManager.frmSdkScan != null)
                {
                    SdkManager.frmSdkScan.billCodeEvent -= new FrmSDKScan.DelegateBillCode(Form_billCodeEvent);
                    // hasSDKScan is cleared so that choosing SDK mode later subscribes to the
                    // event again.
                    hasSDKScan = false;
                }
                XtraMessageBox.Show("巴枪扫描模式开启，串口配置自动更改为串口接收，当前电子秤恢复使用。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }

        private void rdbAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbAuto.Checked)
            {
                // DLL mode opens the barcode source, saves "DLL接收" and stops the serial port. The
                // Enter handler then subscribes the drarelorCom handlers through its
                // already-checked branch, because rdbAuto is checked at this point.
                BarCodeTypeSelect.OpenBarcode();
            
                BaseParameterManager bpm = new BaseParameterManager(dbHelperForDrarelorScan);
                bpm.SetParameter("HaseeRecWeighScan", "RadioButton", "ScanType", "DLL接收");

                DRARELOR.Scan.Utilities.SerialPortUtils.SerialPortManage.StopPort();
                InitDelegate("DLL接收");
                this.FrmHaseeRecWeighScan_Enter(null, null);
                if (SdkManager.frmSdkScan != null)
                {
                    SdkManager.frmSdkScan.billCodeEvent -= new FrmSDKScan.DelegateBillCode(Form_billCodeEvent);
                    hasSDKScan = false;
                }

                // Manual weight entry is enabled and the last serial reading is set to zero,
                // because the scale is paused in this mode.
                this.chkManualWeight.Enabled = true;
                serialFactValue = 0;

                XtraMessageBox.Show("自动扫描模式开启，串口配置自动更改为DLL接收，当前电子秤暂停使用。\n\n自动扫描模式（DLL接收）仅针对扫描台使用", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void rdbSDK_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSDK.Checked)
            {
                BaseParameterManager bpm = new BaseParameterManager(dbHelperForDrarelorScan);
                // Saves "SDK", which the Enter handler maps to rdbSDK through its final else
                // branch.
                bpm.SetParameter("HaseeRecWeighScan", "RadioButton", "ScanType", "SDK");
                InvokeGetPortData();
                InitDelegate(null);

                this.FrmHaseeRecWeighScan_Leave(null, null);
                // The SDK scan window is created and shown only once. hasSDKScan keeps repeated
                // selections from subscribing Form_billCodeEvent more than once.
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
                XtraMessageBox.Show("视觉扫描模式开启，串口配置自动更改为串口接收，当前电子秤恢复使用。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void rdbDefault_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Return on a mode button sends focus back to the bill-code box so scanning
            // can continue. The other two buttons do the same.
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
        private void txtBillCode_TextChanged(object sender, EventArgs e)
        {
            // Only a code of exactly 16 characters is filtered. Assigning Text raises TextChanged
            // again only if the value changes, and that pass filters again only if the result is
            // still 16 characters long.
            if (!string.IsNullOrEmpty(this.txtBillCode.Text) && (this.txtBillCode.Text.Length == 16))
            {
                this.txtBillCode.Text = BillCodeFilter.FilterBillCode(this.txtBillCode.Text.Trim());
                this.txtBillCode.Refresh();
            }
        }



        private void DeviceAuthorization(string sncode, string model, string manufacturer)
        {
            // Handles drarelorCom's device-authorization event by checking the reported serial
            // number, model and manufacturer against that same object.
            EquipmentAuthorization authorization = new EquipmentAuthorization();
            authorization.AuthorizationExamine(drarelorCom, sncode, model, manufacturer);
        }

        private void cmbInterval_SelectedValueChanged(object sender, EventArgs e)
        {
            // A non-numeric interval falls back to 30 before it is passed to the upload queue.
            // Focus then returns to the bill-code box.
            if (!int.TryParse(cmbInterval.Text,out int result))
            {
                result = 30;
            }
            TaskQueue.SetUpLoadInterval(result);
            this.txtBillCode.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The synthesizer is disposed and set to null, so a later GetVoicePlay call would
            // build a new one instead of using a disposed instance.
            if (disposing && speech != null)
            {
                speech.Dispose();
                speech = null;
            }
            base.Dispose(disposing);
        }
    }
}
