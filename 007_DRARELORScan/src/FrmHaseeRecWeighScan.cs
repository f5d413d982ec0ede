/*
 * Both methods query surfaceInvoke.GetRecManAndRecManResidualAmount with the current strBillCode
 * and keep the result in separate fields.
 */
using DevExpress.XtraGrid.Views.Base;
using DotNet.Utilities;
using DotNet.WinForm;
using System.Windows.Forms;
using DRARELOR.Scan.Business;

namespace DRARELOR.Scan
{
    public partial class FrmHaseeRecWeighScan : BaseForm
    {
        private void InvokeRecManAndRecManResidualAmount_1()
        {
            // strBillCode is read at call time; each call overwrites the earlier result.
            resultRecManAndRecManResidualAmount_1 = surfaceInvoke.GetRecManAndRecManResidualAmount(strBillCode);
        }
        private void InvokeRecManAndRecManResidualAmount_2()
        {
            // Writes the _2 field, leaving the _1 result untouched.
            resultRecManAndRecManResidualAmount_2 = surfaceInvoke.GetRecManAndRecManResidualAmount(strBillCode);
        }
    }
}
