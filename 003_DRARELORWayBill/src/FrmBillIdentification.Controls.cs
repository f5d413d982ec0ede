
namespace DRARELOR.WayBill
{
    public partial class FrmBillIdentification
    {
        // The controls InitializeComponent (FrmBillIdentification.Designer.cs) creates and names.
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendSiteColumn;
        private System.Windows.Forms.LinkLabel resizerLink;
    }
}
