using System;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>Jobs 2 and 7: a bill entered on the add-bill screen, opened from the address book of the main window (run under an X display).</summary>
    public class AddBillTests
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

        /// <summary>
        /// Logs on, opens 平台管理 / 联系人管理 and ticks the first (or the row-th) of two contacts by its box and orders it (下单); returns the add-bill window.
        /// </summary>
        private static string OrderContact(KdgjStart start, string db, int row = 0)
        {
            start.StartProgram();
            const string contact = "INSERT INTO DRARELOR_USER (REALNAME,PROVINCE,CITY,COUNTY,ADDRESS,COMPANY,TELEPHONE,MOBILE,ISSENDORRECEIVE,ISDEFAULT,CREATEUSERNAME) VALUES ";
            Execute(db, contact + "('王五','浙江省','杭州市','西湖区','文三路1号','','','13900139000','1','0','13800138000');"
                      + contact + "('张三','江苏省','苏州市','吴中区','东吴北路1号','苏州商行','','13800138000','1','1','13800138000');");
            string shops = Path.Combine(StubServer.Host.DataDir, "kdgj", "shops");
            Directory.CreateDirectory(shops);
            File.WriteAllText(Path.Combine(shops, "13800138000.json"), "[{\"PaltformId\":\"1\",\"PaltformName\":\"本地\",\"ShopId\":\"S001\",\"ShopName\":\"测试店铺\"}]");

            Assert.NotNull(KdgjStart.WaitForWindow("登 录", 60));
            string label = KdgjStart.WaitForWindow("账号", 5, true);
            KdgjStart.Run("xdotool", "mousemove --window " + label + " 100 10 click 1");
            Thread.Sleep(500);
            KdgjStart.Run("xdotool", "type --delay 50 13800138000");
            KdgjStart.Run("xdotool", "key Tab");
            KdgjStart.Run("xdotool", "type --delay 50 123456");
            KdgjStart.Run("xdotool", "key Return");
            string main = KdgjStart.WaitForWindow("欢迎使用", 60);
            Assert.NotNull(main);
            Thread.Sleep(3000);
            KdgjStart.Run("xdotool", "mousemove --window " + main + " 86 30 click 1");   // ribbon page 平台管理
            Thread.Sleep(2000);
            KdgjStart.Run("xdotool", "mousemove --window " + main + " 563 54 click 1");  // 联系人管理
            Thread.Sleep(6000);
            KdgjStart.Run("xdotool", "mousemove --window " + main + " 71 " + (259 + 22 * row) + " click 1");  // tick the contact's box
            Thread.Sleep(2000);
            KdgjStart.Run("xdotool", "mousemove --window " + main + " 602 169 click 1"); // 下单
            string addBill = KdgjStart.WaitForWindow("新增散客订单", 30);
            Assert.NotNull(addBill);
            Thread.Sleep(3000);
            return addBill;
        }

        /// <summary>
        /// 平台管理 / 联系人管理 lists the user's contacts; a ticked contact is ordered (下单): the add-bill screen opens with
        /// that receiver and the default sender, and 保存 stores one hand-entered bill (2|0) for the shop the server names.
        /// </summary>
        [Fact]
        public void ContactOrderedFromAddressBookIsSavedAsBill()
        {
            using (var start = new KdgjStart())
            {
                string db = Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db");
                string addBill = OrderContact(start, db);
                KdgjStart.Run("xdotool", "mousemove --window " + addBill + " 198 380 click 1"); // 保存
                Thread.Sleep(3000);
                KdgjStart.Run("xdotool", "key Return");

                Assert.Equal("1", Query(db, "SELECT COUNT(*) FROM DRARELOR_PRINT_BILL"));
                Assert.Equal("王五|浙江省|杭州市|西湖区|文三路1号|13900139000",
                    Query(db, "SELECT RECEIVE_MAN||'|'||RECEIVE_PROVINCE||'|'||RECEIVE_CITY||'|'||RECEIVE_COUNTY||'|'||RECEIVE_ADDRESS||'|'||RECEIVE_PHONE FROM DRARELOR_PRINT_BILL"));
                Assert.Equal("张三|2|0|S001", Query(db, "SELECT SEND_MAN||'|'||BILL_TYPE||'|'||SURPLUS2 FROM DRARELOR_PRINT_BILL"));
                Assert.StartsWith("GJ", Query(db, "SELECT ORDER_NUMBER FROM DRARELOR_PRINT_BILL"));
            }
        }

        /// <summary>A click on the second contact's tick box ticks that contact (not the first, focused one), and 下单 takes it.</summary>
        [Fact]
        public void ContactTickedByItsBoxIsOrdered()
        {
            using (var start = new KdgjStart())
            {
                string db = Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db");
                string addBill = OrderContact(start, db, 1);
                KdgjStart.Run("xdotool", "mousemove --window " + addBill + " 198 380 click 1"); // 保存
                Thread.Sleep(3000);
                KdgjStart.Run("xdotool", "key Return");
                Assert.Equal("张三", Query(db, "SELECT RECEIVE_MAN FROM DRARELOR_PRINT_BILL"));
            }
        }

        /// <summary>
        /// 保存并打印 with the default e-waybill printer and template set: the user's e-waybill account gives the bill its
        /// number, the bill is stored with it, and one page with the bill goes to the printer.
        /// </summary>
        [Fact]
        public void ContactOrderedIsSavedAndPrintedWithWaybillNumber()
        {
            using (var start = new KdgjStart())
            {
                string db = Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db");
                string spool = Path.Combine(KdgjStart.Bin, "PrintSpool");
                if (Directory.Exists(spool))
                {
                    Directory.Delete(spool, true);
                }
                string addBill = OrderContact(start, db);
                const string parameter = "INSERT INTO BaseParameter (ID,CATEGORYCODE,PARAMETERID,PARAMETERCODE,PARAMETERCONTENT,ENABLED,DELETIONSTATECODE) VALUES ";
                Execute(db, parameter + "('p1','System','System','DZMDDefaultPrinter','热敏打印机','1','0');"
                          + parameter + "('p2','System','System','DZMDDefaultPrintTemplate','中通快递-中通电子面单76^130','1','0');");
                string accounts = Path.Combine(StubServer.Host.DataDir, "kdgj", "electronic");
                Directory.CreateDirectory(accounts);
                File.WriteAllText(Path.Combine(accounts, "13800138000.json"),
                    "[{\"Id\":\"1\",\"CompanyId\":\"K001\",\"InterSecret\":\"secret\",\"OrderType\":\"1\",\"ExpressNo\":\"ZTO\",\"SiteCode\":\"02100\",\"SiteName\":\"上海网点\"}]");

                KdgjStart.Run("xdotool", "mousemove --window " + addBill + " 741 380 click 1"); // 保存并打印
                Thread.Sleep(15000);

                Assert.Equal("730000000001|杭州 西湖|2", Query(db, "SELECT BILL_CODE||'|'||BIG_PEN||'|'||SURPLUS3 FROM DRARELOR_PRINT_BILL"));
                string[] pages = Directory.GetFiles(spool, "print-热敏打印机-*");
                Assert.Single(pages);
                Assert.Contains("运单号=730000000001", File.ReadAllText(pages[0]));
            }
        }
    }
}
