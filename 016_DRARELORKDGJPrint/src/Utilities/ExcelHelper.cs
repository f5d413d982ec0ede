/*
 * Reads worksheets from .xls or .xlsx files into DataTables of strings through NPOI, and writes
 * DataTables back out as spreadsheet files. The four reading methods share one pattern: they
 * choose the HSSF or XSSF workbook by the exact file extension, take a header row to fix the
 * column count, and in most branches reject a sheet whose width differs from the expected one.
 * They then copy each data row that IsEmptyRow does not report as blank. The export methods build
 * a workbook in memory and write its bytes to a file, then call IsExcelInstalled before launching
 * that file and OpenFolder to show a folder. SetAutoFilter reloads a saved file, adds a filter
 * over its first row and writes the file back over itself.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// Excel操作通用类
    /// </summary>
    public class ExcelHelper
    {
        #region Excel转换成DataTable
        /// <summary>
        /// Excel转换成DataTable
        /// </summary>
        /// <returns></returns>
        public static DataTable ExcelToDataTable(string strFileName, int columnCount = 10, int sheetIndex = 0, int crossRow = 0)
        {
            // Every early return hands back this same table, so callers get either no columns at
            // all (no header row, or a width mismatch) or columns with zero rows, and must check
            // Columns.Count as well as Rows.Count.
            DataTable dtTable = new DataTable();
            try
            {
                HSSFWorkbook hssfworkbook = null;
                XSSFWorkbook xssfworkbook = null;

                // The extension is compared exactly, so ".XLS", ".Xlsx" or any other suffix leaves
                // both workbooks null and yields an empty table with no columns instead of an
                // error.
                string fileType = System.IO.Path.GetExtension(strFileName);
                // The workbook is built from the stream inside this block, and only the in-memory
                // workbook is used after the stream closes.
                using (FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))//FileShare.ReadWrite允许其他程序读取或写入
                {
                    if (fileType == ".xls")
                    {
                        hssfworkbook = new HSSFWorkbook(fs);
                    }
                    else if (fileType == ".xlsx")
                    {
                        xssfworkbook = new XSSFWorkbook(fs);
                    }
                }


                if (hssfworkbook != null)
                {
                    // sheetIndex is zero-based, so the default 0 reads the first sheet in the
                    // workbook.
                    HSSFSheet sheet = (HSSFSheet)hssfworkbook.GetSheetAt(sheetIndex);


                    if (sheet != null)
                    {
                        //标题栏数据
                        HSSFRow HeadRow = null;
                        // With crossRow greater than or equal to 1, the header is the row just
                        // above crossRow; for example, crossRow = 3 takes row index 2 as the
                        // header and reads data from index 3. With crossRow = 0 the header is row
                        // index 0.
                        if (crossRow >= 1)
                        {
                            HeadRow = (HSSFRow)sheet.GetRow(crossRow - 1);
                        }
                        else
                        {
                            HeadRow = (HSSFRow)sheet.GetRow(crossRow);
                        }
                        if (HeadRow == null)
                        {
                            return dtTable;
                        }
                        // LastCellNum is one past the index of the last cell in the row, so a
                        // header with cells in indexes 0 to 30 gives 31. A row with no cells gives
                        // -1.
                        int cellCount = HeadRow.LastCellNum;
                        // An .xls sheet whose header is not exactly 31 cells wide is rejected with
                        // an empty, column-less table, whatever columnCount was passed.
                        if (cellCount != 31)
                        {
                            return dtTable;
                        }
                        // Columns are named "0", "1", … by position. Because the bound is the
                        // larger of columnCount and 31, a columnCount of 10 still creates columns
                        // "0" to "30", so every cell index read below has a matching column.
                        for (int j = 0; j < Math.Max(columnCount, cellCount); j++)
                        {
                            dtTable.Columns.Add(j.ToString());
                        }

                        // With crossRow = 0, data starts on the row after the sheet's first
                        // physical row. Otherwise it starts at crossRow itself, right under the
                        // header chosen above.
                        int rowCount = crossRow == 0 ? sheet.FirstRowNum + 1 : crossRow;
                        //正文内容数据
                        for (int i = rowCount; i <= sheet.LastRowNum; i++)
                        {
                            HSSFRow row = (HSSFRow)sheet.GetRow(i);
                            if (row == null)
                            {
                                continue;
                            }
                            // A row whose cells all print as empty is dropped entirely, so the
                            // table's row positions do not line up with sheet row numbers.
                            if (IsEmptyRow(row, null)) continue;
                            DataRow dataRow = dtTable.NewRow();
                            // Reading starts at the row's first physical cell, so columns to its
                            // left stay DBNull. Cells at or beyond the header's width are ignored.
                            for (int j = row.FirstCellNum; j < cellCount; j++)
                            {
                                if (row.GetCell(j) != null)
                                {
                                    // Numeric cells, which include cells formatted as dates, are
                                    // stored as the double's default ToString text, not as the
                                    // displayed format.
                                    if (row.GetCell(j).CellType == CellType.Numeric)
                                    {
                                        dataRow[j] = row.GetCell(j).NumericCellValue.ToString();
                                    }
                                    else
                                    {
                                        // Every other cell is taken as text with all ordinary
                                        // spaces removed, not only outer ones; " A B " becomes
                                        // "AB".
                                        dataRow[j] = row.GetCell(j).ToString().Trim().Replace(" ", "");
                                    }
                                }
                            }
                            dtTable.Rows.Add(dataRow);
                        }
                    }
                }
                else if (xssfworkbook != null)
                {
                    // The .xlsx branch differs from the .xls branch above: the header is always
                    // row 0 whatever crossRow is, the width is not checked, and only as many
                    // columns as the header has are created.
                    XSSFSheet sheet = (XSSFSheet)xssfworkbook.GetSheetAt(sheetIndex);
                    if (sheet != null)
                    {
                        //标题栏数据
                        XSSFRow HeadRow = (XSSFRow)sheet.GetRow(0);
                        // Because the header stays at row 0 here, a non-zero crossRow only moves
                        // the first data row.
                        if (HeadRow == null)
                        {
                            return dtTable;
                        }
                        // No width check here: any header width is accepted, and columnCount has
                        // no effect on the .xlsx path.
                        int cellCount = HeadRow.LastCellNum;
                        for (int j = 0; j < cellCount; j++)
                        {
                            dtTable.Columns.Add(j.ToString());
                        }

                        int rowCount = crossRow == 0 ? sheet.FirstRowNum + 1 : crossRow;
                        //正文内容数据
                        for (int i = rowCount; i <= sheet.LastRowNum; i++)
                        {
                            XSSFRow row = (XSSFRow)sheet.GetRow(i);
                            if (row == null)
                            {
                                continue;
                            }
                            // IsEmptyRow takes the row in its second parameter because this is an
                            // XSSF row.
                            if (IsEmptyRow(null, row)) continue;
                            DataRow dataRow = dtTable.NewRow();
                            for (int j = row.FirstCellNum; j < cellCount; j++)
                            {
                                if (row.GetCell(j) != null)
                                {

                                    if (row.GetCell(j).CellType == CellType.Numeric)
                                    {
                                        dataRow[j] = row.GetCell(j).NumericCellValue.ToString();
                                    }
                                    else
                                    {
                                        dataRow[j] = row.GetCell(j).ToString().Trim().Replace(" ", "");
                                    }
                                }
                            }
                            dtTable.Rows.Add(dataRow);
                        }


                    }
                }
                return dtTable;
            }
            catch (Exception ex)
            {
                // Any failure while opening or parsing the file reaches the caller as an
                // exception, not as an empty table.
                throw ex;
            }
        }

        /// <summary>
        /// Excel转换成DataTable
        /// </summary>
        /// <returns></returns>
        public static DataTable ExcelToDataTablelocal(string strFileName, int columnCount = 10, int sheetIndex = 0, int crossRow = 0)
        {
            // Same reading steps as ExcelToDataTable, except that columnCount is enforced: in both
            // formats the header must be exactly columnCount cells wide, and exactly that many
            // columns are created.
            DataTable dtTable = new DataTable();
            try
            {
                HSSFWorkbook hssfworkbook = null;
                XSSFWorkbook xssfworkbook = null;

                string fileType = System.IO.Path.GetExtension(strFileName);
                using (FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))//FileShare.ReadWrite允许其他程序读取或写入
                {
                    if (fileType == ".xls")
                    {
                        hssfworkbook = new HSSFWorkbook(fs);
                    }
                    else if (fileType == ".xlsx")
                    {
                        xssfworkbook = new XSSFWorkbook(fs);
                    }
                }


                if (hssfworkbook != null)
                {
                    HSSFSheet sheet = (HSSFSheet)hssfworkbook.GetSheetAt(sheetIndex);


                    if (sheet != null)
                    {
                        //标题栏数据
                        HSSFRow HeadRow = null;
                        if (crossRow >= 1)
                        {
                            HeadRow = (HSSFRow)sheet.GetRow(crossRow - 1);
                        }
                        else
                        {
                            HeadRow = (HSSFRow)sheet.GetRow(crossRow);
                        }
                        if (HeadRow == null)
                        {
                            return dtTable;
                        }
                        int cellCount = HeadRow.LastCellNum;
                        // With the default columnCount of 10, a header spanning 11 cells, for
                        // example, returns an empty, column-less table.
                        if (cellCount != columnCount)
                        {
                            return dtTable;
                        }
                        // Because the header width equals columnCount at this point, every cell
                        // index in the loop below has a column.
                        for (int j = 0; j < columnCount; j++)
                        {
                            dtTable.Columns.Add(j.ToString());
                        }

                        int rowCount = crossRow == 0 ? sheet.FirstRowNum + 1 : crossRow;
                        //正文内容数据
                        for (int i = rowCount; i <= sheet.LastRowNum; i++)
                        {
                            HSSFRow row = (HSSFRow)sheet.GetRow(i);
                            if (row == null)
                            {
                                continue;
                            }
                            if (IsEmptyRow(row, null)) continue;
                            DataRow dataRow = dtTable.NewRow();
                            for (int j = row.FirstCellNum; j < cellCount; j++)
                            {
                                if (row.GetCell(j) != null)
                                {
                                    if (row.GetCell(j).CellType == CellType.Numeric)
                                    {
                                        dataRow[j] = row.GetCell(j).NumericCellValue.ToString();
                                    }
                                    else
                                    {
                                        dataRow[j] = row.GetCell(j).ToString().Trim().Replace(" ", "");
                                    }
                                }
                            }
                            dtTable.Rows.Add(dataRow);
                        }
                    }
                }
                else if (xssfworkbook != null)
                {
                    // As in the other readers, the .xlsx header is row 0 even when crossRow points
                    // elsewhere.
                    XSSFSheet sheet = (XSSFSheet)xssfworkbook.GetSheetAt(sheetIndex);
                    if (sheet != null)
                    {
                        //标题栏数据
                        XSSFRow HeadRow = (XSSFRow)sheet.GetRow(0);
                        if (HeadRow == null)
                        {
                            return dtTable;
                        }
                        int cellCount = HeadRow.LastCellNum;
                        // Unlike ExcelToDataTable, the .xlsx path applies the same width check as
                        // the .xls path.
                        if (cellCount != columnCount)
                        {
                            return dtTable;
                        }
                        for (int j = 0; j < columnCount; j++)
                        {
                            dtTable.Columns.Add(j.ToString());
                        }

                        int rowCount = crossRow == 0 ? sheet.FirstRowNum + 1 : crossRow;
                        //正文内容数据
                        for (int i = rowCount; i <= sheet.LastRowNum; i++)
                        {
                            XSSFRow row = (XSSFRow)sheet.GetRow(i);
                            if (row == null)
                            {
                                continue;
                            }
                            if (IsEmptyRow(null, row)) continue;
                            DataRow dataRow = dtTable.NewRow();
                            for (int j = row.FirstCellNum; j < cellCount; j++)
                            {
                                if (row.GetCell(j) != null)
                                {

                                    if (row.GetCell(j).CellType == CellType.Numeric)
                                    {
                                        dataRow[j] = row.GetCell(j).NumericCellValue.ToString();
                                    }
                                    else
                                    {
                                        dataRow[j] = row.GetCell(j).ToString().Trim().Replace(" ", "");
                                    }
                                }
                            }
                            dtTable.Rows.Add(dataRow);
                        }


                    }
                }
                return dtTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Excel转换成DataTable
        /// </summary>
        /// <returns></returns>
        public static DataTable ExcelToDataTableCodeOrder(string strFileName, int columnCount = 10, int sheetIndex = 0, int crossRow = 0)
        {
            // Same reading steps as ExcelToDataTable, with a fixed required width of 14 header
            // cells in both formats; a columnCount above 14 only adds extra empty columns on the
            // .xls path.
            DataTable dtTable = new DataTable();
            try
            {
                HSSFWorkbook hssfworkbook = null;
                XSSFWorkbook xssfworkbook = null;

                string fileType = System.IO.Path.GetExtension(strFileName);
                using (FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))//FileShare.ReadWrite允许其他程序读取或写入
                {
                    if (fileType == ".xls")
                    {
                        hssfworkbook = new HSSFWorkbook(fs);
                    }
                    else if (fileType == ".xlsx")
                    {
                        xssfworkbook = new XSSFWorkbook(fs);
                    }
                }


                if (hssfworkbook != null)
                {
                    HSSFSheet sheet = (HSSFSheet)hssfworkbook.GetSheetAt(sheetIndex);


                    if (sheet != null)
                    {
                        //标题栏数据
                        HSSFRow HeadRow = null;
                        if (crossRow >= 1)
                        {
                            HeadRow = (HSSFRow)sheet.GetRow(crossRow - 1);
                        }
                        else
                        {
                            HeadRow = (HSSFRow)sheet.GetRow(crossRow);
                        }
                        if (HeadRow == null)
                        {
                            return dtTable;
                        }
                        int cellCount = HeadRow.LastCellNum;
                        // For .xls the 14-cell header is checked, and at least that many columns
                        // are created, so every row data index has a column.
                        if (cellCount != 14)
                        {
                            return dtTable;
                        }
                        for (int j = 0; j < Math.Max(columnCount, cellCount); j++)
                        {
                            dtTable.Columns.Add(j.ToString());
                        }

                        int rowCount = crossRow == 0 ? sheet.FirstRowNum + 1 : crossRow;
                        //正文内容数据
                        for (int i = rowCount; i <= sheet.LastRowNum; i++)
                        {
                            HSSFRow row = (HSSFRow)sheet.GetRow(i);
                            if (row == null)
                            {
                                continue;
                            }
                            if (IsEmptyRow(row, null)) continue;
                            DataRow dataRow = dtTable.NewRow();
                            for (int j = row.FirstCellNum; j < cellCount; j++)
                            {
                                if (row.GetCell(j) != null)
                                {
                                    if (row.GetCell(j).CellType == CellType.Numeric)
                                    {
                                        dataRow[j] = row.GetCell(j).NumericCellValue.ToString();
                                    }
                                    else
                                    {
                                        dataRow[j] = row.GetCell(j).ToString().Trim().Replace(" ", "");
                                    }
                                }
                            }
                            dtTable.Rows.Add(dataRow);
                        }
                    }
                }
                else if (xssfworkbook != null)
                {
                    XSSFSheet sheet = (XSSFSheet)xssfworkbook.GetSheetAt(sheetIndex);
                    if (sheet != null)
                    {
                        //标题栏数据
                        XSSFRow HeadRow = (XSSFRow)sheet.GetRow(0);
                        if (HeadRow == null)
                        {
                            return dtTable;
                        }
                        int cellCount = HeadRow.LastCellNum;
                        // A .xlsx header that is not exactly 14 cells wide returns an empty,
                        // column-less table, as the .xls branch does.
                        if (cellCount != 14)
                        {
                            return dtTable;
                        }
                        // Exactly 14 columns, named "0" to "13", are created here, whatever
                        // columnCount was passed.
                        for (int j = 0; j < cellCount; j++)
                        {
                            dtTable.Columns.Add(j.ToString());
                        }

                        int rowCount = crossRow == 0 ? sheet.FirstRowNum + 1 : crossRow;
                        //正文内容数据
                        for (int i = rowCount; i <= sheet.LastRowNum; i++)
                        {
                            XSSFRow row = (XSSFRow)sheet.GetRow(i);
                            if (row == null)
                            {
                                continue;
                            }
                            if (IsEmptyRow(null, row)) continue;
                            DataRow dataRow = dtTable.NewRow();
                            for (int j = row.FirstCellNum; j < cellCount; j++)
                            {
                                if (row.GetCell(j) != null)
                                {

                                    if (row.GetCell(j).CellType == CellType.Numeric)
                                    {
                                        dataRow[j] = row.GetCell(j).NumericCellValue.ToString();
                                    }
                                    else
                                    {
                                        dataRow[j] = row.GetCell(j).ToString().Trim().Replace(" ", "");
                                    }
                                }
                            }
                            dtTable.Rows.Add(dataRow);
                        }


                    }
                }
                return dtTable;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Excel转换成DataTable
        /// </summary>
        /// <returns></returns>
        public static DataTable ExcelToDataTable(string strFileName, int sheetIndex = 0, System.Windows.Forms.ProgressBar prb = null)
        {
            // Unlike the other readers, this overload names the columns from the header text,
            // stores raw cell text without trimming or numeric handling, and shows failures in a
            // message box instead of throwing.
            DataTable dtTable = new DataTable();
            try
            {

                HSSFWorkbook hssfworkbook = null;
                XSSFWorkbook xssfworkbook = null;

                string fileType = System.IO.Path.GetExtension(strFileName);
                using (FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))//FileShare.ReadWrite允许其他程序读取或写入
                {
                    if (fileType == ".xls")
                    {
                        hssfworkbook = new HSSFWorkbook(fs);
                    }
                    else if (fileType == ".xlsx")
                    {
                        xssfworkbook = new XSSFWorkbook(fs);
                    }
                }


                if (hssfworkbook != null)
                {
                    HSSFSheet sheet = (HSSFSheet)hssfworkbook.GetSheetAt(sheetIndex);


                    if (sheet != null)
                    {
                        System.Collections.IEnumerator rows = sheet.GetRowEnumerator();
                        //标题栏数据
                        HSSFRow HeadRow = (HSSFRow)sheet.GetRow(0);
                        // The header is always row 0 here, and data starts on the row after the
                        // sheet's first physical row.
                        if (HeadRow == null)
                        {
                            return dtTable;
                        }
                        int cellCount = HeadRow.LastCellNum;

                        //列数必须为10

                        if (cellCount != 10)
                        {
                            // Only sheets with a 10-cell header are read; any other width returns
                            // an empty, column-less table without a message.
                            return dtTable;
                        }
                        for (int j = 0; j < cellCount; j++)
                        {
                            HSSFCell cell = (HSSFCell)HeadRow.GetCell(j);
                            // Null header cells get a default-named column, so later columns
                            // keep their sheet index.
                            if (cell != null)
                            {
                                // A header that repeats an earlier name gets its index appended;
                                // for example, two "Name" headers at indexes 2 and 5 become
                                // columns "Name" and "Name5".
                                string cellValue = cell.ToString();
                                foreach (DataColumn column in dtTable.Columns)
                                {
                                    // The duplicate check runs once against the columns added so
                                    // far, so if the suffixed name also exists the Add below
                                    // throws. The catch then shows a message, and the partly built
                                    // table is returned.
                                    if (column.ColumnName.Equals(cell.ToString()))
                                    {
                                        cellValue = cellValue + j;
                                        break;
                                    }
                                }
                                dtTable.Columns.Add(cellValue, typeof(string));
                            }
                            else
                            {
                                // A parameterless Add gives the column a generated default name,
                                // which keeps the positions of later columns aligned with the
                                // sheet.
                                dtTable.Columns.Add();
                            }
                        }

                        //正文内容数据
                        for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
                        {
                            int progress = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(i / 100)));
                            if (i == progress)
                            {
                                prb.Value = prb.Value + 1;
                            }
                            HSSFRow row = (HSSFRow)sheet.GetRow(i);
                            if (row == null)
                            {
                                continue;
                            }
                            // IsEmptyRow takes the row in its first parameter because this is an
                            // HSSF row.
                            if (IsEmptyRow(row, null)) continue;
                            DataRow dataRow = dtTable.NewRow();
                            // Cells are copied by position with their plain ToString text, so
                            // numbers keep NPOI's text form and spaces are kept.
                            for (int j = row.FirstCellNum; j < cellCount; j++)
                            {
                                if (row.GetCell(j) != null)
                                    dataRow[j] = row.GetCell(j).ToString();
                            }
                            dtTable.Rows.Add(dataRow);
                        }
                    }
                }
                else if (xssfworkbook != null)
                {

                    XSSFSheet sheet = (XSSFSheet)xssfworkbook.GetSheetAt(sheetIndex);
                    if (sheet != null)
                    {
                        System.Collections.IEnumerator rows = sheet.GetRowEnumerator();

                        //标题栏数据
                        XSSFRow HeadRow = (XSSFRow)sheet.GetRow(0);
                        if (HeadRow == null)
                        {
                            return dtTable;
                        }
                        int cellCount = HeadRow.LastCellNum;
                        //列数必须为10
                        if (cellCount != 10)
                        {
                            return dtTable;
                        }
                        for (int j = 0; j < cellCount; j++)
                        {
                            XSSFCell cell = (XSSFCell)HeadRow.GetCell(j);
                            if (cell != null)
                            {
                                string cellValue = cell.ToString();
                                foreach (DataColumn column in dtTable.Columns)
                                {
                                    if (column.ColumnName.Equals(cell.ToString()))
                                    {
                                        cellValue = cellValue + j;
                                        break;
                                    }
                                }
                                dtTable.Columns.Add(cellValue, typeof(string));
                            }
                            else
                            {
                                dtTable.Columns.Add();
                            }
                        }

                        //正文内容数据
                        for (int i = sheet.FirstRowNum + 1; i <= sheet.LastRowNum; i++)
                        {
                            XSSFRow row = (XSSFRow)sheet.GetRow(i);
                            if (row == null)
                            {
                                continue;
                            }
                            if (IsEmptyRow(null, row)) continue;
                            DataRow dataRow = dtTable.NewRow();
                            // The .xlsx branch copies cells the same way as the .xls branch: by
                            // position, with raw ToString text.
                            for (int j = row.FirstCellNum; j < cellCount; j++)
                            {
                                if (row.GetCell(j) != null)
                                    dataRow[j] = row.GetCell(j).ToString();
                            }
                            dtTable.Rows.Add(dataRow);
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to a modal message box titled with AppMessage.MSG0000 instead of the
                // caller, so this overload needs a UI thread and never throws parse errors.
                MessageBox.Show(ex.Message, DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Reached on both success and failure, so the caller can get a partly filled table
            // after a message has been shown.
            return dtTable;
        }


        /// <summary>
        /// 未安装Excel 不能使用Excel组件。
        /// 返回boolean类型：使用excel  -true 组件， -false NopI解析excel（无需安装excel）
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsExcelInstalled()
        {
            // Presence is judged only from registry keys under HKEY_LOCAL_MACHINE. The first
            // version that Check finds returns true, and the versions are tried in the order
            // written.
            RegistryKey key;
            key = Registry.LocalMachine;
            if (Check("12.0", key)) return true;
            if (Check("11.0", key)) return true;
            if (Check("14.0", key)) return true;
            if (Check("15.0", key)) return true;
            return false;
        }

        /// <summary>
        /// Walks Software\Microsoft\Office\&lt;Version&gt;\Excel\InstallRoot under the given key. A
        /// missing key partway down makes OpenSubKey return null, and the next call in the chain
        /// throws; the catch turns that into false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool Check(string Version, Microsoft.Win32.RegistryKey key)
        {
            bool isInstalled;
            try
            {
                Microsoft.Win32.RegistryKey softwareKey = key.OpenSubKey("Software");
                // If the "Software" key itself cannot be opened, this initial true is what gets
                // returned.
                isInstalled = true;
                if (softwareKey != null)
                {
                    // Reaching this line with a non-null result means every key in the path, up to
                    // InstallRoot, exists.
                    Microsoft.Win32.RegistryKey subKey = softwareKey.OpenSubKey("Microsoft").OpenSubKey("Office").OpenSubKey(Version).OpenSubKey("Excel").OpenSubKey("InstallRoot");
                    isInstalled = (subKey != null);
                }
            }
            catch (System.Exception e)
            {
                // Failures are written to the console and reported as "not installed", so a
                // missing path and a registry access error look the same to the caller.
                System.Console.WriteLine(e.Message);
                System.Console.WriteLine(e.StackTrace);
                isInstalled = false;
            }
            return isInstalled;
        }

        /// <summary>
        /// 判断Excel是否为空行
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsEmptyRow(HSSFRow xlsRow, XSSFRow xlsxRow)
        {
            try
            {

                // With both arguments null the method returns true, so a caller that passes
                // nothing treats the row as empty.
                bool flag = true;
                // The HSSF row is used when it is given; the XSSF row is used only when the HSSF
                // one is null.
                IRow row = xlsRow;
                if (row == null) row = xlsxRow;
                if (row != null)
                {
                    int emptyCount = 0;
                    // row.Cells holds only cells that physically exist, so blank cells that were
                    // never created are not counted either way.
                    for (int i = 0; i <= row.Cells.Count - 1; i++)
                    {
                        // A cell counts as empty when its text is null or ""; a cell that holds a
                        // single space counts as not empty.
                        if (row.Cells[i] == null || string.IsNullOrEmpty(row.Cells[i].ToString()))
                        {
                            emptyCount++;
                        }

                    }
                    // The row is empty only when every present cell is empty. A row with no cells
                    // at all gives 0 == 0 and also counts as empty.
                    flag = emptyCount == row.Cells.Count;
                }
                return flag;
            }
            catch (Exception ex)
            {
                // On an unexpected exception the row is logged and treated as not empty, so the
                // readers keep it.
                LogUtil.WriteException(ex);
                return false;
            }

        }
        #endregion

        #region DataTable转换成Excel
        /// <summary>
        /// 导出Excel(xls)
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool ExportExcelFromDataTable(System.Data.DataTable dt, string saveFileName = null, bool isOpen = false, string saveFilePath = null)
        {
            // Any failure, including a null stream from RenderDataTableToExcel, ends in the catch
            // below; the method logs it and returns false instead of throwing.
            try
            {
                // RenderDataTableToExcel returns null when it fails; the ToArray call below then
                // throws, and the outer catch turns that into false.
                using (MemoryStream ms = RenderDataTableToExcel(dt) as MemoryStream)
                {
                    if (string.IsNullOrEmpty(saveFileName))
                    {
                        // When no name is given, the current tick count becomes the file name; the
                        // invariant culture keeps it pure digits.
                        saveFileName = DateTime.Now.Ticks.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // A missing or nonexistent folder falls back to the user's Personal
                    // (Documents) folder; that fallback is also the folder opened at the end.
                    if (string.IsNullOrEmpty(saveFilePath) || !System.IO.Directory.Exists(saveFilePath))
                    {
                        saveFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }
                    //路径优先.xls 如果已存在则换为带时间的.xlsx
                    string url = saveFilePath + "\\" + saveFileName + ".xls";
                    // An existing file is not overwritten. Instead, the current time is appended
                    // to the name, and the ".xlsx" extension is used.
                    if (System.IO.File.Exists(url))
                    {
                        // The time is formatted as yyyy-MM-dd HH:mm:ss, and then colons and the
                        // space are turned into hyphens so that the text is valid in a file name.
                        url = saveFilePath + "\\" + saveFileName + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(":", "-").Replace(" ", "-") + ".xlsx";
                    }
                    // FileMode.Create truncates any file that happens to exist at the final path.
                    using (FileStream fs = new FileStream(url, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                    {
                        // The bytes come from a stream RenderDataTableToExcel has already closed;
                        // MemoryStream.ToArray still returns its contents after Close.
                        byte[] data = ms.ToArray();
                        fs.Write(data, 0, data.Length);
                        fs.Flush();
                    }

                    if (isOpen)
                    {
                        // The file is launched through its shell association only when
                        // IsExcelInstalled finds Excel registry keys; otherwise it is just saved.
                        if (IsExcelInstalled())
                        {
                            //打开Excel
                            System.Diagnostics.Process.Start(url);
                        }
                    }

                    //打开文件夹(由桌面外壳打开；没有外壳程序时文件已保存，不再打开)
                    OpenFolder(saveFilePath);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Write, launch and folder errors are logged and reported as false, so a file may
                // already be on disk when this returns false.
                LogUtil.WriteException(ex);
                return false;
            }
        }
        /// <summary>
        /// Builds a single-sheet XSSF workbook: row 0 holds the column names, and each DataRow
        /// follows in order from row 1, every value written as its ToString text. The argument must
        /// be a DataTable, because each use casts it.
        /// </summary>
        private static MemoryStream RenderDataTableToExcel(object dt)
        {
            MemoryStream ms = null;
            XSSFWorkbook workbook = null;
            XSSFSheet sheet = null;
            NPOI.XSSF.UserModel.XSSFRow headerRow = null;
            try
            {

                workbook = new XSSFWorkbook();
                ms = new MemoryStream();
                sheet = (XSSFSheet)workbook.CreateSheet();
                headerRow = (XSSFRow)sheet.CreateRow(0);
                //创建文件表头
                foreach (DataColumn column in ((System.Data.DataTable)dt).Columns)
                {
                    // Header cells are placed by column ordinal, so the sheet's column order
                    // matches the DataTable's column order.
                    headerRow.CreateCell(column.Ordinal).SetCellValue(column.ColumnName);
                }
                // Data rows start at index 1, directly under the header row, and advance by one
                // for each DataRow.
                int rowIndex = 1;

                foreach (DataRow row in ((System.Data.DataTable)dt).Rows)
                {
                    NPOI.XSSF.UserModel.XSSFRow dataRow = (XSSFRow)sheet.CreateRow(rowIndex);
                    foreach (DataColumn column in ((System.Data.DataTable)dt).Columns)
                    {
                    
                        // Every value is written as a string cell; DBNull becomes "" and numbers
                        // are not stored as numeric cells.
                        dataRow.CreateCell(column.Ordinal).SetCellValue(row[column].ToString());
                    }
                    
                    rowIndex++;
                }
                // Each column is resized to fit its content after all the rows are written.
                for (int i = 0; i <= ((System.Data.DataTable)dt).Columns.Count; i++)
                {
                    sheet.AutoSizeColumn(i);
                }
                // The whole workbook is serialized into the memory stream; the caller takes the
                // bytes with ToArray.
                workbook.Write(ms);
                ms.Flush();
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                // A failure is logged, and null is returned instead of a stream.
                return null;
            }
            finally
            {
                // The stream is closed here even on success, so the caller can only read its bytes
                // through ToArray, not through Read or Seek.
                ms.Close();
                sheet = null;
                headerRow = null;
                workbook = null;

            }
            return ms;
        }
        /// <summary>
        /// 在桌面外壳中打开文件夹；系统没有可打开文件夹的外壳程序时(如 Mono 下)不打开
        /// </summary>
        private static void OpenFolder(string folder)
        {
            try
            {
                // Process.Start on a folder path asks the desktop shell to open it; only
                // Win32Exception is swallowed, and any other exception reaches the caller.
                System.Diagnostics.Process.Start(folder);
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
        }

        /// <summary>
        /// 导出Excel(xls)
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool ExportExcel(System.Data.DataTable dt, bool isOpen = false)
        {
            // Nothing is written unless the user confirms the dialog; cancelling returns false.
            System.Windows.Forms.SaveFileDialog kk = new System.Windows.Forms.SaveFileDialog();
            // The suggested file name is the current tick count, and the dialog's filter adds the
            // .xls extension.
            kk.FileName = DateTime.Now.Ticks.ToString();
            // The dialog starts on the desktop directory, and that same directory is the one
            // opened after saving.
            kk.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            kk.Filter = "Excel(*.xls)|*.xls|所有文件|*.*";
            kk.FilterIndex = 0;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so relative paths elsewhere are unaffected.
            kk.RestoreDirectory = true;
            kk.Title = "导出数据文件";
            // Stays false and is returned only when the dialog is cancelled; a successful save
            // returns true directly.
            bool blnSave = false;
            if (kk.ShowDialog() == DialogResult.OK)
            {
                // This export writes the binary .xls format through HSSF, unlike
                // ExportExcelFromDataTable, which renders through XSSF.
                HSSFWorkbook workbook = new HSSFWorkbook(); //创建表格
                MemoryStream mstream = new MemoryStream();//转流  
                HSSFSheet sheet = (HSSFSheet)workbook.CreateSheet();
                HSSFRow headerRow = (HSSFRow)sheet.CreateRow(0);
                //处理表头  
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    try
                    {

                        // Header names are lower-cased, and a failure on any one header cell is
                        // swallowed so that the remaining headers are still written.
                        headerRow.CreateCell(i).SetCellValue(dt.Columns[i].ColumnName.ToLower());
                    }
                    catch (Exception) { }
                }
                // Data rows begin at index 1, under the header, in the DataTable's row order.
                int rowIndex = 1;
                for (int k = 0; k < dt.Rows.Count; k++)
                {
                    HSSFRow dataRow = (HSSFRow)sheet.CreateRow(rowIndex);
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // The column's full .NET type name picks the cell kind: Int16, Int32,
                        // Int64, Decimal and Double become numeric cells, and everything else
                        // becomes text.
                        string typeName = dt.Columns[j].DataType.ToString();
                        if (typeName.ToLower() == "System.Int16".ToLower())
                        {
                            dataRow.CreateCell(j).SetCellValue(dt.Rows[k][j] == DBNull.Value ? 0 : Convert.ToDouble(dt.Rows[k][j]));
                        }
                        else
                        {
                            if (typeName.ToLower() == "System.String".ToLower())
                            {
                                dataRow.CreateCell(j).SetCellValue(dt.Rows[k][j] == DBNull.Value ? "" : Convert.ToString(dt.Rows[k][j]));
                            }
                            else
                            {
                                if (typeName.ToLower() == "System.Int32".ToLower())
                                {
                                    dataRow.CreateCell(j).SetCellValue(dt.Rows[k][j] == DBNull.Value ? 0 : Convert.ToDouble(dt.Rows[k][j]));
                                }
                                else
                                {
                                    if (typeName.ToLower() == "System.Int64".ToLower())
                                    {
                                        dataRow.CreateCell(j).SetCellValue(dt.Rows[k][j] == DBNull.Value ? 0 : Convert.ToDouble(dt.Rows[k][j]));
                                    }
                                    else
                                    {
                                        if (typeName.ToLower() == "System.Decimal".ToLower())
                                        {
                                            dataRow.CreateCell(j).SetCellValue(dt.Rows[k][j] == DBNull.Value ? 0 : Convert.ToDouble(dt.Rows[k][j]));
                                        }
                                        else
                                        {
                                            if (typeName.ToLower() == "System.Double".ToLower())
                                            {
                                                dataRow.CreateCell(j).SetCellValue(dt.Rows[k][j] == DBNull.Value ? 0 : Convert.ToDouble(dt.Rows[k][j]));
                                            }
                                            else
                                            {
                                                // Types without their own branch, such as DateTime
                                                // or Boolean, are written as text from
                                                // Convert.ToString, which follows the current
                                                // culture; DBNull becomes "".
                                                dataRow.CreateCell(j).SetCellValue(dt.Rows[k][j] == DBNull.Value ? "" : Convert.ToString(dt.Rows[k][j]));
                                            }
                                        }

                                    }
                                }

                            }
                        }
                    }
                    rowIndex++;
                }
                // The workbook is serialized in full to memory before the target file is opened.
                workbook.Write(mstream);

                //设置文件生成的存放路径  
                byte[] data = mstream.ToArray();
                mstream.Flush();
                mstream.Close();
                // kk.FileName is the full path the user chose; FileMode.Create overwrites a file
                // already there.
                FileStream fi = new FileStream(kk.FileName, FileMode.Create, FileAccess.Write);
                try
                {
                    fi.Write(data, 0, data.Length);
                    fi.Flush();
                }
                finally
                {
                    fi.Close();
                }
                // As in ExportExcelFromDataTable, the saved file is launched only when Excel
                // registry keys are found.
                if (isOpen)
                {
                    if (IsExcelInstalled())
                    {
                        System.Diagnostics.Process.Start(kk.FileName);
                    }
                }

                // Opens the dialog's starting directory (the desktop), whatever folder the user
                // saved into.
                OpenFolder(kk.InitialDirectory);
                return true;
            }
            // Reached only when the dialog is not confirmed with OK.
            return blnSave;
        }
        #endregion

        #region 自动设置筛选栏

        /// <summary>
        /// 自动设置筛选栏
        /// </summary>
        /// <param name="filePath"></param>
        public static void SetAutoFilter(string filePath)
        {
            try
            {
                // Stays null for any extension other than an exact ".xls" or ".xlsx"; the overload
                // then throws, and the catch below logs it.
                NPOI.SS.UserModel.IWorkbook workbook = null;
                string fileType = System.IO.Path.GetExtension(filePath);
                // The read stream is closed when this block ends, before the overload reopens the
                // same path with FileMode.Create to rewrite it.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    if (fileType == ".xls")
                    {
                        workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                    }
                    else if (fileType == ".xlsx")
                    {
                        workbook = new NPOI.XSSF.UserModel.XSSFWorkbook(fs);
                    }
                }
                //调用方法
                SetAutoFilter(workbook, filePath);
            }
            catch (System.Exception e)
            {
                // Failures are only logged, so a caller cannot tell whether the filter was added.
                LogUtil.WriteException(e);
            }
        }
        /// <summary>
        /// 自动设置筛选栏
        /// </summary>
        /// <param name="wb"></param>
        public static void SetAutoFilter(NPOI.SS.UserModel.IWorkbook wb, string filePath)
        {
            // Only the first sheet gets a filter, and row 0 of that sheet is taken as the header.
            NPOI.SS.UserModel.ISheet sheet = wb.GetSheetAt(0);
            NPOI.SS.UserModel.IRow headerRow = sheet.GetRow(0);
            // LastCellNum is one past the last cell index, so a header with cells in indexes 0 to
            // 9 gives 10.
            int cellCount = headerRow.LastCellNum;
            // The filter covers row 0 from the first column through the last header cell; with the
            // 10 above, that is columns 0 to 9, A1:J1.
            sheet.SetAutoFilter(new NPOI.SS.Util.CellRangeAddress(0, 0, 0, cellCount - 1));
            // The file is truncated and the whole workbook, filter included, is written back over
            // it.
            using (System.IO.FileStream file = new System.IO.FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                wb.Write(file);
            }
        }
        #endregion 自动设置筛选栏
    }
}
