using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRARELOR.ReceiptEntry;
using DRARELOR.ReceiptEntry.Utilities;
using Xunit;

namespace Shell.Tests
{
    /// <summary>Receipts (006) as the shell opens them: entered or read from pictures, stored in DRARELOR.Sign.db, uploaded to the PDA interface.</summary>
    public class ReceiptTests
    {
        private readonly string signDb;

        public ReceiptTests()
        {
            ShellFixture.Start();
            ShellFixture.RestoreSettings();
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            signDb = ShellFixture.CreateDb("DRARELOR.Sign");
            string userCenterDb = ShellFixture.CreateDb("DRARELOR.UserCenter");
            ShellFixture.Execute(userCenterDb, "INSERT INTO SystemParameter (Id, CategoryCode, ParameterId, ParameterCode, ParameterContent) VALUES ('r', 'System', 'DRARELOR', 'AllBillRule', @p0)", @"^\d{12}$");
            DRARELORDataBaseUtil.DRARELORSignSqliteConnection = signDb;
            DRARELORDataBaseUtil.DrarelorUserCenterSqliteConnection = userCenterDb;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void Click(Form form, string name)
        {
            ((IButtonControl)Find<Control>(form, name)).PerformClick();
        }

        [Fact]
        public void EnteredReceiptIsStoredAndUploaded()
        {
            using (var form = new FrmReceiptEntry())
            {
                form.Show();
                Find<Control>(form, "txtBillCode").Text = "778800112233";
                Find<Control>(form, "txtSignMan").Text = "本人";
                Click(form, "btnAdd");
                Assert.Equal(0L, Convert.ToInt64(ShellFixture.Scalar(signDb, "SELECT DATA_STATE_CODE FROM DRARELOR_SIGN WHERE BILL_CODE = @p0", "778800112233")));

                Click(form, "btnUpload");
                Assert.Equal(5L, Convert.ToInt64(ShellFixture.Scalar(signDb, "SELECT DATA_STATE_CODE FROM DRARELOR_SIGN WHERE BILL_CODE = @p0", "778800112233")));
                Assert.Equal("已上传", ShellFixture.Scalar(signDb, "SELECT DATA_STATE FROM DRARELOR_SIGN WHERE BILL_CODE = @p0", "778800112233"));
                string stored = File.ReadAllText(Path.Combine(ShellFixture.Dir, "ServerData", "pda", "signs", "778800112233.txt"));
                Assert.Contains("NA=本人", stored);

                // the gateway now holds the receipt: a second one for the bill is refused by the A009 check
                ShellFixture.Execute(signDb, "UPDATE DRARELOR_SIGN SET DATA_STATE_CODE = 0");
                Click(form, "btnUpload");
                Assert.Equal((long)EnumSignUpload_States.SignExist, Convert.ToInt64(ShellFixture.Scalar(signDb, "SELECT DATA_STATE_CODE FROM DRARELOR_SIGN WHERE BILL_CODE = @p0", "778800112233")));
            }
        }

        [Fact]
        public void BillCodeAgainstTheRuleIsNotStored()
        {
            using (var form = new FrmReceiptEntry())
            {
                form.Show();
                Find<Control>(form, "txtBillCode").Text = "7788-ABC";
                Click(form, "btnAdd");
                Assert.Equal(EnumSignUpload_States.SignUpload_StatesShow(EnumSignUpload_States.BillCodeError), Find<Control>(form, "lblMessage").Text);
                Assert.Equal(0L, Convert.ToInt64(ShellFixture.Scalar(signDb, "SELECT COUNT(*) FROM DRARELOR_SIGN")));
            }
        }

        [Fact]
        public void PictureReceiptIsUploadedWithItsPicture()
        {
            string folder = Path.Combine(ShellFixture.Dir, "pictures");
            Directory.CreateDirectory(folder);
            string picture = Path.Combine(folder, "778800445566.png");
            using (var bitmap = new Bitmap(20, 10)) bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            using (var form = new FrmReceiptImage())
            {
                form.Show();
                form.LoadPictures(folder);
                Click(form, "btnUpload");
            }
            Assert.Equal(5L, Convert.ToInt64(ShellFixture.Scalar(signDb, "SELECT DATA_STATE_CODE FROM DRARELOR_SIGN WHERE BILL_CODE = @p0", "778800445566")));
            Assert.True(File.Exists(Path.Combine(ShellFixture.Dir, "ServerData", "pda", "signpictures", "778800445566.png")));
            Assert.Contains("NA=拍照签收", File.ReadAllText(Path.Combine(ShellFixture.Dir, "ServerData", "pda", "signs", "778800445566.txt")));
            Assert.False(File.Exists(picture));
        }

        [Fact]
        public void PictureThatFailsTheCloudUploadIsKept()
        {
            string folder = Path.Combine(ShellFixture.Dir, "pictures-cloud");
            Directory.CreateDirectory(folder);
            // a damaged picture: the cloud upload fails, and the local file must stay for another try
            string picture = Path.Combine(folder, "778800556677.png");
            File.WriteAllText(picture, "not a picture");
            using (var form = new FrmReceiptImage())
            {
                form.Show();
                form.LoadPictures(folder);
                Find<Control>(form, "cmbUrlType").Text = EnumPictureUrlType.PictureUrlTypeShow(EnumPictureUrlType.Cloud1);
                Click(form, "btnUpload");
            }
            Assert.Equal((long)EnumPictureUpload_States.NeedHelp, Convert.ToInt64(ShellFixture.Scalar(signDb, "SELECT DATA_STATE_CODE FROM DRARELOR_SIGN WHERE BILL_CODE = @p0", "778800556677")));
            Assert.True(File.Exists(picture));
        }
    }
}
