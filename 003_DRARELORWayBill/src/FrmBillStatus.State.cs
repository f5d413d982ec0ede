using System.Collections.Generic;
using System.Drawing;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Properties;

namespace DRARELOR.WayBill
{
    public partial class FrmBillStatus
    {
        /// <summary>Refreshes the progress shown for the bills queried so far.</summary>
        private delegate void RefreshHandler(object state);

        /// <summary>The status rows shown in the grid, one per queried bill.</summary>
        private readonly List<DrarelorBillStatus> billStatusList = new List<DrarelorBillStatus>();

        // Toolbar images (InitializeComponent).
        internal static Image GetArrowUpImage() { return Resources.arrow_up; }
        internal static Image GetFullScreenImage() { return Resources.FullScreen; }
        internal static Image GetPageCancelImage() { return Resources.page_cancel; }
        internal static Image GetPageExcelImage() { return Resources.page_excel; }
        internal static Image GetShapeSquareDeleteImage() { return Resources.shape_square_delete; }
        internal static Image GetStopImage() { return Resources.stop; }
    }
}
