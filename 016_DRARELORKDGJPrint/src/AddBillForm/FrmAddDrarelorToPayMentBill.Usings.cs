namespace DRARELOR.KDGJPrint.AddBillForm
{
    using DevExpress.XtraEditors.Controls;
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using System.Windows.Forms;
    using DRARELOR.KDGJPrint.Utilities;

    public partial class FrmAddDrarelorToPayMentBill : BaseForm
    {
    }
}
