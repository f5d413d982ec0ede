using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DotNet.Utilities;
using DRARELOR.WayBill;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using Xunit;

namespace WayBill.Tests
{
    /// <summary>
    /// The waybill client's jobs through its own classes, against the back-end stand-in on a port of this test
    /// and SQLite databases made from the shipped schemas in a temporary folder.
    /// </summary>
    public class WayBillTests
    {
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "WayBillTests" + Guid.NewGuid().ToString("N"));
        private static readonly string ServerDir = Path.Combine(Dir, "server");
        private static readonly object Gate = new object();
        private static bool ready;

        public WayBillTests()
        {
            lock (Gate)
            {
                if (ready) return;
                Directory.CreateDirectory(Dir);
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start(); int port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
                new StubServer.Host(port, ServerDir).Start();
                // The client reads its addresses and database files from the settings (UserConfig.xml of the startup folder).
                BaseSystemInfo.StartupPath = Dir;
                BaseSystemInfo.WebHost = "http://127.0.0.1:" + port + "/";
                UserConfigHelper.SetValue("PDA", "http://127.0.0.1:" + port + "/pda");
                UserConfigHelper.SetValue("BillUrl", "http://127.0.0.1:" + port + "/api_utf8/comInterface");
                UserConfigHelper.SetValue("GetUploadFile", "http://127.0.0.1:" + port + "/UploadFile/api");
                UserConfigHelper.SetValue("GatewayUrl", "http://127.0.0.1:" + port + "/gateway.do");
                UserConfigHelper.SetValue("DrarelorBill", Database("DRARELOR.Bill"));
                UserConfigHelper.SetValue("DrarelorBackUp", Database("DRARELOR.Backup"));
                // The user center the entry window reads its areas and bill-code rules from.
                BaseSystemInfo.UserCenterDbType = CurrentDbType.SQLite;
                BaseSystemInfo.UserCenterDbConnection = Database("DRARELOR.UserCenter.waybill");
                using (var helper = new SqLiteHelper(BaseSystemInfo.UserCenterDbConnection))
                {
                    helper.ExecuteNonQuery("INSERT INTO BaseArea (Id,ParentId,FullName,SimpleSpelling,SortCode,AllowGoodsPay) VALUES"
                        + " ('31',NULL,'上海','sh',1,1),('3101','31','上海市','shs',1,1),('310104','3101','徐汇区','xhq',1,1),"
                        + " ('11',NULL,'北京','bj',2,1),('1101','11','北京市','bjs',1,1),('110108','1101','海淀区','hdq',1,1);"
                        + " INSERT INTO SystemParameter (Id,CategoryCode,ParameterId,ParameterCode,ParameterContent) VALUES ('1','System','DRARELOR','AllBillRule','^7\\d{11}$'),"
                        + " ('2','System','DRARELOR','ElecBill','^73\\d{10}$'), ('3','System','DRARELOR','GoodsPay','^H\\d{9}$'), ('4','System','DRARELOR','ElecBillRange',@range);",
                        // the e-waybill range as the stand-in publishes it
                        new[] { helper.MakeParameter("range", (string)Newtonsoft.Json.Linq.JArray.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerData", "sync", "systemparameter.json"))).FirstOrDefault(p => (string)p["ID"] == "ElecBillRange")?["PARAMETERCONTENT"]) });
                }
                BaseSystemInfo.UserInfo = new BaseUserInfo { Id = "1", Code = "001", UserName = "tester", NickName = "tester", RealName = "测试", CompanyId = "21", CompanyCode = "021", CompanyName = "上海网点", OpenId = "open" };
                ready = true;
            }
        }

        /// <summary>Makes the database from the schema the build copies beside the program; returns its connection string.</summary>
        private static string Database(string name)
        {
            string file = Path.Combine(Dir, name + ".db");
            using (var connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase", name + ".sql"));
                    command.ExecuteNonQuery();
                }
            }
            return "Data Source=" + file;
        }

        private static DRARELOR_BILLEntityExtend NewBill(string code)
        {
            return new DRARELOR_BILLEntityExtend
            {
                BILL_CODE = code, LOAD_DEPARTURE = "上海市徐汇区", SEND_DATE = DateTime.Now, SEND_SITE = "上海网点", SEND_SITE_ID = 21,
                SEND_PROVINCE = "上海", SEND_CITY = "上海市", SEND_COUNTY = "徐汇区", SEND_MAN = "张三", SEND_PHONE = "13800000000", SEND_ADDRESS = "漕溪路1号",
                LOAD_DESTINATION = "北京市海淀区", RECEIVE_PROVINCE = "北京", RECEIVE_CITY = "北京市", RECEIVE_COUNTY = "海淀区", RECEIVE_MAN = "李四",
                RECEIVE_PHONE = "13900000000", RECEIVE_ADDRESS = "中关村1号", GOODS_NAME = "文件", CLASS_TYPE = "", PAYMENT_TYPE = "现金", RETURN_BILL_CODE = "",
                TAKE_MAN_CODE = "", DISP_MAN_CODE = "", CUSTOMER = "", REMARK = "", CreateOn = DateTime.Now, CREATEUSERNAME = "tester", CREATESITE = "021",
                DrarelorBillMessage = new DRARELOR_BILL_MESSAGEEntity { BILL_CODE = code, CREATEUSERNAME = "tester", CREATESITE = "021", CreateOn = DateTime.Now }
            };
        }

        private static int Count(string connection, string sql)
        {
            using (var helper = new SqLiteHelper(connection))
            {
                return Convert.ToInt32(helper.ExecuteScalar(sql));
            }
        }

        [Fact]
        public void EnteredBillIsSavedAndListed()
        {
            var bill = NewBill("710000000001");
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                new DRARELOR_BILLManager(helper).Add(bill, false, false);
            }
            Assert.True(BillHelper.GetBillCount() >= 1);
            Assert.True(BillHelper.DeleteBills(new[] { "710000000001" }));
        }

        [Fact]
        public void CustomerLookUpFindsThePublishedCustomerOfTheSiteByCode()
        {
            Directory.CreateDirectory(Path.Combine(ServerDir, "sync"));
            File.WriteAllText(Path.Combine(ServerDir, "sync", "basecustomer.json"), "[{\"CUSTOMER_CODE\":\"2101\",\"CUSTOMER_NAME\":\"徐汇商行\",\"CUSTOMER_MOBILE\":\"13800000021\",\"SITE_ID\":21},"
                + "{\"CUSTOMER_CODE\":\"2101\",\"CUSTOMER_NAME\":\"别的网点\",\"SITE_ID\":22}]");
            int total;
            DataTable found = CommonValidate.TestPostPageSearchCustomerUser(out total, 1, 20, "2101", null);
            Assert.Equal(1, total);
            Assert.Equal("徐汇商行", found.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_NAME]);
            Assert.Equal("13800000021", found.Rows[0][BASECUSTOMEREntity.FieldCUSTOMER_MOBILE]);
            // 网点录单: the code + Enter takes the customer and disables 运费, drawn greyed; 新增 for the next bill opens it again
            using (var form = new FrmEnterBill())
            using (new Scan.Tests.MessageBoxes(System.Windows.Forms.DialogResult.OK))
            {
                Click(form, "OnToolbarItemClick"); // 新增
                var customer = (System.Windows.Forms.Control)Field(form, "CustomerButton");
                customer.Text = "2101";
                typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(customer, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter) });
                var freight = (DevExpress.XtraEditors.TextEdit)Field(form, "FreightEdit");
                Assert.Equal("徐汇商行", ((System.Windows.Forms.Control)Field(form, "SenderNameText")).Text);
                Assert.False(freight.Enabled);
                Assert.Equal(System.Drawing.SystemColors.Control, freight.InnerControl.BackColor);
                Click(form, "OnToolbarItemClick"); // 新增: the next bill
                Assert.Equal(System.Drawing.SystemColors.Window, freight.InnerControl.BackColor);
            }
        }

        private static object Field(object form, string name)
        {
            return form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
        }

        private static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { form, null });
        }

        [Fact]
        public void BillTypedIntoTheEntryWindowIsSavedWithItsAreaIdsAndListed()
        {
            using (var form = new FrmEnterBill())
            {
                Click(form, "OnToolbarItemClick"); // 新增
                ((System.Windows.Forms.Control)Field(form, "BillCodeEdit")).Text = "740000000001";
                ((System.Windows.Forms.Control)Field(form, "billDate")).Text = DateTime.Now.ToString("yyyy-MM-dd");
                ((System.Windows.Forms.Control)Field(form, "SenderNameText")).Text = "张三";
                var senderPhone = (System.Windows.Forms.Control)Field(form, "SenderPhoneText");
                senderPhone.Text = "13800000000";
                senderPhone.Tag = @"^1\d{10}$~^0\d{9,11}$";
                ((System.Windows.Forms.Control)Field(form, "ReceiverPhoneText")).Tag = senderPhone.Tag;
                ((System.Windows.Forms.Control)Field(form, "SenderAreaLookUp")).Text = "上海-上海市-徐汇区";
                ((System.Windows.Forms.Control)Field(form, "SenderAddressEdit")).Text = "漕溪路100号";
                ((System.Windows.Forms.Control)Field(form, "ReceiverNameText")).Text = "李四";
                ((System.Windows.Forms.Control)Field(form, "ReceiverPhoneText")).Text = "13900000000";
                ((System.Windows.Forms.Control)Field(form, "ReceiverAreaLookUp")).Text = "北京-北京市-海淀区";
                ((System.Windows.Forms.Control)Field(form, "ReceiverAddressText")).Text = "中关村大街1号";
                ((System.Windows.Forms.Control)Field(form, "GoodsNameCombo")).Text = "文件";
                ((System.Windows.Forms.Control)Field(form, "FreightEdit")).Text = "12";
                Click(form, "OnSaveBarButtonItemClick"); // 保存

                using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
                {
                    DataTable saved = helper.Fill("SELECT SEND_PROVI_ID, SEND_COU_ID, RECEIVE_COU_ID, TRAN_FEE FROM DRARELOR_BILL WHERE BILL_CODE = '740000000001'");
                    Assert.Equal(1, saved.Rows.Count);
                    Assert.Equal(new object[] { 31m, 310104m, 110108m, 12m }, saved.Rows[0].ItemArray.Select(Convert.ToDecimal).Cast<object>().ToArray());
                }
                // The list shows the saved bill with its message settings (the columns the edit reads back).
                var listed = (DataTable)((DevExpress.XtraGrid.GridControl)Field(form, "BillGrid")).DataSource;
                Assert.Contains(listed.Rows.Cast<DataRow>(), r => r["BILL_CODE"].ToString() == "740000000001");
                Assert.True(listed.Columns.Contains(DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE));
            }
            Assert.True(BillHelper.DeleteBills(new[] { "740000000001" }));
        }

        [Fact]
        public void ImportedRowsAreSavedLocallyAndRowsBreakingTheBillRuleAreRejected()
        {
            // The rows as the import reads them from the bill template (columns "0".."27").
            var rows = new DataTable();
            for (int i = 0; i < 28; i++) rows.Columns.Add(i.ToString());
            foreach (string[] cells in new[]
            {
                new[] { "750000000001", "", "1", "王五", "13700000000", "上海", "上海市", "徐汇区", "漕溪路200号", "赵六", "13600000000", "北京", "北京市", "海淀区", "中关村大街2号", "文件", "1", "10" },
                new[] { "123", "", "1", "王五", "13700000000", "上海", "上海市", "徐汇区", "漕溪路200号", "孙八", "13400000000", "北京", "北京市", "海淀区", "中关村大街4号", "文件", "2", "12" }
            })
            {
                DataRow row = rows.NewRow();
                for (int i = 0; i < cells.Length; i++) row[i] = cells[i];
                rows.Rows.Add(row);
            }
            var imported = new List<DRARELOR_BILLEntityExtend>();
            var errors = new List<ApplicationErrorInfo>();
            using (var form = new FrmImportData())
            {
                Assert.True(form.ImportToLocal(rows, ref imported, ref errors));
            }
            Assert.Equal(new[] { "750000000001" }, imported.Select(b => b.BILL_CODE));
            Assert.Equal(new[] { "123" }, errors.Select(e => e.BillCode));
            // stored with the creation time a typed bill gets (删除 reads its date)
            Assert.Equal(1, Count(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BILL WHERE BILL_CODE = '750000000001' AND TRAN_FEE = 10 AND date(CREATEON) = date('now','localtime')"));
            // 取消 with it focused reloads it into the entry form as a typed bill
            using (var entry = new FrmEnterBill())
            {
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(entry, "BillGridView");
                ((DevExpress.XtraGrid.GridControl)Field(entry, "BillGrid")).DataSource = ((DataSet)FrmEnterBill.GetSessionInfo()).Tables["table1Name"];
                view.FocusedRowHandle = view.LocateByValue(DRARELOR_BILLEntity.FieldBILL_CODE, "750000000001");
                entry.GetType().GetMethod("LoadBillFromGrid", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(entry, null);
                Assert.Equal("1", ((System.Windows.Forms.Control)Field(entry, "PieceCountEdit")).Text);
            }
            Assert.True(BillHelper.DeleteBills(new[] { "750000000001" }));
        }

        /// <summary>导入客户运单 and 导入打印数据 store each bill's message from its code alone (AddMultiLocalBill): its three SMS types
        /// read back 0, the schema's defaults, which the entry form's reload (取消) reads as numbers.</summary>
        [Fact]
        public void MessageOfAnImportedBillGetsTheDefaultSmsTypes()
        {
            Assert.True(CommonValidate.AddMultiLocalBill(new List<DRARELOR_BILLEntityExtend> { NewBill("770000000001") }));
            Assert.Equal(1, Count(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BILL_MESSAGE WHERE BILL_CODE = '770000000001' AND SEND_SIGN_TYPE = '0' AND DISP_RECEIVE_TYPE = '0' AND DISP_DISPA_TYPE = '0'"));
            Assert.True(BillHelper.DeleteBills(new[] { "770000000001" }));
        }

        /// <summary>取消 (新增, then 是) with the middle of three bills focused reloads that bill, not another.</summary>
        [Fact]
        public void CancelReloadsTheFocusedMiddleBill()
        {
            string[] codes = { "770000000011", "770000000012", "770000000013" };
            Assert.True(CommonValidate.AddMultiLocalBill(codes.Select(c => { var b = NewBill(c); b.FEE_WEIGHT = 1; b.TRAN_FEE = 10; b.INER_NUM = 1; b.STORE_PRICE = 0; b.ORDER_TYPE = 0; return b; }).ToList()));
            using (var entry = new FrmEnterBill())
            using (new Scan.Tests.MessageBoxes(System.Windows.Forms.DialogResult.Yes))
            {
                entry.Show();
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(entry, "BillGridView");
                ((DevExpress.XtraGrid.GridControl)Field(entry, "BillGrid")).DataSource = ((DataSet)FrmEnterBill.GetSessionInfo()).Tables["table1Name"];
                view.FocusedRowHandle = view.LocateByValue(DRARELOR_BILLEntity.FieldBILL_CODE, codes[1]);
                Click(entry, "OnToolbarItemClick"); // 新增
                Click(entry, "OnCancelEditItemClick"); // 取消 → 是
                Assert.Equal(codes[1], ((System.Windows.Forms.Control)Field(entry, "BillCodeEdit")).Text);
            }
            Assert.True(BillHelper.DeleteBills(codes));
        }

        [Fact]
        public void BillPictureIsSentToThePdaInterface()
        {
            string picture = Path.Combine(Dir, "760000000001.jpg");
            using (var bitmap = new System.Drawing.Bitmap(8, 8))
            {
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            var model = new DRARELOR_BILL_PICTUREEntity
            {
                ID = Guid.NewGuid().ToString(), BILL_CODE = "760000000001", PICTURE_PATH = picture, SCAN_DATE = DateTime.Now,
                RECORD_SITE_CODE = "021", RECORD_MAN_CODE = "001"
            };
            Assert.Equal("", new BillPictureUpload.BillPictureUploader().PostPictureXml(model, 2, false));
            Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes(Path.Combine(ServerDir, "pda", "signpictures", "760000000001.jpg")));
        }

        /// <summary>图片上传: 加载图片 goes through the pictures of the work folder, reports what it added and enables 添加 again.</summary>
        [Fact]
        public void BillPictureLoadOfTheWorkFolderRunsThrough()
        {
            string folder = Path.Combine(Dir, "work");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "760000000003.jpg"), new byte[10]);
            using (var form = new FrmBillPicture())
            using (var boxes = new Scan.Tests.MessageBoxes(System.Windows.Forms.DialogResult.OK))
            {
                ((System.Windows.Forms.Control)Field(form, "workFolderEdit")).Text = folder;
                form.GetType().GetMethod("AddPictures", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(object), typeof(EventArgs) }, null)
                    .Invoke(form, new object[] { form, EventArgs.Empty });
                // the closing message was shown and 添加 is enabled again
                Assert.Equal(1, boxes.Answered);
                Assert.True(((DevExpress.XtraBars.BarItem)Field(form, "addButton")).Enabled);
            }
        }

        /// <summary>图片上传: 加载图片 whose commit fails reports the failure, not that the pictures were added.</summary>
        [Fact]
        public void BillPictureLoadWhoseCommitFailsReportsTheFailure()
        {
            string folder = Path.Combine(Dir, "work-read");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "760000000004.jpg"), new byte[10]);
            using (var form = new FrmBillPicture())
            {
                ((System.Windows.Forms.Control)Field(form, "workFolderEdit")).Text = folder;
                // the bill rule as it takes Mono's paths, which have no '\' to cut the file name at
                form.GetType().GetField("currentFolder", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, @"7\d{11}$");
                var texts = WhileTheBillDatabaseIsRead(() => form.GetType().GetMethod("AddPictures", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(object), typeof(EventArgs) }, null)
                    .Invoke(form, new object[] { form, EventArgs.Empty }));
                Assert.Contains(texts, t => t.StartsWith("添加失败"));
            }
        }

        /// <summary>其他单号图片: 加载图片 whose commit fails reports the failure, not that the pictures were added.</summary>
        [Fact]
        public void OtherBillLoadWhoseCommitFailsReportsTheFailure()
        {
            string folder = Path.Combine(Dir, "other-read");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "760000000005.jpg"), new byte[10]);
            using (var helper = new SqLiteHelper(BaseSystemInfo.UserCenterDbConnection))
            {
                // the site, as the sync brings it (the form reads its province)
                helper.ExecuteNonQuery("INSERT OR IGNORE INTO BaseOrganize (Id,Code,FullName,ProvinceId) VALUES ('21','021','上海网点','31')");
            }
            using (var form = new FrmOtherBill())
            {
                ((System.Windows.Forms.Control)Field(form, "WorkFolderEdit")).Text = folder;
                // the bill rule as it takes Mono's paths, which have no '\' to cut the file name at
                form.GetType().GetField("ImagePrefix", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, @"7\d{11}$");
                var texts = WhileTheBillDatabaseIsRead(() => Click(form, "AddThirdBillPictures"));
                Assert.Contains(texts, t => t.StartsWith("添加失败"));
            }
        }

        /// <summary>其他单号图片: 添加 of a picture chosen in the file dialog whose commit fails reports the failure, not that it was added.</summary>
        [Fact]
        public void OtherBillPictureAddedWhoseCommitFailsReportsTheFailure()
        {
            string picture = Path.Combine(Dir, "760000000006.jpg");
            File.WriteAllBytes(picture, new byte[10]);
            using (var helper = new SqLiteHelper(BaseSystemInfo.UserCenterDbConnection))
            {
                helper.ExecuteNonQuery("INSERT OR IGNORE INTO BaseOrganize (Id,Code,FullName,ProvinceId) VALUES ('21','021','上海网点','31')");
            }
            using (var form = new FrmOtherBill())
            using (var choose = new System.Windows.Forms.Timer { Interval = 200 })
            {
                var dialog = Field(form, "openFileDialog");
                // the user types the picture's path into the dialog and presses its open button
                choose.Tick += (s, e) =>
                {
                    if (!((System.Windows.Forms.Form)typeof(System.Windows.Forms.CommonDialog).GetField("form", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog)).Visible) return;
                    ((System.Windows.Forms.Control)typeof(System.Windows.Forms.FileDialog).GetField("fileNameComboBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog)).Text = picture;
                    ((System.Windows.Forms.Button)typeof(System.Windows.Forms.FileDialog).GetField("openSaveButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                };
                choose.Start();
                // (keeping the folder afterwards writes to the same database, still read, and fails too)
                var texts = WhileTheBillDatabaseIsRead(() => Record.Exception(() => Click(form, "UploadPictures")));
                Assert.Contains(texts, t => t.StartsWith("添加失败"));
            }
        }

        /// <summary>图像识别: 修改 of a listed bill that has no local picture fails; it says so and closes its wait form.</summary>
        [Fact]
        public void BillIdentificationUpdateThatFailsReportsTheFailure()
        {
            var texts = new List<string>();
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection))
            {
                // the picture-data table as shipped, with no picture of the bill
                helper.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase", "DRARELOR.BILL.PICTURE.sql")));
            }
            using (var form = new FrmBillIdentification())
            using (AnswerMessageBoxes(texts))
            {
                var rows = new DataTable();
                rows.Columns.Add("BILL_CODE"); rows.Columns.Add("Check", typeof(bool));
                rows.Rows.Add("780000000099", true);
                ((DevExpress.XtraGrid.GridControl)Field(form, "gridControl")).DataSource = rows;
                Click(form, "UpdateBillImage");
                Assert.Contains(texts, t => t.StartsWith("修改失败"));
                Assert.False(((DevExpress.XtraSplashScreen.SplashScreenManager)Field(form, "splashManager")).IsSplashFormVisible);
            }
        }

        /// <summary>Runs a step while another connection reads the bill database, so a commit there fails (after a second),
        /// and answers its message boxes; returns their texts.</summary>
        private static List<string> WhileTheBillDatabaseIsRead(Action step)
        {
            var texts = new List<string>();
            string saved = UserConfigHelper.GetValue("DrarelorBill");
            UserConfigHelper.SetValue("DrarelorBill", saved + ";Default Timeout=1");
            try
            {
                using (var reader = new SQLiteConnection(saved))
                {
                    reader.Open();
                    using (var begin = new SQLiteCommand("BEGIN", reader)) begin.ExecuteNonQuery();
                    using (var read = new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master", reader)) read.ExecuteScalar();
                    using (AnswerMessageBoxes(texts)) step();
                }
            }
            finally
            {
                UserConfigHelper.SetValue("DrarelorBill", saved);
            }
            return texts;
        }

        /// <summary>Answers the message boxes that open (OK) until disposed, keeping their texts.</summary>
        private static System.Windows.Forms.Timer AnswerMessageBoxes(List<string> texts)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box));
                    box.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ALargeBillPictureIsSentScaledDownWhenAsked()
        {
            string picture = Path.Combine(Dir, "760000000002.jpg");
            var random = new Random(7);
            using (var bitmap = new System.Drawing.Bitmap(1200, 900))
            {
                for (int x = 0; x < 1200; x++)
                    for (int y = 0; y < 900; y++)
                        bitmap.SetPixel(x, y, System.Drawing.Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            Assert.True(new FileInfo(picture).Length > 100000);
            var model = new DRARELOR_BILL_PICTUREEntity
            {
                ID = Guid.NewGuid().ToString(), BILL_CODE = "760000000002", PICTURE_PATH = picture, SCAN_DATE = DateTime.Now,
                RECORD_SITE_CODE = "021", RECORD_MAN_CODE = "001"
            };
            Assert.Equal("", new BillPictureUpload.BillPictureUploader().PostPictureXml(model, 2, true));
            byte[] sent = File.ReadAllBytes(Path.Combine(ServerDir, "pda", "signpictures", "760000000002.jpg"));
            // a JPEG that ends where its data ends, scaled to fit 800×600
            Assert.Equal(new byte[] { 0xFF, 0xD9 }, sent.Skip(sent.Length - 2).ToArray());
            using (var stream = new MemoryStream(sent))
            using (var image = System.Drawing.Image.FromStream(stream))
            {
                Assert.True(image.Width <= 800 && image.Height <= 600, image.Width + "×" + image.Height);
            }
        }

        [Fact]
        public void BillReportShowsTheSavedBillWithItsSmsFlags()
        {
            var bill = NewBill("770000000001");
            bill.DrarelorBillMessage.SEND_SIGN_TYPE = 1;
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                new DRARELOR_BILLManager(helper).Add(bill, false, false);
                new DRARELOR_BILL_MESSAGEManager(helper).AddBillMessage(bill.DrarelorBillMessage, helper);
            }
            using (var report = new FrmBillReport("770000000001"))
            {
                report.CreateDocument();
                DataRow shown = ((DataTable)report.DataSource).Rows[0];
                Assert.Equal("是", shown[DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE]);
                Assert.Equal("否", shown[DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE]);
            }
            Assert.True(BillHelper.DeleteBills(new[] { "770000000001" }));
        }

        /// <summary>The printed cells show the bill's own values: 揽件人 its TAKE_MAN (not the freight).</summary>
        [Fact]
        public void BillReportCellsShowTheBillsValues()
        {
            var bill = NewBill("770000000002");
            bill.TAKE_MAN = "王五";
            bill.TRAN_FEE = 12;
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                new DRARELOR_BILLManager(helper).Add(bill, false, false);
                new DRARELOR_BILL_MESSAGEManager(helper).AddBillMessage(bill.DrarelorBillMessage, helper);
            }
            using (var report = new FrmBillReport("770000000002"))
            {
                report.CreateDocument();
                Assert.Equal("770000000002", ((DevExpress.XtraReports.UI.XRControl)Field(report, "xrBillCode")).Text);
                Assert.Equal("王五", ((DevExpress.XtraReports.UI.XRControl)Field(report, "xrTakeMan")).Text);
            }
            Assert.True(BillHelper.DeleteBills(new[] { "770000000002" }));
        }

        [Fact]
        public void UploadStoresBillsOnTheServerAndCopiesThemToTheBackup()
        {
            var bills = Enumerable.Range(1, 45).Select(i => NewBill("72" + i.ToString("0000000000"))).ToList();
            List<DRARELOR_BILLEntityExtend> uploaded = UploadBill.Upload(bills);
            Assert.Equal(45, uploaded.Count);
            Assert.True(File.Exists(Path.Combine(ServerDir, "pda", "bills", "720000000045.txt")));
            Assert.Equal(45, Count(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BILL WHERE BILL_CODE LIKE '72%'"));
        }

        /// <summary>A batch the interface refuses marks its own bills failed, not the bills of the batches it accepted.</summary>
        [Fact]
        public void ARefusedBatchMarksOnlyItsOwnBillsFailed()
        {
            var bills = Enumerable.Range(1, 21).Select(i => NewBill("741" + i.ToString("000000000"))).ToList();
            bills[20].BILL_CODE = " ";  // the second batch, this bill alone, carries no bill code: the interface refuses it
            List<DRARELOR_BILLEntityExtend> uploaded = UploadBill.Upload(bills);
            Assert.Equal(20, uploaded.Count);
            Assert.True(string.IsNullOrEmpty(bills[0].UploadState));
            Assert.False(string.IsNullOrEmpty(bills[20].UploadState));
        }

        [Fact]
        public void BigGoodsUploadedByTheFormReachTheServerWhichThenKnowsTheCode()
        {
            var goods = new DrarelorBigGoodsEntity
            {
                BillCode = "770000000009", SendDate = DateTime.Now, CreateOn = DateTime.Now, SendId = 21, Weight = 60, GoodsNum = 1,
                Length = 100, Breadth = 100, Height = 100, WeightFee = 166.67m, CenteFee = 343.34m, DispProvId = 11, LoadAddr = "北京北京市海淀区中关村1号"
            };
            Assert.False(CommonValidate.ExistServerBigGoods("770000000009"));
            Assert.Single(FrmBigGoods.BigGoodsListCopier.Copy(new List<DrarelorBigGoodsEntity> { goods }));
            Assert.True(File.Exists(Path.Combine(ServerDir, "pda", "bills", "770000000009.txt")));
            Assert.True(CommonValidate.ExistServerBigGoods("770000000009"));
        }

        /// <summary>大货录单 shows its title and captions (the labels beside the fields, the save button).</summary>
        [Fact]
        public void BigGoodsFormShowsItsCaptions()
        {
            using (var form = new FrmBigGoods())
            {
                Assert.Equal("大货录单", form.Text);
                Assert.Equal("运单编号:", ((System.Windows.Forms.Control)Field(form, "billCodeLabel")).Text);
                Assert.Equal("保存本地(&S)", ((System.Windows.Forms.Control)Field(form, "SaveButton")).Text);
            }
        }

        /// <summary>大货录单: a click on a row's tick box ticks that row, whatever was ticked before.</summary>
        [Fact]
        public void BigGoodsTickBoxesTickEachClickedRow()
        {
            using (var form = new FrmBigGoods())
            {
                var view = (DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)Field(form, "BigGoodsBandedView");
                // the tick column as the form's Load adds it
                view.Columns.Add(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn
                {
                    FieldName = "Check", Visible = true, ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit()
                });
                var table = new DataTable();
                table.Columns.Add(DrarelorBigGoodsEntity.FieldBillCode, typeof(string));
                table.Columns.Add("Check", typeof(bool));
                table.Rows.Add("770000000011", DBNull.Value);
                table.Rows.Add("770000000012", DBNull.Value);
                ((DevExpress.XtraGrid.GridControl)Field(form, "BigGoodsGrid")).DataSource = table;
                var click = form.GetType().GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                foreach (int row in new[] { 0, 1 })
                {
                    var e = new DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs(
                        new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0), row, view.Columns["Check"], null);
                    click.Invoke(form, new object[] { view, e });
                }
                Assert.Equal(true, view.GetRowCellValue(0, "Check"));
                Assert.Equal(true, view.GetRowCellValue(1, "Check"));
            }
        }

        /// <summary>大货录单: 取消 (新增, then 是) with the second of three rows focused leaves that row focused.</summary>
        [Fact]
        public void BigGoodsCancelKeepsTheFocusedRow()
        {
            using (var form = new FrmBigGoods())
            using (new Scan.Tests.MessageBoxes(System.Windows.Forms.DialogResult.Yes))
            {
                form.Show();
                var view = (DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)Field(form, "BigGoodsBandedView");
                var table = new DataTable();
                table.Columns.Add(DrarelorBigGoodsEntity.FieldBillCode, typeof(string));
                foreach (string code in new[] { "770000000021", "770000000022", "770000000023" }) table.Rows.Add(code);
                ((DevExpress.XtraGrid.GridControl)Field(form, "BigGoodsGrid")).DataSource = table;
                view.FocusedRowHandle = 1;
                Click(form, "OnAddButtonClick"); // 新增
                Click(form, "OnCancelButtonClick"); // 取消 → 是
                Assert.Equal(1, view.FocusedRowHandle);
            }
        }

        /// <summary>大货录单: a bill ticked in the list the form loads is deleted by 删除.</summary>
        [Fact]
        public void BigGoodsTickedInTheLoadedListIsDeleted()
        {
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                new DrarelorBigGoodsManager(helper).Add(new DrarelorBigGoodsEntity { BillCode = "770000000013", SendDate = DateTime.Now, CreateOn = DateTime.Now, SendId = 21, Weight = 60, GoodsNum = 1 });
            }
            using (var form = new FrmBigGoods())
            using (new Scan.Tests.MessageBoxes(System.Windows.Forms.DialogResult.Yes))
            {
                form.Show();
                var view = (DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)Field(form, "BigGoodsBandedView");
                var check = view.Columns["Check"];
                Assert.NotNull(check);
                int row = Enumerable.Range(0, view.RowCount).First(r => "770000000013".Equals(view.GetRowCellValue(r, DrarelorBigGoodsEntity.FieldBillCode)));
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                form.GetType().GetMethod("OnCellClick", flags).Invoke(form, new object[] { view, new DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs(
                    new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 0, 0, 0), row, check, null) });
                form.GetType().GetMethod("DeleteSelectedBills", flags).Invoke(form, new object[] { form, null });
            }
            Assert.Equal(0, Count(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BIG_GOODS WHERE BILL_CODE = '770000000013'"));
        }

        [Fact]
        public void ServerKnowsAnUploadedBillOnly()
        {
            UploadBill.Upload(new List<DRARELOR_BILLEntityExtend> { NewBill("730000000001") });
            Assert.True(CommonValidate.ExistServerBill("730000000001"));
            Assert.False(CommonValidate.ExistServerBill("739999999999"));
        }

        [Fact]
        public void UpgradeAddsTheNewColumnsToAnOldBillDatabaseAndRecordsTheVersion()
        {
            string old = Path.Combine(Dir, "old.db");
            using (var c = new SQLiteConnection("Data Source=" + old))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "CREATE TABLE DRARELOR_BILL (BILL_CODE VARCHAR2(20)); CREATE TABLE DRARELOR_BILL_PICTURE (ID VARCHAR2(38));"
                        + "CREATE TABLE BaseParameter (Id VARCHAR2(50), CategoryCode VARCHAR2(50), ParameterId VARCHAR2(50), ParameterCode VARCHAR2(50), ParameterContent VARCHAR2(2000), Worked NUMBER(1), Enabled NUMBER(1), DeletionStateCode NUMBER(1), SortCode INTEGER, Description VARCHAR2(200), CreateOn DATE, CreateUserId VARCHAR2(50), CreateBy VARCHAR2(50), ModifiedOn DATE, ModifiedUserId VARCHAR2(50), ModifiedBy VARCHAR2(50));";
                    cmd.ExecuteNonQuery();
                }
            }
            string saved = UserConfigHelper.GetValue("DrarelorBill");
            UserConfigHelper.SetValue("DrarelorBill", "Data Source=" + old);
            try
            {
                Assert.Equal("", SessionServices.DatabaseUpgrader.RunUpgrade());
                using (var helper = new SqLiteHelper("Data Source=" + old))
                {
                    DataTable columns = helper.Fill("PRAGMA table_info(DRARELOR_BILL)");
                    var names = columns.Rows.Cast<DataRow>().Select(r => r["name"].ToString().ToUpperInvariant()).ToList();
                    Assert.Contains("ORDER_TYPE", names);
                    Assert.Contains("SEND_GUID", names);
                }
                Assert.Equal("7.2017.07.31", SessionServices.DatabaseUpgrader.GetDatabaseVersion());
            }
            finally
            {
                UserConfigHelper.SetValue("DrarelorBill", saved);
            }
        }

        [Fact]
        public void UploadedImageBillsAddToTheDaysEnteredCount()
        {
            // The image-entry forms start the day's row on their first load and add each upload's count to it.
            CommonValidate.CheckFirtEnterForToday();
            int before = CommonValidate.GetTodayEnterCount();
            Assert.True(CommonValidate.UpdateEnterCountByDate(DateTime.Now, 3, 1));
            Assert.Equal(before + 3, CommonValidate.GetTodayEnterCount());
        }

        [Fact]
        public void BillCodeRule_EmptyRuleOrCodeNeverMatches()
        {
            Assert.True(CommonValidate.IsBillRule("710000000001", @"^7\d{11}$"));
            Assert.False(CommonValidate.IsBillRule("710000000001", ""));
            Assert.False(CommonValidate.IsBillRule("", @"^7\d{11}$"));
        }

        /// <summary>Image-bill entry: a bill picture recorded by the upload's PictureUpload post is handed out by the
        /// entry's query (and locked to that user), withheld from another user, and handed out again once unlocked.</summary>
        [Fact]
        public void ImageBillQueryHandsOutUploadedPicturesOnce()
        {
            var picture = new DRARELOR_BILL_PICTUREEntity { BILL_CODE = "780000000001", SCAN_DATE = DateTime.Now.AddMinutes(-5), PICTURE_PATH = "http://127.0.0.1/CloudStore/group1/a.jpg" };
            OrderSDK.OrderRequest.Send(Newtonsoft.Json.JsonConvert.SerializeObject(picture), DrarelorInterfaceUrlUtil.GetUploadFile, System.Text.Encoding.UTF8, true, "Test", "PictureUpload", "Test", null);
            DataTable bills = CommonValidate.GetBillByConditionsWithLock(10, DateTime.Now.AddDays(-1), DateTime.Now);
            Assert.Equal("780000000001", bills.Rows[0]["BILL_CODE"]);
            Assert.Equal(picture.PICTURE_PATH, bills.Rows[0]["URL"]);
            var me = BaseSystemInfo.UserInfo;
            try
            {
                BaseSystemInfo.UserInfo = new BaseUserInfo { Id = "2", UserName = "other", NickName = "other", CompanyId = "21", CompanyCode = "021" };
                Assert.Null(CommonValidate.GetBillByConditionsWithLock(10, DateTime.Now.AddDays(-1), DateTime.Now));
                Assert.True(CommonValidate.LockOrUnLockBill(new[] { "780000000001" }, false));
                Assert.Equal(1, CommonValidate.GetBillByConditionsWithLock(10, DateTime.Now.AddDays(-1), DateTime.Now).Rows.Count);
            }
            finally { BaseSystemInfo.UserInfo = me; }
        }

        /// <summary>Image-bill entry: a loaded picture row whose fields are typed in is saved locally by Ctrl+S, with the order type's default 1.</summary>
        [Fact]
        public void ImageBillTypedInIsSavedByCtrlS()
        {
            BaseSystemInfo.UserInfo.Signature = DotNet.Business.ServiceUtil.Sign(BaseSystemInfo.UserInfo); // as the sign-in leaves it
            using (var form = new FrmEnterImageBill())
            {
                Click(form, "OnFormLoad");
                var rows = new DataTable();
                rows.Columns.Add("RN"); rows.Columns.Add("BILL_CODE"); rows.Columns.Add("URL");
                rows.Rows.Add("1", "790000000001", "");
                form.GetType().GetField("billTable", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, rows);
                SaveImageBill(form, "790000000001");
            }
            Assert.Equal(1, Count(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BILL WHERE BILL_CODE = '790000000001' AND SEND_PROVINCE = '上海' AND FEE_WEIGHT = 2 AND ORDER_TYPE = 1"));
            Assert.True(BillHelper.DeleteBills(new[] { "790000000001" }));
        }

        /// <summary>Types an image bill into the loaded form and saves it by Ctrl+S.</summary>
        private static void SaveImageBill(FrmEnterImageBill form, string code)
        {
            System.Windows.Forms.Control C(string n) => (System.Windows.Forms.Control)Field(form, n);
            C("billCodeEdit").Text = code;
            C("sendDateEdit").Text = DateTime.Now.ToString("yyyy-MM-dd");
            C("senderNameEdit").Text = "张三";
            C("sendPhoneEdit").Text = "13800000000";
            C("sendAreaLookUp").Text = "上海-上海市-徐汇区";
            C("addressEdit").Text = "漕溪路100号";
            C("receiveManEdit").Text = "李四";
            C("receivePhoneEdit").Text = "13900000000";
            C("receiveRegionLookup").Text = "北京-北京市-海淀区";
            C("loadDestinationEdit").Text = "中关村大街1号";
            C("goodsNameCombo").Text = "文件";
            C("feeWeightEdit").Text = "2";
            C("storePriceEdit").Text = "0"; // as the row's load leaves it
            // Saving the last row asks whether to submit to the server: answer No, so the bill stays local.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList()
                    .ForEach(f => f.DialogResult = System.Windows.Forms.DialogResult.No);
                timer.Start();
                form.GetType().GetMethod("HandleShortcutKeys", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { form, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control) });
            }
        }

        /// <summary>Image-bill entry: a 收件区域 typed without its city and district is refused by the check, as a 寄件区域 is.</summary>
        [Fact]
        public void ImageBillWithAShortReceiverAreaIsRefused()
        {
            BaseSystemInfo.UserInfo.Signature = DotNet.Business.ServiceUtil.Sign(BaseSystemInfo.UserInfo);
            using (var form = new FrmEnterImageBill())
            {
                Click(form, "OnFormLoad");
                System.Windows.Forms.Control C(string n) => (System.Windows.Forms.Control)Field(form, n);
                C("billCodeEdit").Text = "790000000031";
                C("sendDateEdit").Text = DateTime.Now.ToString("yyyy-MM-dd");
                C("senderNameEdit").Text = "张三";
                C("sendPhoneEdit").Text = "13800000000";
                C("sendAreaLookUp").Text = "上海-上海市-徐汇区";
                C("addressEdit").Text = "漕溪路100号";
                C("receiveManEdit").Text = "李四";
                C("receivePhoneEdit").Text = "13900000000";
                C("receiveRegionLookup").Text = "北京";
                C("loadDestinationEdit").Text = "中关村大街1号";
                C("goodsNameCombo").Text = "文件";
                Assert.False((bool)form.GetType().GetMethod("ValidateBillForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, null));
            }
        }

        /// <summary>Image-bill entry: the 收件员 picked on one bill is not stored with the next bill, saved with 收件员 empty.</summary>
        [Fact]
        public void ImageBillSavedWithNoCourierAfterAPickedOneHasNoCourierCode()
        {
            BaseSystemInfo.UserInfo.Signature = DotNet.Business.ServiceUtil.Sign(BaseSystemInfo.UserInfo);
            using (var form = new FrmEnterImageBill())
            {
                Click(form, "OnFormLoad");
                var rows = new DataTable();
                rows.Columns.Add("RN"); rows.Columns.Add("BILL_CODE"); rows.Columns.Add("URL");
                rows.Rows.Add("1", "790000000011", ""); rows.Rows.Add("2", "790000000012", "");
                form.GetType().GetField("billTable", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, rows);
                var courier = (System.Windows.Forms.Control)Field(form, "takeManEdit");
                courier.Text = "李小红"; courier.Tag = "S001.002"; // as its picker leaves it
                SaveImageBill(form, "790000000011");
                SaveImageBill(form, "790000000012");
            }
            Assert.Equal(1, Count(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BILL WHERE BILL_CODE = '790000000012' AND TAKE_MAN_CODE = ''"));
            Assert.True(BillHelper.DeleteBills(new[] { "790000000011", "790000000012" }));
        }

        /// <summary>Image-bill entry: 关闭 with two of three handed-out bills entered uploads those two and unlocks the third.</summary>
        [Fact]
        public void ImageBillCloseUploadsTheEnteredBillsAndUnlocksTheRest()
        {
            DateTime scanned = DateTime.Now.AddDays(-6);
            string[] codes = { "780000000041", "780000000042", "780000000043" };
            foreach (string code in codes)
            {
                var picture = new DRARELOR_BILL_PICTUREEntity { BILL_CODE = code, SCAN_DATE = scanned, PICTURE_PATH = "http://127.0.0.1/CloudStore/group1/c.jpg" };
                OrderSDK.OrderRequest.Send(Newtonsoft.Json.JsonConvert.SerializeObject(picture), DrarelorInterfaceUrlUtil.GetUploadFile, System.Text.Encoding.UTF8, true, "Test", "PictureUpload", "Test", null);
            }
            DataTable bills = CommonValidate.GetBillByConditionsWithLock(10, scanned.AddMinutes(-1), scanned.AddMinutes(1));
            string[] byRow = bills.Rows.Cast<DataRow>().OrderBy(r => Convert.ToInt32(r["RN"])).Select(r => r["BILL_CODE"].ToString()).ToArray();
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                foreach (string code in byRow.Take(2)) new DRARELOR_BILLManager(helper).Add(NewBill(code), false, false);
            }
            BaseSystemInfo.UserInfo.Signature = DotNet.Business.ServiceUtil.Sign(BaseSystemInfo.UserInfo);
            var flags = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            using (var form = new FrmEnterImageBill())
            using (new Scan.Tests.MessageBoxes(System.Windows.Forms.DialogResult.Yes))
            {
                typeof(FrmEnterImageBill).GetField("billTable", flags).SetValue(null, bills);
                typeof(FrmEnterImageBill).GetField("currentIndex", flags).SetValue(null, 2); // rows 1 and 2 saved, as 保存 leaves it
                ((System.Windows.Forms.Control)Field(form, "enteredCountLabel")).Text = "2";
                ((System.Windows.Forms.Control)Field(form, "imageDateLabel")).Text = "1";
                typeof(FrmEnterImageBill).GetMethod("HandleFormClosing", flags).Invoke(form, new object[] { form, new System.Windows.Forms.FormClosingEventArgs(System.Windows.Forms.CloseReason.UserClosing, false) });
            }
            // Another user's query now gets the unlocked third bill only: the two uploaded ones are received.
            var me = BaseSystemInfo.UserInfo;
            try
            {
                BaseSystemInfo.UserInfo = new BaseUserInfo { Id = "3", UserName = "third", NickName = "third", CompanyId = "21", CompanyCode = "021" };
                DataTable left = CommonValidate.GetBillByConditionsWithLock(10, scanned.AddMinutes(-1), scanned.AddMinutes(1));
                Assert.Equal(new[] { byRow[2] }, left.Rows.Cast<DataRow>().Select(r => r["BILL_CODE"].ToString()));
            }
            finally { BaseSystemInfo.UserInfo = me; }
        }

        /// <summary>Image-bill entry: 关闭 with one of three handed-out bills entered, answered No (upload and close?), leaves the
        /// form open with its bills to go on with.</summary>
        [Fact]
        public void ImageBillCloseAnsweredNoKeepsTheBills()
        {
            var flags = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            var bills = new DataTable();
            bills.Columns.Add("RN"); bills.Columns.Add("BILL_CODE");
            bills.Rows.Add("1", "790000000021"); bills.Rows.Add("2", "790000000022"); bills.Rows.Add("3", "790000000023");
            using (var form = new FrmEnterImageBill())
            using (new Scan.Tests.MessageBoxes(System.Windows.Forms.DialogResult.No))
            {
                typeof(FrmEnterImageBill).GetField("billTable", flags).SetValue(null, bills);
                typeof(FrmEnterImageBill).GetField("currentIndex", flags).SetValue(null, 1); // row 1 saved, as 保存 leaves it
                ((System.Windows.Forms.Control)Field(form, "enteredCountLabel")).Text = "1";
                ((System.Windows.Forms.Control)Field(form, "imageDateLabel")).Text = "2";
                var closing = new System.Windows.Forms.FormClosingEventArgs(System.Windows.Forms.CloseReason.UserClosing, false);
                typeof(FrmEnterImageBill).GetMethod("HandleFormClosing", flags).Invoke(form, new object[] { form, closing });
                Assert.True(closing.Cancel);
                Assert.Same(bills, typeof(FrmEnterImageBill).GetField("billTable", flags).GetValue(null));
                typeof(FrmEnterImageBill).GetField("billTable", flags).SetValue(null, null);
            }
        }

        /// <summary>A key in 物品类型 (a combo box) reaches the form's shortcuts once: F2 (提交) before any query asks once.</summary>
        [Fact]
        public void KeyInTheGoodsComboReachesTheShortcutsOnce()
        {
            BaseSystemInfo.UserInfo.Signature = DotNet.Business.ServiceUtil.Sign(BaseSystemInfo.UserInfo); // as the sign-in leaves it
            using (var form = new FrmEnterImageBill())
            using (var boxes = new Scan.Tests.MessageBoxes(System.Windows.Forms.DialogResult.OK))
            {
                form.Show();
                var rows = new DataTable();
                rows.Columns.Add("RN"); rows.Columns.Add("BILL_CODE");
                form.GetType().GetField("billTable", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, rows);
                var combo = ((DevExpress.XtraEditors.BaseEdit)Field(form, "goodsNameCombo")).InnerControl;
                var key = System.Windows.Forms.Message.Create(combo.Handle, 0x100, (IntPtr)System.Windows.Forms.Keys.F2, IntPtr.Zero); // WM_KEYDOWN
                typeof(System.Windows.Forms.Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(combo, new object[] { key });
                System.Windows.Forms.Application.DoEvents();
                Assert.Equal(1, boxes.Answered); // 请先查询运单信息，后录单
            }
        }

        /// <summary>A workbook (.xls) with the given header row (row 1) and rows starting at the given row.</summary>
        private static string Workbook(string name, string[] header, int firstRow, params string[][] rows)
        {
            var book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            var all = new List<string[]> { header };
            for (int i = 1; i < firstRow; i++) all.Add(new string[0]);
            all.AddRange(rows);
            for (int r = 0; r < all.Count; r++)
            {
                var row = sheet.CreateRow(r);
                for (int c = 0; c < all[r].Length; c++) row.CreateCell(c).SetCellValue(all[r][c]);
            }
            string file = Path.Combine(Dir, name + ".xls");
            using (var stream = File.Create(file)) book.Write(stream);
            return file;
        }

        /// <summary>下载导入模板: the shipped Template/ImportBill.xls has the 25 columns 导入运单 checks, and a copy filled from
        /// its fourth row is read (.xls) and imported as bills.</summary>
        [Fact]
        public void ImportTemplate_FilledTemplateIsReadAndImported()
        {
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "ImportBill.xls");
            DataTable header = ExcelHelper.ExcelToDataTableSheetIndex(template, 0, 0);
            Assert.Equal(25, header.Columns.Count);
            Assert.Equal("运单编号", header.Columns[0].Caption);
            Assert.Equal("短信状态（填写“是”或者“否”）", header.Columns[24].Caption);
            string filled = Workbook("filled", header.Columns.Cast<DataColumn>().Select(c => c.Caption).ToArray(), 3,
                new[] { "760000000001", "", "1", "王五", "13700000000", "上海", "上海市", "徐汇区", "漕溪路200号", "赵六", "13600000000", "北京", "北京市", "海淀区", "中关村大街2号", "文件", "1", "10" });
            DataTable rows = ExcelHelper.ExcelToDataTable(filled, 28, 0, 3);
            Assert.Equal(1, rows.Rows.Count);
            var imported = new List<DRARELOR_BILLEntityExtend>();
            var errors = new List<ApplicationErrorInfo>();
            using (var form = new FrmImportData())
            {
                Assert.True(form.ImportToLocal(rows, ref imported, ref errors));
            }
            Assert.Equal(1, Count(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BILL WHERE BILL_CODE = '760000000001' AND TRAN_FEE = 10"));
            Assert.True(BillHelper.DeleteBills(new[] { "760000000001" }));
        }

        /// <summary>导入运单 (保存数据): of a filled template, the good row is stored and the row whose bill code breaks the rule is
        /// listed in the error window (错误信息) once the codes have been checked.</summary>
        [Fact]
        public void ImportTemplate_RejectedRowIsListedInTheErrorWindow()
        {
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template", "ImportBill.xls");
            string[] header = ExcelHelper.ExcelToDataTableSheetIndex(template, 0, 0).Columns.Cast<DataColumn>().Select(c => c.Caption).ToArray();
            string[] row = { "", "", "1", "王五", "13700000000", "上海", "上海市", "徐汇区", "漕溪路200号", "赵六", "13600000000", "北京", "北京市", "海淀区", "中关村大街2号", "文件", "1", "10" };
            string file = Workbook("errors", header, 3, new[] { "760000000002" }.Concat(row.Skip(1)).ToArray(), new[] { "12AB" }.Concat(row.Skip(1)).ToArray());
            FrmImportError shown = null;
            using (var form = new FrmImportData())
            {
                IntPtr handle = form.Handle;
                ((System.Windows.Forms.Control)Field(form, "filePathEdit")).Text = file;
                Click(form, "OnImportClick");
                for (DateTime until = DateTime.Now.AddSeconds(30); shown == null && DateTime.Now < until; System.Threading.Thread.Sleep(50))
                {
                    System.Windows.Forms.Application.DoEvents();
                    shown = System.Windows.Forms.Application.OpenForms.OfType<FrmImportError>().FirstOrDefault();
                }
                Assert.NotNull(shown);
                Assert.True(shown.Visible);
                Assert.Equal(new[] { "12AB" }, shown.ErrorList.Select(e => e.BillCode));
                shown.Close();
            }
            Assert.True(BillHelper.DeleteBills(new[] { "760000000002" }));
        }

        /// <summary>导入打印数据: a workbook with the header the import lists is read with those column names and its row
        /// imported as a bill.</summary>
        [Fact]
        public void PrintDataImport_WorkbookWithTheListedHeaderIsImported()
        {
            string[] header =
            {
                "收件人姓名", "收件电话", "收件省份", "收件城市", "收件区县", "收件人详细地址", "大头笔", "单号", "订单号", "到付款", "代收货款", "收件人单位",
                "目的地", "收件人邮编", "发件人姓名", "发件电话", "始发地", "发件省份", "发件城市", "发件区县", "发件详细地址", "发件日期", "发件网点", "发件单位", "发件部门", "发件邮编", "创建时间",
                "物品类型", "长", "宽", "高", "重量", "付款方式", "运费", "数量", "电子面单类型", "打印状态1", "打印状态", "备注"
            };
            string file = Workbook("print", header, 1,
                new[] { "赵六", "13600000000", "北京", "北京市", "海淀区", "中关村大街2号", "", "780000000031", "", "", "", "", "", "", "王五", "13700000000", "", "上海", "上海市", "徐汇区", "漕溪路200号",
                        "", "", "", "", "", "", "文件", "", "", "", "1", "", "10" });
            DataTable rows = ExcelHelper.ExcelToDataTable(file, 36, 0, 1);
            Assert.Equal(header, rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            var imported = new List<DRARELOR_BILLEntityExtend>();
            var errors = new List<ApplicationErrorInfo>();
            using (var form = new FrmImportDataByDRARELORPrint())
            {
                form.ImportToLocal(rows, ref imported, ref errors);
            }
            Assert.Empty(errors.Select(e => e.ErrorInfo));
            Assert.Equal(1, Count(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BILL WHERE BILL_CODE = '780000000031' AND RECEIVE_MAN = '赵六'"));
            Assert.True(BillHelper.DeleteBills(new[] { "780000000031" }));
        }

        /// <summary>导入打印数据: an e-waybill row whose 到付款 is not a number is listed as an error and not stored (it was
        /// stored with no amount to collect).</summary>
        [Fact]
        public void PrintDataImport_ToPaymentThatIsNoNumberIsRejected()
        {
            string[] header =
            {
                "收件人姓名", "收件电话", "收件省份", "收件城市", "收件区县", "收件人详细地址", "大头笔", "单号", "订单号", "到付款", "代收货款", "收件人单位",
                "目的地", "收件人邮编", "发件人姓名", "发件电话", "始发地", "发件省份", "发件城市", "发件区县", "发件详细地址", "发件日期", "发件网点", "发件单位", "发件部门", "发件邮编", "创建时间",
                "物品类型", "长", "宽", "高", "重量", "付款方式", "运费", "数量", "电子面单类型", "打印状态1", "打印状态", "备注"
            };
            string file = Workbook("printpay", header, 1,
                new[] { "赵六", "13600000000", "北京", "北京市", "海淀区", "中关村大街2号", "", "730000000051", "", "十元", "", "", "", "", "王五", "13700000000", "", "上海", "上海市", "徐汇区", "漕溪路200号",
                        "", "", "", "", "", "", "文件", "", "", "", "1", "", "10" });
            DataTable rows = ExcelHelper.ExcelToDataTable(file, 39, 0, 1);
            var imported = new List<DRARELOR_BILLEntityExtend>();
            var errors = new List<ApplicationErrorInfo>();
            using (var form = new FrmImportDataByDRARELORPrint())
            {
                form.ImportToLocal(rows, ref imported, ref errors);
            }
            Assert.Contains(errors, e => e.ErrorInfo.Contains("到付款"));
            Assert.Equal(0, Count(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BILL WHERE BILL_CODE = '730000000051'"));
        }

        /// <summary>打印 in the print view: the bills it shows are printed, a page into PrintSpool/.</summary>
        [Fact]
        public void BillPrintViewPrintsItsBillsToTheSpool()
        {
            var bills = new DataTable();
            bills.Columns.Add("BILL_CODE"); bills.Columns.Add("RECEIVE_MAN");
            bills.Rows.Add("710000000021", "李四"); bills.Rows.Add("710000000022", "赵六");
            string spool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintSpool");
            var before = Directory.Exists(spool) ? Directory.GetFiles(spool) : new string[0];
            using (var form = new DRARELOR.BillPrint.FrmBillPrintView(bills, false))
            {
                form.Show();
                ((DevExpress.XtraEditors.SimpleButton)Field(form, "PrintButton")).PerformClick();
            }
            string page = File.ReadAllText(Directory.GetFiles(spool).Except(before).Single());
            Assert.Contains("710000000021", page);
            Assert.Contains("710000000022", page);
        }
        /// <summary>导入客户运单: the order workbook 快递管家 exports (订单补打's 导出: an .xlsx workbook under an .xls name), which
        /// the import's opening notice asks for, is read and imported by its column names (an e-waybill number passes by the range the stand-in publishes).</summary>
        [Fact]
        public void CustomerImport_OrdersExportedByKdgjAreImported()
        {
            DateTime started = DateTime.Now.AddSeconds(-1);
            var order = new DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity
            {
                TID = "T41", BILL_CODE = "730000000041", SEND_MAN = "王五", SEND_MOBILE = "13700000000", SEND_PROVINCE = "上海", SEND_CITY = "上海市",
                SEND_COUNTY = "徐汇区", SEND_ADDRESS = "漕溪路200号", REC_MAN = "赵六", REC_MOBILE = "13600000000", REC_PROVINCE = "北京", REC_CITY = "北京市",
                REC_COUNTY = "海淀区", REC_ADDRESS = "中关村大街2号"
            };
            DRARELOR.KDGJPrint.Utilities.ExcelHlHepers.getSelectServiceTable("客户运单", null, -1, null, null, new List<DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity> { order });
            string file = Directory.GetFiles(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZTOKHPrint"), "客户运单*", SearchOption.AllDirectories)
                .Single(f => File.GetLastWriteTime(f) >= started);
            DataTable rows = ExcelHelper.ExcelToDataTable(file, 30, 0, 1);
            File.Delete(file);
            var imported = new List<DRARELOR_BILLEntityExtend>();
            var errors = new List<ApplicationErrorInfo>();
            using (var form = new FrmImportDataDRARELORCustomer())
            {
                form.ImportToLocal(rows, ref imported, ref errors);
            }
            Assert.Empty(errors.Select(e => e.ErrorInfo));
            Assert.Equal(1, Count(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BILL WHERE BILL_CODE = '730000000041' AND RECEIVE_CITY = '北京市' AND SEND_MAN = '王五'"));
            Assert.True(BillHelper.DeleteBills(new[] { "730000000041" }));
        }

        /// <summary>淘宝运单导入: a code the order interface holds no order for still counts, so the run finishes (查询 enabled again).</summary>
        [Fact]
        public void TaoBaoImportOfACodeWithNoOrderFinishes()
        {
            using (var form = new FrmImportTaoBaoData())
            {
                IntPtr handle = form.Handle;
                ((System.Windows.Forms.Control)Field(form, "billsMemo")).Text = "760000000001";
                form.GetType().GetMethod("ImportBills", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
                var query = (DevExpress.XtraBars.BarButtonItem)Field(form, "queryButton");
                DateTime until = DateTime.Now.AddSeconds(20);
                while (!query.Enabled && DateTime.Now < until)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.True(query.Enabled);
            }
        }

        [Fact]
        public void ThirdBillIsReadAndUpdatedByItsBillCode()
        {
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                var manager = new DrarelorOrderThirdBillManager { DbHelper = helper };
                // stored as the third-bill form stores a picked picture
                manager.Add(new DrarelorOrderThirdBillEntity { BillCode = "720000000051", PicType = 1, CreateOn = DateTime.Now, CreateUserId = "1", SendSite = "上海网点" }, false, false);
                var entity = manager.GetObject("720000000051");
                Assert.NotNull(entity);
                entity.BlStatus = 1;
                Assert.Equal(1, manager.Update(entity));
                Assert.Equal(1, manager.Delete("720000000051"));
            }
        }

        [Fact]
        public void BillPictureCheckAnswersForThePictureNotTheBill()
        {
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                new DRARELOR_BILLManager(helper).Add(NewBill("720000000061"), false, false);
                var manager = new DRARELOR_BILL_PICTUREManager(helper);
                manager.Add(new DRARELOR_BILL_PICTUREEntity { ID = Guid.NewGuid().ToString(), BILL_CODE = "720000000062", SCAN_DATE = DateTime.Now, RECORD_SITE_CODE = "021", RECORD_MAN_CODE = "001" });
                Assert.False(manager.ExistLocalBillPicture("720000000061"));
                Assert.True(manager.ExistLocalBillPicture("720000000062"));
                manager.DeleteBillPicture("720000000062");
            }
            Assert.True(BillHelper.DeleteBills(new[] { "720000000061" }));
        }

        /// <summary>Deleting a code that is not stored changes no row and leaves the bill database open to the next save.</summary>
        [Fact]
        public void DeletingACodeThatIsNotStoredLeavesTheNextBillSavable()
        {
            Assert.False(CommonValidate.DeleteBill(new[] { "720000000071" }));
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                new DRARELOR_BILLManager(helper).Add(NewBill("720000000071"), false, false);
            }
            Assert.True(CommonValidate.DeleteBill(new[] { "720000000071" }));
        }

        /// <summary>Sub-bills given to a bill that had none (its 件数 raised on edit) are stored.</summary>
        [Fact]
        public void SubBillsOfABillThatHadNoneAreStored()
        {
            var subs = new[] { "720000000081A", "720000000081B" }.Select(code => new DRARELOR_BILL_SUBEntity { BILL_CODE = "720000000081", SUB_CODE = code, CREATE_DATE = DateTime.Now, SITE_ID = 21, SITE_NAME = "上海网点" }).ToList();
            Assert.True(CommonValidate.UpdateSubBill(subs));
            Assert.Equal(2, Count(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BILL_SUB WHERE BILL_CODE = '720000000081'"));
            Assert.True(CommonValidate.DeleteBill(new[] { "720000000081" }));
        }

        [Fact]
        public void BigGoodsWeightRule1008RoundsUpDownOrToTheHalf()
        {
            // carry 0.7, discard 0.2: a fraction above 0.7 rounds up, below 0.2 down, between them to .5
            Assert.Equal(4m, PriceHelper.GetActuWeight("1008", 3.9m, 0.7m, 0.2m));
            Assert.Equal(3m, PriceHelper.GetActuWeight("1008", 3.1m, 0.7m, 0.2m));
            Assert.Equal(3.5m, PriceHelper.GetActuWeight("1008", 3.4m, 0.7m, 0.2m));
        }

        /// <summary>导入客户运单: the to-payment (到付金额) of an imported e-waybill order is stored with the bill.</summary>
        [Fact]
        public void CustomerImport_ToPaymentOfAnOrderIsStored()
        {
            DateTime started = DateTime.Now.AddSeconds(-1);
            var order = new DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity
            {
                TID = "T42", BILL_CODE = "730000000042", SEND_MAN = "王五", SEND_MOBILE = "13700000000", SEND_PROVINCE = "上海", SEND_CITY = "上海市",
                SEND_COUNTY = "徐汇区", SEND_ADDRESS = "漕溪路200号", REC_MAN = "赵六", REC_MOBILE = "13600000000", REC_PROVINCE = "北京", REC_CITY = "北京市",
                REC_COUNTY = "海淀区", REC_ADDRESS = "中关村大街2号", COLLECTION_MONEY = "0", TOPAY_MONEY = "12"
            };
            DRARELOR.KDGJPrint.Utilities.ExcelHlHepers.getSelectServiceTable("客户运单", null, -1, null, null, new List<DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity> { order });
            string file = Directory.GetFiles(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZTOKHPrint"), "客户运单*", SearchOption.AllDirectories)
                .Single(f => File.GetLastWriteTime(f) >= started);
            DataTable rows = ExcelHelper.ExcelToDataTable(file, 30, 0, 1);
            File.Delete(file);
            var imported = new List<DRARELOR_BILLEntityExtend>();
            var errors = new List<ApplicationErrorInfo>();
            using (var form = new FrmImportDataDRARELORCustomer())
            {
                form.ImportToLocal(rows, ref imported, ref errors);
            }
            Assert.Empty(errors.Select(e => e.ErrorInfo));
            Assert.Equal(1, Count(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BILL WHERE BILL_CODE = '730000000042' AND TOPAYMENT = 12 AND PAYMENT_TYPE = '到付'"));
            Assert.True(BillHelper.DeleteBills(new[] { "730000000042" }));
        }

        /// <summary>An upload state written under a culture whose dates read 12/21/2026 9:05:00 AM keeps its upload date.</summary>
        [Fact]
        public void UploadStateIsStoredWithItsDateUnderAUsCulture()
        {
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                new DRARELOR_BILLManager(helper).Add(NewBill("720000000091"), false, false);
            }
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                Assert.True(CommonValidate.UpdateLocalBillState(new[] { "720000000091" }, "上传成功"));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(1, Count(DrarelorDataBaseUtil.DrarelorBillSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BILL WHERE BILL_CODE = '720000000091' AND date(UPLOADDATE) = date('now','localtime')"));
            Assert.True(CommonValidate.DeleteBill(new[] { "720000000091" }));
        }

        /// <summary>Cutting All out of a label picture keeps the three crops, one file each.</summary>
        [Fact]
        public void CutOfAllRegionsKeepsEachCrop()
        {
            string root = Path.Combine(Dir, "cut" + Guid.NewGuid().ToString("N"));
            string source = Path.Combine(Dir, "label" + Guid.NewGuid().ToString("N") + ".jpg");
            using (var picture = new System.Drawing.Bitmap(938, 540))
            {
                picture.Save(source, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            CutImageHelper.CutImageForDrarelor(source, Path.Combine(root, "CutImage"), "720000000101.jpg", CutImageHelper.DrarelorPicLocation.All);
            Assert.Equal(3, Directory.GetFiles(root, "*", SearchOption.AllDirectories).Length);
        }

        /// <summary>An upload of more than 20 bills posts them all, 20 to a request.</summary>
        [Fact]
        public void UploadOfMoreThanTwentyBillsPostsEveryPage()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start(); int port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            var posted = new List<int>();
            var field = typeof(UploadBillNew).GetField("urlAddr", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object address = field.GetValue(null);
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                new System.Threading.Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = listener.GetContext();
                            using (var reader = new StreamReader(context.Request.InputStream))
                            {
                                lock (posted) posted.Add(Newtonsoft.Json.Linq.JObject.Parse(reader.ReadToEnd())["dataList"].Count());
                            }
                            byte[] answer = System.Text.Encoding.UTF8.GetBytes("{}");
                            context.Response.OutputStream.Write(answer, 0, answer.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception)
                    {
                        // the listener was stopped
                    }
                }) { IsBackground = true }.Start();
                field.SetValue(null, "http://127.0.0.1:" + port + "/api_utf8/SortService");
                try
                {
                    UploadBillNew.Upload(Enumerable.Range(1, 21).Select(i => NewBill("7800000000" + i.ToString("00"))).ToList());
                }
                finally
                {
                    field.SetValue(null, address);
                    listener.Stop();
                }
            }
            lock (posted) Assert.Equal(new[] { 20, 1 }, posted);
        }
    }
}
