using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 编辑框扩展
    /// </summary>
    public static class EditExtensions
    {
        /// <summary>
        /// 设置编辑框的值与文字
        /// </summary>
        public static void SetTextValue(this BaseEdit edit, string value)
        {
            edit.EditValue = value;
            edit.Text = value;
        }
    }
}
