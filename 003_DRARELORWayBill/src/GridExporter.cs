using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARELOR.WayBill
{
    /// <summary>What the grid of a form is exported to.</summary>
    public enum ExportFormat
    {
        Word,
        Excel,
        Xlsx,
        Pdf,
        Html,
        Text,
        Csv,
        Rtf,
        Image,
        Print
    }

    /// <summary>
    /// Exports what a grid view shows to a file the user picks (or to fileName when given) in the chosen
    /// format and offers to open it; Print sends the grid to the printer.
    /// </summary>
    public class GridExporter
    {
        public void Export(ExportFormat format, GridControl grid, GridView view, string fileName = null)
        {
            if (format == ExportFormat.Print)
            {
                grid.ShowPrintPreview();
                return;
            }
            string extension;
            string filter;
            switch (format)
            {
                case ExportFormat.Word: extension = "docx"; filter = "Word文件(*.docx)|*.docx"; break;
                case ExportFormat.Excel: extension = "xls"; filter = "Excel文件(*.xls)|*.xls"; break;
                case ExportFormat.Xlsx: extension = "xlsx"; filter = "Excel文件(*.xlsx)|*.xlsx"; break;
                case ExportFormat.Pdf: extension = "pdf"; filter = "PDF文件(*.pdf)|*.pdf"; break;
                case ExportFormat.Html: extension = "html"; filter = "网页文件(*.html)|*.html"; break;
                case ExportFormat.Csv: extension = "csv"; filter = "CSV文件(*.csv)|*.csv"; break;
                case ExportFormat.Rtf: extension = "rtf"; filter = "RTF文件(*.rtf)|*.rtf"; break;
                case ExportFormat.Image: extension = "png"; filter = "图片(*.png)|*.png"; break;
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
                case ExportFormat.Word: view.ExportToDocx(fileName); break;
                case ExportFormat.Excel: view.ExportToXls(fileName); break;
                case ExportFormat.Xlsx: view.ExportToXlsx(fileName); break;
                case ExportFormat.Pdf: view.ExportToPdf(fileName); break;
                case ExportFormat.Html: view.ExportToHtml(fileName); break;
                case ExportFormat.Csv: view.ExportToCsv(fileName); break;
                case ExportFormat.Rtf: view.ExportToRtf(fileName); break;
                case ExportFormat.Image:
                    using (var bitmap = new Bitmap(grid.Width, grid.Height))
                    {
                        grid.DrawToBitmap(bitmap, new Rectangle(0, 0, grid.Width, grid.Height));
                        bitmap.Save(fileName, ImageFormat.Png);
                    }
                    break;
                default: view.ExportToText(fileName); break;
            }
            if (ask && MessageBox.Show("导出成功，是否打开该文件？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Process.Start(fileName);
            }
        }
    }
}
