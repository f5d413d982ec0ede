using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.Utilities;
using DRARELOR.WayBill;
using Xunit;

namespace TelmeRen.Tests
{
    /// <summary>图片录单 (FrmEnterImageBill, the shell's 图片录单): the jobs its written layout joins to its editors and items.</summary>
    public class ImageBillTests
    {
        static ImageBillTests()
        {
            if (BaseSystemInfo.UserInfo == null)
                BaseSystemInfo.UserInfo = new BaseUserInfo { Id = "1001", Code = "1001", RealName = "张三", CompanyId = "12345", CompanyCode = "S001" };
            if (string.IsNullOrEmpty(BaseSystemInfo.UserCenterDbConnection))
            {
                // the form reads the site's area from the user-center database when first used
                string db = Path.Combine(Path.GetTempPath(), "imagebill-tests-" + Guid.NewGuid().ToString("N") + ".db");
                BaseSystemInfo.UserCenterDbConnection = "Data Source=" + db;
                using (var conn = new SQLiteConnection(BaseSystemInfo.UserCenterDbConnection))
                using (var cmd = conn.CreateCommand())
                {
                    conn.Open();
                    cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase", "DRARELOR.UserCenter.sql"));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private static T Field<T>(FrmEnterImageBill form, string name)
        {
            return (T)typeof(FrmEnterImageBill).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Raises a control's protected event method (OnKeyUp, OnValidating, OnDoubleClick) as the user's key, leave or click does.</summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        private static void KeyUp(TextEdit edit, string text)
        {
            edit.Text = text;
            Raise(edit, "OnKeyUp", new KeyEventArgs(Keys.D0));
        }

        /// <summary>Runs the action and answers every modal window it opens with Cancel; returns the windows' titles.</summary>
        private static List<string> Dialogs(Action action)
        {
            var titles = new List<string>();
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { titles.Add(f.Text); f.DialogResult = DialogResult.Cancel; });
                timer.Start();
                action();
            }
            return titles;
        }

        /// <summary>Typed values are checked as they are typed: the weight is capped at 100, the insured amount at 10000, the
        /// addresses keep their first run of letters, digits and Chinese, the receiver's name drops the digits.</summary>
        [Fact]
        public void TypedValuesAreCheckedOnKeyUp()
        {
            using (var form = new FrmEnterImageBill())
            {
                KeyUp(Field<TextEdit>(form, "feeWeightEdit"), "150");
                Assert.Equal("100", Field<TextEdit>(form, "feeWeightEdit").Text);
                KeyUp(Field<TextEdit>(form, "storePriceEdit"), "12000");
                Assert.Equal("10000", Field<TextEdit>(form, "storePriceEdit").Text);
                KeyUp(Field<TextEdit>(form, "addressEdit"), "漕溪路100号$");
                Assert.Equal("漕溪路100号", Field<TextEdit>(form, "addressEdit").Text);
                KeyUp(Field<TextEdit>(form, "receiveManEdit"), "李四4");
                Assert.Equal("李四", Field<TextEdit>(form, "receiveManEdit").Text);
            }
        }

        /// <summary>The editors' buttons: the receiver's … opens the user picker, a piece count over one opens the sub-bill
        /// window, and the × buttons clear the courier, the sub-bills, the goods name and the remark.</summary>
        [Fact]
        public void EditorButtonsOpenThePickersAndClear()
        {
            using (var form = new FrmEnterImageBill())
            {
                var courier = Field<ButtonEdit>(form, "takeManEdit");
                Assert.Equal(new[] { "选择用户" }, Dialogs(() => courier.PerformClick(courier.Properties.Buttons[0])));
                courier.Text = "王小明";
                courier.Tag = "S001.001";
                courier.PerformClick(courier.Properties.Buttons[1]);
                Assert.Equal("", courier.Text);
                Assert.Null(courier.Tag);

                var pieces = Field<ButtonEdit>(form, "pieceCountEdit");
                pieces.Text = "2";
                Assert.Equal(new[] { "子单号 " }, Dialogs(() => Raise(pieces, "OnValidating", new System.ComponentModel.CancelEventArgs())));
                Assert.Equal("1", pieces.Text);
                pieces.PerformClick(pieces.Properties.Buttons[0]);
                Assert.Equal("0", pieces.Text);

                var goods = Field<ComboBoxEdit>(form, "goodsNameCombo");
                goods.Text = "文件";
                goods.PerformClick(goods.Properties.Buttons.First(b => "Delete".Equals(b.Tag)));
                Assert.Equal("", goods.Text);

                var remark = Field<ButtonEdit>(form, "remarkEdit");
                remark.Text = "易碎";
                remark.PerformClick(remark.Properties.Buttons[0]);
                Assert.Equal("", remark.Text);
            }
        }

        /// <summary>全选 ticks the SMS boxes the phones allow; a double click turns the picture by 90°.</summary>
        [Fact]
        public void SelectAllTicksTheSmsBoxesAndDoubleClickTurnsThePicture()
        {
            using (var form = new FrmEnterImageBill())
            {
                Field<TextEdit>(form, "sendPhoneEdit").Tag = "^1[0-9]{10}$~^0[0-9]{9,11}$";
                Field<TextEdit>(form, "sendPhoneEdit").Text = "13800000000";
                Field<TextEdit>(form, "receivePhoneEdit").Tag = "^1[0-9]{10}$~^0[0-9]{9,11}$";
                Field<TextEdit>(form, "receivePhoneEdit").Text = "13900000000";
                Field<CheckEdit>(form, "autoSaveCheck").Checked = true;
                Assert.True(Field<CheckEdit>(form, "firstCheck").Checked);
                Assert.True(Field<CheckEdit>(form, "ReceiverCheckEdit").Checked);
                Assert.True(Field<CheckEdit>(form, "SenderCheckEdit").Checked);

                var picture = Field<PictureEdit>(form, "billImage");
                picture.Image = new Bitmap(60, 40); // no dpi: libgdiplus reports 0
                Raise(picture, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(new Size(40, 60), picture.Image.Size);
            }
        }

        /// <summary>The zoom bar scales the picture, drawn in the middle of its box.</summary>
        [Fact]
        public void ZoomBarScalesTheCentredPicture()
        {
            using (var form = new FrmEnterImageBill())
            {
                var picture = Field<PictureEdit>(form, "billImage");
                var image = new Bitmap(40, 40);
                using (var g = Graphics.FromImage(image)) g.Clear(Color.Red);
                picture.Image = image;
                picture.Dock = DockStyle.None; // (its panel is laid out once shown)
                picture.Size = new Size(200, 200);
                var box = picture.InnerControl;
                Func<int, bool> redAt = offset =>
                {
                    using (var shot = new Bitmap(box.Width, box.Height))
                    {
                        box.DrawToBitmap(shot, new Rectangle(Point.Empty, box.Size));
                        return shot.GetPixel(box.Width / 2 + offset, box.Height / 2 + offset).ToArgb() == Color.Red.ToArgb();
                    }
                };
                Assert.True(redAt(0));
                Assert.False(redAt(30));
                var zoom = Field<ZoomTrackBarControl>(form, "zoomTrackBar");
                zoom.Value = 200;
                Assert.True(redAt(30));
            }
        }
    }
}
