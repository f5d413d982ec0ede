/*
 * Handles an Enter press in the bill-code box of a weighing receive-scan form. The input is routed
 * by its shape: it can set the piece count, choose a receiver or pick a shift, and anything else
 * is treated as a bill number. A bill number must pass a chain of rule, duplicate, weight, server,
 * balance, real-name and intercept checks before it is written to the grid and queued as a
 * DRARELOR_SCAN_HASEERECEntity for client and server storage. Most failed checks play the error
 * sound, write a failure status back through drarelorCom, refocus the box with its text selected
 * and return. Form fields such as the receiver, customer, shift, layer, dispatch site and the
 * isInput flags carry state between presses and between steps of one press, so the order of the
 * steps matters.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using OrderSDK;
using System;
using System.Data;
using System.Speech;
using System.Speech.Synthesis;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DRARELOR.GatewayAgent;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Manager;
using DRARELOR.Scan.Model;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan
{
    public partial class FrmHaseeRecWeighScan: BaseForm
    {
            #region 长度、称重

        /// <summary>
        /// Only Enter (KeyChar 13) on a non-empty box starts a scan; any other key, or Enter on an
        /// empty box, passes through the delegate with no effect. Every early return below leaves
        /// the delegate, so the scan ends at that point. Only the complete success path at the very
        /// end clears the text box and sets isRun back to true.
        /// </summary>
        private void txtBillCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Invoke runs the delegate synchronously on the thread that owns the form. All control
            // reads and writes below therefore happen on the UI thread, and the key handler does
            // not return until the scan has finished or been refused.
            this.Invoke(new Action(delegate()
            {
                // onInternet is never changed in this method; it is only copied into ON_INTERNET
                // of the saved entity when the connection flag is set.
                int onInternet = 1;
                if (e.KeyChar == 13 && !string.IsNullOrEmpty(txtBillCode.Text))
                {
                    // Scanning while offline is refused before anything else, so the input is
                    // neither logged nor written back.
                    if (!DotNet.Utilities.BaseSystemInfo.OnInternet)
                    { 
                        XtraMessageBox.Show("当前网络已断开，请检查网络再进行扫描");
                        return;
                    }
                    // The radio buttons give the mode label for the log: automatic, vision or
                    // scanner gun. If none is checked, the label stays empty. The same buttons
                    // later decide how repeated bills and rule failures are handled.
                    var scanType = string.Empty;
                    if(rdbAuto.Checked)
                    {
                        scanType = "自动扫描";
                    }
                    else if(rdbSDK.Checked)
                    {
                        scanType = "视觉扫描";
                    }
                    else if(rdbDefault.Checked)
                    {
                        scanType = "巴枪扫描";
                    }
                    if (!String.IsNullOrWhiteSpace(this.txtBillCode.Text))
                    {
                        // Every non-blank input is logged with the current weight text. This
                        // includes piece-count, receiver and shift commands that never become a
                        // scan record.
                        ScanInsertLog.Instance.InsertLog(this.txtBillCode.Text, this.spinEditWeight.Text, scanType);
                    }
                   
                    // isRun is cleared here and set again only after a bill has been fully saved.
                    // Rejected bills and the command inputs leave it false.
                    this.isRun = false;
                    // With grant-record lookup on, the receiver is cleared on every press, so it
                    // can only come from the per-bill lookup further down. Clearing the button
                    // text here is also what makes the required-receiver check refuse the bill if
                    // that lookup yields no receiver.
                    if (this.chkBillGrantRecords.Checked)
                    {
                        receiveManId = string.Empty;
                        receiveManCode = string.Empty;
                        receiveMan = string.Empty;
                        this.receiveMan_ResidualAmount = 0.0M;
                        btnEditUpSiteORrecMan.Text = string.Empty;
                    }
                    // The dispatch fields of the saved entity are written only when dispatchSiteId
                    // is non-empty. Clearing them on each press in number-only mode keeps one
                    // bill's site from being stored with the next.
                    if (chkOnlyVoicePlayNumber.Checked)
                    {
                        dispatchSiteId = string.Empty;
                        dispatchSiteCode = string.Empty;
                        dispatchSite = string.Empty;
                        isGetDispatchSiteInfo = false;
                    }
                    // These three values are captured before branching. piece may be replaced by
                    // the "=" command just below, and remark is cleared after a successful scan
                    // unless remarks are remembered.
                    strBillCode = txtBillCode.Text.Trim();
                    piece = spinEditPiece.Value;
                    remark = txtRemark.Text;
                    // The routes are tested in this order. Text containing "=" sets the piece
                    // count. Text containing "." is a full receiver code. A 3- or 4-character
                    // entry is a short receiver code. A single character picks a shift. Anything
                    // else, including a 2-character entry, is treated as a bill number. A bill
                    // number containing "=" or "." therefore never reaches the bill checks.
                    if (this.txtBillCode.Text.Contains("="))
                    {
                        decimal parsedPiece;
                        // All non-digits are stripped before parsing. "=5" gives 5, "a=1b2" gives
                        // 12, and "=1.5" gives 15 because the point is stripped too. If no digit
                        // is left, the empty string fails to parse, parsedPiece stays 0 and the
                        // else branch refuses it.
                        decimal.TryParse(System.Text.RegularExpressions.Regex.Replace(this.txtBillCode.Text, "[^0-9]", ""), out parsedPiece);
                        this.piece = parsedPiece;
                        if (piece > 0)
                        {
                            // The count is put into the spin editor, so the next bill scan reads
                            // it through piece = spinEditPiece.Value. The text is left selected so
                            // the next scan overwrites it.
                            spinEditPiece.Value = piece;
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            System.Media.SystemSounds.Beep.Play();
                        }
                        else
                        {
                            // The command text itself is written back as failed, with the reason,
                            // before the dialog is shown. Every rejection below uses the same call
                            // pattern.
                            SoundAlert.PlayWrongSound(); drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "件数不能设置为0");
                            XtraMessageBox.Show("件数不能设置为0", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                        }
                    }
                    else if (this.txtBillCode.Text.Contains("."))
                    {
                        // A receiver can be chosen by code only while grant-record lookup is off.
                        // With it on, the typed code is refused with the error sound and the
                        // receiver must come from the lookup.
                        if (this.chkBillGrantRecords.Checked == false)
                        {
                            BaseUserManager dbUserManager = new BaseUserManager(dbHelperForDrarelorUserCenter);
                            // The trimmed input is looked up as a complete user code in the
                            // user-center database, not the raw box text.
                            BaseUserEntity baseBaseUserEntity = dbUserManager.GetObjectByCode(this.strBillCode);
                            if (baseBaseUserEntity != null)
                            {
                                // The receiver's name is spoken only when both voice options are
                                // on. When both are off, a plain beep plays below instead. When
                                // only one is on, neither happens.
                                if (chkVoicePlay.Checked)
                                {
                                    if (chkOldVoicePlay.Checked)
                                    {
                                        this.voicePlayText = "收件员" + baseBaseUserEntity.RealName;
                                        GetVoicePlay(voicePlayText);
                                    }
                                }
                                // Choosing a receiver clears the upper site, so the two are never
                                // both set after this branch.
                                receiveManId = baseBaseUserEntity.Id;
                                receiveManCode = baseBaseUserEntity.Code;
                                receiveMan = baseBaseUserEntity.RealName;
                                btnEditUpSiteORrecMan.Text = receiveMan;
                                upperSiteId = string.Empty;
                                upperSiteCode = string.Empty;
                                upperSite = string.Empty;
                                // The enum member's name is turned into text and the two
                                // characters from index 2 are kept, so 称重收件扫描 yields 收件. The same
                                // slice is compared when the saved entity is built.
                                currentlyScanType = ScanTypeHelper.EnumScanType.称重收件扫描.ToString()
                                    .Substring(2, 2);
                                // isInputNewReceiveMan true, together with isInputNewUpperSite
                                // false set just below, is the state that makes the balance check
                                // for a manually chosen receiver run on the next bill scan.
                                this.isGetUpSiteInfoORrecManInfo = true;
                                isInputNewReceiveMan = true;
                            }
                            else
                            {
                                // An unknown code wipes the receiver, the upper site and both
                                // flags. The next bill scan then stops at the required-receiver
                                // check until a valid code is entered.
                                receiveManId = string.Empty;
                                receiveManCode = string.Empty;
                                receiveMan = string.Empty;
                                upperSiteId = string.Empty;
                                upperSiteCode = string.Empty;
                                upperSite = string.Empty;
                                btnEditUpSiteORrecMan.Text = string.Empty;
                                currentlyScanType = ScanTypeHelper.EnumScanType.称重收件扫描.ToString()
                                    .Substring(2, 2);
                                isGetUpSiteInfoORrecManInfo = false;
                                isInputNewReceiveMan = false;
                                SoundAlert.PlayWrongSound();
                            }

                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            if (chkVoicePlay.Checked == false)
                            {
                                if (chkOldVoicePlay.Checked == false)
                                {
                                    System.Media.SystemSounds.Beep.Play();
                                }
                            }
                            // This is set after either outcome, so the receiver flag alone decides
                            // whether the manual balance check runs.
                            isInputNewUpperSite = false;
                        }
                        else
                        {
                            // Both flags end up true here. The manual balance check requires
                            // isInputNewUpperSite to be false, so it does not run from this state.
                            SoundAlert.PlayWrongSound();
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            this.isInputNewUpperSite = true;
                            isInputNewReceiveMan = true;
                        }
                    }
                    else if (this.strBillCode.Length == 3 || this.strBillCode.Length == 4)
                    {
                        if (this.chkBillGrantRecords.Checked == false)
                        {
                            BaseUserManager dbUserManager = new BaseUserManager(dbHelperForDrarelorUserCenter);
                            BaseUserEntity baseBaseUserEntity = dbUserManager.GetObjectByCode(
                                base.UserInfo.CompanyCode + "." + this.strBillCode);
                            if (baseBaseUserEntity != null)
                            {
                                if (chkVoicePlay.Checked)
                                {
                                    if (chkOldVoicePlay.Checked)
                                    {
                                        this.voicePlayText = "收件员" + baseBaseUserEntity.RealName;
                                        GetVoicePlay(voicePlayText);
                                    }
                                }
                                receiveManId = baseBaseUserEntity.Id;
                                receiveManCode = baseBaseUserEntity.Code;
                                receiveMan = baseBaseUserEntity.RealName;
                                btnEditUpSiteORrecMan.Text = receiveMan;
                                upperSiteId = string.Empty;
                                upperSiteCode = string.Empty;
                                upperSite = string.Empty;
                                currentlyScanType = ScanTypeHelper.EnumScanType.称重收件扫描.ToString()
                                    .Substring(2, 2);
                                this.isGetUpSiteInfoORrecManInfo = true;
                                isInputNewReceiveMan = true;
                            }
                            else
                            {
                                receiveManId = string.Empty;
                                receiveManCode = string.Empty;
                                receiveMan = string.Empty;
                                upperSiteId = string.Empty;
                                upperSiteCode = string.Empty;
                                upperSite = string.Empty;
                                btnEditUpSiteORrecMan.Text = string.Empty;
                                currentlyScanType = ScanTypeHelper.EnumScanType.称重收件扫描.ToString()
                                    .Substring(2, 2);
                                isGetUpSiteInfoORrecManInfo = false;
                                isInputNewReceiveMan = false;
                                SoundAlert.PlayWrongSound();
                            }

                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            if (chkVoicePlay.Checked == false)
                            {
                                if (chkOldVoicePlay.Checked == false)
                                {
                                    System.Media.SystemSounds.Beep.Play();
                                }
                            }
                            isInputNewUpperSite = false;
                        }
                        else
                        {
                            SoundAlert.PlayWrongSound();
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            this.isInputNewUpperSite = true;
                            isInputNewReceiveMan = true;
                        }
                    }
                    else if (this.strBillCode.Length == 1)
                    {
                        int classIndex;
                        // The shift number is converted to a zero-based index by subtracting 1.
                        // Example: "2" gives index 1, which must be below the item count.
                        if (int.TryParse(this.strBillCode, out classIndex))
                        {
                            if (Convert.ToInt32(classIndex) - 1 >= 0 &&
                                Convert.ToInt32(classIndex) - 1 < cmbClass.Properties.Items.Count)
                            {
                                cmbClass.SelectedIndex = Convert.ToInt32(classIndex) - 1;
                                // The chosen item's name and code are kept on the form and used as
                                // the shift for every later bill, in the grid row, the entity and
                                // the layer request.
                                this.className = ((ComoBoxClassItem)cmbClass.SelectedItem).Name;
                                this.classCode = ((ComoBoxClassItem)cmbClass.SelectedItem).Code;
                            }
                            else
                            {
                                SoundAlert.PlayWrongSound(); drarelorCom.WritebackDRARELORWriterSingleStatus(
                                    txtBillCode.Text, false, "班次选择错误");
                                XtraMessageBox.Show("班次选择错误。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                            }

                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                        }
                    }

                    else
                    {
                        //单号规则校验
                        if (chkScanComponent.Checked)
                        {
                            string strValidate = String.Empty;

                            // When component checking is on and GetScanToComponent returns true,
                            // the bill is refused as already received, and strValidate supplies
                            // the dialog text. Unlike most rejections here, no status is written
                            // back.
                            if (DRARELOR.Scan.Utilities.CommonValidate.GetScanToComponent(txtBillCode.Text, out strValidate) == true)
                            {
                                SoundAlert.PlayWrongSound();


                                if (chkVoicePlay.Checked)
                                {
                                    this.voicePlayText = "已收件扫描" + DRARELOR.Scan.Utilities.BillCodeFilter.GetSubBillCode(txtBillCode.Text);
                                    GetVoicePlay(voicePlayText);
                                }
                                XtraMessageBox.Show(this, strValidate, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                              
                                return;
                            }

                        }
                        // Rule failures depend on the mode. In automatic mode the failure is only
                        // written back and the box re-enabled, with no modal dialog. In the other
                        // modes a warning dialog is shown as well. Either way the scan ends.
                        if (UCHelper.CheckBillRules(this.txtBillCode.Text.Trim()) == false)
                        {
                            SoundAlert.PlayWrongSound();
                            if (chkVoicePlay.Checked)
                            {
                                this.voicePlayText = "非法单号" + BillCodeFilter.GetSubBillCode(txtBillCode.Text);
                                GetVoicePlay(voicePlayText);
                            }
                            if (rdbAuto.Checked)
                            {
                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "已勾选自动扫描功能，运单编号不符合中通规则");
                                this.txtBillCode.Enabled = true;
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                return;
                            }
                            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "运单编号不符合中通规则");
                            XtraMessageBox.Show("警告：非法单号，请至“违规处罚”举报，有奖励！咨询电话：010 - 55501234 - 1000", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            return;
                        }

                        // The paper-label check follows the same pattern as the rule check:
                        // written back without a dialog in automatic mode, with a dialog
                        // otherwise.
                        if (UCHelper.CheckWhiteBill(this.txtBillCode.Text) == false)
                        {
                            SoundAlert.PlayWrongSound();
                            if (chkVoicePlay.Checked)
                            {
                                this.voicePlayText = "异常纸质面单" + BillCodeFilter.GetSubBillCode(txtBillCode.Text);
                                GetVoicePlay(voicePlayText);
                            }
                            if (rdbAuto.Checked)
                            {
                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "已勾选自动扫描功能，异常纸质面单");
                                this.txtBillCode.Enabled = true;
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                return;
                            }
                            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "异常纸质面单");
                            XtraMessageBox.Show("警告：异常纸质面单，请至“违规处罚”举报，有奖励！咨询电话：010 - 55501234 - 1000", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            return;
                        }
                        // A bill number that is also a bag number is stored as its own bag number.
                        // Any other bill clears the bag field, so a previous bag number is not
                        // carried over.
                        if (UCHelper.IsBagBillCode(this.strBillCode))
                        {
                            this.strBagNo = this.strBillCode;
                        }
                        else
                        {
                            this.strBagNo = string.Empty;
                        }

                        // A bill counts as repeated if it is already in the grid or in
                        // myDictionary, which receives each bill this handler saves. Only
                        // scanner-gun mode refuses it and highlights the earlier row. Automatic
                        // mode just reselects the text and vision mode does nothing. In both of
                        // those modes the scan goes on: it updates the existing grid row rather
                        // than adding one, and it does not add the bill to myDictionary a second
                        // time.
                        if (UCHelper.CheckBillRepeat(
                                this.txtBillCode.Text.Trim(), this.gridViewSiteFeeScan) || myDictionary.ContainsValue(this.txtBillCode.Text.Trim()))
                        {
                            if (rdbDefault.Checked)
                            {
                                SoundAlert.PlayWrongSound();
                                if (chkVoicePlay.Checked)
                                {
                                    this.voicePlayText = "重复单号" + BillCodeFilter.GetSubBillCode(txtBillCode.Text);
                                    GetVoicePlay(voicePlayText);
                                }
                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "扫描失败，已扫描，请勿重复操作。");
                                XtraMessageBox.Show("已扫描，请勿重复操作。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                this.SelectRepeatedRow(this.gridViewSiteFeeScan);
                                return;
                            }
                            else
                            {
                                if (rdbAuto.Checked)
                                {
                                    this.txtBillCode.Focus();
                                    this.txtBillCode.SelectAll();
                                }

                            }
                           
                        }
                        // This limit is compared with the raw scale text, and only for goods whose
                        // type text is 文件. A second limit check further down applies to any goods
                        // type when the same option is on.
                        if (cmbGoodsType.Text == "文件" && chkFileMaxWeight.Checked)
                        {
                            // Convert.ToDecimal throws FormatException on weight text that is not
                            // a number, and nothing in this handler catches it. The same holds for
                            // each weight conversion below.
                            if (Convert.ToDecimal(spinEditWeight.Text) > spinEditFileMaxWeight.Value)
                            {
                                SoundAlert.PlayWrongSound(); drarelorCom.WritebackDRARELORWriterSingleStatus(
                                    txtBillCode.Text, false, "文件重量已经大于文件最大重量，不能扫描入库。");
                                XtraMessageBox.Show("文件重量已经大于文件最大重量，不能扫描入库。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                return;
                            }
                        }
                        #region 一些重量条件校验
                        // The messages show how these readings are handled: -1 means the serial
                        // port is closed or disconnected, and -2 means bad data from the scale.
                        // They are tested before the general negative check, which would otherwise
                        // catch them with a less specific message.
                        if (Convert.ToDecimal(spinEditWeight.Text) == -1)
                        {
                            SoundAlert.PlayWrongSound(); drarelorCom.WritebackDRARELORWriterSingleStatus(
                                this.txtBillCode.Text, false, "串口设备被关闭或连接已经断开，请重新连接电子秤设备，并重新打开扫描窗口。");
                            MessageBox.Show("串口设备被关闭或连接已经断开，请重新连接电子秤设备，并重新打开扫描窗口。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            return;
                        }
                        if (Convert.ToDecimal(spinEditWeight.Text) == -2)
                        {
                            SoundAlert.PlayWrongSound(); drarelorCom.WritebackDRARELORWriterSingleStatus(
                                this.txtBillCode.Text, false, "数据异常，请检查电子秤设备和连接线。");
                            XtraMessageBox.Show("数据异常，请检查电子秤设备和连接线。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            return;
                        }
                        // Any other negative reading is refused as a scale fault, so the weight
                        // logic below works only with readings of 0 or more.
                        if (Convert.ToDecimal(spinEditWeight.Text) < 0)
                        {
                            SoundAlert.PlayWrongSound();  drarelorCom.WritebackDRARELORWriterSingleStatus(
                                this.txtBillCode.Text, false, "重量为负值，请检查电子称。");
                            XtraMessageBox.Show("重量为负值，请检查电子称。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            return;
                        }

                        // A reading above 100 ends the scan here, whatever the manual-weight
                        // setting.
                        if (Convert.ToDecimal(spinEditWeight.Text) > 100)
                        {
                            SoundAlert.PlayWrongSound(); drarelorCom.WritebackDRARELORWriterSingleStatus(
                                this.txtBillCode.Text, false, "重量值超过设定的最大重量100KG，请重新录入重量值。");
                            XtraMessageBox.Show("重量值超过设定的最大重量100KG，请重新录入重量值。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            return;
                        }
                        // With a minimum set, the billing weight is the largest of the reading,
                        // the minimum and the volume weight, with the volume weight capped at 100.
                        // Examples: reading 0.3, minimum 0.5 and volume 1.2 give 1.2; the same
                        // with volume 0.4 gives 0.5; reading 2 with volume 3.5 gives 3.5; reading
                        // 2 with volume 0.8 gives 2.
                        if (chkBalanceMinWeight.Checked)
                        {
                            // A minimum above 100 is refused before it is used. Unlike the reading
                            // checks, this plays no error sound and writes nothing back.
                            if (spinEditBalanceMinWeight.Value > 100)
                            {
                                {
                                    XtraMessageBox.Show("称重最小重量值超过100公斤，请重新录入重量值。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    this.txtBillCode.Focus();
                                    this.txtBillCode.SelectAll();
                                    return;
                                }
                            }
                            if (Convert.ToDecimal(spinEditWeight.Text) < spinEditBalanceMinWeight.Value)
                            {
                                // decimal.TryParse writes straight into the volumeWeight field.
                                // Text that does not parse sets it to 0, so the volume weight then
                                // never wins the comparison.
                                decimal.TryParse(this.txtVolumeWeight.Text, out this.volumeWeight);//获取体积重量
                                if (spinEditBalanceMinWeight.Value < this.volumeWeight)//最小称重重量小于体积重量
                                {
                                    if (this.volumeWeight > 100)  //最小称重重量小于体积重量大于100，计费重量自动取100
                                    {
                                        this.weight = 100;
                                    }
                                    else
                                    {
                                        this.weight = this.volumeWeight;//最小称重重量小于体积重量小于100，计费重量取体积重量
                                    }

                                }
                                else  //最小称重重量大于体积重量,计费重量取最小称重重量
                                {
                                    this.weight = spinEditBalanceMinWeight.Value;
                                }
                            }
                            else if (Convert.ToDecimal(spinEditWeight.Text) > 100 && !chkManualWeight.Checked)
                            {
                                this.weight = 100;
                            }
                            else //实际称重重量大于或等于最小称重重量
                            {
                                decimal.TryParse(this.txtVolumeWeight.Text, out this.volumeWeight);//获取体积重量
                                // When the reading has reached the minimum, only the volume weight
                                // can raise the billing weight. Example: reading 1.0 and volume
                                // 101 give 100 because of the cap.
                                if (Convert.ToDecimal(spinEditWeight.Text) < this.volumeWeight)//实际称重重量小于体积重量
                                {

                                    if (this.volumeWeight > 100)  //体积重量大于100，计费重量自动取100
                                    {
                                        this.weight = 100;
                                    }
                                    else
                                    {
                                        this.weight = this.volumeWeight;//实际称重重量小于体积重量,并且小于100
                                    }
                                }
                                else    //实际称重重量大于或等于体积重量
                                {
                                    this.weight = Convert.ToDecimal(spinEditWeight.Text);
                                }

                            }
                        }
                        else
                        {
                            // Without a minimum, the billing weight is the larger of the reading
                            // and the volume weight, and the volume weight is not capped here.
                            // Example: reading 2 with volume 150 gives 150.
                            if (Convert.ToDecimal(spinEditWeight.Text) > 100 && !chkManualWeight.Checked)
                            {
                                this.weight = 100;
                            }
                            else
                            {
                                decimal.TryParse(this.txtVolumeWeight.Text, out this.volumeWeight);//获取体积重量
                                if (Convert.ToDecimal(spinEditWeight.Text) < this.volumeWeight)//实际称重重量小于体积重量
                                {
                                    this.weight = this.volumeWeight;//实际称重重量小于体积重量
                                }
                                else    //实际称重重量大于或等于体积重量
                                {
                                    this.weight = Convert.ToDecimal(spinEditWeight.Text);
                                }
                            }

                        }

                        // SpinEditWeight holds the raw reading, which is compared with the file
                        // limit just below. decimal.Parse throws on text that is not a number.
                        var SpinEditWeight = decimal.Parse(spinEditWeight.Text);
                    // Local copy of the serial scale value, later stored as FACT_WEIGHT. Only the
                    // field is zeroed at 1086, so this copy keeps the reading for this bill.
                    var serialFactValue1 = serialFactValue;
                        //计费重量
                        decimal.TryParse(this.txtVolumeWeight.Text, out this.volumeWeight);//获取体积重量
                        // When the file limit option is on, both the raw reading and the volume
                        // weight must stay within it, for any goods type. The billing weight
                        // itself is not tested. No error sound is played for this rejection.
                        if (chkFileMaxWeight.Checked)
                        {
                            if (this.volumeWeight > spinEditFileMaxWeight.Value || SpinEditWeight > spinEditFileMaxWeight.Value)   //如果体积重量或称重重量大于最大重量，提示超重
                            {
                                drarelorCom.WritebackDRARELORWriterSingleStatus(
                                    this.txtBillCode.Text, false, "计费重量大于最大重量。请重新录入重量值。");
                                XtraMessageBox.Show("计费重量大于最大重量。请重新录入重量值。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                return;
                            }
                        }
                        #endregion

                        #region 运单号校验录单接口

                        // This check asks the server whether the bill has an order record.
                        // ExistServerBillFlag returning true means the scan is refused. An empty
                        // message means the bill has no record; a non-empty message is an
                        // interface error and is shown as it is. The input box is disabled for the
                        // call and enabled again on every outcome, including an exception.
                        if (DotNet.Utilities.BaseSystemInfo.OnInternet)
                        {
                            if (chkBillIn.Checked)
                            {

                                    string message = null;
                                    this.txtBillCode.Enabled = false;
                                try { 
                                    if (CommonValidate.ExistServerBillFlag(this.txtBillCode.Text.Trim(), out message))
                                    {
                                        SoundAlert.PlayWrongSound();
                                        this.txtBillCode.Enabled = true;
                                        if (string.IsNullOrEmpty(message))
                                        {
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(
                                                this.txtBillCode.Text, false, "已勾选检查是否录单功能，该运单在服务器上没有录单信息，不得扫描。");
                                            XtraMessageBox.Show("该运单在服务器上没有录单信息，不得扫描。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            this.txtBillCode.Focus();
                                            this.txtBillCode.SelectAll();
                                            return;
                                        }
                                        else
                                        {
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(
                                                this.txtBillCode.Text, false, "已勾选检查是否录单功能，接口异常，不得扫描。");
                                            XtraMessageBox.Show(message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            this.txtBillCode.Focus();
                                            this.txtBillCode.SelectAll();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        this.txtBillCode.Enabled = true;
                                        this.txtBillCode.Focus();
                                        this.txtBillCode.SelectAll();
                                    }
                                    }
                                catch (Exception ex)
                                {
                                    // An exception from the order check also ends the scan, so a
                                    // bill is never scanned unchecked while the option is on.
                                    SoundAlert.PlayWrongSound();
                                    this.txtBillCode.Enabled = true;
                                    drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "已勾选检查是否录单功能，接口调用异常，扫描失败。");
                                    XtraMessageBox.Show("录单检查失败：" + ex.Message + "。", AppMessage.MSG0000,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    this.txtBillCode.Focus();
                                    this.txtBillCode.SelectAll();
                                    return;
                                }
                            }

                            // Grant-record mode makes two lookups in order: first the receiver and
                            // its balance, then the customer. Both follow the same pattern. The
                            // result fields are cleared, a worker thread is started, and the UI
                            // thread then waits until the worker's _1 field is non-empty and
                            // copies it.
                            if (this.chkBillGrantRecords.Checked)
                            {
                                if (this.chkBillGrantRecords.Checked)
                                {
                                    this.txtBillCode.Enabled = false;
                                    this.resultRecManAndRecManResidualAmount = string.Empty;
                                    this.resultRecManAndRecManResidualAmount_1 = string.Empty;//清空变量
                                    Thread threadRecManAndRecManResidualAmount = new Thread(this.InvokeRecManAndRecManResidualAmount_1);
                                    threadRecManAndRecManResidualAmount.Start();
                                    lock (this)
                                    {
                                        // The loop holds the lock on the form and polls without
                                        // sleeping. It exits only once the worker has written a
                                        // non-empty result, so the scan cannot continue until that
                                        // field is set.
                                        while (true)
                                        {
                                            if (!string.IsNullOrEmpty(this.resultRecManAndRecManResidualAmount_1))
                                            {
                                                this.resultRecManAndRecManResidualAmount =
                                                    resultRecManAndRecManResidualAmount_1;
                                                break;
                                            }
                                        }
                                    }
                                    this.txtBillCode.Enabled = true;
                                    if (!string.IsNullOrEmpty(this.resultRecManAndRecManResidualAmount))
                                    {
                                        string errorInfo = string.Empty;
                                        XmlDocument xmlDocError = new XmlDocument();
                                        xmlDocError.XmlResolver = null;
                                        // The response is XML. A reason element under an error
                                        // root carries an error text; a missing or empty reason
                                        // means success. XmlResolver is null so loading does not
                                        // fetch external DTDs or entities.
                                        xmlDocError.LoadXml(this.resultRecManAndRecManResidualAmount);
                                        XmlNode errorNode = xmlDocError.SelectSingleNode("/error/reason");
                                        if (errorNode != null)
                                        {
                                            errorInfo = errorNode.InnerText;
                                        }
                                        if (string.IsNullOrEmpty(errorInfo))
                                        {
                                            #region 解析智能识别收件员（AO38）返回的信息
                                            XmlDocument xmlDoc = new XmlDocument();
                                            xmlDoc.XmlResolver = null;
                                            xmlDoc.LoadXml(this.resultRecManAndRecManResidualAmount);
                                            // The success reply holds the receiver id, code, name
                                            // and remaining amount in elements a to d under
                                            // /Success/d/p. If any of the four nodes is missing,
                                            // nothing is assigned. The receiver cleared at the
                                            // start of the scan then stays empty, and the scan
                                            // cannot pass the required-receiver check further
                                            // down.
                                            XmlNode receiveManIdNode = xmlDoc.SelectSingleNode("/Success/d/p/a");
                                            XmlNode receiveManCodeNode = xmlDoc.SelectSingleNode("/Success/d/p/b");
                                            XmlNode receiveManNode = xmlDoc.SelectSingleNode("/Success/d/p/c");
                                            XmlNode residualAmountNode = xmlDoc.SelectSingleNode("/Success/d/p/d");
                                            if (receiveManIdNode != null && receiveManCodeNode != null && receiveManNode != null && residualAmountNode != null)
                                            {
                                                // All four values empty means no receiver was
                                                // recognised. Some values empty means an incomplete
                                                // record. Example: id, code and name filled but
                                                // amount empty is refused as incomplete. Both cases
                                                // end the scan without the error sound or a refocus.
                                                if (receiveManIdNode.InnerText == "" && receiveManCodeNode.InnerText == "" &&
                                                    receiveManNode.InnerText == "" && residualAmountNode.InnerText == "")
                                                {
                                                    drarelorCom.WritebackDRARELORWriterSingleStatus(
                                                        this.txtBillCode.Text, false, "未获取到收件员信息，不能扫描!");
                                                    XtraMessageBox.Show(string.Format(
                                                    "未获取到收件员信息，不能扫描!"), AppMessage.MSG0000,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    return;
                                                }
                                                if (!(receiveManIdNode.InnerText != "" && receiveManCodeNode.InnerText != "" &&
                                                      receiveManNode.InnerText != "") || residualAmountNode.InnerText == "")
                                                {
                                                    drarelorCom.WritebackDRARELORWriterSingleStatus(
                                                        this.txtBillCode.Text, false, "获取到的收件员信息不全，不能扫描! ");
                                                    XtraMessageBox.Show(
                                                        string.Format(
                                                            "获取到的收件员信息不全，不能扫描!  "), AppMessage.MSG0000,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    return;
                                                }
                                                // The recognised receiver replaces the one cleared
                                                // at the start of the scan and is shown on the
                                                // button, which the required-receiver check reads.
                                                this.receiveManId = receiveManIdNode.InnerText;
                                                this.receiveManCode = receiveManCodeNode.InnerText;
                                                this.receiveMan = receiveManNode.InnerText;
                                                btnEditUpSiteORrecMan.Text = receiveMan;

                                                currentlyScanType = ScanTypeHelper.EnumScanType.称重收件扫描.ToString()
                                                    .Substring(2, 2);
                                            }
                                            #endregion
                                            #region 判断当前该业务员得站点余额是否充足
                                            // The balance is checked only when the receiver code
                                            // has no entry in normalBalanceDic or its entry is
                                            // false. A passing result is stored as true, so later
                                            // bills for the same receiver skip the call. Status 1
                                            // means the balance is insufficient. A null result, or
                                            // null Data, also ends the scan through
                                            // ThrallBalanceErrorShow, with the interface message
                                            // when one is given.
                                            this.resultRecManAndRecManResidualAmount = string.Empty;
                                            if (this.normalBalanceDic.ContainsKey(receiveManCode) == false || this.normalBalanceDic[receiveManCode] == false)
                                            {
                                                this.txtBillCode.Enabled = false;
                                                ThrallBalanceResult result = ThrallService.QuerySiteAccountInfoBySiteIdAndUserCode(base.UserInfo.CompanyId, this.receiveManCode);
                                                this.txtBillCode.Enabled = true;
                                                if (result != null)
                                                {
                                                    if (result.Data != null)
                                                    {
                                                        if (result.Data.Status == 1)
                                                        {
                                                            string message2 = "收件员：" + receiveMan + "结算余额不足，不能进行扫描。";
                                                            this.ThrallBalanceErrorShow(message2);
                                                            return;
                                                        }
                                                        else
                                                        {
                                                            normalBalanceDic[receiveManCode] = true;
                                                            this.isInputNewUpperSite = false;
                                                            isInputNewReceiveMan = false;
                                                            this.receiveMan_ResidualAmount = 0.0M;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        var interfaceMessage = string.IsNullOrEmpty(result.Message) ? "业务员余额接口返回异常" : result.Message;
                                                        var message = "业务员余额接口返回信息：" + interfaceMessage;
                                                        this.ThrallBalanceErrorShow(message);
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    var message = "业务员余额接口返回异常";
                                                    this.ThrallBalanceErrorShow(message);
                                                    return;
                                                }
                                            }

                                            #endregion
                                        }
                                        else if (errorInfo.Contains("无数据"))
                                        {
                                            // A "no data" error is not treated as a failure. The
                                            // scan goes on with no receiver, and the
                                            // required-receiver check below then refuses it
                                            // because the button text was cleared at the start of
                                            // the scan.
                                            this.receiveMan_ResidualAmount = 0.0M;
                                        }
                                        else
                                        {
                                            // Any other error text ends the scan. It is written
                                            // back, and shown in brackets in the dialog.
                                            this.receiveMan_ResidualAmount = 0.0M;
                                            SoundAlert.PlayWrongSound();
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(
                                                this.txtBillCode.Text, false,
                                                "智能识别收件员（AO38）返回信息：" + errorInfo);
                                            XtraMessageBox.Show(
                                                string.Format("智能识别收件员（AO38）返回信息：【{0}】", errorInfo),
                                                AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            this.txtBillCode.Focus();
                                            this.txtBillCode.SelectAll();
                                            return;
                                        }

                                    }
                                    else
                                    {
                                        this.receiveMan_ResidualAmount = 0.0M;
                                        SoundAlert.PlayWrongSound();
                                        drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "智能识别收件员（AO38）请求超时，请重试。");
                                        XtraMessageBox.Show(
                                            string.Format("智能识别收件员（AO38）请求超时，请重试。"),
                                            AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        this.txtBillCode.Focus();
                                        this.txtBillCode.SelectAll();
                                        return;
                                    }
                                    this.txtBillCode.Enabled = true;
                                }

                                // The customer lookup is reached only after the receiver part has
                                // passed, because every failure above returns first.
                                if (this.chkBillGrantRecords.Checked)
                                {
                                    this.txtBillCode.Enabled = false;
                                    this.resultCustomerFromGrantRecords = string.Empty;
                                    this.resultCustomerFromGrantRecords_1 = string.Empty;//清空变量
                                    Thread threadCustomerFromGrantRecords = new Thread(this.InvokeCustomerFromGrantRecords_1);
                                    threadCustomerFromGrantRecords.Start();
                                    lock (this)
                                    {
                                        while (true)
                                        {
                                            if (!string.IsNullOrEmpty(this.resultCustomerFromGrantRecords_1))
                                            {
                                                this.resultCustomerFromGrantRecords = resultCustomerFromGrantRecords_1;
                                                break;
                                            }
                                        }
                                    }
                                    this.txtBillCode.Enabled = true;
                                    if (!string.IsNullOrEmpty(this.resultCustomerFromGrantRecords))
                                    {
                                        string errorInfo = string.Empty;
                                        XmlDocument xmlDocError = new XmlDocument();
                                        xmlDocError.XmlResolver = null;
                                        xmlDocError.LoadXml(this.resultCustomerFromGrantRecords);
                                        XmlNode errorNode = xmlDocError.SelectSingleNode("/error/reason");
                                        if (errorNode != null)
                                        {
                                            errorInfo = errorNode.InnerText;
                                        }
                                        if (string.IsNullOrEmpty(errorInfo))
                                        {
                                            #region 解析运单发放记录客户信息（A011）返回的信息
                                            XmlDocument xmlDoc = new XmlDocument();
                                            xmlDoc.XmlResolver = null;
                                            xmlDoc.LoadXml(this.resultCustomerFromGrantRecords);
                                            // The customer reply holds the name, code and id in
                                            // elements l, m and n. The three customer fields are
                                            // assigned only when all three nodes exist. Otherwise
                                            // they keep what they held before, possibly a previous
                                            // bill's customer, and the grid row and entity below
                                            // use them as they stand.
                                            XmlNode customerNameNode = xmlDoc.SelectSingleNode("/Success/d/p/l");
                                            XmlNode customerCodeNode = xmlDoc.SelectSingleNode("/Success/d/p/m");
                                            XmlNode customerIdNode = xmlDoc.SelectSingleNode("/Success/d/p/n");
                                            if (customerNameNode != null && customerCodeNode != null && customerIdNode != null)
                                            {
                                                this.customerName = customerNameNode.InnerText;
                                                this.customerCode = customerCodeNode.InnerText;
                                                this.customerId = customerIdNode.InnerText;
                                            }
                                            this.resultCustomerFromGrantRecords = string.Empty;
                                            // The customer button is updated only when both id and
                                            // name are non-empty. An error reply clears the button
                                            // and ends the scan.
                                            if (this.customerId != "" && this.customerName != "")
                                            {
                                                this.btnEditCustomer.Text = this.customerName;
                                            }
                                            #endregion
                                        }
                                        else
                                        {
                                            this.btnEditCustomer.Text = string.Empty;
                                            SoundAlert.PlayWrongSound();
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(
                                                this.txtBillCode.Text, false,
                                                "客户信息取运单发放记录接口（A011）返回信息：" + errorInfo);
                                            XtraMessageBox.Show(
                                                string.Format("客户信息取运单发放记录接口（A011）返回信息：【{0}】，请联系电话010-55505566解决。", errorInfo),
                                                AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            this.txtBillCode.Focus();
                                            this.txtBillCode.SelectAll();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        this.btnEditCustomer.Text = string.Empty;
                                        SoundAlert.PlayWrongSound();
                                        drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "客户信息取运单发放记录接口（A011）请求超时，请重试。");
                                        XtraMessageBox.Show(
                                            string.Format("客户信息取运单发放记录接口（A011）请求超时，请重试。"),
                                            AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        this.txtBillCode.Focus();
                                        this.txtBillCode.SelectAll();
                                        return;
                                    }
                                }
                            }
                        }

                        #endregion

                        // The button text, not receiveManId, decides whether a receiver is set. In
                        // this handler, each path that sets a receiver also writes its name to the
                        // button, and each path that clears the receiver empties it.
                        if (string.IsNullOrEmpty(this.btnEditUpSiteORrecMan.Text))
                        {
                            SoundAlert.PlayWrongSound(); drarelorCom.WritebackDRARELORWriterSingleStatus(
                                this.txtBillCode.Text, false, "扫描失败，业务员必须选择。");
                            XtraMessageBox.Show("业务员必须选择。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            return;
                        }
                        #region 判断当前该业务员得站点余额是否充足

                        if (DotNet.Utilities.BaseSystemInfo.OnInternet)
                        {
                            if (this.chkBillGrantRecords.Checked == false)
                            {
                                // This second balance check covers receivers chosen by code while
                                // grant-record mode is off. It runs only after such a choice: a
                                // successful code lookup sets isInputNewReceiveMan, and a passing
                                // check resets both flags. It shares the normalBalanceDic cache
                                // with grant-record mode, so a receiver already passed there is
                                // not queried again.
                                if (!isInputNewUpperSite && isInputNewReceiveMan)
                                {
                                    //判断当前该用户的站点余额是否充足
                                    if (this.normalBalanceDic.ContainsKey(receiveManCode) == false ||
                                        this.normalBalanceDic[receiveManCode] == false)
                                    {
                                        this.txtBillCode.Enabled = false;
                                        ThrallBalanceResult result = ThrallService.QuerySiteAccountInfoBySiteIdAndUserCode(base.UserInfo.CompanyId, this.receiveManCode);
                                        this.txtBillCode.Enabled = true;
                                        if (result != null)
                                        {
                                            if (result.Data != null)
                                            {
                                                if (result.Data.Status == 1)
                                                {
                                                    string message = "收件员：" + receiveMan + "结算余额不足，不能进行扫描。";
                                                    this.ThrallBalanceErrorShow(message);
                                                    return;
                                                }
                                                else
                                                {
                                                    // After a pass, the cache entry and the reset flags
                                                    // both keep later bills for this receiver from
                                                    // calling the balance service again.
                                                    normalBalanceDic[receiveManCode] = true;
                                                    this.isInputNewUpperSite = false;
                                                    isInputNewReceiveMan = false;
                                                    receiveMan_ResidualAmount = 0.0M;
                                                }
                                            }
                                            else
                                            {
                                                var interfaceMessage = string.IsNullOrEmpty(result.Message) ? "业务员余额接口返回异常" : result.Message;
                                                var message = "业务员余额接口返回信息：" + interfaceMessage;
                                                this.ThrallBalanceErrorShow(message);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            var message = "业务员余额接口返回异常";
                                            this.ThrallBalanceErrorShow(message);
                                            return;
                                        }
                                    }
                                }
                            }
                        }

                        #endregion
                        // The layer lookup runs only with voice on, number-only speech on and a
                        // connection. theLayer is reset only inside this block. When the block is
                        // skipped, the chute command below sends whatever layer it last held.
                        if (chkVoicePlay.Checked)
                        {
                            if (chkOnlyVoicePlayNumber.Checked)
                            {
                                if (DotNet.Utilities.BaseSystemInfo.OnInternet)
                                {
                                    #region 获取报层信息
                                    try
                                    {
                                        theLayer = string.Empty;
                                        // The request body is JSON with the trimmed bill number,
                                        // the logged-in site id and the current shift code. The
                                        // reply is read only when statusCode is SUCCESS and result
                                        // is not null.
                                        var input = new { billCode = this.txtBillCode.Text.Trim(), siteId = BaseSystemInfo.UserInfo.CompanyId, classCode = this.classCode };
                                        string theResult = OrderRequest.Send(JsonConvert.SerializeObject(input), DrarelorInterfaceUrlUtil.GetDescUrl, Encoding.UTF8, true, "YOUR_APP_SECRET", "GET_DISP_INFO_FROM_MYSQL", "drarelor");



                                        DispatchSiteResult result = (DispatchSiteResult)JsonConvert.DeserializeObject(theResult.ToString(), typeof(DispatchSiteResult));
                                        if (result.statusCode == "SUCCESS")
                                        {
                                            if (result.result != null)
                                            {
                                                BaseOrganizeManager dalBaseOrganize = new BaseOrganizeManager(this.dbHelperForDrarelorUserCenter);
                                                BaseOrganizeEntity BaseOrganizeEntityDispatchSite = dalBaseOrganize.GetObjectByCode(result.result.siteCode.ToString());


                                                // theLayer keeps the value for the chute command
                                                // below. If this lookup fails, theLayer stays
                                                // empty.
                                                this.lbNumBer.Text = result.result.tipNumber.ToString();

                                                theLayer = result.result.tipNumber.ToString();
                                                if (chkVoicePlay.Checked)
                                                {
                                                    if (chkOldVoicePlay.Checked)
                                                    {
                                                        if (chkOnlyVoicePlayNumber.Checked)
                                                        {
                                                            // The layer is spoken only in number-only mode and
                                                            // only if the label is not empty. Old-voice mode
                                                            // adds the 层 suffix, so a tipNumber of 3 is spoken
                                                            // as 3层; otherwise the bare number is spoken.
                                                            if (!string.IsNullOrEmpty(this.lbNumBer.Text.ToString()))
                                                            {
                                                                this.voicePlayText = this.lbNumBer.Text + "层";
                                                                GetVoicePlay(voicePlayText);
                                                            }
                                                        }                                                       
                                                    }
                                                    else
                                                    {
                                                        if (chkOnlyVoicePlayNumber.Checked)
                                                        {
                                                            if (!string.IsNullOrEmpty(this.lbNumBer.Text.ToString()))
                                                            {
                                                                this.voicePlayText = this.lbNumBer.Text;
                                                                GetVoicePlay(voicePlayText);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        this.txtBillCode.Enabled = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any exception in the lookup, such as a reply that cannot
                                        // be deserialized, clears the dispatch site and lets the
                                        // scan continue. theLayer then stays empty.
                                        dispatchSiteId = string.Empty;
                                        dispatchSiteCode = string.Empty;
                                        dispatchSite = string.Empty;
                                    }

                                    #endregion


                                }
                            }
                        }
                        #region 下发格口
                        try
                        {
                            if (chkOnlyVoicePlayNumber.Checked)
                            {

                                // The chute command is sent only in number-only mode, and only
                                // when the stored parameter PLCScoket/CheckEdit/ckBoolConfig
                                // equals the exact string True. The comparison is case-sensitive.
                                var dispatchSite_PLCSending =
                                    new DotNet.Business.BaseParameterManager(this.dbHelperForDrarelorScan);
                                var bool_DispatchSite_PLCSending =
                                    dispatchSite_PLCSending.GetParameter("PLCScoket", "CheckEdit", "ckBoolConfig") ==
                                    "True"
                                        ? true
                                        : false;
                                if (bool_DispatchSite_PLCSending)
                                {
                                    // An empty layer ends the scan before anything is saved or
                                    // queued.
                                    if (string.IsNullOrWhiteSpace(theLayer))
                                    {
                                        XtraMessageBox.Show("报层数据为空,请检查报层数据!", AppMessage.MSG0000, MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                        return;
                                    }

                                    var command = PLCScoket.BuildSlogan(theLayer);
                                    string mystring = PLCScoket.SendInstruct(command);
                                    // The reply is compared case-insensitively. A timeout only
                                    // shows a message and the scan is still saved, which is why
                                    // the message asks for the bill to be deleted by hand. Any
                                    // reply other than ok is shown and ends the scan. An
                                    // exception, including a null reply, is logged and the scan
                                    // continues.
                                    if (mystring.ToLower() == "timeout")
                                    {
                                        XtraMessageBox.Show("上一命令格口无响应,请删除已录入单号!", AppMessage.MSG0000, MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                    }
                                    else if (mystring.ToLower() != "ok")
                                    {
                                        XtraMessageBox.Show(mystring + "!", AppMessage.MSG0000, MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                        return;
                                    }
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            DRARELOR.GatewayAgent.LogUtil.WriteInfo("下发格口错误：" + ex.ToString());
                        }
                        #endregion

                        #region 是否需要判断是否实名
                        // Real-name checking runs only when its option is on. A null reply lets
                        // the scan continue with an empty status. A successful reply gives 可实名
                        // when registration is possible. It blocks the scan when registration is
                        // not possible but required (mustRealname 1), and gives 未实名 otherwise. A
                        // reply with status false shows its message and ends the scan. The
                        // resulting text goes into the grid row and REAL_NAME_STATUS.
                        string strReal = string.Empty;
                        if (chkIsReal.Checked)
                        {
                            //查询单号的实名信息，判断该单据是否需要先进行实名才能录单
                            var getRealName = CommonValidate.GetIsCheckRealName(strBillCode);
                            if (getRealName != null)
                            {
                                if (getRealName.status)
                                {
                                    if (getRealName.result.canRealname)
                                    {
                                        strReal = "可实名";
                                    }
                                    else if (!getRealName.result.canRealname && getRealName.result.mustRealname == 1)
                                    {
                                        var msg = string.Format("{0}未实名，请先按操作标准完成实名登记才能揽收", strBillCode);
                                        XtraMessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return;
                                    }
                                    else if (!getRealName.result.canRealname && getRealName.result.mustRealname != 1)
                                    {
                                        strReal = "未实名";
                                    }
                                }
                                else
                                {
                                    XtraMessageBox.Show(getRealName.message, "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            strReal = "";
                        }
                        #endregion

                        #region 巴枪扫描拦截件不允许录入
                        // Intercepted bills are refused only in scanner-gun mode. The warning is
                        // spoken even with voice playback off, because GetVoicePlay is called here
                        // without checking the voice option.
                        if (rdbDefault.Checked)
                        {
                            if (DRARELOR.Scan.Utilities.CommonValidate.CheckIntercept(this.txtBillCode.Text.Trim()))
                            {
                                this.voicePlayText = "拦截件" + BillCodeFilter.GetSubBillCode(txtBillCode.Text);
                                GetVoicePlay(voicePlayText);
                                XtraMessageBox.Show(this.txtBillCode.Text + ",拦截件不录入系统!。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }


                        #endregion
                        // The grid's DataTable is searched for the bill number. A match means the
                        // bill was found repeated above and let through in automatic or vision
                        // mode. That row is overwritten in place, including a new scan time.
                        // Otherwise a new row is appended. Both paths write the same sixteen
                        // columns from the same fields.
                        DataTable dtSiteFeeScan = this.gridControlSiteFeeScan.DataSource as DataTable;
                        DataRow[] rowsRestRequest = dtSiteFeeScan.Select(string.Format(" 运单编号='{0}' ", this.strBillCode));
                        if (rowsRestRequest.Length > 0)
                        {
                            rowsRestRequest[0]["运单编号"] = this.strBillCode;
                            rowsRestRequest[0]["实名状态"] = strReal;
                            rowsRestRequest[0]["袋号"] = this.strBagNo;
                            rowsRestRequest[0]["收件员"] = this.receiveMan;
                            rowsRestRequest[0]["客户名称"] = this.customerName;
                            rowsRestRequest[0]["扫描类型"] = this.currentlyScanType;
                            rowsRestRequest[0]["班次"] = this.className;
                            rowsRestRequest[0]["扫描时间"] = System.DateTime.Now.ToString();
                            rowsRestRequest[0]["件数"] = this.piece;
                            // The weight column gets the billing weight derived above, not the raw
                            // reading. The raw reading goes only into FACT_WEIGHT.
                            rowsRestRequest[0]["重量"] = weight.ToString();
                            rowsRestRequest[0]["货物类型"] = this.goodsTypeName;
                            rowsRestRequest[0]["扫描人姓名"] = base.UserInfo.RealName;
                            rowsRestRequest[0]["扫描网点"] = base.UserInfo.CompanyName;
                            rowsRestRequest[0]["备注"] = this.remark;
                            rowsRestRequest[0]["体积重"] = this.volumeWeight;
                            rowsRestRequest[0]["长宽高"] = this.lwh;
                        }
                        else
                        {
                            DataRow row1 = dtSiteFeeScan.NewRow();
                            row1["运单编号"] = this.strBillCode;
                            row1["实名状态"] = strReal;
                            row1["袋号"] = this.strBagNo;
                            row1["收件员"] = this.receiveMan;
                            row1["客户名称"] = this.customerName;
                            row1["扫描类型"] = this.currentlyScanType;
                            row1["班次"] = this.className;
                            row1["扫描时间"] = System.DateTime.Now.ToString();
                            row1["件数"] = this.piece;
                            row1["重量"] = weight.ToString();
                            row1["货物类型"] = this.goodsTypeName;
                            row1["扫描人姓名"] = base.UserInfo.RealName;
                            row1["扫描网点"] = base.UserInfo.CompanyName;
                            row1["备注"] = this.remark;
                            row1["体积重"] = this.volumeWeight;
                            row1["长宽高"] = this.lwh;

                            dtSiteFeeScan.Rows.Add(row1);
                        }
                        #region 语音播报单号
                        this.txtBillCode.Focus();
                        this.txtBillCode.SelectAll();
                        // The success sound plays unless both voice options are on. In that case
                        // the weight is spoken further down instead.
                        if (chkVoicePlay.Checked == false)
                        {
                            SoundAlert.PlayRightSound();
                        }
                        else
                        {
                            if (chkOldVoicePlay.Checked == false)
                            {
                                SoundAlert.PlayRightSound();
                            }
                        }
                        // Only scanner-gun mode with IsContinue false zeroes the stored serial
                        // reading; other modes leave it as it is.
                        if (IsContinue == false && rdbDefault.Checked)
                        {
                            serialFactValue = 0;
                        }
                       
                        #endregion
                        #region 保存当前单据扫描信息到本地数据库
                        DRARELOR_SCAN_HASEERECEntity scanEntity = new DRARELOR_SCAN_HASEERECEntity();
                        scanEntity.BILL_CODE = this.strBillCode;
                        // scanCount grows only when the bill is new to myDictionary, so each bill
                        // is entered once, keyed by its running count. A repeat let through in
                        // automatic or vision mode adds nothing.
                        if (!myDictionary.ContainsValue(strBillCode))
                        {
                            scanCount++;
                            myDictionary.Add(scanCount, strBillCode);
                        }
                        // The success status is written back before the entity is filled and
                        // queued.
                        drarelorCom.WritebackDRARELORWriterSingleStatus(scanEntity.BILL_CODE, true, "单号正确，正常录入");
                        
                        scanEntity.REAL_NAME_STATUS = strReal;
                        scanEntity.OWNER_BAG_NO = this.strBagNo;
                        scanEntity.SCAN_TYPE = this.currentlyScanType;
                        // The customer id is stored only when customerId is not empty, and its
                        // text is converted with Convert.ToDecimal. Non-numeric text throws
                        // FormatException, as it does for the dispatch and scan site ids.
                        if (!string.IsNullOrEmpty(customerId))
                        {
                            scanEntity.CUSTOMER_ID = Convert.ToDecimal(this.customerId);
                            scanEntity.CUSTOMER_CODE = customerCode;
                            scanEntity.CUSTOMER_NAME = customerName;
                        }
                        scanEntity.CLASS = this.className;
                        scanEntity.CLASS_CODE = this.classCode;
                        scanEntity.SCAN_DATE = System.DateTime.Now;
                        // The PRE_STATION fields are blanked only for the arrival scan type with
                        // an upper site set. Each assignment to currentlyScanType in this handler
                        // uses the receive type.
                        if (currentlyScanType == ScanTypeHelper.EnumScanType.称重到件扫描.ToString().Substring(2, 2))
                        {
                            if (!string.IsNullOrEmpty(upperSiteId))
                            {
                                scanEntity.PRE_STATION_ID = 0;
                                scanEntity.PRE_STATION_CODE = string.Empty;
                                scanEntity.PRE_STATION = string.Empty;
                            }
                        }
                        if (currentlyScanType == ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2))
                        {
                            // For the receive type the receiver code and name are stored;
                            // receiveManId is not stored.
                            scanEntity.RECVICE_MAN_CODE = this.receiveManCode;
                            scanEntity.RECVICE_MAN = this.receiveMan;
                        }
                        // When a dispatch site is set, the dispatch fields are written from it.
                        if (!string.IsNullOrEmpty(dispatchSiteId))
                        {
                            scanEntity.DISPATCH_SITE_ID = Convert.ToDecimal(dispatchSiteId);
                            scanEntity.DISPATCH_SITE_CODE = dispatchSiteCode;
                            scanEntity.DISPATCH_SITE = dispatchSite;
                        }
                        scanEntity.PIECE = this.piece;
                        scanEntity.GOODS_TYPE = this.goodsTypeName;
                        scanEntity.GOODS_TYPE_CODE = this.goodsTypeCode;
                        scanEntity.FAST_TYPE = this.fastType;
                        scanEntity.SCAN_MAN_CODE = this.UserInfo.Code;
                        scanEntity.SCAN_MAN = this.UserInfo.RealName;
                        scanEntity.SCAN_SITE_ID = Convert.ToDecimal(this.UserInfo.CompanyId);
                        scanEntity.SCAN_SITE_CODE = this.UserInfo.CompanyCode;
                        scanEntity.SCAN_SITE = this.UserInfo.CompanyName;
                        if (!string.IsNullOrEmpty(customerId))
                        {
                            scanEntity.CUSTOMER_ID = Convert.ToDecimal(this.customerId);
                        }
                        scanEntity.REMARK = this.remark;
                        scanEntity.WEIGHT = Convert.ToDecimal(weight.ToString());
                        // All three fees are stored as 0. The matching form fields are also reset
                        // to 0 after the scan.
                        scanEntity.TRANSFER_FEE = 0;
                        scanEntity.SCAN_FEE = 0;
                        scanEntity.PAIJIAN_FEE = 0;
                        // ON_INTERNET is 1 when connected and 0 otherwise; the 1 comes from
                        // onInternet.
                        if (DotNet.Utilities.BaseSystemInfo.OnInternet)
                        {
                            scanEntity.ON_INTERNET = onInternet;
                        }
                        else
                        {
                            scanEntity.ON_INTERNET = 0;
                        }
                        scanEntity.IS_INSUREVALUEBILL = this.isInsureValueBill;
                        scanEntity.RFID = this.RFID;
                        scanEntity.FACT_WEIGHT = serialFactValue1;
                        scanEntity.VOLUME_WEIGHT = this.volumeWeight;
                        scanEntity.GOODS_LWH = this.lwh;
                        // The same entity instance goes first to the client queue with the Add
                        // flag, then to the server queue, both keyed by the form's Name. The grid
                        // already shows the bill before either queue receives it.
                        TaskQueue.AddClientQueue<DRARELOR_SCAN_HASEERECEntity>(scanEntity, this.Name, null, TaskQueue.ModifyFlag.Add);
                        TaskQueue.AddSerQueue<DRARELOR_SCAN_HASEERECEntity>(scanEntity, this.Name, null);
                        
                        #endregion
                        #region 语音播报
                        // The weight is spoken only when both voice options are on. The text
                        // depends on the count GetdDcimals returns for the weight. Above 2, the
                        // weight is rounded to one decimal with Math.Round's default to-even rule:
                        // 1.234 gives 1.2, and 1.25 also gives 1.2. At exactly 2, the last
                        // character of the weight's text is cut and trailing zeros trimmed, so
                        // "1.25" gives "1.2".
                        if (chkVoicePlay.Checked)
                        {
                            if (chkOldVoicePlay.Checked)
                            {
                                decimal InputWeight = 0;
                                string reservedPart = string.Empty;
                                decimal.TryParse(Convert.ToDecimal(weight.ToString()).ToString(), out InputWeight);
                                int decimalPlaces = DRARELOR.Scan.Utilities.CommonValidate.GetdDcimals(InputWeight);
                                if (decimalPlaces > 2)
                                {
                                    this.voicePlayText = System.Math.Round(InputWeight, 1).ToString();
                                }
                                else if (decimalPlaces >= 2)
                                {
                                    #region
                                    reservedPart = InputWeight.ToString().Substring(0,InputWeight.ToString().Length - 1);
                                    if (reservedPart.EndsWith("0"))
                                    {
                                        voicePlayText = reservedPart.TrimEnd('0');
                                        if (voicePlayText == "")
                                        {
                                            voicePlayText = "0";
                                        }
                                    }
                                    else
                                    {
                                        voicePlayText = reservedPart;
                                    }

                                    #endregion

                                }
                                else
                                {
                                    // reservedPart is still empty in this branch, so the EndsWith
                                    // test never matches and the weight's own text is spoken.
                                    // Example: 2.5 is spoken as "2.5".
                                    if (reservedPart.EndsWith("0"))
                                    {
                                        voicePlayText = reservedPart.TrimEnd('0');
                                        if (voicePlayText == "")
                                        {
                                            voicePlayText = "0";
                                        }
                                    }
                                    else
                                    {
                                        voicePlayText = InputWeight.ToString();
                                    }
                                }
                                GetVoicePlay(voicePlayText);
                            }
                        }
                        #endregion
                        #region 承诺达件处理
                        // The promise-bill check runs after the bill has been saved and queued, so
                        // it only warns. It plays the error sound, speaks a warning when voice is
                        // on, and highlights the grid row with SetGridViewBackColor.
                        if (DRARELOR.Scan.Manager.WarnBillManager.IsPromiseBillCode(this.strBillCode))
                        {
                            SoundAlert.PlayWrongSound();
                            if (chkVoicePlay.Checked)
                            {
                                this.voicePlayText = "承诺达" + BillCodeFilter.GetSubBillCode(txtBillCode.Text);
                                GetVoicePlay(voicePlayText);
                            }
                            SetGridViewBackColor(strBillCode);
                        }
                        #endregion
                        // Per-bill values are reset for the next scan. Fees and remaining amounts
                        // go to 0, the piece count back to 1, and the remark is cleared unless
                        // remembering is on. The receiver, customer and shift are kept, so the
                        // next bill reuses them unless changed.
                        this.transferFee = 0.0M;
                        this.scanFee = 0.0M;
                        this.paijianFee = 0.0M;
                        receiveMan_ResidualAmount = 0.0M;
                        upperSite_ResidualAmount = 0.0M;
                        this.spinEditPiece.Value = 1;
                        if (ckChangeRemarks.Checked == false)   //如果不记忆备注消息
                        {
                              txtRemark.Text = string.Empty;
                        }
                        
                        this.gridViewSiteFeeScan.MoveLast();
                        if (chkManualWeight.Checked)
                        {
                            // Manual weight is switched off after every successful scan, so it
                            // must be ticked again for each bill that needs it.
                            chkManualWeight.Checked = false;
                        }
                        // The box is emptied only here, on success. Every rejection leaves the
                        // text in place and selected, so the next scan overwrites it.
                        this.txtBillCode.Text = string.Empty;
                        isRun = true;
                    }
                }
            }));
        }
        #endregion
    }
}
