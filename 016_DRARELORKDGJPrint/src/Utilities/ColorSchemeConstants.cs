// Written from its callers (淘宝订单打印, FrmKDGJTBOrderPrintData.GridChecks.cs): no file holds this class.
using System.Drawing;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 表格配色
    /// </summary>
    public static class ColorSchemeConstants
    {
        /// <summary>分组行行号的底色</summary>
        public static readonly Color GridBackBackColor = Color.FromArgb(235, 236, 239);

        /// <summary>焦点单元格的底色</summary>
        public static readonly Color FocusedRowBackColor = Color.FromArgb(255, 250, 205);
    }
}
