using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using NPOI.HSSF.UserModel;
using DRARELOR.KDGJPrint.CommonModule.Import;
using DRARELOR.KDGJPrint.Model;
using NPOI.SS.UserModel;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>打印数据 → 导入本地Excel stores the rows of a 12-column order workbook as bills (run under an X display).</summary>
    public class ImportTests
    {
        [Fact]
        public void LocalExcelOrdersAreImportedAsBills()
        {
            using (var start = new KdgjStart())
            {
                start.StartProgram();
                string shops = Path.Combine(StubServer.Host.DataDir, "kdgj", "shops");
                Directory.CreateDirectory(shops);
                File.WriteAllText(Path.Combine(shops, "13800138000.json"), "[{\"PaltformId\":\"1\",\"PaltformName\":\"淘宝\",\"ShopId\":\"S1\",\"ShopName\":\"测试店\",\"IsEffective\":\"1\"}]");
                // 订单号, 金额, 收件人, 电话, 省, 市, 区, 地址, 邮编, 物品, 数量, 备注
                string xls = Path.Combine(Path.GetTempPath(), "kdgj-import-" + Guid.NewGuid().ToString("N") + ".xls");
                IWorkbook book = new HSSFWorkbook();
                ISheet sheet = book.CreateSheet("订单");
                string[][] rows =
                {
                    new[] { "订单号", "金额", "收件人", "收件电话", "省", "市", "区", "地址", "邮编", "物品", "数量", "备注" },
                    new[] { "IM3001", "0", "孙八", "13900000031", "浙江省", "杭州市", "西湖区", "文三路3号", "310000", "书", "1", "" },
                };
                for (int r = 0; r < rows.Length; r++)
                {
                    IRow row = sheet.CreateRow(r);
                    for (int c = 0; c < 12; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
                }
                using (var file = File.Create(xls)) book.Write(file);

                Assert.NotNull(KdgjStart.WaitForWindow("登 录", 60));
                KdgjStart.Run("xdotool", "mousemove --window " + KdgjStart.WaitForWindow("账号", 5, true) + " 100 10 click 1");
                KdgjStart.Run("xdotool", "type --delay 50 13800138000");
                KdgjStart.Run("xdotool", "key Tab");
                KdgjStart.Run("xdotool", "type --delay 50 123456");
                KdgjStart.Run("xdotool", "key Return");
                string main = KdgjStart.WaitForWindow("欢迎使用", 60);
                Assert.NotNull(main);
                Thread.Sleep(3000);
                // 打印数据 on the ribbon, then 导入本地Excel on its toolbar
                KdgjStart.Run("xdotool", "mousemove --window " + main + " 693 54 click 1");
                Thread.Sleep(6000);
                KdgjStart.Run("xdotool", "mousemove --window " + main + " 622 144 click 1");
                string dialog = KdgjStart.WaitForWindow("导入本地Excel", 20, true);
                Assert.NotNull(dialog);
                Thread.Sleep(2000);
                // the workbook's path into the Excel文件 box, then 导入
                KdgjStart.Run("xdotool", "mousemove --window " + dialog + " 150 55 click 1");
                KdgjStart.Run("xdotool", "type --delay 20 " + xls);
                KdgjStart.Run("xdotool", "mousemove --window " + dialog + " 57 190 click 1");
                string stored = null;
                for (int i = 0; i < 20 && stored != "孙八"; i++)
                {
                    Thread.Sleep(1000);
                    using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db")))
                    {
                        connection.Open();
                        using (var command = new SQLiteCommand("SELECT RECEIVE_MAN FROM DRARELOR_PRINT_BILL WHERE ORDER_NUMBER = 'IM3001'", connection))
                            stored = Convert.ToString(command.ExecuteScalar());
                    }
                }
                Assert.Equal("孙八", stored);
            }
        }

        /// <summary>导入本地Excel, 普通 orders: a row whose amount cell is blank stops the check with its row message, not an exception.</summary>
        [Fact]
        public void LocalExcelRowWithBlankAmountGetsItsRowMessage()
        {
            ImportOrdersTests.SignIn();
            var table = new DataTable();
            for (int c = 0; c < 12; c++) table.Columns.Add("c" + c);
            table.Rows.Add("IM3002", "", "孙九", "13900000032", "浙江省", "杭州市", "西湖区", "文三路3号", "310000", "书", "1", "");
            var form = new FrmImportLocalExcel();
            List<DrarelorPrintBillEntity> bills = null;
            Assert.False(ImportOrdersTests.Answering(form, () => form.CheckImportData(table, out bills, "0")));
        }
    }
}
