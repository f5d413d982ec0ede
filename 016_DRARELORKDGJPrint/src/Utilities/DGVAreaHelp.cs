using System.Data;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 地区下拉(GridLookUpEdit)：绑定地区表，按输入过滤
    /// </summary>
    public static class DGVAreaHelp
    {
        /// <summary>
        /// 绑定地区表，显示列与值列
        /// </summary>
        public static void BindArea(GridLookUpEdit edit, DataTable dataSource, string displayMember, string valueMember)
        {
            edit.Properties.DataSource = dataSource;
            edit.Properties.DisplayMember = displayMember;
            edit.Properties.ValueMember = valueMember;
        }

        /// <summary>
        /// 只显示名称或简拼含有输入文字的地区(输入为空时显示全部)
        /// </summary>
        public static void SearchAreaName(object sender, string fieldName, string spellingFieldName)
        {
            GridLookUpEdit edit = (GridLookUpEdit)sender;
            string text = (edit.Text ?? string.Empty).Replace("'", "''");
            edit.Properties.View.ActiveFilterString = string.IsNullOrEmpty(text) ? string.Empty
                : string.Format("[{0}] LIKE '%{2}%' OR [{1}] LIKE '%{2}%'", fieldName, spellingFieldName, text);
        }
    }
}
