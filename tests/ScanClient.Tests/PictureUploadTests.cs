using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData.Plugins;
using NewLife.Xml;
using DRARELOR.Scan.Utilities;
using Xunit;

namespace ScanClient.Tests
{
    /// <summary>The picture upload of 008's ElbeZa, through the provider members its view model calls.</summary>
    public class PictureUploadTests
    {
        private readonly ScanClientFixture f = ScanClientTests.Shared.Value;

        [Fact]
        public void PictureUpload_TheFolderElbeZaSetsIsUploadedToThePictureStore()
        {
            var folder = Path.Combine(Path.GetTempPath(), "elbeza-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var codes = new[] { "70012345671", "70012345672" }.Select(b => BillCodeRegexUtil.getValidateBillCode(b + "0")).ToArray();
            // a .bmp and a .jpg (a .jpg goes through the native picture decrypter first)
            for (int i = 0; i < codes.Length; i++)
                using (var picture = new Bitmap(64, 48))
                    picture.Save(Path.Combine(folder, codes[i] + (i == 0 ? ".bmp" : ".jpg")), i == 0 ? ImageFormat.Bmp : ImageFormat.Jpeg);

            // The device ElbeZa uploads as: the scan client's settings after its device sign-up (Config/Client.config).
            var setting = XmlConfig<Setting>.Current;
            string key = setting.DeviceKey, site = setting.SiteCode, user = setting.UserCode;
            setting.DeviceKey = "PDA-021001-1";
            setting.SiteCode = "021001";
            setting.UserCode = "021001001";
            try
            {
                Upload(folder, codes);
            }
            finally
            {
                setting.DeviceKey = key;
                setting.SiteCode = site;
                setting.UserCode = user;
            }
        }

        private void Upload(string folder, string[] codes)
        {
            // ElbeZa's own settings (its ElbeZa.exe.config, copied here): the Venus key, and the channel address moved to the
            // stand-in's port here. (Under Mono, once System.Web's HttpRuntime is touched in the runner's own AppDomain, as
            // NewLife does, appSettings read empty.)
            var file = new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ElbeZa.exe.config") };
            var config = ConfigurationManager.OpenMappedExeConfiguration(file, ConfigurationUserLevel.None).AppSettings.Settings;
            ConfigurationManager.AppSettings.Set("VenusPublicKey", config["VenusPublicKey"]?.Value);
            ConfigurationManager.AppSettings.Set("Server.local", config["Server.local"]?.Value.Replace(":8765/", ":" + ScanClientFixture.Port + "/"));
            // As MainViewModel does: the provider, the chosen folder saved, a pass over it counting what was uploaded.
            var provider = new PictureUploadProvider(false);
            provider.SaveUploadSetting(folder);
            provider.StopCompressImage = false;
            int uploaded = 0;
            provider.UploadFile(folder, n => uploaded += n);

            Assert.Equal(2, uploaded);
            var records = f.ServerFile("pictures.jsonl");
            Assert.All(codes, code => Assert.Contains("\"billCode\":\"" + code + "\"", records));
            Assert.Equal(2, Directory.GetFiles(Path.Combine(f.DataDir, "ScanClient", "pictures")).Length);
        }
    }
}
