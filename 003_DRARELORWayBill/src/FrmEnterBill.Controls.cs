using DRARELOR.WayBill.Model;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using DotNet.WinForm;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill
    {
        // The controls InitializeComponent (FrmEnterBill.InitializeComponent.cs) creates and names.
        private Size ClientSize;
    }
}
