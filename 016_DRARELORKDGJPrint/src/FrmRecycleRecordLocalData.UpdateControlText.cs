/*
 * Declares a parameterless, void-returning delegate type nested in this form class.
 */
using DRARELOR.KDGJPrint.AddBillForm;
namespace DRARELOR.KDGJPrint
{
    public partial class FrmRecycleRecordLocalData : BaseForm
    {
        /// <summary>
        /// Protected, so forms derived from this one can also use it.
        /// </summary>
        protected delegate void UpdateControlText1();
    }
}
