using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.KDGJPrint;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>淘宝订单打印 (FrmKDGJTBOrderPrintData; nothing built opens it) over the user's Taobao orders at the stand-in.</summary>
    public class KDGJTBOrderPrintDataTests
    {
        /// <summary>重新打印 (FrmTBOrderPrintDataCXDY) of an order whose template type names no stored template prints nothing and
        /// says so (未打印成功), not that the job went to the printer.</summary>
        [Fact]
        public void ReprintWithNoMatchingTemplateSaysNothingWasPrinted()
        {
            string db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            typeof(DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
            var order = new DrarelorTBOrderPrintBillEntity { ORDER_NUMBER = "TB31", BILLCODE = "75300000031", RECEIVE_MAN = "张三", DRARELOR_TEMPLATE_TYPE = "" };
            var dialog = new DRARELOR.KDGJPrint.CommonModule.Print.FrmTBOrderPrintDataCXDY(new System.Collections.Generic.List<DrarelorTBOrderPrintBillEntity> { order });
            System.Collections.Generic.List<string> shown = null;
            Exception failure = null;
            dialog.Shown += (s, e) =>
            {
                try
                {
                    var printers = (DevExpress.XtraEditors.ComboBoxEdit)dialog.GetType().GetField("comboBoxEdit1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                    printers.Properties.Items.Add("测试打印机");
                    printers.SelectedItem = "测试打印机";
                    // 打印: OK to 是否立刻打印, to the outcome and to 确定关闭打印吗？ as the dialog closes
                    shown = KDGJOrderPrintDataTests.Answering(DialogResult.OK, ((DevExpress.XtraEditors.SimpleButton)dialog.GetType().GetField("btnPrint", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick);
                }
                catch (Exception ex) { failure = ex; KDGJOrderPrintDataTests.Answering(DialogResult.OK, dialog.Close); }
            };
            dialog.ShowDialog();
            dialog.Dispose();
            if (failure != null) throw new Exception("reprint dialog step failed", failure);
            Assert.Contains("未打印成功1条数据", shown);
            Assert.DoesNotContain(shown, t => t.Contains("打印任务成功提交给打印机"));
        }

        /// <summary>
        /// 查询 with the screen's defaults (the first shop, 未打印, 买家已付款, the last 7 days) lists the shop's unprinted paid
        /// orders of those days only, with the default sender filled in where the order has none. The e-waybill dialog's
        /// print (FrmOrderPrintDataDZMD.UpdateOrderPrintState) marks the Taobao order printed at the stand-in.
        /// </summary>
        [Fact]
        public void QueryListsTheShopsUnprintedPaidOrdersOfTheLastWeek()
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
            string db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            typeof(DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
            new DrarelorUserManager(DBConHelper.DbHelper).Add(new DrarelorUserEntity { Realname = "王五", IsDefault = "1", Issendorreceive = "1" }, true);

            string kdgj = Path.Combine(StubServer.Host.DataDir, "kdgj");
            Directory.CreateDirectory(Path.Combine(kdgj, "shops"));
            Directory.CreateDirectory(Path.Combine(kdgj, "tborders"));
            File.WriteAllText(Path.Combine(kdgj, "shops", "13800138000.json"),
                "[{\"PaltformId\":\"1\",\"PaltformName\":\"淘宝\",\"ShopId\":\"S1\",\"ShopName\":\"测试店\"},{\"PaltformId\":\"1\",\"PaltformName\":\"淘宝\",\"ShopId\":\"S2\",\"ShopName\":\"别的店\"}]");
            var orders = new JArray();
            foreach (var o in new[] { new[] { "TB1", "S1", "1", "0" }, new[] { "TB2", "S1", "2", "0" }, new[] { "TB3", "S1", "1", "10" }, new[] { "TB4", "S2", "1", "0" } })
            {
                orders.Add(new JObject
                {
                    ["ID"] = "ID" + o[0], ["ORDER_NUMBER"] = o[0], ["StoreId"] = o[1], ["PRINT_STATUS"] = o[2], ["ORDER_STATUS"] = "WAIT_SELLER_SEND_GOODS",
                    ["ORDER_DATE"] = DateTime.Now.AddDays(-int.Parse(o[3])).ToString("yyyy-MM-dd HH:mm:ss"), ["RECEIVE_MAN"] = "张三", ["SEND_MAN"] = o[0] == "TB1" ? "" : "李四",
                });
            }
            File.WriteAllText(Path.Combine(kdgj, "tborders", "13800138000.json"), orders.ToString());

            using (var form = new FrmKDGJTBOrderPrintData())
            {
                form.Show();
                form.GetType().GetMethod("btnSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                var view = (GridView)form.GetType().GetField("gridViewBills", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(1, view.RowCount);
                Assert.Equal("TB1", view.GetRowCellValue(0, "订单号"));
                Assert.Equal("未打印", view.GetRowCellValue(0, "打印状态"));
                Assert.Equal("买家已付款", view.GetRowCellValue(0, "订单状态"));
                Assert.Equal("王五", view.GetRowCellValue(0, "发件人姓名"));
                form.Hide();
            }
            string msg;
            Assert.True(DRARELOR.KDGJPrint.CommonModule.Print.FrmOrderPrintDataDZMD.UpdateOrderPrintState(new System.Collections.Generic.List<DrarelorOrderPrintBillEntity> { new DrarelorOrderPrintBillEntity { OrderNumber = "TB1", BillCode = "75300000091" } }, "S1", out msg));
            Assert.Equal("2", (string)JArray.Parse(File.ReadAllText(Path.Combine(kdgj, "tborders", "13800138000.json")))[0]["PRINT_STATUS"]);
        }

        /// <summary>查询 with 订单状态 卖家部分发货 lists the shop's partly shipped order (the stand-in's SELLER_CONSIGNED_PART).</summary>
        [Fact]
        public void QueryByPartlyShippedStateListsThePartlyShippedOrder()
        {
            StartWithOrders("WAIT_SELLER_SEND_GOODS", "WAIT_SELLER_SEND_GOODS", "SELLER_CONSIGNED_PART", "SELLER_CONSIGNED_PART");
            using (var form = new FrmKDGJTBOrderPrintData())
            {
                form.Show();
                var state = (DevExpress.XtraEditors.ComboBoxEdit)form.GetType().GetField("cbmOrderState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                state.SelectedItem = "卖家部分发货";
                form.GetType().GetMethod("btnSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                var view = (GridView)form.GetType().GetField("gridViewBills", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(1, view.RowCount);
                Assert.Equal("SELLER_CONSIGNED_PART", view.GetRowCellValue(0, "订单号"));
                Assert.Equal("卖家部分发货", view.GetRowCellValue(0, "订单状态"));
                form.Hide();
            }
        }

        /// <summary>Signs in at the stand-in and gives the user the shop S1 holding these unprinted orders of today, each an order
        /// number and its ORDER_STATUS code.</summary>
        private static void StartWithOrders(params string[] numbersAndStates)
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
            string db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            typeof(DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
            string kdgj = Path.Combine(StubServer.Host.DataDir, "kdgj");
            Directory.CreateDirectory(Path.Combine(kdgj, "shops"));
            Directory.CreateDirectory(Path.Combine(kdgj, "tborders"));
            File.WriteAllText(Path.Combine(kdgj, "shops", "13800138000.json"),
                "[{\"PaltformId\":\"1\",\"PaltformName\":\"淘宝\",\"ShopId\":\"S1\",\"ShopName\":\"测试店\"}]");
            var orders = new JArray();
            for (int i = 0; i < numbersAndStates.Length; i += 2)
            {
                orders.Add(new JObject
                {
                    ["ID"] = "ID" + numbersAndStates[i], ["ORDER_NUMBER"] = numbersAndStates[i], ["StoreId"] = "S1", ["PRINT_STATUS"] = "1", ["ORDER_STATUS"] = numbersAndStates[i + 1],
                    ["ORDER_DATE"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["RECEIVE_MAN"] = "张三", ["SEND_MAN"] = "李四",
                });
            }
            File.WriteAllText(Path.Combine(kdgj, "tborders", "13800138000.json"), orders.ToString());
        }

        /// <summary>电子面单打印 of a ticked order the seller has already shipped (卖家已发货) refuses it (已发货交易成功或已关闭) and opens
        /// no dialog (the e-waybill dialog FrmOrderPrintDataDZMD, or the sender settings it opens).</summary>
        [Fact]
        public void ElectronicPrintOfAShippedOrderIsRefused()
        {
            StartWithOrders("TB51", "WAIT_BUYER_CONFIRM_GOODS");
            using (var form = new FrmKDGJTBOrderPrintData())
            {
                form.Show();
                ((DevExpress.XtraEditors.ComboBoxEdit)form.GetType().GetField("cbmOrderState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).SelectedItem = "卖家已发货";
                form.GetType().GetMethod("btnSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                var view = (GridView)form.GetType().GetField("gridViewBills", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal("卖家已发货", view.GetRowCellValue(0, "订单状态"));
                view.SetRowCellValue(0, "Check", true);
                bool opened = false;
                var closer = new Timer { Interval = 300 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name != "MessageBoxForm").ToList()) { opened = true; dialog.Close(); }
                };
                closer.Start();
                var shown = KDGJOrderPrintDataTests.Answering(DialogResult.OK, () => form.GetType().GetMethod("mBinBtnPrintDizhimiandan_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null }));
                closer.Stop();
                Assert.False(opened);
                Assert.Contains("订单号TB51 已发货交易成功或已关闭", shown);
                form.Hide();
            }
        }
    }
}
