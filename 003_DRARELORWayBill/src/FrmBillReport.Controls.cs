using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DotNet.Utilities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Drawing;
using System.Linq;
using System;

namespace DRARELOR.WayBill
{
    public partial class FrmBillReport
    {
        // The controls InitializeComponent (FrmBillReport.cs) creates and names.
        private Font Font;
        private Margins Margins;
    }
}
