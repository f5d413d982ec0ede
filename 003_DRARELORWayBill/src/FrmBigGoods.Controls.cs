
namespace DRARELOR.WayBill
{
    public partial class FrmBigGoods
    {
        // The controls InitializeComponent (FrmBigGoods.8.cs) creates and names.
        private DevExpress.XtraGrid.Columns.GridColumn subBillCodeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bigGoodsFeeColumn;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        private DevExpress.XtraEditors.TextEdit LoadAddressEdit;
        private DevExpress.XtraEditors.LabelControl availableBalanceLabel;
    }
}
