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
                SenderNameText.Text = string.Empty;
                SenderPhoneText.Text = string.Empty;
                SenderAreaLookUp.Text = string.Empty;
                SenderAddressEdit.Text = string.Empty;
            }

            // When CodCheck is ticked, the receiver fields keep their values in the same way.
            if (!CodCheck.Checked)
            {
                ReceiverNameText.Text = string.Empty;
                ReceiverPhoneText.Text = string.Empty;
                ReceiverAreaLookUp.Text = string.Empty;
                ReceiverAddressText.Text = string.Empty;
            }

            // A read-only reset clears both groups whatever the two check boxes say.
            if (blnReadOnly)
            {
                CustomerButton.Text = string.Empty;
                SenderNameText.Text = string.Empty;
                SenderPhoneText.Text = string.Empty;
                SenderAreaLookUp.Text = string.Empty;
                SenderAddressEdit.Text = string.Empty;
                ReceiverNameText.Text = string.Empty;
                ReceiverPhoneText.Text = string.Empty;
                ReceiverAreaLookUp.Text = string.Empty;
                ReceiverAddressText.Text = string.Empty;
            }

            GoodsNameCombo.Text = string.Empty;
            FeeWeightEdit.Text = string.Empty;

            // Each payment field is re-enabled here because FillForm may have disabled it for a
            // bill with a zero amount.
            FreightEdit.Enabled = true;
            FreightEdit.Text = string.Empty;

            GoodsPaymentText.Enabled = true;
            GoodsPaymentText.Text = string.Empty;
            GoodsPaymentText.Tag = string.Empty;

            ToPaymentEdit.Enabled = true;
            ToPaymentEdit.Text = string.Empty;

            ReturnBillCodeText.Text = string.Empty;
            TakeManEdit.Text = string.Empty;

            PieceCountEdit.Enabled = true;
            // The customer code field starts at "1" and loses its tag and tooltip, so nothing from
            // the previous bill carries over.
            PieceCountEdit.Text = "1";
            PieceCountEdit.Tag = null;
            SetToolTipText(PieceCountEdit, string.Empty);

            RemarkEdit.Text = string.Empty;

            StorePriceEdit.Enabled = true;
            StorePriceEdit.Text = string.Empty;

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
            SetControlText(SenderNameText, GetSenderName2(model));
            SetControlText(SenderPhoneText, GetSenderPhone(model));
            // Province, city and county are joined with dashes, for example "A-B-C", and the
            // receiving area is built the same way.
            SenderAreaLookUp.Text = GetSendProvince(model) + "-" + GetSendCity(model) + "-" + GetSendCounty(model);
            SetControlText(SenderAddressEdit, GetLoadDeparture(model));
            SetControlText(ReceiverNameText, TrimString(GetReceiverName2(model)));
            SetControlText(ReceiverPhoneText, GetReceiverPhone(model));
            ReceiverAreaLookUp.Text = GetReceiveProvince(model) + "-" + GetReceiveCity(model) + "-" + GetReceiveCounty(model);
            SetControlText(ReceiverAddressText, GetLoadDestination(model));
            SetControlText(GoodsNameCombo, GetGoodsName(model));
            FeeWeightEdit.Text = model.FEE_WEIGHT.ToString();
            FreightEdit.Text = model.TRAN_FEE.ToString();

            // If there is a goods payment, that field is kept and ToPaymentEdit is blanked and locked.
            if (model.GOODS_PAYMENT > 0)
            {
                GoodsPaymentText.Enabled = true;
                GoodsPaymentText.Text = model.GOODS_PAYMENT.ToString();
                ToPaymentEdit.Enabled = false;
                ToPaymentEdit.Text = string.Empty;
            }
            else
            {
                GoodsPaymentText.Enabled = false;
                GoodsPaymentText.Text = "0";
            }

            // This block runs after the goods-payment block and overrides it. With GOODS_PAYMENT 5
            // and TOPAYMENT 3, ToPaymentEdit ends up enabled with "3" and GoodsPaymentText disabled.
            // With TOPAYMENT 0, ToPaymentEdit becomes disabled with "0", replacing the blank set above.
            if (model.TOPAYMENT > 0)
            {
                ToPaymentEdit.Enabled = true;
                ToPaymentEdit.Text = model.TOPAYMENT.ToString();
                GoodsPaymentText.Enabled = false;
            }
            else
            {
                ToPaymentEdit.Enabled = false;
                ToPaymentEdit.Text = "0";
            }

            // Electronic bills that pass both checks, and online-mall bill codes, get both payment
            // fields unlocked whatever the amounts are.
            if ((IsElectronicBill(BillCodeEdit.Text) && IsElectronicBillInternal(BillCodeEdit.Text)) || IsOnlineMallBillCode(BillCodeEdit.Text))
            {
                GoodsPaymentText.Enabled = true;
                ToPaymentEdit.Enabled = true;
            }

            SetControlText(ReturnBillCodeText, GetReturnBillCode(model));
            SetControlText(TakeManEdit, GetTakeMan(model));

            // A store price above zero leaves StorePriceEdit editable. Otherwise it is locked with
            // "0".
            if (model.STORE_PRICE > 0)
            {
                StorePriceEdit.Enabled = true;
                StorePriceEdit.Text = model.STORE_PRICE.ToString();
            }
            else
            {
                StorePriceEdit.Enabled = false;
                StorePriceEdit.Text = "0";
            }

            SetControlText(RemarkEdit, GetRemark(model));
            PieceCountEdit.Text = model.INER_NUM.ToString();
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
