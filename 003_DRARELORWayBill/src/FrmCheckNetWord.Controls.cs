using DRARELOR.WayBill.Utilities;
using DevExpress.XtraEditors;
using DotNet.WinForm;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace DRARELOR.WayBill
{
    public partial class FrmCheckNetWord
    {
        // The controls InitializeComponent (FrmCheckNetWord.cs) creates and names.
        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Drawing.Size ClientSize;
        private System.Windows.Forms.Padding Margin;
    }
}
