namespace DRARELOR.WayBill
{
    using DotNet.WinForm;

    public partial class FrmEnterUpdateImageBill : BaseForm
    {
    }
}
