using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DRARELOR.Scan.Update;
using DRARELOR.Scan.Update.Models;
using Xunit;

namespace Updaters.Tests
{
    public class UpdaterTests : IDisposable
    {
        private readonly string serverDir = Path.Combine(Path.GetTempPath(), "upd-srv-" + Guid.NewGuid().ToString("N"));
        private readonly string installDir = Path.Combine(Path.GetTempPath(), "upd-inst-" + Guid.NewGuid().ToString("N"));
        private readonly int port;
        private readonly StubServer.Host host;

        public UpdaterTests()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            host = new StubServer.Host(port, serverDir);
            host.Start();
        }

        public void Dispose()
        {
            host.Dispose();
            Directory.Delete(serverDir, true);
            if (Directory.Exists(installDir)) Directory.Delete(installDir, true);
        }

        private string Url => "http://127.0.0.1:" + port + "/";

        // ---- DRARELOR.Scan.Update (022): JSON check, zip package ----

        private void PublishScan(string version, string file, string text)
        {
            string dir = Path.Combine(serverDir, "ScanUpdate");
            Directory.CreateDirectory(dir);
            using (var zip = ZipFile.Open(Path.Combine(dir, version + ".zip"), ZipArchiveMode.Create))
            using (var w = new StreamWriter(zip.CreateEntry(file).Open()))
                w.Write(text);
            File.WriteAllText(Path.Combine(dir, "update.json"), "{\"editionNum\":\"" + version + "\",\"package\":\"" + version + ".zip\",\"force\":false}");
        }

        [Fact]
        public void ScanUpdaterFindsDownloadsAndAppliesANewerVersionThenFindsNoneForIt()
        {
            PublishScan("2.1.6", "UpdTest/new.txt", "v2.1.6");
            string applied = Path.Combine(Paths.BaseDirectory, "UpdTest", "new.txt");
            try
            {
                VersionEntity found = new UpdateInterfaceHelper(Url).Check(new UpgradeModel { SoftVersion = "2.1.5", VersionMark = "0" });
                Assert.True(found.upgrade);

                new FrmDownloadProcess(found).ShowDialog();

                Assert.False(SystemInfoHelper.UpgradeHasError, SystemInfoHelper.UpgradeErrorMsg);
                Assert.Equal("v2.1.6", File.ReadAllText(applied));
                Assert.False(new UpdateInterfaceHelper(Url).Check(new UpgradeModel { SoftVersion = "2.1.6", VersionMark = "0" }).upgrade);
            }
            finally
            {
                if (Directory.Exists(Path.GetDirectoryName(applied))) Directory.Delete(Path.GetDirectoryName(applied), true);
            }
        }

        [Fact]
        public void ScanUpdaterReportsAPackageThatDoesNotUnzipAsFailed()
        {
            PublishScan("2.1.6", "UpdTest/new.txt", "v2.1.6");
            File.WriteAllText(Path.Combine(serverDir, "ScanUpdate", "2.1.6.zip"), "not a zip");
            try
            {
                new FrmDownloadProcess(new UpdateInterfaceHelper(Url).Check(new UpgradeModel { SoftVersion = "2.1.5", VersionMark = "0" })).ShowDialog();

                Assert.True(SystemInfoHelper.UpgradeHasError);
            }
            finally
            {
                SystemInfoHelper.UpgradeHasError = SystemInfoHelper.IsFileValidated = false;
            }
        }

        // ---- DRARELOR.CyvaVik.Update (025 + 026): XML manifests, file by file ----

        private void PublishCyvaVik(string version, string province)
        {
            string dir = Path.Combine(serverDir, "CyvaVikUpdate");
            Directory.CreateDirectory(Path.Combine(dir, version, "Config"));
            File.WriteAllText(Path.Combine(dir, version, "Config", "Main.xml"), "<main v=\"" + version + "\"/>");
            File.WriteAllText(Path.Combine(dir, "ServerConfig.xml"),
                "<ServerConfig url=\"" + Url + "CyvaVikUpdate\"><Content><line>fix</line></Content><ConfigFile version=\"" + version + "\" force=\"false\" degrade=\"false\" /></ServerConfig>");
            File.WriteAllText(Path.Combine(dir, "ProvinceConfig.xml"),
                "<ProvinceConfig><Provinces all=\"false\"><Province name=\"" + province + "\" starttime=\"" + DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss") +
                "\" endtime=\"" + DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "\" enable=\"true\" /></Provinces></ProvinceConfig>");
        }

        private int RunCyvaVikUpdater(string province)
        {
            Directory.CreateDirectory(installDir);
            foreach (var f in new[] { "DRARELOR.CyvaVik.Update.exe", "UpdaterDriver.exe" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(installDir, f), true);
            if (!File.Exists(Path.Combine(installDir, "LocalUpdate.xml")))
                File.WriteAllText(Path.Combine(installDir, "LocalUpdate.xml"),
                    "<Local><ServerDownUrl url=\"" + Url + "CyvaVikUpdate/\" /><ApplicationName name=\"DRARELOR.CyvaVik.exe\" /><Version>6.2015.05.22</Version><Files /></Local>");
            File.WriteAllText(Path.Combine(installDir, "Config.xml"),
                "<configuration><appSettings><add key=\"Province\" value=\"" + province + "\" /></appSettings></configuration>");
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(installDir, "UpdaterDriver.exe") + "\"")
            { UseShellExecute = false, CreateNoWindow = true, WorkingDirectory = installDir });
            Assert.True(p.WaitForExit(60000));
            return p.ExitCode;
        }

        [Fact]
        public void CyvaVikUpdaterAppliesANewerVersionToTheInstallFolderThenReportsNoUpdate()
        {
            PublishCyvaVik("6.2026.12.18", "浙江");

            Assert.Equal(1, RunCyvaVikUpdater("浙江"));
            Assert.Equal("<main v=\"6.2026.12.18\"/>", File.ReadAllText(Path.Combine(installDir, "Config", "Main.xml")));
            Assert.Contains("version=\"6.2026.12.18\"", File.ReadAllText(Path.Combine(installDir, "LocalUpdate.xml")));

            Assert.Equal(2, RunCyvaVikUpdater("浙江"));
        }

        [Fact]
        public void CyvaVikUpdaterOffersNothingToAProvinceNotOpen()
        {
            PublishCyvaVik("6.2026.12.18", "浙江");

            Assert.Equal(3, RunCyvaVikUpdater("江苏"));
            Assert.False(File.Exists(Path.Combine(installDir, "Config", "Main.xml")));
        }
    }
}
