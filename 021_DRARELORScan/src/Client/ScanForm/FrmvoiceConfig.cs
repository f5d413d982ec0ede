/*
 * These handlers keep one shared settings object, Setting2, in step with the form's controls: each
 * change is written into it, and then the whole object is saved through Device.SetConfig under the
 * Setting2 key. Toggle handlers map a switch state to an integer and pass it to a small setter
 * that assigns one field, saves, and on failure logs and rethrows. The weight buttons check the
 * typed text against a fixed range and against the opposite limit already stored in Setting2, then
 * round, store, save and refresh the label. The collector box looks up a user on Enter and keeps
 * "code-name" in its Tag, and the save button later stores that Tag. ScanStat reports the seconds
 * since OpenTime and the sum of the DataService counters.
 */
using NewLife;
using DRARELOR.Scan.Client.Properties;
using NewLife.Configuration;
using NewLife.Log;
using QRCoder;
using System;
using System.IO;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Common;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Plugins;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.ClientData.Common.Enums;

namespace DRARELOR.Scan.Client.ScanForm
{
    /// <summary>
    /// 测试窗体
    /// </summary>
    public partial class FrmvoiceConfig : BaseForm, IScanStatHandler
    {
        /// <summary>
        /// The field is assigned before SetConfig runs, so if saving throws, the in-memory Setting2
        /// still holds the new value. The checkbox handler that calls this does not catch, so the
        /// exception leaves the event handler.
        /// </summary>
        private void SetCompanyVoice(int value)
        {
            Setting2.CompanyVoice = value;
            try
            {
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception("变更公司语音失败" + ex.ToString()));
                // A bare throw rethrows the original exception with its stack; only the logged
                // copy is a new wrapper whose message includes ex.ToString().
                throw;
            }
        }
        /// <summary>
        /// Same assign, save, log and rethrow pattern as SetCompanyVoice, applied to the Intercept
        /// field.
        /// </summary>
        private void SetIntercept(int value)
        {
            Setting2.Intercept = value;
            try
            {
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception("变更司机语音失败" + ex.ToString()));
                throw;
            }
        }

        /// <summary>
        /// Called with 1 or 0 from cxFlatBusiness_CheckedChanged.
        /// </summary>
        private void SetCheckDispatchBusiness(int value)
        {
            Setting2.CheckDispatchBusiness = value;
            try
            {
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception("变更公司/司机语音状态失败" + ex.ToString()));
                throw;
            }
        }
        /// <summary>
        /// 同步时间
        /// </summary>
        /// <param name="value"></param>
        private void SetSyncTime(int value)
        {
            Setting2.SyncTime = value;
            try
            {
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
                // The value is logged only after SetConfig returns without throwing.
                XTrace.WriteLine(string.Format("设置同步时间{0}", value));
            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception("变更同步时间状态失败" + ex.ToString()));
                throw;
            }
        }

        /// <summary>
        /// Same pattern for LevelVoice; the value is stored as given, with no range check here.
        /// </summary>
        private void LevelVoice(int value)
        {
            Setting2.LevelVoice = value;
            try
            {
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception("变更语音提示等级失败" + ex.ToString()));
                throw;
            }
        }

        /// <summary>
        /// Same pattern for CrazyPlayWrongVoice.
        /// </summary>
        private void CrazyPlayWrongVoice(int value)
        {
            Setting2.CrazyPlayWrongVoice = value;
            try
            {
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception("变更疯狂播报语音失败" + ex.ToString()));
                throw;
            }
        }
        private void cxFlatSwitch1_CheckedChanged(object sender, EventArgs e)
        {
            // The switch disables itself once checked, so the user can turn it on but cannot turn
            // it off through the control; if it becomes unchecked, it is enabled again.
            var sw = sender as CxFlatUI.CxFlatSwitch;
            sw.Enabled = !sw.Checked;
        }
        private void cxFlatSwitch2_CheckedChanged(object sender, EventArgs e)
        {
            var sw = sender as CxFlatUI.CxFlatSwitch;
            sw.Enabled = !sw.Checked;
        }
        private void cxFlatSwitch3_CheckedChanged(object sender, EventArgs e)
        {
            var sw = sender as CxFlatUI.CxFlatSwitch;
            sw.Enabled = !sw.Checked;
        }
        private void cxFlatSwitch4_CheckedChanged(object sender, EventArgs e)
        {
            var sw = sender as CxFlatUI.CxFlatSwitch;
            sw.Enabled = !sw.Checked;
        }
        private void cxFlatSwitch5_CheckedChanged(object sender, EventArgs e)
        {
            var sw = sender as CxFlatUI.CxFlatSwitch;
            sw.Enabled = !sw.Checked;
        }


        private void btnSaveMinWeight_Click(object sender, EventArgs e)
        {
            try
            {
                var minWeight = tbxMinWeight.Text?.Trim() ?? "";
                // Blank input returns without a message and without changing the stored value.
                if (minWeight.IsNullOrEmpty())
                {
                    return;
                }
                // Text that does not parse becomes -999, so the range check below rejects it along
                // with 0 and negative values.
                var db_minWeight = minWeight.ToDouble(-999);

                // The accepted range is open on both ends: "0" and "100" are rejected, while "0.5"
                // and "99.9" pass.
                if (db_minWeight <= 0 || db_minWeight >= 100)
                {
                    XTrace.WriteLine("最低重量提醒值不能超过100: " + minWeight);

                    MBOX.Show("最低重量提醒值不能超过100");
                    tbxMinWeight.Clear();
                    tbxMinWeight.Focus();
                    return;
                }
                var MaxWeight = this.Setting2.MaxWeight;

                // A MaxWeight of 0 means no maximum is set (the cancel button stores 0), so the
                // comparison is skipped. Otherwise a minimum equal to the maximum is rejected as
                // well: with max 20, a min of 20 fails.
                if (MaxWeight > 0)
                {
                    if (db_minWeight >= MaxWeight)
                    {
                        XTrace.WriteLine(string.Format("TXT最低重量提醒：{0}大于最大重量提醒{1}", db_minWeight, MaxWeight));
                        MBOX.Show("最低重量提醒值不能大于最高重量提醒");
                        tbxMinWeight.Clear();
                        tbxMinWeight.Focus();
                        return;
                    }
                }


                // The text is rounded as a string and then parsed again; if the rounded text does
                // not parse, the stored minimum becomes 0, which is the same as cancelling.
                minWeight = DRARELOR.Scan.ClientData.Services.CommonCheck.round(minWeight);
                db_minWeight = minWeight.ToDouble(0);

                this.Setting2.MinWeight = db_minWeight;
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
                lblMinWeight.Text = $"重量提醒：{this.Setting2.MinWeight}";
                tbxMinWeight.Clear();
                MBOX.Show("最低重量提醒值成功");
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show("设置最低重量提醒失败 - " + ex.Message);
            }
        }

        /// <summary>
        /// Storing 0 disables the minimum; the max check below treats 0 as no constraint, because
        /// any accepted max is above 0.
        /// </summary>
        private void btnCancelMinWeight_Click(object sender, EventArgs e)
        {
            try
            {
                this.Setting2.MinWeight = 0;
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
                lblMinWeight.Text = $"重量提醒：{this.Setting2.MinWeight}";
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show("取消最低重量提醒失败 - " + ex.Message);
            }
        }

        private void tbxMinWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            var minWeight = tbxMinWeight.Text?.Trim() ?? "";
            // KeyPress fires before the character is added, so Rule2 sees the text as it was
            // before this key, together with the new character and a limit of 10; setting Handled
            // drops the key.
            if (!InputTBXHelper.Rule2(e.KeyChar, minWeight, 10))
            {
                e.Handled = true;
                return;
            }
        }


        private void btnSaveMaxWeight_Click(object sender, EventArgs e)
        {
            try
            {
                var MaxWeight = tbxMaxWeight.Text?.Trim() ?? "";
                if (MaxWeight.IsNullOrEmpty())
                {
                    return;
                }
                // As with the minimum, unparsable text becomes -999 and fails the exclusive (0,
                // 100) check.
                var db_MaxWeight = MaxWeight.ToDouble(-999);
                if (db_MaxWeight <= 0 || db_MaxWeight >= 100)
                {
                    XTrace.WriteLine("最大重量提醒值不能超过100: " + MaxWeight);

                    MBOX.Show("最大重量提醒值不能超过100");
                    tbxMaxWeight.Clear();
                    tbxMaxWeight.Focus();
                    return;
                }

                var minWeight = this.Setting2.MinWeight;

                // Only a maximum strictly below the minimum is rejected, so equal values pass
                // here: with min 5, a max of 5 is saved. The min button would refuse a min of 5
                // against a max of 5.
                if (db_MaxWeight < minWeight)
                {
                    XTrace.WriteLine(string.Format("TXT最低重量提醒：{0}小于最大重量提醒{1}", db_MaxWeight, minWeight));
                    MBOX.Show("最大重量提醒值不能小于最低重量提醒");
                    tbxMaxWeight.Clear();
                    tbxMaxWeight.Focus();
                    return;
                }

                // Rounded and parsed again the same way as the minimum, so an unparsable result
                // stores 0.
                MaxWeight = DRARELOR.Scan.ClientData.Services.CommonCheck.round(MaxWeight);
                db_MaxWeight = MaxWeight.ToDouble(0);
                this.Setting2.MaxWeight = db_MaxWeight;
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
                lblMaxWeight.Text = $"最大重量：{this.Setting2.MaxWeight}";
                tbxMaxWeight.Clear();


                MBOX.Show("最高重量提醒值成功");
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show("设置最高重量提醒失败 - " + ex.Message);
            }
        }

        private void btnCancelMaxWeight_Click(object sender, EventArgs e)
        {
            try
            {
                // A maximum of 0 makes the min button skip its upper-bound check.
                this.Setting2.MaxWeight = 0;
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
                lblMaxWeight.Text = $"最大重量：{this.Setting2.MaxWeight}";
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show("取消最大重量提醒失败 - " + ex.Message);
            }
        }

        private void tbxMaxWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            var MaxWeight = tbxMaxWeight.Text?.Trim() ?? "";
            if (!InputTBXHelper.Rule2(e.KeyChar, MaxWeight, 10))
            {
                e.Handled = true;
                return;
            }
        }

        #region 实现Services.IScanStatHandler

        /// <summary>
        /// 稽核统计
        /// </summary>
        /// <returns></returns>
        public ScanStatModel ScanStat()
        {
            // Elapsed whole seconds since OpenTime. Anything over 864000 (ten days), or a span
            // that overflows the int cast into a large value, is reported as 0.
            var cost = (int)(DateTime.Now - OpenTime).TotalSeconds;
            if (cost > 60 * 60 * 24 * 10) { cost = 0; }


            var feature = Feature;
            return new ScanStatModel
            {
                Feature = feature,
                Cost = cost,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = LastSource ?? ""
            };
        }

        private void comBXLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cb = sender as CxFlatUI.CxFlatComboBox;
            // The method returns early if the sender is not a CxFlatComboBox or the selected item
            // is not a ComboboxItemModel<int>.
            if (cb == null) return;
            if (!(cb.SelectedItem is ComboboxItemModel<int> item)) return;
            var vle = item.Code;

            switch (vle)
            {
                // Code 10 needs SplitFlowSenderProvider.Authorized, but only after the form has
                // loaded. If it is refused, the method returns before saving, while the combo box
                // keeps showing the chosen item.
                case 10:
                    if (formLoaded)
                    {
                        if (!SplitFlowSenderProvider.Authorized)
                        {
                            MBOX.Show("尚未授权，请联系示例科技");
                            return;
                        }
                    }
                    break;
            }

            // Nothing is saved while formLoaded is false, so setting the initial selection during
            // loading does not write the config.
            if (formLoaded)
            {
                Setting2.BaoCengType = vle;
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
            }
        }

        #endregion
        private void tbxDispMan_KeyPress(object sender, KeyPressEventArgs e)
        {
            var text = tbxDispMan.Text?.Trim() ?? "";
            // The text is read before the key is applied. When the box is empty, the default user
            // code is cleared only in memory (SetConfig is not called) and the keystroke passes
            // through without the Rule2 length filter.
            if (text.IsNullOrEmpty())
            {
                Setting2.DefaultScanUserCode = "";
                tbxDispMan.Text = null;
                tbxDispMan.Tag = null;
                return;
            }
            if (!InputTBXHelper.Rule2(e.KeyChar, text, 20))
            {
                e.Handled = true;
                return;
            }

            // Only Enter (13) starts the lookup. Handled keeps the Enter character out of the box,
            // and the box is cleared first, so any failure below leaves both Text and Tag empty.
            if (e.KeyChar != 13) { return; }
            e.Handled = true;
            tbxDispMan.Text = null;
            tbxDispMan.Tag = null;

            var res = BisManService.GetUser_Arrearage(Basic, text);

            if (res == null)
            {
                // These exceptions are thrown directly from the KeyPress handler; nothing in this
                // method catches them.
                throw new Exception("未找到揽件员相关信息");
            }

            if (res.ResType == ResTypeEnum.Arrearage)
            {
                throw new Exception("账户异常-" + res.Msg);
            }

            if (res.ResType == ResTypeEnum.Unknown)
            {
                throw new Exception("未知错误-" + res.Msg);
            }
            if (res.ResType == ResTypeEnum.R404)
            {
                throw new Exception("响应异常404");
            }
            if (res.Code.IsNullOrEmpty() || res.Name.IsNullOrEmpty())
            {
                throw new Exception("账户异常");
            }

            // Tag stores "Code-Name" and Text shows only the name: Code "1001" with Name "X" gives
            // Tag "1001-X" and Text "X".
            var valCode = res?.Code + "-" + res?.Name;
            tbxDispMan.Text = res?.Name;
            tbxDispMan.Tag = valCode;
        }

        private void cxbtnSaveDefaultUser_Click(object sender, EventArgs e)
        {
            try
            {
                // Tag is set only by a successful Enter lookup, so typing a name without pressing
                // Enter leaves nothing to save.
                if (tbxDispMan.Tag.IsNotNull())
                {
                    this.Setting2.DefaultScanUserCode = tbxDispMan.Tag.ToString();
                    Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
                    MBOX.Show("默认扫描用户代码设置成功");
                }
                else
                {
                    MBOX.Show("参数为空");
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show("设置默认扫描用户代码失败：" + ex.Message);
            }
        }

        private void cxbtnSaveClearUser_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the box and the stored default together, then saves the empty code.
                tbxDispMan.Tag = null;
                tbxDispMan.Text = "";
                this.Setting2.DefaultScanUserCode = "";
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
                MBOX.Show("默认扫描用户代码清除成功");
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show("清除默认扫描用户代码失败：" + ex.Message);
            }
        }

        private void cxBtnVolumeTest_Click(object sender, EventArgs e)
        {
            var speech = this.Setting2.Voice;
            if (string.IsNullOrEmpty(speech))
            {
                // When no voice file is configured, the test falls back to media1; the file is
                // resolved under the Sound folder.
                speech = media1;
            }
            SoundAlert.PlayWAV(PathHelper.GetFullPath("Sound/" + speech));
        }

        private void btnLocalMouth_Click(object sender, EventArgs e)
        {
            try
            {
                // The trimmed text is stored without validation, so saving an empty box has the
                // same effect as the clear button.
                var localMouth = tbxLocalMouth.Text?.Trim();

                this.Setting2.LocalMouth = localMouth;
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
                lblLocalMouth.Text = localMouth;
                MBOX.Show("本地网点设置成功");
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show("设置本地网点失败 - " + ex.Message);
            }
        }

        private void btnClearLocalMouth_Click(object sender, EventArgs e)
        {
            try
            {
                this.Setting2.LocalMouth = "";
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
                // Unlike the save button, clearing shows no message when it succeeds.
                lblLocalMouth.Text = "";
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show("清除本地网点失败 - " + ex.Message);
            }
        }

        private void cxOnlineUploadLog_CheckedChanged(object sender, EventArgs e)
        {
            // The online-log flag is stored as 1 when checked and 0 when not.
            if (this.cxOnlineUploadLog.Checked)
            {
                SetOnlineLog(1);
            }
            else
            {
                SetOnlineLog(0);
            }
        }

        private void cxCompanyVoice_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cxCompanyVoice.Checked)
            {
                // Company voice uses 2 for on, not the 1 used by the other switches in this form.
                SetCompanyVoice(2);
            }
            else
            {
                SetCompanyVoice(0);
            }
        }

        private void cxBtnLicense_Click(object sender, EventArgs e)
        {
            // The license dialog gets the device key, the device and formNewService. Only an OK
            // result copies the selected device SN into cxDeviceID, and nothing is saved here.
            var frmLicense = new FrmLicense(Device.DeviceKey, Device, formNewService);
            frmLicense.ShowInnerDialog = true;
            if (frmLicense.ShowDialog() == DialogResult.OK)
            {
                //设置用户关联设备ID
                this.cxDeviceID.Text = frmLicense.SelectedDeviceSN;
            }
        }

        private void tbxWarnPeriod_TextChanged(object sender, EventArgs e)
        {
            // Every text change that parses as an int is saved at once, so typing "12" saves 1 and
            // then 12. Negative numbers also parse, while empty or non-numeric text keeps the
            // previous value.
            if (this.tbxWarnPeriod.Text.IsNotNull() && int.TryParse(this.tbxWarnPeriod.Text, out var period))
            {
                this.Setting2.WarningDataPeriod = period;
                Device.SetConfig(SettingConfigKeys.Setting2, Setting2);
            }
        }

        private void cxFlatBusiness_CheckedChanged(object sender, EventArgs e)
        {
            // Each of these switch handlers passes 1 when checked and 0 when unchecked to its
            // setter.
            SetCheckDispatchBusiness(this.cxFlatBusiness.Checked ? 1 : 0);
        }

        private void cxFlatStopsSroll_CheckedChanged(object sender, EventArgs e)
        {
            SetStopScroll(this.cxFlatStopsSroll.Checked ? 1 : 0);
        }

        private void cxFlatWeightOverFlow_CheckedChanged(object sender, EventArgs e)
        {
            SetWeightOverFlow(this.cxFlatWeightOverFlow.Checked ? 1 : 0);
        }

        private void cxFlatComeBillTrace_CheckedChanged(object sender, EventArgs e)
        {
            SetBillNoComeBillTrace(this.cxFlatComeBillTrace.Checked ? 1 : 0);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose (disposing is true), then the
            // base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
