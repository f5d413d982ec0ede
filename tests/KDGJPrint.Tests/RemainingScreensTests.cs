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
    }
}
