using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace DRARELOR.WayBill
{
    public partial class FrmMessageBoxEnterBill
    {
        // The controls InitializeComponent (FrmMessageBoxEnterBill.Designer.cs) creates and names.
        private Size ClientSize;
    }
}
