using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DRARELOR.WayBill.Utilities
{
    public partial class ExcelHelper
    {
        /// <summary>
        /// One sheet of an .xls/.xlsx file as a table: the row at headerRowIndex gives the column
        /// names (captions kept as written), every later row a data row of cell text.
        /// </summary>
        public static DataTable ExcelToDataTableSheetIndex(string fileName, int sheetIndex, int headerRowIndex)
        {
            var table = new DataTable();
            IWorkbook workbook;
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                workbook = WorkbookFactory.Create(fs);
            }
            ISheet sheet = workbook.GetSheetAt(sheetIndex);
            IRow header = sheet == null ? null : sheet.GetRow(headerRowIndex);
            if (header == null)
            {
                return table;
            }
            for (int c = 0; c < header.LastCellNum; c++)
            {
                string name = header.GetCell(c) == null ? "Column" + c : header.GetCell(c).ToString();
                string unique = name;
                for (int n = 1; table.Columns.Contains(unique); n++) unique = name + n;
                table.Columns.Add(new DataColumn(unique) { Caption = name });
            }
            for (int r = headerRowIndex + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null) continue;
                DataRow dr = table.NewRow();
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    ICell cell = row.GetCell(c);
                    dr[c] = cell == null ? string.Empty : cell.ToString();
                }
                table.Rows.Add(dr);
            }
            return table;
        }
    }
}

namespace DRARELOR.WayBill.Utilities
{
    public partial class ExcelHelper
    {
        /// <summary>
        /// Reads one sheet of the workbook (header at headerRowIndex); the import calls it before
        /// the fixed-width read to make sure the file opens as a workbook at all.
        /// </summary>
        public static DataTable DataTableToExcel(string fileName, int sheetIndex, int headerRowIndex)
        {
            return ExcelToDataTableSheetIndex(fileName, sheetIndex, headerRowIndex);
        }
    }
}
