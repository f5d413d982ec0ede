using System.Data;
using System.Drawing;

namespace DRARELOR.WayBill
{
    public partial class FrmBillIdentification
    {
        /// <summary>Hands the picture of a bill, its path, the bill rows, the current row and the date range to the entry form.</summary>
        public delegate void MyDelegate(object sender, Image image, string path, DataTable bills, DataRow currentRow, string startDate, string endDate);
    }
}
