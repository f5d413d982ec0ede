using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace ExportFormat
{
    /// <summary>File formats the forms export a grid to.</summary>
    public enum ExportFormat
    {
        Word,
        Excel,
        Xlsx,
        Pdf,
        Html,
        Text,
        Csv,
        Rtf
    }
}

namespace Export
{
    /// <summary>
    /// Exports what a grid view shows to a file the user picks (or to fileName when given), in the
    /// chosen format, and offers to open it.
    /// </summary>
    public class GridExporter
    {
        public void Export(ExportFormat.ExportFormat format, GridControl grid, GridView view, string fileName = null)
        {
            string extension;
            string filter;
            switch (format)
            {
                case ExportFormat.ExportFormat.Word: extension = "docx"; filter = "Word文件(*.docx)|*.docx"; break;
                case ExportFormat.ExportFormat.Excel: extension = "xls"; filter = "Excel文件(*.xls)|*.xls"; break;
                case ExportFormat.ExportFormat.Xlsx: extension = "xlsx"; filter = "Excel文件(*.xlsx)|*.xlsx"; break;
                case ExportFormat.ExportFormat.Pdf: extension = "pdf"; filter = "PDF文件(*.pdf)|*.pdf"; break;
                case ExportFormat.ExportFormat.Html: extension = "html"; filter = "网页文件(*.html)|*.html"; break;
                case ExportFormat.ExportFormat.Csv: extension = "csv"; filter = "CSV文件(*.csv)|*.csv"; break;
                case ExportFormat.ExportFormat.Rtf: extension = "rtf"; filter = "RTF文件(*.rtf)|*.rtf"; break;
                default: extension = "txt"; filter = "文本文件(*.txt)|*.txt"; break;
            }
            bool ask = string.IsNullOrEmpty(fileName);
            if (ask)
            {
                using (var dialog = new SaveFileDialog { Filter = filter, DefaultExt = extension, FileName = "运单数据." + extension, OverwritePrompt = true })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    fileName = dialog.FileName;
                }
            }
            switch (format)
            {
                case ExportFormat.ExportFormat.Word: view.ExportToDocx(fileName); break;
                case ExportFormat.ExportFormat.Excel: view.ExportToXls(fileName); break;
                case ExportFormat.ExportFormat.Xlsx: view.ExportToXlsx(fileName); break;
                case ExportFormat.ExportFormat.Pdf: view.ExportToPdf(fileName); break;
                case ExportFormat.ExportFormat.Html: view.ExportToHtml(fileName); break;
                case ExportFormat.ExportFormat.Csv: view.ExportToCsv(fileName); break;
                case ExportFormat.ExportFormat.Rtf: view.ExportToRtf(fileName); break;
                default: view.ExportToText(fileName); break;
            }
            if (ask && MessageBox.Show("导出成功，是否打开该文件？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Process.Start(fileName);
            }
        }
    }
}
