using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.WayBill;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using Xunit;

namespace WayBill.Tests
{
    /// <summary>网点录单 (FrmEnterBill): the jobs its layout hands to the grid, the entry fields' keys and the editors' buttons.</summary>
    public class EnterBillHandlerTests
    {
        public EnterBillHandlerTests()
        {
            new WayBillTests(); // the stand-in, the databases and the signed-in user
        }

        private static Control Field(FrmEnterBill form, string name)
        {
            return (Control)typeof(FrmEnterBill).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Raises a control's event as Windows does (OnKeyDown, OnKeyUp, OnLeave).</summary>
        private static void Raise(Control control, string on, EventArgs e)
        {
            typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        [Fact]
        public void FocusOnAnotherRowLoadsThatBill()
        {
            string[] codes = { "780000000001", "780000000002", "780000000003" };
            Assert.True(CommonValidate.AddMultiLocalBill(codes.Select(c => new DRARELOR_BILLEntityExtend
            {
                BILL_CODE = c, SEND_DATE = DateTime.Today.AddDays('0' - c[11]), SEND_PROVINCE = "上海", SEND_CITY = "上海市", SEND_COUNTY = "徐汇区", SEND_MAN = "寄" + c,
                RECEIVE_PROVINCE = "北京", RECEIVE_CITY = "北京市", RECEIVE_COUNTY = "海淀区", RECEIVE_MAN = "收" + c, GOODS_NAME = "文件",
                FEE_WEIGHT = 1, TRAN_FEE = 10, INER_NUM = 1, STORE_PRICE = 0, ORDER_TYPE = 0, CreateOn = DateTime.Now, CREATEUSERNAME = "tester", CREATESITE = "021",
                DrarelorBillMessage = new DRARELOR_BILL_MESSAGEEntity { BILL_CODE = c, CREATEUSERNAME = "tester", CREATESITE = "021", CreateOn = DateTime.Now }
            }).ToList()));
            using (var entry = new FrmEnterBill())
            using (new Scan.Tests.MessageBoxes(DialogResult.OK))
            {
                entry.Show();
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(FrmEnterBill).GetField("BillGridView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entry);
                Assert.Equal(view.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldBILL_CODE).ToString(), Field(entry, "BillCodeEdit").Text); // the row focused at opening
                ((DevExpress.XtraGrid.GridControl)Field(entry, "BillGrid")).DataSource = ((DataSet)FrmEnterBill.GetSessionInfo()).Tables["table1Name"];
                view.FocusedRowHandle = view.LocateByValue(DRARELOR_BILLEntity.FieldBILL_CODE, codes[1]);
                Assert.Equal(codes[1], Field(entry, "BillCodeEdit").Text);
                Assert.Equal("收" + codes[1], Field(entry, "ReceiverNameText").Text);
                Assert.Equal(DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd"), Field(entry, "billDate").Text); // its own 寄件日期
                view.MoveNext(); // the arrow key down
                Assert.Equal(view.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldBILL_CODE).ToString(), Field(entry, "BillCodeEdit").Text);
            }
            Assert.True(BillHelper.DeleteBills(codes));
        }

        /// <summary>A 普通订单 bill that a fresh 网点录单 loads as it opens shows that box ticked; 修改 at once goes into edit mode and
        /// 保存 keeps its order type and 寄件日期.</summary>
        [Fact]
        public void PlainOrderLoadedAtOpeningIsEditedAtOnceAndKeepsItsTypeAndDate()
        {
            var bill = new DRARELOR_BILLEntityExtend
            {
                BILL_CODE = "780000000021", SEND_DATE = DateTime.Today.AddDays(-2), SEND_MAN = "张三", SEND_PHONE = "13800000000", SEND_PROVINCE = "上海", SEND_CITY = "上海市",
                SEND_COUNTY = "徐汇区", LOAD_DEPARTURE = "漕溪路100号", RECEIVE_MAN = "李四", RECEIVE_PHONE = "13900000000", RECEIVE_PROVINCE = "北京", RECEIVE_CITY = "北京市",
                RECEIVE_COUNTY = "海淀区", LOAD_DESTINATION = "中关村大街1号", GOODS_NAME = "文件", FEE_WEIGHT = 1, TRAN_FEE = 10, STORE_PRICE = 0, INER_NUM = 1, ORDER_TYPE = 2, CreateOn = DateTime.Now,
                CREATEUSERNAME = "tester", CREATESITE = "021",
                DrarelorBillMessage = new DRARELOR_BILL_MESSAGEEntity { BILL_CODE = "780000000021", CREATEUSERNAME = "tester", CREATESITE = "021", CreateOn = DateTime.Now }
            };
            Assert.True(CommonValidate.AddMultiLocalBill(new[] { bill }.ToList()));
            using (var entry = new FrmEnterBill())
            using (new Scan.Tests.MessageBoxes(DialogResult.Yes))
            {
                entry.Show();
                Assert.Equal(bill.BILL_CODE, Field(entry, "BillCodeEdit").Text);
                Assert.True(((CheckEdit)Field(entry, "ReceiverMarkCheck")).Checked);
                typeof(FrmEnterBill).GetMethod("OnAddBillItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entry, new object[] { entry, null }); // 修改
                Field(entry, "FeeWeightEdit").Text = "3";
                typeof(FrmEnterBill).GetMethod("OnSaveBarButtonItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entry, new object[] { entry, null }); // 保存
            }
            using (var helper = new DotNet.Utilities.SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                DataRow saved = helper.Fill("SELECT FEE_WEIGHT, ORDER_TYPE, SEND_DATE FROM DRARELOR_BILL WHERE BILL_CODE = '780000000021'").Rows[0];
                Assert.Equal(new object[] { 3m, 2m, bill.SEND_DATE }, new object[] { Convert.ToDecimal(saved[0]), Convert.ToDecimal(saved[1]), Convert.ToDateTime(saved[2]) });
            }
            Assert.True(BillHelper.DeleteBills(new[] { bill.BILL_CODE }));
        }

        /// <summary>上传 of an imported bill whose collection cell is empty (to-pay only) beside one saved with both amounts sends both:
        /// the empty amount counts as 0 in the limits check.</summary>
        [Fact]
        public void UploadSendsABillStoredWithAnEmptyCollectionAmount()
        {
            var bills = new[] { "780000000031", "780000000032" }.Select(c => new DRARELOR_BILLEntityExtend
            {
                BILL_CODE = c, SEND_DATE = DateTime.Now, SEND_SITE = "上海网点", SEND_SITE_ID = 21, SEND_MAN = "张三", SEND_PHONE = "13800000000",
                SEND_PROVINCE = "上海", SEND_CITY = "上海市", SEND_COUNTY = "徐汇区", LOAD_DEPARTURE = "漕溪路1号", RECEIVE_MAN = "李四", RECEIVE_PHONE = "13900000000",
                RECEIVE_PROVINCE = "北京", RECEIVE_CITY = "北京市", RECEIVE_COUNTY = "海淀区", LOAD_DESTINATION = "中关村1号", GOODS_NAME = "文件", FEE_WEIGHT = 1, TRAN_FEE = 10,
                STORE_PRICE = 0, INER_NUM = 1, ORDER_TYPE = 0, CreateOn = DateTime.Now, CREATEUSERNAME = "tester", CREATESITE = "021",
                TOPAYMENT = c.EndsWith("1") ? 5 : 0, GOODS_PAYMENT = c.EndsWith("1") ? (decimal?)null : 0, // the first to-pay only, its collection cell left empty
                DrarelorBillMessage = new DRARELOR_BILL_MESSAGEEntity { BILL_CODE = c, CREATEUSERNAME = "tester", CREATESITE = "021", CreateOn = DateTime.Now }
            }).ToList();
            Assert.True(CommonValidate.AddMultiLocalBill(bills));
            DotNet.Utilities.BaseSystemInfo.UserInfo.Signature = DotNet.Business.ServiceUtil.Sign(DotNet.Utilities.BaseSystemInfo.UserInfo); // as the sign-in leaves it
            using (var entry = new FrmEnterBill())
            using (new Scan.Tests.MessageBoxes(DialogResult.Yes))
            {
                entry.Show();
                ((DevExpress.XtraGrid.GridControl)Field(entry, "BillGrid")).DataSource = ((DataSet)FrmEnterBill.GetSessionInfo()).Tables["table1Name"];
                typeof(FrmEnterBill).GetMethod("UploadBillsItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entry, new object[] { entry, null }); // 上传
            }
            Assert.Equal(0, CommonValidate.GetLocalBillByCode(bills.Select(b => b.BILL_CODE).ToArray()).Rows.Count); // sent, so no longer kept locally
        }

        [Fact]
        public void EntryFieldsRefuseBadValuesAsTheyAreTyped()
        {
            using (var entry = new FrmEnterBill())
            {
                var down = new KeyEventArgs(Keys.A);
                Control freight = Field(entry, "FreightEdit"), cod = Field(entry, "GoodsPaymentText"), senderName = Field(entry, "SenderNameText"),
                    receiverName = Field(entry, "ReceiverNameText"), senderAddress = Field(entry, "SenderAddressEdit"), remark = Field(entry, "RemarkEdit");
                freight.Text = "005";
                Raise(freight, "OnKeyDown", down);
                Assert.Equal("0", freight.Text);
                cod.Tag = 3000m;
                cod.Text = "3500";
                Raise(cod, "OnKeyDown", down);
                Assert.Equal("3000", cod.Text);
                senderName.Text = "张三#";
                Raise(senderName, "OnKeyDown", down);
                Assert.Equal("张三", senderName.Text);
                receiverName.Text = "李四12";
                Raise(receiverName, "OnKeyDown", down);
                Assert.Equal("李四", receiverName.Text);
                senderAddress.Text = "漕溪路#1号";
                Raise(senderAddress, "OnKeyUp", down);
                Assert.Equal("漕溪路", senderAddress.Text);
                remark.Text = "轻放!";
                Raise(remark, "OnKeyDown", down);
                Assert.Equal("轻放", remark.Text);
                // leaving the sender area with other than 省-市-区 while a bill is entered
                ((DevExpress.XtraBars.BarItem)typeof(FrmEnterBill).GetField("SaveBarButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entry)).Enabled = true;
                Control area = Field(entry, "SenderAreaLookUp");
                area.Text = "上海";
                using (var boxes = new Scan.Tests.MessageBoxes(DialogResult.OK))
                {
                    Raise(area, "OnLeave", EventArgs.Empty);
                    Assert.Equal(1, boxes.Answered); // 寄件区域填写不正确
                    area.Text = "上海-上海市-徐汇区";
                    Raise(area, "OnLeave", EventArgs.Empty);
                    Assert.Equal(1, boxes.Answered);
                }
            }
        }

        /// <summary>An emptied 寄件省市区 opens its list and keeps the keyboard: keys typed go on into the box, the KeyUp filter narrows
        /// the open list, Enter picks its row.</summary>
        [Fact]
        public void KeysTypedWithTheAreaListOpenGoIntoTheBox()
        {
            using (var entry = new FrmEnterBill())
            using (new Scan.Tests.MessageBoxes(DialogResult.OK))
            {
                entry.Show();
                typeof(FrmEnterBill).GetMethod("OnToolbarItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entry, new object[] { entry, null }); // 新增
                var area = (GridLookUpEdit)Field(entry, "SenderAreaLookUp");
                area.Focus();
                area.Text = "";
                Raise(area, "OnKeyUp", new KeyEventArgs(Keys.Back)); // the code's KeyUp opens the list on an empty box
                Application.DoEvents();
                Assert.True(area.IsPopupOpen);
                Assert.True(area.InnerControl.Focused);
                area.InnerControl.Text = "xhq"; // typed
                Raise(area, "OnKeyUp", new KeyEventArgs(Keys.Q));
                Raise(area, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.False(area.IsPopupOpen);
                Assert.Equal("上海-上海市-徐汇区", area.Text);
            }
        }

        /// <summary>A refusal of 寄件省市区 raised by a click on 寄件地址: the box keeps the focus, and the box clicked, which Mono has
        /// capture the mouse once the leave is done, does not keep it (the next clicks, on the list or ▼, went to 寄件地址).</summary>
        [Fact]
        public void AClickRaisedAreaRefusalLeavesTheMouseFree()
        {
            using (var entry = new FrmEnterBill())
            using (var boxes = new Scan.Tests.MessageBoxes(DialogResult.OK))
            {
                entry.Show();
                typeof(FrmEnterBill).GetMethod("OnToolbarItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entry, new object[] { entry, null }); // 新增
                var area = (GridLookUpEdit)Field(entry, "SenderAreaLookUp");
                Control address = ((BaseEdit)Field(entry, "SenderAddressEdit")).InnerControl;
                area.Focus();
                area.Text = "abc";
                int before = boxes.Answered;
                address.Select(); // a click on 寄件地址: its box becomes the active control, 寄件省市区 is left
                address.Capture = true; // and Mono captures the mouse for it
                Application.DoEvents();
                Assert.Equal(before + 1, boxes.Answered); // 寄件区域填写不正确
                Assert.True(area.InnerControl.Focused);
                Assert.False(address.Capture);
            }
        }

        /// <summary>看图录单: a refusal of 收件区域 raised by a click on 收件电话, whose handler gives the box back by Control.Focus(),
        /// shows once and leaves the caret in 收件区域.</summary>
        [Fact]
        public void AClickRaisedImageBillAreaRefusalShowsOnceAndKeepsTheBox()
        {
            DotNet.Utilities.BaseSystemInfo.UserInfo.Signature = DotNet.Business.ServiceUtil.Sign(DotNet.Utilities.BaseSystemInfo.UserInfo); // as the sign-in leaves it
            using (var form = new FrmEnterImageBill())
            using (var boxes = new Scan.Tests.MessageBoxes(DialogResult.OK))
            {
                Control C(string n) => (Control)typeof(FrmEnterImageBill).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                var rows = new DataTable();
                rows.Columns.Add("RN"); rows.Columns.Add("BILL_CODE"); rows.Columns.Add("URL");
                rows.Rows.Add("1", "790000000021", "");
                typeof(FrmEnterImageBill).GetField("billTable", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, rows);
                form.Show();
                CommonValidate.InitEnable(form, true, true); // as a loaded picture leaves it
                C("sendAreaLookUp").Text = "上海-上海市-徐汇区";
                var area = (GridLookUpEdit)C("receiveRegionLookup");
                Control phone = ((BaseEdit)C("receivePhoneEdit")).InnerControl;
                Application.DoEvents();
                area.Focus();
                area.Text = "abc";
                int before = boxes.Answered;
                var down = Message.Create(phone.Handle, 0x0201, (IntPtr)1, (IntPtr)((5 << 16) | 5)); // a click on 收件电话: its button press
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(phone, new object[] { down });
                Application.DoEvents();
                Assert.Equal(before + 1, boxes.Answered); // 收件区域填写不正确, once
                Assert.True(area.InnerControl.Focused);
                Assert.False(phone.Capture);
            }
        }

        [Fact]
        public void EditorDeleteButtonsClearTheirFieldAndTheOrderTypeBoxesStayOpposite()
        {
            using (var entry = new FrmEnterBill())
            {
                foreach (string name in new[] { "CustomerButton", "TakeManEdit", "GoodsNameCombo", "RemarkEdit", "PieceCountEdit" })
                {
                    var edit = (ButtonEdit)Field(entry, name);
                    edit.Text = "x1";
                    edit.PerformClick(edit.Properties.Buttons.First(b => "Delete".Equals(b.Tag)));
                    Assert.True(edit.Text == "", name);
                }
                var taobao = (CheckEdit)Field(entry, "AgreeCheckEdit");
                var plain = (CheckEdit)Field(entry, "ReceiverMarkCheck");
                taobao.Checked = true;
                Assert.False(plain.Checked);
                plain.Checked = true;
                Assert.False(taobao.Checked);
            }
        }

        /// <summary>Leaving the sender or the receiver phone checks it: a landline clears and locks its SMS options; 全选 ticks them all;
        /// with no SMS balance the defaults lock the options but not 全选.</summary>
        [Fact]
        public void LeavingAPhoneBoxWithALandlineClearsItsSmsOptions()
        {
            using (var entry = new FrmEnterBill())
            using (new Scan.Tests.MessageBoxes(DialogResult.OK))
            {
                ((DevExpress.XtraBars.BarItem)typeof(FrmEnterBill).GetField("SaveBarButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entry)).Enabled = true; // while a bill is edited
                var manual = (CheckEdit)Field(entry, "ManualCheck");
                var dispatch = (CheckEdit)Field(entry, "DispatchCheck");
                manual.Checked = dispatch.Checked = true;
                foreach (var phone in new[] { Field(entry, "SenderPhoneText"), Field(entry, "ReceiverPhoneText") })
                {
                    phone.Tag = @"^1\d{10}$~^0\d{2,3}-?\d{7,8}$"; // mobile ~ landline
                    phone.Text = "021-64000000";
                    Raise(phone, "OnLeave", EventArgs.Empty);
                }
                Assert.False(manual.Checked); // the sender's
                Assert.False(dispatch.Checked); // the receiver's
                ((DevExpress.XtraBars.BarItem)typeof(FrmEnterBill).GetField("SaveBarButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entry)).Enabled = false;
                ((CheckEdit)Field(entry, "selectAllCheck")).Checked = true; // 全选, no bill edited: every option follows it
                Assert.True(manual.Checked && dispatch.Checked);
                typeof(FrmEnterBill).GetMethod("ApplySmsDefaults", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(entry, new object[] { entry, null }); // no SMS balance shown
                Assert.True(!manual.Enabled && Field(entry, "selectAllCheck").Enabled);
            }
        }

        /// <summary>全选 while a bill is edited ticks the SMS options its phones allow: with a landline sender and a mobile receiver the
        /// receiver's options follow it, the sender's stays clear and locked.</summary>
        [Fact]
        public void SelectAllWhileEditingLeavesALandlineSendersOptionClear()
        {
            using (var entry = new FrmEnterBill())
            {
                ((DevExpress.XtraBars.BarItem)typeof(FrmEnterBill).GetField("SaveBarButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entry)).Enabled = true; // while a bill is edited
                var manual = (CheckEdit)Field(entry, "ManualCheck");
                var receive = (CheckEdit)Field(entry, "ReceiveCheck");
                var dispatch = (CheckEdit)Field(entry, "DispatchCheck");
                manual.Checked = true;
                Control sender = Field(entry, "SenderPhoneText"), receiver = Field(entry, "ReceiverPhoneText");
                sender.Tag = receiver.Tag = @"^1\d{10}$~^0\d{2,3}-?\d{7,8}$"; // mobile ~ landline
                sender.Text = "021-64000000";
                receiver.Text = "13900000000";
                ((CheckEdit)Field(entry, "selectAllCheck")).Checked = true; // 全选
                Assert.True(receive.Checked && dispatch.Checked);
                Assert.False(manual.Checked || manual.Enabled);
            }
        }
    }
}
