/*
 * Supports a waybill entry form: one method clears the input fields for the next bill, one fills
 * them from a saved bill model, and two static helpers load local bills and their sub-bills.
 * ResetForm keeps the sender or receiver fields when their check boxes are ticked, and wipes
 * everything when asked for a read-only reset. FillForm copies the model into the controls and
 * decides which payment fields stay editable from the amounts it finds. The helpers query local
 * bills by code and join them to sub-bills on the bill code in a DataSet.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DRARELOR.BillPrint;
using DRARELOR.Scan;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using System.Diagnostics.CodeAnalysis;
namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetForm(bool blnNew = true, bool blnReadOnly = false)
        {
            // When AutoFillCheck is ticked, the sender fields (customer, sender name and phone,
            // area and address) survive the reset so the next bill can reuse them.
            if (!AutoFillCheck.Checked)
            {
                CustomerButton.Text = string.Empty;
                ConsigneeNameText.Text = string.Empty;
                ConsignerText.Text = string.Empty;
                AreaLookUp.Text = string.Empty;
                AddressEdit.Text = string.Empty;
            }

            // When CodCheck is ticked, the receiver fields keep their values in the same way.
            if (!CodCheck.Checked)
            {
                ConsigneeMobileText.Text = string.Empty;
                ConsigneePhoneText.Text = string.Empty;
                CompanyLookUp.Text = string.Empty;
                CustomerNameText.Text = string.Empty;
            }

            // A read-only reset clears both groups whatever the two check boxes say.
            if (blnReadOnly)
            {
                CustomerButton.Text = string.Empty;
                ConsigneeNameText.Text = string.Empty;
                ConsignerText.Text = string.Empty;
                AreaLookUp.Text = string.Empty;
                AddressEdit.Text = string.Empty;
                ConsigneeMobileText.Text = string.Empty;
                ConsigneePhoneText.Text = string.Empty;
                CompanyLookUp.Text = string.Empty;
                CustomerNameText.Text = string.Empty;
            }

            ServiceTypeCombo.Text = string.Empty;
            QuantityEdit.Text = string.Empty;

            // Each payment field is re-enabled here because FillForm may have disabled it for a
            // bill with a zero amount.
            FreightEdit.Enabled = true;
            FreightEdit.Text = string.Empty;

            GoodsPaymentText.Enabled = true;
            GoodsPaymentText.Text = string.Empty;
            GoodsPaymentText.Tag = string.Empty;

            FeeEdit.Enabled = true;
            FeeEdit.Text = string.Empty;

            ReceiverAddressText.Text = string.Empty;
            ContactSelectEdit.Text = string.Empty;

            CustomerCodeEdit.Enabled = true;
            // The customer code field starts at "1" and loses its tag and tooltip, so nothing from
            // the previous bill carries over.
            CustomerCodeEdit.Text = "1";
            CustomerCodeEdit.Tag = null;
            SetToolTipText(CustomerCodeEdit, string.Empty);

            ReceiverAddressEdit.Text = string.Empty;

            AmountEdit.Enabled = true;
            AmountEdit.Text = string.Empty;

            ApplySmsDefaults(this, null);

            ReceiveCheck.Checked = false;
            DispatchCheck.Checked = false;
            ManualCheck.Checked = false;

            // Clearing the scan state means the next scanned code is not mistaken for a repeat of
            // the last one.
            ScanText = string.Empty;
            LastScanCode = string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillForm(DRARELOR_BILLEntityExtend model)
        {
            // The bill code goes into both the text and the tag, and the check at the
            // electronic-bill test below reads this text, so this line must run first.
            SetControlText(BillCodeEdit, GetBillCode(model));
            SetControlTag(BillCodeEdit, GetBillCode(model));
            billDate.Text = model.SEND_DATE.ToString(BaseSystemInfo.DateFormat);
            SetControlText(ConsigneeNameText, GetSenderName2(model));
            SetControlText(ConsignerText, GetSenderPhone(model));
            // Province, city and county are joined with dashes, for example "A-B-C", and the
            // receiving area is built the same way.
            AreaLookUp.Text = GetSendProvince(model) + "-" + GetSendCity(model) + "-" + GetSendCounty(model);
            SetControlText(AddressEdit, GetLoadDeparture(model));
            SetControlText(ConsigneeMobileText, TrimString(GetReceiverName2(model)));
            SetControlText(ConsigneePhoneText, GetReceiverPhone(model));
            CompanyLookUp.Text = GetReceiveProvince(model) + "-" + GetReceiveCity(model) + "-" + GetReceiveCounty(model);
            SetControlText(CustomerNameText, GetLoadDestination(model));
            SetControlText(ServiceTypeCombo, GetGoodsName(model));
            QuantityEdit.Text = model.FEE_WEIGHT.ToString();
            FreightEdit.Text = model.TRAN_FEE.ToString();

            // If there is a goods payment, that field is kept and FeeEdit is blanked and locked.
            if (model.GOODS_PAYMENT > 0)
            {
                GoodsPaymentText.Enabled = true;
                GoodsPaymentText.Text = model.GOODS_PAYMENT.ToString();
                FeeEdit.Enabled = false;
                FeeEdit.Text = string.Empty;
            }
            else
            {
                GoodsPaymentText.Enabled = false;
                GoodsPaymentText.Text = "0";
            }

            // This block runs after the goods-payment block and overrides it. With GOODS_PAYMENT 5
            // and TOPAYMENT 3, FeeEdit ends up enabled with "3" and GoodsPaymentText disabled.
            // With TOPAYMENT 0, FeeEdit becomes disabled with "0", replacing the blank set above.
            if (model.TOPAYMENT > 0)
            {
                FeeEdit.Enabled = true;
                FeeEdit.Text = model.TOPAYMENT.ToString();
                GoodsPaymentText.Enabled = false;
            }
            else
            {
                FeeEdit.Enabled = false;
                FeeEdit.Text = "0";
            }

            // Electronic bills that pass both checks, and online-mall bill codes, get both payment
            // fields unlocked whatever the amounts are.
            if ((IsElectronicBill(BillCodeEdit.Text) && IsElectronicBillInternal(BillCodeEdit.Text)) || IsOnlineMallBillCode(BillCodeEdit.Text))
            {
                GoodsPaymentText.Enabled = true;
                FeeEdit.Enabled = true;
            }

            SetControlText(ReceiverAddressText, GetReturnBillCode(model));
            SetControlText(ContactSelectEdit, GetTakeMan(model));

            // A store price above zero leaves AmountEdit editable. Otherwise it is locked with
            // "0".
            if (model.STORE_PRICE > 0)
            {
                AmountEdit.Enabled = true;
                AmountEdit.Text = model.STORE_PRICE.ToString();
            }
            else
            {
                AmountEdit.Enabled = false;
                AmountEdit.Text = "0";
            }

            SetControlText(ReceiverAddressEdit, GetRemark(model));
            CustomerCodeEdit.Text = model.INER_NUM.ToString();
            AgreeCheckEdit.Checked = model.ORDER_TYPE.ToString() == "1";
            // Each of the three option boxes is ticked only when its flag in the bill message is
            // "1".
            ManualCheck.Checked = ((DRARELOR_BILL_MESSAGEEntity)GetDrarelorBillMessage(model)).SEND_SIGN_TYPE.ToString() == "1";
            ReceiveCheck.Checked = ((DRARELOR_BILL_MESSAGEEntity)GetDrarelorBillMessage(model)).DISP_RECEIVE_TYPE.ToString() == "1";
            DispatchCheck.Checked = ((DRARELOR_BILL_MESSAGEEntity)GetDrarelorBillMessage(model)).DISP_DISPA_TYPE.ToString() == "1";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DataTable QuerySubBillTable(object virtual_code)
        {
            // An empty code passes null, and a non-empty one is sent as a single-element array.
            if (IsEmptyString(virtual_code))
            {
                return (DataTable)GetLocalBillsByCode(null);
            }
            else
            {
                return (DataTable)GetLocalBillsByCode(new[]
                {
                    (string)virtual_code
                });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DataSet BuildSubBillDataSet()
        {
            // The DataSet is created before the try, so a failure still returns it, either empty
            // or partly filled.
            DataSet dsBillCodeInfo = new DataSet();
            try
            {
                DataTable billDt = (DataTable)GetLocalBillsByCode(null);
                DataTable localSubBillDt = DRARELOR.WayBill.Utilities.CommonValidate.GetLocalSubBill(null);
                dsBillCodeInfo.Tables.Add(billDt);
                dsBillCodeInfo.Tables.Add(localSubBillDt);
                // The bill-code relation is added only when sub-bill rows exist. Without
                // sub-bills, the set holds the two tables with no link between them.
                if (localSubBillDt != null && localSubBillDt.Rows.Count > 0)
                {
                    dsBillCodeInfo.Relations.Add("子单列表", dsBillCodeInfo.Tables["table1Name"].Columns[DRARELOR_BILLEntity.FieldBILL_CODE], dsBillCodeInfo.Tables["table2Name"].Columns[DRARELOR_BILL_SUBEntity.FieldBILL_CODE]);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so callers always get a DataSet back.
                LogException(ex);
            }

            return dsBillCodeInfo;
        }
    }

}
