using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DotNet.Utilities;
using DRARELOR.TelmeRen;
using StubServer;
using Xunit;

namespace TelmeRen.Tests
{
    /// <summary>The web-subsystem shell's jobs through its own classes, against the back-end stand-in on port 18793.</summary>
    public class TelmeRenTests
    {
        private const int Port = 18793;
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "telmeren-tests-" + Guid.NewGuid().ToString("N"));

        static TelmeRenTests()
        {
            new Host(Port, Path.Combine(Dir, "ServerData")).Start();
            BaseSystemInfo.WebHost = "http://127.0.0.1:" + Port + "/";
            BaseSystemInfo.OnInternet = true;
            BaseSystemInfo.UserInfo = new BaseUserInfo { Id = "1001", Code = "1001", RealName = "张三", CompanyId = "12345", CompanyCode = "S001", OpenId = "open-1001" };
            BaseSystemInfo.UserIsLogOn = true;
        }

        private static string CreateDb(string name)
        {
            string connection = "Data Source=" + Path.Combine(Dir, Guid.NewGuid().ToString("N") + "." + name + ".db");
            using (var conn = new SQLiteConnection(connection))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase", name + ".sql"));
                cmd.ExecuteNonQuery();
            }
            return connection;
        }

        private static object Scalar(string connection, string sql)
        {
            using (var conn = new SQLiteConnection(connection))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void SyncPullsTheTrucksModifiedSinceTheWatermark()
        {
            string truckDb = CreateDb("DRARELOR.TruckWeight");
            string sync = Path.Combine(Dir, "ServerData", "sync");
            Directory.CreateDirectory(sync);
            File.WriteAllText(Path.Combine(sync, "drarelor_truck.json"),
                "[{\"Id\":1,\"TRUCK_NUMBER\":\"沪A00001\",\"TARE_WEIGHT\":3.5,\"MODIFIEDON\":\"2009-01-01 08:00:00\"}," +
                " {\"Id\":2,\"TRUCK_NUMBER\":\"沪A00002\",\"TARE_WEIGHT\":4.0,\"MODIFIEDON\":\"2016-01-01 08:00:00\"}]");

            int rows = Synchronous.SynchronousTable(BaseSystemInfo.WebHost + "WebAPIV42/API/Synchronous/GetTopLimitTable", "ZTM", "DRARELOR_TRUCK",
                new[] { "Id" }, new DateTime(2010, 1, 1), CurrentDbType.SQLite, truckDb, "DRARELOR_TRUCK", 2000, true);

            Assert.Equal(1, rows);
            Assert.Equal("沪A00002", Scalar(truckDb, "SELECT TRUCK_NUMBER FROM DRARELOR_TRUCK"));
        }

        [Fact]
        public void SyncPullsFromTheServerTheUserPicked()
        {
            string truckDb = CreateDb("DRARELOR.TruckWeight");
            string sync = Path.Combine(Dir, "ServerData", "sync");
            Directory.CreateDirectory(sync);
            File.WriteAllText(Path.Combine(sync, "drarelor_truck.json"),
                "[{\"Id\":3,\"TRUCK_NUMBER\":\"沪A00003\",\"TARE_WEIGHT\":3.0,\"MODIFIEDON\":\"2016-01-01 08:00:00\"}]");
            // 数据同步's server buttons each pass their own address; the default address answers nothing here
            string picked = BaseSystemInfo.WebHost + "WebAPIV42/API/Synchronous/GetTopLimitTable";
            string webHost = BaseSystemInfo.WebHost;
            BaseSystemInfo.WebHost = "http://127.0.0.1:1/";
            try
            {
                Assert.Equal(1, Synchronous.SynchronousTable(picked, "ZTM", "DRARELOR_TRUCK", new[] { "Id" }, new DateTime(2010, 1, 1),
                    CurrentDbType.SQLite, truckDb, "DRARELOR_TRUCK", 2000, true));
            }
            finally
            {
                BaseSystemInfo.WebHost = webHost;
            }
            Assert.Equal("沪A00003", Scalar(truckDb, "SELECT TRUCK_NUMBER FROM DRARELOR_TRUCK"));
        }

        [Fact]
        public void SyncFillsTheShiftTableFromThePublishedShifts()
        {
            string userCenter = CreateDb("DRARELOR.UserCenter");
            string sync = Path.Combine(Dir, "ServerData", "sync");
            Directory.CreateDirectory(sync);
            File.WriteAllText(Path.Combine(sync, "itemsztoclass.json"), "[{\"ID\":1,\"ITEMCODE\":\"1\",\"ITEMNAME\":\"一班\",\"ITEMVALUE\":\"1\",\"ENABLED\":1}]");

            Synchronous.SynchronousTable(BaseSystemInfo.WebHost + "WebAPIV42/API/Synchronous/GetTopLimitTable", "UserCenter", "ItemsDrarelorClass",
                new[] { "Id" }, new DateTime(2014, 1, 1), CurrentDbType.SQLite, userCenter, "ItemsDrarelorClass", 200, true);

            Assert.Equal("一班", Scalar(userCenter, "SELECT ITEMNAME FROM ItemsDrarelorClass"));
        }

        [Fact]
        public void MenuChecksChangeTheRibbonOnTheWindowsThread()
        {
            var threads = new List<int>();
            using (var form = new FrmRibbonMain())
            {
                form.Show();
                Action<Control> hook = null;
                hook = c =>
                {
                    if (c is ToolStrip strip)
                        foreach (ToolStripItem item in strip.Items) item.EnabledChanged += (s, e) => { lock (threads) threads.Add(Thread.CurrentThread.ManagedThreadId); };
                    foreach (Control child in c.Controls) hook(child);
                };
                hook(form);
                form.CheckMenu();
                for (DateTime end = DateTime.Now.AddSeconds(3); DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
            }
            Assert.NotEmpty(threads);
            Assert.All(threads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id));
        }

        [Fact]
        public void WebModuleIsDeniedByTheUsersDenyCode()
        {
            File.WriteAllText(Path.Combine(Dir, "ServerData", "permissions.json"), "{\"1001\":[\"OA.Deny\"]}");
            using (var form = new FrmRibbonMain())
            {
                MethodInfo checkPermission = typeof(FrmRibbonMain).GetMethod("CheckPermission", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.True((bool)checkPermission.Invoke(form, new object[] { "OA", "OA", false }));
                Assert.False((bool)checkPermission.Invoke(form, new object[] { "Search", "查件", false }));
            }
        }

        [Fact]
        public void ReceiptSyncAndTruckButtonsFollowTheModulesTheUserCentreGivesTheUser()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "ServerData", "usercenter"));
            File.WriteAllText(Path.Combine(Dir, "ServerData", "usercenter", "modules.json"), "{\"1001\":[" + string.Join(",",
                new[] { "FrmReceiptEntry", "FrmSynchronous", "FrmTruckTare", "FrmTruckWeight", "FrmHuiPi" }.Select(f => "{\"PermissionItemCode\":\"" + f + "\",\"FormName\":\"" + f + "\"}")) + "]}");
            // the receipt and weighing buttons also need their databases beside the program
            string startup = Path.Combine(Dir, "startup");
            Directory.CreateDirectory(Path.Combine(startup, "DataBase"));
            File.WriteAllText(Path.Combine(startup, "DataBase", "DRARELOR.Sign.db"), "");
            File.WriteAllText(Path.Combine(startup, "DataBase", "DRARELOR.TruckWeight.db"), "");
            string oldStartup = BaseSystemInfo.StartupPath;
            BaseUserInfo user = BaseSystemInfo.UserInfo;
            BaseSystemInfo.StartupPath = startup;
            try
            {
                using (var form = new FrmRibbonMain())
                {
                    Func<bool[]> check = () =>
                    {
                        typeof(FrmRibbonMain).GetMethod("RunMenuChecks", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                        form.AfterSynchronous();
                        return new[] { "ribbonButton66", "ribbonButton03", "aboutItem", "helpItem", "refreshItem" }
                            .Select(name => ((BarButtonItem)typeof(FrmRibbonMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Enabled).ToArray();
                    };
                    Assert.All(check(), Assert.True);
                    BaseSystemInfo.UserInfo = new BaseUserInfo { Id = "1002", Code = "1002", CompanyId = "12345" };
                    Assert.All(check(), Assert.False);
                }
            }
            finally
            {
                BaseSystemInfo.StartupPath = oldStartup;
                BaseSystemInfo.UserInfo = user;
            }
        }

        [Fact]
        public void RibbonButtonOpensTheWaybillEntryForm()
        {
            using (var form = new FrmRibbonMain())
            {
                form.Show();
                var button = (BarButtonItem)typeof(FrmRibbonMain).GetField("ribbonButton48", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                button.PerformClick();
                Assert.True(DRARELOR.WayBill.FrmEnterBill.IsOpen);
                foreach (Form open in Application.OpenForms) if (open is DRARELOR.WayBill.FrmEnterBill) { open.Close(); break; }
            }
        }

        [Fact]
        public void WebModuleHandsItsAddressWithTheUsersParametersToTheDesktopsOpener()
        {
            // xdg-open hands the address to $BROWSER where no desktop is running: here a script that records it
            string browser = Path.Combine(Dir, "browser.sh"), opened = Path.Combine(Dir, "opened.txt");
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
            Process.Start("chmod", "+x " + browser).WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", browser);
            BaseSystemInfo.UserInfo.Signature = DotNet.Business.ServiceUtil.Sign(BaseSystemInfo.UserInfo); // as the sign-in leaves it
            using (var form = new FrmRibbonMain())
            {
                foreach (string name in new[] { "ribbonButton70", "ribbonButton97" }) // 账单 names the user itself; CRM doesn't
                    ((BarButtonItem)typeof(FrmRibbonMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();
            }
            for (DateTime end = DateTime.Now.AddSeconds(10); (!File.Exists(opened) || File.ReadAllLines(opened).Length < 2) && DateTime.Now < end; Thread.Sleep(100)) { }
            string[] addresses = File.ReadAllLines(opened).OrderBy(a => a).ToArray();
            Assert.Equal("http://bills.parcel.example/bill.aspx?OpenId=open-1001", addresses[0]);
            Assert.StartsWith("http://crm.parcel.example/Login/LoginByOpenId?OpenId=open-1001&AuthorizationCode=", addresses[1]);
        }

        [Fact]
        public void ProblemReminderListsTheSitesOpenProblemParcelsOnceTheUserParameterTurnsItOn()
        {
            string userCenter = CreateDb("DRARELOR.UserCenter");
            Scalar(userCenter, "INSERT INTO BaseParameter (Id, CategoryCode, ParameterId, ParameterCode, ParameterContent) VALUES ('r1', 'User', '1001', 'ProblemRemind', 'True')");
            BaseSystemInfo.UserCenterDbConnection = userCenter;
            string remind = Path.Combine(Dir, "ServerData", "remind");
            Directory.CreateDirectory(remind);
            File.WriteAllText(Path.Combine(remind, "problems.json"),
                "[{\"siteId\":\"12345\",\"billCode\":\"700000000001\",\"problem\":\"破损\",\"handled\":false}," +
                " {\"siteId\":\"12345\",\"billCode\":\"700000000002\",\"problem\":\"地址不详\",\"handled\":true}," +
                " {\"siteId\":\"54321\",\"billCode\":\"700000000003\",\"problem\":\"破损\",\"handled\":false}]");
            // as the shell's App.config does: the reminder services are reached through the stand-in as a proxy
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + Port);
            Remind.ProblemRemind = null;

            Assert.Equal("1 件未处理：700000000001 破损", new Remind().GetManRemind());
        }

        [Fact]
        public void CalculatorComputesTheExpression()
        {
            Assert.Equal("9", DRARELOR.Calculator.MainForm.Calculate("(1+2)*3"));
        }
    }
}
