using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using DRARELOR.KDGJPrint.CommonModule.Import;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>本地打印数据's 新增本地订单 (FrmAddDrarelorBillLocalData) and 导入零售订单 (FrmImportLocalRetailExcel) store bills (run under an X display).</summary>
    public class LocalRetailTests
    {
        private static string Query(string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db")))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                    return Convert.ToString(command.ExecuteScalar());
            }
        }

        /// <summary>Logs on and opens 本地打印数据; returns the main window.</summary>
        private static string OpenLocalPrintData(KdgjStart start)
        {
            start.StartProgram();
            string shops = Path.Combine(StubServer.Host.DataDir, "kdgj", "shops");
            Directory.CreateDirectory(shops);
            File.WriteAllText(Path.Combine(shops, "13800138000.json"), "[{\"PaltformId\":\"1\",\"PaltformName\":\"本地\",\"ShopId\":\"S001\",\"ShopName\":\"测试店铺\"}]");
            Assert.NotNull(KdgjStart.WaitForWindow("登 录", 60));
            KdgjStart.Run("xdotool", "mousemove --window " + KdgjStart.WaitForWindow("账号", 5, true) + " 100 10 click 1");
            KdgjStart.Run("xdotool", "type --delay 50 13800138000");
            KdgjStart.Run("xdotool", "key Tab");
            KdgjStart.Run("xdotool", "type --delay 50 123456");
            KdgjStart.Run("xdotool", "key Return");
            string main = KdgjStart.WaitForWindow("欢迎使用", 60);
            Assert.NotNull(main);
            Thread.Sleep(3000);
            KdgjStart.Run("xdotool", "mousemove --window " + main + " 780 54 click 1");
            Thread.Sleep(6000);
            return main;
        }

        private static string WaitFor(string sql, string expected)
        {
            string value = null;
            for (int i = 0; i < 20 && value != expected; i++)
            {
                Thread.Sleep(1000);
                value = Query(sql);
            }
            return value;
        }

        /// <summary>新增本地订单: the receiver typed in and 保存并关闭 store a bill of the chosen shop, its area split into province/city/county, which 本地打印数据 lists.</summary>
        [Fact]
        public void AddLocalBillIsStored()
        {
            using (var start = new KdgjStart())
            {
                string main = OpenLocalPrintData(start);
                KdgjStart.Run("xdotool", "mousemove --window " + main + " 97 144 click 1");
                string dialog = KdgjStart.WaitForWindow("新增", 20, true);
                Assert.NotNull(dialog);
                Thread.Sleep(2000);
                foreach (string[] field in new[] { new[] { "155 79", "Wang5" }, new[] { "350 79", "13900000055" }, new[] { "200 135", "Road5" }, new[] { "200 107", "ZJ-HZ-XH" } })
                {
                    KdgjStart.Run("xdotool", "mousemove --window " + dialog + " " + field[0] + " click 1");
                    Thread.Sleep(1000);
                    KdgjStart.Run("xdotool", "type --delay 30 " + field[1]);
                    Thread.Sleep(1000);
                }
                // a click beside the area box closes its list, then 保存并关闭
                KdgjStart.Run("xdotool", "mousemove --window " + dialog + " 150 79 click 1");
                Thread.Sleep(500);
                KdgjStart.Run("xdotool", "mousemove --window " + dialog + " 310 420 click 1");
                Assert.Equal("HZ", WaitFor("SELECT RECEIVE_CITY FROM DRARELOR_PRINT_BILL WHERE RECEIVE_MAN = 'Wang5'", "HZ"));
                Assert.Equal("S001", Query("SELECT SURPLUS2 FROM DRARELOR_PRINT_BILL WHERE RECEIVE_MAN = 'Wang5'"));
                // listed there: under the program's user code, which its log-on leaves empty (not this process's BaseSystemInfo, which other tests set)
                Assert.Equal("1", Query(string.Format(SqlStrHelper.CmdStrCountLocalDrarelorBillPrinter, " RECEIVE_MAN = 'Wang5' ", "")));
                KdgjStart.Run("xdotool", "key Return");
            }
        }

        /// <summary>新增本地订单: after 省市区 is picked from its list, a click on 详细地址 (under where the list lay) puts the typing there.</summary>
        [Fact]
        public void FieldUnderThePickedAreaListTakesTheClick()
        {
            using (var start = new KdgjStart())
            {
                string main = OpenLocalPrintData(start);
                KdgjStart.Run("xdotool", "mousemove --window " + main + " 97 144 click 1");
                string dialog = KdgjStart.WaitForWindow("新增", 20, true);
                Assert.NotNull(dialog);
                Thread.Sleep(2000);
                foreach (string[] step in new[] { new[] { "155 79", "Wang6" }, new[] { "350 79", "13900000066" }, new[] { "481 106", "" }, new[] { "133 196", "" }, new[] { "200 135", "Road6" } })
                {
                    KdgjStart.Run("xdotool", "mousemove --window " + dialog + " " + step[0] + " click 1"); // …, 省市区's ▼, a row of its list, 详细地址
                    Thread.Sleep(1500);
                    if (step[1] != "") KdgjStart.Run("xdotool", "type --delay 30 " + step[1]);
                }
                KdgjStart.Run("xdotool", "mousemove --window " + dialog + " 310 420 click 1"); // 保存并关闭
                Assert.Equal("Road6", WaitFor("SELECT RECEIVE_ADDRESS FROM DRARELOR_PRINT_BILL WHERE RECEIVE_MAN = 'Wang6'", "Road6"));
                KdgjStart.Run("xdotool", "key Return");
            }
        }

        /// <summary>导入零售订单: a 19-column retail workbook (order number, to-pay amount, sender, goods, receiver, remark) is stored row by row.</summary>
        [Fact]
        public void RetailWorkbookIsImported()
        {
            string xls = Path.Combine(Path.GetTempPath(), "kdgj-retail-" + Guid.NewGuid().ToString("N") + ".xls");
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("订单");
            string[][] rows =
            {
                new[] { "订单号", "到付金额", "寄件人", "寄件电话", "省", "市", "区", "寄件地址", "寄件公司", "物品", "数量",
                        "收件人", "收件电话", "省", "市", "区", "收件地址", "收件公司", "备注" },
                new[] { "LS4001", "12.5", "周一", "13800000041", "江苏省", "苏州市", "吴中区", "东吴路1号", "", "书", "2",
                        "吴二", "13900000042", "浙江省", "杭州市", "西湖区", "文三路4号", "", "轻放" },
            };
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < 19; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            using (var file = File.Create(xls)) book.Write(file);

            using (var start = new KdgjStart())
            {
                string main = OpenLocalPrintData(start);
                // 导入, then 导入零售订单 in its menu
                KdgjStart.Run("xdotool", "mousemove --window " + main + " 534 144 click 1");
                Thread.Sleep(1500);
                KdgjStart.Run("xdotool", "mousemove --window " + main + " 598 218 click 1");
                string dialog = KdgjStart.WaitForWindow("导入零售订单", 20, true);
                Assert.NotNull(dialog);
                Thread.Sleep(2000);
                KdgjStart.Run("xdotool", "mousemove --window " + dialog + " 150 55 click 1");
                KdgjStart.Run("xdotool", "type --delay 20 " + xls);
                KdgjStart.Run("xdotool", "mousemove --window " + dialog + " 57 145 click 1");
                Assert.Equal("吴二", WaitFor("SELECT RECEIVE_MAN FROM DRARELOR_PRINT_BILL WHERE ORDER_NUMBER = 'LS4001'", "吴二"));
                Assert.Equal("周一|杭州市|2|12.5|2|0|1|NULL", Query("SELECT SEND_MAN || '|' || RECEIVE_CITY || '|' || TOTAL_NUMBER || '|' || TOPAYMENT || '|' || BILL_TYPE || '|' || SURPLUS3 || '|' || quote(PRINT_STATUS) FROM DRARELOR_PRINT_BILL WHERE ORDER_NUMBER = 'LS4001'"));
            }
        }

        /// <summary>导入零售订单: a row whose to-pay cell is blank stops the check with its row message, not an exception.</summary>
        [Fact]
        public void RetailRowWithBlankToPayGetsItsRowMessage()
        {
            ImportOrdersTests.SignIn();
            var table = new DataTable();
            for (int c = 0; c < 19; c++) table.Columns.Add("c" + c);
            table.Rows.Add("LS4002", "", "周一", "13800000041", "江苏省", "苏州市", "吴中区", "东吴路1号", "", "书", "2",
                           "吴二", "13900000042", "浙江省", "杭州市", "西湖区", "文三路4号", "", "");
            var form = new FrmImportLocalRetailExcel();
            List<DrarelorPrintBillEntity> bills = null;
            Assert.False(ImportOrdersTests.Answering(form, () => form.CheckImportData(table, out bills, "0")));
        }
    }
}
