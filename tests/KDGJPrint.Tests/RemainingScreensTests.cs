using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DRARELOR.KDGJPrint;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>Screens that nothing opens, shown on their own (run under an X display).</summary>
    public class RemainingScreensTests
    {
        private static void Set(Form form, string name, string text)
        {
            form.Controls[name].Text = text;
        }

        /// <summary>发件人信息管理 (FrmSettingSenderInfo): 保存 keeps the sender entered, stores it as Sender.xml and shows it in
        /// its owner, the e-waybill print setting dialog.</summary>
        [Fact]
        public void SettingSenderInfoSavesTheSender()
        {
            string xml = Path.Combine(Application.StartupPath, "Sender.xml");
            File.Delete(xml);
            Print.senderList[0] = null;
            var areas = new DataTable();
            areas.Columns.Add("FullName");
            areas.Columns.Add("Province");
            areas.Columns.Add("City");
            areas.Rows.Add("杭州市", "浙江省", "");
            areas.Rows.Add("西湖区", "浙江省", "杭州市");
            using (var owner = new FrmPrintESetting())
            {
                var form = new FrmSettingSenderInfo(owner, areas, areas, areas, areas, areas, areas);
                form.Show();
                Application.DoEvents();
                Set(form, "txtCompany", "测试公司");
                Set(form, "txtName", "张三");
                Set(form, "txtSenderTel", "0571-88880000");
                Set(form, "txtMobile", "13900001111");
                Set(form, "cmbProvince", "浙江省");
                Set(form, "cmbCity", "杭州市");
                Set(form, "cmbCounty", "西湖区");
                Set(form, "txtDistrict", "杭州西湖");
                Set(form, "txtAddress", "文三路1号");
                ((DevExpress.XtraEditors.SimpleButton)form.Controls["btnSave"]).PerformClick();
                Application.DoEvents();
                Assert.True(form.IsDisposed);
                Assert.Equal("张三", Print.senderList[0].Name);
                Assert.Equal("西湖区", Print.senderList[0].County);
                Assert.Contains("<Distric>杭州西湖</Distric>", File.ReadAllText(xml));
                Assert.Contains("张三  13900001111  浙江省杭州市西湖区文三路1号", owner.SenderLabelText);
                Assert.Same(Print.senderList[0], owner.CurrentSender);
            }
        }

        /// <summary>更改快递主版本号 (FrmUpdateKDZT) for an order of business type 0: only the B2C order kind is offered and the
        /// main version is locked at the second choice.</summary>
        [Fact]
        public void UpdateKDZTLocksTheChoicesOfBusinessTypeZero()
        {
            using (var form = new FrmUpdateKDZT(new DRARELOR.KDGJModel.Row { businessType = "0", billCode = "7000001", serverType = "1" }))
            {
                form.Show();
                Application.DoEvents();
                var kind = (DevExpress.XtraEditors.ComboBoxEdit)form.Controls["cmbKindType"];
                var server = (DevExpress.XtraEditors.ComboBoxEdit)form.Controls["cmbServerType"];
                Assert.Equal(1, kind.Properties.Items.Count);
                Assert.EndsWith(",eshoporder", Convert.ToString(kind.EditValue));
                Assert.Equal(1, server.SelectedIndex);
                Assert.False(server.Enabled);
            }
        }

        /// <summary>订单查看 (frmOrderView) opened on an order row shows the row: receiver, the sender's sorting mark (the row's
        /// own, not the receiver's district), the goods text with 、 and, for a 13-character code, search type 1.</summary>
        [Fact]
        public void OrderViewShowsTheRow()
        {
            var row = new DRARELOR.KDGJModel.Row
            {
                billCode = "7000000000001", recName = "李四", recPhone = "13800000002", RecDistrict = "收件区", Distric = "杭州西湖",
                cargoSecInfo = "衣服-鞋", city = "杭州市", SendAddress = "文三路1号"
            };
            // the form is internal to the program
            Type view = typeof(FrmPrintESetting).Assembly.GetType("DRARELOR.KDGJPrint.frmOrderView");
            using (var form = (Form)Activator.CreateInstance(view, row))
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal("李四", form.Controls["txtReceiverName"].Text);
                Assert.Equal("杭州西湖", form.Controls["txtSendDistrict"].Text);
                Assert.Equal("衣服、鞋", form.Controls["txtSeci"].Text);
                Assert.Equal("杭州市文三路1号", form.Controls["txtAddress"].Text);
                Assert.Equal(1, ((DevExpress.XtraEditors.RadioGroup)form.Controls["rgSearchType"]).SelectedIndex);
            }
        }
    }
}
