using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataByDRARELORPrint
    {
        // The controls InitializeComponent (FrmImportDataByDRARELORPrint.InitializeComponent.cs) creates and names.
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn billCodeColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn loadDepartureColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand receiverBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn feeWeightColumn;
    }
}
