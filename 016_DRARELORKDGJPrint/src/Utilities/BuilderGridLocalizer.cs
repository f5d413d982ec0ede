using System.Collections.Generic;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 表格控件的中文界面文字。Stand-in grid (stubs/DevExpress) shows no built-in texts to translate, so this sets nothing.
    /// </summary>
    public static class BuilderGridLocalizer
    {
        public static Dictionary<GridStringId, string> SetGridLocalizer()
        {
            return new Dictionary<GridStringId, string>();
        }

        /// <summary>表格按钮的文字：the stand-in grid has no such buttons.</summary>
        public static void CustomButtonText(GridView view, Dictionary<GridStringId, string> texts)
        {
        }
    }
}
