/*
 * Part of the local Excel import form; StartImport only sets the marquee progress bar's text.
 */
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// 本地excel导单
    /// </summary>
    public partial class FrmImportLocalExcel : BaseForm
    {
        /// <summary>
        /// 开始引导
        /// </summary>
        private void StartImport()
        {
            // The message tells the user that fetching has ended and the import is starting, and
            // asks them to wait.
            marqueeProgressBar.Text = "获取结束，开始导入,请稍后...";

        }
    }
}
