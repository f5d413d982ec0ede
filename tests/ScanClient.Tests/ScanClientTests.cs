using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NewLife.Xml;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Client.ScanForm;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体;
using DRARELOR.Scan.ClientData.Common.Core.Enums;
using MenuAttribute = DRARELOR.Scan.ClientData.Models.MenuAttribute;
using BarCodeVo = DRARELOR.Scan.ClientData.Utilities.BarCodeVo;
using DRARELOR.Scan.ClientData.Common.SqlHelper;
using DRARELOR.Scan.ClientData.Devices;
using DRARELOR.Scan.ClientData.Dao;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Services;
using DRARELOR.Scan.Utilities;
using NewLife.Model;
using JToken = Newtonsoft.Json.Linq.JToken;
using JObject = Newtonsoft.Json.Linq.JObject;
using Xunit;

namespace ScanClient.Tests
{
    /// <summary>The back-end stand-in on the port the test config names, and the client's services joined as ProgramService joins them.</summary>
    public class ScanClientFixture : IDisposable
    {
        public const int Port = 18765;
        public string DataDir { get; } = Path.Combine(Path.GetTempPath(), "scanclient-" + Guid.NewGuid().ToString("N"));
        public StubServer.Host Host { get; }
        public ServiceFactory Factory { get; }
        public DeviceService Device { get; }

        public ScanClientFixture()
        {
            // A fresh install: no local store and no scans left from an earlier run.
            var data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            if (Directory.Exists(Path.Combine(data, "bill"))) Directory.Delete(Path.Combine(data, "bill"), true);
            File.Delete(Path.Combine(data, "AnyClient.db3"));
            settings = new System.Collections.Specialized.NameValueCollection(System.Configuration.ConfigurationManager.AppSettings);
            Host = new StubServer.Host(Port, DataDir);
            Host.Start();
            // As Config/Client.config holds them after the first start (the entry assembly here is the test runner,
            // whose name the service-list refresh cannot send).
            var set = XmlConfig<Setting>.Current;
            set.Channel = "local";
            var address = "http://127.0.0.1:" + Port + "/";
            set.Services = new[]
            {
                new ServiceItem { Name = "本机服务", Kind = "rel", Address = address },
                new ServiceItem { Name = "扫描网关", Kind = "gateway", Address = address },
            };
            Factory = new ServiceFactory();
            Factory.InitAsync().Wait();
            // The clients are made once and kept, as in the program. The core client takes its address from the
            // channel's Server.local setting; under the test runner that setting is not always visible, so it is put
            // in place here.
            var core = Factory.GetCoreClient();
            if (!core.Services.Any(e => e.Address.Port == Port))
            {
                core.Services.Clear();
                core.Add("网关服务", new Uri(address));
            }
            Factory.GetClient();
            Device = new DeviceService { GetClient = Factory.GetClient, GetCoreClient = Factory.GetCoreClient, SetStatus = Factory.SetStatus };
            SQLiteDataContext.Context.CreateLockContext();
            // What ProgramService.SetupService puts in place for the screens.
            ObjectContainer.Current.AddSingleton<IDeviceService>(Device);
            ObjectContainer.Current.AddSingleton<IDeviceManager>(new DeviceManager());
            ObjectContainer.Current.AddSingleton<IZTCheckService>(new ZTCheckService(Factory));
            ObjectContainer.Current.AddSingleton<IScanService>(new ScanDBService(Factory));
            ObjectContainer.Current.AddSingleton(new DRARELOR.Scan.ClientData.Services.Truck.StarTruckService(Factory));
        }

        private readonly System.Collections.Specialized.NameValueCollection settings;

        /// <summary>
        /// Puts this test assembly's appSettings back (VenusService reads its key there): under Mono the System.Web
        /// calls made in process swap the configuration system, after which appSettings read empty.
        /// </summary>
        public void RestoreSettings()
        {
            foreach (string key in settings.AllKeys)
                if (System.Configuration.ConfigurationManager.AppSettings[key] == null) System.Configuration.ConfigurationManager.AppSettings.Set(key, settings[key]);
        }

        public string ServerFile(string name)
        {
            var file = Path.Combine(DataDir, "ScanClient", name);
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        public void Dispose()
        {
            Host.Dispose();
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }
    }


    /// <summary>Records what the scan service hands to the open scan screen.</summary>
    internal class Recorder : IScanResultHandler
    {
        public readonly ManualResetEventSlim Uploaded = new ManualResetEventSlim();
        public BillResult[] Results = new BillResult[0];

        public void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            if (status != BillStatus.Success || results.Length == 0) return;
            Results = results;
            Uploaded.Set();
        }

        public void AddFatalCount() { }
    }

    /// <summary>Answers the message boxes a job opens (as the operator would), so that a test runs through them.</summary>
    public sealed class MessageBoxes : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

        public MessageBoxes(DialogResult answer, string form = "MessageBox")
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name.Contains(form)).ToList())
                    box.DialogResult = answer;
            };
            timer.Start();
        }

        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }

    public class ScanClientTests
    {
        // One back end and one set of services for the whole class, as the program has one of each.
        internal static readonly Lazy<ScanClientFixture> Shared = new Lazy<ScanClientFixture>(() =>
        {
            var fixture = new ScanClientFixture();
            AppDomain.CurrentDomain.DomainUnload += (s, e) => fixture.Dispose();
            return fixture;
        });

        private readonly ScanClientFixture f = Shared.Value;

        // A 12-digit electronic bill code (rule "Element") with its check digit.
        private static string ValidCode(string body) => BillCodeRegexUtil.getValidateBillCode(body + "0");

        [Fact]
        public void LogOn_UserSignsInAgainstTheBackEnd()
        {
            var user = new UserService(f.Factory).Login4Async("10001", "123456", "password").Result;
            Assert.Equal("021001", user.SiteCode);
            Assert.Equal("10001", GlobalCfg.UserSession.UserCode);

            Assert.ThrowsAny<Exception>(() => new UserService(f.Factory).Login4Async("10001", "wrong", "password").Result);
        }

        [Fact]
        public void Scan_IsStoredLocallyUploadedAndMarkedSucceeded()
        {
            var scan = new ScanDBService(f.Factory);
            var recorder = new Recorder();
            scan.ResultHandler = recorder;
            var code = ValidCode("70012345678");
            var bill = new BillModel { Id = scan.CreateId(), Code = code, Kind = ScanKinds.Receipt, Time = DateTime.Now, Source = "Keyboard", ScanSiteCode = "021001" };

            Assert.True(scan.AddToQueue(bill));
            Assert.True(ScanDBService.BillInCache(code, ScanKinds.Receipt));
            scan.StartTimer();

            Assert.True(recorder.Uploaded.Wait(20_000), "the scan was not uploaded");
            Assert.Contains(recorder.Results, r => r.Code == code && r.Result == ResultKinds.Ok);
            Assert.Contains(code, f.ServerFile("scans.jsonl"));
            Assert.False(ScanDBService.BillInCache(code, ScanKinds.Receipt));
            using (var con = SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008"))
            using (var cmd = new SQLiteCommand("select Status from BillInfo where Id = @id", con))
            {
                cmd.Parameters.AddWithValue("@id", bill.Id);
                Assert.Equal((long)BillStatus.Success, Convert.ToInt64(cmd.ExecuteScalar()));
            }
        }

        [Fact]
        public void Scan_BillCodesFailingTheRulesAreNotUploaded()
        {
            var scan = new ScanDBService(f.Factory);
            var wrongCheckDigit = ValidCode("70022222222");
            wrongCheckDigit = wrongCheckDigit.Substring(0, 11) + (char)('0' + (wrongCheckDigit[11] - '0' + 1) % 10);
            var good = ValidCode("70033333333");

            scan.AddToQueue(
                new BillModel { Id = scan.CreateId(), Code = "ABC-1", Kind = ScanKinds.Receipt, Time = DateTime.Now },
                new BillModel { Id = scan.CreateId(), Code = wrongCheckDigit, Kind = ScanKinds.Receipt, Time = DateTime.Now },
                new BillModel { Id = scan.CreateId(), Code = good, Kind = ScanKinds.Receipt, Time = DateTime.Now });
            var recorder = new Recorder();
            scan.ResultHandler = recorder;
            scan.StartTimer();

            Assert.True(recorder.Uploaded.Wait(20_000), "the valid scan was not uploaded");
            var codes = recorder.Results.Select(r => r.Code).ToArray();
            Assert.Contains(good, codes);
            Assert.DoesNotContain(wrongCheckDigit, codes);
            var uploaded = f.ServerFile("scans.jsonl");
            Assert.DoesNotContain("ABC-1", uploaded);
            Assert.DoesNotContain(wrongCheckDigit, uploaded);
        }

        /// <summary>
        /// A scan made before the upload timers run (the first scan of a screen) is uploaded once: the restore of the
        /// saved upload queue that this first scan starts does not read it back and queue it a second time.
        /// </summary>
        [Fact]
        public void Scan_FirstScanBeforeTheTimersStartIsUploadedOnce()
        {
            var scan = new ScanDBService(f.Factory);
            var recorder = new Recorder();
            scan.ResultHandler = recorder;
            var code = ValidCode("70055555555");

            Assert.True(scan.AddToQueue(new BillModel { Id = scan.CreateId(), Code = code, Kind = ScanKinds.Receipt, Time = DateTime.Now, Source = "Keyboard", ScanSiteCode = "021001" }));

            Assert.True(recorder.Uploaded.Wait(20_000), "the scan was not uploaded");
            // Two more upload periods, in which a second copy would go out.
            Thread.Sleep(7000);
            Assert.Equal(1, f.ServerFile("scans.jsonl").Split('\n').Count(l => l.Contains(code)));
        }

        /// <summary>
        /// The start's clean-up of the local store (MainFormNewService.ClearOldData): bills saved before the given time
        /// are removed from BillInfo together with their BillInfoDetail rows.
        /// </summary>
        [Fact]
        public void LocalStore_DeleteByTimeRemovesOlderBillsAndTheirDetails()
        {
            var scan = new ScanDBService(f.Factory);
            var bill = new BillModel { Id = scan.CreateId(), Code = ValidCode("70044444444"), Kind = ScanKinds.Receipt, Time = DateTime.Now, Source = "Keyboard" };
            Assert.True(DRARELOR.Scan.ClientData.Services.Dao.Dal.BillInfoWriter.Instance.Insert(bill));
            Func<string, long> count = sql =>
            {
                using (var con = SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008"))
                using (var cmd = new SQLiteCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("@id", bill.Id);
                    return Convert.ToInt64(cmd.ExecuteScalar());
                }
            };
            Assert.Equal(1, count("select count(*) from BillInfo where Id = @id"));
            Assert.NotEqual(0, count("select count(*) from BillInfoDetail where BillInfoId = @id"));
            DateTime saved;
            using (var con = SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008"))
            using (var cmd = new SQLiteCommand("select SaveTime from BillInfo where Id = @id", con))
            {
                cmd.Parameters.AddWithValue("@id", bill.Id);
                saved = Convert.ToDateTime(cmd.ExecuteScalar());
            }

            Assert.True(DRARELOR.Scan.ClientData.Services.Dao.Dal.BillInfoWriter.Instance.DeleteByTime(saved.AddSeconds(1)));
            Assert.Equal(0, count("select count(*) from BillInfo where Id = @id"));
            Assert.Equal(0, count("select count(*) from BillInfoDetail where BillInfoId = @id"));
        }

        private static T Field<T>(object form, string name) =>
            (T)(form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) ?? form.GetType().BaseType.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)).GetValue(form);

        private static long LocalStatus(int id)
        {
            using (var con = SQLiteHelper.GetSimpleConnection("default", "AnyClient.db3", "2008"))
            using (var cmd = new SQLiteCommand("select Status from BillInfo where Id = @id", con))
            {
                cmd.Parameters.AddWithValue("@id", id);
                return Convert.ToInt64(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// The batch receive screen as the menu opens it once the licence and arrears checks have let it through:
        /// a scanned code is checked, listed on the screen, stored locally and uploaded.
        /// </summary>
        [Fact]
        public void ScanScreen_ScannedCodeIsListedStoredAndUploaded()
        {
            var user = new UserService(f.Factory);
            user.Login4Async("10001", "123456", "password").Wait();
            Setting2.Current = new Setting2();
            var basic = new BasicDataService(f.Factory);
            new BaseDataSyncService().SyncZBasicDictionary(basic);
            Assert.True(BaseDataSyncService.GetRegexByFactory(f.Factory));

            var scan = new ScanDBService(f.Factory);
            using (var form = new FrmScanSiteReceip(scan) { Factory = f.Factory, Basic = basic, User = user, CommonCheckService = new CommonCheckService(f.Factory), MenuType = MenuEnum.SiteTicketExtractNew })
            {
                form.Show();
                Application.DoEvents();
                var receiver = Field<Control>(form, "tbxRecMan");
                receiver.Text = "扫描员";
                receiver.Tag = Tuple.Create("10001", "扫描员");
                Field<Control>(form, "txtWeight").Text = "1.5";

                var code = ValidCode("70044444444");
                var view = form.OnDeviceScan("扫描枪", new BillModel { Code = code, Source = "扫描枪" });

                Assert.Equal(code, view.Code);
                Assert.Contains(form.DataService.GetView(), v => v.Code == code);
                scan.StartTimer();
                for (var i = 0; i < 100 && !f.ServerFile("scans.jsonl").Contains(code); i++) Thread.Sleep(200);
                Assert.Contains(code, f.ServerFile("scans.jsonl"));
                for (var i = 0; i < 50 && LocalStatus(view.Id) != (long)BillStatus.Success; i++) Thread.Sleep(200);
                Assert.Equal((long)BillStatus.Success, LocalStatus(view.Id));
            }
        }

        /// <summary>
        /// 网点称重发件 (FrmScanSendNew) once the checks have let it through: every scan is first checked by the back end.
        /// A bill it holds nothing against passes and is uploaded; a bill the back office has intercepted is refused: the
        /// scanner's scan stops with the back end's reason and the bill is listed as failed.
        /// </summary>
        [Fact]
        public void ScanScreen_BackEndCheckPassesOrRefusesTheBill()
        {
            var stopped = ValidCode("70010101010");
            Directory.CreateDirectory(Path.Combine(f.DataDir, "ScanClient"));
            File.WriteAllText(Path.Combine(f.DataDir, "ScanClient", "intercepts.json"), "[{\"billCode\":\"" + stopped + "\",\"reason\":\"寄件人要求退回\"}]");
            var user = new UserService(f.Factory);
            user.Login4Async("10001", "123456", "password").Wait();
            Setting2.Current = new Setting2();
            var basic = new BasicDataService(f.Factory);
            new BaseDataSyncService().SyncZBasicDictionary(basic);
            Assert.True(BaseDataSyncService.GetRegexByFactory(f.Factory));
            var scan = new ScanDBService(f.Factory);
            using (var form = new FrmScanSendNew(scan) { Factory = f.Factory, User = user, Basic = basic, CommonCheckService = new CommonCheckService(f.Factory), MenuType = MenuEnum.SiteStockOut })
            {
                form.Show();
                Application.DoEvents();
                var next = Field<Control>(form, "txtNextSite");
                next.Text = "上海转运中心";
                next.Tag = Tuple.Create("021999", "上海转运中心");

                var good = ValidCode("70020202020");
                Assert.Equal(ResultKinds.OK, form.OnDeviceScan("扫描枪", new BillModel { Code = good, Source = "扫描枪" }).Result);
                var refusal = Assert.ThrowsAny<Exception>(() => form.OnDeviceScan("扫描枪", new BillModel { Code = stopped, Source = "扫描枪" }));
                Assert.Contains("寄件人要求退回", refusal.Message);
                Assert.Equal(BillStatus.Failed, form.DataService.GetView().Single(v => v.Code == stopped).Status);
                scan.StartTimer();
                for (var i = 0; i < 100 && !f.ServerFile("scans.jsonl").Contains(good); i++) Thread.Sleep(200);
                Assert.Contains(good, f.ServerFile("scans.jsonl"));
            }
        }

        /// <summary>
        /// The 到派 menu entry's screen, made as MainUIUtil.LoadModuleTab makes it (by the name in the menu
        /// attribute), once the checks have let it through: a code scanned for a courier is queued as an
        /// arrival and a dispatch, and both are uploaded. Every screen the menu builders name exists.
        /// </summary>
        [Fact]
        public void MenuScreen_ComeDispatchUploadsArrivalAndDispatch()
        {
            var menus = new[] { MenuEnum.SiteCome, MenuEnum.SiteSSend, MenuEnum.SceneSend, MenuEnum.SceneCome, MenuEnum.CrazyCenterCome,
                MenuEnum.SceneBackFlow, MenuEnum.PlatformTransfer, MenuEnum.MessageCopingDispatch, MenuEnum.ScanBack,
                MenuEnum.ScanSortingNew, MenuEnum.AutoSortingNew, MenuEnum.SiteReceipt, MenuEnum.SiteTicketExtractNew,
                MenuEnum.SiteStockOut, MenuEnum.CrazySiteCome, MenuEnum.SiteDelivery, MenuEnum.SceneSendSite,
                MenuEnum.CrazyCenterNoCarSignCome, MenuEnum.MessageReceipt, MenuEnum.MessageCome,
                MenuEnum.SiteFrzConvertRecivePiecesNew, MenuEnum.SiteFrzConvertComeStockOutNew, MenuEnum.SiteSettings };
            var asm = typeof(MainUIUtil).Assembly;
            foreach (var m in menus)
                Assert.NotNull(asm.GetType("DRARELOR.Scan.Client.ScanForm." + Extensions.GetAttr<MenuAttribute>(m).FrmName));

            var user = new UserService(f.Factory);
            user.Login4Async("10001", "123456", "password").Wait();
            Setting2.Current = new Setting2();
            Assert.True(BaseDataSyncService.GetRegexByFactory(f.Factory));
            var scan = new ScanDBService(f.Factory);
            var attr = Extensions.GetAttr<MenuAttribute>(MenuEnum.MessageCopingDispatch);
            var type = asm.GetType("DRARELOR.Scan.Client.ScanForm." + attr.FrmName, true, false);
            using (var form = (BaseScanForm)Activator.CreateInstance(type, scan))
            {
                form.Factory = f.Factory; form.User = user; form.Basic = new BasicDataService(f.Factory); form.MenuType = MenuEnum.MessageCopingDispatch; form.MenuAttr = attr;
                form.Show();
                Application.DoEvents();
                var code = ValidCode("70055555555");
                Assert.ThrowsAny<Exception>(() => form.OnDeviceScan("扫描枪", new BillModel { Code = code, Source = "扫描枪" }));
                var courier = Field<Control>(form, "tbxDispMan");
                courier.Text = "扫描员";
                courier.Tag = Tuple.Create("10001", "扫描员");
                form.OnDeviceScan("扫描枪", new BillModel { Code = code, Source = "扫描枪" });

                Assert.Equal(new[] { ScanKinds.ComeBill, ScanKinds.Dispatch }, form.DataService.GetView().Where(v => v.Code == code).Select(v => v.Kind).OrderBy(k => k).ToArray());
                scan.StartTimer();
                Func<string[]> uploaded = () => f.ServerFile("scans.jsonl").Split('\n').Where(l => l.Contains(code))
                    .Select(l => Newtonsoft.Json.Linq.JObject.Parse(l)["Bill"]).Where(b => (string)b["UserCode"] == "10001")
                    .Select(b => (string)b["Kind"]).Distinct().ToArray();
                for (var i = 0; i < 100 && uploaded().Length < 2; i++) Thread.Sleep(200);
                Assert.Equal(2, uploaded().Length);
            }
        }

        /// <summary>Writes a one-sheet workbook as ExcelReader reads it (inline strings, first row the template's header).</summary>
        private static string Workbook(params string[][] rows)
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            using (var zip = System.IO.Compression.ZipFile.Open(file, System.IO.Compression.ZipArchiveMode.Create))
            using (var w = new StreamWriter(zip.CreateEntry("xl/worksheets/sheet1.xml").Open()))
                w.Write("<worksheet><sheetData>" + string.Concat(rows.Select((r, i) => "<row>" + string.Concat(r.Select((c, j) =>
                    $"<c r=\"{(char)('A' + j)}{i + 1}\" t=\"inlineStr\"><is><t>{c}</t></is></c>")) + "</row>")) + "</sheetData></worksheet>");
            return file;
        }

        /// <summary>
        /// The import dialog as the site receive screen (FrmScanReceiptNew) opens it: the rows of a receipt
        /// workbook are read and checked (bill rule, picker known and of this site), and the valid ones are
        /// queued and uploaded as receipts.
        /// </summary>
        [Fact]
        public void Import_ReceiptWorkbookIsCheckedAndUploaded()
        {
            Directory.CreateDirectory(Path.Combine(f.DataDir, "ScanClient"));
            File.WriteAllText(Path.Combine(f.DataDir, "ScanClient", "users.json"),
                "[{\"UserCode\":\"10001\",\"Pwd\":\"123456\",\"Name\":\"扫描员\",\"SiteCode\":\"021001\"},{\"UserCode\":\"021001002\",\"Name\":\"取件员\",\"SiteCode\":\"021001\"}]");
            var user = new UserService(f.Factory);
            user.Login4Async("10001", "123456", "password").Wait();
            var basic = new BasicDataService(f.Factory);
            new BaseDataSyncService().SyncZBasicDictionary(basic);
            Assert.True(BaseDataSyncService.GetRegexByFactory(f.Factory));
            var good = ValidCode("70066666666");
            var otherSite = ValidCode("70077777777");
            // The header row of the template the dialog hands out (下载收件导入模版).
            string[] header;
            using (var template = new DRARELOR.Scan.IO.ExcelReader { FileName = "modul/收件模版.xlsx" })
                header = template.ReadAll().First();
            var book = Workbook(header,
                new[] { good, "021001002", "1.5", "30*20*10", "文件", "普通班次" },
                new[] { otherSite, "10001", "2", "", "文件", "普通班次" },
                new[] { "ABC-2", "021001002", "1", "", "", "" });

            var scan = new ScanDBService(f.Factory);
            var data = new DataService();
            using (new MessageBoxes(DialogResult.OK))
            using (var form = new FrmImport(ScanKinds.Receipt, user, basic, scan, f.Device, data, b => { }))
            {
                form.Show();
                Application.DoEvents();
                // What btnSlectFile_Click does with the chosen file once its two dialogs are answered.
                var rows = (System.Collections.Generic.IList<DRARELOR.Scan.ClientData.Models.ImportModel>)typeof(FrmImport).GetMethod("LoadDataFromExcel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { book });
                var result = ImportHelper.Check(ScanKinds.Receipt, rows, basic, user);
                Assert.Equal(new[] { good }, result.OKData.Select(d => d.Code).ToArray());
                Assert.Equal(new[] { "取件码与当前站点不符", "运单不符合运单规则，无效运单" }, result.FailData.Select(d => d.Msg).OrderBy(m => m).ToArray());
                typeof(FrmImport).GetField("checkResult", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, result);
                typeof(FrmImport).GetMethod("btnUpload_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            File.Delete(book);

            Assert.Contains(data.GetView(), v => v.Code == good && v.Kind == ScanKinds.Receipt);
            scan.StartTimer();
            Func<JToken> uploaded = () => f.ServerFile("scans.jsonl").Split('\n').Where(l => l.Contains(good)).Select(l => JObject.Parse(l)["Bill"]).FirstOrDefault();
            for (var i = 0; i < 100 && uploaded() == null; i++) Thread.Sleep(200);
            Assert.Equal((int)ScanKinds.Receipt, (int)uploaded()["Kind"]);
            Assert.Equal("021001002", (string)uploaded()["UserCode"]);
            Assert.Equal(1500, (int)uploaded()["Weight"]);
        }

        /// <summary>The settings screen as the 设置 menu opens it: a minimum weight is saved to the back end.</summary>
        [Fact]
        public void VoiceSettings_MinWeightIsSavedToTheBackEnd()
        {
            Setting2.Current = new Setting2();
            // As the device log-on at start leaves it (its device report reads the entry assembly, here the test runner).
            f.Device.Logined = true;
            using (new MessageBoxes(DialogResult.OK))
            using (var form = new FrmvoiceConfig(new ScanDBService(f.Factory), null) { Factory = f.Factory, Device = f.Device })
            {
                form.Show();
                Application.DoEvents();
                Field<Control>(form, "tbxMinWeight").Text = "0.5";
                form.GetType().GetMethod("btnSaveMinWeight_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            Assert.Contains("\"MinWeight\":0.5", f.ServerFile(Path.Combine("config", "client-hwf.json")));
        }

        /// <summary>
        /// The 应用中心 screen lists the plugins the back end offers, not yet installed here; 安装 downloads the
        /// package from its address and reports the install. (Where SharpZipLibTools.UnZip puts the files depends on
        /// a separator held in the obfuscator's string table, which stays undecoded.)
        /// </summary>
        [Fact]
        public void Plugins_OfferedPluginIsListedDownloadedAndReported()
        {
            var folder = Path.Combine(f.DataDir, "ScanClient");
            Directory.CreateDirectory(Path.Combine(folder, "plugins"));
            using (var zip = System.IO.Compression.ZipFile.Open(Path.Combine(folder, "plugins", "DahuaWeight.zip"), System.IO.Compression.ZipArchiveMode.Create))
            using (var w = new StreamWriter(zip.CreateEntry("DahuaWeightReaderLib.exe").Open()))
                w.Write("plugin");
            File.WriteAllText(Path.Combine(folder, "plugins.json"),
                "[{\"ID\":7,\"PlugName\":\"电子秤插件\",\"AppName\":\"DahuaWeightReaderLib.exe\",\"FileFolder\":\"DahuaWeight\",\"Category\":\"插件下载\",\"Version\":\"1.0.0\"," +
                "\"DownLoadPath\":\"http://127.0.0.1:" + ScanClientFixture.Port + "/plugins/DahuaWeight.zip\"}]");
            var package = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DahuaWeightReaderLib.exe.zip");
            File.Delete(package);
            using (new MessageBoxes(DialogResult.OK))
            using (var form = new FrmPlugin(new ScanDBService(f.Factory)) { Factory = f.Factory, Basic = new BasicDataService(f.Factory), MenuAttr = Extensions.GetAttr<MenuAttribute>(MenuEnum.SiteSettings) })
            {
                form.Show();
                Application.DoEvents();
                form.Cus_Activated();
                var list = Field<ListView>(form, "listView1");
                var row = list.Items.Cast<ListViewItem>().Single(i => i.SubItems[3].Text == "电子秤插件");
                Assert.Equal("", row.SubItems[6].Text);

                row.Selected = true;
                form.GetType().GetMethod("btnInstall_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "plugins", "DahuaWeight.zip")), File.ReadAllBytes(package));
            Assert.Contains("\"plug_id\":7", f.ServerFile("plugin-operations.jsonl"));
            foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "DahuaWeight*")) File.Delete(file);
            File.Delete(package);
        }

        /// <summary>
        /// The pre-load completion form of a send-with-truck screen: the truck's bar code is looked up and the
        /// started loading task is confirmed complete to the back end.
        /// </summary>
        [Fact]
        public void TruckLoad_CompletionIsConfirmedToTheBackEnd()
        {
            Directory.CreateDirectory(Path.Combine(f.DataDir, "ScanClient"));
            File.WriteAllText(Path.Combine(f.DataDir, "ScanClient", "trucks.json"),
                "[{\"truckCode\":\"TC001\",\"truckNumber\":\"沪A12345\",\"truckNumberType\":3}]");
            var truck = new DRARELOR.Scan.ClientData.Models.Truck.TruckLoadTaskDTO
            {
                loadStatus = DRARELOR.Scan.ClientData.Common.Enums.LoadTruckStatus.StartEd, loadOperateNo = "LT0001",
                carSign = "CS01", linkSiteCode = "021002", linkSiteName = "上海第二网点",
            };
            using (new MessageBoxes(DialogResult.OK))
            using (var form = new DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体.FrmCarPreLoadCompleted())
            {
                form.Show();
                form.SetCurrentTruck("网点发中心", truck, null);
                var uc = Field<UserControl>(form, "ucTruckPreLoadFinished");
                Field<Control>(uc, "txtTruckTaiCode").Text = "TC001";
                uc.GetType().GetMethod("txtTruckTaiCode_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uc, new object[] { null, new KeyPressEventArgs('\r') });
                Assert.Equal("TC001", truck.truckCode);
                uc.GetType().GetMethod("cxFlatBtnCompltedTruckLoad_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(uc, new object[] { null, EventArgs.Empty });
            }
            var done = f.ServerFile("truck-tasks.jsonl");
            Assert.Contains("LT0001", done);
            Assert.Contains("TC001", done);
        }

        /// <summary>
        /// 拼车网点发中心 (FrmScanSendToCenterNoLineNew) once the checks have let it through: the next stop is
        /// entered, the combined cart's bar code starts a loading task on the back end, and a scanned bill is
        /// sent together with the start-of-loading record under that task's operation number.
        /// </summary>
        [Fact]
        public void TruckLoad_StartCreatesTaskAndSendsBillsUnderIt()
        {
            Directory.CreateDirectory(Path.Combine(f.DataDir, "ScanClient"));
            File.WriteAllText(Path.Combine(f.DataDir, "ScanClient", "trucks.json"),
                "[{\"truckCode\":\"TC003\",\"truckNumber\":\"沪A00003\",\"truckNumberType\":3}]");
            var user = new UserService(f.Factory);
            user.Login4Async("10001", "123456", "password").Wait();
            Setting2.Current = new Setting2();
            var basic = new BasicDataService(f.Factory);
            new BaseDataSyncService().SyncZBasicDictionary(basic);
            Assert.True(BaseDataSyncService.GetRegexByFactory(f.Factory));
            var scan = (ScanDBService)ObjectContainer.Current.BuildServiceProvider().GetService<IScanService>();
            var code = ValidCode("70088888888");
            using (new MessageBoxes(DialogResult.OK))
            using (var form = new FrmScanSendToCenterNoLineNew(scan) { Factory = f.Factory, User = user, Basic = basic, CommonCheckService = new CommonCheckService(f.Factory), MenuType = MenuEnum.FrmScanSendToCenterNoLineNew })
            {
                form.Show();
                Application.DoEvents();
                var next = Field<Control>(form, "txtNextSite");
                next.Text = "021999";
                form.GetType().GetMethod("txtNextSite_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { next, new KeyPressEventArgs('\r') });
                var item = Field<UserControl>(Field<UserControl>(form, "cUcSiteTruckControl"), "ucSiteTruckItemInfo");
                Field<Control>(item, "txtTruckTaiCode").Text = "TC003";
                item.GetType().GetMethod("txtTruckTaiCode_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { null, new KeyPressEventArgs('\r') });
                var started = Newtonsoft.Json.Linq.JArray.Parse(f.ServerFile("truck-loads.json")).Last;
                Assert.Equal("TC003", (string)started["Request"]["truckCode"]);
                Assert.Equal("021999", (string)started["Request"]["endSiteCode"]);

                form.OnDeviceScan("扫描枪", new BillModel { Code = code, Source = "扫描枪" });
                scan.StartTimer();
                Func<string[]> uploaded = () => f.ServerFile("scans.jsonl").Split('\n').Where(l => l.Contains(code))
                    .Select(l => JObject.Parse(l)["Bill"]).Where(b => (string)b["LoadOperateNo"] == (string)started["loadOperateNo"])
                    .Select(b => (string)b["Kind"]).Distinct().ToArray();
                for (var i = 0; i < 100 && uploaded().Length < 1; i++) Thread.Sleep(200);
                Assert.Contains(((int)ScanKinds.StartTruck).ToString(), uploaded());
                Assert.Contains(f.ServerFile("scans.jsonl").Split('\n').Where(l => l.Contains(code)), l => (string)JObject.Parse(l)["Bill"]["LinkCode"] == "021999");
            }
        }

        /// <summary>
        /// Batch (multi-truck) loading on 拼车网点发中心: the next stop's hand-over directions fill the batch grid, a cart is
        /// bound to one direction's row, a scanned bill goes to the truck of the direction that takes its destination (named
        /// by its receipt scan), and that truck's loading is then confirmed complete through the load-completed form.
        /// </summary>
        [Fact]
        public void TruckLoad_BatchModeSendsEachBillUnderItsDirectionsTruck()
        {
            Directory.CreateDirectory(Path.Combine(f.DataDir, "ScanClient"));
            File.WriteAllText(Path.Combine(f.DataDir, "ScanClient", "trucks.json"),
                "[{\"truckCode\":\"TC004\",\"truckNumber\":\"沪A00004\",\"truckNumberType\":3}]");
            var user = new UserService(f.Factory);
            user.Login4Async("10001", "123456", "password").Wait();
            Setting2.Current = new Setting2();
            var basic = new BasicDataService(f.Factory);
            new BaseDataSyncService().SyncZBasicDictionary(basic);
            Assert.True(BaseDataSyncService.GetRegexByFactory(f.Factory));
            var scan = (ScanDBService)ObjectContainer.Current.BuildServiceProvider().GetService<IScanService>();
            var code = ValidCode("70077777777");
            scan.StartTimer();
            scan.AddToQueue(new BillModel { Id = scan.CreateId(), Code = code, Kind = ScanKinds.Receipt, EndCode = "020001", Time = DateTime.Now, Source = "Keyboard", ScanSiteCode = "021001" });
            for (var i = 0; i < 100 && !f.ServerFile("scans.jsonl").Contains(code); i++) Thread.Sleep(200);
            using (new MessageBoxes(DialogResult.OK))
            using (var form = new FrmScanSendToCenterNoLineNew(scan) { Factory = f.Factory, User = user, Basic = basic, CommonCheckService = new CommonCheckService(f.Factory), MenuType = MenuEnum.FrmScanSendToCenterNoLineNew })
            {
                form.Show();
                Application.DoEvents();
                var next = Field<Control>(form, "txtNextSite");
                next.Text = "021999";
                form.GetType().GetMethod("txtNextSite_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { next, new KeyPressEventArgs('\r') });
                var control = Field<UserControl>(form, "cUcSiteTruckControl");
                Field<CheckBox>(control, "chkMultipTurck").Checked = true;
                var grid = Field<FrmBatchCarNoLineGrid>(control, "BatchCarGridFrm");
                Assert.Equal(new[] { "D01", "D02" }, grid.UCSiteTruckItems.Select(r => r.UCSiteTruckItemInfo.DeliveryCode));
                var item = grid.UCSiteTruckItems[1].UCSiteTruckItemInfo;
                Field<Control>(item, "txtTruckTaiCode").Text = "TC004";
                item.GetType().GetMethod("txtTruckTaiCode_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { null, new KeyPressEventArgs('\r') });
                var task = (string)Newtonsoft.Json.Linq.JArray.Parse(f.ServerFile("truck-loads.json")).Last["loadOperateNo"];
                Assert.Equal(task, item.CurrentTruck.loadOperateNo);

                form.OnDeviceScan("扫描枪", new BillModel { Code = code, Source = "扫描枪" });
                Func<bool> started = () => f.ServerFile("scans.jsonl").Split('\n').Where(l => l.Contains(code)).Select(l => JObject.Parse(l)["Bill"])
                    .Any(b => (string)b["LoadOperateNo"] == task && (int)b["Kind"] == (int)ScanKinds.StartTruck);
                for (var i = 0; i < 100 && !started(); i++) Thread.Sleep(200);
                Assert.True(started());
                Assert.Equal(1, grid.SiteTruckDeliveryLabels[1].Tag);

                using (new MessageBoxes(DialogResult.OK, nameof(FrmCarLoadCompleted)))
                    item.GetType().GetMethod("cxFlatBtnCompltedTruckLoad_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { null, EventArgs.Empty });
                Assert.Contains(task, f.ServerFile("truck-tasks.jsonl"));
            }
        }

        /// <summary>
        /// 导出 (nav bar) with two scans uploaded on the open 退件扫描 screen: both are written, with their kind, to the file
        /// the user picks in the save dialog, each value under its header.
        /// </summary>
        [Fact]
        public void Export_UploadedScansOfTheOpenScreenGoToThePickedFile()
        {
            var user = new UserService(f.Factory);
            user.Login4Async("10001", "123456", "password").Wait();
            Setting2.Current = new Setting2();
            Assert.True(BaseDataSyncService.GetRegexByFactory(f.Factory));
            var scan = new ScanDBService(f.Factory);
            var file = Path.Combine(f.DataDir, "导出.csv");
            var codes = new[] { ValidCode("70081818181"), ValidCode("70082828282") };
            using (var main = new MainFormNew { Scan = scan })
            using (var form = new FrmScanBack(scan) { Factory = f.Factory, User = user, Basic = new BasicDataService(f.Factory), MenuType = MenuEnum.ScanBack, MenuAttr = Extensions.GetAttr<MenuAttribute>(MenuEnum.ScanBack) })
            {
                // As MainUIUtil.LoadModuleTab puts the screen beside the home tab.
                var tabs = Field<TabControl>(main, "MenuTabControl");
                var page = new TabPage(form.MenuAttr.FrmTitle);
                form.TopLevel = false;
                page.Controls.Add(form);
                tabs.TabPages.Add(page);
                form.Show();
                Application.DoEvents();
                foreach (var code in codes) form.OnDeviceScan("扫描枪", new BillModel { Code = code, Source = "扫描枪" });
                scan.StartTimer();
                for (var i = 0; i < 100 && form.DataService.GetView().Count(v => v.Result == ResultKinds.Ok) < 2; i++) { Thread.Sleep(200); Application.DoEvents(); }
                Assert.Equal(2, form.DataService.GetView().Count(v => v.Result == ResultKinds.Ok));

                // The user picks the file in the save dialog (Mono's opens on the user's Desktop and refuses to save while that
                // folder is missing, as it is on a bare test machine), then confirms the 导出成功 box.
                Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Desktop"));
                var dialogs = new System.Windows.Forms.Timer { Interval = 200 };
                dialogs.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.Modal && b != main).ToList())
                    {
                        var all = Descendants(box).ToList();
                        var name = all.OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith(".csv"));
                        if (name == null) { box.DialogResult = DialogResult.OK; continue; }
                        name.Text = file;
                        all.OfType<Button>().First(b => b.Text.Contains("Save") || b.Text.Contains("保存")).PerformClick();
                    }
                };
                dialogs.Start();
                try { typeof(MainFormNew).GetMethod("NaviBarPro_Cus_ExportClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, null); }
                finally { dialogs.Stop(); dialogs.Dispose(); }
            }
            var lines = File.ReadAllLines(file).Select(l => l.Split(',')).ToArray();
            var rows = lines.Skip(1).ToArray();
            Assert.All(rows, r => Assert.Equal(lines[0].Length, r.Length));
            Assert.Equal(codes.OrderBy(c => c), rows.Select(r => r[Array.IndexOf(lines[0], "运单号")].Trim()).OrderBy(c => c));
            Assert.All(rows, r => Assert.Contains("退件", r));
        }

        /// <summary>
        /// 导出 of a scan screen (DataService.ExportData): the save dialog offers a file name the operator can keep, one
        /// with no path separators or colons in it.
        /// </summary>
        [Fact]
        public void Export_ScanScreenSuggestsAPlainFileName()
        {
            var data = new DataService();
            data.Add(new BillView { Code = ValidCode("70089898989"), Kind = ScanKinds.Back });
            string name = null;
            var dialogs = new System.Windows.Forms.Timer { Interval = 200 };
            dialogs.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.Modal).ToList())
                {
                    var box1 = Descendants(box).OfType<ComboBox>().FirstOrDefault(c => c.Text.StartsWith("退件扫描数据"));
                    if (box1 != null) name = box1.Text;
                    box.DialogResult = DialogResult.Cancel;
                }
            };
            dialogs.Start();
            try { data.ExportData("10001", "退件扫描"); }
            finally { dialogs.Stop(); dialogs.Dispose(); }
            Assert.NotNull(name);
            Assert.True(name.IndexOfAny(new[] { '/', '\\', ':' }) < 0, name);
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>
        /// The 工具 menu's addresses (客服电话, 软件下载, 外场验货) and the site's menus come from the back end's Venus
        /// service, which takes the client's token (signed with the configured key): what the back office publishes there
        /// is what the client reads.
        /// </summary>
        [Fact]
        public void Venus_ToolAddressesAndSiteMenusComeFromTheBackEnd()
        {
            var user = new UserService(f.Factory);
            user.Login4Async("10001", "123456", "password").Wait();
            XmlConfig<Setting>.Current.SiteCode = user.Current.SiteCode;  // as the main window sets it after log-on
            f.RestoreSettings();
            Directory.CreateDirectory(Path.Combine(f.DataDir, "ScanClient"));
            File.WriteAllText(Path.Combine(f.DataDir, "ScanClient", "venus-dict.json"),
                "{\"TBL_EXTRACT_URL\":{\"dataCode\":\"1\",\"dataName\":\"外场验货\",\"remark\":\"http://127.0.0.1/check?device={1}\"}}");
            File.WriteAllText(Path.Combine(f.DataDir, "ScanClient", "venus-menus.json"), "{\"021001\":{\"发件补录\":\"发件补录\"}}");

            Assert.Equal("http://127.0.0.1/check?device={1}", DictionaryInfoService.GetWithoutCache(DictionaryInfoService.TBL_EXTRACT_URL));
            Assert.Null(DictionaryInfoService.GetWithoutCache(DictionaryInfoService.TBL_SEARCH_URL));
            Assert.True(MainFormNewService.ExistSubMenu("发件补录"));
            Assert.False(MainFormNewService.ExistSubMenu("取件扫描"));
        }

        [Fact]
        public void Menu_ArrearsCheckStaysInForce()
        {
            Assert.True(new MainFormNewService(null).CheckArrears(f.Device, "网点批量收件"));
        }

        [Fact]
        public void Log_LineGoesToTheDailyFileInsideTheLogFolder()
        {
            string mark = "log-" + Guid.NewGuid().ToString("N");
            XLogHelper.LogInfo(mark);
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, XLogHelper.logDir, DateTime.Now.ToString("yyyyMMdd") + ".log");
            // Read shared for writing: a read open while the log's writer opens the file would make that write fail.
            Func<bool> written = () =>
            {
                try { using (var read = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return read.ReadToEnd().Contains(mark); }
                catch (IOException) { return false; }
            };
            for (int i = 0; i < 100 && !written(); i++) Thread.Sleep(100);
            Assert.True(written(), file);
        }

        /// <summary>
        /// 网点收件 (FrmScanReceiptNew) with 实名 ticked: a bill whose sender the back office has not real-name checked is
        /// marked in the list and, once its row is refreshed, counted as an error.
        /// </summary>
        [Fact]
        public void ScanScreen_BillWithoutRealNameIsMarkedAsError()
        {
            var user = new UserService(f.Factory);
            user.Login4Async("10001", "123456", "password").Wait();
            f.RestoreSettings();
            Setting2.Current = new Setting2();
            var basic = new BasicDataService(f.Factory);
            new BaseDataSyncService().SyncZBasicDictionary(basic);
            Assert.True(BaseDataSyncService.GetRegexByFactory(f.Factory));
            Directory.CreateDirectory(Path.Combine(f.DataDir, "ScanClient"));
            File.WriteAllText(Path.Combine(f.DataDir, "ScanClient", "venus-real-names.json"), "[]");
            var code = ValidCode("70091919191");
            using (var form = new FrmScanReceiptNew(new ScanDBService(f.Factory)) { Factory = f.Factory, Basic = basic, User = user, CommonCheckService = new CommonCheckService(f.Factory), MenuType = MenuEnum.SiteReceipt })
            {
                form.Show();
                Application.DoEvents();
                Field<CheckBox>(form, "checkbxRealName").Checked = true;
                var receiver = Field<Control>(form, "tbxRecMan");
                receiver.Text = "扫描员";
                receiver.Tag = Tuple.Create("10001", "扫描员");
                Field<Control>(form, "txtWeight").Text = "1.5";

                Assert.Equal(ResultKinds.OK, form.OnDeviceScan("扫描枪", new BillModel { Code = code, Source = "扫描枪" }).Result);
                // The list is refreshed (its row made, then updated) before the upload answers.
                var refresh = typeof(BaseScanForm).GetMethod("RefreshDGV", BindingFlags.Instance | BindingFlags.NonPublic);
                refresh.Invoke(form, new object[] { true });
                refresh.Invoke(form, new object[] { true });
                var list = Field<ListView>(form, "listView1");
                Assert.Equal("✖", list.Items.Cast<ListViewItem>().Single(r => r.SubItems[1].Text == code).SubItems[2].Text);
                Assert.Equal(ResultKinds.Error, form.DataService.GetView().Single(v => v.Code == code).Result);
            }
        }

        /// <summary>
        /// 冷链网点收件 (FrmScanSiteFreezeReceip): a scan deleted from the list (删除, 确定) can be scanned again under the
        /// same warm layer.
        /// </summary>
        [Fact]
        public void ScanScreen_DeletedScanCanBeScannedAgain()
        {
            var user = new UserService(f.Factory);
            user.Login4Async("10001", "123456", "password").Wait();
            Setting2.Current = new Setting2();
            var basic = new BasicDataService(f.Factory);
            new BaseDataSyncService().SyncZBasicDictionary(basic);
            Assert.True(BaseDataSyncService.GetRegexByFactory(f.Factory));
            var code = ValidCode("70092929292");
            // As ProgramService.SetupService puts it in place (删除 makes a BillInfoService, which asks for it).
            ObjectContainer.Current.AddSingleton<DRARELOR.Scan.Client.Services.IServiceFactory>(f.Factory);
            using (var form = new FrmScanSiteFreezeReceip(new ScanDBService(f.Factory)) { Factory = f.Factory, Basic = basic, User = user, CommonCheckService = new CommonCheckService(f.Factory), MenuType = MenuEnum.ScanSiteFreeze_Receipt })
            {
                form.Show();
                Application.DoEvents();
                var receiver = Field<Control>(form, "tbxRecMan");
                receiver.Text = "扫描员";
                receiver.Tag = Tuple.Create("10001", "扫描员");
                Field<Control>(form, "txtWeight").Text = "1.5";
                foreach (var box in new[] { "cbGoods", "cbClass", "cbWarmLayer" })
                    if (Field<ComboBox>(form, box).SelectedItem == null) Field<ComboBox>(form, box).SelectedIndex = 0;

                form.OnDeviceScan("扫描枪", new BillModel { Code = code, Source = "扫描枪" });
                var list = Field<ListView>(form, "listView1");
                for (var i = 0; i < 50 && list.Items.Count == 0; i++) { Thread.Sleep(200); Application.DoEvents(); }
                list.Items.Cast<ListViewItem>().Single(r => ((BillView)r.Tag).Code == code).Selected = true;
                using (new MessageBoxes(DialogResult.OK))
                    form.GetType().GetMethod("btnDelete_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.DoesNotContain(form.DataService.GetView(), v => v.Code == code);

                form.OnDeviceScan("扫描枪", new BillModel { Code = code, Source = "扫描枪" });
                Assert.Contains(form.DataService.GetView(), v => v.Code == code);
            }
        }

        /// <summary>The device information the device log-on sends carries the machine's identity (its machine GUID) as the machine reports it.</summary>
        [Fact]
        public void Device_LogOnCarriesTheMachineIdentity()
        {
            // The program's own exe is the entry assembly there (the test runner's AppDomain has none).
            var entry = NewLife.Reflection.AssemblyX.Entry;
            NewLife.Reflection.AssemblyX.Entry = NewLife.Reflection.AssemblyX.Create(typeof(DeviceService).Assembly);
            try
            {
                var device = f.Device.GetDeviceInfo();
                var machine = NewLife.MachineInfo.Current;
                Assert.False(string.IsNullOrEmpty(machine.Guid));
                Assert.Equal(machine.Guid, device.MachineGuid);
            }
            finally { NewLife.Reflection.AssemblyX.Entry = entry; }
        }

        /// <summary>
        /// The chute controller answers a chute command with "ok" or a status byte (0xB6: overload): a status comes back
        /// as its message, "ok" as "ok" (what the scan screens compare the answer with).
        /// </summary>
        [Fact]
        public void Plc_ControllerAnswerIsOkOrTheStatusMessage()
        {
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            PLCScoket.host = "127.0.0.1";
            PLCScoket.port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var connect = System.Threading.Tasks.Task.Run(() => PLCScoket.Connection());
            using (var plc = new System.Net.Sockets.TcpClient())
            {
                for (var i = 0; !plc.Connected; i++)
                {
                    try { plc.Connect("127.0.0.1", PLCScoket.port); }
                    catch (System.Net.Sockets.SocketException) when (i < 50) { Thread.Sleep(100); }
                }
                Assert.True(connect.Wait(5000));
                var stream = plc.GetStream();
                Func<byte[], string> answer = reply =>
                {
                    var send = System.Threading.Tasks.Task.Run(() => PLCScoket.SendInstruct("5903"));
                    var command = new byte[2];
                    Assert.Equal(2, stream.Read(command, 0, 2));
                    stream.Write(reply, 0, reply.Length);
                    return send.Result;
                };
                try
                {
                    Assert.Equal("过载", answer(new byte[] { 0xB6 }));
                    Assert.Equal("ok", answer(System.Text.Encoding.ASCII.GetBytes("ok")));
                }
                finally { PLCScoket.Close(); }
            }
        }

        /// <summary>
        /// The 实时上传日志 switch (OnlineUploadLog) of the settings screen: where the back office publishes no log storage,
        /// the log service writes to file and uploads, also after its settings loop has read the back end.
        /// </summary>
        [Fact]
        public void Log_OnlineUploadSwitchKeepsUploadingAfterTheSettingsRead()
        {
            f.RestoreSettings();
            var set = Setting2.Current;
            var old = set.OnlineUploadLog;
            set.OnlineUploadLog = 1;
            try
            {
                var log = new DRARELOR.Scan.ClientData.Services.Log.DrarelorLogService(f.Factory);
                Thread.Sleep(2000); // the settings loop's first pass asks the back end for LogStorage
                Assert.Equal(DRARELOR.Scan.ClientData.Common.Enums.LogStorageEnum.DoubleWrite, log.drarelorLogStorage);
            }
            finally
            {
                set.OnlineUploadLog = old;
            }
        }

        /// <summary>Scan ids handed out on several threads at once, from the first (unseeded) call on, are all different.</summary>
        [Fact]
        public void ScanId_IdsHandedOutAtOnceOnSeveralThreadsAreUnique()
        {
            var scan = new ScanDBService(f.Factory);
            DRARELOR.Scan.ClientData.Dao.Dal.SequenceDal.DefaultId = -1;
            var ids = new System.Collections.Concurrent.ConcurrentBag<int>();
            var threads = Enumerable.Range(0, 8).Select(_ => new Thread(() => { for (var i = 0; i < 20000; i++) ids.Add(scan.CreateId()); })).ToList();
            threads.ForEach(t => t.Start());
            threads.ForEach(t => t.Join());
            Assert.Equal(ids.Count, ids.Distinct().Count());
        }

        /// <summary>
        /// Plugin models compare consistently: equal versions are equal, and models of two IDs compare opposite ways
        /// round, so a list of them sorts by ID, then by version.
        /// </summary>
        [Fact]
        public void Plugins_ModelsCompareConsistentlyByIdThenVersion()
        {
            var a = new ScanPluginModel { ID = 1, Version = "1.2" };
            Assert.Equal(0, a.CompareTo(new ScanPluginModel { ID = 1, Version = "1.2.0" }));
            var list = new[] { "2:1.0", "1:1.10", "1:1.2", "2:0.9" }.Select(v => new ScanPluginModel { ID = int.Parse(v.Split(':')[0]), Version = v.Split(':')[1] }).ToList();
            list.Sort();
            Assert.Equal(new[] { "1.2", "1.10", "0.9", "1.0" }, list.Select(m => m.Version));
        }

        /// <summary>
        /// The barcode tool's system settings shown in their boxes and read back (one box per setting, as the attributes
        /// name them): the second picture folder and the lowest weight put out each keep their own value.
        /// </summary>
        [Fact]
        public void BarCodeSettings_SecondPictureFolderAndMinimumOutputWeightKeepTheirValues()
        {
            var vo = new BarCodeVo();
            var controls = typeof(BarCodeVo.SystemVo).GetProperties().Select(vo.GetCodeAttribute).Where(a => a != null).GroupBy(a => a.Name)
                .Select(g => g.First().Type == typeof(CxFlatUI.CxFlatTextBox) ? (Control)new CxFlatUI.CxFlatTextBox { Name = g.Key }
                    : new CxFlatUI.CxFlatComboBox { Name = g.Key, BindingContext = new BindingContext(), DataSource = new[] { new BarCodeVo.DisplayReal("1", "1") }, DisplayMember = "DisplayText", ValueMember = "RealValue" }).ToList();
            vo.SetSystemVoUI(new BarCodeVo.SystemVo { DeviceNum = 1, WeightOutPrecision = 1, ImageSavePath2 = "/data/pic2", MinWeightOut = 0.5 }, controls);
            var back = vo.GetSystemVoUI(controls);
            Assert.Equal("/data/pic2", back.ImageSavePath2);
            Assert.Equal(0.5, back.MinWeightOut);
        }
    }
}
