using System;
using System.Drawing;
using R = DRARELOR.WayBill.Properties.Resources;

namespace DRARELOR.WayBill
{
    // FrmOtherBill's icons, grid check-header helper and type-token resolver (kept with the form, out of the build with it).
    public partial class FrmOtherBill
    {
        internal static Image GetArrowRefreshSmallIcon() { return R.arrow_refresh_small; }
        internal static Image GetCsvIcon() { return R.csv; }
        internal static Image GetExcel2013Icon01() { return R.Microsoft_Excel_2013_01; }
        internal static Image GetExcel2013Icon021() { return R.Microsoft_Excel_2013_021; }
        internal static Image GetExportIcon() { return R.export; }
        internal static Image GetHtmlIcon() { return R.html; }
        internal static Image GetPageCancelIcon() { return R.page_cancel; }
        internal static Image GetPdfIcon() { return R.icon_pdf; }
        internal static Image GetShapeSquareDeleteIcon() { return R.shape_square_delete; }
        internal static Image GetWordIcon() { return R.page_white_word; }
    }
    public partial class FrmOtherBill { private DotNet.WinForm.GridViewCheckHeadUtil GridCheckUtil; }
    public partial class FrmOtherBill { internal static RuntimeTypeHandle ResolveTypeHandle(int token) { return TypeResolver.TypeHandleResolver.ResolveTypeHandle(token); } }
}
