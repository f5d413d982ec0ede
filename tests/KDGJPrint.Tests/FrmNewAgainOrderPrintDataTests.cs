using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.KDGJPrint.Utilities;
using Newtonsoft.Json.Linq;
using NPOI.XSSF.UserModel;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>
    /// 订单补打 (FrmNewAgainOrderPrintData, opened by the ribbon's 配载 and 淘宝自动补单打印) over the user's platform
    /// orders at the web API stand-in, through the running program (under an X display).
    /// </summary>
    public class FrmNewAgainOrderPrintDataTests
    {
        /// <summary>
        /// Starts the program with the user's express company (base data), shop, two of its orders and one in the recycle
        /// bin at the stand-in, logs on and opens 配载 from the ribbon; gives the orders' store file and the main window.
        /// </summary>
        private static string OpenScreen(KdgjStart start, out string main)
        {
            start.StartProgram();
            string spool = Path.Combine(KdgjStart.Bin, "PrintSpool");
            if (Directory.Exists(spool))
            {
                Directory.Delete(spool, true);
            }
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db")))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "INSERT INTO BaseExpress (NAME) VALUES ('中通快递')";
                    command.ExecuteNonQuery();
                }
            }
            string store = Path.Combine(StubServer.Host.DataDir, "kdgj");
            Directory.CreateDirectory(Path.Combine(store, "shops"));
            File.WriteAllText(Path.Combine(store, "shops", "13800138000.json"), "[{\"PaltformId\":\"1\",\"PaltformName\":\"淘宝\",\"ShopId\":\"S1\",\"ShopName\":\"测试店\"}]");
            string orders = Path.Combine(store, "neworders", "13800138000.json");
            Directory.CreateDirectory(Path.GetDirectoryName(orders));
            var list = new JArray();
            foreach (var o in new[] { new[] { "T1", "0", "730000000011" }, new[] { "T2", "0", "730000000012" }, new[] { "T3", "1", "730000000013" } })
            {
                list.Add(new JObject
                {
                    ["id"] = "O" + o[0], ["tid"] = o[0], ["enabled"] = o[1], ["billCode"] = o[2], ["printStatus"] = "2", ["recMan"] = "张三",
                    ["shopId"] = "S1", ["ordersource"] = "1", ["createDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    ["goodInfo"] = new JArray(new JObject { ["title"] = "商品", ["num"] = "1" }),
                });
            }
            File.WriteAllText(orders, list.ToString());

            Assert.NotNull(KdgjStart.WaitForWindow("登 录", 60));
            KdgjStart.Run("xdotool", "mousemove --window " + KdgjStart.WaitForWindow("账号", 5, true) + " 100 10 click 1");
            KdgjStart.Run("xdotool", "type --delay 50 13800138000");
            KdgjStart.Run("xdotool", "key Tab");
            KdgjStart.Run("xdotool", "type --delay 50 123456");
            KdgjStart.Run("xdotool", "key Return");
            main = KdgjStart.WaitForWindow("欢迎使用", 60);
            Assert.NotNull(main);
            Thread.Sleep(3000);
            // the default e-waybill print setting
            string config = Path.Combine(KdgjStart.Bin, "UserConfig.xml");
            File.WriteAllText(config, File.ReadAllText(config).Replace("</appSettings>", "<add key=\"DZMD\" value=\"中通快递\" /></appSettings>"));
            KdgjStart.Run("xdotool", "mousemove --window " + main + " 25 81 click 1"); // 配载
            Thread.Sleep(6000);
            return orders;
        }

        /// <summary>The clicks (window positions, "click 3" for the menu), then Return for the notice that follows.</summary>
        private static void Click(string main, params string[] clicks)
        {
            foreach (string click in clicks)
            {
                KdgjStart.Run("xdotool", "mousemove --window " + main + " " + click + (click.Contains("click") ? "" : " click 1"));
                Thread.Sleep(2000);
            }
            KdgjStart.Run("xdotool", "key Return");
        }

        /// <summary>
        /// 查询 lists the shop's orders that are not in the recycle bin; 全部选中 and 打印 print them (one page each, with
        /// its waybill number) and mark them printed at the stand-in.
        /// </summary>
        [Fact]
        public void OrdersAreListedPrintedAndMarkedPrinted()
        {
            using (var start = new KdgjStart())
            {
                string main;
                string orders = OpenScreen(start, out main);
                // 查询, 全部选中 from the grid's menu, 打印, then answer the default-template notice
                Click(main, "939 150", "283 437 click 3", "347 442", "48 219");
                JArray stored = null;
                for (int i = 0; i < 15 && (stored == null || stored.Count(o => (string)o["printStatus"] == "3") < 2); i++)
                {
                    Thread.Sleep(1000);
                    stored = JArray.Parse(File.ReadAllText(orders));
                }
                Assert.Equal("3|3|2", string.Join("|", stored.Select(o => (string)o["printStatus"])));
                string[] pages = Directory.GetFiles(Path.Combine(KdgjStart.Bin, "PrintSpool"), "print-*");
                Assert.Single(pages);
                string job = File.ReadAllText(pages[0]);
                Assert.Contains("运单号=730000000011", job);
                Assert.Contains("运单号=730000000012", job);
                Assert.DoesNotContain("730000000013", job);
            }
        }

        /// <summary>A 下单时间 range of more than 31 days is refused: nothing is listed, so 打印 has nothing to print.</summary>
        [Fact]
        public void RangeOverThirtyOneDaysIsRefused()
        {
            using (var start = new KdgjStart())
            {
                string main;
                string orders = OpenScreen(start, out main);
                KdgjStart.Run("xdotool", "mousemove --window " + main + " 300 149 click 1");
                KdgjStart.Run("xdotool", "key ctrl+a");
                KdgjStart.Run("xdotool", "type --delay 30 \"" + DateTime.Now.AddDays(-40).ToString("yyyy-MM-dd") + " 00:00\"");
                Click(main, "939 150");                             // 查询 (refused)
                Click(main, "283 437 click 3", "347 442", "48 219"); // 全部选中, 打印
                Thread.Sleep(5000);
                Assert.False(Directory.Exists(Path.Combine(KdgjStart.Bin, "PrintSpool")));
                Assert.Equal("2|2|2", string.Join("|", JArray.Parse(File.ReadAllText(orders)).Select(o => (string)o["printStatus"])));
            }
        }

        /// <summary>
        /// The ticks follow the selection, as in 海外购订单打印: a click on an order ticks it, shift+click on the next adds it, and
        /// ctrl+click on the first takes it out; 导出选中 then exports exactly the ticked order (the screen opened in this process).
        /// </summary>
        [Fact]
        public void ClicksTickOrdersAndExportSelectedTakesExactlyThem()
        {
            FrmNewAlreadyOrderPrintDataTests.SignInWithPrintedOrders();
            DateTime started = DateTime.Now.AddSeconds(-1);
            Exception failure = null;
            var main = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            main.Shown += (s, e) =>
            {
                Form screen = ChildFormManagementHelper.LoadMdiForm(main, "FrmNewAgainOrderPrintData", "DRARELOR.KDGJPrint");
                Func<string, object> field = name => screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                Action<string> click = name => field(name).GetType().GetMethod("PerformClick").Invoke(field(name), null);
                var timer = new System.Windows.Forms.Timer { Interval = 3000 };
                timer.Tick += (a, b) =>
                {
                    timer.Stop();
                    try
                    {
                        click("btnQuery"); // 查询
                        var view = (GridView)field("gridViewOrder");
                        string ticks = null;
                        DataGridView grid = view.GridControl.Grid;
                        Assert.Equal("T10|T11", view.GetRowCellValue(0, "订单号") + "|" + view.GetRowCellValue(1, "订单号"));
                        foreach (var step in new[] { new[] { "0", "click 1" }, new[] { "1", "keydown shift", "click 1", "keyup shift" }, new[] { "0", "keydown ctrl", "click 1", "keyup ctrl" } })
                        {
                            Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "订单号").Index, int.Parse(step[0]), false);
                            Point at = grid.PointToScreen(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                            KdgjStart.Run("xdotool", "mousemove " + at.X + " " + at.Y);
                            foreach (string key in step.Skip(1)) // one at a time, each seen by the grid before the next
                            {
                                KdgjStart.Run("xdotool", key);
                                for (int i = 0; i < 10; i++) { Thread.Sleep(100); Application.DoEvents(); }
                            }
                            ticks += " " + Convert.ToBoolean(view.GetRowCellValue(0, "Check")) + "|" + Convert.ToBoolean(view.GetRowCellValue(1, "Check"));
                        }
                        Assert.Equal(" True|False True|True False|True", ticks);
                        click("simpleButton4"); // 导出选中
                    }
                    catch (Exception ex) { failure = ex; }
                    main.Close();
                };
                timer.Start();
            };
            KdgjStart.RunUntilClosed(main);
            if (failure != null) throw new Exception("订单补打 step failed", failure);
            string saved = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZTOKHPrint");
            string file = Directory.GetFiles(saved, "订查询*", SearchOption.AllDirectories).Single(f => File.GetLastWriteTime(f) >= started);
            using (var stream = File.OpenRead(file))
            {
                var sheet = new XSSFWorkbook(stream).GetSheetAt(0);
                Assert.Equal(1, sheet.LastRowNum); // the header and the ticked order
                Assert.Equal("T11", sheet.GetRow(1).GetCell(0).StringCellValue);
            }
            File.Delete(file);
        }

        /// <summary>A 查询 by order numbers that stops (no shop chosen) leaves no numbers behind: the next 查询 asks for its own
        /// numbers only, not appended to the earlier ones.</summary>
        [Fact]
        public void SearchAgainTakesOnlyTheNewOrderNumbers()
        {
            FrmNewAlreadyOrderPrintDataTests.SignInWithPrintedOrders();
            Exception failure = null;
            string asked = null;
            var main = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            main.Shown += (s, e) =>
            {
                Form screen = ChildFormManagementHelper.LoadMdiForm(main, "FrmNewAgainOrderPrintData", "DRARELOR.KDGJPrint");
                Func<string, object> field = name => screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                try
                {
                    ((DevExpress.XtraEditors.ComboBoxEdit)field("cbShop")).SelectedIndex = -1;
                    foreach (string codes in new[] { "T10\r\nX1", "T11\r\nX2" })
                    {
                        ((Control)field("memoOrderCode")).Text = codes;
                        KDGJOrderPrintDataTests.Answering(DialogResult.OK, ((DevExpress.XtraEditors.SimpleButton)field("btnQuery")).PerformClick); // 查询, 请选择店铺
                    }
                    asked = (string)screen.GetType().GetField("Ordercode").GetValue(screen);
                }
                catch (Exception ex) { failure = ex; }
                main.Close();
            };
            KdgjStart.RunUntilClosed(main);
            if (failure != null) throw new Exception("订单补打 step failed", failure);
            Assert.Equal("T11,X2", asked);
        }
    }
}
