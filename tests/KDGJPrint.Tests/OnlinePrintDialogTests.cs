using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>
    /// 海外购订单打印's print dialogs (e-waybill FrmNewPrintDataDZMD, plain waybill FrmNewPrintDataPTMD), its tick boxes and its
    /// order detail (OrderDetail), driven through the screen over the user's orders at the web API stand-in (run under an X display).
    /// </summary>
    public class OnlinePrintDialogTests
    {

        /// <summary>Signs in at the stand-in, gives the user the orders and returns them as the screen holds them.</summary>
        private static List<DrarelorNewOrderPrintBillEntity> SignInWithOrders(JArray orders)
        {
            KdgjStart.StartServer();
            string url = "http://127.0.0.1:" + KdgjStart.Port + "/";
            using (var client = new WebClient())
            {
                byte[] answer = client.UploadValues(url + "api/KDGJ/ZTOKDGJ_Token", new NameValueCollection
                {
                    { "username", StubServer.KdgjCipher.Encrypt("13800138000") },
                    { "password", StubServer.KdgjCipher.Encrypt("123456") },
                });
                BaseSystemInfo.Token = (string)JObject.Parse(Encoding.UTF8.GetString(answer))["data"]["Toekn"];
            }
            BaseSystemInfo.WebApiUrl = url;
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            string db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            typeof(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
            string neworders = Path.Combine(StubServer.Host.DataDir, "kdgj", "neworders");
            Directory.CreateDirectory(neworders);
            File.WriteAllText(Path.Combine(neworders, "13800138000.json"), orders.ToString());
            Directory.CreateDirectory(grproLib.GridppReport.SpoolFolder);
            return JsonConvert.DeserializeObject<List<DrarelorNewOrderPrintBillEntity>>(orders.ToString());
        }

        private static JObject StoredOrder(string tid)
        {
            return JArray.Parse(File.ReadAllText(Path.Combine(StubServer.Host.DataDir, "kdgj", "neworders", "13800138000.json"))).OfType<JObject>().Single(o => (string)o["tid"] == tid);
        }

        private static string PrintedPage(DateTime since, string text)
        {
            return Directory.GetFiles(grproLib.GridppReport.SpoolFolder).Where(f => File.GetLastWriteTime(f) >= since).Select(File.ReadAllText).FirstOrDefault(t => t.Contains(text));
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Click(object button)
        {
            button.GetType().GetMethod("PerformClick").Invoke(button, null);
        }

        /// <summary>Answers OK to each message box shown while the step runs (clicks its OK button).</summary>
        private static void AnsweringMessageBoxes(Action step)
        {
            bool done = false;
            var answerer = new Thread(() =>
            {
                while (!done)
                {
                    Thread.Sleep(700);
                    foreach (string id in KdgjStart.Run("xdotool", "search --name ^OK$").Split('\n').Where(i => i.Trim().Length > 0))
                    {
                        KdgjStart.Run("xdotool", "mousemove --window " + id.Trim() + " 5 5 click 1");
                    }
                }
            }) { IsBackground = true };
            answerer.Start();
            try { step(); } finally { done = true; answerer.Join(); } // no click of it falls into a later test
        }

        /// <summary>Opens 海外购订单打印 from a main window as its ribbon item does, lists the shop's orders (查询), ticks them all,
        /// runs the step, then closes.</summary>
        private static void WithScreen(Action<Form> step, int rows = 1)
        {
            string shops = Path.Combine(StubServer.Host.DataDir, "kdgj", "shops");
            Directory.CreateDirectory(shops);
            File.WriteAllText(Path.Combine(shops, "13800138000.json"), "[{\"PaltformId\":\"1\",\"PaltformName\":\"淘宝\",\"ShopId\":\"S1\",\"ShopName\":\"测试店\"}]");
            var main = new Form { IsMdiContainer = true, Width = 1300, Height = 800 };
            Exception failure = null;
            main.Shown += (s, e) =>
            {
                Form screen = ChildFormManagementHelper.LoadMdiForm(main, "FrmNewOnlineOrderPrintData", "DRARELOR.KDGJPrint");
                var timer = new System.Windows.Forms.Timer { Interval = 3000 };
                timer.Tick += (a, b) =>
                {
                    timer.Stop();
                    try
                    {
                        AnsweringMessageBoxes(() => Click(Field(screen, "simpleButton1"))); // 查询
                        var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(screen, "gridViewBills");
                        Assert.Equal(rows, view.RowCount);
                        for (int i = 0; i < rows; i++) view.SetRowCellValue(i, view.Columns["Check"], true);
                        step(screen);
                    }
                    catch (Exception ex) { failure = ex; }
                    main.Close();
                };
                timer.Start();
            };
            KdgjStart.RunUntilClosed(main);
            if (failure != null) throw new Exception("海外购订单打印 step failed", failure);
        }

        /// <summary>A printer and a template chosen (no printer is installed under the test display).</summary>
        private static void ChoosePrinterAndTemplate(Form dialog, string printerBox, string templateBox, string template)
        {
            var printers = (ComboBoxEdit)Field(dialog, printerBox);
            var templates = (ComboBoxEdit)Field(dialog, templateBox);
            printers.Properties.Items.Add("测试打印机");
            printers.SelectedItem = "测试打印机";
            templates.Properties.Items.Add(template);
            templates.SelectedItem = template;
        }

        /// <summary>打印电子面单 on 海外购订单打印: the ticked orders, which have their e-waybill numbers, are marked printed at the
        /// stand-in and each order's page (with its number) goes to the printer as a job of its own.</summary>
        [Fact]
        public void ElecBillDialogPrintsTheTickedOrder()
        {
            SignInWithOrders(new JArray(new[] { "20", "21" }.Select(n => new JObject
            {
                ["id"] = "P" + n, ["tid"] = "T" + n, ["recMan"] = "王五", ["billCode"] = "753000000" + n, ["bigpen"] = "上海 001", ["printStatus"] = "2",
                ["enabled"] = "0", ["shopId"] = "S1", ["ordersource"] = "0", ["businessType"] = "1", ["createDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ["goodInfo"] = new JArray(new JObject { ["title"] = "商品", ["num"] = "1" }),
            })));
            DateTime started = DateTime.Now.AddSeconds(-1);
            WithScreen(screen =>
            {
                var dialogTimer = new System.Windows.Forms.Timer { Interval = 2000 };
                dialogTimer.Tick += (a, b) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FrmNewPrintDataDZMD);
                    if (dialog == null) return;
                    dialogTimer.Stop();
                    ChoosePrinterAndTemplate(dialog, "comboBoxEdit1", "comboBoxEdit2", "中通快递-默认");
                    AnsweringMessageBoxes(() => { Click(Field(dialog, "simpleButton1")); Application.DoEvents(); }); // 打印
                    AnsweringMessageBoxes(dialog.Close);
                };
                dialogTimer.Start();
                AnsweringMessageBoxes(() => Click(Field(screen, "brtnPrintDZMD"))); // 打印电子面单
            }, 2);
            Assert.All(new[] { "75300000020", "75300000021" }, n => Assert.Single(PrintedPage(started, "运单号=" + n).Split(new[] { "运单号=" }, StringSplitOptions.None).Skip(1)));
            Assert.Equal("3", (string)StoredOrder("T20")["printStatus"]);
        }

        /// <summary>打印普通面单 on 海外购订单打印: the ticked order gets the start number, is printed with the shop's sender (the
        /// order asks for the shop's address) and the stand-in records its number and printed state.</summary>
        [Fact]
        public void PlainBillDialogNumbersAndPrintsTheTickedOrder()
        {
            SignInWithOrders(new JArray(new JObject
            {
                ["id"] = "P30", ["tid"] = "T30", ["recMan"] = "赵六", ["sendMan"] = "原寄件人", ["printStatus"] = "1", ["useShopAddress"] = "1",
                ["enabled"] = "0", ["shopId"] = "S1", ["ordersource"] = "0", ["businessType"] = "1", ["createDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ["goodInfo"] = new JArray(new JObject { ["title"] = "商品", ["num"] = "1" }),
            }));
            string senders = Path.Combine(StubServer.Host.DataDir, "kdgj", "shopaddress");
            Directory.CreateDirectory(senders);
            File.WriteAllText(Path.Combine(senders, "13800138000.json"), "[{\"SenderName\":\"店铺发货人\",\"SenderMobilePhone\":\"13900000000\",\"SenderProvince\":\"上海\",\"SenderCity\":\"上海市\",\"SenderCountry\":\"青浦区\",\"SenderAddr\":\"华新镇1号\"}]");
            DateTime started = DateTime.Now.AddSeconds(-1);
            // the program's App.config turns the button's numbered switch 480 on; the test runner reads no config
            var settings = System.Configuration.ConfigurationManager.AppSettings;
            PropertyInfo readOnly = typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
            readOnly.SetValue(settings, false);
            settings["CommonJudgeStates"] = "480";
            try
            {
                WithScreen(screen =>
                {
                    var dialogTimer = new System.Windows.Forms.Timer { Interval = 2000 };
                    dialogTimer.Tick += (a, b) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FrmNewPrintDataPTMD);
                        if (dialog == null) return;
                        dialogTimer.Stop();
                        ChoosePrinterAndTemplate(dialog, "cmbPrinter", "cmbTemplate", "中通快递-默认");
                        ((TextEdit)Field(dialog, "txtPrintStart")).Text = "880000001";
                        AnsweringMessageBoxes(() =>
                        {
                            Click(Field(dialog, "simpleButton1")); // 打印, then OK to 是否立刻打印 and to 打印任务成功提交
                            for (int i = 0; i < 20 && dialog.Visible; i++) { Thread.Sleep(300); Application.DoEvents(); }
                        });
                    };
                    dialogTimer.Start();
                    AnsweringMessageBoxes(() => Click(Field(screen, "brtnPrintPTMD"))); // 打印普通面单
                });
            }
            finally
            {
                settings.Remove("CommonJudgeStates");
                readOnly.SetValue(settings, true);
            }
            string page = PrintedPage(started, "运单号=880000001");
            Assert.NotNull(page);
            Assert.Contains("寄件人姓名=店铺发货人", page);
            JObject stored = StoredOrder("T30");
            Assert.Equal("880000001", (string)stored["billCode"]);
            Assert.Equal("3", (string)stored["printStatus"]);
        }

        /// <summary>A click on an unticked order's tick box ticks that order, as selecting it does (the grid raises its MouseDown,
        /// whose handler flips the focused row, before the click moves the focus and selection).</summary>
        [Fact]
        public void ClickOnTickBoxTicksTheOrder()
        {
            SignInWithOrders(new JArray(new[] { "50", "51" }.Select(n => new JObject
            {
                ["id"] = "P" + n, ["tid"] = "T" + n, ["printStatus"] = "1", ["enabled"] = "0", ["shopId"] = "S1", ["ordersource"] = "0",
                ["createDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["goodInfo"] = new JArray(new JObject { ["title"] = "商品", ["num"] = "1" }),
            })));
            WithScreen(screen =>
            {
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(screen, "gridViewBills");
                view.SetRowCellValue(1, view.Columns["Check"], false);
                DataGridView grid = view.GridControl.Grid;
                Rectangle box = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "Check").Index, 1, false);
                Point at = grid.PointToScreen(new Point(box.X + box.Width / 2, box.Y + box.Height / 2));
                KdgjStart.Run("xdotool", "mousemove " + at.X + " " + at.Y + " click 1");
                for (int i = 0; i < 20; i++) { Thread.Sleep(100); Application.DoEvents(); }
                Assert.True(Convert.ToBoolean(view.GetRowCellValue(1, "Check")));
            }, 2);
        }

        /// <summary>Ctrl+click on an order adds it to the ticked orders, and a second ctrl+click on it takes it out again, as
        /// ctrl adds a cell to the selection and takes it out.</summary>
        [Fact]
        public void CtrlClickAddsTheOrderAndTakesItOut()
        {
            SignInWithOrders(new JArray(new[] { "60", "61" }.Select(n => new JObject
            {
                ["id"] = "P" + n, ["tid"] = "T" + n, ["printStatus"] = "1", ["enabled"] = "0", ["shopId"] = "S1", ["ordersource"] = "0",
                ["createDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["goodInfo"] = new JArray(new JObject { ["title"] = "商品", ["num"] = "1" }),
            })));
            WithScreen(screen =>
            {
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(screen, "gridViewBills");
                DataGridView grid = view.GridControl.Grid;
                Func<int, string[], string> ticksAfter = (row, steps) =>
                {
                    Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible && c.DataPropertyName != "Check").Index, row, false);
                    Point at = grid.PointToScreen(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                    KdgjStart.Run("xdotool", "mousemove " + at.X + " " + at.Y);
                    foreach (string step in steps) // one at a time, each seen by the grid before the next
                    {
                        KdgjStart.Run("xdotool", step);
                        for (int i = 0; i < 10; i++) { Thread.Sleep(100); Application.DoEvents(); }
                    }
                    return Convert.ToBoolean(view.GetRowCellValue(0, "Check")) + "|" + Convert.ToBoolean(view.GetRowCellValue(1, "Check"));
                };
                string[] ctrlClick = { "keydown ctrl", "click 1", "keyup ctrl" };
                Assert.Equal("True|False", ticksAfter(0, new[] { "click 1" }));
                Assert.Equal("True|True", ticksAfter(1, ctrlClick));
                Assert.Equal("True|False", ticksAfter(1, ctrlClick));
            }, 2);
        }

        /// <summary>订单详情 of 海外购订单打印: a double-clicked order is shown, expanded (order number, receiver, goods).</summary>
        [Fact]
        public void OrderDetailShowsTheDoubleClickedOrder()
        {
            SignInWithOrders(new JArray(new JObject
            {
                ["id"] = "P40", ["tid"] = "T40", ["recMan"] = "孙七", ["recMobile"] = "13700000000", ["printStatus"] = "1", ["ordertype"] = "0",
                ["enabled"] = "0", ["shopId"] = "S1", ["ordersource"] = "0", ["businessType"] = "1", ["createDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ["goodInfo"] = new JArray(new JObject { ["title"] = "商品", ["num"] = "2" }),
            }));
            WithScreen(screen =>
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)Field(screen, "gridViewBills")).FocusedRowHandle = 0;
                screen.GetType().GetMethod("gridViewBills_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { null, EventArgs.Empty });
                var detail = (OrderDetail)Field(screen, "orderDetail1");
                Assert.True(detail.Height > 100);
                Assert.Equal("T40", ((Label)Field(detail, "label5")).Text);
                Assert.Equal("孙七", ((TextEdit)Field(detail, "txtRecMan")).Text);
                Assert.Equal("13700000000", ((TextEdit)Field(detail, "txtRecPhone")).Text);
                Assert.Equal(1, ((DevExpress.XtraGrid.Views.Grid.GridView)Field(detail, "gridView1")).RowCount);
            });
        }

        /// <summary>海外购订单打印's 打印状态 list at the form's 9 pt font: a row of its drop-down fits a whole line of its items' text
        /// (Mono draws no text in a row that no whole line fits, and the list opened as blank rows).</summary>
        [Fact]
        public void PrintStateListRowsFitTheirItems()
        {
            SignInWithOrders(new JArray(new JObject
            {
                ["id"] = "P60", ["tid"] = "T60", ["printStatus"] = "1", ["enabled"] = "0", ["shopId"] = "S1", ["ordersource"] = "0",
                ["createDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["goodInfo"] = new JArray(new JObject { ["title"] = "商品", ["num"] = "1" }),
            }));
            WithScreen(screen =>
            {
                ComboBox list = ((ComboBoxEdit)Field(screen, "cbmPrintState")).Controls.OfType<ComboBox>().Single();
                Assert.Equal(9F, list.Font.SizeInPoints);
                using (Graphics g = list.CreateGraphics())
                    Assert.All(list.Items.Cast<object>(), item => Assert.True(list.ItemHeight >= g.MeasureString(list.GetItemText(item), list.Font).Height, list.GetItemText(item)));
            });
        }
    }
}
