using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DotNet.WinForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DotNet.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterImageBill : BaseForm
    {
        private void SubmitBills(object sender, EventArgs e)
        {
            try
            {
                if (billTable != null)
                {
                    #region //图片
                    if (CurrentIndexLabel.Text == "0" && billTable.Rows.Count > 0)
                    {
                        MessageBox.Show(string.Format("请先录完{0}条运单，已录：{1}，未录：{0}", billTable.Rows.Count, CurrentIndexLabel.Text) , AppMessage.MSG0000);
                        return;
                    }
                    if (billTable.Rows.Count == 0)
                    {
                        MessageBox.Show("请先查询运单信息，后录单", AppMessage.MSG0000);
                        return;
                    }
                    #endregion
                }
                if (billTable != null)
                {
                    #region //一个运单编号下没有任何图片

                    string[] billWithoutImages =
                        (from dataRow in billTable.Rows.Cast<DataRow>()
                         where (dataRow["RN"].ToString().ToInt32() > RequiredBillCount)
                         select dataRow["BILL_CODE"].ToString()).ToArray();

                    string[] billWithImages =
                        (from dataRow in billTable.Rows.Cast<DataRow>()
                         where (dataRow["RN"].ToString().ToInt32() <= RequiredBillCount)
                         select dataRow["BILL_CODE"].ToString()).ToArray();

                    if (billWithImages.Length == 0 || billWithoutImages.Length != 0)
                    {
                        if (!ConfirmMsg())
                            return;
                    }
                    #endregion
                }

                if (billTable != null && MessageBox.Show(string.Format("确定提交本地{0}条运单数据到服务器吗？", billTable.Rows.Count), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                this.cancelButton.Enabled = false;
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                Application.DoEvents();
                splashManager.SetWaitFormCaption("");
                splashManager.SetWaitFormDescription("正在提交服务器.....");
                if (billTable != null)
                {
                    string[] DocumentNos = (from dr in billTable.Rows.Cast<DataRow>() select dr["BILL_CODE"].ToString()).ToArray();
                    if (DocumentNos.Length == 0)
                    {
                        return;
                    }
                    DataTable billEntities = (DataTable)CommonValidate.GetBillForServerValidateDataTable(DocumentNos);
                    List<DRARELOR_BILLEntityExtend> result;
                    List<DRARELOR_BILLEntityExtend> addBills;
                    List<DRARELOR_BILLEntityExtend> updateBills;
                    result = CommonValidate.SubmitServerBill(billEntities, out addBills, out updateBills);
                    //统计当天录单数量
                    if (result.Any())
                    {
                        splashManager.SetWaitFormCaption(string.Format("成功：{0}条，失败{1}", result.Count(), billEntities.Rows.Count - result.Count()));
                        CommonValidate.UpdateEnterCountByDate(DateTime.Now, result.Count(), 1);
                        CommonValidate.InitEnable(this, false, true);
                    }
                    else
                    {
                        splashManager.SetWaitFormCaption("");
                    }
                }
                splashManager.SetWaitFormDescription("");
                Thread.Sleep(1000);
                splashManager.CloseWaitForm();
                //清空
                if (billTable != null)
                {
                    billTable.Rows.Clear();
                }
                BillNo.Text = string.Empty;
                billImage.Image = null;
                RequiredBillCount = 0;
                CurrentIndexLabel.Text = "0";
                this.LabelUnrecordedCount.Text = "0";
                this.progressLabel.Text = "0/0";
                this.ReadyLabel.Enabled = false;
                this.PendingLabel.Enabled = false;
                ClearInputs(true);

                LoadSmsDefaultValues();
            }
            catch (Exception ex)
            {
                OperLog.Log(this, ex, PageName);
                splashManager.SetWaitFormCaption("");
                splashManager.SetWaitFormDescription(GetExcptionMsg(ex));
                if (splashManager.IsSplashFormVisible)
                {
                    Thread.Sleep(1000);
                    splashManager.CloseWaitForm();
                }
            }
            finally
            {
                this.cancelButton.Enabled = true;
            }
        }

        private void HandleLookupButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != null && e.Button.Kind.ToString().Equals("Refresh", StringComparison.OrdinalIgnoreCase))
            {
                statusComboBox.ShowPopup();
            }
            else if (e.Button.Kind != null && e.Button.Kind.ToString().Equals("Delete", StringComparison.OrdinalIgnoreCase))
            {
                statusComboBox.Text = string.Empty;
            }
        }

        private void HandleGridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                statusComboBox.ShowPopup();
            }
        }

        private void HandleCustomerCodeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (customerCodeEdit.Text.Trim().Length <= 0)
                {
                    return;
                }
                string strCustomerCode = customerCodeEdit.Text;

                DataTable dtBaseCustomer;
                if (System.Text.RegularExpressions.Regex.IsMatch(strCustomerCode, "^[0-9]+(_)?[0-9]+$"))
                {
                    int totalCount;
                    dtBaseCustomer = CommonValidate.TestPostPageSearchCustomerUser
                        (out totalCount, 1, 20, strCustomerCode, null);
                    if (dtBaseCustomer == null || dtBaseCustomer.Rows.Count <= 0)
                    {
                        customerCodeEdit.Text = string.Empty;
                        return;
                    }
                    customerCodeEdit.Text = dtBaseCustomer.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_CODE].ToString();
                    SenderName.Text = dtBaseCustomer.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_NAME].ToString();
                    if (dtBaseCustomer.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_MOBILE] != DBNull.Value)
                    {
                        ReceiptNo.Text = dtBaseCustomer.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_MOBILE].ToString();
                    }
                    else
                    {
                        if (dtBaseCustomer.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_PHONE] != DBNull.Value)
                        {
                            ReceiptNo.Text = dtBaseCustomer.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_PHONE].ToString();
                        }
                    }
                    //客户省市区
                    if (!dtBaseCustomer.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE].ToString().Equals(string.Empty) &&
                        !dtBaseCustomer.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_CITY].ToString().Equals(string.Empty) &&
                        !dtBaseCustomer.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT].ToString().Equals(string.Empty))
                    {
                        LookUpSenderRegion.Text = string.Format("{0}-{1}-{2}",
                           dtBaseCustomer.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE].ToString(),
                           dtBaseCustomer.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_CITY].ToString(),
                           dtBaseCustomer.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT].ToString());
                    }
                    else
                    {
                        LookUpSenderRegion.Text = EmptyRegionText;
                    }
                    SenderAddress.Text = dtBaseCustomer.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS].ToString();
                    TransitFeeEdit.Enabled = false;
                    GoodsNameEdit.Focus();
                    HandleFormShown(this, null);
                }
                return;
            }
            if (e.KeyCode == Keys.Down && e.Modifiers == Keys.Alt)
            {
                ShowCustomerSelect();
            }
        }

        private void RefreshCheckBoxes(object sender, EventArgs e)
        {
            if (BillNo.Text.Length > 0)
            {
                if (string.IsNullOrEmpty(BillNo.Text))
                    return;
                foreach (var ValueOfCheckBox in this.checkGroup.Controls.OfType<CheckEdit>().Where(checkbox => checkbox.Name != "ckGetFromTaoBao").Where(checkbox => checkbox.Name != "ckAll"))
                {
                    ValueOfCheckBox.Enabled = true;
                    ValueOfCheckBox.Checked = this.autoSaveCheck.Checked;
                }
                return;
            }
            string strReceiptNo = ReceiptNo.Text.Trim();
            string strPriceRule = PriceRule.Text.Trim();
            if (strReceiptNo.Length == 0 && strPriceRule.Length == 0)
            {
                return;
            }
            string[] receiptMark = ReceiptNo.Tag.ToString().Split(new char[] { '~' });
            bool receiptMatched = Regex.IsMatch(strReceiptNo, receiptMark[0]);
            string[] priceMark = PriceRule.Tag.ToString().Split(new char[] { '~' });
            bool priceMatched = Regex.IsMatch(strPriceRule, priceMark[0]);
            if (receiptMatched & priceMatched)
            {
                foreach (var ValueOfCheckBox in this.checkGroup.Controls.OfType<CheckEdit>().Where(checkbox => checkbox.Name != "ckGetFromTaoBao").Where(checkbox => checkbox.Name != "ckAll"))
                {
                    ValueOfCheckBox.Enabled = true;
                    ValueOfCheckBox.Checked = this.autoSaveCheck.Checked;
                }
                return;
            }
            if (receiptMatched)
            {
                this.SendSignCheck.Checked = this.autoSaveCheck.Checked;
                this.CheckCollectPayment.Checked = false;
                this.CheckPrintLabel.Checked = false;
                this.CheckCollectPayment.Enabled = false;
                this.CheckPrintLabel.Enabled = false;
                return;
            }
            if (priceMatched)
            {
                this.CheckCollectPayment.Checked = this.autoSaveCheck.Checked;
                this.CheckPrintLabel.Checked = this.autoSaveCheck.Checked;
                this.SendSignCheck.Checked = false;
                this.SendSignCheck.Enabled = false;
            }
        }
    }
}
