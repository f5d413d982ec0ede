using System;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>The ribbon's bill-print buttons (快递单打印 group of the main window): each opens its add-bill screen (run under an X display).</summary>
    public class AddBillScreensTests
    {
        private static string Query(string db, string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    return Convert.ToString(command.ExecuteScalar());
                }
            }
        }

        /// <summary>Logs on and clicks the ribbon button at x of the 快递管家 page; returns the main window.</summary>
        private static string OpenScreen(KdgjStart start, int x)
        {
            string spool = Path.Combine(KdgjStart.Bin, "PrintSpool");
            if (Directory.Exists(spool))
            {
                Directory.Delete(spool, true);
            }
            start.StartProgram();
            Assert.NotNull(KdgjStart.WaitForWindow("登 录", 60));
            Thread.Sleep(2000);
            KdgjStart.Run("xdotool", "type --delay 50 13800138000");
            KdgjStart.Run("xdotool", "key Tab");
            KdgjStart.Run("xdotool", "type --delay 50 123456");
            KdgjStart.Run("xdotool", "key Return");
            string main = KdgjStart.WaitForWindow("欢迎使用", 60);
            Assert.NotNull(main);
            Thread.Sleep(3000);
            KdgjStart.Run("xdotool", "mousemove --window " + main + " " + x + " 54 click 1");
            Thread.Sleep(4000);
            return main;
        }

        private static void Type(string main, int x, int y, string text)
        {
            KdgjStart.Run("xdotool", "mousemove --window " + main + " " + x + " " + y + " click 1");
            Thread.Sleep(300);
            KdgjStart.Run("xdotool", "type --delay 40 " + text);
        }

        private static void Click(string main, int x, int y)
        {
            KdgjStart.Run("xdotool", "mousemove --window " + main + " " + x + " " + y + " click 1");
            Thread.Sleep(2500);
        }

        /// <summary>
        /// 主面单: two bills in a row are stored in the local bill table (保存, the fields cleared after each), and 打印预览
        /// prints the bill on screen as one page.
        /// </summary>
        [Fact]
        public void MainBillSavesTwoBillsAndPrints()
        {
            using (var start = new KdgjStart())
            {
                string db = Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db");
                string main = OpenScreen(start, 474);
                Type(main, 237, 155, "zhangsan");
                Type(main, 636, 155, "lisi");
                KdgjStart.Run("xdotool", "key Tab");
                KdgjStart.Run("xdotool", "type --delay 40 13900139000");
                Click(main, 457, 378);                                   // 保存
                KdgjStart.Run("xdotool", "key Return");
                Thread.Sleep(1000);
                Type(main, 237, 155, "zhangsan");
                Type(main, 636, 155, "wangwu");
                Click(main, 457, 378);
                KdgjStart.Run("xdotool", "key Return");
                Thread.Sleep(1000);
                Assert.Equal("zhangsan|lisi|13900139000;zhangsan|wangwu|",
                    Query(db, "SELECT GROUP_CONCAT(SEND_MAN||'|'||RECEIVE_MAN||'|'||RECEIVE_PHONE, ';') FROM (SELECT * FROM DRARELOR_PRINT_BILL ORDER BY ID)"));

                Type(main, 636, 155, "zhaoliu");
                Click(main, 558, 378);                                   // 打印预览
                string[] pages = Directory.GetFiles(Path.Combine(KdgjStart.Bin, "PrintSpool"), "preview-*");
                Assert.Single(pages);
                Assert.Contains("收件人姓名=zhaoliu", File.ReadAllText(pages[0]));
                Assert.Equal("2", Query(db, "SELECT COUNT(*) FROM DRARELOR_PRINT_BILL"));
            }
        }

        /// <summary>
        /// 快递预约打印: 打印 prints the entered bill (sender and receiver on the page), 保存 stores it with the order number.
        /// </summary>
        [Fact]
        public void BookingBillPrintsAndSaves()
        {
            using (var start = new KdgjStart())
            {
                string db = Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db");
                string main = OpenScreen(start, 54);
                Type(main, 237, 155, "zhangsan");
                Type(main, 636, 155, "lisi");
                Type(main, 636, 322, "DD0001");                          // 订单号
                Click(main, 558, 406);                                   // 打印
                string page = File.ReadAllText(Directory.GetFiles(Path.Combine(KdgjStart.Bin, "PrintSpool"), "preview-*")[0]);
                Assert.Contains("寄件人姓名=zhangsan", page);
                Assert.Contains("收件人姓名=lisi", page);
                Assert.Contains("订单号=DD0001", page);
                Click(main, 457, 406);                                   // 保存
                KdgjStart.Run("xdotool", "key Return");
                Assert.Equal("zhangsan|lisi|DD0001", Query(db, "SELECT SEND_MAN||'|'||RECEIVE_MAN||'|'||ORDER_NUMBER FROM DRARELOR_PRINT_BILL"));
            }
        }
    }
}
