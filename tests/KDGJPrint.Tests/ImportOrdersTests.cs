using System;
using System.Collections.Specialized;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.CommonModule.Import;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>The 代收货款 Excel imports (FrmImportCodOrdersExcle, FrmImportcollectingExcle) store a workbook's rows as bills;
    /// the add-bill screen FrmAddTianTianBill stores the bill entered (run under an X display).</summary>
    public class ImportOrdersTests
    {
        private static string db;

        /// <summary>Signs in at the stand-in, gives the user a shop and a fresh bill database.</summary>
        internal static void SignIn()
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
            BaseSystemInfo.UserInfo = new BaseUserInfo { Code = "13800138000", RealName = "测试员" };
            string shops = Path.Combine(StubServer.Host.DataDir, "kdgj", "shops");
            Directory.CreateDirectory(shops);
            File.WriteAllText(Path.Combine(shops, "13800138000.json"), "[{\"PaltformId\":\"1\",\"PaltformName\":\"淘宝\",\"ShopId\":\"S7\",\"ShopName\":\"代收店\"}]");
            db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            // the imports open the database beside the program (Application.StartupPath, here the runner's)
            FieldInfo connection = typeof(DRARELOR.KDGJPrint.Utilities.Helper.ConStrHelper).GetField("BillPrintConnectionString");
            connection.GetValue(null);
            connection.SetValue(null, "Data Source=" + db);
        }

        private static string Workbook(params string[][] rows)
        {
            string xls = Path.Combine(Path.GetTempPath(), "kdgj-cod-" + Guid.NewGuid().ToString("N") + ".xls");
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("订单");
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            using (var file = File.Create(xls)) book.Write(file);
            return xls;
        }

        private static string Query(string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                    return Convert.ToString(command.ExecuteScalar());
            }
        }

        /// <summary>Shows the form (its Load lists the user's shops), puts the workbook in its path box and runs its Import, answering its message boxes.</summary>
        private static bool Import(Form form, string pathBox, string xls, Func<bool> import)
        {
            return Answering(form, () =>
            {
                ((TextEdit)form.GetType().GetField(pathBox, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = xls;
                return import();
            });
        }

        /// <summary>Shows the form and runs the step, clicking OK on each message box it shows.</summary>
        internal static bool Answering(Form form, Func<bool> step)
        {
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
            try
            {
                form.Show();
                Application.DoEvents();
                return step();
            }
            finally
            {
                done = true;
                if (!form.IsDisposed) form.Dispose();
            }
        }

        /// <summary>代收货款订单导入: a 12-column workbook (订单号, 代收金额, receiver, goods, count, remark) is stored as bills of the chosen shop.</summary>
        [Fact]
        public void CodOrdersWorkbookIsStored()
        {
            SignIn();
            string xls = Workbook(
                new[] { "订单号", "代收金额", "收件人", "收件电话", "省", "市", "区", "地址", "手机", "物品", "数量", "备注" },
                new[] { "COD5001", "35.5", "钱七", "13900000051", "浙江省", "杭州市", "西湖区", "文三路5号", "13900000052", "书", "2", "代收" });
            var form = new FrmImportCodOrdersExcle();
            Assert.True(Import(form, "txtFilePath", xls, form.Import));
            Assert.Equal("钱七|杭州市|13900000052|35.5|0|2|S7|2|0|代收",
                Query("SELECT RECEIVE_MAN || '|' || RECEIVE_CITY || '|' || RECEIVE_MOBILE || '|' || GOODS_PAYMENT || '|' || TOPAYMENT || '|' || TOTAL_NUMBER || '|' || SURPLUS2 || '|' || BILL_TYPE || '|' || REMARK FROM DRARELOR_PRINT_BILL WHERE ORDER_NUMBER = 'COD5001'"));
        }

        /// <summary>代收货款导入 (collecting): a 19-column workbook (订单号, 代收金额, receiver, goods, sender) is stored as bills of the chosen shop.</summary>
        [Fact]
        public void CollectingWorkbookIsStored()
        {
            SignIn();
            string xls = Workbook(
                new[] { "订单号", "代收金额", "收件人", "手机", "电话", "省", "市", "区", "镇", "物品", "数量", "地址", "寄件人", "省", "市", "区", "镇", "寄件电话", "寄件地址" },
                new[] { "CL6001", "48", "孙九", "13900000061", "057100000061", "浙江省", "杭州市", "拱墅区", "", "茶叶", "3", "湖墅路6号",
                        "周十", "江苏省", "苏州市", "吴中区", "", "13800000062", "东吴路6号" });
            var form = new FrmImportcollectingExcle();
            // 导入: the server time (checked against the local clock), then the import
            Import(form, "txtFilePath", xls, () =>
            {
                ((IButtonControl)form.GetType().GetField("btnImport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                return true;
            });
            Assert.Equal("孙九|13900000061|057100000061|拱墅区|48|3|周十|13800000062|苏州市|S7",
                Query("SELECT RECEIVE_MAN || '|' || RECEIVE_MOBILE || '|' || RECEIVE_PHONE || '|' || RECEIVE_COUNTY || '|' || GOODS_PAYMENT || '|' || TOTAL_NUMBER || '|' || SEND_MAN || '|' || SEND_PHONE || '|' || SEND_CITY || '|' || SURPLUS2 FROM DRARELOR_PRINT_BILL WHERE ORDER_NUMBER = 'CL6001'"));
        }
   
        /// <summary>新增快递单 (FrmAddTianTianBill): 保存 stores the bill entered, its area split into province/city/county, the mobiles in their own columns.</summary>
        [Fact]
        public void TianTianBillIsStored()
        {
            SignIn();
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            var form = new DRARELOR.KDGJPrint.AddBillForm.FrmAddTianTianBill();
            Func<string, Control> field = name => (Control)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Answering(form, () =>
            {
                foreach (string[] value in new[] { new[] { "txt_zdh", "TT7001" }, new[] { "txt_fsr", "郑一" }, new[] { "txt_fsrdh", "057100000071" },
                    new[] { "txt_fsrsj", "13800000071" }, new[] { "luRecipient", "江苏省-苏州市-吴中区" }, new[] { "txt_fsrdz", "东吴路7号" },
                    new[] { "txt_mxscr", "王二" }, new[] { "txt_kh", "057100000072" }, new[] { "txt_jf", "13900000072" },
                    new[] { "luSender", "浙江省-杭州市-西湖区" }, new[] { "txt_mdd", "文三路7号" }, new[] { "txt_MemoEdit1", "书" }, new[] { "txt_fth", "1" } })
                {
                    field(value[0]).Text = value[1];
                }
                ((Button)field("btnImport")).PerformClick();
                return true;
            });
            Assert.Equal("郑一|13800000071|苏州市|王二|13900000072|杭州市|西湖区|1",
                Query("SELECT SEND_MAN || '|' || SEND_MOBILE || '|' || SEND_CITY || '|' || RECEIVE_MAN || '|' || RECEIVE_MOBILE || '|' || RECEIVE_CITY || '|' || RECEIVE_COUNTY || '|' || TOTAL_NUMBER FROM DRARELOR_PRINT_BILL WHERE ORDER_NUMBER = 'TT7001'"));
        }

        /// <summary>新增快递单: an area typed as province and city only (浙江省-杭州市) is stored as those two; the save went on past them.</summary>
        [Fact]
        public void TianTianBillWithTwoPartAreaIsStored()
        {
            SignIn();
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            var form = new DRARELOR.KDGJPrint.AddBillForm.FrmAddTianTianBill();
            Func<string, Control> field = name => (Control)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Answering(form, () =>
            {
                foreach (string[] value in new[] { new[] { "txt_zdh", "TT7002" }, new[] { "txt_fsr", "郑二" }, new[] { "luRecipient", "浙江省-杭州市" },
                    new[] { "txt_mxscr", "王三" }, new[] { "luSender", "江苏省-苏州市-吴中区" } })
                {
                    field(value[0]).Text = value[1];
                }
                ((Button)field("btnImport")).PerformClick();
                return true;
            });
            Assert.Equal("郑二|浙江省|杭州市|王三|吴中区",
                Query("SELECT SEND_MAN || '|' || SEND_PROVINCE || '|' || SEND_CITY || '|' || RECEIVE_MAN || '|' || RECEIVE_COUNTY FROM DRARELOR_PRINT_BILL WHERE ORDER_NUMBER = 'TT7002'"));
        }

        /// <summary>打印数据 导入Excel (FrmSelectFieldForImportFreeExcel): an order number already stored stops the import, also when
        /// another row has no order number.</summary>
        [Fact]
        public void FreeExcelImportRefusesAStoredOrderNumber()
        {
            SignIn();
            typeof(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper).GetField("DbHelper").SetValue(null, DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db));
            BaseSystemInfo.CurrentUserName = "13800138000";
            Query("INSERT INTO DRARELOR_PRINT_BILL (ORDER_NUMBER, RECEIVE_MAN) VALUES ('DD1', '张三')");
            var sheet = new System.Data.DataTable();
            string[] columns = { "订单号", "收件人姓名", "收件电话", "收件人详细地址", "发件人姓名", "发件电话", "发件详细地址" };
            foreach (string column in columns) sheet.Columns.Add(column);
            sheet.Rows.Add("DD1", "李四", "13900000002", "文三路2号", "王五", "13900000003", "文三路3号");
            sheet.Rows.Add("", "赵六", "13900000004", "文三路4号", "王五", "13900000003", "文三路3号");
            var form = new DRARELOR.KDGJPrint.FrmSelectFieldForImportFreeExcel(sheet, columns.ToList());
            Func<string, object> field = name => form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Answering(form, () =>
            {
                ((CheckBox)field("ckUseDefaultSendMan")).Checked = false;
                foreach (string column in columns)
                {
                    ((ListBox)field("lbSource")).SelectedItem = column;
                    ((ListBox)field("lbTarget")).SelectedItem = column;
                    form.GetType().GetMethod("butAdd_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                }
                form.GetType().GetMethod("butImport_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                return true;
            });
            Assert.Equal("1", Query("SELECT COUNT(1) FROM DRARELOR_PRINT_BILL WHERE ORDER_NUMBER = 'DD1'"));
        }
    }
}
