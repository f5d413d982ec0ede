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
using DRARELOR.KDGJPrint.Utilities;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>The recycle bin (快递单回收站, FrmRecycleRecordLocalData) over the platform orders at the web API stand-in (run under an X display).</summary>
    public class RecycleRecordTests
    {
        private static string Orders
        {
            get { return Path.Combine(StubServer.Host.DataDir, "kdgj", "neworders", "13800138000.json"); }
        }

        /// <summary>Signs in at the stand-in and gives the user a shop and three orders of it, two of them in the recycle bin.</summary>
        private static void SignInWithOrders()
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
            string shops = Path.Combine(StubServer.Host.DataDir, "kdgj", "shops");
            Directory.CreateDirectory(shops);
            File.WriteAllText(Path.Combine(shops, "13800138000.json"), "[{\"PaltformId\":\"1\",\"PaltformName\":\"淘宝\",\"ShopId\":\"S1\",\"ShopName\":\"测试店\"}]");
            Directory.CreateDirectory(Path.GetDirectoryName(Orders));
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            var orders = new JArray();
            foreach (var o in new[] { new[] { "O1", "T1", "1", "张三" }, new[] { "O2", "T2", "1", "李四" }, new[] { "O3", "T3", "0", "王五" } })
            {
                orders.Add(new JObject
                {
                    ["id"] = o[0], ["tid"] = o[1], ["enabled"] = o[2], ["recMan"] = o[3], ["shopId"] = "S1", ["ordersource"] = "1",
                    ["createDate"] = now, ["goodInfo"] = new JArray(new JObject { ["title"] = "商品", ["num"] = "1" }),
                });
            }
            File.WriteAllText(Orders, orders.ToString());
        }

        /// <summary>Opens the recycle bin from a main window as its menu item does, runs the step, then closes.</summary>
        private static void WithRecycleBin(Action<Form, GridView> step)
        {
            var main = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            Exception failure = null;
            main.Shown += (s, e) =>
            {
                Form bin = ChildFormManagementHelper.LoadMdiForm(main, "FrmRecycleRecordLocalData", "DRARELOR.KDGJPrint");
                var timer = new System.Windows.Forms.Timer { Interval = 3000 };
                timer.Tick += (a, b) =>
                {
                    timer.Stop();
                    try { step(bin, (GridView)bin.GetType().GetField("gridViewBills", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bin)); }
                    catch (Exception ex) { failure = ex; }
                    main.Close();
                };
                timer.Start();
            };
            KdgjStart.RunUntilClosed(main);
            if (failure != null) throw new Exception("recycle bin step failed", failure);
        }

        [Fact]
        public void RecycledOrdersOfTheShopAreListed()
        {
            SignInWithOrders();
            WithRecycleBin((bin, view) =>
            {
                Assert.Equal(2, view.RowCount);
                Assert.Equal(new[] { "T1", "T2" }, Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "订单号").ToString()).OrderBy(t => t));
            });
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

        private static void Tick(GridView view, string tid)
        {
            for (int i = 0; i < view.RowCount; i++)
            {
                view.SetRowCellValue(i, view.Columns["Check"], view.GetRowCellValue(i, "订单号").ToString() == tid);
            }
        }

        /// <summary>恢复 gives a ticked order back to the order lists; 彻底删除 takes one out of the recycle bin for good.</summary>
        [Fact]
        public void TickedOrdersAreRestoredOrDeletedForGood()
        {
            SignInWithOrders();
            WithRecycleBin((bin, view) =>
            {
                Func<string, DevExpress.XtraBars.BarItem> item = name => (DevExpress.XtraBars.BarItem)bin.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bin);
                Tick(view, "T1");
                AnsweringMessageBoxes(() => item("barButtonItem7").PerformClick()); // 恢复
                Assert.Equal(1, view.RowCount);
                Tick(view, "T2");
                AnsweringMessageBoxes(() => item("barButtonItem8").PerformClick()); // 彻底删除
                Assert.Equal(0, view.RowCount);
            });
            JArray orders = JArray.Parse(File.ReadAllText(Orders));
            Assert.Equal("0|2|0", string.Join("|", orders.Select(o => (string)o["enabled"])));
        }
    }
}
