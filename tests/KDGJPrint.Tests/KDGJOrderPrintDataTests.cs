using System;
using System.Collections.Specialized;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.KDGJPrint;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>订单打印 (FrmKDGJOrderPrintData; nothing built opens it) over the user's platform orders at the web API stand-in (run under an X display).</summary>
    public class KDGJOrderPrintDataTests
    {
        private static object Field(Form form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Answers OK to each message box shown while the step runs (clicks its OK button).</summary>
        private static void AnsweringMessageBoxes(Action step)
        {
            bool done = false;
            var answerer = new System.Threading.Thread(() =>
            {
                while (!done)
                {
                    System.Threading.Thread.Sleep(700);
                    foreach (string id in KdgjStart.Run("xdotool", "search --name ^OK$").Split('\n').Where(i => i.Trim().Length > 0))
                    {
                        KdgjStart.Run("xdotool", "mousemove --window " + id.Trim() + " 5 5 click 1");
                    }
                }
            }) { IsBackground = true };
            answerer.Start();
            try { step(); } finally { done = true; answerer.Join(); } // no click of it falls into a later test
        }

        /// <summary>Answers each message box shown while the step runs with the given answer and returns the boxes' texts.</summary>
        internal static System.Collections.Generic.List<string> Answering(DialogResult answer, Action step)
        {
            var texts = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            try { step(); } finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>The plain-waybill print dialog (FrmOrderPrintDataPTMD): closing it and answering Cancel to 确定关闭打印吗？ keeps it
        /// open with the orders it was given, so 打印 then asks to print them.</summary>
        [Fact]
        public void CancelledCloseKeepsThePrintDialogsOrders()
        {
            string db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            typeof(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
            var orders = new System.Collections.Generic.List<DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity>
            {
                new DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity { OrderNumber = "T31", ReceiveMan = "张三" },
            };
            var dialog = new DRARELOR.KDGJPrint.CommonModule.Print.FrmOrderPrintDataPTMD(orders, new DRARELOR.KDGJModel.Search.OrderPrintOrSendModel());
            System.Collections.Generic.List<string> asked = null;
            Exception failure = null;
            dialog.Shown += (s, e) =>
            {
                try
                {
                    Answering(DialogResult.Cancel, dialog.Close); // 确定关闭打印吗？ Cancel
                    var printers = (DevExpress.XtraEditors.ComboBoxEdit)Field(dialog, "comboBoxEdit1");
                    var templates = (DevExpress.XtraEditors.ComboBoxEdit)Field(dialog, "comboBoxEdit2");
                    printers.Properties.Items.Add("测试打印机");
                    printers.SelectedItem = "测试打印机";
                    templates.Properties.Items.Add("中通快递-默认");
                    templates.SelectedItem = "中通快递-默认";
                    ((Control)Field(dialog, "textEdit1")).Text = "880000031";
                    asked = Answering(DialogResult.Cancel, ((DevExpress.XtraEditors.SimpleButton)Field(dialog, "simpleButton1")).PerformClick); // 打印, Cancel
                }
                catch (Exception ex) { failure = ex; }
                Answering(DialogResult.OK, dialog.Close);
            };
            dialog.ShowDialog();
            dialog.Dispose();
            if (failure != null) throw new Exception("print dialog step failed", failure);
            Assert.Contains("是否立刻打印1条记录", Assert.Single(asked));
        }

        /// <summary>查询 by order numbers fetches them from the stand-in into the local order table and lists them; an order in the
        /// recycle bin is not listed. 发货 of a ticked order marks it shipped at the stand-in; the print dialog's report of a printed
        /// order marks it printed there, with its waybill number.</summary>
        [Fact]
        public void QueryListsTheStandInsOrders()
        {
            var list = new JArray();
            foreach (var o in new[] { new[] { "T21", "0", "1" }, new[] { "T22", "0", "3" }, new[] { "T23", "1", "1" } })
            {
                list.Add(new JObject
                {
                    ["id"] = "O" + o[0], ["tid"] = o[0], ["enabled"] = o[1], ["printStatus"] = o[2], ["recMan"] = "张三", ["shopId"] = "S1",
                    ["createDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["goodInfo"] = new JArray(new JObject { ["title"] = "商品", ["num"] = "1" }),
                });
            }
            string[] listed = null;
            WithScreen(list, screen =>
            {
                ((Control)Field(screen, "memoEdit1")).Text = "T21\r\nT22\r\nT23";
                ((DevExpress.XtraEditors.SimpleButton)Field(screen, "simpleButton1")).PerformClick(); // 查询
                var view = (GridView)Field(screen, "gridViewBills");
                listed = Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "订单号").ToString()).OrderBy(t => t).ToArray();
                for (int i = 0; i < view.RowCount; i++)
                {
                    view.SetRowCellValue(i, "Check", view.GetRowCellValue(i, "订单号").ToString() == "T22");
                }
                ((DevExpress.XtraEditors.ComboBoxEdit)Field(screen, "cmbStoreName")).EditValue = "淘宝_S1";
                AnsweringMessageBoxes(() => screen.GetType().GetMethod("ToolStripButtonSend_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { null, null })); // 发货, OK
            });
            string orders = Path.Combine(StubServer.Host.DataDir, "kdgj", "neworders", "13800138000.json");
            Assert.Equal(new[] { "T21", "T22" }, listed);
            Assert.Equal(new[] { "T22" }, JArray.Parse(File.ReadAllText(orders)).Where(o => (string)o["sendStatus"] == "1").Select(o => (string)o["tid"]).ToArray());
            string msg;
            Assert.True(DRARELOR.KDGJPrint.CommonModule.Print.FrmOrderPrintDataPTMD.UpdateOrderPrintState(
                new System.Collections.Generic.List<DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity> { new DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity { OrderNumber = "T21", BillCode = "75300000021" } }, "S1", out msg));
            JToken printed = JArray.Parse(File.ReadAllText(orders)).First(o => (string)o["tid"] == "T21");
            Assert.Equal("3 75300000021", printed["printStatus"] + " " + printed["billCode"]);
        }

        /// <summary>Signs in at the stand-in with a default sender (王五) and the given platform orders, opens 订单打印 and runs the step
        /// on it once its start-up calls are done.</summary>
        private static void WithScreen(JArray orders, Action<FrmKDGJOrderPrintData> step)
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
            BaseSystemInfo.CurrentUserName = "13800138000";
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            string db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            typeof(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
            // 发货 opens the database beside the program (Application.StartupPath, here the runner's)
            FieldInfo billPrint = typeof(DRARELOR.KDGJPrint.Utilities.Helper.ConStrHelper).GetField("BillPrintConnectionString");
            billPrint.GetValue(null);
            billPrint.SetValue(null, "Data Source=" + db);
            using (var connection = new SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                new SQLiteCommand("INSERT INTO DRARELOR_USER (REALNAME, ADDRESS, MOBILE, ISSENDORRECEIVE, ISDEFAULT) VALUES ('王五', '文三路1号', '13900000000', '1', '1')", connection).ExecuteNonQuery();
            }
            string file = Path.Combine(StubServer.Host.DataDir, "kdgj", "neworders", "13800138000.json");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, orders.ToString());
            Exception failure = null;
            var screen = new FrmKDGJOrderPrintData();
            screen.Shown += (s, e) =>
            {
                var timer = new Timer { Interval = 3000 };
                timer.Tick += (a, b) =>
                {
                    timer.Stop();
                    try { step(screen); }
                    catch (Exception ex) { failure = ex; }
                    screen.Close();
                };
                timer.Start();
            };
            KdgjStart.RunUntilClosed(screen);
            if (failure != null) throw new Exception("订单打印 step failed", failure);
        }

        /// <summary>查询 of an order the server gives without a sender name lists it with the default sender.</summary>
        [Fact]
        public void QueryFillsTheDefaultSenderOfAnOrderWithoutOne()
        {
            string listed = null;
            WithScreen(new JArray(), screen =>
            {
                var server = new HttpListener();
                server.Prefixes.Add("http://127.0.0.1:" + (KdgjStart.Port + 1) + "/");
                server.Start();
                server.BeginGetContext(ar =>
                {
                    HttpListenerContext ctx = server.EndGetContext(ar);
                    byte[] page = Encoding.UTF8.GetBytes("{\"status\":true,\"msg\":\"\",\"Count\":1,\"data\":[{\"OrderNumber\":\"T41\",\"SendMan\":null,\"ReceiveMan\":\"张三\",\"PrintStatus\":\"1\",\"CreateOn\":\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\",\"CreateUserName\":\"13800138000\"}]}");
                    ctx.Response.OutputStream.Write(page, 0, page.Length);
                    ctx.Response.Close();
                }, null);
                BaseSystemInfo.WebApiUrl = "http://127.0.0.1:" + (KdgjStart.Port + 1) + "/";
                try
                {
                    ((Control)Field(screen, "memoEdit1")).Text = "T41";
                    ((DevExpress.XtraEditors.SimpleButton)Field(screen, "simpleButton1")).PerformClick(); // 查询
                }
                finally { server.Close(); }
                listed = ((GridView)Field(screen, "gridViewBills")).GetRowCellValue(0, "发件人姓名") as string;
            });
            Assert.Equal("王五", listed);
        }

        /// <summary>A press on the tick box of an order other than the focused one ticks the pressed order (DevExpress raises MouseDown
        /// before it moves the focus).</summary>
        [Fact]
        public void PressOnTickBoxTicksThePressedOrder()
        {
            var orders = new JArray(new[] { "T51", "T52" }.Select(t => new JObject
            {
                ["id"] = "O" + t, ["tid"] = t, ["enabled"] = "0", ["printStatus"] = "1", ["recMan"] = "张三", ["shopId"] = "S1",
                ["createDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["goodInfo"] = new JArray(new JObject { ["title"] = "商品", ["num"] = "1" }),
            }));
            string ticks = null;
            WithScreen(orders, screen =>
            {
                ((Control)Field(screen, "memoEdit1")).Text = "T51\r\nT52";
                ((DevExpress.XtraEditors.SimpleButton)Field(screen, "simpleButton1")).PerformClick(); // 查询
                var view = (GridView)Field(screen, "gridViewBills");
                view.FocusedRowHandle = 0;
                DataGridView grid = view.GridControl.Grid;
                System.Drawing.Rectangle box = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "Check").Index, 1, false);
                System.Drawing.Point at = grid.PointToScreen(new System.Drawing.Point(box.X + box.Width / 2, box.Y + box.Height / 2));
                KdgjStart.Run("xdotool", "mousemove " + at.X + " " + at.Y);
                System.Drawing.Point inControl = view.GridControl.PointToClient(at);
                screen.GetType().GetMethod("gridViewBillConstrl_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(screen, new object[] { view, new MouseEventArgs(MouseButtons.Left, 1, inControl.X, inControl.Y, 0) });
                ticks = Convert.ToBoolean(view.GetRowCellValue(0, "Check")) + "|" + Convert.ToBoolean(view.GetRowCellValue(1, "Check"));
            });
            Assert.Equal("False|True", ticks);
        }
    }
}
