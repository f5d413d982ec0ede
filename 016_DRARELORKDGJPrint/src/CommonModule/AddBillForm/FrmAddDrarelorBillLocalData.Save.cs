/*
 * Handles the recipient, clearing and saving actions of a bill entry form. A recipient chosen in
 * an address book dialog fills the recipient fields, two buttons clear field groups after
 * confirmation, and both save buttons run CheckData before SaveData. SaveData adds a new record
 * with a generated order number when PrintBillId is empty, and updates the existing record
 * otherwise. The closeAfterSave flag links saving and closing: validate_Click sets it, SaveData
 * then closes the form, and the FormClosing handler asks for confirmation before the close goes
 * ahead.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.CommonModule.SendMan;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.CommonModule.AddBillForm;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.AddBillForm
{
    /// <summary>
    /// 本地空单录入窗口
    /// </summary>
    public partial class FrmAddDrarelorBillLocalData : BaseForm
    {
        //查询收件人，从收件人地址簿中选择收件人信息
        private void DrarelorOnlineSendMan_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the dialog is open and is enabled again on both the
            // cancel path and the normal end.
            btnReceiveMan.Enabled = false;
            FrmAddressBook sendman = new FrmAddressBook();
            sendman.Chooses = "选择地址簿信息";
            if (sendman.ShowDialog() == DialogResult.Cancel)
            {
                btnReceiveMan.Enabled = true;
                return;
            }
            // If the dialog is not cancelled but ChooseId is empty, the recipient fields are left
            // unchanged.
            if (!string.IsNullOrEmpty(sendman.ChooseId))
            {
                DrarelorUserManager userManager = new DrarelorUserManager(DBConHelper.DbHelper);
                DrarelorUserEntity userEntity = userManager.GetObject(sendman.ChooseId);    //收件人信息
                if (userEntity != null)
                {
                    txtReceiveMan.Text = userEntity.Realname;
                    btnReceivePostcode.Text = userEntity.Postcode;
                    txtReceiveCompany.Text = userEntity.Company;
                    // When both numbers are present they are joined as "telephone/mobile". When
                    // neither is present, the phone box keeps its previous text.
                    if (!string.IsNullOrEmpty(userEntity.Mobile) && !string.IsNullOrEmpty(userEntity.TelePhone))
                    {
                        txtReceivePhone.Text = userEntity.TelePhone + "/" + userEntity.Mobile;
                    }
                    else if (!string.IsNullOrEmpty(userEntity.TelePhone))
                    {
                        txtReceivePhone.Text = userEntity.TelePhone;
                    }
                    else if (!string.IsNullOrEmpty(userEntity.Mobile))
                    {
                        txtReceivePhone.Text = userEntity.Mobile;
                    }
                    txtReceiveAddress.Text = userEntity.Address;
                    // Province, city and county are joined with hyphens, so empty parts still
                    // leave the separators, for example "--" when all three are empty.
                    dgvReceiveArea.Text = string.Format("{0}-{1}-{2}",userEntity.Province,userEntity.City,userEntity.County);
                }
                // This runs whenever an id was chosen, even if no user record was found for it.
                ManagerHelper.SetLoadDefaultSendMan(true);
                txtReceiveMan.Focus();
                txtReceiveMan.SelectAll();
            }
            btnReceiveMan.Enabled = true;
        }
        private void FrmAddressBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without closeAfterSave the form closes with DialogResult OK and no prompt.
            if (!closeAfterSave)
            {
                base.DialogResult = DialogResult.OK;
                return;
            }
            bool IsTrue;
            // The form caption decides whether the prompt speaks of an add or an edit.
            if (Text == "新增")
            {
                IsTrue = MessageBox.Show("新增成功，确定关闭吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
            }
            else
            {
                IsTrue = MessageBox.Show("修改成功，确定关闭吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
            }
            if (IsTrue)
            {
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                base.DialogResult = DialogResult.Abort;
                // Cancelling the close keeps the form open, with DialogResult set to Abort.
                e.Cancel = true;
            }
        }
        private void clearReceive_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("确定清空收件人信息？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                ClearReceiveInfo();
                txtReceiveMan.Focus();
            }
        }
        private void ClearReceiveInfo()
        {
            btnReceivePostcode.Text = "";
            txtReceiveMan.Text = "";
            txtReceiveCompany.Text = "";
            dgvReceiveArea.Text = "";
            txtReceiveAddress.Text = "";
            txtReceivePhone.Text = "";
            // The remark is cleared here as well as in ClearOtherInfo.
            txtRemark.Text = "";
        }
        private void clearother_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("确定清空其他信息？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                ClearOtherInfo();
            }
        }
        private void ClearOtherInfo()
        {
            cmbGoodsName.Text = "";
            txtRemark.Text = "";
            txtMoney.Text = "";
            txtTotalNumber.Text = "";
        }
        private void OnDrarelorOutlineSaveData_Click(object sender, EventArgs e)
        {
            // closeAfterSave is not changed here, so SaveData closes the form only if the flag was
            // already set.
            if (CheckData())
            {
                SaveData();
            }
        }
        private void validate_Click(object sender, EventArgs e)
        {
            // The button is disabled during validation and saving, and enabled again both when
            // validation fails and after SaveData returns.
            SBColse.Enabled = false;
            if (!CheckData())
            {
                SBColse.Enabled = true;
                MessageBox.Show("验证不通过，请按照提示格式进行录单！", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Setting the flag makes SaveData close the form, and the FormClosing handler then
            // asks the user to confirm.
            closeAfterSave = true;
            SaveData();
            SBColse.Enabled = true;
        }
        private void SaveData()
        {
            DrarelorPrintBillEntity entity = GetPrintBillEntity();
            if (string.IsNullOrEmpty(PrintBillId))
            {
                string BillNunber = "GJ";
                string EwbDatetim = DateTime.Now.ToString("yyyyMMddHHmmssff");
                int BillNoRandm = new Random().Next(1, 1000000000);
                // The order number is "GJ", then the 16-digit timestamp, then the random number
                // padded to 10 digits. For example, the random value 12345 becomes "0000012345".
                // The total length is 28 characters, and because the random value has at most 9
                // digits the padding always adds at least one zero.
                entity.OrderNumber = BillNunber + EwbDatetim + BillNoRandm.ToString().PadLeft(10, '0');
                drarelorPrintBillM.Add(entity, true, false);
                if (closeAfterSave)
                {
                    Close();
                }
                else
                {
                    MessageBox.Show("新增成功", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }

            // An existing bill keeps its order number, because a new one is generated only on the
            // add path.
            drarelorPrintBillM.Update(entity);
            if (closeAfterSave)
            {
                Close();
            }
            else
            {
                MessageBox.Show("更新成功", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
