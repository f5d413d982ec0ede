using System;
using System.Collections.Specialized;
using System.Data.SQLite;
using System.Drawing;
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
using DRARELOR.KDGJPrint.Utilities.Helper;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>The main window's 本地打印数据 (FrmLocalPrintData) lists the local bills (run under an X display).</summary>
    public class LocalPrintDataTests
    {
        private static string Query(string db, string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                    return Convert.ToString(command.ExecuteScalar());
            }
        }

        /// <summary>Only the bills kept locally (Surplus3 '1', not printed) are listed; the first, ticked by a click on its tick box
        /// (the last is focused after listing), and deleted, leaves the database while the other bills stay.</summary>
        [Fact]
        public void LocalBillIsListedAndDeleted()
        {
            using (var start = new KdgjStart())
            {
                start.StartProgram();
                string db = Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db");
                using (var connection = new SQLiteConnection("Data Source=" + db))
                {
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "INSERT INTO DRARELOR_PRINT_BILL(ID, ORDER_NUMBER, RECEIVE_MAN, RECEIVE_PHONE, RECEIVE_ADDRESS, SURPLUS3, CREATEUSERNAME, CREATEON)"
                            + " VALUES (2000, 'GJ2000', '张三', '13900000001', '世纪大道1号', '', '', '2026-12-18 10:00:00'),"
                            + " (2001, 'GJ2001', '李四', '13900000002', '中关村大街2号', '1', '', '2026-12-18 10:01:00'),"
                            + " (2002, 'GJ2002', '王五', '13900000003', '中关村大街3号', '1', '', '2026-12-18 10:02:00')";
                        command.ExecuteNonQuery();
                    }
                }
                // the user's shop (the main window opens the screen only for a user with a shop)
                string shops = Path.Combine(StubServer.Host.DataDir, "kdgj", "shops");
                Directory.CreateDirectory(shops);
                File.WriteAllText(Path.Combine(shops, "13800138000.json"), "[{\"PaltformId\":\"1\",\"PaltformName\":\"本地\",\"ShopId\":\"S001\",\"ShopName\":\"测试店铺\"}]");

                Assert.NotNull(KdgjStart.WaitForWindow("登 录", 60));
                KdgjStart.Run("xdotool", "mousemove --window " + KdgjStart.WaitForWindow("账号", 5, true) + " 100 10 click 1");
                KdgjStart.Run("xdotool", "type --delay 50 13800138000");
                KdgjStart.Run("xdotool", "key Tab");
                KdgjStart.Run("xdotool", "type --delay 50 123456");
                KdgjStart.Run("xdotool", "key Return");
                string main = KdgjStart.WaitForWindow("欢迎使用", 60);
                Assert.NotNull(main);
                Thread.Sleep(3000);
                // 本地打印数据 on the ribbon, tick the first listed bill, leave the tick box, 删除, then confirm
                foreach (string click in new[] { "780 54", "36 268", "555 268", "214 144" })
                {
                    KdgjStart.Run("xdotool", "mousemove --window " + main + " " + click + " click 1");
                    Thread.Sleep(click == "780 54" ? 6000 : 1000);
                }
                KdgjStart.Run("xdotool", "key Return");
                string left = null;
                for (int i = 0; i < 10 && left != "0"; i++)
                {
                    Thread.Sleep(1000);
                    left = Query(db, "SELECT COUNT(1) FROM DRARELOR_PRINT_BILL WHERE ID = 2001");
                }
                Assert.Equal("0", left);
                Assert.Equal("2", Query(db, "SELECT COUNT(1) FROM DRARELOR_PRINT_BILL WHERE ID IN (2000, 2002)"));
            }
        }

        /// <summary>The column header row shows below the toolbar (the designer gives the bar dock controls their Dock after it
        /// sets the bar manager's Form), and a click on the tick column's header ticks every bill, a second click none.</summary>
        [Fact]
        public void TickColumnHeaderBelowToolbarTicksAllThenNone()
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
            File.WriteAllText(Path.Combine(shops, "13800138000.json"), "[{\"PaltformId\":\"1\",\"PaltformName\":\"本地\",\"ShopId\":\"S001\",\"ShopName\":\"测试店铺\"}]");
            string db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            typeof(DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
            using (var connection = new SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                using (var command = new SQLiteCommand("INSERT INTO DRARELOR_PRINT_BILL(ID, ORDER_NUMBER, RECEIVE_MAN, SURPLUS3, CREATEUSERNAME, CREATEON) VALUES"
                    + " (3000, 'GJ3000', '张三', '1', $user, '2026-12-18 10:00:00'), (3001, 'GJ3001', '李四', '1', $user, '2026-12-18 10:01:00')", connection))
                {
                    // the screen lists the signed-in user's bills (an earlier test in this process may have signed one in)
                    command.Parameters.AddWithValue("$user", BaseSystemInfo.UserInfo.Code ?? "");
                    command.ExecuteNonQuery();
                }
            }
            var main = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            Exception failure = null;
            main.Shown += (s, e) =>
            {
                Form screen = ChildFormManagementHelper.LoadMdiForm(main, "FrmLocalPrintData", "DRARELOR.KDGJPrint");
                var timer = new System.Windows.Forms.Timer { Interval = 3000 };
                timer.Tick += (a, b) =>
                {
                    timer.Stop();
                    try
                    {
                        var view = (GridView)screen.GetType().GetField("gridViewBills", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
                        DataGridView grid = view.GridControl.Grid;
                        Rectangle toolbar = screen.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<ToolStrip>().Concat(new[] { c as ToolStrip }))
                            .Where(t => t != null && t.Visible && t.Tag is DevExpress.XtraBars.Bar).Select(t => t.RectangleToScreen(t.ClientRectangle)).Single();
                        Rectangle header = grid.RectangleToScreen(grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "Check").Index, -1, false));
                        Assert.True(header.Top >= toolbar.Bottom, "header " + header + " under toolbar " + toolbar);
                        Assert.Equal(2, view.RowCount);
                        foreach (bool ticked in new[] { true, false })
                        {
                            KdgjStart.Run("xdotool", "mousemove " + (header.X + header.Width / 2) + " " + (header.Y + header.Height / 2) + " click 1");
                            for (int i = 0; i < 20; i++) { Thread.Sleep(100); Application.DoEvents(); }
                            Assert.All(new[] { 0, 1 }, r => Assert.Equal(ticked, Convert.ToBoolean(view.GetRowCellValue(r, "Check"))));
                        }
                    }
                    catch (Exception ex) { failure = ex; }
                    main.Close();
                };
                timer.Start();
            };
            KdgjStart.RunUntilClosed(main);
            if (failure != null) throw new Exception("本地打印数据 step failed", failure);
        }
    }
}
