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

    public partial class FrmImportDataDRARELORCustomer
    {
        internal static Image GetDownloadIcon() { return R.download; }
    }
}
