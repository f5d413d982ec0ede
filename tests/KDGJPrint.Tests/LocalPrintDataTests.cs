using System;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>Job 3: the main window's 本地打印数据 (FrmLocalPrintData) lists the local bills (run under an X display).</summary>
    public class LocalPrintDataTests
    {
        private static string Query(string db, string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                    return Convert.ToString(command.ExecuteScalar());
            }
        }

        /// <summary>Only the bills kept locally (Surplus3 '1', not printed) are listed; the first, ticked by a click on its tick box
        /// (the last is focused after listing), and deleted, leaves the database while the other bills stay.</summary>
        [Fact]
        public void LocalBillIsListedAndDeleted()
        {
            using (var start = new KdgjStart())
            {
                start.StartProgram();
                string db = Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db");
                using (var connection = new SQLiteConnection("Data Source=" + db))
                {
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "INSERT INTO DRARELOR_PRINT_BILL(ID, ORDER_NUMBER, RECEIVE_MAN, RECEIVE_PHONE, RECEIVE_ADDRESS, SURPLUS3, CREATEUSERNAME, CREATEON)"
                            + " VALUES (2000, 'GJ2000', '张三', '13900000001', '世纪大道1号', '', '', '2026-12-18 10:00:00'),"
                            + " (2001, 'GJ2001', '李四', '13900000002', '中关村大街2号', '1', '', '2026-12-18 10:01:00'),"
                            + " (2002, 'GJ2002', '王五', '13900000003', '中关村大街3号', '1', '', '2026-12-18 10:02:00')";
                        command.ExecuteNonQuery();
                    }
                }
                // the user's shop (the main window opens the screen only for a user with a shop)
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
                // 本地打印数据 on the ribbon, tick the first listed bill, leave the tick box, 删除, then confirm
                foreach (string click in new[] { "780 54", "36 243", "555 243", "214 221" })
                {
                    KdgjStart.Run("xdotool", "mousemove --window " + main + " " + click + " click 1");
                    Thread.Sleep(click == "780 54" ? 6000 : 1000);
                }
                KdgjStart.Run("xdotool", "key Return");
                string left = null;
                for (int i = 0; i < 10 && left != "0"; i++)
                {
                    Thread.Sleep(1000);
                    left = Query(db, "SELECT COUNT(1) FROM DRARELOR_PRINT_BILL WHERE ID = 2001");
                }
                Assert.Equal("0", left);
                Assert.Equal("2", Query(db, "SELECT COUNT(1) FROM DRARELOR_PRINT_BILL WHERE ID IN (2000, 2002)"));
            }
        }
    }
}
