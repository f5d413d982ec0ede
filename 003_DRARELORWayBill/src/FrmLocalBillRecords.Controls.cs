using System;
using System.Drawing;
using System.Windows.Forms;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    public partial class FrmLocalBillRecords
    {
        // The controls InitializeComponent (FrmLocalBillRecords.InitializeComponent.cs) creates and names.
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryCheckEdit;
        private DevExpress.XtraEditors.PanelControl panelToolbar;
        private DevExpress.XtraEditors.ButtonEdit billNoSearch;
        private DevExpress.XtraEditors.LabelControl labelBillNo;
        private DevExpress.XtraEditors.MemoEdit memoRemark;
        private DevExpress.XtraEditors.ButtonEdit senderSelector;
        private DevExpress.XtraEditors.DateEdit dateStart;
        private DevExpress.XtraEditors.DateEdit dateEnd;
        private DevExpress.XtraEditors.LabelControl labelDateStart;
        private DevExpress.XtraEditors.LabelControl labelDateEnd;
        private DevExpress.XtraEditors.LabelControl labelSender;
        private DevExpress.XtraEditors.CheckEdit checkSelectAll;
        private DevExpress.XtraGrid.GridControl gridBills;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridViewBills;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand basicBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn idColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn billCodeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendDateColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendSiteColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand senderBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendManColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendPhoneColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendProvinceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendCityColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendCountyColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn loadDepartureColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand receiverBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn receiveManColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn receivePhoneColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn receiveProvinceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn receiveCityColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn receiveCountyColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn loadDestinationColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand otherBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn goodsNameColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn inerNumColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn feeWeightColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn storePriceColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn tranFeeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn topaymentColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn goodsPaymentColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn returnBillCodeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn takeManColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn remarkColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand senderSmsBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn sendSignTypeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand receiverSmsBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn dispReceiveTypeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn dispDispaTypeColumn;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDetail;
        private System.Windows.Forms.Panel panelGrid;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarButtonItem sendItem;
        private DevExpress.XtraBars.BarButtonItem qqItem;
        private DevExpress.XtraBars.BarButtonItem joinQqGroupItem;
        private DevExpress.XtraBars.BarButtonItem snapScreenItem;
        private DevExpress.XtraBars.BarManager barMenuManager;
        private DevExpress.XtraBars.BarDockControl dockTop;
        private DevExpress.XtraBars.BarDockControl dockBottom;
        private DevExpress.XtraBars.BarDockControl dockLeft;
        private DevExpress.XtraBars.BarDockControl dockRight;

        // Toolbar images (InitializeComponent).
        private static System.Drawing.Image GetEmailGoIcon() { return DRARELOR.WayBill.Properties.Resources.email_go; }
        private static System.Drawing.Image GetQqIcon() { return DRARELOR.WayBill.Properties.Resources.qq; }
        private static System.Drawing.Image GetGroupIcon() { return DRARELOR.WayBill.Properties.Resources.group; }
        private static System.Drawing.Image GetSnapScreenIcon() { return DRARELOR.WayBill.Properties.Resources.SnapScreen; }
    }
}
