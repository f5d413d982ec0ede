using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DotNet.Utilities;
using DRARELOR.GatewayAgent;
using DRARELOR.JaltaRa;
using Xunit;

namespace Shell.Tests
{
    /// <summary>The shell's jobs through its own classes, against the stand-in: data pulls, permission checks, the ribbon's waybill form.</summary>
    public class ShellMainTests
    {
        private static readonly string dir;

        // each test works in a folder holding the EnvConfig (the receipt tests in the tests' own folder)
        public ShellMainTests() { Environment.CurrentDirectory = dir; }

        static ShellMainTests()
        {
            ShellFixture.Start();
            // the gateway and permission addresses come from EnvConfig in the working folder (019 EnvConfigHelper)
            dir = Path.Combine(ShellFixture.Dir, "cwd");
            Directory.CreateDirectory(dir);
            string url = "http://127.0.0.1:" + ShellFixture.Port;
            File.WriteAllText(Path.Combine(dir, "EnvConfig"), "{\"EnvSwap\":0,\"EnvConfigUrls\":[" +
                "{\"ConfigName\":\"ZhongTai\",\"ReleaseUrl\":\"" + url + "/gateway\"}," +
                "{\"ConfigName\":\"CheckPermissions\",\"ReleaseUrl\":\"" + url + "/CheckPermissions\"}]}");
        }

        [Fact]
        public void SyncPullsTheStandInsRowsIntoUserCenter()
        {
            string userCenterDb = ShellFixture.CreateDb("DRARELOR.UserCenter");
            string sync = Path.Combine(ShellFixture.Dir, "ServerData", "sync");
            Directory.CreateDirectory(sync);
            File.WriteAllText(Path.Combine(sync, "itemsfasttype.json"),
                "[{\"ID\":1,\"ITEMCODE\":\"01\",\"ITEMNAME\":\"普通件\",\"ENABLED\":1,\"MODIFIEDON\":\"2019-05-01 10:00:00\"}," +
                " {\"ID\":2,\"ITEMCODE\":\"02\",\"ITEMNAME\":\"到付件\",\"ENABLED\":1,\"MODIFIEDON\":\"2019-05-02 10:00:00\"}]");

            int rows = Synchronous.SynchronousTable("ItemsFastType", new[] { "ID" }, new DateTime(2014, 1, 1), DateTime.Now, CurrentDbType.SQLite, userCenterDb);

            Assert.Equal(2, rows);
            Assert.Equal("到付件", ShellFixture.Scalar(userCenterDb, "SELECT ITEMNAME FROM ItemsFastType WHERE ID = 2"));
        }

        [Fact]
        public void PermissionCheckFollowsTheUsersGrants()
        {
            File.WriteAllText(Path.Combine(ShellFixture.Dir, "ServerData", "permissions.json"), "{\"1001\":[\"import_sn\"]}");
            Assert.True(UserPermissionAgent.CheckPermissions("1001", "import_sn"));
            Assert.False(UserPermissionAgent.CheckPermissions("1001", "control_data"));
        }
    
        [Fact]
        public void WaybillButtonFollowsTheBillDatabaseAndOpensTheEntryForm()
        {
            string startup = Path.Combine(ShellFixture.Dir, "startup");
            Directory.CreateDirectory(Path.Combine(startup, "DataBase"));
            string saved = BaseSystemInfo.StartupPath;
            using (var form = new FrmRibbonMain())
            {
                var button = (BarButtonItem)typeof(FrmRibbonMain).GetField("btnFrmEnterBill", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                MethodInfo getPermissionList = typeof(FrmRibbonMain).GetMethod("GetPermissionList", BindingFlags.Instance | BindingFlags.NonPublic);
                try
                {
                    BaseSystemInfo.StartupPath = startup;
                    getPermissionList.Invoke(form, null);
                    Assert.False(button.Enabled);
                    File.WriteAllText(Path.Combine(startup, "DataBase", "DRARELOR.Bill.db"), "");
                    getPermissionList.Invoke(form, null);
                    Assert.True(button.Enabled);
                }
                finally
                {
                    BaseSystemInfo.StartupPath = saved;
                }

                form.FormLoaded = true;
                button.PerformClick();
                Assert.True(DRARELOR.WayBill.FrmEnterBill.IsOpen);
                foreach (Form open in Application.OpenForms) if (open is DRARELOR.WayBill.FrmEnterBill) { open.Close(); break; }
            }
        }
}
}
