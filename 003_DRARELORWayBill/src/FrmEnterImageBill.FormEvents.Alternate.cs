using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterImageBill : DotNet.WinForm.BaseForm
    {
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            if (billTable != null && billTable.Rows.Count > 0)
            {
                if (RequiredBillCount == billTable.Rows.Count)
                {
                    if (!SubmitPendingBills())
                    {
                        e.Cancel = true;
                    }
                    else if (billTable.Rows.Count == 0)
                    {
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show(string.Format("请提交{0}条运单数据到服务器", billTable.Rows.Count), AppMessage.MSG0000);
                        e.Cancel = true;
                    }
                }
                else if (CurrentIndexLabel.Text == "0")
                {
                    string[] billCodes = billTable.Select(" RN >= " + RequiredBillCount)
                        .Select(dataRow => dataRow["BILL_CODE"].ToString()).ToArray();
                    if (CommonValidate.LockOrUnLockBill(billCodes, false))
                    {
                        MessageBox.Show("全部解锁成功", AppMessage.MSG0000);
                    }
                }
                else if (DialogResult.Yes == MessageBox.Show(string.Format("已录：{0}，未录：{1}，{0}条运单数据将提交服务器，确定关闭当前窗口?", CurrentIndexLabel.Text, LabelUnrecordedCount.Text), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    string[] shoudSumbitBillCodes = billTable.Rows.Cast<DataRow>().Where(dataRow => Convert.ToInt32(dataRow["RN"].ToString()) >= RequiredBillCount)
                        .Select(dataRow => dataRow["BILL_CODE"].ToString()).ToArray();//第一批提交且成功的运单。用于解锁
                    string[] unSubmitBillCodes = billTable.Rows.Cast<DataRow>().Where(dataRow => Convert.ToInt32(dataRow["RN"].ToString()) < RequiredBillCount)
                        .Select(dataRow => dataRow["BILL_CODE"].ToString()).ToArray();
                    List<DRARELOR_BILLEntityExtend> failedBills;
                    List<DRARELOR_BILLEntityExtend> toSubmitBills;

                    if (shoudSumbitBillCodes.Length > 0 && unSubmitBillCodes.Length == 0)
                    {
                        if (CommonValidate.LockOrUnLockBill(shoudSumbitBillCodes, false))
                        {
                            MessageBox.Show("全部解锁成功", AppMessage.MSG0000);
                        }
                    }
                    else if (shoudSumbitBillCodes.Length == 0 && unSubmitBillCodes.Length > 0)
                    {
                        DataTable uploadDt = QueryBillsByCodes(unSubmitBillCodes);
                        if (uploadDt.Rows.Count > 0)
                        {
                            List<DRARELOR_BILLEntityExtend> succBills = CommonValidate.SubmitServerBill(uploadDt, out failedBills, out toSubmitBills);//上传运单
                            if (succBills.Count == uploadDt.Rows.Count)
                            {
                                MessageBox.Show(string.Format("成功上传{0}条,失败0条", succBills.Count), AppMessage.MSG0000);
                            }
                        }
                    }
                    else if (shoudSumbitBillCodes.Length > 0 && unSubmitBillCodes.Length > 0 &&
                        CommonValidate.LockOrUnLockBill(shoudSumbitBillCodes, false))
                    {
                        DataTable uploadDt = QueryBillsByCodes(unSubmitBillCodes);
                        if (uploadDt.Rows.Count > 0 &&
                            CommonValidate.SubmitServerBill(uploadDt, out failedBills, out toSubmitBills).Any())
                        {
                            UnlockBills(unSubmitBillCodes);
                            MessageBox.Show(string.Format("成功上传{0}，解锁{1}条", uploadDt.Rows.Count, shoudSumbitBillCodes.Length), AppMessage.MSG0000);
                        }
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            if (e.Cancel)
            {
                return;
            }
            billTable = null;
            IsOpen = false;
            Instance = null;
        }

        private void HandleFormShown(object sender, EventArgs e)
        {
        }

        private void RefreshCheckBoxes2(object sender, EventArgs e)
        {
            if (billTable.Rows == null)
            {
                return;
            }
            if (billTable.Rows.Count == 0)
            {
                return;
            }
            if (PriceRule.Text.Trim().Length == 0)
            {
                return;
            }
            if (PriceRule.Tag == null)
            {
                return;
            }

            string[] ruleArray = PriceRule.Tag.ToString().Split('~');
            string ruleText = PriceRule.Text.Trim();
            bool isFirstRule = System.Text.RegularExpressions.Regex.IsMatch(ruleText, ruleArray[0]),
                isSecondRule = System.Text.RegularExpressions.Regex.IsMatch(ruleText, ruleArray[1]);
            if (!isFirstRule && !isSecondRule)
            {
                PriceRule.Focus();
                PriceRule.SelectAll();
                Thread.Sleep(500);
                MessageBox.Show("请输入正确的收件电话，支持座机和手机", AppMessage.MSG0000);
                return;
            }

            if (isFirstRule)
            {
                foreach (var vaildateTuple in FilterSets.Where(p => MatchesCollectPaymentFilter(p)))
                {
                    CheckCollectPayment.Checked = vaildateTuple[CheckCollectPayment.Name];
                }
                foreach (var vaildateTuple in FilterSets.Where(p => MatchesPrintLabelFilter(p)))
                {
                    CheckPrintLabel.Checked = vaildateTuple[CheckPrintLabel.Name];
                }
                CheckCollectPayment.Enabled = true;
                CheckPrintLabel.Enabled = true;
            }
            else
            {
                CheckCollectPayment.Checked = false;
                CheckPrintLabel.Checked = false;
                CheckCollectPayment.Enabled = false;
                CheckPrintLabel.Enabled = false;
            }
        }

        /// <summary>
        /// 收货区域Check
        /// </summary>
        private void ValidateRegionFreight(object sender, EventArgs e)
        {
            string msg;
            string[] sendAreaArray;
            string[] receiveAreaArray;
            decimal maxAmount; //代收货款最大金额
            decimal toPayMaxAmount; //到付款最大金额

            if (billTable.Rows == null)
            {
                return;
            }
            if (billTable.Rows.Count == 0)
            {
                return;
            }
            if (LookUpReceiverRegion.Text.Trim().Length == 0)
            {
                return;
            }

            sendAreaArray = LookUpSenderRegion.Text.Split('-');
            if (sendAreaArray.Length != 3)
            {
                MessageBox.Show("发件区域填写不正确，请重新填写", AppMessage.MSG0000);
                LookUpSenderRegion.Focus();
                return;
            }

            receiveAreaArray = LookUpReceiverRegion.Text.Split('-');
            if (receiveAreaArray.Length != 3)
            {
                MessageBox.Show("收件区域填写不正确，请重新填写", AppMessage.MSG0000);
                LookUpReceiverRegion.Focus();
                return;
            }

            msg = string.Empty;
            maxAmount = 0;
            //验证两个区域是否可以进行代收货款业务
            if (CommonValidate.CheckProvinceToProvinceGoodsPayMent(sendAreaArray[0], receiveAreaArray[0], receiveAreaArray[1], receiveAreaArray[2], ref maxAmount) == true)
            {
                msg += String.Format("收件区域支持代收货款，最大值为{0}元<br>", maxAmount);
                GoodsPaymentEdit.Enabled = true;
                GoodsPaymentEdit.Tag = maxAmount;
            }
            else
            {
                GoodsPaymentEdit.Text = string.Empty;
                GoodsPaymentEdit.Enabled = false;
                GoodsPaymentEdit.Tag = null;
            }

            //是否支持到付款
            if (IsToPayBillNo(BillNo.Text.Trim()))
            {
                toPayMaxAmount = 0;
                if (BillHelper.IsOpenToPayment(receiveAreaArray[0], receiveAreaArray[1], receiveAreaArray[2], ref toPayMaxAmount))
                {
                    msg += string.Format("收件区域支持到付款，最大值为{0}元", toPayMaxAmount);
                    TextCollectionFee.Enabled = true;
                    TextCollectionFee.Tag = toPayMaxAmount;
                }
                else
                {
                    TextCollectionFee.Text = string.Empty;
                    TextCollectionFee.Enabled = false;
                }
            }
            else
            {
                TextCollectionFee.Text = string.Empty;
                TextCollectionFee.Enabled = false;
            }

            TooltipHelper.ShowTip(LookUpReceiverRegion, null, msg, ToolTipLocation.RightBottom, ToolTipType.SuperTip, 2000, true, ToolTipIconType.None, null, 0);
        }

        private void HandleButtonClick(object sender, EventArgs e)
        {
        }

        private void HandleFormActivated(object sender, EventArgs e)
        {
        }
    }
}
