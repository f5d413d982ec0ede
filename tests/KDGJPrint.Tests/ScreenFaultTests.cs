using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Collections.Specialized;
using System.Reflection;
using System.Threading;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.YCH;
using Newtonsoft.Json.Linq;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.UserControl;
using DRARELOR.KDGJPrint.Utilities.Helper;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>Faults met by use in the built screens, each through the screen's own classes.</summary>
    public class ScreenFaultTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Starts the program with the stand-in's published base data and logs on; gives the main window.</summary>
        internal static string LogOn(KdgjStart start)
        {
            start.StartProgram();
            foreach (string file in Directory.GetFiles(Path.Combine(KdgjStart.Bin, "ServerData", "kdgj"), "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(StubServer.Host.DataDir, file.Substring(KdgjStart.Bin.Length).TrimStart('/').Substring("ServerData/".Length));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
            Assert.NotNull(KdgjStart.WaitForWindow("登 录", 60));
            KdgjStart.Run("xdotool", "mousemove --window " + KdgjStart.WaitForWindow("账号", 5, true) + " 100 10 click 1");
            KdgjStart.Run("xdotool", "type --delay 50 13800138000");
            KdgjStart.Run("xdotool", "key Tab");
            KdgjStart.Run("xdotool", "type --delay 50 123456");
            KdgjStart.Run("xdotool", "key Return");
            string main = KdgjStart.WaitForWindow("欢迎使用", 60);
            Assert.NotNull(main);
            return main;
        }

        /// <summary>Points the program's database helper at a fresh bill database made from the shipped schema.</summary>
        private static void UseFreshDatabase()
        {
            string db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            typeof(DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
        }

        private static void Invoke(object owner, string method)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        internal static string Query(string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db")))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                    return Convert.ToString(command.ExecuteScalar());
            }
        }

        /// <summary>基础数据同步 (run by the start after log-on) pulls the published areas, the express company and its
        /// e-waybill template (file and row) from the stand-in.</summary>
        [Fact]
        public void BaseDataSyncPullsAreasExpressAndTemplates()
        {
            using (var start = new KdgjStart())
            {
                LogOn(start);
                string template = null;
                for (int i = 0; i < 30 && string.IsNullOrEmpty(template); i++)
                {
                    Thread.Sleep(1000);
                    template = Query("SELECT t.FILEPATH FROM BaseTemplate t JOIN BaseExpress e ON t.EXPRESSID = e.ID WHERE e.NAME = '中通快递' AND t.LAYER = '电子面单'");
                }
                Assert.Equal("\\Template\\ZTOElecBill76x130.grf", template);
                Assert.True(File.Exists(Path.Combine(KdgjStart.Bin, "Template", "ZTOElecBill76x130.grf")));
                Assert.Equal("1", Query("SELECT COUNT(1) FROM BaseArea WHERE FullName = '玄武区' AND ParentId = '3201'"));
            }
        }

        /// <summary>打印数据: a date typed or chosen in 创建时间 is held as the text 查询 reads.</summary>
        [Fact]
        public void PrintDataDateBoxesHoldTheDateAsText()
        {
            using (var form = new FrmKDGJPrintData())
            {
                var begin = Field<DateEdit>(form, "dateEdit1");
                begin.Text = "2017-05-01";
                Assert.Equal("2017-05-01", (string)begin.EditValue);
                begin.EditValue = new System.DateTime(2017, 5, 21);
                Assert.Equal("2017-05-21", (string)begin.EditValue);
            }
        }
    
        /// <summary>打印数据: scrolling a list of more than 10 bills shows 返回底部 in its upper half, which shows the last bill on a
        /// last page the wheel moves at once, and 返回顶部 past the half, which takes focus back to the first bill; a list of 10 bills
        /// or fewer bound after a scroll shows neither.</summary>
        [Fact]
        public void ScrollingPrintDataOffersTheReturnButton()
        {
            UseFreshDatabase();
            using (var form = new FrmKDGJPrintData())
            {
                form.Show();
                System.Windows.Forms.Application.DoEvents();
                var table = new DataTable();
                table.Columns.Add("Check", typeof(bool));
                table.Columns.Add("运单号");
                for (int i = 0; i < 100; i++) table.Rows.Add(false, "75000000" + i);
                form.gridControlBills.DataSource = table;
                System.Windows.Forms.Application.DoEvents();
                System.Drawing.Point at = form.gridControlBills.Grid.PointToScreen(new System.Drawing.Point(60, 40));
                var button = Field<SimpleButton>(form, "btnReturnTop");
                Action<int> wheelDown = clicks =>
                {
                    KdgjStart.Run("xdotool", "mousemove " + at.X + " " + at.Y + " click --delay 5 --repeat " + Math.Abs(clicks) + (clicks < 0 ? " 4" : " 5"));
                    for (int i = 0; i < 10; i++) { Thread.Sleep(100); System.Windows.Forms.Application.DoEvents(); }
                };
                wheelDown(2);
                Assert.Equal("返回底部", button.Text);
                button.PerformClick();
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView");
                Assert.Equal(99, view.FocusedRowHandle);
                int bottom = view.TopRowIndex;
                wheelDown(-1);
                Assert.True(view.TopRowIndex < bottom, "one notch up from the bottom left the top row at " + view.TopRowIndex);
                wheelDown(30);
                Assert.True(button.Visible);
                Assert.Equal("返回顶部", button.Text);
                button.PerformClick();
                Assert.Equal(0, view.FocusedRowHandle);
                Assert.Equal(0, view.TopRowIndex);
                wheelDown(30);
                var few = table.Clone();
                for (int i = 0; i < 5; i++) few.Rows.Add(false, "76000000" + i);
                form.gridControlBills.DataSource = few;
                System.Windows.Forms.Application.DoEvents();
                Assert.False(button.Visible);
            }
        }

        /// <summary>打印数据 with a cell editor open (a click in 收件电话): one click on another bill's tick box ticks it, and
        /// scrolling the list leaves no editor over another bill's row.</summary>
        [Fact]
        public void PrintDataTicksAndScrollsWithAnEditorOpen()
        {
            UseFreshDatabase();
            using (var form = new FrmKDGJPrintData())
            {
                form.Show();
                var table = new DataTable();
                table.Columns.Add("Check", typeof(bool));
                table.Columns.Add("收件电话");
                for (int i = 0; i < 100; i++) table.Rows.Add(false, "1390000" + i);
                form.gridControlBills.DataSource = table;
                var grid = form.gridControlBills.Grid;
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gridView");
                Action<string, int, string> click = (column, row, how) =>
                {
                    for (int i = 0; i < 5; i++) { Thread.Sleep(100); System.Windows.Forms.Application.DoEvents(); }
                    var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().First(c => c.DataPropertyName == column).Index, row, false);
                    System.Drawing.Point at = grid.PointToScreen(new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                    KdgjStart.Run("xdotool", "mousemove " + at.X + " " + at.Y + " " + how);
                    for (int i = 0; i < 5; i++) { Thread.Sleep(100); System.Windows.Forms.Application.DoEvents(); }
                };
                click("收件电话", 2, "click 1");
                Assert.True(grid.IsCurrentCellInEditMode);
                click("Check", 5, "click 1");
                Assert.True(Convert.ToBoolean(view.GetRowCellValue(5, "Check")));
                click("收件电话", 8, "click 1");
                click("收件电话", 8, "click 5");
                var shown = grid.GetCellDisplayRectangle(grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex, false);
                Assert.True(!grid.IsCurrentCellInEditMode || shown.Contains(grid.EditingControl.Bounds));
            }
        }

        /// <summary>联系人管理 新增: a contact saved from the add dialog is one the address book lists.</summary>
        [Fact]
        public void AddedContactIsListedInTheAddressBook()
        {
            UseFreshDatabase();
            BaseSystemInfo.CurrentUserName = "13800138000";
            using (var form = new FrmAddSendMan())
            {
                Field<TextEdit>(form, "txtRealname").Text = "张三";
                Field<TextEdit>(form, "txtMobile").Text = "13900000001";
                Field<TextEdit>(form, "txtArea").Text = "浙江省-杭州市-西湖区";
                Field<TextEdit>(form, "txtAddress").Text = "文三路1号";
                Invoke(form, "btnSave_Click");
            }
            Assert.Equal("1", Query(string.Format(SqlStrHelper.CmdStrForSendUserCouunt, " REALNAME = '张三' ", "13800138000")));
        }
    
        /// <summary>标签打印次数查询 counts a bill printed once from 打印数据 as one print.</summary>
        [Fact]
        public void PrintMarkCountsABillPrintedOnce()
        {
            UseFreshDatabase();
            var bill = new DrarelorPrintBillEntity { BillCode = "750000000001", OrderNumber = "DD1", ReceiveMan = "张三", CreateOn = DateTime.Now };
            new DrarelorPrintBillManager(DBConHelper.DbHelper).Add(bill, true);
            using (var data = new FrmKDGJPrintData())
            {
                data.GetType().GetMethod("PrintBills", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(data, new object[] { new List<DrarelorPrintBillEntity> { bill }, false });
            }
            using (var mark = new FrmDrarelorSearchPrintMark())
            {
                Field<TextEdit>(mark, "txtBillCode").Text = "750000000001";
                Invoke(mark, "btnSearch_Click");
                Assert.Equal("打印次数：1", Field<LabelControl>(mark, "lblResult").Text);
            }
        }
    
        /// <summary>报表查询 (FrmHarBorData) lists the ports the bill database ships, the default one marked 是.</summary>
        [Fact]
        public void ReportQueryListsTheShippedPorts()
        {
            UseFreshDatabase();
            using (var form = new FrmHarBorData())
            {
                var control = Field<HarborControl>(form, "harborControl");
                control.HarBorataBind();
                var table = (DataTable)control.gcHarBor.DataSource;
                Assert.Equal(4, table.Rows.Count);
                Assert.Equal("是", table.Select("港口名称 = '宁波港'")[0]["默认口岸"]);
            }
        }

        /// <summary>报表查询: a click on a second port's tick box ticks it too (the single-selection grid raises no
        /// SelectionChanged that unticks the first), and a further click unticks it.</summary>
        [Fact]
        public void ReportQueryTicksTwoPorts()
        {
            UseFreshDatabase();
            using (var form = new FrmHarBorData())
            {
                form.Show();
                var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(Field<HarborControl>(form, "harborControl"), "gvHarBor");
                var grid = view.GridControl.Grid;
                Func<int, string> ticksAfterClickOn = row =>
                {
                    System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().First(c => c.DataPropertyName == "Check").Index, row, false);
                    System.Drawing.Point at = grid.PointToScreen(new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                    KdgjStart.Run("xdotool", "mousemove " + at.X + " " + at.Y + " click 1");
                    for (int i = 0; i < 10; i++) { Thread.Sleep(100); System.Windows.Forms.Application.DoEvents(); }
                    return string.Join("|", Enumerable.Range(0, 3).Select(i => Convert.ToBoolean(view.GetRowCellValue(i, "Check"))));
                };
                Assert.Equal("True|False|False", ticksAfterClickOn(0));
                Assert.Equal("True|True|False", ticksAfterClickOn(1));
                Assert.Equal("False|True|False", ticksAfterClickOn(0));
            }
        }
    
        /// <summary>已打印订单's query: the printed orders only (not the unprinted, recycled or deleted ones), with an order
        /// printed from 下单 (uploaded as printed) among them.</summary>
        [Fact]
        public void PrintedOrdersQueryListsThePrintedOnesOnly()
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
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            var orders = new JArray();
            foreach (var o in new[] { new[] { "Q1", "3", "0" }, new[] { "Q2", "1", "0" }, new[] { "Q3", "3", "1" }, new[] { "Q4", "3", "2" } })
            {
                orders.Add(new JObject { ["id"] = o[0], ["tid"] = o[0], ["printStatus"] = o[1], ["enabled"] = o[2], ["shopId"] = "S1", ["createDate"] = now });
            }
            string dir = Path.Combine(StubServer.Host.DataDir, "kdgj", "neworders");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "13800138000.json"), orders.ToString());
            var bill = new DrarelorPrintBillEntity { OrderNumber = "GJ1", BillCode = "75300000009", Surplus2 = "S1", Surplus4 = "1|0", CreateOn = DateTime.Now, ReceiveMan = "张三" };
            DRARELORBillLocalPrintUpload.PtrintUpLoadState(bill, "中通快递", "ZTO", "", "");

            var query = new DrarelorQueryInfo { storeId = "S1", printStatus = "3", createDateFrom = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"), createDateTo = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss"), pageNumber = "1", pageSize = "50" };
            var found = NewOnLineClientHelp.NewOrderQueryInfo(query).data;
            Assert.Equal("GJ1|Q1", string.Join("|", found.Select(o => o.TID).OrderBy(t => t)));
        }
    
        /// <summary>订单补打 → 打印 after the start's base-data sync and 平台设置 (printer PDF, the synced e-waybill template):
        /// the ticked orders print on that template with their e-waybill numbers and are marked printed.</summary>
        [Fact]
        public void AgainOrderPrintsOnTheSyncedTemplate()
        {
            using (var start = new KdgjStart())
            {
                string main = LogOn(start);
                string kdgj = Path.Combine(StubServer.Host.DataDir, "kdgj");
                Directory.CreateDirectory(Path.Combine(kdgj, "shops"));
                Directory.CreateDirectory(Path.Combine(kdgj, "neworders"));
                File.WriteAllText(Path.Combine(kdgj, "shops", "13800138000.json"), "[{\"PaltformId\":\"1\",\"PaltformName\":\"淘宝\",\"ShopId\":\"S1\",\"ShopName\":\"测试店\"}]");
                var orders = new JArray();
                foreach (string n in new[] { "1", "2" })
                {
                    orders.Add(new JObject
                    {
                        ["id"] = "O" + n, ["tid"] = "T" + n, ["enabled"] = "0", ["billCode"] = "73000000001" + n, ["printStatus"] = "2", ["shopId"] = "S1",
                        ["ordersource"] = "1", ["createDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["goodInfo"] = new JArray(new JObject { ["title"] = "商品", ["num"] = "1" }),
                    });
                }
                string store = Path.Combine(kdgj, "neworders", "13800138000.json");
                File.WriteAllText(store, orders.ToString());
                string spool = Path.Combine(KdgjStart.Bin, "PrintSpool");
                if (Directory.Exists(spool)) Directory.Delete(spool, true);
                Thread.Sleep(8000);
                // 平台管理 → 平台设置: printer typed, the template picked from its list, 保存 and its notice; 快递管家 → 配载, 查询, 全部选中 (grid menu), 打印
                foreach (string step in new[] { "86 30", "737 54", "546 312:PDF", "546 349:Down", "625 391:", "48 30", "25 81", "944 169", "273 435 click 3", "337 440", "48 237" })
                {
                    string[] parts = step.Split(':');
                    KdgjStart.Run("xdotool", "mousemove --window " + main + " " + parts[0] + (parts[0].Contains("click") ? "" : " click 1"));
                    Thread.Sleep(step == "25 81" ? 6000 : 2000);
                    if (parts.Length > 1 && parts[1] != "") KdgjStart.Run("xdotool", parts[1] == "Down" ? "key Down Return" : "key ctrl+a type --delay 30 " + parts[1]);
                    if (parts.Length > 1 && parts[1] == "") KdgjStart.Run("xdotool", "key Return");
                }
                string[] pages = null;
                for (int i = 0; i < 15 && (pages == null || pages.Length == 0); i++)
                {
                    Thread.Sleep(1000);
                    pages = Directory.Exists(spool) ? Directory.GetFiles(spool, "print-PDF-*") : new string[0];
                }
                Assert.Single(pages);
                string job = File.ReadAllText(pages[0]);
                Assert.Contains("template=ZTOElecBill76x130.grf", job);
                Assert.Contains("运单号=730000000011", job);
                Thread.Sleep(3000);
                Assert.Equal("3|3", string.Join("|", JArray.Parse(File.ReadAllText(store)).Select(o => (string)o["printStatus"])));
            }
        }
    
        /// <summary>补打面单's dialog offers the machine's printer (the PDF queue) and an e-waybill template stored as the
        /// base-data sync stores it (电子面单, 有效, tied to its express company).</summary>
        [Fact]
        public void ReprintDialogOffersAPrinterAndTheSyncedTemplate()
        {
            UseFreshDatabase();
            new BaseExpressManager(DBConHelper.DbHelper).Add(new BaseExpressEntity { Name = "中通快递", ShortName = "ZTO" }, true);
            new BaseTemplateManager(DBConHelper.DbHelper).Add(new BaseTemplateEntity
            { Name = "中通电子面单76^130", BillType = "电子面单", Status = "有效", FilePath = "\\Template\\ZTOElecBill76x130.grf", ExpressId = "1" });
            using (var dialog = new FrmNewOrderDataCXDY(new List<DrarelorNewOrderPrintBillEntity>(), null, "1", ""))
            {
                dialog.Show();
                Assert.NotEmpty(Field<ComboBoxEdit>(dialog, "comboBoxEdit1").Properties.Items);
                Assert.Equal(new object[] { "中通快递-中通电子面单76^130" }, Field<ComboBoxEdit>(dialog, "comboBoxEdit2").Properties.Items.Cast<object>());
                dialog.Hide();
            }
        }

        /// <summary>录单控件's print: an order whose 大头笔 holds no space still gets its watermark.</summary>
        [Fact]
        public void EnteredBillWithPlainBigPenGetsItsWatermark()
        {
            UseFreshDatabase();
            MyEnterDRARELORBillControl control = null;
            KDGJOrderPrintDataTests.Answering(System.Windows.Forms.DialogResult.OK, () => control = new MyEnterDRARELORBillControl());
            using (control)
            {
                Field<List<DrarelorNewOrderPrintBillEntity>>(control, "EntityList").Add(new DrarelorNewOrderPrintBillEntity
                { BILL_CODE = "730000000001", BIGPEN = "上海", GoodInfo = new List<DrarelorNewGoodsInfoEntity> { new DrarelorNewGoodsInfoEntity { TITLE = "书" } } });
                var report = Field<grproLib.GridppReport>(control, "_grdReport");
                report.PrintPreview(false);
                Assert.EndsWith("twoSegmentCode.jpg", report.WatermarkFile);
            }
        }

        /// <summary>地址簿 导入Excel: a sheet with a 手机 column and no 电话 column is imported once its columns are paired.</summary>
        [Fact]
        public void AddressBookSheetWithoutTelephoneColumnIsImported()
        {
            UseFreshDatabase();
            typeof(ConStrHelper).GetField("BillPrintConnectionString").SetValue(null, BaseSystemInfo.BusinessDbConnection);
            BaseSystemInfo.CurrentUserName = "13800138000";
            var sheet = new DataTable();
            foreach (string column in new[] { "姓名", "手机", "省份", "城市", "区县", "详细地址" }) sheet.Columns.Add(column);
            sheet.Rows.Add("李四", "13900000002", "浙江省", "杭州市", "西湖区", "文三路2号");
            bool done = false;
            var answerer = new Thread(() =>
            {
                while (!done)
                {
                    Thread.Sleep(700);
                    foreach (string id in KdgjStart.Run("xdotool", "search --name ^OK$").Split('\n').Where(i => i.Trim().Length > 0))
                        KdgjStart.Run("xdotool", "mousemove --window " + id.Trim() + " 5 5 click 1");
                }
            }) { IsBackground = true };
            answerer.Start();
            using (var form = new FrmSelectFieldForSendMan(sheet))
            {
                form.Show();
                foreach (DataColumn column in sheet.Columns)
                {
                    Field<System.Windows.Forms.ListBox>(form, "lbSource").SelectedItem = column.ColumnName;
                    Field<System.Windows.Forms.ListBox>(form, "lbTarget").SelectedItem = column.ColumnName;
                    Invoke(form, "butOnAdd_Click");
                }
                try { Invoke(form, "ImprnBut_Click"); } finally { done = true; answerer.Join(); }
            }
            Assert.Equal("1", Query(string.Format(SqlStrHelper.CmdStrForSendUserCouunt, " REALNAME = '李四' ", "13800138000")));
        }

        /// <summary>地址簿 导入Excel reads the sheet (ExcelHelper.ExcelToDataTable) with a blank header cell among its 10: each
        /// value stays under its own header.</summary>
        [Fact]
        public void AddressBookSheetWithABlankHeaderCellKeepsItsColumns()
        {
            string xls = Path.Combine(Path.GetTempPath(), "kdgj-sendman-" + Guid.NewGuid().ToString("N") + ".xls");
            var book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            var sheet = book.CreateSheet("地址簿");
            string[][] rows =
            {
                new[] { "姓名", "手机", null, "省份", "城市", "区县", "详细地址", "邮编", "公司", "备注" },
                new[] { "李四", "13900000002", null, "浙江省", "杭州市", "西湖区", "文三路2号", "310000", "某公司", null },
            };
            for (int r = 0; r < rows.Length; r++)
            {
                var row = sheet.CreateRow(r);
                for (int c = 0; c < 10; c++) if (rows[r][c] != null) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            using (var file = File.Create(xls)) book.Write(file);

            DataTable table = ExcelHelper.ExcelToDataTable(xls, 0, null);

            Assert.Equal(1, table.Rows.Count);
            Assert.Equal("浙江省", Convert.ToString(table.Rows[0]["省份"]));
            Assert.Equal("文三路2号", Convert.ToString(table.Rows[0]["详细地址"]));
        }

        /// <summary>A result set with its list: Count (记录数) is the number of records in the list.</summary>
        [Fact]
        public void AResultSetWithAListCountsItsRecords()
        {
            var result = new DRARELOR.KDGJUtil.StandardResult<string>();
            result.Set(true, "", new List<string> { "a", "b", "c" });
            Assert.Equal(3, result.Count);
        }
    }
}
