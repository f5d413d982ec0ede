/*
 * Declares callback signatures for the scan form: barcode with weight and picture path, with
 * weight only, with picture and type, and a parameterless balance-fault notice.
 */
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DRARELOR.GatewayAgent;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.WinForm;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.Scan
{
    public partial class FrmHaseeRecWeighScan : BaseForm
    {
        /// <summary>
        /// Static, so one value, starting at 100, is shared by every instance of the form.
        /// </summary>
        private static int volume = 100;

        public delegate void CallbackDelegate(string barcode, string weigth, string picPath);
        public delegate void CallbackDelegateEx(string barcode, string weigth);
        public delegate void CallbackDelegatePic(string barcode, string picPath, int picType);
        public delegate void ElecBalanceFaultHandle();
    }
}
