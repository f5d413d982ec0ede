using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 导出的文件类型
    /// </summary>
    public enum ExportEnum
    {
        Xls,
        Xlsx,
        Csv,
        Html,
        Word,
        Pdf
    }

    /// <summary>
    /// 把表格导出为文件(先选保存位置)
    /// </summary>
    public static class ExportHelper
    {
        public static bool Export(ExportEnum type, GridControl gridControl, GridView gridView, string fileName)
        {
            if (gridView.RowCount <= 0)
            {
                Helper.MessageBoxHelper.ShowMessage("没有可导出的数据", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            string[] filters = { "Excel文件(*.xls)|*.xls", "Excel文件(*.xlsx)|*.xlsx", "CSV文件(*.csv)|*.csv", "Html文件(*.html)|*.html", "Word文件(*.docx)|*.docx", "Pdf文件(*.pdf)|*.pdf" };
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = filters[(int)type], FileName = fileName })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                switch (type)
                {
                    case ExportEnum.Xls: gridControl.ExportToXls(dialog.FileName); break;
                    case ExportEnum.Xlsx: gridControl.ExportToXlsx(dialog.FileName); break;
                    case ExportEnum.Csv: gridControl.ExportToCsv(dialog.FileName); break;
                    case ExportEnum.Html: gridControl.ExportToHtml(dialog.FileName); break;
                    case ExportEnum.Word: gridView.ExportToDocx(dialog.FileName); break;
                    case ExportEnum.Pdf: gridControl.ExportToPdf(dialog.FileName); break;
                }
            }
            return true;
        }
    }
}
