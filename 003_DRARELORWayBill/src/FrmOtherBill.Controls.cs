
namespace DRARELOR.WayBill
{
    public partial class FrmOtherBill
    {
        // The controls InitializeComponent (FrmOtherBill.Designer.cs) creates and names.
        private System.Drawing.Size ClientSize;
    }
}
