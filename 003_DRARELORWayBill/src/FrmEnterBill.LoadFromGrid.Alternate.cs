/*
 * Fills the bill-entry form from a saved bill, builds data sources for local site codes and
 * sub-bills, and checks a typed bill code. FillFormFromBill copies a bill's fields into the form's
 * editors and decides which amount editors are enabled from the stored amounts. ValidateBillCode
 * runs the code through a fixed sequence of checks; the first check that matches sets which of the
 * payment editors and groups are enabled and returns. The form's data is shared through its
 * editors and the EnterBillCodeText flag.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities.Log;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.Utils;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;


namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        #region 界面初始化方法

        /// <summary>
        /// 绑定运单数据
        /// </summary>
        /// <param name="entity">运单实体</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillFormFromBill(DRARELOR_BILLEntityExtend entity)
        {
            decimal? amount;
            BillCodeEdit.Text = entity.BILL_CODE;
            BillCodeEdit.EditValue = entity.BILL_CODE;
            ContactEdit.Text = GetContact(entity);
            ExtraInfoEdit.Text = GetExtraInfo(entity);
            // The area text is built as province-city-county joined by hyphens, so a missing part
            // still leaves its hyphens in place.
            senderAreaLookup.Text = string.Concat(new string[]{(string)GetSenderProvince(entity), "-", (string)GetSenderCity(entity), "-", (string)GetSenderCounty(entity)});
            AddressEdit.Text = GetAddress(entity);
            ConsigneeMobileEdit.Text = FormatMobile(GetConsigneeMobile(entity));
            BillNoTextEdit.Text = GetBillNo(entity);
            receiverAreaLookup.Text = string.Concat(new string[]{(string)GetReceiverProvince(entity), "-", (string)GetReceiverCity(entity), "-", (string)GetReceiverCounty(entity)});
            DeclaredValueEdit.Text = GetDeclaredValue(entity);
            GoodsTypeCombo.Text = GetGoodsType(entity);
            FeeWeightEdit.Text = entity.FEE_WEIGHT.ToString();
            TranFeeEdit.Text = entity.TRAN_FEE.ToString();
            // Each nullable amount uses a lifted comparison: null > 0m is false, so a missing
            // value takes the else branch just as zero does.
            amount = entity.GOODS_PAYMENT;
            if(amount > 0m)
            {
                CodAmountEdit.Enabled = true;
                CodAmountEdit.Text = entity.GOODS_PAYMENT.ToString();
                MobileEdit.Enabled = false;
                MobileEdit.Text = string.Empty;
            }
             else
            {
                CodAmountEdit.Enabled = false;
                CodAmountEdit.Text = "0";
            }
            // This block runs after the cash-on-delivery block and can override it. With
            // GOODS_PAYMENT 20 and TOPAYMENT 15, MobileEdit ends enabled with "15" and
            // CodAmountEdit ends disabled but still shows "20". With GOODS_PAYMENT 20 and
            // TOPAYMENT 0, MobileEdit is set to "0" instead of the empty text set above.
            amount = entity.TOPAYMENT;
            if(amount > 0m)
            {
                MobileEdit.Enabled = true;
                MobileEdit.Text = entity.TOPAYMENT.ToString();
                CodAmountEdit.Enabled = false;
            }
             else
            {
                MobileEdit.Enabled = false;
                MobileEdit.Text = "0";
            }
            // Electronic codes that pass validation, and special codes, get both amount editors
            // enabled whatever the stored amounts were. This step must stay after the two amount
            // blocks.
            if((IsElectronicBillCode(BillCodeEdit.Text) && IsValidElectronicBillCode(BillCodeEdit.Text)) || IsSpecialBillCode(BillCodeEdit.Text))
            {
                CodAmountEdit.Enabled = true;
                MobileEdit.Enabled = true;
            }
            ConsigneeEdit.Text = GetConsignee(entity);
            CustomerSelectEdit.Text = GetCustomer(entity);
            amount = entity.STORE_PRICE;
            if(amount > 0m)
            {
                AmountEdit.Enabled = true;
                AmountEdit.Text = entity.STORE_PRICE.ToString();
            }
             else
            {
                AmountEdit.Enabled = false;
                AmountEdit.Text = "0";
            }
            PickupEdit.Text = GetPickup(entity);
            BillCodeListEdit.Text = entity.INER_NUM.ToString();
            OrderTypeCheck.Checked = entity.ORDER_TYPE.ToString() == "1";
            // GetBillMessage is called once for each of the three check boxes. Each box is checked
            // only when its flag's text is exactly "1".
            CheckGetFromTaoBao.Checked = ((DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity)GetBillMessage(entity)).SEND_SIGN_TYPE.ToString() == "1";
            CheckRetainSendManInfo.Checked = ((DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity)GetBillMessage(entity)).DISP_RECEIVE_TYPE.ToString() == "1";
            CheckAll.Checked = ((DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity)GetBillMessage(entity)).DISP_DISPA_TYPE.ToString() == "1";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static DataTable LoadDataTable(object value)
        {
            // An empty value passes null to GetLocalSiteCodeList, which returns the unfiltered
            // list. Any other value is wrapped as a single-code filter.
            if(IsEmptyValue(value)) 
                return (DataTable)CommonHelper.GetLocalSiteCodeList(null);
             else
            return (DataTable)CommonHelper.GetLocalSiteCodeList(new string[]{(string)value});
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static DataSet BuildSubBillDataSet()
        {
            DataSet dataSet=new DataSet();
            try
            {
                DataTable DataTableSiteCode = CommonHelper.GetLocalSiteCodeList(null);
            DataTable subDataSet=null;
                subDataSet = CommonValidate.GetLocalSubBill(null);
                dataSet.Tables.Add(DataTableSiteCode);
                dataSet.Tables.Add(subDataSet);
                // The relation joins the site-code table's BILL_CODE to the sub-bill table's
                // BILL_CODE. It is added only when sub-bills exist, so an empty sub-bill table
                // leaves the dataset without a relation.
                if(subDataSet != null && subDataSet.Rows.Count > 0) {
                    dataSet.Relations.Add("子单列表", DataTableSiteCode.Columns[DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldBILL_CODE], subDataSet.Columns[DRARELOR_BILL_SUBEntity.FieldBILL_CODE]);
                }
                return dataSet;
            }
            catch(Exception ex)
            {
                // Any exception in the steps above is logged here and not rethrown. The caller
                // then receives the dataset as built so far, which may hold the tables but no
                // relation.
                Logger.LogException(ex);
            }
            return dataSet;
        }

        #endregion



        #region 录单号校验

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ValidateBillCode(string billCode)
        {
            decimal conf_id = 0;
            // When CancelItem is disabled the code is rejected at once, with no tip and no change
            // to the editors.
            if(!CancelItem.Enabled)
            {
                return false;
            }
            if(billCode.Length <= 0)
            {
                TooltipHelper.ShowTip(BillCodeEdit, null, "请输入运单号", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            // Electronic codes are checked only by their own validator. Every other code must pass
            // IsValidBillCode here, so later checks only see codes that passed one of the two
            // validators.
            if(IsElectronicBillCode(billCode))
            {
                if(!IsValidElectronicBillCode(billCode))
                {
                    EnterBillCodeText = false;
                    ResetLabel(StatusLabel2);
                    FocusControl(BillCodeEdit);
                    TooltipHelper.ShowTip(BillCodeEdit, null, "警告：非法电子面单单号，请举报至021-00000000，有奖励，不举报会被处罚哦！", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    return false;
                }
            }
             else if(!IsValidBillCode(billCode))
            {
                EnterBillCodeText = false;
                ResetLabel(StatusLabel2);
                FocusControl(BillCodeEdit);
                TooltipHelper.ShowTip(BillCodeEdit, null, "警告：非法单号，请举报至021-00000000，有奖励，不举报会被处罚哦！", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            if(IsPackageCode(billCode))
            {
                TooltipHelper.ShowTip(BillCodeEdit, null, "包号不用录单，请重新填写", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                return false;
            }
            // A store bill puts the value returned through conf_id into AmountEdit. When
            // PaymentGroup is enabled, it is disabled and OrderTypeCheck is forced on. The
            // cash-on-delivery and to-pay branches below do the same.
            if(CommonValidate.IsStoreBillCode(billCode, ref conf_id))
            {
                AmountEdit.Enabled = true;
                AmountEdit.EditValue = conf_id;
                if(PaymentGroup.Enabled)
                {
                    PaymentGroup.Enabled = false;
                    OrderTypeCheck.Checked = true;
                }
                return true;
            }
            // Each branch that does not match clears its own editor before the next check. Store,
            // then cash-on-delivery, then to-pay, then special or electronic is therefore an order
            // of priority.
            AmountEdit.Enabled = false;
            // A 12-character code starting with "010" counts as cash-on-delivery even when
            // IsCodBillCode rejects it. For example, "010123456789" takes this branch, but an
            // 11-character "01012345678" does not.
            if(IsCodBillCode(billCode) || (billCode.Length == 12 && billCode.Substring(0, 3) == "010"))
            {
                CodAmountEdit.Enabled = true;
                MobileEdit.Enabled = false;
                MobileEdit.Text = string.Empty;
                if(PaymentGroup.Enabled)
                {
                    PaymentGroup.Enabled = false;
                    OrderTypeCheck.Checked = true;
                }
                return true;
            }
            // From here on a code is not cash-on-delivery, so any collection amount left from an
            // earlier code is removed.
            CodAmountEdit.Text = string.Empty;
            CodAmountEdit.Enabled = false;
            if(IsToPayBillCode(billCode))
            {
                MobileEdit.Enabled = true;
                CodAmountEdit.Enabled = false;
                CodAmountEdit.Text = string.Empty;
                if(PaymentGroup.Enabled)
                {
                    PaymentGroup.Enabled = false;
                    OrderTypeCheck.Checked = true;
                }
                return true;
            }
            MobileEdit.Text = string.Empty;
            MobileEdit.Enabled = false;
            // Special and electronic codes get both amount editors enabled and prefilled with 5000
            // and 10000. PaymentGroup is left as it was.
            if(IsSpecialBillCode(billCode) || IsElectronicBillCode(billCode))
            {
                CodAmountEdit.Enabled = true;
                MobileEdit.Enabled = true;
                MobileEdit.EditValue = 5000;
                CodAmountEdit.EditValue = 10000;
                return true;
            }
            CodAmountEdit.Enabled = false;
            MobileEdit.Enabled = false;
            MobileEdit.EditValue = null;
            CodAmountEdit.EditValue = null;
            // Ordinary valid codes end with all three amount editors cleared and disabled.
            // PaymentGroup is turned back on so the user can choose the payment type.
            if(IsValidBillCode(billCode))
            {
                MobileEdit.Text = string.Empty;
                CodAmountEdit.Text = string.Empty;
                AmountEdit.Text = string.Empty;
                MobileEdit.Enabled = false;
                CodAmountEdit.Enabled = false;
                AmountEdit.Enabled = false;
                PaymentGroup.Enabled = true;
                return true;
            }
            // A code that matched none of the checks above is rejected in the same way as an
            // invalid code: the flag is cleared, the status label is reset and focus returns to
            // the bill-code box.
            EnterBillCodeText = false;
            ResetLabel(StatusLabel2);
            FocusControl(BillCodeEdit);
            TooltipHelper.ShowTip(BillCodeEdit, null, "警告：非法单号，请举报至021-00000000，有奖励，不举报会被处罚哦！", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
            return false;
        }
        #endregion
    }
}
