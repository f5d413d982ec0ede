
namespace DRARELOR.WayBill
{
    public partial class FrmBigGoods
    {
        // The controls InitializeComponent (FrmBigGoods.InitializeLayout.cs) creates and names.
        private DevExpress.XtraGrid.Columns.GridColumn subSubCodeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bigGoodsFeeColumn;
        private DevExpress.XtraEditors.SimpleButton SaveButton;
        /// <summary>The designer's name for the load-address editor that the form's code calls AddressEdit.</summary>
        private DevExpress.XtraEditors.TextEdit LoadAddressEdit { get { return AddressEdit; } set { AddressEdit = value; } }
        private DevExpress.XtraEditors.LabelControl availableBalanceLabel;
    }
}
