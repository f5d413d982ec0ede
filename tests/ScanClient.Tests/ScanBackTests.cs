using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.ScanForm;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Core.Enums;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Utilities;
using MenuAttribute = DRARELOR.Scan.ClientData.Models.MenuAttribute;
using Xunit;

namespace ScanClient.Tests
{
    public class ScanBackTests
    {
        private readonly ScanClientFixture f = ScanClientTests.Shared.Value;

        /// <summary>
        /// 退件扫描 (the plain menu scan screen): two codes uploaded are counted as uploaded, the screen closes without the
        /// failed-upload warning, and neither is left in the runtime store that is queued again at the next start.
        /// </summary>
        [Fact]
        public void ScanBack_UploadedCodesAreCountedAndNotQueuedAgain()
        {
            var user = new UserService(f.Factory);
            user.Login4Async("10001", "123456", "password").Wait();
            Setting2.Current = new Setting2();
            Assert.True(BaseDataSyncService.GetRegexByFactory(f.Factory));
            var scan = new ScanDBService(f.Factory);
            var codes = new[] { BillCodeRegexUtil.getValidateBillCode("700838383830"), BillCodeRegexUtil.getValidateBillCode("700848484840") };
            using (var form = new FrmScanBack(scan) { Factory = f.Factory, User = user, Basic = new BasicDataService(f.Factory), MenuType = MenuEnum.ScanBack, MenuAttr = Extensions.GetAttr<MenuAttribute>(MenuEnum.ScanBack) })
            {
                form.Show();
                Application.DoEvents();
                foreach (var code in codes) form.OnDeviceScan("扫描枪", new BillModel { Code = code, Source = "扫描枪" });
                scan.StartTimer();
                for (var i = 0; i < 100 && form.DataService.Success < 2; i++) { Thread.Sleep(200); Application.DoEvents(); }
                Assert.Equal(new[] { 2, 0, 0 }, new[] { form.DataService.Success, form.DataService.Ready, form.DataService.Fail });
                using (new MessageBoxes(DialogResult.No)) Assert.True(form.Cus_Closing());
            }
            Assert.DoesNotContain(new BillDb { FileName = "runtime.csv" }.FindAll(), m => codes.Contains(m.Code.Trim()));
        }

        /// <summary>
        /// A queued scan rewritten in the upload queue with a remark that holds a comma reads back as it was written:
        /// every field stays under its own header.
        /// </summary>
        [Fact]
        public void UploadQueue_UpdatedScanWithACommaReadsBackWhole()
        {
            var db = new BillDb { FileName = "runtime-update.csv" };
            db.Remove();
            var bill = new BillModel { Id = 9001, Code = "700866666660", Kind = ScanKinds.Receipt, Time = DateTime.Now, Source = "扫描枪", Remark = "" };
            db.Add(bill);

            bill.Remark = "外包装破损,已拍照";
            Assert.Equal(1, db.Update(bill));

            var back = db.FindAll().Single(m => m.Id == 9001);
            Assert.Equal(bill.Remark, back.Remark);
            Assert.Equal(bill.Source, back.Source);
            db.Remove();
        }

        /// <summary>With the navigation bar collapsed, the status bar's expand button shows a mark, and a click on it asks for the bar again.</summary>
        [Fact]
        public void StatusBar_ExpandButtonIsVisibleAndShowsTheMenu()
        {
            using (var bar = new UcStatusBar())
            {
                var shown = false;
                bar.ShowMenu += (s, e) => shown = true;
                bar.ShowNavButton();
                var pic = (PictureBox)typeof(UcStatusBar).GetField("picNave", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bar);
                var image = (Bitmap)pic.Image;
                Assert.Contains(Enumerable.Range(0, image.Width * image.Height), i => image.GetPixel(i % image.Width, i / image.Width).A > 0);
                typeof(UcStatusBar).GetMethod("picNave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar, new object[] { pic, EventArgs.Empty });
                Assert.True(shown);
            }
        }
    }
}
