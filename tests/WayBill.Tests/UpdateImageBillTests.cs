using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.WayBill;
using Scan.Tests;
using Xunit;

namespace WayBill.Tests
{
    /// <summary>
    /// The review window 图片运单审核 (FrmEnterUpdateImageBill, which nothing built opens): the first commit's handlers
    /// that its written layout attaches, raised through its controls' events.
    /// </summary>
    public class UpdateImageBillTests
    {
        public UpdateImageBillTests() { new WayBillTests(); } // the stand-in, databases and signed-in user

        private static T C<T>(object form, string name) where T : class
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Raises a control's event as the control itself does (OnKeyUp, OnLeave …).</summary>
        private static void Raise(Control control, string on, EventArgs e)
        {
            typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>One bill under review (the checks do nothing without one).</summary>
        private static FrmEnterUpdateImageBill Form()
        {
            var bills = new DataTable();
            bills.Columns.Add("RN"); bills.Columns.Add("BILL_CODE"); bills.Columns.Add("DATA_STATE");
            bills.Rows.Add("1", "790000000001", "");
            typeof(FrmEnterUpdateImageBill).GetField("BillTable", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, bills);
            return new FrmEnterUpdateImageBill();
        }

        [Fact]
        public void KeyChecksCapAmountsAndRefuseABadReceiverPhone()
        {
            using (var form = Form())
            using (var boxes = new MessageBoxes(DialogResult.OK))
            {
                var amount = C<TextEdit>(form, "feeWeightEdit");
                amount.Text = "250";
                Raise(amount, "OnKeyUp", new KeyEventArgs(Keys.D0));
                Assert.Equal("100", amount.Text);
                var declared = C<TextEdit>(form, "declaredValueEdit");
                declared.Text = "20000";
                Raise(declared, "OnKeyUp", new KeyEventArgs(Keys.D0));
                Assert.Equal("10000", declared.Text);

                var phone = C<TextEdit>(form, "ReceivePhoneEdit");
                var dispatchSms = C<CheckEdit>(form, "ConfirmCheck");
                phone.Tag = @"^1\d{10}$~^0\d{2,3}-?\d{7,8}$"; // mobile ~ landline, as the load sets it
                phone.Text = "021-64000000";
                Raise(phone, "OnValidated", EventArgs.Empty);
                Assert.False(dispatchSms.Enabled); // a landline gets no SMS
                phone.Text = "13900000000";
                Raise(phone, "OnValidated", EventArgs.Empty);
                Assert.True(dispatchSms.Enabled);
                Assert.Equal(0, boxes.Answered);
                phone.Text = "12345";
                Raise(phone, "OnValidated", EventArgs.Empty);
                Assert.Equal(1, boxes.Answered); // 请输入正确的收件电话

                DotNet.Utilities.BaseSystemInfo.UserInfo.Signature = DotNet.Business.ServiceUtil.Sign(DotNet.Utilities.BaseSystemInfo.UserInfo); // as the sign-in leaves it
                form.Show();
                phone.Tag = @"^1\d{10}$~^0\d{2,3}-?\d{7,8}$"; // (the load reads the rules, which the test's databases lack)
                phone.Text = "12345";
                int before = boxes.Answered;
                phone.Focus();
                declared.Focus(); // leaving the box refuses the phone once
                Assert.Equal(before + 1, boxes.Answered);
                Application.DoEvents();
                Assert.True(phone.Focused); // and puts the focus back on it
            }
        }

        [Fact]
        public void EditorButtonsPickTheUserAndClearFields()
        {
            using (var form = Form())
            using (var timer = new Timer { Interval = 200 })
            {
                string picker = null;
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()
                    .ForEach(f => { picker += f.GetType().Name + ";"; f.DialogResult = DialogResult.Cancel; });
                timer.Start();
                var user = C<ButtonEdit>(form, "UserSelectEdit");
                user.PerformClick(user.Properties.Buttons.First(b => "Select".Equals(b.Tag)));
                Assert.StartsWith("FrmUserSelect", picker); // (the test's user centre has no BaseUser table: the picker says so)
                user.Text = "王小明"; user.Tag = "S001.001";
                user.PerformClick(user.Properties.Buttons.First(b => "Delete".Equals(b.Tag)));
                Assert.Equal("", user.Text);
                Assert.Null(user.Tag);

                var subBills = C<ButtonEdit>(form, "pieceCountEdit");
                subBills.Text = "3";
                subBills.PerformClick(subBills.Properties.Buttons.First(b => "Delete".Equals(b.Tag)));
                Assert.Equal("0", subBills.Text);
                var goods = C<ComboBoxEdit>(form, "goodsTypeCombo");
                goods.Text = "文件";
                goods.PerformClick(goods.Properties.Buttons.First(b => "Delete".Equals(b.Tag)));
                Assert.Equal("", goods.Text);
            }
        }

        [Fact]
        public void AreaChangeFiltersItsListAndLeavingTheDestinationChecksTheSenderArea()
        {
            using (var form = Form())
            using (var boxes = new MessageBoxes(DialogResult.OK))
            {
                var sender = C<GridLookUpEdit>(form, "SenderAreaLookUp");
                sender.EditValue = "徐汇";
                Assert.Contains("徐汇", sender.Properties.View.ActiveFilterString);

                var destination = C<GridLookUpEdit>(form, "ReceiverAreaLookUp");
                var cod = C<TextEdit>(form, "collectOnDeliveryEdit");
                sender.Text = "上海-上海市-徐汇区";
                destination.Text = "北京-北京市-海淀区";
                Raise(destination, "OnLeave", EventArgs.Empty);
                Assert.False(cod.Enabled); // no goods payment between the two areas in the test's databases
                sender.Text = "上海";
                Raise(destination, "OnLeave", EventArgs.Empty);
                Assert.Equal(1, boxes.Answered); // 发件区域填写不正确
            }
        }

        /// <summary>关闭 with the only bill reached but not filled in is refused (请输入寄件日期), and the review keeps its bill.</summary>
        [Fact]
        public void RefusedCloseKeepsTheBillUnderReview()
        {
            var flags = BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic;
            using (var form = Form())
            using (var boxes = new MessageBoxes(DialogResult.Yes)) // 确认退出窗体吗？
            {
                object bills = typeof(FrmEnterUpdateImageBill).GetField("BillTable", flags).GetValue(null);
                typeof(FrmEnterUpdateImageBill).GetField("currentIndex", flags).SetValue(null, 1);
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                typeof(FrmEnterUpdateImageBill).GetMethod("HandleFormClosing", flags).Invoke(form, new object[] { form, closing });
                Assert.True(closing.Cancel);
                Assert.Same(bills, typeof(FrmEnterUpdateImageBill).GetField("BillTable", flags).GetValue(null));
                Assert.Equal(1, typeof(FrmEnterUpdateImageBill).GetField("currentIndex", flags).GetValue(null));
            }
        }

        /// <summary>查询 hands out the stand-in's image bill (its picture can't come from the signed picture address: 图片加载失败); 提交 then refuses with nothing entered; the paging labels step, the track bar zooms and a double click turns the picture.</summary>
        [Fact]
        public void QueryHandsOutImageBillsSubmitRefusesEmptyAndLabelsPage()
        {
            var picture = new DRARELOR.WayBill.Model.DRARELOR_BILL_PICTUREEntity { BILL_CODE = "780000000077", SCAN_DATE = DateTime.Now.AddDays(-3), PICTURE_PATH = "http://127.0.0.1/CloudStore/group1/b.jpg" };
            OrderSDK.OrderRequest.Send(Newtonsoft.Json.JsonConvert.SerializeObject(picture), DRARELOR.WayBill.Utilities.DrarelorInterfaceUrlUtil.GetUploadFile, System.Text.Encoding.UTF8, true, "Test", "PictureUpload", "Test", null);
            using (var form = Form())
            using (var boxes = new MessageBoxes(DialogResult.OK))
            {
                C<DateEdit>(form, "startDateEdit").Text = DateTime.Now.AddDays(-4).ToString("yyyy-MM-dd HH:mm:ss");
                C<DateEdit>(form, "endDateEdit").Text = DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss");
                C<ComboBoxEdit>(form, "payTypeCombo").Text = "10";
                Raise(C<SimpleButton>(form, "queryButton"), "OnClick", EventArgs.Empty);
                Assert.True(boxes.Answered > 0); // 图片加载失败，请重新查询
                Assert.Equal("0/0", C<LabelControl>(form, "progressLabel").Text);
            }
            using (var form = Form())
            using (var boxes = new MessageBoxes(DialogResult.OK))
            {
                C<LabelControl>(form, "RecordedCountLabel").Text = "0";
                Raise(C<SimpleButton>(form, "btnSubmit"), "OnClick", EventArgs.Empty);
                Assert.Equal(1, boxes.Answered); // 请至少录入一条运单信息
                Assert.True(C<SimpleButton>(form, "btnSubmit").Enabled);
            }
            using (var form = Form())
            using (new MessageBoxes(DialogResult.OK)) // 绑定数据失败 (no picture)
            {
                typeof(FrmEnterUpdateImageBill).GetField("currentIndex", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0);
                var next = C<LabelControl>(form, "NextLabel");
                Raise(next, "OnClick", EventArgs.Empty);
                Assert.False(next.Enabled); // the only bill reached
                Raise(C<LabelControl>(form, "NextPageLabel"), "OnClick", EventArgs.Empty);
                Assert.Equal("1/1", C<LabelControl>(form, "progressLabel").Text);
                var zoom = C<ZoomTrackBarControl>(form, "zoomTrackBar");
                zoom.Value = 150;
                Assert.Equal(150, C<PictureEdit>(form, "picturePreview").Properties.ZoomPercent);
                var preview = C<PictureEdit>(form, "picturePreview");
                preview.Image = new System.Drawing.Bitmap(40, 20);
                Raise(preview, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(20, preview.Image.Width); // turned by 90°
            }
        }
    }
}
