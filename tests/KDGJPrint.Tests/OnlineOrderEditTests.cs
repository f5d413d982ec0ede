using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine;
using DRARELOR.KDGJPrint.Model;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>海外购's order-edit dialog (FrmNewOnLineOrderPrintEditData): an order's receiver edited and saved at the web API stand-in (run under an X display).</summary>
    public class OnlineOrderEditTests
    {
        private static string Orders
        {
            get { return Path.Combine(StubServer.Host.DataDir, "kdgj", "neworders", "13800138000.json"); }
        }

        /// <summary>Signs in at the stand-in and gives the user a shop and one unprinted order of it.</summary>
        private static void SignInWithOrder()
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
            File.WriteAllText(Orders, new JArray(new JObject
            {
                ["id"] = "O1", ["tid"] = "T1", ["enabled"] = "0", ["printStatus"] = "1", ["shopId"] = "S1", ["ordersource"] = "1", ["ordertype"] = "0",
                ["recMan"] = "张三", ["recMobile"] = "13900000000", ["recProvince"] = "江苏省", ["recCity"] = "苏州市", ["recCounty"] = "吴中区",
                ["recAddress"] = "木渎镇1号", ["goodInfo"] = new JArray(new JObject { ["id"] = "G1", ["title"] = "商品", ["num"] = "1" }),
            }).ToString());
        }

        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>The dialog shows the order's receiver and shop; 保存 stores the changed receiver and address on the order and closes with OK.</summary>
        [Fact]
        public void EditedReceiverIsSavedOnTheOrder()
        {
            SignInWithOrder();
            var order = JArray.Parse(File.ReadAllText(Orders))[0].ToObject<DrarelorNewOrderPrintBillEntity>();
            var dialog = new FrmNewOnLineOrderPrintEditData { entity = order };
            Exception failure = null;
            DialogResult result = DialogResult.None;
            dialog.Shown += (s, e) =>
            {
                try
                {
                    Assert.Equal("张三", dialog.txtReceiveMan.Text);
                    Assert.Equal("淘宝_测试店", Field<ComboBoxEdit>(dialog, "comboBoxEdit4").Text);
                    Assert.Equal("江苏省-苏州市-吴中区", dialog.dgvReceiveArea.Text);
                    dialog.txtReceiveMan.Text = "赵六";
                    dialog.txtReceiveAddress.Text = "木渎镇2号";
                    dialog.btnSaveBill.PerformClick();
                }
                catch (Exception ex) { failure = ex; dialog.Close(); }
            };
            result = dialog.ShowDialog();
            if (failure != null) throw new Exception("edit dialog step failed", failure);
            Assert.Equal(DialogResult.OK, result);
            JObject stored = (JObject)JArray.Parse(File.ReadAllText(Orders))[0];
            Assert.Equal("赵六", (string)stored["recMan"]);
            Assert.Equal("木渎镇2号", (string)stored["recAddress"]);
            Assert.Equal("T1", (string)stored["tid"]);
        }

        /// <summary>保存 with the shop box cleared (its value null) shows the shop hint (lbstors) and keeps the dialog open.</summary>
        [Fact]
        public void SaveWithTheShopClearedShowsTheShopHint()
        {
            SignInWithOrder();
            var order = JArray.Parse(File.ReadAllText(Orders))[0].ToObject<DrarelorNewOrderPrintBillEntity>();
            var dialog = new FrmNewOnLineOrderPrintEditData { entity = order };
            Exception failure = null;
            bool hinted = false;
            dialog.Shown += (s, e) =>
            {
                try
                {
                    Field<ComboBoxEdit>(dialog, "comboBoxEdit4").EditValue = null;
                    dialog.btnSaveBill.PerformClick();
                    hinted = Field<Label>(dialog, "lbstors").Visible && dialog.Visible;
                }
                catch (Exception ex) { failure = ex; }
                dialog.Close();
            };
            dialog.ShowDialog();
            if (failure != null) throw new Exception("edit dialog step failed", failure);
            Assert.True(hinted);
            Assert.Equal("张三", (string)((JObject)JArray.Parse(File.ReadAllText(Orders))[0])["recMan"]);
        }

        /// <summary>The tourist edit dialog (FrmNewOnLineOrderPrintTouristEditData): a contact taken as the receiver fills the
        /// receiver's company, and 保存 keeps the sender's company as it was.</summary>
        [Fact]
        public void ContactTakenAsReceiverFillsTheReceiversCompany()
        {
            SignInWithOrder();
            JArray orders = JArray.Parse(File.ReadAllText(Orders));
            orders[0]["sendMan"] = "王五";
            orders[0]["sendMobile"] = "13800000000";
            orders[0]["sendProvince"] = "上海";
            orders[0]["sendCity"] = "上海市";
            orders[0]["sendCounty"] = "青浦区";
            orders[0]["sendAddress"] = "华新镇1号";
            orders[0]["sendCompany"] = "寄件公司";
            File.WriteAllText(Orders, orders.ToString());
            var dialog = new FrmNewOnLineOrderPrintTouristEditData { entity = orders[0].ToObject<DrarelorNewOrderPrintBillEntity>() };
            var contact = new DrarelorUserEntity
            {
                Realname = "李四", Mobile = "13700000000", Province = "浙江省", City = "杭州市", County = "西湖区", Address = "文三路2号", Company = "收件公司",
            };
            Exception failure = null;
            DialogResult result = DialogResult.None;
            dialog.Shown += (s, e) =>
            {
                try
                {
                    dialog.GetType().GetMethod("ShowReceiveUser", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { contact });
                    Assert.Equal("收件公司", dialog.txtReceiveCompany.Text);
                    Assert.Equal("寄件公司", dialog.txtSendCompany.Text);
                    dialog.btnSaveBill.PerformClick();
                }
                catch (Exception ex) { failure = ex; dialog.Close(); }
            };
            result = dialog.ShowDialog();
            if (failure != null) throw new Exception("tourist edit dialog step failed", failure);
            Assert.Equal(DialogResult.OK, result);
            JObject stored = (JObject)JArray.Parse(File.ReadAllText(Orders))[0];
            Assert.Equal("收件公司 寄件公司", stored["recCompany"] + " " + stored["sendCompany"]);
        }

        /// <summary>An order with only a fixed phone (its mobile empty) shows that phone in the dialog and keeps it on saving.</summary>
        [Fact]
        public void FixedPhoneIsShownAndSavedWhenTheMobileIsEmpty()
        {
            SignInWithOrder();
            JArray orders = JArray.Parse(File.ReadAllText(Orders));
            orders[0]["recMobile"] = "";
            orders[0]["recPhone"] = "0512-66000000";
            File.WriteAllText(Orders, orders.ToString());
            var order = orders[0].ToObject<DrarelorNewOrderPrintBillEntity>();
            var dialog = new FrmNewOnLineOrderPrintEditData { entity = order };
            Exception failure = null;
            DialogResult result = DialogResult.None;
            dialog.Shown += (s, e) =>
            {
                try
                {
                    Assert.Equal("0512-66000000", dialog.txtReceivePhone.Text);
                    dialog.btnSaveBill.PerformClick();
                }
                catch (Exception ex) { failure = ex; dialog.Close(); }
            };
            result = dialog.ShowDialog();
            if (failure != null) throw new Exception("edit dialog step failed", failure);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("0512-66000000", (string)((JObject)JArray.Parse(File.ReadAllText(Orders))[0])["recMobile"]);
        }
    }
}
