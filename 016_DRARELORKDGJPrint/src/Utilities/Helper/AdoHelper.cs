using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    /// <summary>
    /// 表格数据导出到文件(先选保存位置)
    /// </summary>
    public static class AdoHelper
    {
        private static string ChooseFile(string filter)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = filter, FileName = System.DateTime.Now.ToString("yyyyMMddHHmmss") })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// 导出 Excel
        /// </summary>
        public static bool DataTableToExcel(DataTable data, string filter)
        {
            string file = ChooseFile(filter);
            if (string.IsNullOrEmpty(file))
            {
                return false;
            }
            return ExcelHelper.ExportExcelFromDataTable(data, Path.GetFileNameWithoutExtension(file), false, Path.GetDirectoryName(file));
        }

        /// <summary>
        /// 导出 csv(UTF-8，首行为列名)
        /// </summary>
        public static bool SaveDataToExcelcsv(DataTable data, string filter)
        {
            string file = ChooseFile(filter);
            if (string.IsNullOrEmpty(file))
            {
                return false;
            }
            StringBuilder csv = new StringBuilder();
            csv.AppendLine(string.Join(",", data.Columns.Cast<DataColumn>().Select(c => Quote(c.ColumnName))));
            foreach (DataRow row in data.Rows)
            {
                csv.AppendLine(string.Join(",", row.ItemArray.Select(v => Quote(v == null ? string.Empty : v.ToString()))));
            }
            File.WriteAllText(file, csv.ToString(), new UTF8Encoding(true));
            return true;
        }

        private static string Quote(string value)
        {
            return value.IndexOfAny(new[] { ',', '"', '\n', '\r' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// 导出用的表(查询结果的列名已是中文标题)
        /// </summary>
        public static DataTable ConvertToExportTable(DataTable data)
        {
            return data;
        }
    }
}
