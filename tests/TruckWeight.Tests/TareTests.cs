using System;
using System.IO;
using System.Linq;
using DotNet.Utilities;
using DRARELOR.TruckWeight.Model;
using DRARELOR.TruckWeight.Utilities;
using Newtonsoft.Json.Linq;
using StubServer;
using Xunit;

namespace TruckWeight.Tests
{
    /// <summary>TruckWeight's tare save through LoadometerService, against the back-end stand-in on port 18794.</summary>
    public partial class TareTests
    {
        private const int Port = 18794;
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "truckweight-tests-" + Guid.NewGuid().ToString("N"));

        static TareTests()
        {
            new Host(Port, Dir).Start();
            BaseSystemInfo.UserInfo = new BaseUserInfo { Id = "1001", RealName = "张三", CompanyId = "12345", CompanyName = "测试中心" };
            Directory.CreateDirectory(Path.Combine(Dir, "sync"));
            File.WriteAllText(Path.Combine(Dir, "sync", "drarelor_truck.json"), "[{\"Id\":7,\"TRUCK_NUMBER\":\"沪A12345\",\"MODIFIEDON\":\"2026-12-01 08:00:00\"}]");
        }

        [Fact]
        public void TareOfATruckOnSiteIsUploaded()
        {
            var service = new LoadometerService();
            Assert.True(service.CheckActualPosition("沪A12345").Status);
            Assert.False(service.CheckActualPosition("沪B99999").Status);

            var tare = new DrarelorTruckTareEntity { Id = Guid.NewGuid().ToString(), TruckId = 7, TruckNumber = "沪A12345", OwnerCenterId = 12345, OwnerSiteId = 12345, TareWeight = 3.5M, RecordDate = DateTime.Now, WeightId = "W1" };
            Assert.True(service.AddTare(tare));
            Assert.False(service.AddTare(new DrarelorTruckTareEntity { Id = Guid.NewGuid().ToString(), TruckNumber = "沪B99999", RecordDate = DateTime.Now }));

            JToken sent = JArray.Parse(File.ReadAllText(Path.Combine(Dir, "loadometer", "tares.json"))).Single(t => (string)t["id"] == tare.Id);
            Assert.Equal("沪A12345", (string)sent["truckNumber"]);
            Assert.Equal(3.5M, (decimal)sent["tareWeight"]);
        }
            [Fact]
        public void TareListPagesTheWeighingsOfTheWindow()
        {
            long today = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds, lastYear = today - 365L * 24 * 3600 * 1000;
            Directory.CreateDirectory(Path.Combine(Dir, "loadometer"));
            File.WriteAllText(Path.Combine(Dir, "loadometer", "weights.json"),
                "[{\"Id\":\"w1\",\"TruckNumber\":\"沪A12345\",\"OwnerCenterId\":12345,\"GrossWeight\":9.5,\"RecordDate\":" + today + "}," +
                " {\"Id\":\"w2\",\"TruckNumber\":\"沪A12345\",\"OwnerCenterId\":12345,\"GrossWeight\":8.0,\"RecordDate\":" + lastYear + "}]");

            var page = new LoadometerService().GetWeightListByTare(new WeightRequest { CurrentPage = 1, PageSize = 20, StartTime = DateTime.Today, EndTime = DateTime.Today.AddDays(1), CenterId = "12345" });

            Assert.Equal(1, page.TotalRow);
            Assert.Equal("w1", page.List[0].Id);
            Assert.Equal(9.5M, page.List[0].GrossWeight);
        }

        [Fact]
        public void AStartPlanRefusedWithCodeFiveIsNotTakenAsValid()
        {
            // The stand-in has no start-plan check: a listener of this test answers it, code 5.
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start(); int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port; free.Stop();
            var listener = new System.Net.HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var baseUrl = typeof(LoadometerService).GetField("baseUrl", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            object old = baseUrl.GetValue(null);
            baseUrl.SetValue(null, "http://127.0.0.1:" + port);
            var serve = listener.GetContextAsync().ContinueWith(t =>
            {
                byte[] reply = System.Text.Encoding.UTF8.GetBytes("{\"StatusCode\":\"200\",\"Status\":true,\"Message\":\"\",\"Result\":5}");
                t.Result.Response.OutputStream.Write(reply, 0, reply.Length);
                t.Result.Response.Close();
            });
            try
            {
                var valid = new LoadometerService().WeightStartPlanValid(new DRARELOR.TruckWeight.Model.VO.TruckWeightFormVO { TruckNum = "沪A12345", BatchNo = "B1", SiteId = 12345 });
                Assert.True(serve.Wait(5000));
                Assert.False(valid.Item1, valid.Item2);
            }
            finally
            {
                baseUrl.SetValue(null, old);
                listener.Close();
            }
        }

        /// <summary>Runs the step with the program's local time in the given zone, then goes back to the machine's.</summary>
        private static void InZone(string zone, Action step)
        {
            string machine = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
            try { step(); }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", machine);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Fact]
        public void ALocalSummerTimeGivesItsUnixMilliseconds()
        {
            InZone("Europe/Berlin", () => Assert.Equal(1782900000000L, TimeHelper.GetTimeSpan(new DateTime(2026, 7, 1, 12, 0, 0, DateTimeKind.Local))));
        }

        [Fact]
        public void AWeighingOfASummerDayShowsItsLocalTime()
        {
            InZone("Europe/Berlin", () => Assert.Equal("2026-07-01 12:00:00", new WeightDTO { RecordDate = 1782900000000L }.RecordDateStr));
        }

        [Fact]
        public void TareListOpensWithAnEmptyCameraChannelAndTheOtherCameraPlays()
        {
            var parameters = new DotNet.Business.BaseParameterManager(new SqLiteHelper(TruckDb()), "BaseParameter");
            parameters.SetParameter("User", "PortConfig", "DvrUrl", "192.0.2.1");
            parameters.SetParameter("User", "PortConfig", "DvrUrl2", "192.0.2.2");
            parameters.SetParameter("User", "PortConfig", "Channel1", "");
            parameters.SetParameter("User", "PortConfig", "Channel2", "2");

            using (var form = new DRARELOR.TruckWeight.FrmHuiPi())
            {
                Assert.Equal(-1, Member<int>(form, "m_lRealHandle1"));
                Assert.True(Member<int>(form, "m_lRealHandle2") >= 0);
            }
        }
}
}
