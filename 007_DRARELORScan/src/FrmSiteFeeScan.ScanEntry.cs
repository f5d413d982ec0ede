using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;
using OrderSDK;
using System;
using System.Data;
using DRARELOR.GatewayAgent;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Manager;
using DRARELOR.Scan.Utilities;
using DRARELORCommissioned;

namespace DRARELOR.Scan
{
    public partial class FrmSiteFeeScan : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Reacts only to Enter on a non-empty box; every other key falls through without effect.
        /// The whole body is wrapped in Invoke, and any return inside it ends the handler for this
        /// entry. On a waybill that fails a check, the bill's status is written back as false with
        /// a reason, and the text is reselected so the next scan replaces it.
        /// </summary>
        private void txtBillCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPress is raised on the UI thread, so Invoke runs this lambda synchronously on
            // that same thread, and the control accesses below need no further marshalling.
            this.Invoke(new Action(() =>
            {
                // Holds the value stored in ON_INTERNET on the saved entity when the machine is
                // online; when offline, 0 is stored instead, so this local is only the online
                // marker.
                int signWeightStateSrc = 1;
                // The test uses the raw box text, so text made only of spaces passes here and then
                // becomes an empty strBillCode after trimming. An empty strBillCode lands in the
                // waybill branch because its length is 0.
                if (e.KeyChar == '\r' && !String.IsNullOrEmpty(txtBillCode.Text))
                {
                    // Snapshot of the scale value taken before any check; it is saved unchanged as
                    // FACT_WEIGHT at the end, while the validated weight below may be raised to a
                    // configured minimum. After a successful bar-gun scan without IsContinue,
                    // serialFactValue is set to 0, so the next snapshot reads 0 until something
                    // sets it again.
                    decimal fWeight = serialFactValue;
                    decimal strWeight = 0;
                    // The weight that is validated comes from the spin edit's text; if that text
                    // does not parse, strWeight stays 0, passes all the sentinel and negative
                    // checks, and is then treated as a real zero reading.
                    decimal.TryParse(spinEditWeight.Text, out strWeight);
                    // Label for the scan log only: auto scan, vision scan or bar-gun scan. It
                    // stays empty when none of the three radio buttons is checked.
                    string scanWay = String.Empty;
                    if (rdbAuto.Checked)
                    {
                        scanWay = "自动扫描";
                    }
                    else if (rdbSDK.Checked)
                    {
                        scanWay = "视觉扫描";
                    }
                    else if (rdbDefault.Checked)
                    {
                        scanWay = "巴枪扫描";
                    }
                    // Every Enter with visible text is logged, including piece, shift, receive-man
                    // and site commands, before the entry is classified, so the log also holds
                    // entries that never become rows.
                    if (!string.IsNullOrWhiteSpace(txtBillCode.Text))
                    {
                        ScanInsertLog.Instance.InsertLog(txtBillCode.Text, strWeight.ToString(), scanWay);
                    }

                    // isRun stays false while this entry is processed and is set back to true only
                    // at the very end of a recorded waybill. Every early return, and every
                    // non-waybill entry, leaves it false.
                    isRun = false;
                    // In earliest-upper-site mode the previous upper site is dropped, so each
                    // waybill takes its own site from the A006 reply instead of reusing the last
                    // one; the button text is cleared too, so a failed lookup cannot pass the
                    // required-sender check.
                    if (chkEarliestUpSite.Checked)
                    {
                        upperSiteId = String.Empty;
                        upperSiteCode = String.Empty;
                        upperSite = String.Empty;
                        upperSite_ResidualAmount = 0;
                        btnEditUpSiteORrecMan.Text = String.Empty;
                    }
                    // Grant-records mode clears both the upper site and the receive man, because
                    // the Ctrl+1 or Ctrl+2 lookup below fetches one of them per bill. With any
                    // other shortcutKey neither is fetched, and the cleared button text then
                    // rejects the scan at the required-sender check.
                    if (chkBillGrantRecords.Checked)
                    {
                        upperSiteId = String.Empty;
                        upperSiteCode = String.Empty;
                        upperSite = String.Empty;
                        upperSite_ResidualAmount = 0;
                        receiveManId = String.Empty;
                        receiveManCode = String.Empty;
                        receiveMan = String.Empty;
                        receiveMan_ResidualAmount = 0;
                        btnEditUpSiteORrecMan.Text = String.Empty;
                    }
                    // Smart dispatch-site mode clears the destination, so it has to come from the
                    // per-bill dispatch query. If that query does not run, for example when
                    // offline, the empty button text stops the scan at the required-destination
                    // check.
                    if (chkDispatchSite.Checked)
                    {
                        dispatchSiteId = String.Empty;
                        dispatchSiteCode = String.Empty;
                        dispatchSite = String.Empty;
                        btnEditDispatchSite.Text = String.Empty;
                        isGetDispatchSiteInfo = false;
                    }
                    // Branch order decides the meaning of an entry. Text containing "=" is always
                    // a piece command and text containing "." is always a full user code, and both
                    // tests use the untrimmed box text. Only after that does the trimmed length
                    // choose between a short user code (3–4 characters), a shift (1), a site (5–6)
                    // and a waybill (anything else).
                    strBillCode = txtBillCode.Text.Trim();
                    // Piece count and remark are read now, before branching, so a waybill uses
                    // whatever the spinner and remark box hold at the moment Enter is pressed.
                    piece = spinEditPiece.Value;
                    remark = txtRemark.Text;
                    // Piece command: it changes the piece spinner for later waybills, and no row
                    // or entity is produced for this entry.
                    if (txtBillCode.Text.Contains("="))
                    {
                        decimal parsedPiece;
                        // Every non-digit is removed before parsing, so "=3" gives 3 and "x=12"
                        // gives 12. A bare "=" leaves an empty string, TryParse fails and piece
                        // becomes 0, which the else branch rejects.
                        piece = decimal.TryParse(System.Text.RegularExpressions.Regex.Replace(txtBillCode.Text, "[^0-9]", ""), out parsedPiece) ? parsedPiece : 0;
                        if (piece > 0)
                        {
                            // The spinner keeps this count until a waybill succeeds; after a
                            // recorded scan it is reset to 1 at the end of the handler.
                            spinEditPiece.Value = piece;
                            txtBillCode.Focus();
                            txtBillCode.SelectAll();
                            System.Media.SystemSounds.Beep.Play();
                        }
                        else
                        {
                            // A zero piece count is refused: the wrong sound plays, the status is
                            // written back as failed, a dialog opens and the text is reselected.
                            // The spinner keeps its old value.
                            SoundAlert.PlayWrongSound();
                            // 回写中通接口 S20150918
                            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "件数不能设置为0");
                            XtraMessageBox.Show("件数不能设置为0", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            txtBillCode.Focus();
                            txtBillCode.SelectAll();
                        }
                    }
                    else if (txtBillCode.Text.Contains("."))
                    {
                        // A dotted entry is a full user code to be used as receive man. It is
                        // refused while grant-records or earliest-upper-site mode is on, because
                        // in those modes the sender is fetched per bill and a manual choice would
                        // be cleared anyway.
                        if (!chkBillGrantRecords.Checked && !chkEarliestUpSite.Checked)
                        {
                            DotNet.Business.BaseUserManager bll = new DotNet.Business.BaseUserManager(dbHelperForDrarelorUserCenter);
                            // The code typed is looked up exactly as entered in the user store;
                            // null means no such user and leads to the reset branch.
                            DotNet.Model.BaseUserEntity userEntity = bll.GetObjectByCode(strBillCode);
                            if (userEntity != null)
                            {
                                // A spoken announcement is made only when both voice play and old
                                // voice play are checked; in every other combination this branch
                                // stays silent.
                                if (chkVoicePlay.Checked)
                                {
                                    if (chkOldVoicePlay.Checked)
                                    {
                                        voicePlayText = "收件员" + userEntity.RealName;
                                        GetVoicePlay(voicePlayText);
                                    }
                                }

                                // Choosing a receive man clears the upper site, because only one
                                // sender is held at a time and btnEditUpSiteORrecMan shows
                                // whichever was chosen last.
                                receiveManId = userEntity.Id;
                                receiveManCode = userEntity.Code;
                                receiveMan = userEntity.RealName;
                                btnEditUpSiteORrecMan.Text = receiveMan;
                                upperSiteId = String.Empty;
                                upperSiteCode = String.Empty;
                                upperSite = String.Empty;
                                // Substring(2, 2) of the enum name "称重收件扫描" is "收件". That
                                // two-character value is the scan type written into the grid and
                                // the entity, and the fee, intercept and entity steps compare
                                // against it.
                                currentlyScanType = ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2);
                                // isInputNewReceiveMan true with isInputNewUpperSite false (set
                                // just below) routes the next waybill into the receive-man balance
                                // check. A passing remote check clears both flags again, so later
                                // scans with the same receive man skip it.
                                isGetUpSiteInfoORrecManInfo = true;
                                isInputNewReceiveMan = true;
                            }
                            else
                            {
                                // Unknown code: the whole sender selection is cleared and both
                                // flags are set false, so no balance check is pending. The empty
                                // button text then rejects waybills until a valid sender is
                                // entered.
                                receiveManId = String.Empty;
                                receiveManCode = String.Empty;
                                receiveMan = String.Empty;
                                upperSiteId = String.Empty;
                                upperSiteCode = String.Empty;
                                upperSite = String.Empty;
                                btnEditUpSiteORrecMan.Text = String.Empty;
                                currentlyScanType = ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2);
                                isGetUpSiteInfoORrecManInfo = false;
                                isInputNewReceiveMan = false;
                                SoundAlert.PlayWrongSound();
                            }
                            txtBillCode.Focus();
                            txtBillCode.SelectAll();
                            // The plain beep plays only when both voice options are off; with
                            // voice enabled the announcement (or silence) takes its place.
                            if (!chkVoicePlay.Checked)
                            {
                                if (!chkOldVoicePlay.Checked)
                                {
                                    System.Media.SystemSounds.Beep.Play();
                                }
                            }
                            // Clearing this flag pairs with isInputNewReceiveMan above. Exactly
                            // one of the two true is what selects a balance check later.
                            isInputNewUpperSite = false;
                        }
                        else
                        {
                            // In grant-records or earliest-site mode a manual receive man is
                            // refused. Both flags become true, which matches neither balance
                            // branch, because each of them needs exactly one flag set.
                            SoundAlert.PlayWrongSound();
                            txtBillCode.Focus();
                            txtBillCode.SelectAll();
                            isInputNewUpperSite = true;
                            isInputNewReceiveMan = true;
                        }
                    }
                    else if (strBillCode.Length == 3 || strBillCode.Length == 4)
                    {
                        if (!chkBillGrantRecords.Checked && !chkEarliestUpSite.Checked)
                        {
                            DotNet.Business.BaseUserManager bll = new DotNet.Business.BaseUserManager(dbHelperForDrarelorUserCenter);
                            // This is the only difference from the dotted branch: the key is built
                            // from UserInfo.CompanyCode, so a short code can only pick a user of
                            // the logged-in company.
                            DotNet.Model.BaseUserEntity userEntity = bll.GetObjectByCode(UserInfo.CompanyCode + "." + strBillCode);
                            if (userEntity != null)
                            {
                                if (chkVoicePlay.Checked)
                                {
                                    if (chkOldVoicePlay.Checked)
                                    {
                                        voicePlayText = "收件员" + userEntity.RealName;
                                        GetVoicePlay(voicePlayText);
                                    }
                                }
                                receiveManId = userEntity.Id;
                                receiveManCode = userEntity.Code;
                                receiveMan = userEntity.RealName;
                                btnEditUpSiteORrecMan.Text = receiveMan;
                                upperSiteId = String.Empty;
                                upperSiteCode = String.Empty;
                                upperSite = String.Empty;
                                // The scan type is set to the pickup value "收件" even when the code
                                // is unknown, so a later waybill is priced as a pickup once a
                                // sender is present.
                                currentlyScanType = ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2);
                                isGetUpSiteInfoORrecManInfo = true;
                                isInputNewReceiveMan = true;
                            }
                            else
                            {
                                receiveManId = String.Empty;
                                receiveManCode = String.Empty;
                                receiveMan = String.Empty;
                                upperSiteId = String.Empty;
                                upperSiteCode = String.Empty;
                                upperSite = String.Empty;
                                btnEditUpSiteORrecMan.Text = String.Empty;
                                currentlyScanType = ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2);
                                isGetUpSiteInfoORrecManInfo = false;
                                isInputNewReceiveMan = false;
                                SoundAlert.PlayWrongSound();
                            }
                            txtBillCode.Focus();
                            txtBillCode.SelectAll();
                            if (!chkVoicePlay.Checked)
                            {
                                if (!chkOldVoicePlay.Checked)
                                {
                                    System.Media.SystemSounds.Beep.Play();
                                }
                            }
                            isInputNewUpperSite = false;
                        }
                        else
                        {
                            // Same refusal as for dotted codes: both flags true, so neither
                            // balance branch runs for this selection.
                            SoundAlert.PlayWrongSound();
                            txtBillCode.Focus();
                            txtBillCode.SelectAll();
                            isInputNewUpperSite = true;
                            isInputNewReceiveMan = true;
                        }
                    }
                    else if (strBillCode.Length == 1)
                    {
                        //班次
                        int classIndex;
                        // Non-digit single characters are dropped silently, with no sound, no
                        // dialog and no writeback.
                        if (int.TryParse(strBillCode, out classIndex))
                        {
                            // The digit is 1-based against the combo items: "1" selects index 0,
                            // "0" gives -1 and is rejected, and a digit beyond the item count is
                            // rejected too.
                            if (Convert.ToInt32(classIndex) - 1 >= 0 && Convert.ToInt32(classIndex) - 1 < this.cmbClass.Properties.Items.Count)
                            {
                                this.cmbClass.SelectedIndex = Convert.ToInt32(classIndex) - 1;
                                // The selected item supplies the shift name and code. These are
                                // written into every later row and entity, and classCode is also
                                // sent with the dispatch-site query.
                                ComoBoxClassItem classItem = (ComoBoxClassItem)this.cmbClass.SelectedItem;
                                className = classItem.Name;
                                classCode = classItem.Code;
                            }
                            else
                            {
                                SoundAlert.PlayWrongSound();
                                // 回写中通接口 S20150918
                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "班次选择错误");
                                // An out-of-range shift writes back a failed status for the typed
                                // text and shows a warning; the current shift selection stays as
                                // it was.
                                XtraMessageBox.Show("班次选择错误。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                txtBillCode.Focus();
                                txtBillCode.SelectAll();
                            }
                            // Focus and selection are restored on both outcomes, so the operator
                            // can type the next entry over the digit.
                            txtBillCode.Focus();
                            txtBillCode.SelectAll();
                        }
                    }
                    else
                    {
                        // Five- or six-character entries are dispatch-site codes. They are
                        // accepted only when the destination is not locked and not supplied by the
                        // smart lookup.
                        if (strBillCode.Length == 5 || strBillCode.Length == 6)
                        {
                            //目的网点
                            if (!chkLockDispatchSite.Checked)
                            {
                                if (!chkDispatchSite.Checked)
                                {
                                    DotNet.Business.BaseOrganizeManager bll = new DotNet.Business.BaseOrganizeManager(dbHelperForDrarelorUserCenter);
                                    // A site counts only if it exists and its Enabled value is 1;
                                    // a disabled site takes the same error branch as an unknown
                                    // code.
                                    DotNet.Model.BaseOrganizeEntity orgEntity = bll.GetObjectByCode(strBillCode);
                                    if (orgEntity != null && orgEntity.Enabled == 1)
                                    {
                                        if (chkVoicePlay.Checked)
                                        {
                                            if (chkOldVoicePlay.Checked)
                                            {
                                                voicePlayText = "目的网点" + orgEntity.FullName;
                                                GetVoicePlay(voicePlayText);
                                            }
                                        }
                                        // A manually chosen destination persists across scans
                                        // until it is replaced, or until smart-lookup mode clears
                                        // it at the start of an entry.
                                        dispatchSiteId = orgEntity.Id.ToString();
                                        dispatchSiteCode = orgEntity.Code;
                                        dispatchSite = orgEntity.FullName;
                                        btnEditDispatchSite.Text = dispatchSite;
                                        isGetDispatchSiteInfo = true;
                                        txtBillCode.Focus();
                                        // Unlike most branches, the box is emptied rather than
                                        // reselected, so the site code is not left to be retyped
                                        // over.
                                        txtBillCode.Text = null;
                                        if (!chkVoicePlay.Checked)
                                        {
                                            if (!chkOldVoicePlay.Checked)
                                            {
                                                System.Media.SystemSounds.Beep.Play();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // An invalid code clears any previous destination as well,
                                        // so a waybill scanned next fails the required-destination
                                        // check until a valid site is entered.
                                        dispatchSiteId = String.Empty;
                                        dispatchSiteCode = String.Empty;
                                        dispatchSite = String.Empty;
                                        btnEditDispatchSite.Text = String.Empty;
                                        isGetDispatchSiteInfo = false;
                                        SoundAlert.PlayWrongSound();
                                        // 回写中通接口 S20150918
                                        drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "目的网点编号不正确，请重新输入。");
                                        XtraMessageBox.Show("目的网点编号不正确，请重新输入。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                        txtBillCode.Focus();
                                        txtBillCode.Text = null;
                                    }
                                    // Both the success and failure paths end with the box emptied
                                    // here.
                                    txtBillCode.Focus();
                                    txtBillCode.Text = null;
                                }
                                else
                                {
                                    // 回写中通接口 S20150918
                                    drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "智能识别目的网点已经勾选，无法修改目的网点。");
                                    // With smart lookup on, the destination comes from the server
                                    // for each bill, so a manual site code is refused with a
                                    // writeback and a dialog.
                                    XtraMessageBox.Show("智能识别目的网点已经勾选，无法修改目的网点。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    txtBillCode.Focus();
                                    txtBillCode.SelectAll();
                                }
                            }
                            else
                            {
                                // 回写中通接口 S20150918
                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "目的网点已经锁定，无法修改目的网点。");
                                // A locked destination cannot be changed by a site code; the entry
                                // is refused with a writeback and the text is reselected.
                                XtraMessageBox.Show("目的网点已经锁定，无法修改目的网点。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                txtBillCode.Focus();
                                txtBillCode.SelectAll();
                            }
                        }
                        else
                        {
                            //巴枪
                            if (chkScanComponent.Checked)
                            {
                                string errorInfo = string.Empty;
                                // A true result from GetScanToComponent blocks the bill, and
                                // errorInfo carries the text shown to the operator. The voice line
                                // announces the bill as already pickup-scanned.
                                if (DRARELOR.Scan.Utilities.CommonValidate.GetScanToComponent(txtBillCode.Text, out errorInfo))
                                {
                                    SoundAlert.PlayWrongSound();
                                    if (chkVoicePlay.Checked)
                                    {
                                        voicePlayText = "已收件扫描" + DRARELOR.Scan.Utilities.BillCodeFilter.GetSubBillCode(txtBillCode.Text);
                                        GetVoicePlay(voicePlayText);

                                    }
                                    XtraMessageBox.Show(this, errorInfo, DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                    return;
                                }
                            }
                            // Bill-number rule check. In auto mode the failure is only written
                            // back, with no dialog, so unattended scanning continues; other modes
                            // show a blocking warning. In both cases the scan stops.
                            if (!DRARELOR.Scan.Business.UCHelper.CheckBillRules(txtBillCode.Text.Trim()))
                            {
                                // The wrong sound plays in every mode, before the auto/manual
                                // split; a voice line naming the bill follows only when voice play
                                // is on.
                                SoundAlert.PlayWrongSound();
                                if (chkVoicePlay.Checked)
                                {
                                    voicePlayText = "非法单号" + DRARELOR.Scan.Utilities.BillCodeFilter.GetSubBillCode(txtBillCode.Text);
                                    GetVoicePlay(voicePlayText);

                                }
                                if (rdbAuto.Checked)
                                {
                                    drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "已勾选自动扫描功能，运单编号不符合中通规则");
                                    // Auto mode re-enables the box explicitly before returning, so
                                    // the next automatic entry can be received.
                                    txtBillCode.Enabled = true;
                                    txtBillCode.Focus();
                                    txtBillCode.SelectAll();
                                    return;
                                }
                                else
                                {
                                    // 回写中通接口 2016-10-17
                                    drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "运单编号不符合中通规则");
                                    XtraMessageBox.Show("警告：非法单号，请至“违规处罚”举报，有奖励！咨询电话：021 - 55500100 - 0000", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    txtBillCode.Focus();
                                    txtBillCode.SelectAll();
                                    return;
                                }
                            }
                            //白单判断
                            if (!DRARELOR.Scan.Business.UCHelper.CheckWhiteBill(txtBillCode.Text))
                            {
                                SoundAlert.PlayWrongSound();
                                if (chkVoicePlay.Checked)
                                {
                                    voicePlayText = "异常纸质面单" + DRARELOR.Scan.Utilities.BillCodeFilter.GetSubBillCode(txtBillCode.Text);
                                    GetVoicePlay(voicePlayText);

                                }
                                if (rdbAuto.Checked)
                                {
                                    drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "已勾选自动扫描功能，异常纸质面单");
                                    txtBillCode.Enabled = true;
                                    txtBillCode.Focus();
                                    txtBillCode.SelectAll();
                                    return;
                                }
                                else
                                {
                                    drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "异常纸质面单");
                                    XtraMessageBox.Show("警告：异常纸质面单，请至“违规处罚”举报，有奖励！咨询电话：021 - 55500100 - 0000", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    txtBillCode.Focus();
                                    txtBillCode.SelectAll();
                                    return;
                                }
                            }
                            //是否中转包号
                            if (DRARELOR.Scan.Business.UCHelper.IsBagBillCode(strBillCode))
                            {
                                strBagNo = strBillCode;
                            }
                            else
                            {
                                // Ordinary bills clear strBagNo, so a bag number from the previous
                                // scan is not copied onto this one.
                                strBagNo = string.Empty;
                            }
                            //判断是否重复单号
                            if (DRARELOR.Scan.Business.UCHelper.CheckBillRepeat(txtBillCode.Text.Trim(), this.gridViewSiteFeeScan) || this.myDictionary.ContainsValue(txtBillCode.Text.Trim()))
                            {
                                // A bill counts as a duplicate when it is already in the grid or
                                // in myDictionary. Bar-gun mode rejects it and highlights the
                                // existing row. Auto mode only reselects the text and carries on,
                                // so the existing grid row is updated later instead of a second
                                // row being added. Vision mode carries on without any notice.
                                if (rdbDefault.Checked)
                                {
                                    SoundAlert.PlayWrongSound();
                                    if (chkVoicePlay.Checked)
                                    {
                                        voicePlayText = "重复单号" + DRARELOR.Scan.Utilities.BillCodeFilter.GetSubBillCode(txtBillCode.Text);
                                        GetVoicePlay(voicePlayText);

                                    }
                                    // 回写中通接口 S20150918
                                    drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "扫描失败，已扫描，请勿重复操作。");
                                    XtraMessageBox.Show("已扫描，请勿重复操作。", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    txtBillCode.Focus();
                                    txtBillCode.SelectAll();
                                    // Moves the grid to the existing row so the operator sees
                                    // which entry repeats.
                                    SelectRepeatedRow(this.gridViewSiteFeeScan);
                                    return;
                                }
                                else if (rdbAuto.Checked)
                                {
                                    txtBillCode.Focus();
                                    txtBillCode.SelectAll();
                                }
                            }
                            //文件最大重量判断
                            if (cmbGoodsType.Text == "文件" && chkFileMaxWeight.Checked)
                            {
                                // The file weight limit applies only when the goods type is "文件"
                                // and the limit is switched on. For example, a limit of 0.5 with a
                                // reading of 0.8 is refused; 0.5 itself passes.
                                if (Convert.ToDecimal(strWeight) > spinEditFileMaxWeight.Value)
                                {
                                    SoundAlert.PlayWrongSound();
                                    // 回写中通接口 S20150918
                                    drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "文件重量已经大于文件最大重量，不能扫描入库。");
                                    XtraMessageBox.Show("文件重量已经大于文件最大重量，不能扫描入库。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                    txtBillCode.Focus();
                                    txtBillCode.SelectAll();
                                    return;
                                }
                            }
                            // 判断 "串口设备被关闭或连接已经断开="
                            if (Convert.ToDecimal(strWeight) == -1)
                            {
                                // The sentinel -1 (scale port closed or disconnected) is tested
                                // before the general negative check so it gets its own message.
                                // Moving the < 0 test above it would hide this case.
                                SoundAlert.PlayWrongSound();
                                // 回写中通接口 S20150918
                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "串口设备被关闭或连接已经断开，请重新连接电子秤设备，并重新打开扫描窗口。");
                                System.Windows.Forms.MessageBox.Show("串口设备被关闭或连接已经断开，请重新连接电子秤设备，并重新打开扫描窗口。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                txtBillCode.Focus();
                                txtBillCode.SelectAll();
                                return;
                            }
                            //当电子秤设备稳定读取的重量为"-2="时
                            if (Convert.ToDecimal(strWeight) == -2)
                            {
                                // The sentinel -2 (abnormal scale data) likewise has to come
                                // before the general negative check.
                                SoundAlert.PlayWrongSound();
                                // 回写中通接口 S20150918
                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "数据异常，请检查电子秤设备和连接线。");
                                XtraMessageBox.Show("数据异常，请检查电子秤设备和连接线。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                txtBillCode.Focus();
                                txtBillCode.SelectAll();
                                return;
                            }
                            //当电子秤设备稳定读取的重量为负数时
                            if (Convert.ToDecimal(strWeight) < 0)
                            {
                                // Any other negative reading reaches this check, for example -0.3
                                // after a bad tare.
                                SoundAlert.PlayWrongSound();
                                // 回写中通接口 S20150918
                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "重量为负值，请检查电子称。");
                                XtraMessageBox.Show("重量为负值，请检查电子称。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                txtBillCode.Focus();
                                txtBillCode.SelectAll();
                                return;
                            }
                            //重量值超过设定的最大重量
                            if (Convert.ToDecimal(strWeight) > 100)
                            {
                                // A hard upper limit of 100 applies whatever the manual-weight
                                // setting is: 100.01 stops here and 100 passes, so every weight
                                // after this point is between 0 and 100.
                                SoundAlert.PlayWrongSound();
                                // 回写中通接口 S20150918
                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "重量值超过设定的最大重量100KG，请重新录入重量值。");
                                XtraMessageBox.Show("重量值超过设定的最大重量100KG，请重新录入重量值。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                txtBillCode.Focus();
                                txtBillCode.SelectAll();
                                return;
                            }
                            //称重最小重量
                            if (chkBalanceMinWeight.Checked)
                            {
                                // The configured minimum must itself be at most 100; otherwise the
                                // scan stops and the operator is asked to correct it.
                                if (spinEditBalanceMinWeight.Value > 100)
                                {
                                    XtraMessageBox.Show("称重最小重量值超过100公斤，请重新录入重量值。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    txtBillCode.Focus();
                                    txtBillCode.SelectAll();
                                    return;
                                }
                                else
                                {
                                    // A reading below the minimum is raised to it. For example,
                                    // minimum 0.3 and reading 0.12 gives weight 0.3, while a
                                    // reading of 2.4 is kept as 2.4. FACT_WEIGHT still stores the
                                    // raw snapshot.
                                    if (Convert.ToDecimal(strWeight) < spinEditBalanceMinWeight.Value)
                                    {
                                        weight = spinEditBalanceMinWeight.Value;
                                    }
                                    else if (Convert.ToDecimal(strWeight) > 100 && !chkManualWeight.Checked)
                                    {
                                        weight = 100;
                                    }
                                    else
                                    {
                                        weight = Convert.ToDecimal(strWeight);
                                    }
                                }
                            }
                            else
                            {
                                // Without a minimum, the reading is used as weight; the branch
                                // setting 100 applies to readings over 100 with manual weight off.
                                if (Convert.ToDecimal(strWeight) > 100 && !chkManualWeight.Checked)
                                {
                                    weight = 100;
                                }
                                else
                                {
                                    weight = Convert.ToDecimal(strWeight);
                                }
                            }
                            //是否检查录单
                            if (DotNet.Utilities.BaseSystemInfo.OnInternet)
                            {
                                // All remote checks in this block run only online; offline, the
                                // scan goes straight to the required-sender check with whatever
                                // selections are already held. This first check asks the server
                                // whether the bill has been entered.
                                if (chkBillIn.Checked)
                                {
                                    try
                                    {
                                        string retMessage = null;
                                        // The box is disabled during the synchronous server call
                                        // to block further scans, and each exit path of this try
                                        // re-enables it.
                                        txtBillCode.Enabled = false;
                                        // A true flag blocks the bill. An empty retMessage means
                                        // the server holds no entry record for it; a non-empty one
                                        // is an interface error, which is shown word for word.
                                        bool getServerBillFlag = DRARELOR.Scan.Utilities.CommonValidate.ExistServerBillFlag(txtBillCode.Text.Trim(), out retMessage);
                                        if (getServerBillFlag)
                                        {
                                            SoundAlert.PlayWrongSound();
                                            txtBillCode.Enabled = true;
                                            if (string.IsNullOrEmpty(retMessage))
                                            {
                                                // 回写中通接口 S20150918
                                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "已勾选检查是否录单功能，该运单在服务器上没有录单信息，不得扫描。");
                                                XtraMessageBox.Show("该运单在服务器上没有录单信息，不得扫描。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                txtBillCode.Focus();
                                                txtBillCode.SelectAll();
                                                return;
                                            }
                                            else
                                            {
                                                // 回写中通接口 S20150918
                                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "已勾选检查是否录单功能，接口异常，不得扫描。");
                                                XtraMessageBox.Show(retMessage, DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                                txtBillCode.Focus();
                                                txtBillCode.SelectAll();
                                                return;
                                            }
                                        }
                                        txtBillCode.Enabled = true;
                                        txtBillCode.Focus();
                                        txtBillCode.SelectAll();
                                    }
                                    catch (Exception ex)
                                    {
                                        // Any exception from the entry check also blocks the bill,
                                        // re-enables the box and shows the exception message.
                                        SoundAlert.PlayWrongSound();
                                        txtBillCode.Enabled = true;
                                        // 回写中通接口 S20150918
                                        drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "已勾选检查是否录单功能，接口调用异常，扫描失败。");
                                        XtraMessageBox.Show("录单检查失败：" + ex.Message + "。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                        txtBillCode.Focus();
                                        txtBillCode.SelectAll();
                                        return;
                                    }
                                }
                                // Earliest upper site (A006). A worker thread runs
                                // InvokeEarliestUpSiteInfo_1, which fills resultEarliestUpSite_1,
                                // and the UI thread waits in the loop below until that field is
                                // non-empty.
                                if (chkEarliestUpSite.Checked)
                                {
                                    txtBillCode.Enabled = false;
                                    // Both result fields are cleared before the thread starts, so
                                    // the loop cannot pick up the reply left from the previous
                                    // bill.
                                    resultEarliestUpSite = string.Empty;
                                    resultEarliestUpSite_1 = string.Empty;
                                    System.Threading.Thread TD = new System.Threading.Thread(InvokeEarliestUpSiteInfo_1);
                                    TD.Start();
                                    // The only way out of this loop is a non-empty result, so the
                                    // UI thread stays here, with the box disabled, until the
                                    // worker writes a reply.
                                    while (true)
                                    {
                                        if (!string.IsNullOrEmpty(resultEarliestUpSite_1))
                                        {
                                            resultEarliestUpSite = resultEarliestUpSite_1;
                                            break;
                                        }
                                    }
                                    txtBillCode.Enabled = true;
                                    // The reply is XML. An /error/reason node carries a failure
                                    // text; otherwise /Success/d/p/a, b and c give the site id,
                                    // code and name.
                                    if (!string.IsNullOrEmpty(resultEarliestUpSite))
                                    {
                                        string errorMessage = string.Empty;
                                        System.Xml.XmlDocument retDocument = new System.Xml.XmlDocument();
                                        retDocument.LoadXml(resultEarliestUpSite);
                                        System.Xml.XmlNode errorNode = retDocument.SelectSingleNode("/error/reason");
                                        if (errorNode != null)
                                        {
                                            errorMessage = errorNode.InnerText;
                                        }
                                        if (string.IsNullOrEmpty(errorMessage))
                                        {
                                            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                                            doc.LoadXml(resultEarliestUpSite);
                                            System.Xml.XmlNode a = doc.SelectSingleNode("/Success/d/p/a");
                                            System.Xml.XmlNode b = doc.SelectSingleNode("/Success/d/p/b");
                                            System.Xml.XmlNode c = doc.SelectSingleNode("/Success/d/p/c");
                                            // All three nodes must exist to take the site. If any
                                            // is missing, the fields keep the empty values set at
                                            // the start of this handler by earliest-site mode, and
                                            // the empty check below rejects the bill.
                                            if (a != null && b != null && c != null)
                                            {
                                                upperSiteId = a.InnerText;
                                                upperSiteCode = b.InnerText;
                                                upperSite = c.InnerText;
                                            }
                                            resultEarliestUpSite = string.Empty;
                                            // With a complete site the scan becomes an arrival
                                            // scan: Substring(2, 2) of "称重到件扫描" gives "到件".
                                            // isInputNewUpperSite true with isInputNewReceiveMan
                                            // false sends it to the site balance check further
                                            // down.
                                            if (upperSiteId != "" && upperSiteCode != "" && upperSite != "")
                                            {
                                                btnEditUpSiteORrecMan.Text = upperSite;
                                                currentlyScanType = ScanTypeHelper.EnumScanType.称重到件扫描.ToString().Substring(2, 2);
                                                isInputNewUpperSite = true;
                                                isInputNewReceiveMan = false;
                                            }
                                            else
                                            {
                                                // Incomplete site data writes back a failure and
                                                // stops; the button text is cleared so nothing stale
                                                // is shown.
                                                btnEditUpSiteORrecMan.Text = String.Empty;
                                                isInputNewUpperSite = true;
                                                isInputNewReceiveMan = false;
                                                SoundAlert.PlayWrongSound();
                                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "上一站点取最早扫描网点信息为空，扫描失败");
                                                XtraMessageBox.Show(string.Format("上一站点取最早扫描网点信息为空，如有问题请联系021-55500200咨询。"), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                txtBillCode.Focus();
                                                txtBillCode.SelectAll();
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // A server-side error text from A006 is written back
                                            // and shown in brackets, and the bill is refused.
                                            btnEditUpSiteORrecMan.Text = String.Empty;
                                            isInputNewUpperSite = true;
                                            isInputNewReceiveMan = false;
                                            SoundAlert.PlayWrongSound();
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "上一站点取最早扫描网点接口（A006）返回信息：" + errorMessage);
                                            XtraMessageBox.Show(string.Format("上一站点取最早扫描网点接口（A006）返回信息：【{0}】", errorMessage), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                            txtBillCode.Focus();
                                            txtBillCode.SelectAll();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // An empty reply is reported to the operator as an A006
                                        // timeout, and the bill is refused.
                                        btnEditUpSiteORrecMan.Text = String.Empty;
                                        isInputNewUpperSite = true;
                                        isInputNewReceiveMan = false;
                                        SoundAlert.PlayWrongSound();
                                        drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "上一站点取最早扫描网点接口（A006）请求超时，请重试。");
                                        XtraMessageBox.Show(string.Format("上一站点取最早扫描网点接口（A006）请求超时，请重试。"), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                        txtBillCode.Focus();
                                        txtBillCode.SelectAll();
                                        return;
                                    }
                                }
                                // Grant-records mode. shortcutKey picks what is fetched per bill:
                                // "Ctrl+1" gets the upper site with its balance, and "Ctrl+2" gets
                                // the receive man with balance and then the customer. Any other
                                // value fetches nothing.
                                if (chkBillGrantRecords.Checked)
                                {
                                    if (shortcutKey == "Ctrl+1")
                                    {
                                        if (chkBillGrantRecords.Checked)
                                        {
                                            txtBillCode.Enabled = false;
                                            resultUpSiteAndSiteResidualAmount = string.Empty;
                                            resultUpSiteAndSiteResidualAmount_1 = string.Empty;
                                            // Same thread-and-wait pattern as A006, here filling
                                            // resultUpSiteAndSiteResidualAmount_1.
                                            System.Threading.Thread T1 = new System.Threading.Thread(InvokeUpSiteAndSiteResidualAmount_1);
                                            T1.Start();
                                            while (true)
                                            {
                                                if (!string.IsNullOrEmpty(resultUpSiteAndSiteResidualAmount_1))
                                                {
                                                    resultUpSiteAndSiteResidualAmount = resultUpSiteAndSiteResidualAmount_1;
                                                    break;
                                                }
                                            }
                                            txtBillCode.Enabled = true;
                                            // A literal "failure" reply is reported as missing
                                            // upper-site data (A037) without a status writeback,
                                            // and the scan stops.
                                            if (resultUpSiteAndSiteResidualAmount == "failure")
                                            {
                                                isInputNewUpperSite = true;
                                                upperSite_ResidualAmount = 0;
                                                XtraMessageBox.Show(string.Format("未获取到上一站信息（A037）"), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                txtBillCode.Focus();
                                                txtBillCode.SelectAll();
                                                return;
                                            }
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(resultUpSiteAndSiteResidualAmount))
                                                {
                                                    string errorMessage = string.Empty;
                                                    System.Xml.XmlDocument retDocument = new System.Xml.XmlDocument();
                                                    retDocument.LoadXml(resultUpSiteAndSiteResidualAmount);
                                                    System.Xml.XmlNode errorNode = retDocument.SelectSingleNode("/error/reason");
                                                    if (errorNode != null)
                                                    {
                                                        errorMessage = errorNode.InnerText;
                                                    }
                                                    if (string.IsNullOrEmpty(errorMessage))
                                                    {
                                                        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                                                        doc.LoadXml(resultUpSiteAndSiteResidualAmount);
                                                        System.Xml.XmlNode a = doc.SelectSingleNode("/Success/d/p/a");
                                                        System.Xml.XmlNode b = doc.SelectSingleNode("/Success/d/p/b");
                                                        System.Xml.XmlNode c = doc.SelectSingleNode("/Success/d/p/c");
                                                        System.Xml.XmlNode d = doc.SelectSingleNode("/Success/d/p/d");
                                                        // In the A037 reply, node d is the residual amount.
                                                        // All four nodes are needed before the site and scan
                                                        // type are taken.
                                                        if (a != null && b != null && c != null && d != null)
                                                        {
                                                            upperSiteId = a.InnerText;
                                                            upperSiteCode = b.InnerText;
                                                            upperSite = c.InnerText;
                                                            if (d != null)
                                                            {
                                                                upperSite_ResidualAmount = Convert.ToDecimal(d.InnerText);
                                                            }
                                                            btnEditUpSiteORrecMan.Text = upperSite;
                                                            currentlyScanType = ScanTypeHelper.EnumScanType.称重到件扫描.ToString().Substring(2, 2);
                                                        }
                                                        resultUpSiteAndSiteResidualAmount = string.Empty;
                                                        // The amount is used only for this test and is then
                                                        // set back to 0 either way. For example, -5 refuses
                                                        // the bill, while 0 or 12 lets it continue.
                                                        if (upperSite_ResidualAmount >= 0)
                                                        {
                                                            upperSite_ResidualAmount = 0;
                                                        }
                                                        else
                                                        {
                                                            upperSite_ResidualAmount = 0;
                                                            SoundAlert.PlayWrongSound();
                                                            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "上一站点：" + upperSite + "结算余额不足，不能进行扫描。");
                                                            XtraMessageBox.Show(string.Format("【{0}】 结算余额不足，不能进行扫描。", upperSite), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                            btnEditUpSiteORrecMan.Text = String.Empty;
                                                            txtBillCode.Focus();
                                                            txtBillCode.SelectAll();
                                                            return;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A "无数据" (no data) error is not reported here, but
                                                        // the upper site cleared at the start of this
                                                        // handler stays empty, so the required-sender check
                                                        // further down still refuses the bill.
                                                        if (errorMessage.Contains("无数据"))
                                                        {
                                                            upperSite_ResidualAmount = 0;
                                                        }
                                                        else
                                                        {
                                                            // Any other A037 error text is written back and
                                                            // shown, and the bill is refused.
                                                            upperSite_ResidualAmount = 0;
                                                            SoundAlert.PlayWrongSound();
                                                            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "智能识别上一站及上一站网点余额接口（AO37）返回信息：" + errorMessage);
                                                            XtraMessageBox.Show(string.Format("智能识别上一站及上一站网点余额接口（AO37）返回信息：【{0}】", errorMessage), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                            txtBillCode.Focus();
                                                            txtBillCode.SelectAll();
                                                            return;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        // An empty A037 reply is reported as a timeout; the
                                                        // message and return sit inside a try whose catch is
                                                        // empty.
                                                        isInputNewUpperSite = true;
                                                        upperSite_ResidualAmount = 0;
                                                        SoundAlert.PlayWrongSound();
                                                        drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "智能识别上一站及上一站网点余额接口（AO37）请求超时，请重试。");
                                                        XtraMessageBox.Show(string.Format("智能识别上一站及上一站网点余额接口（AO37）请求超时，请重试。"), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                        txtBillCode.Focus();
                                                        txtBillCode.SelectAll();
                                                        return;
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (shortcutKey == "Ctrl+2")
                                    {
                                        // Ctrl+2 fetches the receive man and their balance (A038),
                                        // then the customer from the grant records (A011). Both
                                        // use the thread-and-wait pattern.
                                        if (chkBillGrantRecords.Checked)
                                        {
                                            txtBillCode.Enabled = false;
                                            resultRecManAndRecManResidualAmount = string.Empty;
                                            resultRecManAndRecManResidualAmount_1 = string.Empty;
                                            System.Threading.Thread T2 = new System.Threading.Thread(InvokeRecManAndRecManResidualAmount_1);
                                            T2.Start();
                                            while (true)
                                            {
                                                if (!string.IsNullOrEmpty(resultRecManAndRecManResidualAmount_1))
                                                {
                                                    resultRecManAndRecManResidualAmount = resultRecManAndRecManResidualAmount_1;
                                                    break;
                                                }
                                            }
                                            txtBillCode.Enabled = true;
                                            if (!string.IsNullOrEmpty(resultRecManAndRecManResidualAmount))
                                            {
                                                string errorMessage = string.Empty;
                                                System.Xml.XmlDocument retDocument = new System.Xml.XmlDocument();
                                                retDocument.LoadXml(resultRecManAndRecManResidualAmount);
                                                System.Xml.XmlNode errorNode = retDocument.SelectSingleNode("/error/reason");
                                                if (errorNode != null)
                                                {
                                                    errorMessage = errorNode.InnerText;
                                                }
                                                if (string.IsNullOrEmpty(errorMessage))
                                                {
                                                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                                                    doc.LoadXml(resultRecManAndRecManResidualAmount);
                                                    System.Xml.XmlNode a = doc.SelectSingleNode("/Success/d/p/a");
                                                    System.Xml.XmlNode b = doc.SelectSingleNode("/Success/d/p/b");
                                                    System.Xml.XmlNode c = doc.SelectSingleNode("/Success/d/p/c");
                                                    System.Xml.XmlNode d = doc.SelectSingleNode("/Success/d/p/d");
                                                    // In the A038 reply, nodes a to d are the receive
                                                    // man's id, code, name and amount. They are only
                                                    // looked at when all four nodes exist.
                                                    if (a != null && b != null && c != null && d != null)
                                                    {
                                                        // All four empty means no receive man and refuses
                                                        // the bill; all four filled is accepted; any mix is
                                                        // refused as incomplete, and the raw reply is shown
                                                        // so it can be passed on to support.
                                                        if (a.InnerText == "" && b.InnerText == "" && c.InnerText == "" && d.InnerText == "")
                                                        {
                                                            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "未获取到收件员信息，不能扫描!");
                                                            XtraMessageBox.Show(string.Format("未获取到收件员信息，不能扫描!"), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                            return;
                                                        }
                                                        if ((a.InnerText != "") && (b.InnerText != "") && (c.InnerText != "") && d.InnerText != "")
                                                        {
                                                            receiveManId = a.InnerText;
                                                            receiveManCode = b.InnerText;
                                                            receiveMan = c.InnerText;
                                                            if (d != null)
                                                            {
                                                                receiveMan_ResidualAmount = Convert.ToDecimal(d.InnerText);
                                                            }
                                                            btnEditUpSiteORrecMan.Text = receiveMan;
                                                            currentlyScanType = ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2);
                                                        }
                                                        else
                                                        {
                                                            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "获取到的收件员信息不全，不能扫描! ");
                                                            XtraMessageBox.Show(string.Format("获取到的收件员信息不全，不能扫描!  请联系 QQ:100000001。请将下列异常信息截图发给技术支持：\r\n{0}", resultRecManAndRecManResidualAmount), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                            return;
                                                        }
                                                    }
                                                    resultRecManAndRecManResidualAmount = string.Empty;
                                                    // normalBalanceDic remembers receive-man codes whose
                                                    // account has already passed. Once a code is marked
                                                    // true, the empty braces skip the account service
                                                    // for later bills of that receive man.
                                                    if (normalBalanceDic.ContainsKey(receiveManCode) && normalBalanceDic[receiveManCode])
                                                    { }
                                                    else
                                                    {
                                                        txtBillCode.Enabled = false;
                                                        // A synchronous account query on the UI thread with
                                                        // the box disabled. Data.Status == 1 means
                                                        // insufficient balance and refuses the bill; a null
                                                        // Data shows the service Message, or a default text
                                                        // when that is empty.
                                                        var individualAccount = ThrallService.QuerySiteAccountInfoBySiteIdAndUserCode(UserInfo.CompanyId, receiveManCode);
                                                        txtBillCode.Enabled = true;
                                                        if (individualAccount != null)
                                                        {
                                                            if (individualAccount.Data != null)
                                                            {
                                                                if (individualAccount.Data.Status == 1)
                                                                {
                                                                    string strMsg = "收件员：" + receiveMan + "结算余额不足，不能进行扫描。";
                                                                    ThrallBalanceErrorShow(strMsg);
                                                                    return;
                                                                }
                                                                // Only a passing account is cached; a refused
                                                                // receive man is queried again on the next bill.
                                                                normalBalanceDic[receiveManCode] = true;
                                                                receiveMan_ResidualAmount = 0;
                                                            }
                                                            else
                                                            {
                                                                string ErrorMsg = string.IsNullOrEmpty(individualAccount.Message) ? "业务员余额接口返回异常" : individualAccount.Message;
                                                                string strMsg = "业务员余额接口返回信息：" + ErrorMsg;
                                                                ThrallBalanceErrorShow(strMsg);
                                                                return;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            string strMsg = "业务员余额接口返回异常";
                                                            ThrallBalanceErrorShow(strMsg);
                                                            return;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A "无数据" error is tolerated here; the receive man
                                                    // cleared at the start of this handler then decides
                                                    // at the required-sender check.
                                                    if (errorMessage.Contains("无数据"))
                                                    {
                                                        receiveMan_ResidualAmount = 0;
                                                    }
                                                    else
                                                    {
                                                        receiveMan_ResidualAmount = 0;
                                                        SoundAlert.PlayWrongSound();
                                                        drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "智能识别收件员及收件员余额接口（AO38）返回信息：" + errorMessage);
                                                        XtraMessageBox.Show(string.Format("智能识别收件员及收件员余额接口（AO38）返回信息：【{0}】", errorMessage), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                        txtBillCode.Focus();
                                                        txtBillCode.SelectAll();
                                                        return;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // An empty A038 reply is reported as a timeout and
                                                // the bill is refused.
                                                receiveMan_ResidualAmount = 0;
                                                SoundAlert.PlayWrongSound();
                                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "智能识别收件员及收件员余额接口（AO38）请求超时，请重试。");
                                                XtraMessageBox.Show(string.Format("智能识别收件员及收件员余额接口（AO38）请求超时，请重试。"), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                txtBillCode.Focus();
                                                txtBillCode.SelectAll();
                                                return;
                                            }
                                            txtBillCode.Enabled = true;
                                        }
                                        // The customer lookup runs after the receive man is
                                        // settled. Nodes l, m and n of the reply give the customer
                                        // name, code and id.
                                        if (chkBillGrantRecords.Checked)
                                        {
                                            txtBillCode.Enabled = false;
                                            resultCustomerFromGrantRecords = string.Empty;
                                            resultCustomerFromGrantRecords_1 = string.Empty;
                                            System.Threading.Thread T2 = new System.Threading.Thread(InvokeCustomerFromGrantRecords_1);
                                            T2.Start();
                                            while (true)
                                            {
                                                if (!string.IsNullOrEmpty(resultCustomerFromGrantRecords_1))
                                                {
                                                    resultCustomerFromGrantRecords = resultCustomerFromGrantRecords_1;
                                                    break;
                                                }
                                            }
                                            txtBillCode.Enabled = true;
                                            if (!string.IsNullOrEmpty(resultCustomerFromGrantRecords))
                                            {
                                                string errorMessage = string.Empty;
                                                System.Xml.XmlDocument retDocument = new System.Xml.XmlDocument();
                                                retDocument.LoadXml(resultCustomerFromGrantRecords);
                                                System.Xml.XmlNode errorNode = retDocument.SelectSingleNode("/error/reason");
                                                if (errorNode != null)
                                                {
                                                    errorMessage = errorNode.InnerText;
                                                }
                                                if (string.IsNullOrEmpty(errorMessage))
                                                {
                                                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                                                    doc.LoadXml(resultCustomerFromGrantRecords);
                                                    System.Xml.XmlNode a = doc.SelectSingleNode("/Success/d/p/l");
                                                    System.Xml.XmlNode b = doc.SelectSingleNode("/Success/d/p/m");
                                                    System.Xml.XmlNode c = doc.SelectSingleNode("/Success/d/p/n");
                                                    if (a != null && b != null && c != null)
                                                    {
                                                        customerName = a.InnerText;
                                                        customerCode = b.InnerText;
                                                        customerId = c.InnerText;
                                                    }
                                                    resultCustomerFromGrantRecords = string.Empty;
                                                    // The customer button is filled only when both the
                                                    // id and the name are non-empty. The customer fields
                                                    // are saved on the entity later only when customerId
                                                    // is non-empty.
                                                    if ((customerId != "") && (customerName != ""))
                                                    {
                                                        btnEditCustomer.Text = customerName;
                                                    }
                                                }
                                                else
                                                {
                                                    // An A011 error text clears the customer button, is
                                                    // written back and shown, and stops the bill.
                                                    btnEditCustomer.Text = String.Empty;
                                                    SoundAlert.PlayWrongSound();
                                                    drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "客户信息取运单发放记录接口（A011）返回信息：" + errorMessage);
                                                    XtraMessageBox.Show(string.Format("客户信息取运单发放记录接口（A011）返回信息：【{0}】，请联系电话021-55500200解决。", errorMessage), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                    txtBillCode.Focus();
                                                    txtBillCode.SelectAll();
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                btnEditCustomer.Text = String.Empty;
                                                SoundAlert.PlayWrongSound();// 播放提示音
                                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "客户信息取运单发放记录接口（A011）请求超时，请重试。");
                                                XtraMessageBox.Show(string.Format("客户信息取运单发放记录接口（A011）请求超时，请重试。"), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                txtBillCode.Focus();
                                                txtBillCode.SelectAll();
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            // Required sender: whatever path ran, an empty upper-site/receive-man
                            // button stops the scan here. This also catches the cleared selections
                            // of grant-records and earliest-site modes when their lookups produced
                            // nothing.
                            if (string.IsNullOrEmpty(btnEditUpSiteORrecMan.Text))
                            {
                                SoundAlert.PlayWrongSound();
                                // 回写中通接口 S20150918
                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "扫描失败，网点/收件员必须选择。");
                                XtraMessageBox.Show("网点/收件员必须选择。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                txtBillCode.Focus();
                                txtBillCode.SelectAll();
                                return;
                            }
                            // 校验上一站点/收件员余额
                            if (DotNet.Utilities.BaseSystemInfo.OnInternet)
                            {
                                // Outside grant-records mode the isInputNew* flags choose the
                                // balance check: a new upper site only, or a new receive man only.
                                // Both flags equal means no check runs.
                                if (!chkBillGrantRecords.Checked)
                                {
                                    // Site balance (A023), using the same thread-and-wait pattern
                                    // as the other lookups.
                                    if (isInputNewUpperSite && !isInputNewReceiveMan)
                                    {
                                        txtBillCode.Enabled = false;
                                        resultSiteResidualAmount = string.Empty;
                                        resultSiteResidualAmount_1 = string.Empty;
                                        System.Threading.Thread T3 = new System.Threading.Thread(InvokeSiteResidualAmount_1);
                                        T3.Start();
                                        while (true)
                                        {
                                            if (!string.IsNullOrEmpty(resultSiteResidualAmount_1))
                                            {
                                                resultSiteResidualAmount = resultSiteResidualAmount_1;
                                                break;
                                            }
                                        }
                                        txtBillCode.Enabled = true;
                                        if (!string.IsNullOrEmpty(resultSiteResidualAmount))
                                        {
                                            string errorMessage = string.Empty;
                                            System.Xml.XmlDocument retDocument = new System.Xml.XmlDocument();
                                            retDocument.LoadXml(resultSiteResidualAmount);
                                            System.Xml.XmlNode errorNode = retDocument.SelectSingleNode("/error/reason");
                                            if (errorNode != null)
                                            {
                                                errorMessage = errorNode.InnerText;
                                            }
                                            if (string.IsNullOrEmpty(errorMessage))
                                            {
                                                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                                                doc.LoadXml(resultSiteResidualAmount);
                                                System.Xml.XmlNode a = doc.SelectSingleNode("/Success/d/p/a");
                                                System.Xml.XmlNode b = doc.SelectSingleNode("/Success/d/p/b");
                                                System.Xml.XmlNode c = doc.SelectSingleNode("/Success/d/p/c");
                                                System.Xml.XmlNode d = doc.SelectSingleNode("/Success/d/p/d");
                                                if (a != null && b != null && c != null && d != null)
                                                {
                                                    // In the A023 reply, node d is the open-account flag
                                                    // and node c the amount. This differs from A037,
                                                    // where d is the amount.
                                                    upperSite_IsOpenAccount = d.InnerText;
                                                    upperSite_ResidualAmount = Convert.ToDecimal(c.InnerText);
                                                }
                                                else
                                                {
                                                    // Missing nodes are treated as a closed account with
                                                    // zero amount, which lets the bill pass below.
                                                    upperSite_IsOpenAccount = "0";
                                                    upperSite_ResidualAmount = 0;
                                                }
                                                resultSiteResidualAmount = string.Empty;
                                                // An open account ("1") with an amount of 0 or more,
                                                // or a closed account ("0"), passes and clears both
                                                // flags, so later bills with the same site skip the
                                                // call. An open account with a negative amount
                                                // refuses the bill. Any other flag value neither
                                                // passes nor refuses and leaves the flags set.
                                                if (upperSite_IsOpenAccount == "1")
                                                {
                                                    if (upperSite_ResidualAmount >= 0)
                                                    {
                                                        isInputNewUpperSite = false;
                                                        isInputNewReceiveMan = false;
                                                        upperSite_ResidualAmount = 0;
                                                    }
                                                    else
                                                    {
                                                        isInputNewUpperSite = true;
                                                        isInputNewReceiveMan = false;
                                                        upperSite_ResidualAmount = 0;
                                                        SoundAlert.PlayWrongSound();
                                                        drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "上一站点：" + upperSite + "结算余额不足，不能进行扫描。");
                                                        XtraMessageBox.Show(string.Format("【{0}】 结算余额不足，不能进行扫描。", upperSite), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                        btnEditUpSiteORrecMan.Text = String.Empty;
                                                        txtBillCode.Focus();
                                                        txtBillCode.SelectAll();
                                                        return;
                                                    }
                                                }
                                                else if (upperSite_IsOpenAccount == "0")
                                                {
                                                    isInputNewUpperSite = false;
                                                    isInputNewReceiveMan = false;
                                                    upperSite_ResidualAmount = 0;
                                                }
                                            }
                                            else
                                            {
                                                // A "无数据" reply from A023 counts as a pass and
                                                // clears both flags.
                                                if (errorMessage.Contains("无数据"))
                                                {
                                                    isInputNewUpperSite = false;
                                                    isInputNewReceiveMan = false;
                                                    upperSite_ResidualAmount = 0;
                                                }
                                                else
                                                {
                                                    isInputNewUpperSite = true;
                                                    isInputNewReceiveMan = false;
                                                    upperSite_ResidualAmount = 0;
                                                    SoundAlert.PlayWrongSound();
                                                    drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "网点余额接口（AO23）返回信息：" + errorMessage);
                                                    XtraMessageBox.Show(string.Format("网点余额接口（AO23）返回信息：【{0}】", errorMessage), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                    txtBillCode.Focus();
                                                    txtBillCode.SelectAll();
                                                    return;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // An empty A023 reply is reported as a timeout and
                                            // keeps isInputNewUpperSite set, so the check runs
                                            // again on the next bill.
                                            isInputNewUpperSite = true;
                                            isInputNewReceiveMan = false;
                                            upperSite_ResidualAmount = 0;
                                            SoundAlert.PlayWrongSound();
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "网点余额接口（AO23）请求超时，请重试。");
                                            XtraMessageBox.Show(string.Format("网点余额接口（AO23）请求超时，请重试。"), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                            txtBillCode.Focus();
                                            txtBillCode.SelectAll();
                                            return;
                                        }
                                    }
                                    else if (!isInputNewUpperSite && isInputNewReceiveMan)
                                    {
                                        // Receive-man balance outside grant-records mode. It
                                        // shares the normalBalanceDic cache with the Ctrl+2 path,
                                        // so a code cached there is not queried again here.
                                        if (normalBalanceDic.ContainsKey(receiveManCode) && normalBalanceDic[receiveManCode])
                                        {
                                        }
                                        else
                                        {
                                            txtBillCode.Enabled = false;
                                            var individualAccount = ThrallService.QuerySiteAccountInfoBySiteIdAndUserCode(UserInfo.CompanyId, receiveManCode);
                                            txtBillCode.Enabled = true;
                                            if (individualAccount != null)
                                            {
                                                if (individualAccount.Data != null)
                                                {
                                                    // Status 1 refuses the bill and leaves the flags
                                                    // set, so the next bill of this receive man queries
                                                    // again.
                                                    if (individualAccount.Data.Status == 1)
                                                    {
                                                        string strMsg = "收件员：" + receiveMan + "结算余额不足，不能进行扫描。";
                                                        ThrallBalanceErrorShow(strMsg);
                                                        return;
                                                    }
                                                    // A passing account is cached and both flags are
                                                    // cleared.
                                                    normalBalanceDic[receiveManCode] = true;
                                                    isInputNewUpperSite = false;
                                                    isInputNewReceiveMan = false;
                                                    receiveMan_ResidualAmount = 0;
                                                }
                                                else
                                                {
                                                    string ErrorMsg = string.IsNullOrEmpty(individualAccount.Message) ? "业务员余额接口返回异常" : individualAccount.Message;
                                                    string strMsg = "业务员余额接口返回信息：" + ErrorMsg;
                                                    ThrallBalanceErrorShow(strMsg);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                string strMsg = "业务员余额接口返回异常";
                                                ThrallBalanceErrorShow(strMsg);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            // The chute number is taken afresh for each bill.
                            Slogan = string.Empty;
                            // Smart destination lookup, online only. It replaces the destination
                            // cleared at the start of this handler and also yields the chute
                            // number kept in Slogan for the sorting-line step.
                            if (chkDispatchSite.Checked)
                            {
                                if (DotNet.Utilities.BaseSystemInfo.OnInternet)
                                {
                                    try
                                    {
                                        // The request body is the trimmed bill code, the
                                        // operator's site id and the current shift code,
                                        // serialized to JSON.
                                        var dataSourceBase = new
                                        {
                                            billCode = txtBillCode.Text.Trim(),
                                            siteId = DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyId,
                                            classCode = classCode
                                        };
                                        var retjson = OrderRequest.Send(JsonConvert.SerializeObject(dataSourceBase), DrarelorInterfaceUrlUtil.GetDescUrl, System.Text.Encoding.UTF8, true, "YOUR_APP_SECRET", "GET_DISP_INFO_FROM_MYSQL", "drarelor");
                                        // The reply text is deserialized into DispatchSiteResult.
                                        // A reply that cannot be read this way throws and is
                                        // handled by the catch below.
                                        DispatchSiteResult resultModel =
                                            (DispatchSiteResult)JsonConvert.DeserializeObject(retjson.ToString(), typeof(DispatchSiteResult));
                                        // Success needs statusCode "SUCCESS" and a non-null
                                        // result. Either failure writes back the server message
                                        // and stops the bill; a dialog and the wrong sound appear
                                        // only outside auto mode.
                                        if (resultModel.statusCode == "SUCCESS")
                                        {
                                            if (resultModel.result != null)
                                            {
                                                DotNet.Business.BaseOrganizeManager bll = new DotNet.Business.BaseOrganizeManager(dbHelperForDrarelorUserCenter);
                                                DotNet.Model.BaseOrganizeEntity orgEntity = bll.GetObjectByCode(resultModel.result.siteCode.ToString());
                                                // dispatchSiteId is set only when the code matches
                                                // an enabled local site. Otherwise it stays empty,
                                                // and the entity later gets no DISPATCH_SITE fields
                                                // even though the code and name are shown here.
                                                if (orgEntity != null && orgEntity.Enabled == 1)
                                                {
                                                    dispatchSiteId = orgEntity.Id.ToString();
                                                }
                                                dispatchSiteCode = resultModel.result.siteCode.ToString();

                                                // Two destination writebacks are made: first the
                                                // site code, then the chute number from lbNumBer,
                                                // whose status text notes that it may be empty when
                                                // not configured.
                                                drarelorCom.WritebackDRARELORWriterDestination(txtBillCode.Text.Trim(), dispatchSiteCode, true, "目的地编号返回成功");
                                                // tipNumber is shown in lbNumBer and copied into
                                                // Slogan, which the sorting-line step sends further
                                                // down.
                                                lbNumBer.Text = resultModel.result.tipNumber.ToString();
                                                Slogan = resultModel.result.tipNumber.ToString();
                                                //获取到格口号的时间
                                                DRARELOR.GatewayAgent.LogUtil.WriteInfo(Slogan + ",获取到格口号的时间：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
                                                drarelorCom.WritebackDRARELORWriterDestination(txtBillCode.Text.Trim(), lbNumBer.Text, true, "数字报层返回成功，如果为空是因为没有配置");
                                                dispatchSite = resultModel.result.siteName.ToString();
                                                btnEditDispatchSite.Text = dispatchSite;
                                                // Something is spoken here only when voice play and
                                                // only-number are both checked. Old voice appends
                                                // "层" to the number. An empty number falls back to
                                                // the site name.
                                                if (chkVoicePlay.Checked)
                                                {
                                                    if (chkOldVoicePlay.Checked)
                                                    {
                                                        if (chkOnlyVoicePlayNumber.Checked)
                                                        {
                                                            if (!string.IsNullOrEmpty(lbNumBer.Text.ToString()))
                                                            {
                                                                voicePlayText = lbNumBer.Text + "层";
                                                                GetVoicePlay(voicePlayText);
                                                            }
                                                            else
                                                            {
                                                                if (!string.IsNullOrEmpty(dispatchSite.ToString()))
                                                                {
                                                                    voicePlayText = dispatchSite.ToString();
                                                                    GetVoicePlay(voicePlayText);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (chkOnlyVoicePlayNumber.Checked)
                                                        {
                                                            if (!string.IsNullOrEmpty(lbNumBer.Text.ToString()))
                                                            {
                                                                voicePlayText = lbNumBer.Text;
                                                                GetVoicePlay(voicePlayText);
                                                            }
                                                            else
                                                            {
                                                                if (!string.IsNullOrEmpty(dispatchSite.ToString()))
                                                                {
                                                                    voicePlayText = dispatchSite.ToString();
                                                                    GetVoicePlay(voicePlayText);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A non-null status but missing result data is
                                                // handled like an outright failure: silent in auto
                                                // mode, with a dialog otherwise.
                                                if (!rdbAuto.Checked)
                                                {
                                                    SoundAlert.PlayWrongSound();
                                                    drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "已勾选智能识别目的网点功能，此单号未能识别出目的网点信息，原因：" + resultModel.message);
                                                    XtraMessageBox.Show(string.Format("此单号未能识别出目的网点信息。\r\n原因:{0}", resultModel.message), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                    txtBillCode.Focus();
                                                    txtBillCode.SelectAll();
                                                    return;
                                                }
                                                else
                                                {
                                                    drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "已勾选智能识别目的网点功能，此单号未能识别出目的网点信息，原因：" + resultModel.message);
                                                    txtBillCode.Focus();
                                                    txtBillCode.SelectAll();
                                                    return;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (!rdbAuto.Checked)
                                            {
                                                SoundAlert.PlayWrongSound();
                                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "已勾选智能识别目的网点功能，此单号未能识别出目的网点信息，原因：" + resultModel.message);
                                                XtraMessageBox.Show(string.Format("此单号未能识别出目的网点信息。\r\n原因:{0}", resultModel.message), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                                txtBillCode.Focus();
                                                txtBillCode.SelectAll();
                                                return;
                                            }
                                            else
                                            {
                                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "已勾选智能识别目的网点功能，此单号未能识别出目的网点信息，原因：" + resultModel.message);
                                                txtBillCode.Focus();
                                                txtBillCode.SelectAll();
                                                return;
                                            }
                                        }
                                        txtBillCode.Enabled = true;
                                    }
                                    catch (Exception exp)
                                    {
                                        // Any exception in the lookup clears the whole
                                        // destination, so the next bill cannot reuse a stale site,
                                        // and stops the bill; the dialog appears only outside auto
                                        // mode.
                                        if (!rdbAuto.Checked)
                                        {
                                            SoundAlert.PlayWrongSound();
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "已勾选智能识别目的网点功能，接口调用失败");
                                            XtraMessageBox.Show("获取目的网点信息失败：" + exp.Message + "。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                            dispatchSiteId = String.Empty;
                                            dispatchSiteCode = String.Empty;
                                            dispatchSite = String.Empty;
                                            btnEditDispatchSite.Text = String.Empty;
                                            txtBillCode.Focus();
                                            txtBillCode.SelectAll();
                                            return;
                                        }
                                        else
                                        {
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "已勾选智能识别目的网点功能，接口调用失败");
                                            dispatchSiteId = String.Empty;
                                            dispatchSiteCode = String.Empty;
                                            dispatchSite = String.Empty;
                                            btnEditDispatchSite.Text = String.Empty;
                                            txtBillCode.Focus();
                                            txtBillCode.SelectAll();
                                            return;
                                        }
                                    }
                                }
                            }
                            // Required destination. Manual mode needs a site code entered earlier,
                            // and smart mode needs the lookup above to have filled the button.
                            if (string.IsNullOrEmpty(btnEditDispatchSite.Text))
                            {
                                SoundAlert.PlayWrongSound();
                                // 回写中通接口 S20150918
                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "扫描失败，目的网点必须选择");
                                XtraMessageBox.Show("目的网点必须选择。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                txtBillCode.Focus();
                                txtBillCode.SelectAll();
                                return;
                            }
                            // Pricing depends on the scan type. Arrival scans price the transfer
                            // fee (bag or general), the scan fee and the receivable dispatch fee;
                            // pickup scans price only the salesman quote (bag or general). After
                            // each CalculatePrice call the code reads calcPriceRuleDt to see
                            // whether a rule matched and transferFee to see what resulted.
                            if (!chkNoCalcFee.Checked)
                            {
                                if (currentlyScanType == ScanTypeHelper.EnumScanType.称重到件扫描.ToString().Substring(2, 2))
                                {
                                    // Bag numbers try the bag transfer fee first. When
                                    // calcPriceRuleDt is null or empty, the general transfer quote
                                    // is priced instead.
                                    if (DRARELOR.Scan.Business.UCHelper.IsBagBillCode(strBillCode))
                                    {
                                        CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.包号中转费));
                                        if (calcPriceRuleDt != null && calcPriceRuleDt.Rows.Count > 0)
                                        {
                                            // A zero transfer fee only plays the wrong sound and
                                            // writes back a failed status; the scan is not stopped
                                            // and the row is recorded with a fee of 0.
                                            if (transferFee == 0)
                                            {
                                                SoundAlert.PlayWrongSound();
                                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "未勾选暂不计费功能");
                                            }
                                        }
                                        else
                                        {
                                            CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.中转费报价));
                                            if (transferFee == 0)
                                            {
                                                SoundAlert.PlayWrongSound();
                                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "未勾选暂不计费功能");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.中转费报价));
                                        if (transferFee == 0)
                                        {
                                            SoundAlert.PlayWrongSound();
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "未勾选暂不计费功能");
                                        }
                                    }
                                    // Scan fee and receivable dispatch fee are priced for every
                                    // arrival scan, whichever transfer-fee rule applied.
                                    CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.扫描费));//扫描费计费
                                    CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.应收派件费报价));//应收派件费计费
                                }
                                else if (currentlyScanType == ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2))
                                {
                                    // upperSiteId takes the receive man's id before pickup
                                    // pricing, so for the rest of this scan that field holds the
                                    // receive man's id.
                                    upperSiteId = receiveManId;
                                    if (DRARELOR.Scan.Business.UCHelper.IsBagBillCode(strBillCode))
                                    {
                                        CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.业务员包号中转费));
                                        if (calcPriceRuleDt != null && calcPriceRuleDt.Rows.Count > 0)
                                        {
                                            if (transferFee == 0)
                                            {
                                                SoundAlert.PlayWrongSound();
                                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "未勾选暂不计费功能");
                                            }
                                        }
                                        else
                                        {
                                            CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.业务员报价));
                                            if (transferFee == 0)
                                            {
                                                SoundAlert.PlayWrongSound();
                                                drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "未勾选暂不计费功能");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.业务员报价));
                                        if (transferFee == 0)
                                        {
                                            SoundAlert.PlayWrongSound();
                                            drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "未勾选暂不计费功能");
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // With "no charge for now" checked, the same pricing runs without
                                // the zero-fee warnings.
                                if (currentlyScanType == ScanTypeHelper.EnumScanType.称重到件扫描.ToString().Substring(2, 2))
                                {
                                    if (DRARELOR.Scan.Business.UCHelper.IsBagBillCode(strBillCode))
                                    {
                                        CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.包号中转费));
                                        // Here the fallback to the general quote happens only when
                                        // calcPriceRuleDt is non-null and empty; a null table
                                        // keeps the bag result. The pickup branch below also falls
                                        // back on null.
                                        if (calcPriceRuleDt != null)
                                        {
                                            if (!(calcPriceRuleDt.Rows.Count > 0))
                                            {
                                                CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.中转费报价));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.中转费报价));
                                    }
                                    CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.扫描费));//扫描费计费
                                    CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.应收派件费报价));//应收派件费计费
                                }
                                else if (currentlyScanType == ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2))
                                {
                                    // Same reassignment as in the charged pickup path, so pricing
                                    // sees the receive man's id in upperSiteId.
                                    upperSiteId = receiveManId;
                                    if (DRARELOR.Scan.Business.UCHelper.IsBagBillCode(strBillCode))
                                    {
                                        CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.业务员包号中转费));
                                        if (!(calcPriceRuleDt != null && calcPriceRuleDt.Rows.Count > 0))
                                        {
                                            CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.业务员报价));
                                        }
                                    }
                                    else
                                    {
                                        CalculatePrice(FeeTypeHelper.GetEnumDescription(FeeTypeHelper.EnumFeeType.业务员报价));
                                    }
                                }
                            }
                            // 是否实名到件
                            if (chkIsReal.Checked)
                            {
                                // Real-name check. A status of false shows the service message and
                                // stops the bill.
                                var ret = DRARELOR.Scan.Utilities.CommonValidate.GetIsCheckRealName(strBillCode);
                                if (ret != null)
                                {
                                    if (ret.status)
                                    {
                                        // canRealname gives "可实名". If real naming is not possible
                                        // and mustRealname is 1, the bill is refused. If it is not
                                        // possible and mustRealname is anything else, the bill
                                        // continues as "未实名".
                                        if (ret.result.canRealname)
                                        {
                                            RealNameStatus = "可实名";
                                        }
                                        else
                                        {
                                            if (!ret.result.canRealname&&ret.result.mustRealname==1)
                                            {
                                                var ErrorMsg= $"{strBillCode}未实名，请先按操作标准完成实名登记才能揽收";
                                                XtraMessageBox.Show(ErrorMsg, "提示", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
                                                return;
                                            }
                                            if (!ret.result.canRealname && ret.result.mustRealname != 1)
                                            {
                                                RealNameStatus = "未实名";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        XtraMessageBox.Show(ret.message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // With the check off, the status column is left empty for this
                                // bill.
                                RealNameStatus = "";
                            }
                            //打开开关
                            try
                            {
                                // When openHere is set, the chute number is sent to the sorting
                                // line before the bill is recorded. An empty Slogan stops the
                                // bill, and DataSourcesType only chooses which of the two messages
                                // is shown.
                                if (openHere)
                                {
                                    if (DataSourcesType == "报层号")
                                    {
                                        if (string.IsNullOrWhiteSpace(Slogan))
                                        {
                                            XtraMessageBox.Show("报层数据为空,请检查报层数据!", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (string.IsNullOrWhiteSpace(Slogan))
                                        {
                                            XtraMessageBox.Show("格口数据为空,请检查分拣线数据!", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                            return;
                                        }
                                    }
                                    // BuildSlogan turns the chute number into the instruction
                                    // string and SendInstruct sends it. The send time is logged
                                    // next to the earlier receive time, so the two can be
                                    // compared.
                                    string instructionStr = PLCScoket.BuildSlogan(Slogan);
                                    //格口号开始下发时间
                                    DRARELOR.GatewayAgent.LogUtil.WriteInfo(Slogan + ",格口号开始下发时间：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
                                    string retmessage = PLCScoket.SendInstruct(instructionStr);
                                    // The reply is compared case-insensitively. "timeout" only
                                    // shows a dialog asking to delete the entered bill, and the
                                    // bill is still recorded. Any other reply except "ok" stops
                                    // the bill.
                                    if (retmessage.ToLower() == "timeout")
                                    {
                                        XtraMessageBox.Show("上一命令格口无响应,请删除已录入单号!", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    }
                                    else if (retmessage.ToLower() != "ok")
                                    {
                                        XtraMessageBox.Show(retmessage + "!", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Exceptions from the sorting-line step are only logged, and the
                                // bill goes on to be recorded.
                                DRARELOR.GatewayAgent.LogUtil.WriteInfo("下发格口错误：" + ex.ToString());
                            }
                            // Pickup scans in bar-gun mode are checked for interception before
                            // recording; an intercepted bill is announced, shown and not recorded.
                            if (currentlyScanType == ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2))
                            {
                                if (rdbDefault.Checked)
                                {
                                    if (CommonValidate.CheckIntercept(txtBillCode.Text.Trim()))
                                    {
                                        voicePlayText = "拦截件" + DRARELOR.Scan.Utilities.BillCodeFilter.GetSubBillCode(txtBillCode.Text);
                                        GetVoicePlay(voicePlayText);
                                        XtraMessageBox.Show(txtBillCode.Text + ",拦截件不录入系统!。", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                            }
                            // The grid's data source is the DataTable that holds all rows of this
                            // form, keyed by the 运单编号 column.
                            DataTable gridDt = this.gridControlSiteFeeScan.DataSource as DataTable;
                            // Single quotes are doubled for the DataTable filter syntax, so O'1
                            // becomes 'O''1' and cannot break the expression.
                            DataRow[] siteFeeScanRows = gridDt.Select(String.Format(" 运单编号='{0}' ", strBillCode.Replace("'", "''")));
                            // An existing row is overwritten in place. This happens for duplicates
                            // let through in auto or vision mode, so a repeated bill keeps one row
                            // holding the latest values.
                            if (siteFeeScanRows.Length > 0)
                            {
                                siteFeeScanRows[0]["运单编号"] = strBillCode;
                                siteFeeScanRows[0]["实名状态"] = RealNameStatus;
                                siteFeeScanRows[0]["袋号"] = strBagNo;
                                siteFeeScanRows[0]["收件员"] = receiveMan;
                                siteFeeScanRows[0]["客户名称"] = customerName;
                                siteFeeScanRows[0]["扫描类型"] = currentlyScanType;
                                siteFeeScanRows[0]["班次"] = className;
                                // The grid stores the scan time as text, while the entity below
                                // stores a DateTime taken a moment later.
                                siteFeeScanRows[0]["扫描时间"] = DateTime.Now.ToString();
                                siteFeeScanRows[0]["上一站"] = upperSite;
                                siteFeeScanRows[0]["目的网点"] = dispatchSite;
                                siteFeeScanRows[0]["件数"] = piece;
                                siteFeeScanRows[0]["重量"] = weight;
                                siteFeeScanRows[0]["中转费"] = transferFee;
                                siteFeeScanRows[0]["扫描费"] = scanFee;
                                siteFeeScanRows[0]["应收派件费"] = paijianFee;
                                siteFeeScanRows[0]["货物类型"] = goodsTypeName;
                                siteFeeScanRows[0]["扫描人姓名"] = UserInfo.RealName;
                                siteFeeScanRows[0]["扫描网点"] = UserInfo.CompanyName;
                                siteFeeScanRows[0]["备注"] = remark;
                            }
                            else
                            {
                                DataRow siteFeeScanRow = gridDt.NewRow();
                                siteFeeScanRow["运单编号"] = strBillCode;
                                siteFeeScanRow["实名状态"] = RealNameStatus;
                                siteFeeScanRow["袋号"] = strBagNo;
                                siteFeeScanRow["收件员"] = receiveMan;
                                siteFeeScanRow["客户名称"] = customerName;
                                siteFeeScanRow["扫描类型"] = currentlyScanType;
                                siteFeeScanRow["班次"] = className;
                                siteFeeScanRow["扫描时间"] = DateTime.Now.ToString();
                                siteFeeScanRow["上一站"] = upperSite;
                                siteFeeScanRow["目的网点"] = dispatchSite;
                                siteFeeScanRow["件数"] = piece;
                                siteFeeScanRow["重量"] = weight;
                                siteFeeScanRow["中转费"] = transferFee;
                                siteFeeScanRow["扫描费"] = scanFee;
                                siteFeeScanRow["应收派件费"] = paijianFee;
                                siteFeeScanRow["货物类型"] = goodsTypeName;
                                siteFeeScanRow["扫描人姓名"] = UserInfo.RealName;
                                siteFeeScanRow["扫描网点"] = UserInfo.CompanyName;
                                siteFeeScanRow["备注"] = remark;
                                gridDt.Rows.Add(siteFeeScanRow);
                            }
                            txtBillCode.Focus();
                            txtBillCode.SelectAll();
                            // The success sound plays unless voice play and old voice play are
                            // both checked, in which case the spoken weight below takes its place.
                            if (!chkVoicePlay.Checked)
                            {
                                SoundAlert.PlayRightSound();
                            }
                            else
                            {
                                if (!chkOldVoicePlay.Checked)
                                {
                                    SoundAlert.PlayRightSound();
                                }
                            }
                            //连扫
                            if (!IsContinue && rdbDefault.Checked)
                            {
                                serialFactValue = 0;
                            }
                            #region 存储扫描数据
                            // The entity for the queues is built from the same state as the grid
                            // row, plus codes and ids that the grid does not show.
                            DRARELOR_SCAN_SITEFEEEntity scanEntity = new DRARELOR_SCAN_SITEFEEEntity();
                            scanEntity.BILL_CODE = strBillCode;
                            // myDictionary maps a 1-based running count to a bill code, and only
                            // new codes are added. For example, the first bill is key 1, the
                            // second key 2, and a repeat of the first adds nothing and leaves the
                            // count at 2.
                            if (!this.myDictionary.ContainsValue(strBillCode))
                            {
                                this.scanCount = this.scanCount + 1;
                                this.myDictionary.Add(this.scanCount, strBillCode);
                            }
                            // 回写中通接口 S20150918
                            drarelorCom.WritebackDRARELORWriterSingleStatus(scanEntity.BILL_CODE, true, "单号正确，正常录入");
                            scanEntity.REAL_NAME_STATUS = RealNameStatus;
                            scanEntity.OWNER_BAG_NO = strBagNo;
                            scanEntity.SCAN_TYPE = currentlyScanType;
                            // The customer id, code and name are stored only when customerId is
                            // non-empty; the id is converted to decimal.
                            if (!string.IsNullOrEmpty(customerId))//客户名称
                            {
                                scanEntity.CUSTOMER_ID = Convert.ToDecimal(customerId);
                                scanEntity.CUSTOMER_CODE = customerCode;
                                scanEntity.CUSTOMER_NAME = customerName;
                            }
                            scanEntity.CLASS = className;
                            scanEntity.CLASS_CODE = classCode;
                            scanEntity.SCAN_DATE = System.DateTime.Now;
                            // Arrival scans store the upper site when its id is set; pickup scans
                            // store the receive man's code and name. The id overwritten during
                            // pickup pricing is therefore not read for pickup entities.
                            if (currentlyScanType == ScanTypeHelper.EnumScanType.称重到件扫描.ToString().Substring(2, 2))//上一站点
                            {
                                if (!string.IsNullOrEmpty(upperSiteId))
                                {
                                    scanEntity.PRE_STATION_ID = Convert.ToDecimal(upperSiteId);
                                    scanEntity.PRE_STATION_CODE = upperSiteCode;
                                    scanEntity.PRE_STATION = upperSite;
                                }
                            }
                            else if (currentlyScanType == ScanTypeHelper.EnumScanType.称重收件扫描.ToString().Substring(2, 2))//收件员
                            {
                                scanEntity.RECVICE_MAN_CODE = receiveManCode;
                                scanEntity.RECVICE_MAN = receiveMan;
                            }
                            // The destination goes into the entity only with a local site id. A
                            // smart-lookup code without a matching enabled site leaves these
                            // fields unset.
                            if (!string.IsNullOrEmpty(dispatchSiteId))//目的网点
                            {
                                scanEntity.DISPATCH_SITE_ID = Convert.ToDecimal(dispatchSiteId);
                                scanEntity.DISPATCH_SITE_CODE = dispatchSiteCode;
                                scanEntity.DISPATCH_SITE = dispatchSite;
                            }
                            scanEntity.PIECE = piece;
                            scanEntity.GOODS_TYPE = goodsTypeName;
                            scanEntity.GOODS_TYPE_CODE = goodsTypeCode;
                            scanEntity.FAST_TYPE = fastType;
                            scanEntity.SCAN_MAN_CODE = UserInfo.Code;
                            scanEntity.SCAN_MAN = UserInfo.RealName;
                            scanEntity.SCAN_SITE_ID = Convert.ToDecimal(UserInfo.CompanyId);
                            scanEntity.SCAN_SITE_CODE = UserInfo.CompanyCode;
                            scanEntity.SCAN_SITE = UserInfo.CompanyName;
                            if (!string.IsNullOrEmpty(customerId))
                            {
                                scanEntity.CUSTOMER_ID = Convert.ToDecimal(customerId);
                            }
                            scanEntity.REMARK = remark;
                            scanEntity.WEIGHT = weight;
                            scanEntity.TRANSFER_FEE = Convert.ToDecimal(transferFee);
                            scanEntity.SCAN_FEE = Convert.ToDecimal(scanFee);
                            scanEntity.PAIJIAN_FEE = Convert.ToDecimal(paijianFee);
                            // ON_INTERNET is 1 (signWeightStateSrc) when online and 0 when
                            // offline.
                            scanEntity.ON_INTERNET = DotNet.Utilities.BaseSystemInfo.OnInternet ? signWeightStateSrc : 0;
                            scanEntity.IS_INSUREVALUEBILL = isInsureValueBill;
                            scanEntity.RFID = RFID;
                            // WEIGHT holds the validated, possibly raised value, and FACT_WEIGHT
                            // holds the raw snapshot taken when Enter was pressed.
                            scanEntity.FACT_WEIGHT = fWeight;//实际重量
                            // The same entity object goes to both queues, tagged with this form's
                            // Name.
                            DRARELOR.Scan.AttachUpload.Task.TaskQueue.AddClientQueue(scanEntity, this.Name);
                            DRARELOR.Scan.AttachUpload.Task.TaskQueue.AddSerQueue(scanEntity, this.Name);
                            #endregion 存储扫描数据
                            // With voice and old voice on, the weight is spoken; the text is
                            // derived from FWeight, not from the validated weight.
                            if (chkVoicePlay.Checked)
                            {
                                if (chkOldVoicePlay.Checked)
                                {
                                    string strWeightVoice = string.Empty;
                                    decimal forVoice = 0;
                                    // strWeight is reused here to hold FWeight and no longer means
                                    // the spin-edit reading.
                                    strWeight = Convert.ToDecimal(FWeight);
                                    decimal.TryParse(strWeight.ToString(), out forVoice);
                                    // When GetdDcimals exceeds 2, the weight is rounded to one
                                    // place, so 1.234 is spoken as "1.2".
                                    if (DRARELOR.Scan.Utilities.CommonValidate.GetdDcimals(forVoice) > 2)
                                    {
                                        voicePlayText = Math.Round(forVoice, 1).ToString();
                                    }
                                    else if (DRARELOR.Scan.Utilities.CommonValidate.GetdDcimals(forVoice) >= 2)
                                    {
                                        // The last character is dropped without rounding, so
                                        // "3.45" becomes "3.4" and "3.40" becomes "3.4". A
                                        // trailing zero left after that is trimmed too.
                                        strWeightVoice = forVoice.ToString().Substring(0, forVoice.ToString().Length - 1);
                                        if (strWeightVoice.EndsWith("0"))
                                        {
                                            voicePlayText = strWeightVoice.TrimEnd('0');
                                            if (voicePlayText == "")
                                            {
                                                voicePlayText = "0";
                                            }
                                        }
                                        else
                                        {
                                            voicePlayText = strWeightVoice;
                                        }
                                    }
                                    else
                                    {
                                        // strWeightVoice is still empty on this path, so the test
                                        // is false and the weight is spoken through its plain
                                        // ToString, for example "2.5".
                                        if (strWeightVoice.EndsWith("0"))
                                        {
                                            voicePlayText = strWeightVoice.TrimEnd('0');
                                            if (voicePlayText == "")
                                            {
                                                voicePlayText = "0";
                                            }
                                        }
                                        else
                                        {
                                            voicePlayText = forVoice.ToString();
                                        }
                                    }
                                    GetVoicePlay(voicePlayText);
                                }
                            }
                            // Outside auto mode, arrival scans are checked for interception after
                            // recording. This only warns, writes back and asks for a return scan;
                            // the row and entity already exist.
                            if (!rdbAuto.Checked)
                            {
                                if (currentlyScanType == ScanTypeHelper.EnumScanType.称重到件扫描.ToString().Substring(2, 2))
                                {
                                    if (WarnBillManager.IsInterceptBillCode(strBillCode))
                                    {
                                        SoundAlert.PlayWrongSound();
                                        if (chkVoicePlay.Checked)
                                        {
                                            voicePlayText = "拦截件" + DRARELOR.Scan.Utilities.BillCodeFilter.GetSubBillCode(strBillCode);
                                            GetVoicePlay(voicePlayText);
                                        }
                                        // 回写中通接口 2016-10-17
                                        drarelorCom.WritebackDRARELORWriterSingleStatus(txtBillCode.Text, false, "该单号为拦截件");
                                        XtraMessageBox.Show(string.Format("【{0}】为拦截件，请进行退件扫描!", strBillCode));
                                    }
                                }
                            }
                            // Promise bills are recorded normally but get the wrong sound, an
                            // optional voice line and a coloured grid row.
                            if (DRARELOR.Scan.Manager.WarnBillManager.IsPromiseBillCode(strBillCode))
                            {
                                SoundAlert.PlayWrongSound();
                                if (chkVoicePlay.Checked)
                                {
                                    voicePlayText = "承诺达" + DRARELOR.Scan.Utilities.BillCodeFilter.GetSubBillCode(txtBillCode.Text);
                                    GetVoicePlay(voicePlayText);

                                }
                                SetGridViewBackColor(strBillCode);
                            }
                            // Per-bill fees and balances are reset so the next bill starts at
                            // zero; the piece spinner goes back to 1.
                            transferFee = 0;
                            scanFee = 0;
                            paijianFee = 0;
                            receiveMan_ResidualAmount = 0;
                            upperSite_ResidualAmount = 0;
                            spinEditPiece.Value = 1;
                            // The remark is kept for the next bill only when ckChangeRemarks is
                            // checked.
                            if (!ckChangeRemarks.Checked)
                            {
                                txtRemark.Text = string.Empty;
                            }
                            // The grid moves to the last row, which for a newly added bill is the
                            // row just recorded.
                            this.gridViewSiteFeeScan.MoveLast();
                            // Manual weight is switched off after each recorded scan, so it
                            // applies to one bill only.
                            if (chkManualWeight.Checked)
                            {
                                chkManualWeight.Checked = false;
                            }
                            txtBillCode.Text = string.Empty;
                            // Reached only by a fully recorded waybill, and together with the log
                            // line below it marks the end of local recording.
                            isRun = true;
                            DRARELOR.GatewayAgent.LogUtil.WriteInfo(strBillCode + ",单号录入本地完成时间：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"));
                        }
                    }
                }
            }));
        }
    }
}
