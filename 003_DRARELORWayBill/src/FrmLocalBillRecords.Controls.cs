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
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandSender;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnBillNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnBillDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnSendDate;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnRemark;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandReceiver;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnReceiverName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnReceiverPhone;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnReceiverAddress;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnWeight;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnPieces;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnFreight;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandService;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnServiceType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnPayType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnSignStatus;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnSignTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnCreateTime;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnOperator;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandCustoms;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnCustomsNo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnInnerNum;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnFeeWeight;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnDutyAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnGoodsName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnGoodsQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnGoodsUnit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnGoodsWeight;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnGoodsValue;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnGoodsOrigin;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandGoods;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnHsCode;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandExtra;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnExtra1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnExtra2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDetail;
        private System.Windows.Forms.Panel panelGrid;
        private DevExpress.XtraBars.Bar barMain;
        private DevExpress.XtraBars.BarButtonItem itemQuery;
        private DevExpress.XtraBars.BarButtonItem itemExport;
        private DevExpress.XtraBars.BarButtonItem itemPrint;
        private DevExpress.XtraBars.BarButtonItem itemClose;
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
