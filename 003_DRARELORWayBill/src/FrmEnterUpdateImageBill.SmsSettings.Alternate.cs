/*
 * Keeps checked states for the group's option checkboxes in a static list shared by every instance
 * of the form, then pushes them back onto the checkboxes. LoadCheckStates fills the list from
 * saved rows when there are any, otherwise from the checkboxes' current states plus defaults, and
 * always ends by calling ApplyCheckStates. Both methods skip ckGetFromTaoBao and ckAll. A separate
 * helper turns text into a lowercase hex SHA-1 signature.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using DevExpress.XtraEditors;
using DotNet.WinForm;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        /// <summary>
        /// Each entry is a one-key dictionary that maps a checkbox name to its checked state.
        /// </summary>
        private static readonly List<Dictionary<string, bool>> CheckStates = new List<Dictionary<string, bool>>();
        private DevExpress.XtraEditors.GroupControl checkGroup;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadCheckStates()
        {
            if (HasSavedCheckStates())
            {
                DataTable dataTable = GetSavedCheckStates();
                // An empty saved table returns before clearing or applying, so the list keeps its
                // earlier contents and no checkbox changes.
                if (dataTable.Rows.Count <= 0)
                {
                    return;
                }
                CheckStates.Clear();
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    string name = dataRow["CK_NAME"].ToString();
                    // Any stored value other than "0" counts as checked, so "1" and "2" both give
                    // true.
                    bool isChecked = dataRow["CK_CHECKED"].ToString() != "0";
                    CheckStates.Add(new Dictionary<string, bool> { { name, isChecked } });
                }
            }
            else
            {
                CheckStates.Clear();
                IEnumerable<CheckEdit> checkboxes = checkGroup.Controls.OfType<CheckEdit>()
                    .Where(checkbox => checkbox.Name != "ckGetFromTaoBao")
                    .Where(checkbox => checkbox.Name != "ckAll");
                foreach (CheckEdit checkbox in checkboxes)
                {
                    CheckStates.Add(new Dictionary<string, bool> { { checkbox.Name, checkbox.Checked } });
                }
                // Defaults are added only after the current states have been captured.
                CommonValidate.AddSmsDefaultValue(CheckStates);
            }
            ApplyCheckStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyCheckStates()
        {
            if (CheckStates.Count <= 0)
            {
                return;
            }
            CheckEdit[] checkboxes = checkGroup.Controls.OfType<CheckEdit>()
                .Where(checkbox => checkbox.Name != "ckGetFromTaoBao")
                .Where(checkbox => checkbox.Name != "ckAll")
                .ToArray();
            if (!checkboxes.Any())
            {
                return;
            }
            foreach (CheckEdit checkbox in checkboxes)
            {
                CheckEdit edit = checkbox;
                // The first entry holding this name wins. With entries {ckA:true} and {ckA:false},
                // ckA ends up checked. A checkbox with no entry keeps its current state.
                IEnumerable<Dictionary<string, bool>> items = CheckStates
                    .Select(item => new
                    {
                        ckItem = item,
                        isContains = item.ContainsKey(edit.Name)
                    })
                    .Where(a => a.isContains)
                    .Select(a => a.ckItem);
                foreach (Dictionary<string, bool> item in items)
                {
                    checkbox.Checked = item[checkbox.Name];
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ComputeSha1Signature(string text)
        {
            string key = "YOUR_SIGN_KEY";
            // The fixed key is appended after the text before hashing.
            string content = text + key;
            byte[] hash = new SHA1CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(content));
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                builder.Append(hash[i].ToString("X2"));
            }
            // The 20 hash bytes become 40 hex characters, then lowercase, so byte 0xAB ends up as
            // "ab".
            return builder.ToString().ToLower();
        }
    }
}
