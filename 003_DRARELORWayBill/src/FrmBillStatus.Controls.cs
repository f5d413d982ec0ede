using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;
using DotNet.WinForm;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace DRARELOR.WayBill
{
    public partial class FrmBillStatus
    {
        // The controls InitializeComponent (FrmBillStatus.InitializeComponent.cs) creates and names.
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn billCodeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn signStatusColumn;
    }
}
