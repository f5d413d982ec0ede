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
        private static void Execute(string db, string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
        }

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
        private static string OpenScreen(KdgjStart start, int x, Action<string> setUp = null)
        {
            string spool = Path.Combine(KdgjStart.Bin, "PrintSpool");
            if (Directory.Exists(spool))
            {
                Directory.Delete(spool, true);
            }
            start.StartProgram();
            setUp?.Invoke(Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db"));
            Assert.NotNull(KdgjStart.WaitForWindow("登 录", 60));
            Thread.Sleep(2000);
            KdgjStart.Run("xdotool", "mousemove --window " + KdgjStart.WaitForWindow("账号", 5, true) + " 100 10 click 1"); // focus: an earlier test's window may hold it
            KdgjStart.Run("xdotool", "type --delay 50 13800138000");
            KdgjStart.Run("xdotool", "key Tab");
            KdgjStart.Run("xdotool", "type --delay 50 123456");
            KdgjStart.Run("xdotool", "key Return");
            string main = KdgjStart.WaitForWindow("欢迎使用", 90);
            Assert.NotNull(main);
            Thread.Sleep(8000);  // the start's base-data sync (5 s after log-on) fills the templates the screens look up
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

        /// <summary>
        /// 货到付款打印: the default sender is filled in, the receiver taken from the address book, the goods payment
        /// entered; 保存并打印 gets an e-waybill number from the user's account, stores the bill with it and the payment,
        /// and prints one page with both.
        /// </summary>
        [Fact]
        public void CashOnDeliveryBillGetsWaybillNumberAndPrints()
        {
            using (var start = new KdgjStart())
            {
                string db = Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db");
                string main = OpenScreen(start, 291, d =>
                {
                    string data = Path.Combine(StubServer.Host.DataDir, "kdgj");
                    Directory.CreateDirectory(Path.Combine(data, "shops"));
                    Directory.CreateDirectory(Path.Combine(data, "electronic"));
                    File.WriteAllText(Path.Combine(data, "shops", "13800138000.json"), "[{\"PaltformId\":\"1\",\"PaltformName\":\"本地\",\"ShopId\":\"S001\",\"ShopName\":\"测试店铺\"}]");
                    // an e-waybill account of its own: the stand-in counts the numbers it gives out per account
                    File.WriteAllText(Path.Combine(data, "electronic", "13800138000.json"),
                        "[{\"Id\":\"1\",\"CompanyId\":\"K002\",\"InterSecret\":\"secret\",\"OrderType\":\"1\",\"ExpressNo\":\"ZTO\",\"SiteCode\":\"02100\",\"SiteName\":\"上海网点\"}]");
                    const string parameter = "INSERT INTO BaseParameter (ID,CATEGORYCODE,PARAMETERID,PARAMETERCODE,PARAMETERCONTENT,ENABLED,DELETIONSTATECODE) VALUES ";
                    const string contact = "INSERT INTO DRARELOR_USER (REALNAME,PROVINCE,CITY,COUNTY,ADDRESS,COMPANY,TELEPHONE,MOBILE,ISSENDORRECEIVE,ISDEFAULT,CREATEUSERNAME) VALUES ";
                    Execute(d, parameter + "('p1','System','System','DZMDDefaultPrinter','热敏打印机','1','0');"
                             + parameter + "('p2','System','System','DZMDDefaultPrintTemplate','中通快递-中通电子面单76^130','1','0');"
                             + contact + "('张三','上海市','上海市','浦东新区','世纪大道1号','','','13800138000','1','1','13800138000');"
                             + contact + "('王五','浙江省','杭州市','西湖区','文三路1号','','','13900139000','1','0','13800138000');");
                });
                Thread.Sleep(2000);
                Click(main, 738, 176);                                   // 收件人: 选择地址簿信息
                Click(main, 80, 150);                                    // 王五
                Click(main, 713, 40);                                    // 确定
                Type(main, 136, 575, "88.5");                            // 代收货款
                Click(main, 741, 509);                                   // 保存并打印
                Thread.Sleep(12000);

                Assert.Equal("张三|王五|730000000001|88.5", Query(db, "SELECT SEND_MAN||'|'||RECEIVE_MAN||'|'||BILL_CODE||'|'||GOODS_PAYMENT FROM DRARELOR_PRINT_BILL"));
                string page = File.ReadAllText(Directory.GetFiles(Path.Combine(KdgjStart.Bin, "PrintSpool"), "print-热敏打印机-*")[0]);
                Assert.Contains("运单号=730000000001", page);
                Assert.Contains("代收货款=88.5元", page);
            }
        }
    }
}
