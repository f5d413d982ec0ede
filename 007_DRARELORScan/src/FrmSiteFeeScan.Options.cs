/*
 * Handles the option controls and helper routines of the pickup-scan form. The three mode radio
 * buttons switch scan input between serial port, DLL and SDK. Each saves its choice as the
 * SiteFeeScan/RadioButton/ScanType parameter and rewires the drarelorCom events through the Enter
 * and Leave handlers. The Enter handler reads that parameter back to pick the radio button. Upload
 * counters are updated from any thread and drawn on the UI thread through BeginInvoke. Voice
 * settings are kept in the rate and volume fields, which Speak reads when it runs. Quote rows get
 * their formula fields from the expression table row that matches their actual weight.
 */
namespace DRARELOR.Scan
{
    #region 名字空间
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Grid;
    using DotNet.Business;
    using DotNet.Utilities;
    using DotNet.Model;
    using DotNet.WinForm;
    using System;
    using System.IO;
    using System.Speech.Synthesis;
    using System.Text;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO.Ports;
    using System.Linq;
    using System.Media;
    using System.Windows.Forms;
    using DRARELOR.Scan.Utilities;
    using DRARELOR.Scan.Business;
    using DRARELOR.Scan.BarCode;
    #endregion

    /// <summary>
    /// 揽件扫描
    /// </summary>
    public partial class FrmSiteFeeScan : DotNet.WinForm.BaseForm
    {
        #region 全局变量
        // 语音音量 volume：见 FrmSiteFeeScan.Delegates.cs
        #endregion

        /// <summary>
        /// 余额不足时告警
        /// </summary>
        /// <param name="message"></param>
        private void ThrallBalanceErrorShow(string message)
        {
            // Sets the flags so that the next entry asks for a new receiver, and zeroes the
            // residual amount. It plays the error sound and writes a failed status with the
            // message for the current bill code back through drarelorCom. It then shows the
            // warning and selects the bill code text, so the next scan replaces it.
            this.isInputNewUpperSite = false;
            this.isInputNewReceiveMan = true;
            receiveMan_ResidualAmount = 0;
            DRARELOR.Scan.Utilities.SoundAlert.PlayWrongSound();
            this.drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, message);
            XtraMessageBox.Show(message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.txtBillCode.Focus();
            this.txtBillCode.SelectAll();
        }

        private void chkAutoUpload_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 附件自动上传后指示控件显示数据
        /// </summary>
        /// <param name="alreadyUploadCount"></param>
        public void IndicatorShow(int alreadyUploadCount, int failCount)
        {
            // The counters add up over calls: calls with (3,1) then (2,0) leave 5 succeeded and 1
            // failed. If the label handle does not exist yet, the totals still grow and are shown
            // on a later call.
            this.autoUploadSucessCounter += alreadyUploadCount;
            this.autofailCount += failCount;
            if (this.lbAlreadyUploadedCount.IsHandleCreated)
            {

                // BeginInvoke runs both label updates on the UI thread, so this method can be
                // called from an upload worker thread without blocking it.
                this.lbAlreadyUploadedCount.BeginInvoke(new EventHandler(lblIndicatorShow));
                this.lbUploadFailCount.BeginInvoke(new EventHandler(lblIndicatorShowF));
            }
        }

        /// <summary>
        /// 显示时段数据
        /// </summary>
        /// <param name="strTime"></param>
        private void InStrTimeShow(string strTime)
        {
        }

        /// <summary>
        /// 保存倒计时
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void countDownShow(object o, EventArgs e)
        {
        }

        /// <summary>
        /// 显示自动上传的数量
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void lblIndicatorShow(object o, EventArgs e)
        {
            // Shows the running total, for example "5/单" after five successful uploads.
            this.lbAlreadyUploadedCount.Text = string.Format("{0}/单", autoUploadSucessCounter);
        }
        /// <summary>
        /// 显示自动上传失败的数量
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void lblIndicatorShowF(object o, EventArgs e)
        {
            this.lbUploadFailCount.Text = string.Format("{0}/单", autofailCount);
        }
        /// <summary>
        /// 公式转换计算
        /// </summary>
        public void GetExpression(DataTable dtQuote, decimal dFWeight)
        {
            // Rows whose WEIGHT_TYPE is "1001" are left unchanged. Every other row gets an actual
            // weight computed from the input weight and its carry and discard numbers, and the
            // matching expression segment is copied into its CALCULATE_EXPRESSION, MUTILY_VALUE
            // and ADD_VALUE columns.
            for (int j = 0; j < dtQuote.Rows.Count; j++)
            {
                string weightType = dtQuote.Rows[j]["WEIGHT_TYPE"].ToString().Trim();
                if (weightType != "1001")
                {
                    decimal carriesNumber = 0;
                    decimal discardsNumber = 0;
                    // A blank CARRIES_NUMBER or DISCARDS_NUMBER stays 0. A non-blank value that is
                    // not a number makes decimal.Parse throw a FormatException.
                    if (!string.IsNullOrWhiteSpace(dtQuote.Rows[j]["CARRIES_NUMBER"].ToString()))
                    {
                        carriesNumber = decimal.Parse(dtQuote.Rows[j]["CARRIES_NUMBER"].ToString());
                    }
                    if (!string.IsNullOrWhiteSpace(dtQuote.Rows[j]["DISCARDS_NUMBER"].ToString()))
                    {
                        discardsNumber = decimal.Parse(dtQuote.Rows[j]["DISCARDS_NUMBER"].ToString());
                    }
                    decimal actuWeight = calcPrice.GetActuWeight(weightType, dFWeight, carriesNumber, discardsNumber);
                    // Each row is looked up with its own ID.
                    DataRow drExpression = GetExpressionByWeight(dtQuote.Rows[j]["ID"].ToString(), actuWeight);
                    if (drExpression != null)
                    {
                        dtQuote.Rows[j]["CALCULATE_EXPRESSION"] = drExpression["CALCULATE_EXPRESSION"].ToString();
                        dtQuote.Rows[j]["MUTILY_VALUE"] = Convert.ToDecimal(drExpression["MUTILY_VALUE"].ToString());
                        dtQuote.Rows[j]["ADD_VALUE"] = Convert.ToDecimal(drExpression["ADD_VALUE"].ToString());
                    }
                    else
                    {
                        // Rows with no segment for their weight are removed from the table.
                        // Stepping j back makes the loop revisit the same index: with rows A, B, C
                        // and no match for B at j=1, C moves to index 1 and is checked next.
                        dtQuote.Rows.RemoveAt(j);
                        j--;
                    }
                }
            }
        }
        /// <summary>
        /// 根据公式类型与公式分段重量查询公式
        /// </summary>
        /// <param name="quoteId"></param>
        /// <param name="weight"></param>
        /// <returns></returns>
        public DataRow GetExpressionByWeight(string quoteId, decimal weight)
        {
            // A segment matches when START_WEIGHT < weight <= END_WEIGHT, so a boundary weight
            // belongs to the lower segment. With segments (0,1] and (1,3], weight 1 picks the
            // first and 1.01 the second. Single quotes in the quote id are doubled, a null id
            // becomes an empty string, and only rows with DELETIONSTATECODE 0 are searched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select CALCULATE_EXPRESSION,MUTILY_VALUE,ADD_VALUE  ");
            strSql.Append("from DRARELOR_QUOTE_EXPRESSION  ");
            strSql.Append("where QUOTE_ID='" + (quoteId ?? string.Empty).Replace("'", "''") + "'  ");
            strSql.Append("and START_WEIGHT<" + weight + "  ");
            strSql.Append("and END_WEIGHT>=" + weight + "  ");
            strSql.Append("and DELETIONSTATECODE=0  ");
            DataTable dt = dbHelperForDrarelorUserCenter.Fill(strSql.ToString());
            // If several segments match, only the first returned row is used. No match, or a null
            // table, gives null, and the caller then drops the quote row.
            if (null != dt && dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// 四舍五入截取（修改包含小数点前后的位数）
        /// </summary>
        /// <param name="dblnum">待四舍五入截取的数</param>
        /// <param name="numberprecision">四舍五入截取的位数</param>
        /// <returns></returns>
        public static decimal GetRound(decimal dblnum, int numberprecision)
        {
            // Rounds half away from zero at the given number of decimals, using only the first
            // digit past that position. Trace for 2.345 at 2 decimals: 2345 + 5 = 2350, /10 = 235,
            // /100 = 2.35. For 2.3449 the extra digits are cut first: 2344 + 5 = 2349, /10
            // truncated = 234, giving 2.34. Negatives mirror this: -2.345 gives -2.35.
            int Y = dblnum > 0 ? 5 : -5;//小数本身的正负影响修正值，正数增加，负数减少
            decimal temp = Math.Truncate(dblnum * (decimal)Math.Pow(10, numberprecision + 1)) + Y;//截取小数点后一位后与5相加的结果赋给temp(其中可以截取小数点后m位，替换（numberprecision+1）中的1为m即可)
            temp = Math.Truncate(temp / 10) / (decimal)Math.Pow(10, numberprecision);//判断temp的大小来选择指数，来决定保留小数点后几位
            return temp;
        }

        public static string GetMd5HashStr(string str)
        {
            // Returns the MD5 of the UTF-8 bytes as 32 uppercase hex characters, two per byte from
            // the "X2" format.
            string md5HashStr = string.Empty;
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            for (int i = 0; i < hash.Length; i++)
            {
                md5HashStr += hash[i].ToString("X2");
            }
            return md5HashStr;
        }


        /// <summary>
        /// 获取部分扫描业务流程窗口退出时执行的事件
        /// </summary>
        private void FrmSiteFeeScan_Leave(object sender, EventArgs e)
        {
            // Removes the four drarelorCom handlers that the Enter handler adds. Removing with a
            // new delegate works because delegates compare by target and method, and removing one
            // that is not attached does nothing. The serial and SDK mode handlers also call this
            // directly to detach DLL input.
            if (drarelorCom != null)
            {
                this.drarelorCom.AddMonitorSingleMessage -= new AddMonitorSingleMessageHandler(codeweight);
                this.drarelorCom.AddMonitorSingleImageMessage -= new AddMonitorSingleImageMessageHandler(codeweightiamge);
                this.drarelorCom.AddMonitorSingleImageRfidSpareMessage -= new AddMonitorSingleRfidSpareMessageHandler(this.codeweightiamgerfidsp);
                this.drarelorCom.AddMonitorDeviceAuthorization -= new AddMonitorDeviceAuthorizationHandler(this.DeviceAuthorization);
            }
        }

        /// <summary>
        /// 获取部分扫描业务流程窗口的事件
        /// </summary>
        private void FrmSiteFeeScan_Enter(object sender, EventArgs e)
        {
            if (drarelorCom != null)
            {
                // The saved ScanType chooses the mode. "DLL接收" subscribes the four handlers, but
                // only when rdbAuto is already checked. An empty value or "串口接收" selects serial
                // mode, and any other value selects SDK. Each pass that subscribes adds one more
                // copy of each handler, so every subscribing Enter needs a matching Leave, or
                // events arrive more than once.
                DotNet.Business.BaseParameterManager pManger = new BaseParameterManager(dbHelperForDrarelorScan);
                m_ReceviedType = pManger.GetParameter("SiteFeeScan", "RadioButton", "ScanType");
                if (m_ReceviedType.Equals("DLL接收"))
                {
                    if (rdbAuto.Checked)
                    {
                        rdbAuto.Checked = true;
                        this.drarelorCom.AddMonitorSingleImageRfidSpareMessage += new AddMonitorSingleRfidSpareMessageHandler(this.codeweightiamgerfidsp);
                        this.drarelorCom.AddMonitorSingleImageMessage += new AddMonitorSingleImageMessageHandler(codeweightiamge);                        
                        this.drarelorCom.AddMonitorSingleMessage += new AddMonitorSingleMessageHandler(codeweight);
                        this.drarelorCom.AddMonitorDeviceAuthorization += new AddMonitorDeviceAuthorizationHandler(this.DeviceAuthorization);
                    }
                    else
                    {
                        // When rdbAuto is not yet checked, checking it raises
                        // rdbAuto_CheckedChanged. That handler saves DLL mode and calls this
                        // method again with rdbAuto checked, and that second pass subscribes the
                        // handlers.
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

        private void gridViewSiteFeeScan_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Only the "实名状态" column is styled: "已实名" is drawn blue, "未实名" red, and any other
            // value keeps the default color.
            if (e.Column.FieldName == "实名状态")
            {
                DataRow dr = gridViewSiteFeeScan.GetDataRow(e.RowHandle);
                if (dr != null)
                {
                    string value = dr[e.Column.FieldName].ToString().Trim();
                    if (!string.IsNullOrEmpty(value))
                    {
                        switch (value)
                        {
                            case "已实名": e.Appearance.ForeColor = Color.Blue; break;
                            case "未实名": e.Appearance.ForeColor = Color.Red; break;
                        }
                    }
                }
            }
        }

        public void GetVoicePlay(string textBox)
        {
            string content = textBox;
            // The argument only decides whether anything is spoken. Speak reads the text to say
            // from the voicePlayText field.
            if (content.Trim().Length == 0) return;
            // One synthesizer is created on first use and reused. Speaking runs on its own thread
            // so that scanning is not held up.
            if (this.speech == null)
            {
                this.speech = new SpeechSynthesizer();
            }
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(Speak));
            t.Start();
        }

        /// <summary>
        /// 语音播报线程
        /// </summary>
        private void Speak()
        {
            try
            {
                // Rate and volume are read when speech starts, so slider changes apply to the next
                // announcement. Any exception is caught and dropped, so a speech failure ends only
                // this thread.
                speech.Rate = rate;//朗读速度  
                speech.Volume = volume;//音量大小  
                speech.SpeakAsync(voicePlayText);//调用实例Speak播放内容  
            }
            catch (Exception)
            {
            }
        }
        private void chkVoicePlay_CheckedChanged(object sender, EventArgs e)
        {
            // Turning voice on shows the settings panel, and selects chkOldVoicePlay as the mode
            // when number-only playback is not checked.
            if (this.chkVoicePlay.Checked)
            {
                this.panel1.Visible = true;
                if (!this.chkOnlyVoicePlayNumber.Checked)
                {
                    chkOldVoicePlay.Checked = true;
                }
            }
            else
            {
                this.panel1.Visible = false;
            }
        }

        private void tkbVolumeControl_Scroll(object sender, EventArgs e)
        {
            // The slider value is scaled by 10 to the synthesizer's 0–100 volume range. For
            // example, value 5 gives 50, shown as "(较小)", and value 10 gives 100, shown as "(最大)"
            // in red.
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
            // The slider value is used as the synthesizer rate as it is. For example, 3 shows
            // "(较快)", 7 shows "(快速)", and 10 shows "(最快)" in red.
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
            // Unchecking the option clears any remark text that was typed.
            if (!this.ckChangeRemarks.Checked)
            {
                if (this.txtRemark.Text != "")
                {
                    this.txtRemark.Text = string.Empty;
                }
            }
        }

        private void chkNumBer_CheckedChanged(object sender, EventArgs e)
        {
            // Checked shows the number label and the template link. Unchecked hides them and shows
            // the covering panel.
            if (this.chkNumBer.Checked)
            {
                this.lbNumBer.Visible = true;
                this.LinkLbText.Visible = true;
                this.plOcclusionNumber.Visible = false;
            }
            else
            {
                this.lbNumBer.Visible = false;
                this.LinkLbText.Visible = false;
                this.plOcclusionNumber.Visible = true;
            }
        }

        private void LinkLbText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DRARELOR.Scan.Utilities.DownloadTemplateDocx.DownloadExcelTemplate("configurationDocument");
        }

        private void rdbDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbDefault.Checked)
            {
                // The value returned by CloseBarcode is shown to the user as the number of records
                // not yet uploaded. Only a nonzero count asks for confirmation. Yes, or a zero
                // count, continues into serial mode.
                int n = BarCode.BarCodeTypeSelect.CloseBarcode();
                if (n > 0)
                {
                    if (System.Windows.Forms.DialogResult.No == XtraMessageBox.Show("BarCode有" + n + "条数据未上传,是否关闭?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        // Answering No goes back to DLL mode. rdbAuto's handler is detached while
                        // it is rechecked, so DLL mode is not saved again, its events are not
                        // rewired, and its message box is not shown.
                        rdbDefault.Checked = false;
                        rdbAuto.CheckedChanged -= new EventHandler(rdbAuto_CheckedChanged);
                        rdbAuto.Checked = true;
                        rdbAuto.CheckedChanged += new EventHandler(rdbAuto_CheckedChanged);
                        return;
                    }
                }
                // Serial mode closes the barcode input, saves "串口接收", reinitializes the delegates,
                // reloads the scale settings and detaches the DLL events.
                BarCode.BarCodeTypeSelect.CloseFirmBarCode();
                DotNet.Business.BaseParameterManager pManger = new BaseParameterManager(dbHelperForDrarelorScan);
                pManger.SetParameter("SiteFeeScan", "RadioButton", "ScanType", "串口接收");
                InitDelegate("串口接收");//当前是串口接收状态

                InvokeGetPortData();//重新获取最新电子秤配置状态
                FrmSiteFeeScan_Leave(null, null);

                // hasSDKScan records whether Form_billCodeEvent is attached to the SDK form.
                // Clearing it here lets SDK mode attach the handler again later.
                if (DRARELOR.Scan.HKSDK.SdkManager.frmSdkScan != null)
                {
                    DRARELOR.Scan.HKSDK.SdkManager.frmSdkScan.billCodeEvent -= Form_billCodeEvent;
                    hasSDKScan = false;
                }
                XtraMessageBox.Show("巴枪扫描模式开启，串口配置自动更改为串口接收，当前电子秤恢复使用。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void rdbAuto_CheckedChanged(object sender, EventArgs e)
        {

            if (rdbAuto.Checked)
            {
                // The serial port is stopped before barcode input opens. Because the parameter is
                // saved as "DLL接收" first, the Enter call that follows takes the branch that
                // subscribes the DLL events.
                DRARELOR.Scan.Utilities.SerialPortUtils.SerialPortManage.StopPort();
                BarCode.BarCodeTypeSelect.OpenBarcode();
                DotNet.Business.BaseParameterManager pManger = new BaseParameterManager(dbHelperForDrarelorScan);
                pManger.SetParameter("SiteFeeScan", "RadioButton", "ScanType", "DLL接收");
                InitDelegate("DLL接收");//当前是DLL接收状态

                FrmSiteFeeScan_Enter(null, null);

                if (DRARELOR.Scan.HKSDK.SdkManager.frmSdkScan != null)
                {
                    DRARELOR.Scan.HKSDK.SdkManager.frmSdkScan.billCodeEvent -= Form_billCodeEvent;
                    hasSDKScan = false;
                }
                chkManualWeight.Enabled = true;
                // Clears the last scale reading and enables manual weight entry, because the scale
                // is not used in this mode.
                serialFactValue = 0.00M;
                XtraMessageBox.Show("自动扫描模式开启，串口配置自动更改为DLL接收，当前电子秤暂停使用。\n\n自动扫描模式（DLL接收）仅针对扫描台使用", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void rdbSDK_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbSDK.Checked)
            {
                // SDK mode saves "SDK", reloads the scale settings, passes null to InitDelegate
                // and detaches the DLL events. The SDK scan form is created and shown only when
                // none exists.
                DotNet.Business.BaseParameterManager pManger = new BaseParameterManager(dbHelperForDrarelorScan);
                pManger.SetParameter("SiteFeeScan", "RadioButton", "ScanType", "SDK");
                InvokeGetPortData();//重新获取最新电子秤配置状态
                InitDelegate(null);
                FrmSiteFeeScan_Leave(null, null);

                if (DRARELOR.Scan.HKSDK.SdkManager.frmSdkScan == null)
                {
                    DRARELOR.Scan.HKSDK.SdkManager.CreateInstance();
                    DRARELOR.Scan.HKSDK.SdkManager.frmSdkScan.Show();
                }
                // The hasSDKScan guard attaches the bill code handler once, however often this
                // mode is selected.
                if (!hasSDKScan)
                {
                    DRARELOR.Scan.HKSDK.SdkManager.frmSdkScan.billCodeEvent += Form_billCodeEvent;
                    hasSDKScan = true;
                }
                XtraMessageBox.Show("视觉扫描模式开启，串口配置自动更改为串口接收，当前电子秤恢复使用。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void rdbDefault_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter on a mode radio button sends focus back to the bill code box.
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

        private void txtBillCode_TextChanged(object sender, EventArgs e)
        {
            // Filtering runs only when the text is exactly 16 characters long. The text is trimmed
            // before it goes to the filter.
            if (!string.IsNullOrEmpty(this.txtBillCode.Text) && this.txtBillCode.Text.Length == 16)
            {
                this.txtBillCode.Text = DRARELOR.Scan.Utilities.BillCodeFilter.FilterBillCode(this.txtBillCode.Text.Trim());
                this.txtBillCode.Refresh();
            }
        }

        private void DeviceAuthorization(string sncode, string model, string manufacturer)
        {
            // Each device notification creates a new checker and passes it drarelorCom with the
            // device's serial code, model and manufacturer.
            DRARELOR.Scan.Utilities.EquipmentAuthorization equipmentAuthorization = new DRARELOR.Scan.Utilities.EquipmentAuthorization();
            equipmentAuthorization.AuthorizationExamine(this.drarelorCom,sncode, model, manufacturer);
        }

        private void cmbInterval_SelectedValueChanged(object sender, EventArgs e)
        {
            // Any text that is not a whole number falls back to 30. For example, "60" sets 60, and
            // empty text or "abc" sets 30.
            int interval;
            if (!int.TryParse(cmbInterval.Text, out interval))
            {
                interval = 30;
            }
            DRARELOR.Scan.AttachUpload.Task.TaskQueue.SetUpLoadInterval(interval);
            this.txtBillCode.Focus();
        }

        private void chkOnlyVoicePlayNumber_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the box acts; unchecking does nothing. The PLC connection is opened
            // only when the ckBoolConfig parameter is exactly "True" and both the IP and the port
            // are non-blank. A non-numeric port makes Convert.ToInt32 throw.
            if (chkOnlyVoicePlayNumber.Checked)
            {
                DotNet.Business.BaseParameterManager pManger = new BaseParameterManager(dbHelperForDrarelorScan);
                var status = pManger.GetParameter("PLCScoket", "CheckEdit", "ckBoolConfig") == "True";
                if (status)
                {
                    var ip = pManger.GetParameter("PLCScoket", "textEdit", "teIp");
                    var port = pManger.GetParameter("PLCScoket", "textEdit", "tePort");
                    if (!string.IsNullOrWhiteSpace(ip)&&!string.IsNullOrWhiteSpace(port))
                    {
                        PLCScoket.host = ip;
                        PLCScoket.port = Convert.ToInt32(port);
                        var error = PLCScoket.Connection();
                        // An empty or blank error string from Connection means the connection
                        // succeeded. Any other text is shown to the user.
                        if (string.IsNullOrWhiteSpace(error)) return;
                        XtraMessageBox.Show(error);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The speech synthesizer is created lazily in GetVoicePlay, so it is disposed here
            // only if it was ever created.
            if (disposing && speech != null)
            {
                speech.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
