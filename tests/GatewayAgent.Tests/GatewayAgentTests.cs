using System;
using System.IO;
using DRARELOR.GatewayAgent;
using DRARELOR.Platform.API.Server.CyvaVik.Response;
using Xunit;

namespace Scan.Tests
{
    /// <summary>The GatewayAgent calls the scan program makes, against the back-end stand-in.</summary>
    public class GatewayAgentTests
    {
        public GatewayAgentTests() { Assert.NotNull(StandIn.Url); }

        [Fact]
        public void AScanDetectionLogIsAddedAndThenFoundForTheUser()
        {
            var agent = new ScanDetectionLogAgent();
            string user = "U" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.False(agent.ScanDetectionLogIsHaving(user));
            Assert.True(agent.ScanDetectionLogAdd(user, 0, DateTime.Today, "SN-1", "Maker", "Li", "13800000000").Status);
            Assert.True(agent.ScanDetectionLogIsHaving(user));
        }

        [Fact]
        public void ADisableHandleIsSavedAndReadBack()
        {
            var agent = new ScandisableHandleAgent();
            Assert.False(agent.QueryDisableHandle("D001"));
            Assert.True(agent.SaveScanDisableHandle("D001", "S01", true, "D001"));
            Assert.True(agent.QueryDisableHandle("D001"));
        }

        [Fact]
        public void AnSmsIsSentAndLowersTheAccountsCredit()
        {
            Directory.CreateDirectory(Path.Combine(StandIn.DataDir, "scan"));
            File.WriteAllText(Path.Combine(StandIn.DataDir, "scan", "smsaccount.json"), "[{\"UserCode\":\"M01\",\"Credit\":10}]");
            var agent = new SmsAgent();
            Assert.Equal("10", agent.GetAccountRemainning("M01").ResultValue);
            Assert.True(agent.SendDrarelor("13800000000", "您的快件已到", "张三", "M01", "Scan", null, null, "7700001").Status);
            Assert.Equal("9", agent.GetAccountRemainning("M01").ResultValue);
            Assert.False(agent.SendDrarelor("13800000000", "", "张三", "M01", "Scan", null, null, "7700001").Status);
        }

        [Fact]
        public void TheWarnBillPullReturnsTheBillsAfterTheOffset()
        {
            Directory.CreateDirectory(Path.Combine(StandIn.DataDir, "scan"));
            File.WriteAllText(Path.Combine(StandIn.DataDir, "scan", "warnbill.json"),
                "[{\"Id\":\"1\",\"BillCode\":\"7700001\",\"Type\":1,\"Offset\":1},{\"Id\":\"2\",\"BillCode\":\"7700002\",\"Type\":1,\"Offset\":2},{\"Id\":\"3\",\"BillCode\":\"7700003\",\"Type\":1,\"Offset\":3}]");
            var result = (ZtWarnBillResponse)new DRARELOR.GatewayAgent.Synchrounous.DRARELORWarnBillAgent().PullData(1, 1, 1);
            Assert.True(result.Status);
            Assert.Single(result.ResultData);
            Assert.Equal("7700002", result.ResultData[0].BillCode);
        }

        [Fact]
        public void TheSyncPullCountsATablesRowsInTheWindowAndPagesThem()
        {
            Directory.CreateDirectory(Path.Combine(StandIn.DataDir, "sync"));
            File.WriteAllText(Path.Combine(StandIn.DataDir, "sync", "itemsfasttype.json"),
                "[{\"ID\":1,\"ITEMNAME\":\"顺丰\",\"MODIFIEDON\":\"2026-12-01 08:00:00\"},{\"ID\":2,\"ITEMNAME\":\"加急\",\"MODIFIEDON\":\"2026-12-02 08:00:00\"},{\"ID\":3,\"ITEMNAME\":\"旧件\",\"MODIFIEDON\":\"2020-01-01 08:00:00\"}]");
            DateTime start = new DateTime(2026, 11, 1), end = new DateTime(2026, 12, 31);
            Assert.Equal(2, new DRARELOR.GatewayAgent.Synchrounous.SynchrounousAgent().GetCount("ItemsFastType", start, end, "12345", 1001));
            var page = (ZtSyncBaseItemsResponse)new DRARELOR.GatewayAgent.Synchrounous.ItemsFastTypeAgent().PullData(start, end, 2, 1, "12345", "1001");
            Assert.Equal("加急", Assert.Single(page.ResultData).ITEMNAME);
        }

        [Fact]
        public void TheLicenceServerNeverAuthorizesADevice()
        {
            var agent = new EquipmentAuthorizationAgent();
            string sn = "SN" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Equal("-2", agent.AuthorizationQuery(sn, "M1", "Maker", "S01"));
            Assert.True(agent.SaveAuthorizationSn(sn));
            Assert.Equal("0", agent.AuthorizationQuery(sn, "M1", "Maker", "S01"));
            Assert.False(agent.ScanAuthorizationSn(sn));
        }
    }
}
