using DotNet.WinForm;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataDRARELORCustomer
    {
        // The controls InitializeComponent (FrmImportDataDRARELORCustomer.5.cs) creates and names.
        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Drawing.Size ClientSize;
    }
}
