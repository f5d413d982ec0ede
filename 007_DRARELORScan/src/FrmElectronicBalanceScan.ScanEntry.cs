/*
 * Handles the Enter key in the waybill box of an electronic-scale scanning form. The typed text is
 * sorted by its shape: text with "=" sets the piece count, one digit picks a shift, five or six
 * characters pick a destination site, and anything else takes the waybill path. That path checks
 * the code, picks a billable weight from the scale, minimum and volume weights, and runs server
 * checks when online on worker threads that the UI thread joins. It then prices the fees, writes
 * the grid row, queues one entity for local and server saving and resets the inputs. Form fields
 * such as weight, the fees, the site ids and isRun carry state between these steps and the rest of
 * the form.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Manager;
using DRARELOR.Scan.Model;
using DRARELOR.Scan.Utilities;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.AttachUpload;
using System.Linq;
using System.Threading;

namespace DRARELOR.Scan
{
    public partial class FrmElectronicBalanceScan : BaseForm
    {
        /// <summary>
        /// KeyPress handler for txtBillCode and the single entry point for every scan, whether it
        /// comes from the keyboard, a barcode gun or automatic input. Each outcome either returns
        /// early after a sound, a status writeback and usually a message, or runs through to saving
        /// and resetting at the end. Because the steps depend on each other, their order matters:
        /// the weight is fixed before pricing, and sites are checked before the row is built.
        /// </summary>
        private void txtBillCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Invoke runs the whole body on the control's thread and waits for it to finish. Any
            // return inside the lambda therefore ends the handling of this key press.
            this.Invoke(new Action(() =>
            {
                // i is never changed, so it only supplies the value 1 written to ON_INTERNET when
                // the machine is online.
                int i = 1;
                // KeyChar 13 is Enter. Other keys and an empty box do nothing. Whitespace-only
                // text still gets in here, and it trims to an empty code further down.
                if (e.KeyChar == 13 && !string.IsNullOrEmpty(txtBillCode.Text))
                {
                    // strScanType only labels the log entry below. The grid row and the saved
                    // entity use currentlyScanType instead.
                    string strScanType = string.Empty;
                    if (rdbAuto.Checked)
                    {
                        strScanType = "自动扫描";
                    }
                    else if (rdbSDK.Checked)
                    {
                        strScanType = "视觉扫描";
                    }
                    else if (rdbDefault.Checked)
                    {
                        strScanType = "巴枪扫描";
                    }

                    if (!string.IsNullOrWhiteSpace(txtBillCode.Text))
                    {
                        // The log is written before any validation, so rejected and command inputs
                        // are logged as well. Whitespace-only text is skipped.
                        ScanInsertLog.Instance.InsertLog(txtBillCode.Text, spinEditWeight.Text, strScanType);
                    }

                    // isRun is set to true again only at the very end of a completed waybill scan.
                    // Every early return, and the piece, shift and site command branches, leave it
                    // false.
                    isRun = false;
                    decimal scanWeight = 0;
                    // If the spin edit text does not parse, TryParse leaves scanWeight at 0, which
                    // then passes the negative-weight checks as a zero reading.
                    decimal.TryParse(this.spinEditWeight.Text.ToString(), out scanWeight);
                    // fWeight takes the factual weight now, before any reset. It is written to
                    // FACT_WEIGHT near the end unless the IsContinue branch sets it to zero first.
                    decimal fWeight = serialFactValue;

                    // The fees are cleared before pricing. A fee that is still zero after
                    // CalculatePrice is how the code below sees that no price was found.
                    this.transferFee = decimal.Zero;  // 中转费
                    this.scanFee = decimal.Zero;      // 扫描费用
                    this.paijianFee = decimal.Zero;   // 应收派件费
                    this.upperSite_ResidualAmount = decimal.Zero;

                    // With automatic upper-site lookup on, the previous scan's upper site is
                    // wiped, so each waybill must get its upper site from the A037 lookup further
                    // down. If that lookup supplies nothing, the later "upper site must be
                    // selected" check stops the scan.
                    if (this.chkUpSite.Checked)
                    {
                        this.upperSiteCode = string.Empty;
                        this.upperSiteId = string.Empty;
                        this.upperSite = string.Empty;
                        this.upperSite_ResidualAmount = decimal.Zero;
                        this.btnEditUpSite.Text = string.Empty;
                    }

                    // The length tests below use this trimmed code. The "=" test and the rule
                    // checks read txtBillCode.Text directly.
                    strBillCode = this.txtBillCode.Text.Trim();  // 运单编号
                    piece = this.spinEditPiece.Value;            // 件数
                    remark = this.txtRemark.Text;                // 备注
                    // Input containing "=" is a piece-count command, not a waybill. The first
                    // character is dropped and the rest must parse as a decimal; for example "=3"
                    // sets the piece count to 3. Input like "=a" counts as 0 and is refused.
                    if (txtBillCode.Text.Contains("="))
                    {
                        // The piece command ignores where the "=" sits, because the first
                        // character is always the one dropped. For example "x=5" gives "=5", which
                        // does not parse and so counts as 0.
                        decimal parsedPiece;
                        decimal.TryParse(this.txtBillCode.Text.Substring(1), out parsedPiece);
                        piece = parsedPiece;
                        if (piece > 0)
                        {
                            this.spinEditPiece.Value = piece;
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            System.Media.SystemSounds.Beep.Play();
                        }
                        else
                        {
                            // 播放操作错误提示音
                            SoundAlert.PlayWrongSound();
                            drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "件数不能设置为0");
                            XtraMessageBox.Show("件数不能设置为0", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                        }
                    }
                    else if (strBillCode.Length == 1)
                    {
                        int con;
                        if (int.TryParse(strBillCode, out con))
                        {
                            // The index must lie between 0 and Items.Count-1. For example "0"
                            // gives -1 and "9" with three shifts gives 8, and both are refused.
                            if (Convert.ToInt32(con) - 1 >= 0
                                && Convert.ToInt32(con) - 1 < cmbClass.Properties.Items.Count)
                            {
                                // 班次
                                this.cmbClass.SelectedIndex = Convert.ToInt32(con) - 1;
                                // The shift name and code are copied into fields here. They go
                                // into the grid row and into the CLASS and CLASS_CODE fields of
                                // every later scan until another shift is chosen.
                                ComoBoxClassItem item = (ComoBoxClassItem)this.cmbClass.SelectedItem;
                                className = item.Name;
                                classCode = item.Code;
                            }
                            else
                            {
                                // 播放操作错误提示音
                                SoundAlert.PlayWrongSound();
                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "班次选择错误");
                                XtraMessageBox.Show("班次选择错误。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                            }

                            // These lines run after both the valid and the invalid shift branch.
                            // An invalid choice therefore plays the wrong sound and then the beep
                            // as well.
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            System.Media.SystemSounds.Beep.Play();
                        }
                    }
                    else if (strBillCode.Length == 5
                             || strBillCode.Length == 6)
                    {
                        if (!chkLockDispatchSite.Checked)
                        {
                            BaseOrganizeManager bm = new BaseOrganizeManager(dbHelperForDrarelorUserCenter);
                            // The organisation is looked up by code in the user-centre database.
                            // Only a found record with Enabled equal to 1 is accepted.
                            BaseOrganizeEntity orEntity = bm.GetObjectByCode(strBillCode);

                            if (orEntity != null && orEntity.Enabled == 1)
                            {
                                //目的网点语音播报
                                if (chkVoicePlay.Checked)
                                {
                                    voicePlayText = "目的网点" + orEntity.FullName;
                                    GetVoicePlay(voicePlayText);
                                }
                                // The id, code and name are stored for the grid row and the
                                // DISPATCH fields of the entity. isGetDispatchSiteInfo records
                                // that a destination was found this way.
                                dispatchSiteId = orEntity.Id.ToString();
                                dispatchSiteCode = orEntity.Code;
                                dispatchSite = orEntity.FullName;
                                btnEditDispatchSite.Text = dispatchSite;
                                isGetDispatchSiteInfo = true;

                                this.txtBillCode.Focus();
                                // The box is cleared rather than selected, so the next scan starts
                                // empty. When voice playback is on, the spoken site name takes the
                                // place of the beep.
                                this.txtBillCode.Text = null;

                                if (!chkVoicePlay.Checked)
                                {
                                    // 播放操作正确提示音
                                    System.Media.SystemSounds.Beep.Play();
                                }
                            }
                            else
                            {
                                // A failed lookup clears any destination chosen earlier. The later
                                // "destination must be selected" check then stops waybills until a
                                // valid site is entered.
                                dispatchSiteId = string.Empty;
                                dispatchSiteCode = string.Empty;
                                dispatchSite = string.Empty;
                                btnEditDispatchSite.Text = string.Empty;
                                isGetDispatchSiteInfo = false;

                                // 播放操作错误提示音
                                SoundAlert.PlayWrongSound();
                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "目的网点编号不正确，请重新输入。");
                                XtraMessageBox.Show("目的网点编号不正确，请重新输入。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.txtBillCode.Focus();
                                this.txtBillCode.Text = null;
                            }
                        }
                        else
                        {
                            drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "目的网点已经锁定，无法修改目的网点。");
                            XtraMessageBox.Show("目的网点已经锁定，无法修改目的网点。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                        }
                    }
                    else
                    {
                        // 检查运单号规则
                        if (!UCHelper.CheckBillRules(this.txtBillCode.Text.Trim()))
                        {
                            // 播放操作错误提示音
                            SoundAlert.PlayWrongSound();
                            if (chkVoicePlay.Checked)
                            {
                                voicePlayText = "非法单号" + BillCodeFilter.GetSubBillCode(this.txtBillCode.Text);
                                GetVoicePlay(voicePlayText);
                            }
                            // In automatic mode no modal dialog appears, so the form does not sit
                            // waiting for an operator. The status is written back, the box is
                            // re-enabled and selected, and handling stops.
                            if (rdbAuto.Checked)
                            {
                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "已勾选自动扫描功能，运单编号不符合速达规则");
                                this.txtBillCode.Enabled = true;
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                return;
                            }
                            else
                            {
                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "运单编号不符合速达规则");
                                XtraMessageBox.Show("警告：非法单号，请至“违规处罚”举报，有奖励！咨询电话：010 - 55501234 - 1000", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                return;
                            }
                        }

                        // 解决托寄物造白单的问题
                        if (!UCHelper.CheckWhiteBill(this.txtBillCode.Text))
                        {
                            // 播放操作错误提示音
                            SoundAlert.PlayWrongSound();
                            if (chkVoicePlay.Checked)
                            {
                                voicePlayText = "异常纸质面单" + BillCodeFilter.GetSubBillCode(this.txtBillCode.Text);
                                GetVoicePlay(voicePlayText);
                            }
                            if (rdbAuto.Checked)
                            {
                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "已勾选自动扫描功能，异常纸质面单");
                                this.txtBillCode.Enabled = true;
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                return;
                            }
                            else
                            {
                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "异常纸质面单");
                                XtraMessageBox.Show("警告：异常纸质面单，请至“违规处罚”举报，有奖励！咨询电话：010 - 55501234 - 1000", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                return;
                            }
                        }
                        // When the code itself is a bag number, it is stored as the bag number for
                        // the row and OWNER_BAG_NO. It also selects the bag-fee pricing path
                        // later. Otherwise the field is cleared so a previous bag does not carry
                        // over.
                        if (UCHelper.IsBagBillCode(strBillCode))
                        {
                            strBagNo = strBillCode;
                        }
                        else
                        {
                            strBagNo = string.Empty;
                        }
                        
                        #region

                        // A repeat is found either in the grid or among the codes already recorded
                        // in myDictionary this session. myDictionary.ContainsValue searches every
                        // stored value.
                        if (UCHelper.CheckBillRepeat(this.txtBillCode.Text.Trim(), gridViewElecBalanceComeScan) || myDictionary
                                .ContainsValue(this.txtBillCode.Text.Trim()))
                        {
                            // Only barcode-gun mode returns on a repeat. Automatic mode just
                            // reselects the text and carries on, and so does visual mode, which
                            // has no branch here. The existing grid row is then updated in place
                            // further down.
                            if (rdbAuto.Checked)
                            {
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                            }
                            else if (rdbDefault.Checked)
                            {
                                // 播放操作错误提示音
                                SoundAlert.PlayWrongSound();
                                if (chkVoicePlay.Checked)
                                {
                                    voicePlayText = "重复单号" + BillCodeFilter.GetSubBillCode(this.txtBillCode.Text);
                                    GetVoicePlay(voicePlayText);
                                }
                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "扫描失败，已扫描，请勿重复操作。");
                                XtraMessageBox.Show("已扫描，请勿重复操作。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                SelectRepeatedRow(gridViewElecBalanceComeScan);
                                return;
                            }
                        }
                        #endregion

                        #region
                        // 商业网点文件最大重量验证
                        if (this.cmbGoodsType.Text == "文件"
                            && chkFileMaxWeight.Checked)
                        {
                            if (scanWeight > spinEditFileMaxWeight.Value)
                            {
                                // 播放操作错误提示音
                                SoundAlert.PlayWrongSound();
                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "文件重量已经大于文件最大重量，不能扫描入库。");
                                XtraMessageBox.Show("文件重量已经大于文件最大重量，不能扫描入库。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                return;
                            }
                        }

                        // 串口设备被关闭或连接已经断开
                        if (scanWeight == -1)
                        {
                            // 播放操作错误提示音
                            SoundAlert.PlayWrongSound();
                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "串口设备被关闭或连接已经断开，请重新连接电子秤设备，并重新打开扫描窗口。");
                                MessageBox.Show("串口设备被关闭或连接已经断开，请重新连接电子秤设备，并重新打开扫描窗口。", AppMessage.MSG0000,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        else if (scanWeight == -2)
                        {
                            SoundAlert.PlayWrongSound();
                            drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "数据异常，请检查电子秤设备和连接线。");
                            XtraMessageBox.Show("数据异常，请检查电子秤设备和连接线。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            return;
                        }
                        #endregion

                        // 计算体积重量
                        CalculateVolumeWeight();

                        #region 体积重量相关
                        string strBillCodeV = this.txtBillCode.Text.Trim();     //获取单号
                        // Codes made of ten 6s or eight 5s followed by two digits skip the 100 kg
                        // limits below. For these codes weight is the larger of the volume weight
                        // and either the scale reading or, if the reading is under the minimum,
                        // the minimum.
                        Regex regexBillCodeV = new Regex("^[6]{10}[0-9]{2}");   //验证1
                        Regex regexBillCode_1V = new Regex("^[5]{8}[0-9]{2}");  //验证2
                        //**验证 大于100kg weight 的值为体积重量vWeight*****
                        if (regexBillCodeV.IsMatch(strBillCodeV) ||
                            regexBillCode_1V.IsMatch(strBillCodeV))
                        {
                            if (scanWeight < 0)
                            {
                                // 播放操作错误提示音
                                SoundAlert.PlayWrongSound();
                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "重量为负值，请检查电子称。");
                                XtraMessageBox.Show("重量为负值，请检查电子称。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                return;
                            }

                            // 称重最小重量
                            if (chkBalanceMinWeight.Checked)
                            {
                                // For the special codes with the minimum on, a reading under the
                                // minimum takes the larger of the minimum and the volume weight.
                                // For example, a reading of 0.3, a minimum of 0.5 and a volume
                                // weight of 1.2 give weight 1.2.
                                if (scanWeight < spinEditBalanceMinWeight.Value)
                                {
                                    decimal vWeight = 0;
                                    decimal.TryParse(txtVolumeWeight.Text.ToString(), out vWeight);

                                    if (spinEditBalanceMinWeight.Value < vWeight)
                                    {
                                        weight = vWeight;
                                    }
                                    else
                                    {
                                        weight = spinEditBalanceMinWeight.Value;
                                    }
                                }
                                else
                                {
                                    decimal vWeight = 0;
                                    decimal.TryParse(txtVolumeWeight.Text.ToString(), out vWeight);

                                    if (scanWeight < vWeight)
                                    {
                                        weight = vWeight;
                                    }
                                    else
                                    {
                                        weight = scanWeight;
                                    }
                                }
                            }
                            //称重最小重量为零时
                            else
                            {
                                // With no minimum, the larger of the reading and the volume weight
                                // wins. For example, a reading of 150 and a volume weight of 80
                                // give 150, because these codes have no cap.
                                decimal vWeight = 0;
                                decimal.TryParse(txtVolumeWeight.Text.ToString(), out vWeight);

                                if (scanWeight < vWeight)
                                {
                                    weight = vWeight;
                                }
                                else
                                {
                                    weight = scanWeight;
                                }
                            }

                        }
                        #endregion
                        else
                        {
                            // Ordinary codes are refused for negative readings and for readings
                            // over 100. The result is then the largest of the reading, the minimum
                            // (when checked) and the volume weight, capped at 100.
                            if (scanWeight < 0)
                            {
                                // 播放操作错误提示音
                                SoundAlert.PlayWrongSound();
                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "重量为负值，请检查电子称。");
                                XtraMessageBox.Show("重量为负值，请检查电子称。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                return;
                            }

                            if (Convert.ToDecimal(scanWeight) > 100)
                            {
                                // 播放操作错误提示音
                                SoundAlert.PlayWrongSound();
                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "重量值超过设定的最大重量100公斤，请重新录入重量值。");
                                XtraMessageBox.Show("重量值超过设定的最大重量100公斤，请重新录入重量值。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.txtBillCode.Focus();
                                this.txtBillCode.SelectAll();
                                return;
                            }

                            // 称重最小重量
                            if (chkBalanceMinWeight.Checked)
                            {
                                // A minimum above 100 stops the scan without a status writeback or
                                // a sound, showing only the dialog.
                                if (spinEditBalanceMinWeight.Value > 100)
                                {
                                    XtraMessageBox.Show("称重最小重量值超过100公斤，请重新录入重量值。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    this.txtBillCode.Focus();
                                    this.txtBillCode.SelectAll();
                                    return;
                                }
                                // For example, a reading of 0.2, a minimum of 1 and a volume
                                // weight of 0.8 give 1, because the minimum is not below the
                                // volume weight. A volume weight of 130 instead gives the cap of
                                // 100.
                                if (scanWeight < spinEditBalanceMinWeight.Value)
                                {
                                    decimal vWeight = 0;
                                    decimal.TryParse(txtVolumeWeight.Text.ToString(), out vWeight);

                                    if (spinEditBalanceMinWeight.Value < vWeight)
                                    {
                                        if (vWeight > 100)
                                        {
                                            weight = 100;
                                        }
                                        else
                                        {
                                            weight = vWeight;
                                        }
                                    }
                                    else
                                    {
                                        weight = spinEditBalanceMinWeight.Value;
                                    }
                                }
                                else if (scanWeight > 100
                                         && chkManualWeight.Checked == false)
                                {
                                    weight = 100;
                                }
                                else
                                {
                                    // The reading is at least the minimum here. For example, a
                                    // reading of 2.5 with a volume weight of 3 gives 3, and a
                                    // volume weight of 130 gives 100.
                                    decimal vWeight = 0;
                                    decimal.TryParse(txtVolumeWeight.Text.ToString(), out vWeight);

                                    if (scanWeight < vWeight)
                                    {
                                        if (vWeight > 100)
                                        {
                                            weight = 100;
                                        }
                                        else
                                        {
                                            weight = vWeight;
                                        }
                                    }
                                    else
                                    {
                                        weight = scanWeight;
                                    }
                                }
                            }
                            //称重最小重量为零时
                            else
                            {
                                // With the minimum off, only the reading and the volume weight
                                // compete. For example, a reading of 40 and a volume weight of 60
                                // give 60.
                                if (scanWeight > 100
                                    && chkManualWeight.Checked == false)
                                {
                                    weight = 100;
                                }
                                else
                                {
                                    decimal vWeight = 0;
                                    decimal.TryParse(txtVolumeWeight.Text.ToString(), out vWeight);

                                    if (scanWeight < vWeight)
                                    {
                                        if (vWeight > 100)
                                        {
                                            weight = 100;
                                        }
                                        else
                                        {
                                            weight = vWeight;
                                        }
                                    }
                                    else
                                    {
                                        weight = scanWeight;
                                    }
                                }
                            }
                        }

                        // Every server check below runs only when BaseSystemInfo.OnInternet is
                        // true. Offline, the scan goes straight to the local upper-site and
                        // destination checks.
                        if (DotNet.Utilities.BaseSystemInfo.OnInternet)
                        {
                            #region 录单检查
                            // 录单检查
                            if (chkBillIn.Checked)
                            {
                                // CommonValidate.ExistServerBillFlag returning true means the scan
                                // must stop. An empty errorMess means the server has no entry
                                // record for the waybill. Any other text is an interface error and
                                // is shown as it is.
                                try
                                {
                                    string errorMess = null;
                                    // The box is disabled while the server is asked. Every exit
                                    // from this block (blocked, passed or exception) enables it
                                    // again.
                                    txtBillCode.Enabled = false;
                                    if (CommonValidate.ExistServerBillFlag(txtBillCode.Text.Trim(), out errorMess))
                                    {
                                        // 播放操作错误提示音
                                        SoundAlert.PlayWrongSound();
                                        txtBillCode.Enabled = true;

                                        if (string.IsNullOrEmpty(errorMess))
                                        {
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "已勾选检查是否录单功能，该运单在服务器上没有录单信息，不得扫描。");
                                            XtraMessageBox.Show("该运单在服务器上没有录单信息，不得扫描。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }
                                        else
                                        {
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "已勾选检查是否录单功能，接口异常，不得扫描。");
                                            XtraMessageBox.Show(errorMess, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        }

                                        this.txtBillCode.Focus();
                                        this.txtBillCode.SelectAll();
                                        return;
                                    }
                                    else
                                    {
                                        txtBillCode.Enabled = true;
                                        this.txtBillCode.Focus();
                                        this.txtBillCode.SelectAll();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // 播放操作错误提示音
                                    SoundAlert.PlayWrongSound();
                                    txtBillCode.Enabled = true;
                                    drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "已勾选检查是否录单功能，接口调用异常，扫描失败。");
                                    XtraMessageBox.Show("录单检查失败：" + ex.Message + "。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    this.txtBillCode.Focus();
                                    this.txtBillCode.SelectAll();
                                    return;
                                }
                            }
                            #endregion

                            #region 获取上一站(包含处理自走件上一站网点余额验证)
                            // 勾选检查上一站
                            if (this.chkUpSite.Checked == true)
                            {
                                // The lookup runs on a worker thread, and the UI thread waits
                                // until the worker has finished. An empty result then leads to
                                // the timeout branch below.
                                txtBillCode.Enabled = false;

                                this.resultUpSiteAndSiteResidualAmount = string.Empty;
                                this.resultUpSiteAndSiteResidualAmount_1 = string.Empty;
                                Thread tJson1 = new Thread(new ThreadStart(InvokeUpSiteAndSiteResidualAmount_1));
                                tJson1.Start();
                                tJson1.Join();
                                // The worker writes its answer into the _1 field. It is copied
                                // here only after Join, so the read below sees the finished value.
                                resultUpSiteAndSiteResidualAmount = resultUpSiteAndSiteResidualAmount_1;
                                txtBillCode.Enabled = true;

                                // 请求失败
                                if (resultUpSiteAndSiteResidualAmount == "failure")
                                {
                                    this.isInputNewUpperSite = true;
                                    this.upperSite_ResidualAmount = decimal.Zero;
                                    XtraMessageBox.Show(string.Format("未获取到上一站信息（A037）"), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    this.txtBillCode.Focus();
                                    this.txtBillCode.SelectAll();
                                    return;
                                }
                                // 成功
                                else if (!string.IsNullOrEmpty(resultUpSiteAndSiteResidualAmount))
                                {
                                    #region 验证网点余额费

                                    string reason = string.Empty;
                                    XmlDocument xd = new XmlDocument();
                                    xd.LoadXml(resultUpSiteAndSiteResidualAmount);
                                    // An /error/reason node marks a refusal. With no reason, the
                                    // success paths /Success/d/p/a to d give the upper site's id,
                                    // code, name and remaining balance.
                                    XmlNode rsN = xd.SelectSingleNode("/error/reason");
                                    if (rsN != null)
                                    {
                                        reason = rsN.InnerText;
                                    }

                                    if (string.IsNullOrEmpty(reason))
                                    {
                                        XmlDocument xdA = new XmlDocument();
                                        xdA.LoadXml(resultUpSiteAndSiteResidualAmount);
                                        XmlNode aN = xdA.SelectSingleNode("/Success/d/p/a");
                                        XmlNode bN = xdA.SelectSingleNode("/Success/d/p/b");
                                        XmlNode cN = xdA.SelectSingleNode("/Success/d/p/c");
                                        XmlNode dN = xdA.SelectSingleNode("/Success/d/p/d");
                                        // The upper-site fields are filled only when all four
                                        // nodes exist. Otherwise they stay cleared from the start
                                        // of the scan, and the balance stays 0, so the balance
                                        // check passes but the "upper site must be selected" check
                                        // later stops the scan.
                                        if (aN != null && bN != null && cN != null && dN != null)
                                        {
                                            this.upperSiteId = aN.InnerText;
                                            this.upperSiteCode = bN.InnerText;
                                            this.upperSite = cN.InnerText;
                                            if (dN != null)
                                            {
                                                this.upperSite_ResidualAmount = Convert.ToDecimal(dN.InnerText);
                                            }

                                            this.btnEditUpSite.Text = this.upperSite;
                                        }

                                        resultUpSiteAndSiteResidualAmount = string.Empty;

                                        // 网点余额费验证
                                        if (this.upperSite_ResidualAmount >= 0.0M)
                                        {
                                            this.isInputNewUpperSite = false;
                                            this.upperSite_ResidualAmount = decimal.Zero;
                                        }
                                        else
                                        {
                                            this.isInputNewUpperSite = true;
                                            this.upperSite_ResidualAmount = decimal.Zero;
                                            // 播放操作错误提示音
                                            SoundAlert.PlayWrongSound();
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "上一站点：" + this.upperSite + "结算余额不足，不能进行扫描。");
                                            XtraMessageBox.Show(string.Format("【{0}】 结算余额不足，不能进行扫描。", this.upperSite), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            this.btnEditUpSite.Text = string.Empty;
                                            this.txtBillCode.Focus();
                                            this.txtBillCode.SelectAll();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // A reason containing "无数据" (no data) is accepted and the
                                        // scan goes on. Any other reason stops the scan and is
                                        // shown to the operator.
                                        if (reason.Contains("无数据"))
                                        {
                                            this.isInputNewUpperSite = false;
                                            this.upperSite_ResidualAmount = decimal.Zero;
                                        }
                                        else
                                        {
                                            this.isInputNewUpperSite = true;
                                            this.upperSite_ResidualAmount = decimal.Zero;
                                            // 播放操作错误提示音
                                            SoundAlert.PlayWrongSound();
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "智能识别上一站及上一站网点余额接口（AO37）返回信息：" + reason);
                                            XtraMessageBox.Show(string.Format("智能识别上一站及上一站网点余额接口（AO37）返回信息：【{0}】", reason), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            this.txtBillCode.Focus();
                                            this.txtBillCode.SelectAll();
                                            return;
                                        }
                                    }
                                    #endregion
                                }
                                // 获取信息超时
                                else
                                {
                                    this.isInputNewUpperSite = true;
                                    this.upperSite_ResidualAmount = decimal.Zero;
                                    // 播放操作错误提示音
                                    SoundAlert.PlayWrongSound();
                                    drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "智能识别上一站及上一站网点余额接口（AO37）请求超时，请重试。");
                                    XtraMessageBox.Show(string.Format("智能识别上一站及上一站网点余额接口（AO37）请求超时，请重试。"), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    this.txtBillCode.Focus();
                                    this.txtBillCode.SelectAll();
                                    return;
                                }
                            }
                            #endregion

                            #region 检查运单发放网点(与上一站验证，验证不一致提示是否继续)
                            // The grant-site lookup follows the same worker-thread pattern as the
                            // A037 call. Here, though, empty text is reported as an empty reply
                            // rather than as a timeout.
                            if (this.chkBillGrantSite.Checked == true)
                            {
                                txtBillCode.Enabled = false;

                                this.resultSiteFromGrantRecords = string.Empty;
                                this.resultSiteFromGrantRecords_1 = string.Empty;
                                Thread tJson1 = new Thread(new ThreadStart(InvokeSiteFromGrantRecords_1));
                                tJson1.Start();
                                tJson1.Join();
                                resultSiteFromGrantRecords = resultSiteFromGrantRecords_1;
                                txtBillCode.Enabled = true;

                                // 成功
                                if (!string.IsNullOrEmpty(resultSiteFromGrantRecords))
                                {
                                    string reason = string.Empty;
                                    XmlDocument xd = new XmlDocument();
                                    xd.LoadXml(resultSiteFromGrantRecords);
                                    XmlNode rsN = xd.SelectSingleNode("/error/reason");
                                    if (rsN != null)
                                    {
                                        reason = rsN.InnerText;
                                    }

                                    if (string.IsNullOrEmpty(reason))
                                    {
                                        XmlDocument xdA = new XmlDocument();
                                        xdA.LoadXml(resultSiteFromGrantRecords);
                                        XmlNode _A = xdA.SelectSingleNode("/Success/d/p/a");
                                        XmlNode _B = xdA.SelectSingleNode("/Success/d/p/b");
                                        XmlNode _C = xdA.SelectSingleNode("/Success/d/p/c");
                                        // The grant fields are kept only when all three nodes
                                        // exist. If they are missing, the fields are cleared and
                                        // no comparison is made.
                                        if (_A != null && _B != null && _C != null)
                                        {
                                            this.billGrantSiteId = _A.InnerText;
                                            this.billGrantSiteCode = _B.InnerText;
                                            this.billGrantSite = _C.InnerText;
                                        }
                                        else
                                        {
                                            this.billGrantSiteId = string.Empty;
                                            this.billGrantSiteCode = string.Empty;
                                            this.billGrantSite = string.Empty;
                                        }

                                        resultSiteFromGrantRecords = string.Empty;

                                        // 发放网点和上一站必须一致
                                        if (this.billGrantSiteId != ""
                                            && this.billGrantSiteCode != ""
                                            && this.billGrantSite != "")
                                        {
                                            // The comparison needs an upper-site code, either from
                                            // A037 or chosen before. A mismatch asks the operator
                                            // with Cancel as the default button. Cancel ends the
                                            // scan with no status writeback, while OK goes on.
                                            if (!string.IsNullOrEmpty(this.upperSiteCode))
                                            {
                                                if (this.billGrantSiteCode != this.upperSiteCode)
                                                {
                                                    SoundAlert.PlayWrongSound();
                                                    if (DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("此运单的发放网点【{0}】与上一站点【{1}】不一致，是否继续？",
                                    this.billGrantSite, this.upperSite), DotNet.Utilities.AppMessage.MSG0000,
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
                                                    {
                                                        return;
                                                    }
                                                }
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // 播放操作错误提示音
                                        SoundAlert.PlayWrongSound();
                                        drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "检查运单发放网点接口（A007）返回信息：" + reason);
                                        XtraMessageBox.Show(string.Format("检查运单发放网点接口（A007）返回信息：【{0}】", reason), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        this.txtBillCode.Focus();
                                        this.txtBillCode.SelectAll();
                                        return;
                                    }
                                }
                                // 获取信息超时
                                else
                                {
                                    // 播放操作错误提示音
                                    SoundAlert.PlayWrongSound();
                                    drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "检查运单发放网点接口（A007）返回信息为空。");
                                    XtraMessageBox.Show(string.Format("检查运单发放网点接口（A007）返回信息为空。"), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    this.txtBillCode.Focus();
                                    this.txtBillCode.SelectAll();
                                    return;
                                }
                            }
                            #endregion
                        }

                        // 上一站点必须选择
                        if (string.IsNullOrEmpty(this.btnEditUpSite.Text))
                        {
                            // 播放操作错误提示音
                            SoundAlert.PlayWrongSound();
                            drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "上一站点必须选择");
                            XtraMessageBox.Show("上一站点必须选择。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            return;
                        }

                        if (DotNet.Utilities.BaseSystemInfo.OnInternet)
                        {
                            #region 获取网点余额费(上一站网点)
                            // The A023 balance call is made only when automatic upper-site lookup
                            // is off and isInputNewUpperSite is true. The failure branches set
                            // that flag and a passing check clears it, so after one good check
                            // later scans skip the call until the flag is set again.
                            if (this.chkUpSite.Checked == false)
                            {
                                if (this.isInputNewUpperSite)
                                {
                                    txtBillCode.Enabled = false;

                                    this.resultSiteResidualAmount = string.Empty;
                                    this.resultSiteResidualAmount_1 = string.Empty;
                                    // This follows the same pattern as A037: a worker fills the _1
                                    // field and the UI thread waits on Join before reading it.
                                    Thread tJson1 = new Thread(new ThreadStart(InvokeSiteResidualAmount_1));
                                    tJson1.Start();
                                    tJson1.Join();
                                    resultSiteResidualAmount = resultSiteResidualAmount_1;

                                    //查询本地参数  开关是否打开
                                    DotNet.Business.BaseParameterManager bpm = new DotNet.Business.BaseParameterManager(dbHelperForDrarelorScan);
                                    string ScanType = bpm.GetParameter("ElectronicBalanceScan", "RadioButton", "ScanType");

                                    txtBillCode.Enabled = true;

                                    if (!string.IsNullOrEmpty(resultSiteResidualAmount))
                                    {
                                        #region 验证网点余额费

                                        string reason = string.Empty;
                                        XmlDocument xd = new XmlDocument();
                                        xd.LoadXml(resultSiteResidualAmount);
                                        XmlNode rsN = xd.SelectSingleNode("/error/reason");
                                        if (rsN != null)
                                        {
                                            reason = rsN.InnerText;
                                        }

                                        if (string.IsNullOrEmpty(reason))
                                        {
                                            XmlDocument xdA = new XmlDocument();
                                            xdA.LoadXml(resultSiteResidualAmount);
                                            XmlNode aN = xdA.SelectSingleNode("/Success/d/p/a");
                                            XmlNode bN = xdA.SelectSingleNode("/Success/d/p/b");
                                            XmlNode cN = xdA.SelectSingleNode("/Success/d/p/c");
                                            XmlNode dN = xdA.SelectSingleNode("/Success/d/p/d");
                                            // In this reply the nodes mean different things from
                                            // A037: c holds the balance and d the open-account
                                            // flag. Missing nodes count as a closed account with a
                                            // balance of 0.
                                            if (aN != null && bN != null && cN != null && dN != null)
                                            {
                                                this.upperSite_IsOpenAccount = dN.InnerText;
                                                this.upperSite_ResidualAmount = Convert.ToDecimal(cN.InnerText);
                                            }
                                            else
                                            {
                                                this.upperSite_IsOpenAccount = "0";
                                                this.upperSite_ResidualAmount = decimal.Zero;
                                            }

                                            resultSiteResidualAmount = string.Empty;

                                            // 网点余额费验证
                                            if (this.upperSite_IsOpenAccount == "1")
                                            {
                                                if (this.upperSite_ResidualAmount >= 0.0M)
                                                {
                                                    this.isInputNewUpperSite = false;
                                                    this.upperSite_ResidualAmount = decimal.Zero;
                                                }
                                                else
                                                {
                                                    this.isInputNewUpperSite = true;
                                                    this.upperSite_ResidualAmount = decimal.Zero;
                                                    // 播放操作错误提示音
                                                    SoundAlert.PlayWrongSound();
                                                    drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "结算余额不足，不能进行扫描。");
                                                    XtraMessageBox.Show(string.Format("【{0}】 结算余额不足，不能进行扫描。", upperSite), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    this.btnEditUpSite.Text = string.Empty;
                                                    this.txtBillCode.Focus();
                                                    this.txtBillCode.SelectAll();
                                                    return;
                                                }
                                            }
                                            else if (this.upperSite_IsOpenAccount == "0")
                                            {
                                                this.isInputNewUpperSite = false;
                                                this.upperSite_ResidualAmount = decimal.Zero;
                                            }
                                        }
                                        else
                                        {
                                            // As with A037, a reason containing "无数据" passes, and
                                            // any other reason stops the scan.
                                            if (reason.Contains("无数据"))
                                            {
                                                this.isInputNewUpperSite = false;
                                                this.upperSite_ResidualAmount = decimal.Zero;
                                            }
                                            else
                                            {
                                                this.isInputNewUpperSite = true;
                                                this.upperSite_ResidualAmount = decimal.Zero;
                                                // 播放操作错误提示音
                                                SoundAlert.PlayWrongSound();
                                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "网点余额接口（AO23）返回信息：" + reason);
                                                XtraMessageBox.Show(string.Format("网点余额接口（AO23）返回信息：【{0}】", reason), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                this.txtBillCode.Focus();
                                                this.txtBillCode.SelectAll();
                                                return;
                                            }

                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        this.isInputNewUpperSite = true;
                                        this.upperSite_ResidualAmount = decimal.Zero;
                                        // 播放操作错误提示音
                                        SoundAlert.PlayWrongSound();
                                        drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "网点余额接口（AO23）请求超时，请重试。");
                                        XtraMessageBox.Show(string.Format("网点余额接口（AO23）请求超时，请重试。"), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        this.txtBillCode.Focus();
                                        this.txtBillCode.SelectAll();
                                        return;
                                    }
                                }

                            }
                            #endregion
                        }

                        #region 欠费验证
                        if (DotNet.Utilities.BaseSystemInfo.OnInternet)
                        {
                            // The arrears check runs only online, with NeedArrears set,
                            // IsCenterOrSiteStatus equal to 1 and barcode-gun mode selected.
                            if (NeedArrears)
                            {
                                if (DotNet.WinForm.BaseForm.IsCenterOrSiteStatus == 1)
                                {
                                    if (rdbDefault.Checked)
                                    {
                                        DRARELOR.Scan.Model.DrarelorInterfaceReturnValue.zxQainFeiResponse result = null;
                                        // A false return from ValidCenterQianFei means arrears.
                                        // The site name and id from result build tipMsg, and the
                                        // scan stops without a status writeback.
                                        bool Islock = SurfaceInvoke.ValidCenterQianFei(this.txtBillCode.Text, UserInfo.CompanyCode, DotNet.WinForm.BaseForm.IsCenterOrSiteStatus, out result);
                                        if (!Islock)
                                        {
                                            //当验证欠费成功，弹出框出来，并播放语音
                                            tipMsg = result.siteName + result.siteId + "已欠费";
                                            DevExpress.XtraEditors.XtraMessageBox.Show(tipMsg);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion




                        // 目的网点必须选择
                        if (string.IsNullOrEmpty(this.btnEditDispatchSite.Text))
                        {
                            // 播放操作错误提示音
                            SoundAlert.PlayWrongSound();
                            drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "目的网点必须选择");
                            XtraMessageBox.Show("目的网点必须选择。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.txtBillCode.Focus();
                            this.txtBillCode.SelectAll();
                            return;
                        }

                        #region 计算结果
                        // The same fees are priced whether or not chkNoCalcFee is checked. The
                        // option only decides whether a transfer fee still at zero plays the wrong
                        // sound and writes a failure status. Even then the scan goes on and saves
                        // a zero fee.
                        if (!chkNoCalcFee.Checked)
                        {
                            #region
                            //计费计价
                            if (UCHelper.IsBagBillCode(strBillCode))
                            {
                                // Bag numbers are priced by the bag transfer fee first. When
                                // calcPriceRuleDt is null or has no rows after that call, the
                                // ordinary transfer quote is used instead.
                                CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.包号中转费));

                                if (calcPriceRuleDt == null
                                    || calcPriceRuleDt.Rows.Count == 0)
                                {
                                    CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.中转费报价));
                                    if (transferFee == decimal.Zero)
                                    {
                                        // 播放操作错误提示音
                                        SoundAlert.PlayWrongSound();
                                        drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "未勾选暂不计费功能");
                                    }
                                }
                                else
                                {
                                    if (transferFee == decimal.Zero)
                                    {
                                        // 播放操作错误提示音
                                        SoundAlert.PlayWrongSound();
                                        drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "未勾选暂不计费功能");
                                    }
                                }
                            }
                            else
                            {
                                CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.中转费报价));
                                if (transferFee == decimal.Zero)
                                {
                                    // 播放操作错误提示音
                                    SoundAlert.PlayWrongSound();
                                    drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "未勾选暂不计费功能");
                                }
                            }

                            // The scan fee and the receivable dispatch fee are priced on both
                            // paths, after the transfer fee. They fill scanFee and paijianFee for
                            // the row and the entity.
                            CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.扫描费));
                            CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.应收派件费报价));
                            #endregion


                        }
                        else
                        {
                            if (UCHelper.IsBagBillCode(strBillCode))
                            {
                                CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.包号中转费));

                                if (calcPriceRuleDt == null
                                    || calcPriceRuleDt.Rows.Count == 0)
                                {
                                    CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.中转费报价));
                                }
                            }
                            else
                            {
                                CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.中转费报价));
                            }
                            CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.扫描费));
                            CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.应收派件费报价));
                        }
                        #endregion

                        // The grid's DataSource is used as a DataTable, and the row is matched on
                        // the 运单编号 column.
                        DataTable dtSource = gridControlElecBalanceComeScan.DataSource as DataTable;
                        //根据条码进行筛选表里边的数据
                        DataRow[] drr = dtSource.Select(string.Format(" 运单编号='{0}' ", strBillCode.Replace("'", "''"))); //首先根据条码进行筛选，如果筛选不到数据，那么就进行
                        // A repeat that got this far, such as one in automatic mode, updates the
                        // first matching row instead of adding a second one.
                        if (drr.Length > 0)
                        {
                            drr[0]["运单编号"] = strBillCode;
                            drr[0]["电子标签"] = RFID;
                            drr[0]["袋号"] = strBagNo;
                            drr[0]["扫描类型"] = currentlyScanType;
                            drr[0]["班次"] = className;
                            drr[0]["扫描时间"] = System.DateTime.Now.ToString();
                            drr[0]["上一站"] = upperSite;
                            drr[0]["目的网点"] = dispatchSite;
                            drr[0]["件数"] = piece;
                            drr[0]["重量"] = weight;
                            drr[0]["中转费"] = transferFee;
                            drr[0]["扫描费"] = scanFee;
                            drr[0]["应收派件费"] = paijianFee;
                            drr[0]["货物类型"] = goodsTypeName;
                            drr[0]["扫描人姓名"] = UserInfo.RealName;
                            drr[0]["扫描网点"] = UserInfo.CompanyName;
                            drr[0]["长宽高"] = lwh;
                            drr[0]["体积重"] = volumeWeight;
                            drr[0]["备注"] = remark;
                        }
                        //如果筛选不到，那么就添加数据
                        else
                        {
                            DataRow dr = dtSource.NewRow();
                            dr["运单编号"] = strBillCode;
                            dr["电子标签"] = RFID;
                            dr["袋号"] = strBagNo;
                            dr["扫描类型"] = currentlyScanType;
                            dr["班次"] = className;
                            dr["扫描时间"] = System.DateTime.Now.ToString();
                            dr["上一站"] = upperSite;
                            dr["目的网点"] = dispatchSite;
                            dr["件数"] = piece;
                            dr["重量"] = weight;
                            dr["中转费"] = transferFee;
                            dr["扫描费"] = scanFee;
                            dr["应收派件费"] = paijianFee;
                            dr["货物类型"] = goodsTypeName;
                            dr["扫描人姓名"] = UserInfo.RealName;
                            dr["扫描网点"] = UserInfo.CompanyName;
                            dr["长宽高"] = lwh;
                            dr["体积重"] = volumeWeight;
                            dr["备注"] = remark;
                            
                            dtSource.Rows.Add(dr);
                        }

                        this.txtBillCode.Focus();
                        this.txtBillCode.SelectAll();
                        if (!chkVoicePlay.Checked)
                        {
                            // 播放操作正确提示音
                            SoundAlert.PlayRightSound();
                        }

                        // In barcode-gun mode with IsContinue false, the factual weight is cleared
                        // here. fWeight is cleared too, so FACT_WEIGHT is saved as 0 for this
                        // scan.
                        if (IsContinue == false && rdbDefault.Checked)
                        {
                            serialFactValue = decimal.Zero;
                            fWeight = 0;
                        }

                        #region 整理数据，待保存
                        DRARELOR_SCAN_BALANCECOMEEntity et = new DRARELOR_SCAN_BALANCECOMEEntity();
                        et.CLASS = className;
                        et.CLASS_CODE = classCode;
                        et.GOODS_TYPE = goodsTypeName;
                        et.GOODS_TYPE_CODE = goodsTypeCode;
                        et.FAST_TYPE = null;
                        et.BILL_CODE = strBillCode;

                        // myDictionary keys are a running scanCount and its values are bill codes.
                        // A code is added only once, so scanCount counts distinct codes and the
                        // repeat check above can find them.
                        if (!myDictionary.ContainsValue(strBillCode))
                        {
                            scanCount++;
                            myDictionary.Add(scanCount, strBillCode);
                        }
                        // The success status is written back here, before the entity is completed
                        // and queued. A later interception warning writes a second status.
                        drarelorCom.WritebackDRARELORWriterSingleStatus(et.BILL_CODE, true, "单号正确，正常录入");
                        et.OWNER_BAG_NO = strBagNo;
                        et.SCAN_MAN = UserInfo.RealName;
                        et.SCAN_MAN_CODE = UserInfo.Code;
                        et.SCAN_SITE_ID = Convert.ToDecimal(UserInfo.CompanyId);
                        et.SCAN_SITE_CODE = UserInfo.CompanyCode;
                        et.SCAN_SITE = UserInfo.CompanyName;
                        et.SCAN_TYPE = currentlyScanType;
                        et.SCAN_DATE = System.DateTime.Now;
                        // PRE_OR_NEX_STA_ID and DISPATCH_ID are set only when their id text is not
                        // empty. Convert.ToDecimal throws on text that is not a number.
                        if (!string.IsNullOrEmpty(upperSiteId))
                        {
                            et.PRE_OR_NEX_STA_ID = Convert.ToDecimal(upperSiteId);
                            et.PRE_OR_NEX_STA_CODE = upperSiteCode;
                            et.PRE_OR_NEXT_STATION = upperSite;
                        }
                        if (!string.IsNullOrEmpty(dispatchSiteId))
                        {
                            et.DISPATCH_ID = Convert.ToDecimal(dispatchSiteId);
                            et.DISPATCH_CODE = dispatchSiteCode;
                            et.DISPATCH_SITE = dispatchSite;
                        }
                        et.REMARK = remark;
                        et.PIECE = piece;
                        et.LWH = lwh;
                        et.VOLUME_WEIGHT = volumeWeight;
                        et.DATA_FROM = "0";
                        et.WEIGHT = Convert.ToDecimal(weight);
                        et.FACT_WEIGHT = fWeight;
                        et.TRANSFER_FEE = Convert.ToDecimal(transferFee);
                        et.SCAN_FEE = Convert.ToDecimal(scanFee);
                        et.PAIJIAN_FEE = Convert.ToDecimal(paijianFee);
                        if (BaseSystemInfo.OnInternet)
                        {
                            // When online, ON_INTERNET takes the constant 1 from i. Offline it is
                            // 0.
                            et.ON_INTERNET = i;
                        }
                        else
                        {
                            et.ON_INTERNET = 0;
                        }

                        et.IS_INSUREVALUEBILL = isInsureValueBill;


                        //电子标签
                        et.RFID = RFID;

                        #endregion

                        #region 本地缓存队列，用于缓存本地，如果本地任务取消，那么把保存到SQLITE数据库的数据，在保存到SQLSERVER
                        // The same et object goes first to the client queue with ModifyFlag.Add
                        // and then to the server queue. From then on, nothing in this method can
                        // stop the record being queued.
                        TaskQueue.AddClientQueue<DRARELOR_SCAN_BALANCECOMEEntity>(et, this.Name, null, TaskQueue.ModifyFlag.Add);
                        #endregion

                        #region 排序将数据保存到DataTable,然后批量保存到SQLServer
                        TaskQueue.AddSerQueue<DRARELOR_SCAN_BALANCECOMEEntity>(et, this.Name, null);
                        #endregion

                        try
                        {
                            // 语音播报重量
                            if (chkVoicePlay.Checked)
                            {
                                // The spoken weight is trimmed for speech. More than two decimals
                                // are rounded to one place, for example 1.236 becomes "1.2".
                                // Exactly two decimals are rounded to one place with trailing
                                // zeros trimmed, for example 1.25 becomes "1.3" and 1.05 becomes "1.1".
                                // Whole numbers are spoken as they are.
                                voicePlayText = "0";
                                decimal dd;
                                string str1 = string.Empty;
                                // dd comes from FWeight, passed through Convert.ToDecimal and
                                // ToString. A failed TryParse leaves dd at 0.
                                decimal.TryParse(Convert.ToDecimal(FWeight).ToString(), out dd);
                                if (CommonValidate.GetdDcimals(dd) > 2)
                                {
                                    voicePlayText = Math.Round(dd, 1).ToString();
                                }
                                else if (CommonValidate.GetdDcimals(dd) == 2)
                                {
                                    // With two decimals, rounding to one place can leave a
                                    // trailing zero. For example, 1.96 rounds to 2.0, which is
                                    // trimmed to "2".
                                    str1 = Math.Round(dd, 1, MidpointRounding.AwayFromZero).ToString();
                                    if (str1.EndsWith("0"))
                                    {
                                        voicePlayText = str1.TrimEnd('0').TrimEnd('.');
                                        if (voicePlayText == "")
                                        {
                                            voicePlayText = "0";
                                        }
                                    }
                                    else
                                    {
                                        voicePlayText = str1;
                                    }
                                }
                                else
                                {
                                    // With one decimal or none, only a trailing zero is trimmed.
                                    // For example, "2.0" becomes "2" and "3.5" stays as it is.
                                    if (dd.ToString().Contains("."))
                                    {
                                        str1 = dd.ToString();
                                        if (str1.EndsWith("0"))
                                        {
                                            voicePlayText = str1.TrimEnd('0').TrimEnd('.');
                                            if (voicePlayText == "")
                                            {
                                                voicePlayText = "0";
                                            }
                                        }
                                        else
                                        {
                                            voicePlayText = dd.ToString();
                                        }
                                    }
                                    else
                                    {
                                        voicePlayText = dd.ToString();
                                    }
                                }
                                GetVoicePlay(voicePlayText);
                            }
                        }
                        catch (Exception ex)
                        {
                            logHelper.WriteLog("语音播报重量错误：" + ex.ToString());
                        }

                        // The intercept check runs after the record is already queued, and not in
                        // automatic mode. It only warns that a return scan is needed, and the
                        // saved record stays.
                        if (!rdbAuto.Checked)
                        {
                            // 判断拦截件
                            if (WarnBillManager.IsInterceptBillCode(strBillCode))
                            {
                                // 播放操作错误提示音
                                SoundAlert.PlayWrongSound();
                                if (chkVoicePlay.Checked)
                                {
                                    voicePlayText = "拦截件" + BillCodeFilter.GetSubBillCode(this.txtBillCode.Text);
                                    GetVoicePlay(voicePlayText);
                                }
                                drarelorCom.WritebackDRARELORWriterSingleStatus(this.txtBillCode.Text, false, "该单号为拦截件");
                                XtraMessageBox.Show(string.Format("【{0}】为拦截件，请进行退件扫描!", strBillCode));
                            }
                        }
                        #region 录好一单数据后，清空数据

                        // The fees and balance are cleared again so nothing carries over into the
                        // next key press. Pieces go back to 1, and the dimensions and volume
                        // weight go back to zero.
                        this.transferFee = decimal.Zero;  // 中转费
                        this.scanFee = decimal.Zero;      // 扫描费用
                        this.paijianFee = decimal.Zero;   // 应收派件费
                        this.upperSite_ResidualAmount = decimal.Zero;

                        this.spinEditPiece.Value = decimal.One;
                        this.txtVolumeWeight.Text = "0";
                        this.spinEditLength.Value = decimal.Zero;
                        this.spinEditWidth.Value = decimal.Zero;
                        this.spinEditHeight.Value = decimal.Zero;
                        // The remark is kept for the next scan only while ckChangeRemarks is
                        // checked. Manual weight is always switched off after each scan.
                        if (ckChangeRemarks.Checked == false)
                        {
                            this.txtRemark.Text = string.Empty;
                        }
                        if (chkManualWeight.Checked)
                        {
                            chkManualWeight.Checked = false;
                        }
                        // The box is emptied and isRun is set back to true only here, when a
                        // waybill scan has run all the way through.
                        this.txtBillCode.Text = string.Empty;
                        isRun = true;
                        #endregion
                    }
                }
            }));
        }
    }
}
