/*
 * Saves and restores which notification checkboxes are ticked, and hashes scanner codes.
 * LoadSmsSettings fills the shared SmsDefaults list, either from stored rows or, when nothing is
 * stored, from the boxes' current states, and then calls ApplyCheckedItems to tick the boxes to
 * match. Boxes are matched to entries by their displayed Text. HashWithSalt appends a fixed suffix
 * to the code and returns a hex SHA-1 digest.
 */
using DevExpress.XtraEditors;
using DotNet.WinForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 录入更新运单
    /// </summary>
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        private void LoadSmsSettings()
        {
            // With no stored state, the current box states become the defaults, are passed to
            // CommonValidate.AddSmsDefaultValue, and are then reapplied.
            if (!HasSmsState())
            {
                SmsDefaults.Clear();
                // ckAll and ckGetFromTaoBao are filtered out here and in ApplyCheckedItems, so
                // they are never saved or restored.
                CheckEdit[] checkBoxs = CheckGroup.Controls.OfType<CheckEdit>().Where(checkbox=>checkbox.Name != "ckGetFromTaoBao" && checkbox.Name != "ckAll").ToArray();
                foreach (CheckEdit edit in checkBoxs)
                {
                    SmsDefaults.Add(new Dictionary<string, bool>() { { edit.Text, edit.Checked } });
                }
                CommonValidate.AddSmsDefaultValue(SmsDefaults);
                ApplyCheckedItems();
                return;
            }
            DataTable dt = (DataTable)FetchSmsState();
            // An empty table leaves SmsDefaults and the boxes unchanged.
            if (dt.Rows.Count > 0)
            {
                SmsDefaults.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    string itemName = dr["CK_NAME"].ToString();
                    // Only "0" means unchecked; any other value, including an empty one, counts as
                    // checked.
                    bool ckChecked = dr["CK_CHECKED"].ToString() == "0" ? false : true;
                    SmsDefaults.Add(new Dictionary<string, bool>() { { itemName, ckChecked } });
                }
                ApplyCheckedItems();
            }
        }

        private void ApplyCheckedItems()
        {
            if (SmsDefaults.Count > 0)
            {
                CheckEdit[] checkboxs = this.CheckGroup.Controls.OfType<CheckEdit>().Where(checkbox => checkbox.Name != "ckGetFromTaoBao" && checkbox.Name != "ckAll").ToArray();

                if (checkboxs.Any())
                {
                    foreach (CheckEdit edit in checkboxs)
                    {
                        // If several entries share this Text, the last one wins; a box with no
                        // entry keeps its current state.
                        var dicinfo = SmsDefaults.Select(a => new { ckItem = a, isContains = a.Keys.Contains(edit.Text.ToString()) }).Where(a => a.isContains).Select(a => a.ckItem);
                        foreach (var item in dicinfo)
                        {
                            edit.Checked = item[edit.Text.ToString()];
                        }
                    }
                }
            }
        }

        private string HashWithSalt(string scannercode)
        {
            string vStr = "SCANNER_SALT_PLACEHOLDER";
            string scanNumber = scannercode + vStr;
            // SHA-1 yields 20 bytes, each written as two hex digits, so the result is always 40
            // characters.
            byte[] share = new System.Security.Cryptography.SHA1CryptoServiceProvider().ComputeHash(System.Text.UTF8Encoding.Default.GetBytes(scanNumber));
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < share.Length; i++)
            {
                builder.Append(share[i].ToString("X2"));
            }
            return builder.ToString().ToUpper();
        }
    }
}
