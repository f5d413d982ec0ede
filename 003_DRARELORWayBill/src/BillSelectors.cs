using System.Windows.Forms;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    /// <summary>Small selectors and tests the forms pass to LINQ (check-box filtering, error ordering).</summary>
    internal sealed class BillSelectors
    {
        /// <summary>The shared instance whose selectors order lists.</summary>
        internal static readonly BillSelectors Default = new BillSelectors();

        internal static bool IsDifferentString(string left, string right)
        {
            return left != right;
        }

        internal static string GetControlName(Control control)
        {
            return control.Name;
        }

        /// <summary>Orders import errors by bill code.</summary>
        internal string SelectBillCode(ApplicationErrorInfo error)
        {
            return error.BillCode;
        }
    }
}
