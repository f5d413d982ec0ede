using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.KDGJPrint.Utilities;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>
    /// 海外购订单打印 (FrmNewOnlineOrderPrintData, the ribbon's 海外购订单打印) over the user's orders at the web API stand-in,
    /// through the running program (under an X display).
    /// </summary>
    public class OnlineOrderTests
    {
        /// <summary>
        /// Puts the user's shop, sender address, e-waybill account and four orders (H1 not printed, H2 waiting to print with
        /// its number, H3 printed, H4 not printed but in the recycle bin) at the stand-in, logs on, opens 海外购订单打印,
        /// widens the main window to the screen's corner and presses 查询; gives the orders' store file.
        /// </summary>
        private static string OpenAndQuery(KdgjStart start)
        {
            string main = ScreenFaultTests.LogOn(start);
            string spool = Path.Combine(KdgjStart.Bin, "PrintSpool");
            if (Directory.Exists(spool))
            {
                Directory.Delete(spool, true);
            }
            string kdgj = Path.Combine(StubServer.Host.DataDir, "kdgj");
            foreach (string area in new[] { "shops", "shopaddress", "electronic", "neworders" })
            {
                Directory.CreateDirectory(Path.Combine(kdgj, area));
            }
            File.WriteAllText(Path.Combine(kdgj, "shops", "13800138000.json"), "[{\"PaltformId\":\"1\",\"PaltformName\":\"本地\",\"ShopId\":\"S001\",\"ShopName\":\"测试店铺\"}]");
            File.WriteAllText(Path.Combine(kdgj, "shopaddress", "13800138000.json"),
                "[{\"SenderName\":\"张三\",\"SenderMobilePhone\":\"13800138000\",\"SenderProvince\":\"上海市\",\"SenderCity\":\"上海市\",\"SenderCountry\":\"浦东新区\",\"SenderAddr\":\"世纪大道1号\",\"SingleSource\":\"0\"}]");
            File.WriteAllText(Path.Combine(kdgj, "electronic", "13800138000.json"),
                "[{\"Id\":\"1\",\"CompanyId\":\"K003\",\"InterSecret\":\"secret\",\"OrderType\":\"1\",\"ExpressNo\":\"DRARELOR\",\"SiteCode\":\"02100\",\"SiteName\":\"上海网点\"}]");
            string orders = Path.Combine(kdgj, "neworders", "13800138000.json");
            var list = new JArray();
            foreach (var o in new[] { new[] { "H1", "1", "", "0" }, new[] { "H2", "2", "730000000021", "0" }, new[] { "H3", "3", "730000000022", "0" }, new[] { "H4", "1", "", "1" } })
            {
                list.Add(new JObject
                {
                    ["id"] = "O" + o[0], ["tid"] = o[0], ["printStatus"] = o[1], ["billCode"] = o[2], ["enabled"] = o[3],
                    ["recMan"] = "李四", ["recMobile"] = "13900139000", ["recProvince"] = "浙江省", ["recCity"] = "杭州市", ["recCounty"] = "西湖区", ["recAddress"] = "文三路1号",
                    ["sendMan"] = "张三", ["sendMobile"] = "13800138000", ["sendProvince"] = "上海市", ["sendCity"] = "上海市", ["sendCounty"] = "浦东新区", ["sendAddress"] = "世纪大道1号",
                    ["shopId"] = "S001", ["ordersource"] = "0", ["ordertype"] = "0", ["businessType"] = "1",
                    ["createDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["goodInfo"] = new JArray(new JObject { ["title"] = "商品", ["num"] = "1" }),
                });
            }
            File.WriteAllText(orders, list.ToString());
            Thread.Sleep(20000); // the start's base-data sync (the plain-waybill template)
            KdgjStart.Run("xdotool", "mousemove --window " + main + " 240 81 click 1"); // 海外购订单打印
            Thread.Sleep(8000);
            KdgjStart.Run("xdotool", "windowsize " + main + " 1270 880");
            KdgjStart.Run("xdotool", "windowmove " + main + " 0 0");
            Thread.Sleep(3000);
            Click("1165 205"); // 查询
            Thread.Sleep(4000);
            return orders;
        }

        private static void Click(string at, string window = null)
        {
            KdgjStart.Run("xdotool", "mousemove " + (window == null ? "" : "--window " + window + " ") + at + " click 1");
            Thread.Sleep(2000);
        }

        private static string States(string orders)
        {
            return string.Join(" ", JArray.Parse(File.ReadAllText(orders)).Select(o => o["tid"] + ":" + o["printStatus"] + ":" + o["billCode"]));
        }

        /// <summary>
        /// 查询 lists the orders not yet printed and not recycled (H1, H2); ticking all of them and 获取运单号和大头笔 gives each
        /// listed one an e-waybill number (waiting to print) and leaves the others as they were.
        /// </summary>
        [Fact]
        public void UnprintedOrdersAreListedAndGetTheirWaybillNumbers()
        {
            using (var start = new KdgjStart())
            {
                string orders = OpenAndQuery(start);
                Click("64 264");  // the tick column's header: tick all listed
                Click("90 237");  // 获取运单号和大头笔
                string dialog = KdgjStart.WaitForWindow("获取运单号和大头笔", 10);
                Assert.NotNull(dialog);
                Click("134 271", dialog); // 确定
                string states = null;
                for (int i = 0; i < 15 && (states == null || !states.StartsWith("H1:2:7")); i++)
                {
                    Thread.Sleep(1000);
                    states = States(orders);
                }
                Assert.Equal("H1:2:730000000001 H2:2:730000000002 H3:3:730000000022 H4:1:", states);
            }
        }

        /// <summary>
        /// The first row ticked, 打印普通面单 on the PDF printer and the plain-waybill template from number 730000000100: a page
        /// for that order in PrintSpool, and the order marked printed with that number at the stand-in.
        /// </summary>
        [Fact]
        public void TickedOrderPrintsOnPlainWaybillAndIsMarkedPrinted()
        {
            using (var start = new KdgjStart())
            {
                string orders = OpenAndQuery(start);
                Click("306 287"); // row 1 (H1): selecting it ticks it
                Click("234 237"); // 打印普通面单
                string dialog = KdgjStart.WaitForWindow("普通面单打印", 10);
                Assert.NotNull(dialog);
                Click("420 57", dialog);  // printer list
                Click("134 75", dialog);  // PDF
                Click("420 89", dialog);  // template list
                Click("134 107", dialog); // the plain-waybill template
                Click("272 120", dialog); // 起始运单号
                KdgjStart.Run("xdotool", "type --delay 30 730000000100");
                Click("320 413", dialog); // 打印
                KdgjStart.Run("xdotool", "key Return"); // 是否立刻打印1条记录？
                string states = null;
                for (int i = 0; i < 15 && (states == null || !states.StartsWith("H1:3")); i++)
                {
                    Thread.Sleep(1000);
                    states = States(orders);
                }
                Assert.Equal("H1:3:730000000100 H2:2:730000000021 H3:3:730000000022 H4:1:", states);
                string[] pages = Directory.GetFiles(Path.Combine(KdgjStart.Bin, "PrintSpool"), "print-*");
                Assert.Single(pages);
                string job = File.ReadAllText(pages[0]);
                Assert.Contains("订单号=H1", job);
                Assert.Contains("运单号=730000000100", job);
                Assert.DoesNotContain("H2", job);
            }
        }

        /// <summary>
        /// With the first order focused, a click on the second order's tick box (the grid's mouse-down, which DevExpress raises
        /// before it moves focus to the clicked row) ticks the second order and leaves the first as it was.
        /// </summary>
        [Fact]
        public void ClickOnAnotherOrdersTickBoxTicksThatOrder()
        {
            FrmNewAlreadyOrderPrintDataTests.SignInWithPrintedOrders();
            string orders = Path.Combine(StubServer.Host.DataDir, "kdgj", "neworders", "13800138000.json");
            File.WriteAllText(orders, File.ReadAllText(orders).Replace("\"printStatus\": \"3\"", "\"printStatus\": \"1\"").Replace("\"ordersource\": \"1\"", "\"ordersource\": \"0\"")); // not printed, 线下导入
            string ticks = null;
            var main = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            main.Shown += (s, e) =>
            {
                Form screen = ChildFormManagementHelper.LoadMdiForm(main, "FrmNewOnlineOrderPrintData", "DRARELOR.KDGJPrint");
                var timer = new System.Windows.Forms.Timer { Interval = 3000 };
                timer.Tick += (a, b) =>
                {
                    timer.Stop();
                    Func<string, object> field = name => screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                    screen.GetType().GetMethod("simpleButton1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { field("simpleButton1"), EventArgs.Empty }); // 查询
                    var view = (GridView)field("gridViewBills");
                    var grid = view.GridControl.Controls.OfType<DataGridView>().First();
                    view.FocusedRowHandle = 0;
                    for (int i = 0; i < view.RowCount; i++) view.SetRowCellValue(i, "Check", false);
                    var cell = grid.GetCellDisplayRectangle(view.Columns["Check"].VisibleIndex, 1, false);
                    Point at = new Point(grid.Left + cell.X + cell.Width / 2, grid.Top + cell.Y + cell.Height / 2);
                    Cursor.Position = view.GridControl.PointToScreen(at); // the handler hit-tests the pointer
                    screen.GetType().GetMethod("gridViewBills_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(screen, new object[] { view, new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
                    ticks = string.Join(" ", Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "订单号") + ":" + view.GetRowCellValue(i, "Check")));
                    main.Close();
                };
                timer.Start();
            };
            KdgjStart.RunUntilClosed(main);
            Assert.Equal("T10:False T11:True", ticks);
        }

        /// <summary>删除 (switch 488 on, as the program's App.config has it) on a screen that lists no order says 请添加订单信息。 and
        /// leaves 删除 enabled.</summary>
        [Fact]
        public void DeleteWithNoOrderListedSaysSo()
        {
            FrmNewAlreadyOrderPrintDataTests.SignInWithPrintedOrders();
            var settings = System.Configuration.ConfigurationManager.AppSettings;
            FieldInfo readOnly = typeof(System.Collections.Specialized.NameObjectCollectionBase).GetField("_readOnly", BindingFlags.NonPublic | BindingFlags.Instance);
            readOnly.SetValue(settings, false);
            settings.Set("CommonJudgeStates", "488");
            System.Collections.Generic.List<string> asked = null;
            bool enabled = false;
            var main = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            main.Shown += (s, e) =>
            {
                Form screen = ChildFormManagementHelper.LoadMdiForm(main, "FrmNewOnlineOrderPrintData", "DRARELOR.KDGJPrint");
                var button = (Control)screen.GetType().GetField("btnDeleteOrder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                asked = KDGJOrderPrintDataTests.Answering(DialogResult.OK, () => screen.GetType().GetMethod("btnDeleteOrder_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { button, EventArgs.Empty }));
                enabled = button.Enabled;
                main.Close();
            };
            try { KdgjStart.RunUntilClosed(main); }
            finally { settings.Remove("CommonJudgeStates"); readOnly.SetValue(settings, true); }
            Assert.Equal(new[] { "请添加订单信息。" }, asked);
            Assert.True(enabled);
        }
    }
}
