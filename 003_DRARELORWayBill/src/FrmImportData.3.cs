using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    public partial class FrmImportData : BaseForm
    {
    }
}
