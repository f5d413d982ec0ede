/*
 * Sets the import form's progress bar text to say fetching has ended and importing begins.
 */
namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// 导入本地散件件数
    /// </summary>
    public partial class FrmImportLocalRetailExcel
    {
        /// <summary>
        /// 获取地址信息进度
        /// </summary>
        private void ShowProgress()
        {
            // Only the text changes here; the bar's value stays as it was.
            progressBarImport.Text = "获取结束，开始导入,请稍后...";
        }
    }
}
