/*
 * Implements part of the image bill entry form: stepping back to the previous bill, saving the
 * entered bill, keeping SMS checkbox defaults and hashing text with a fixed salt. Moving back uses
 * the zero-based currentIndex but finds rows in billTable by a one-based row number. SMS defaults
 * pass through ControlRuleSets, a list of single-entry name-to-checked dictionaries.
 * LoadSmsDefaults and SaveSmsDefaults fill that list, and ApplySmsDefaults copies it onto the
 * CheckEdit controls in checkGroup. The ckGetFromTaoBao and ckAll boxes are always left out of
 * this.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterImageBill : BaseForm
    {
        private void GoToPreviousBill(object sender, EventArgs e)
        {
            #region 上一单
            var position = new BillPosition();
            if (!ValidateRegionFields())
            {
                // The confirmation is asked only when the current bill fails ValidateRegionFields;
                // its default button is No, so pressing Enter keeps the user on the current bill.
                if (ShowMessageWithDefault("当前运单未填写完，确定返回上一单吗？", AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                    == DialogResult.No)
                {
                    return;
                }
            }
            hintLabel.Enabled = true;
            hintLabel2.Enabled = true;
            // When currentIndex was already 0 it drops to -1, gets reset to 0 below, and the
            // method returns without loading anything.
            currentIndex--;
            if (currentIndex == 0)
            {
                hintLabel.Enabled = false;
                hintLabel2.Enabled = true;
            }
            if (currentIndex < 0)
            {
                currentIndex = 0;
                hintLabel.Enabled = false;
                return;
            }
            // Turns the zero-based index into the one-based row number used for matching and the
            // progress text; e.g. currentIndex 3 becomes 2, tempIndex 3, and the label reads
            // "3/N".
            position.tempIndex = currentIndex;
            var idx = position.tempIndex + 1;
            position.tempIndex = idx;
            var lst = billTable.Rows.Cast<DataRow>().Where(position.MatchesRowIndex).ToArray();
            // When no row matches, the form keeps its current contents, but currentIndex has
            // already moved back.
            if (lst.Length == 0)
            {
                return;
            }
            // Only the first matching row is loaded, and the area inputs are then checked again
            // for the data just loaded.
            LoadBillData(lst[0], true);
            ValidateAreaInputs(this, null);
            progressLabel.Text = string.Format("{0}/{1}", position.tempIndex, billTable.Rows.Count);
            #endregion
        }
        private void OnRefreshClick(object sender, EventArgs e)
        {
            SaveEnteredBill();
        }
        /// <summary>
        /// 查询配置信息
        /// </summary>
        private void LoadSmsDefaults()
        {
            #region 短信状态延续
            if (IsSmsStateActive())
            {
                DataTable dt = ReadSmsState();
                if (dt.Rows.Count > 0)
                {
                    ControlRuleSets.Clear();
                    foreach (DataRow dr in dt.Rows)
                    {
                        var CK_NAME = dr["CK_NAME"].ToString();
                        // Only the text "0" means unchecked; any other value, including an empty
                        // one, counts as checked.
                        var CK_CHECKED = dr["CK_CHECKED"].ToString().Equals("0") ? false : true;
                        ControlRuleSets.Add(new Dictionary<string, bool> { { CK_NAME, CK_CHECKED } });
                    }
                    ApplySmsDefaults();
                }
                // When a stored state exists but has no rows, this still returns, so the current
                // checkbox values are not captured as defaults.
                return;
            }
            #endregion

            // With no stored state, the current checkbox values are collected and handed to
            // AddSmsDefaultValue before they are applied again.
            ControlRuleSets.Clear();
            foreach (CheckEdit checkEdit in checkGroup.Controls.OfType<CheckEdit>()
                .Where(checkbox => checkbox.Name != "ckGetFromTaoBao")
                .Where(checkbox => checkbox.Name != "ckAll"))
            {
                ControlRuleSets.Add(new Dictionary<string, bool> { { checkEdit.Name, checkEdit.Checked } });
            }
            DRARELOR.WayBill.Utilities.CommonValidate.AddSmsDefaultValue(ControlRuleSets);
            ApplySmsDefaults();
        }
        /// <summary>
        /// 短信状态延续
        /// </summary>
        private void ApplySmsDefaults()
        {
            if (ControlRuleSets.Count <= 0)
            {
                return;
            }
            var checkEdits = checkGroup.Controls.OfType<CheckEdit>()
                .Where(checkbox => checkbox.Name != "ckGetFromTaoBao")
                .Where(checkbox => checkbox.Name != "ckAll");
            var edits = checkEdits as CheckEdit[] ?? checkEdits.ToArray();
            if (!edits.Any())
            {
                return;
            }
            foreach (CheckEdit edit in edits)
            {
                // Every entry holding this checkbox's name is applied in list order, so with
                // duplicate names the last entry wins; checkboxes with no entry keep their current
                // value.
                foreach (var ckItem in ControlRuleSets
                    .Select(item => new { ckItem = item, isContains = item.ContainsKey(edit.Name) })
                    .Where(a => a.isContains)
                    .Select(a => a.ckItem))
                {
                    edit.Checked = ckItem[edit.Name];
                }
            }
        }
        private void SaveSmsDefaults(object sender, EventArgs e)
        {
            #region 短信状态默认值
            try
            {
                // The save runs only when the receiver, sender and first checkboxes are all
                // enabled. The finally block still re-enables cancelButton after this early
                // return.
                if (!ReceiverCheckEdit.Enabled || !SenderCheckEdit.Enabled || !firstCheck.Enabled)
                {
                    return;
                }
                cancelButton.Enabled = false;
                ControlRuleSets.Clear();

                foreach (CheckEdit checkEdit in checkGroup.Controls.OfType<CheckEdit>()
                    .Where(checkbox => checkbox.Name != "ckGetFromTaoBao")
                    .Where(checkbox => checkbox.Name != "ckAll"))
                {
                    ControlRuleSets.Add(new Dictionary<string, bool>
                    {
                        { checkEdit.Name, checkEdit.Checked }
                    });
                }
                // A false result and a thrown exception both end in the same failure message; the
                // list is applied back onto the checkboxes only after a successful save.
                if (DRARELOR.WayBill.Utilities.CommonValidate.SetSmsDefaultValue(ControlRuleSets))
                {
                    CommonMethod.DrarelorAlertInfo("短信状态默认值保存成功", AppMessage.MSG0000);
                    ApplySmsDefaults();
                }
                else
                {
                    CommonMethod.DrarelorAlertInfo("短信状态默认值保存失败", AppMessage.MSG0000);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Record(this, ex, System.Reflection.MethodBase.GetCurrentMethod());
                CommonMethod.DrarelorAlertInfo("短信状态默认值保存失败", AppMessage.MSG0000);
            }
            finally
            {
                cancelButton.Enabled = true;
            }
            #endregion
        }
        private string ComputeSha1Hash(string strSource)
        {
            string normalString, cryptedString = "";
            byte[] md5Info = null;


            normalString = "HASH_SALT_PLACEHOLDER";

            // The fixed salt is appended after the source text, then the combined string is
            // encoded as UTF-8 and hashed with SHA-1.
            cryptedString = strSource + normalString;

            md5Info = new System.Security.Cryptography.SHA1CryptoServiceProvider().ComputeHash(System.Text.Encoding.UTF8.GetBytes(cryptedString));

            System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
            // Each of the 20 hash bytes becomes two uppercase hex digits, e.g. 0x0A gives "0A", so
            // the result is always 40 characters.
            for (int i = 0; i < md5Info.Length; i++)
            {
                sBuilder.Append(md5Info[i].ToString("X2"));
            }

            return sBuilder.ToString().ToUpper();
        }
    }
}
