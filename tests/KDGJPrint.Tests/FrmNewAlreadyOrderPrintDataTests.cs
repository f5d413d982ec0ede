using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>已打印订单 (FrmNewAlreadyOrderPrintData) over the user's platform orders at the web API stand-in (run under an X display).</summary>
    public class FrmNewAlreadyOrderPrintDataTests
    {
        /// <summary>Signs in at the stand-in and gives the user a shop with two printed orders.</summary>
        internal static void SignInWithPrintedOrders()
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
            // the program's settings helper opens the database beside the program (Application.StartupPath, here the runner's)
            typeof(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
            string kdgj = Path.Combine(StubServer.Host.DataDir, "kdgj");
            Directory.CreateDirectory(Path.Combine(kdgj, "shops"));
            Directory.CreateDirectory(Path.Combine(kdgj, "neworders"));
            File.WriteAllText(Path.Combine(kdgj, "shops", "13800138000.json"), "[{\"PaltformId\":\"1\",\"PaltformName\":\"淘宝\",\"ShopId\":\"S1\",\"ShopName\":\"测试店\"}]");
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            var orders = new JArray();
            foreach (var o in new[] { new[] { "P1", "T10", "张三", "75300000001" }, new[] { "P2", "T11", "李四", "75300000002" } })
            {
                orders.Add(new JObject
                {
                    ["id"] = o[0], ["tid"] = o[1], ["recMan"] = o[2], ["billCode"] = o[3], ["printStatus"] = "3", ["enabled"] = "0",
                    ["shopId"] = "S1", ["ordersource"] = "1", ["createDate"] = now, ["goodInfo"] = new JArray(new JObject { ["title"] = "商品", ["num"] = "1" }),
                });
            }
            File.WriteAllText(Path.Combine(kdgj, "neworders", "13800138000.json"), orders.ToString());
        }

        /// <summary>Opens the screen from a main window as its ribbon item does, runs the step, then closes.</summary>
        private static void WithScreen(Action<Form, GridView> step)
        {
            var main = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            Exception failure = null;
            main.Shown += (s, e) =>
            {
                Form screen = ChildFormManagementHelper.LoadMdiForm(main, "FrmNewAlreadyOrderPrintData", "DRARELOR.KDGJPrint");
                var timer = new System.Windows.Forms.Timer { Interval = 3000 };
                timer.Tick += (a, b) =>
                {
                    timer.Stop();
                    try { step(screen, (GridView)Field(screen, "gridViewBills")); }
                    catch (Exception ex) { failure = ex; }
                    main.Close();
                };
                timer.Start();
            };
            KdgjStart.RunUntilClosed(main);
            if (failure != null) throw new Exception("已打印订单 step failed", failure);
        }

        private static object Field(Form form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>查询 lists the shop's orders; 导出选择数据 writes the ticked one to an Excel file in the user's documents
        /// (a backslash path: run with MONO_IOMAP=all, as build.sh does).</summary>
        [Fact]
        public void OrdersAreListedAndTheTickedOneExported()
        {
            SignInWithPrintedOrders();
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            DateTime started = DateTime.Now.AddSeconds(-1);
            WithScreen((screen, view) =>
            {
                ((Control)Field(screen, "simpleButton1")).GetType().GetMethod("PerformClick").Invoke(Field(screen, "simpleButton1"), null); // 查询
                Assert.Equal(new[] { "T10", "T11" }, Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "订单号").ToString()).OrderBy(t => t));
                for (int i = 0; i < view.RowCount; i++)
                {
                    view.SetRowCellValue(i, view.Columns["Check"], view.GetRowCellValue(i, "订单号").ToString() == "T11");
                }
                ((Control)Field(screen, "btnExportSelectExcel")).GetType().GetMethod("PerformClick").Invoke(Field(screen, "btnExportSelectExcel"), null); // 导出选择数据
            });
            string saved = Path.Combine(documents, "ZTOKHPrint"); // the program's export folder where its settings name one
            string file = Directory.GetFiles(documents, "已打印*")
                .Concat(Directory.Exists(saved) ? Directory.GetFiles(saved, "已打印*", SearchOption.AllDirectories) : new string[0])
                .FirstOrDefault(f => File.GetLastWriteTime(f) >= started);
            Assert.NotNull(file);
            Assert.True(new FileInfo(file).Length > 0);
            File.Delete(file);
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

        private static void Click(object button)
        {
            button.GetType().GetMethod("PerformClick").Invoke(button, null);
        }

        /// <summary>补打面单 reprints the ticked order in the reprint dialog: the stand-in records it printed again and its
        /// page goes to the printer (the print spool).</summary>
        [Fact]
        public void TickedOrderIsReprinted()
        {
            SignInWithPrintedOrders();
            Directory.CreateDirectory(grproLib.GridppReport.SpoolFolder);
            DateTime started = DateTime.Now.AddSeconds(-1);
            WithScreen((screen, view) =>
            {
                Click(Field(screen, "simpleButton1")); // 查询
                for (int i = 0; i < view.RowCount; i++)
                {
                    view.SetRowCellValue(i, view.Columns["Check"], view.GetRowCellValue(i, "订单号").ToString() == "T11");
                }
                int steps = 0;
                var dialogTimer = new System.Windows.Forms.Timer { Interval = 2000 };
                dialogTimer.Tick += (a, b) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "FrmNewOrderDataCXDY");
                    if (dialog == null) return;
                    Func<string, object> control = name => dialog.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                    if (steps++ == 0)
                    {
                        // a printer and an e-waybill template chosen (no printer is installed under the test display)
                        var printers = (DevExpress.XtraEditors.ComboBoxEdit)control("comboBoxEdit1");
                        var templates = (DevExpress.XtraEditors.ComboBoxEdit)control("comboBoxEdit2");
                        printers.Properties.Items.Add("测试打印机");
                        printers.SelectedItem = "测试打印机";
                        templates.Properties.Items.Add("中通快递-默认");
                        templates.SelectedItem = "中通快递-默认";
                        AnsweringMessageBoxes(() => Click(control("simpleButton1"))); // 打印, then OK
                    }
                    else
                    {
                        dialogTimer.Stop();
                        AnsweringMessageBoxes(dialog.Close);
                    }
                };
                dialogTimer.Start();
                Click(Field(screen, "btn_CXDY")); // 补打面单
            });
            string job = Directory.GetFiles(grproLib.GridppReport.SpoolFolder).Where(f => File.GetLastWriteTime(f) >= started).Select(File.ReadAllText).FirstOrDefault(t => t.Contains("运单号=75300000002"));
            Assert.NotNull(job);
            JObject order = JArray.Parse(File.ReadAllText(Path.Combine(StubServer.Host.DataDir, "kdgj", "neworders", "13800138000.json"))).OfType<JObject>().Single(o => (string)o["tid"] == "T11");
            Assert.False(string.IsNullOrEmpty((string)order["printDate"] ?? (string)order["printdate"]));
        }

        /// <summary>平台设置 saves the default e-waybill template in the form 已打印订单's 根据历史订单生成新订单并打印 reads it
        /// (快递名称-模板名称): the screen finds the synced template and its express (the account is taken by its short name).</summary>
        [Fact]
        public void TemplateSetOnPlatformSettingsIsFoundByAlreadyPrintedOrders()
        {
            SignInWithPrintedOrders();
            new BaseExpressManager().Add(new BaseExpressEntity { Name = "中通快递", ShortName = "ZTO" }, true);
            new BaseTemplateManager().Add(new BaseTemplateEntity { Name = "中通电子面单76^130",
                BillType = "电子面单", Status = "有效", FilePath = "\\Template\\ZTOElecBill76x130.grf",
                ExpressId = Convert.ToString(new BaseExpressManager().GetList<BaseExpressEntity>(0, null).Single().Id) });
            object[] found = null;
            WithScreen((screen, view) =>
            {
                Form setting = new DRARELOR.KDGJPrint.FrmDrarelorElecPrintLocalSeting();
                setting.Show();
                Func<string, object> control = name => setting.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(setting);
                ((DevExpress.XtraEditors.ComboBoxEdit)control("cmbTemplate")).SelectedItem = "中通快递-中通电子面单76^130";
                AnsweringMessageBoxes(() => Click(control("btnSave"))); // 保存
                found = new object[] { DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.GetMDDefaultTemplatePath("DZMD"), "", "", "", "" };
                AnsweringMessageBoxes(() => screen.GetType().GetMethod("LoadBusinessTemplate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, found));
            });
            Assert.Equal("中通快递|ZTO|中通电子面单76^130", found[1] + "|" + found[2] + "|" + found[3]);
        }
    }
}
