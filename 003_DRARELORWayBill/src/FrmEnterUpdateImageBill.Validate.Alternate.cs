/*
 * Validates the waybill entry form: CheckInput passes the trimmed text of billCodeEdit to
 * MaDbyLuCcNC47Fk2dj6 and, when that returns true, shows through F857Tak3a8oplCpTUWF that the
 * server already holds this waybill number. It then requires each of ten other fields to hold
 * text.
 */
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DotNet.WinForm;
using System.Runtime.CompilerServices;

namespace DRARELOR.WayBill
{
  public partial class FrmEnterUpdateImageBill : BaseForm
  {
    private DateEdit sendDateEdit;

    private TextEdit billCodeEdit;

    private ComboBoxEdit GoodsTypeCombo;

    private GridLookUpEdit CarrierLookUp;

    private TextEdit WeightEdit;

    private TextEdit VolumeEdit;

    private GridLookUpEdit ServiceTypeLookUp;

    private TextEdit PieceCountEdit;

    /// <summary>
    /// BillCodeEdit differs from billCodeEdit only in letter case and is a separate field;
    /// billCodeEdit feeds the server lookup, while BillCodeEdit is only tested for emptiness.
    /// </summary>
    private TextEdit BillCodeEdit;

    private TextEdit ContactPhoneEdit;

    private TextEdit RemarkEdit;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool CheckInput()
    {
      if (MaDbyLuCcNC47Fk2dj6(billCodeEdit.Text.Trim()))
      {
        F857Tak3a8oplCpTUWF("服务器已经存在此运单号码", AppMessage.MSG0000);
        return false;
      }
      // Checks stop at the first failure and return false without a message; this date text is not
      // trimmed.
      if (sendDateEdit.Text.Length == 0)
      {
        return false;
      }
      if (VolumeEdit.Text.Trim().Length == 0)
      {
        return false;
      }
      if (ContactPhoneEdit.Text.Trim().Length == 0)
      {
        return false;
      }
      if (CarrierLookUp.Text.Trim().Length == 0)
      {
        return false;
      }
      if (WeightEdit.Text.Trim().Length == 0)
      {
        return false;
      }
      if (BillCodeEdit.Text.Trim().Length == 0)
      {
        return false;
      }
      if (ServiceTypeLookUp.Text.Trim().Length == 0)
      {
        return false;
      }
      if (RemarkEdit.Text.Trim().Length == 0)
      {
        return false;
      }
      if (PieceCountEdit.Text.Trim().Length == 0)
      {
        return false;
      }
      if (GoodsTypeCombo.Text.Trim().Length == 0)
      {
        return false;
      }
      // Reached only when the server lookup returned false and all ten fields are non-empty.
      return true;
    }
  }
}
