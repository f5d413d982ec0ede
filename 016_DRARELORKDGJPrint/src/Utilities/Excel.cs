// Stand-in for the desktop Excel automation wrapper (Excel.Excel), written from this code's calls:
// the table is written as a workbook with NPOI and the folder is opened.
using System.Data;

namespace DRARELOR.KDGJPrint.Excel
{
    public class Excel
    {
        private DataTable table;

        public void ExportFromDataTable(DataTable dt)
        {
            table = dt;
        }

        public void Show()
        {
            if (table != null)
            {
                Utilities.ExcelHelper.ExportExcelFromDataTable(table, null, true);
            }
        }
    }
}
