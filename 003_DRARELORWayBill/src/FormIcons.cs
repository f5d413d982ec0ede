using System.Drawing;
using R = DRARELOR.WayBill.Properties.Resources;

namespace DRARELOR.WayBill
{
    // Toolbar glyphs the designers of these forms ask for by name (the part's resource images).
    public partial class FrmImportTaoBaoData
    {
        internal static Image GetOkIcon() { return R.ok; }
        internal static Image GetArrowUpIcon() { return R.arrow_up; }
        internal static Image GetShapeDeleteIcon() { return R.shape_square_delete; }
        internal static Image GetBulletErrorIcon() { return R.bullet_error; }
        internal static Image GetStopIcon() { return R.stop; }
        internal static Image GetPageCancelIcon() { return R.page_cancel; }
        internal static Image GetPageExcelIcon() { return R.page_excel; }
        internal static Image GetFullScreenIcon() { return R.FullScreen; }
    }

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

    public partial class FrmImportDataDRARELORCustomer
    {
        internal static Image GetDownloadIcon() { return R.download; }
    }
}
