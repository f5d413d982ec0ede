using DRARELOR.WayBill.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DotNet.Utilities;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System;

namespace DRARELOR.WayBill
{
    public partial class FrmBillTrackRecord
    {
        // The controls InitializeComponent (FrmBillTrackRecord.cs) creates and names.
        private System.Drawing.Size ClientSize;
    }
}
