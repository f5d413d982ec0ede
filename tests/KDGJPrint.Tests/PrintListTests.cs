using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>The main window's tabbed pages (run under an X display).</summary>
    public class PrintListTests
    {
        /// <summary>A web page opened in the main window is laid out once and then left alone, so the window keeps redrawing.</summary>
        [Fact]
        public void PageOpenedInMainWindowSettles()
        {
            var main = new Form { IsMdiContainer = true, Width = 800, Height = 600 };
            int resizes = 0;
            main.Shown += (s, e) =>
            {
                Form page = ChildFormManagementHelper.Navigate(main, "http://127.0.0.1/KDGJIndex/html/index.htm", " 首 页 ");
                page.SizeChanged += (a, b) => resizes++;
                var timer = new System.Windows.Forms.Timer { Interval = 1500 };
                timer.Tick += (a, b) => { timer.Stop(); main.Close(); };
                timer.Start();
            };
            KdgjStart.RunUntilClosed(main);
            Assert.True(resizes < 10, resizes + " resizes");
        }
            /// <summary>Jobs 3 and 4: the main window's 打印数据 lists the stored bills; a ticked one, and only it, is printed
        /// (a page to the printing stand-in) and marked 打印完成.</summary>
        [Fact]
        public void StoredBillIsListedAndPrinted()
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
                        command.CommandText = "INSERT INTO DRARELOR_PRINT_BILL(ID, ORDER_NUMBER, SEND_MAN, SEND_PHONE, RECEIVE_MAN, RECEIVE_PHONE, RECEIVE_ADDRESS, CREATEON)"
                            + " VALUES (1000, 'DD1000', '赵六', '13800138000', '张三', '13900000001', '世纪大道1号', '2026-12-18 10:00:00'),"
                            + " (1001, 'DD1001', '赵六', '13800138000', '李四', '13900000002', '中关村大街2号', '2026-12-18 10:01:00')";
                        command.ExecuteNonQuery();
                    }
                }
                string spool = Path.Combine(KdgjStart.Bin, "PrintSpool");
                if (Directory.Exists(spool)) Directory.Delete(spool, true);

                Assert.NotNull(KdgjStart.WaitForWindow("登 录", 60));
                KdgjStart.Run("xdotool", "mousemove --window " + KdgjStart.WaitForWindow("账号", 5, true) + " 100 10 click 1");
                KdgjStart.Run("xdotool", "type --delay 50 13800138000");
                KdgjStart.Run("xdotool", "key Tab");
                KdgjStart.Run("xdotool", "type --delay 50 123456");
                KdgjStart.Run("xdotool", "key Return");
                string main = KdgjStart.WaitForWindow("欢迎使用", 60);
                Assert.NotNull(main);
                Thread.Sleep(3000);
                // 打印数据 on the ribbon, then tick the first bill, leave the tick box (ends its edit) and 打印
                foreach (string click in new[] { "693 54", "39 270", "578 292", "198 144" })
                {
                    KdgjStart.Run("xdotool", "mousemove --window " + main + " " + click + " click 1");
                    Thread.Sleep(click == "693 54" ? 6000 : 1000);
                }
                string status = null;
                for (int i = 0; i < 20 && status != "打印完成"; i++)
                {
                    Thread.Sleep(1000);
                    using (var connection = new SQLiteConnection("Data Source=" + db))
                    {
                        connection.Open();
                        using (var command = new SQLiteCommand("SELECT PRINT_STATUS FROM DRARELOR_PRINT_BILL WHERE ID = 1000", connection))
                            status = command.ExecuteScalar() as string;
                    }
                }
                Assert.Equal("打印完成", status);
                Assert.Contains("DD1000", File.ReadAllText(Assert.Single(Directory.GetFiles(spool))));
            }
        }

        /// <summary>A page opened again under the same title (店铺管理 gets a fresh check code each time) shows the new address.</summary>
        [Fact]
        public void PageOpenedAgainShowsTheNewAddress()
        {
            var main = new Form { IsMdiContainer = true, Width = 800, Height = 600 };
            Control shown = null;
            main.Shown += (s, e) =>
            {
                ChildFormManagementHelper.Navigate(main, "http://127.0.0.1/Login/Index?checkCode=A", "店铺管理");
                Form page = ChildFormManagementHelper.Navigate(main, "http://127.0.0.1/Login/Index?checkCode=B", "店铺管理");
                page.PerformLayout();
                shown = page.GetChildAtPoint(new System.Drawing.Point(page.ClientSize.Width / 2, page.ClientSize.Height / 2));
                main.Close();
            };
            KdgjStart.RunUntilClosed(main);
            Assert.Equal("http://127.0.0.1/Login/Index?checkCode=B", ((Xilium.CefGlue.WindowsForms.CefWebBrowser)shown).StartUrl);
        }

        /// <summary>Answers each message box shown while the step runs with the given answer and returns the boxes' texts.</summary>
        private static System.Collections.Generic.List<string> Answering(DialogResult answer, Action step)
        {
            var texts = new System.Collections.Generic.List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            try { step(); } finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>打印数据's print dialog (FrmPrintDataCXDYMD) in 再次打印 before any template is synced reprints the bill on the
        /// default template and records the reprint in DRARELOR_PRINT_BILL_COMPLETE.</summary>
        [Fact]
        public void ReprintBeforeAnyTemplateIsSyncedUsesTheDefaultTemplate()
        {
            string db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            typeof(DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
            var bills = new System.Collections.Generic.List<DrarelorPrintBillEntity> { new DrarelorPrintBillEntity { OrderNumber = "DD3001", BillCode = "75300003001", ReceiveMan = "张三" } };
            var dialog = new DRARELOR.KDGJPrint.CommonModule.Print.FrmPrintDataCXDYMD(bills);
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            Exception failure = null;
            dialog.Shown += (s, e) =>
            {
                try
                {
                    var printers = (ComboBoxEdit)dialog.GetType().GetField("cmbPrinter", flags).GetValue(dialog);
                    printers.Properties.Items.Add("测试打印机");
                    printers.SelectedItem = "测试打印机";
                    ((ComboBoxEdit)dialog.GetType().GetField("cmbPrintMode", flags).GetValue(dialog)).SelectedItem = "再次打印";
                    ((SimpleButton)dialog.GetType().GetField("simpleButton1", flags).GetValue(dialog)).PerformClick(); // 打印
                }
                catch (Exception ex) { failure = ex; }
                Answering(DialogResult.OK, dialog.Close);
            };
            dialog.ShowDialog();
            dialog.Dispose();
            if (failure != null) throw new Exception("reprint step failed", failure);
            using (var connection = new SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                using (var command = new SQLiteCommand("SELECT COUNT(*) FROM DRARELOR_PRINT_BILL_COMPLETE WHERE ORDER_NUMBER = 'DD3001'", connection))
                    Assert.Equal(1L, (long)command.ExecuteScalar());
            }
        }

        /// <summary>打印数据 查询 by order numbers entered one a line (CR LF between them) lists every one of those bills.</summary>
        [Fact]
        public void QueryByOrderNumbersOneALineListsEachBill()
        {
            string db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            typeof(DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
            var manager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
            foreach (string order in new[] { "DD2001", "DD2002", "DD2003" })
                manager.Add(new DrarelorPrintBillEntity { OrderNumber = order, ReceiveMan = "张三", CreateOn = DateTime.Now }, true);
            using (var form = new FrmKDGJPrintData())
            {
                const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                ((MemoEdit)typeof(FrmKDGJPrintData).GetField("memoEdit", flags).GetValue(form)).Text = "DD2001\r\nDD2003";
                typeof(FrmKDGJPrintData).GetMethod("btnQuery_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(FrmKDGJPrintData).GetField("gridView", flags).GetValue(form);
                Assert.Equal(2, view.RowCount);
            }
        }

        /// <summary>打印数据's 返回顶部 moves focus to the first bill and leaves the ticks as they were (the bill focused before stays unticked).</summary>
        [Fact]
        public void ReturnToTopLeavesTheFocusedBillUnticked()
        {
            string db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            typeof(DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
            var manager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
            string[] orders = Enumerable.Range(4001, 12).Select(n => "DD" + n).ToArray();
            foreach (string order in orders)
                manager.Add(new DrarelorPrintBillEntity { OrderNumber = order, ReceiveMan = "张三", CreateOn = DateTime.Now }, true);
            using (var form = new FrmKDGJPrintData())
            {
                const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                ((MemoEdit)typeof(FrmKDGJPrintData).GetField("memoEdit", flags).GetValue(form)).Text = string.Join("\r\n", orders);
                typeof(FrmKDGJPrintData).GetMethod("btnQuery_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)typeof(FrmKDGJPrintData).GetField("gridView", flags).GetValue(form);
                view.FocusedRowHandle = 5;
                ((SimpleButton)typeof(FrmKDGJPrintData).GetField("btnReturnTop", flags).GetValue(form)).Text = "返回顶部";
                typeof(FrmKDGJPrintData).GetMethod("btnReturnTop_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.Equal(0, view.FocusedRowHandle);
                Assert.False((bool)view.GetRowCellValue(5, "Check"));
            }
        }

        /// <summary>打印数据's 批量打印 of more than 100 ticked bills (two print tasks) prints every bill; the tasks step the progress
        /// bar on the window's thread (a cross-thread set fails the task once WinForms checks for it).</summary>
        [Fact]
        public void BatchPrintOfMoreThanAHundredBillsPrintsEachBill()
        {
            string db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            typeof(DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
            var manager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
            string[] orders = Enumerable.Range(5001, 101).Select(n => "DD" + n).ToArray();
            foreach (string order in orders)
                manager.Add(new DrarelorPrintBillEntity { OrderNumber = order, ReceiveMan = "张三", CreateOn = DateTime.Now }, true);
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                using (var form = new FrmKDGJPrintData())
                {
                    form.Show();
                    const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                    ((MemoEdit)typeof(FrmKDGJPrintData).GetField("memoEdit", flags).GetValue(form)).Text = string.Join("\r\n", orders);
                    typeof(FrmKDGJPrintData).GetMethod("btnQuery_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
                    typeof(FrmKDGJPrintData).GetMethod("selectAll_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
                    typeof(FrmKDGJPrintData).GetMethod("BatchLoad_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
                    var field = typeof(FrmKDGJPrintData).GetField("recordIndex", flags);
                    for (int i = 0; i < 300 && (int)field.GetValue(form) < 101; i++) { Application.DoEvents(); Thread.Sleep(100); }
                    Application.DoEvents();
                    form.Hide();
                }
            }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }
            using (var connection = new SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                using (var command = new SQLiteCommand("SELECT COUNT(*) FROM DRARELOR_PRINT_BILL WHERE PRINT_STATUS = '打印完成'", connection))
                    Assert.Equal(101L, (long)command.ExecuteScalar());
            }
        }
    }
}
