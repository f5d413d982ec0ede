using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System;

namespace DRARELOR.WayBill
{
    public partial class FrmImportTaoBaoData
    {
        // The controls InitializeComponent (FrmImportTaoBaoData.InitializeComponent.cs) creates and names.
        private DevExpress.XtraEditors.MemoEdit billsMemo;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand basicBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn topaymentColumn;
    }
}
