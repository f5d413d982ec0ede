/*
 * Handles stepping back to the previous bill in the image entry form, loading, saving and applying
 * default states for the SMS option checkboxes, and a salted SHA-1 hex helper. The SMS path shares
 * FilterSets, a list of one-entry name-to-checked dictionaries. LoadSmsDefaultValues and
 * OnSaveSmsDefaultClick fill it, then RefreshCheckStates copies it back onto the checkboxes in
 * checkGroup. Every pass over checkGroup skips ckGetFromTaoBao and ckAll, so those two are never
 * stored or restored. Previous-bill navigation moves RequiredBillCount back through billTable and
 * never lets it stay below zero.
 */
#pragma warning disable 108,114,219,649,693,1720,1998


using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.WayBill.Utilities;
using DotNet.Utilities;
using DRARELOR.WayBill.Business;

namespace DRARELOR.WayBill
{
	public partial class FrmEnterImageBill :  DotNet.WinForm.BaseForm
	{
        /// <summary>
        /// 返回上一单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPreviousBillClick(object sender, EventArgs e)
        {
            DataRow[] rowsByFilter = null;
            FrmEnterImageBill.BillCursor cursor = new FrmEnterImageBill.BillCursor();
            // When axEyMsewK returns false, the user must confirm before the current entry is
            // abandoned; No is the default button.
            if (!this.axEyMsewK())
            {
                if (MessageBox.Show("当前运单未填写完，确定返回上一单吗？", AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            ReadyLabel.Enabled = true;
            PendingLabel.Enabled = true;
            // Stepping back decrements the position first. From 3 it goes to 2 and rows matching
            // index 3 are loaded. From 0 it goes to -1, is reset to 0 below, and nothing loads.
            RequiredBillCount--;
            if (RequiredBillCount == 0)
            {
                ReadyLabel.Enabled = false;
                PendingLabel.Enabled = true;
            }
            if (RequiredBillCount < 0)
            {
                RequiredBillCount = 0;
                ReadyLabel.Enabled = false;
                return;
            }
            // tempIndex is one past the new count, so it is a one-based position for the row
            // filter and the progress text.
            cursor.tempIndex = RequiredBillCount + 1;
            rowsByFilter = billTable.Rows.Cast<DataRow>().Where<DataRow>(new Func<DataRow, bool>(cursor.MatchesTargetIndex)).ToArray<DataRow>();
            // If no row matches, the decremented count and the enabled labels stay as they are,
            // and the progress text is not updated.
            if (rowsByFilter.Length == 0)
            {
                return;
            }
            // Freight validation runs after the row's values are loaded into the form.
            LoadBillDetails(rowsByFilter[0], true);
            ValidateRegionFreight(this, null);
            // Shows position over total, for example "2/10" when tempIndex is 2 and billTable has
            // ten rows.
            progressLabel.Text = string.Format("{0}/{1}", cursor.tempIndex, billTable.Rows.Count);
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            SaveBillEntry();
        }

        /// <summary>
        /// 保存选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSaveSmsDefaultClick(object sender, EventArgs e)
        {
            try
            {
                // Saving only happens when all three of these boxes are ticked; otherwise it
                // returns quietly. The finally block still re-enables clearButton.
                if (!CheckCollectPayment.Checked || !CheckPrintLabel.Checked || !SendSignCheck.Checked)
                {
                    return;
                }
                // clearButton stays disabled for the whole save and is re-enabled in finally,
                // whether the save succeeds, fails or throws.
                clearButton.Enabled = false;
                FilterSets.Clear();
                // Each remaining checkbox becomes its own one-entry dictionary, in the order
                // checkGroup.Controls lists them.
                foreach (var checkEdit in checkGroup.Controls.OfType<CheckEdit>().Where<CheckEdit>(delegate (CheckEdit checkbox)
                {
                    return !checkbox.Name.Equals("ckGetFromTaoBao");
                }).Where<CheckEdit>(delegate (CheckEdit checkbox)
                {
                    return !checkbox.Name.Equals("ckAll");
                }))
                {
                    FilterSets.Add(new Dictionary<string, bool>
				    {
					    {
					    checkEdit.Name,
					    checkEdit.Checked
					    }
				    });
                }
                if (CommonValidate.SetSmsDefaultValue(FilterSets))
                {
                    XtraMessageBox.Show("短信状态默认值保存成功", AppMessage.MSG0000);
                    // Reapplying the just-saved list makes the checkboxes match what was stored.
                    this.RefreshCheckStates();
                }
                else
                {
                    XtraMessageBox.Show("短信状态默认值保存失败", AppMessage.MSG0000);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported with the same message as a failed save.
                BaseBusinessLogic.WriteLog(this, ex, bsu());
                XtraMessageBox.Show("短信状态默认值保存失败", AppMessage.MSG0000);
            }
            finally
            {
                clearButton.Enabled = true;
            }
        }

        /// <summary>
        ///  根据DataBase的设置
        /// </summary>
        private void LoadSmsDefaultValues()
        {
            DataTable dt = this.bsp();
            // A null table seeds the defaults from the current checkbox states and stores them. An
            // empty table returns early, so FilterSets and the checkboxes keep their current
            // values.
            if (dt != null)
            {
                if (dt.Rows.Count <= 0)
                {
                    return;
                }
                FilterSets.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    string name = dr["CK_NAME"].ToString();//参数名
                    // A stored value of "0" means checked, and any other value means unchecked.
                    bool flag = dr["CK_CHECKED"].ToString() == "0";
                    FilterSets.Add(new Dictionary<string, bool>
				    {
					    {
					    name,
					    flag
					    }
				    });
                }
                this.RefreshCheckStates();
            }
            else
            {
                FilterSets.Clear();
                foreach (var checkEdit in checkGroup.Controls.OfType<CheckEdit>().Where<CheckEdit>(delegate (CheckEdit checkbox)
                {
                    return !checkbox.Name.Equals("ckGetFromTaoBao");
                }).Where<CheckEdit>(delegate (CheckEdit checkbox)
                {
                    return !checkbox.Name.Equals("ckAll");
                }))
                {
                    FilterSets.Add(new Dictionary<string, bool>
				    {
					    {
					    checkEdit.Name,
					    checkEdit.Checked
					    }
				    });
                }
                CommonValidate.AddSmsDefaultValue(FilterSets);
                this.RefreshCheckStates();
            }
        }

        /// <summary>
        /// 刷新短信选项
        /// </summary>
        private void RefreshCheckStates()
        {
            // With nothing loaded, every checkbox keeps its current state.
            if (FilterSets.Count <= 0)
            {
                return;
            }
            CheckEdit[] array = checkGroup.Controls.OfType<CheckEdit>().Where<CheckEdit>(delegate (CheckEdit checkbox)
            {
                return !checkbox.Name.Equals("ckGetFromTaoBao");
            }).Where<CheckEdit>(delegate (CheckEdit checkbox)
            {
                return !checkbox.Name.Equals("ckAll");
            }).ToArray<CheckEdit>();
            if (!array.Any<CheckEdit>())
            {
                return;
            }
            int i = 0;
            while (i < array.Length)
            {
                CheckEdit edit = array[i];
                // Only the first dictionary holding the checkbox's name is applied. Later
                // duplicates are ignored, and checkboxes with no entry are left unchanged.
                foreach (var c in from a in
                                  from item in FilterSets
                                  select new
                                  {
                                      isContains = item.ContainsKey(edit.Name),
                                      ckItem = item
                                  }
                              where a.isContains
                              select a.ckItem)
                {
                    edit.Checked = c[edit.Name];
                    break;
                }
                i++;
            }
        }

        private string ComputeSha1Hex(string value)
        {
            string key;
            byte[] array;
            key = "YOUR_SALT";
            // The fixed key is prepended to the input before hashing.
            value = key + value;
            StringBuilder stringBuilder;
            int i;
            // Hashes the UTF-8 bytes of the prefixed string and returns a 20-byte digest.
            array = new SHA1CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(value));
            stringBuilder = new StringBuilder();

            i = 0;
            while (i < array.Length)
            {
                // "X2" writes each byte as two uppercase hex digits, so the result is always 40
                // characters long.
                stringBuilder.Append(array[i].ToString("X2"));
                i++;
            }
            return stringBuilder.ToString();
        }

    }
}
