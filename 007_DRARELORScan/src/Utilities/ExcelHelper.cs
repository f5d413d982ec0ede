using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// Excel读取（Excel导入用，NPOI）
    /// </summary>
    public class ExcelHelper
    {
        /// <summary>
        /// .xls/.xlsx 的一个工作表：headerRowIndex 行为列标题，其后每行一条数据（单元格文本）
        /// </summary>
        public static DataTable ExcelToDataTable(string fileName, int sheetIndex, int headerRowIndex)
        {
            DataTable table = new DataTable();
            IWorkbook workbook;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                workbook = Path.GetExtension(fileName).Equals(".xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook(fs) : new HSSFWorkbook(fs);
            }
            ISheet sheet = workbook.GetSheetAt(sheetIndex);
            IRow header = sheet.GetRow(headerRowIndex);
            if (header == null)
            {
                return table;
            }
            for (int c = 0; c < header.LastCellNum; c++)
            {
                string name = Convert.ToString(header.GetCell(c));
                table.Columns.Add(new DataColumn(table.Columns.Contains(name) ? name + c : name) { Caption = name });
            }
            for (int r = headerRowIndex + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                {
                    continue;
                }
                DataRow dr = table.NewRow();
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    dr[c] = Convert.ToString(row.GetCell(c));
                }
                table.Rows.Add(dr);
            }
            return table;
        }
    }
}
