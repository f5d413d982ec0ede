using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DRARELOR.WayBill.Manager
{
    /// <summary>
    /// Excel templates of the bill imports: writes an empty sheet with the columns the import reads,
    /// to a file the user picks.
    /// </summary>
    public static class RefBillManageApplication
    {
        private static readonly string[] ImportBillColumns =
        {
            "运单号", "订单类型", "发件人姓名", "发件电话", "发件省份", "发件城市", "发件区县", "发件详细地址",
            "收件人姓名", "收件电话", "收件省份", "收件城市", "收件区县", "收件人详细地址", "商品信息", "代收金额", "到付金额", "买家备注"
        };

        /// <summary>Writes the template named templateName ("ImportBill") where the user chooses; returns the file or null.</summary>
        public static string GenerateImportBillExcelTemplate(string templateName, string fileName = null)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                using (var dialog = new SaveFileDialog { Filter = "Excel文件(*.xls)|*.xls", FileName = templateName + ".xls" })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return null;
                    }
                    fileName = dialog.FileName;
                }
            }
            IWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(templateName);
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < ImportBillColumns.Length; i++)
            {
                header.CreateCell(i).SetCellValue(ImportBillColumns[i]);
            }
            using (var stream = File.Create(fileName))
            {
                workbook.Write(stream);
            }
            return fileName;
        }
    }
}
