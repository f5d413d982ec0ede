/*
 * Clears the waybill entry form for a fresh entry: it stamps today's date in the system date
 * format, blanks the bill and goods fields and restores default amounts and goods type. Five
 * further fields are cleared depending on the update-image check and the flag argument. The method
 * ends by calling SyncCheckBoxes. A second key-down handler does nothing.
 */
using DevExpress.XtraEditors;
using DotNet.Utilities;
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill : DotNet.WinForm.BaseForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetFormFields(bool a = true)
        {
            this.sendDateEdit.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
            // These five fields are kept only when UpdateImageCheck is checked and a is false; for
            // example, checked with a false keeps them, while unchecked or a true clears them.
            if (!this.UpdateImageCheck.Checked)
            {
                this.viFBBhys8j.Text = "";
                this.VolumeEdit.Text = "";
                this.ContactPhoneEdit.Text = "";
                this.CarrierLookUp.Text = "";
                this.WeightEdit.Text = "";
            }
            if (a)
            {
                this.viFBBhys8j.Text = "";
                this.VolumeEdit.Text = "";
                this.ContactPhoneEdit.Text = "";
                this.CarrierLookUp.Text = "";
                this.WeightEdit.Text = "";
            }
            this.BillCodeEdit.Text = "";
            this.RXS9NfMUKS.Text = "";
            this.ServiceTypeLookUp.Text = "";
            this.PieceCountEdit.Text = "";
            this.GoodsTypeCombo.Text = "物品";
            this.FreightEdit.Text = "0";
            this.InsuranceEdit.Enabled = true;
            this.InsuranceEdit.Text = "0";
            this.goodsPaymentEdit.Text = "0";
            this.goodsPaymentEdit.Enabled = true;
            this.goodsPaymentEdit.EditValue = null;
            this.CodAmountEdit.Text = "0";
            this.CodAmountEdit.Enabled = true;
            this.CodAmountEdit.EditValue = null;
            this.RemarkEdit.Text = "";
            this.ConsigneeEdit.Text = "";
            this.ImageSelectEdit.Enabled = true;
            this.ImageSelectEdit.Text = "1";
            this.ImageSelectEdit.EditValue = null;
            this.ImageSelectEdit.Tag = "";
            // Unlike the other amount editors, which are re-enabled, the store price is locked and
            // zeroed.
            this.storePriceEdit.Enabled = false;
            this.storePriceEdit.Text = "0";
            this.BillNoSelector.Text = "";
            // Runs after every field is reset, passing this form as sender and null event data.
            this.SyncCheckBoxes(this, null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleKeyDown2(object a, KeyEventArgs b)
        {
        }
    }
}
