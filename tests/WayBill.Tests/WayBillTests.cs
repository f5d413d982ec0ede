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
                UserConfigHelper.SetValue("DrarelorBill", Database("DRARELOR.Bill"));
                UserConfigHelper.SetValue("DrarelorBackUp", Database("DRARELOR.Backup"));
                BaseSystemInfo.UserInfo = new BaseUserInfo { Id = "1", Code = "001", UserName = "tester", RealName = "测试", CompanyId = "21", CompanyCode = "021", CompanyName = "上海网点", OpenId = "open" };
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
        public void Job1_EnteredBillIsSavedAndListed()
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
        public void Job2_UploadStoresBillsOnTheServerAndCopiesThemToTheBackup()
        {
            var bills = Enumerable.Range(1, 45).Select(i => NewBill("72" + i.ToString("0000000000"))).ToList();
            List<DRARELOR_BILLEntityExtend> uploaded = UploadBill.Upload(bills);
            Assert.Equal(45, uploaded.Count);
            Assert.True(File.Exists(Path.Combine(ServerDir, "pda", "bills", "720000000045.txt")));
            Assert.Equal(45, Count(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection, "SELECT COUNT(*) FROM DRARELOR_BILL WHERE BILL_CODE LIKE '72%'"));
        }

        [Fact]
        public void Job9_ServerKnowsAnUploadedBillOnly()
        {
            UploadBill.Upload(new List<DRARELOR_BILLEntityExtend> { NewBill("730000000001") });
            Assert.True(CommonValidate.ExistServerBill("730000000001"));
            Assert.False(CommonValidate.ExistServerBill("739999999999"));
        }

        [Fact]
        public void Job10_UpgradeAddsTheNewColumnsToAnOldBillDatabaseAndRecordsTheVersion()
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
        public void Job7_UploadedImageBillsAddToTheDaysEnteredCount()
        {
            // The image-entry forms start the day's row on their first load and add each upload's count to it.
            CommonValidate.EnsureTodayEnterLog();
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
    }
}
