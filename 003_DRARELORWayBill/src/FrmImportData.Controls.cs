using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    public partial class FrmImportData
    {
        // The controls InitializeComponent (FrmImportData.5.cs) creates and names.
        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Drawing.Size ClientSize;
    }
}
