/*
 * Validates the waybill entry form before saving by running checks in a fixed order and stopping
 * at the first failure. The bill-number check queries the server first, so every validation makes
 * that call even when local fields are blank. Only that check shows a message; the blank-field
 * checks return false without any feedback.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        /// <summary>
        /// Returns true only when every check passes, so the order decides which failure wins and
        /// whether a message appears.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Validate()
        {
            if (ServerBillExists(TrimString(GetControlText(this.billNoEdit))))
            {
                ShowMessageBox("服务器已经存在此运单号码", AppMessage.MSG0000);
                return false;
            }
            // The date text is measured without trimming, unlike every field below.
            if (GetTextLength(GetControlText(this.BillDate)) == 0)
            {
                return false;
            }
            if (GetTextLength(TrimString(GetControlText(this.NameEdit))) == 0)
            {
                return false;
            }
            if (GetTextLength(TrimString(GetControlText(this.PhoneEdit))) == 0)
            {
                return false;
            }
            if (GetTextLength(TrimString(GetControlText(this.SenderAreaLookUp))) == 0)
            {
                return false;
            }
            if (GetTextLength(TrimString(GetControlText(this.AddressEdit))) == 0)
            {
                return false;
            }
            if (GetTextLength(TrimString(GetControlText(this.ReceiveManEdit))) == 0)
            {
                return false;
            }
            if (GetTextLength(TrimString(GetControlText(this.ReceiverAreaLookUp))) == 0)
            {
                return false;
            }
            if (GetTextLength(TrimString(GetControlText(this.ReceivePhoneEdit))) == 0)
            {
                return false;
            }
            if (GetTextLength(TrimString(GetControlText(this.ReceiverAddressEdit))) == 0)
            {
                return false;
            }
            if (GetTextLength(TrimString(GetControlText(this.goodsTypeCombo))) == 0)
            {
                return false;
            }
            // Reached only when all fields, including ReceiveManEdit, are non-empty.
            return true;
        }
    }
}
