using DRARELOR.WayBill;

namespace DRARELOR.WayBill
{
    public partial class FrmImageModify
    {
        // The controls InitializeComponent (FrmImageModify.Designer.cs) creates and names.
        private System.Windows.Forms.GroupBox pictureInfoGroup;
    }
}
