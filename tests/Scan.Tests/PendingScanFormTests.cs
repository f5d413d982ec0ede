using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARELOR.Scan;
using DRARELOR.Scan.AttachUpload.Task;
using Xunit;

namespace Scan.Tests
{
    /// <summary>
    /// The scale scan on the two receive-weighing forms (courier typed as a code, then a bill with a weight), whose entity, table
    /// and upload differ from the arrival forms'.
    /// </summary>
    public class PendingScanFormTests
    {
        public PendingScanFormTests()
        {
            Assert.NotNull(ScanDatabases.Dir);
            // the courier's account on the stand-in, which both forms ask before a scan
            Directory.CreateDirectory(Path.Combine(StandIn.DataDir, "thrall"));
            File.WriteAllText(Path.Combine(StandIn.DataDir, "thrall", "accounts.json"), "[{\"siteId\":\"1\",\"userCode\":\"S01.007\",\"balanceMoney\":50,\"guardMoney\":10}]");
        }

        private static DataTable Listed(Form form)
        {
            var grid = (DevExpress.XtraGrid.GridControl)form.GetType().GetField("gridControlSiteFeeScan", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            return (DataTable)grid.DataSource;
        }

        [Fact]
        public void ASiteFeeScanForACourierIsSavedAndUploaded()
        {
            const string bill = "770000111222";
            using (new MessageBoxes(DialogResult.OK))
            using (var form = new FrmSiteFeeScan())
            {
                form.Show();
                Application.DoEvents();
                form.codeweight("S01.007", "0", "");   // the courier, by code
                form.codeweight("02100", "0", "");     // the destination site's code
                form.codeweight(bill, "3.2", "");
                Application.DoEvents();
                DataTable saved = ScanDatabases.Scan.Fill("SELECT WEIGHT, RECVICE_MAN FROM DRARELOR_SCAN_SITEFEE WHERE BILL_CODE = '" + bill + "'");
                Assert.Equal(3.2m, Convert.ToDecimal(saved.Rows[0]["WEIGHT"]));
                Assert.Equal("李四", saved.Rows[0]["RECVICE_MAN"]);
                Assert.Contains(Listed(form).Rows.Cast<DataRow>(), r => r[0].ToString() == bill);
                TaskQueue.UpLoadSerQueue();
                Assert.Contains("\"BILL_CODE\":\"" + bill + "\"", File.ReadAllText(Path.Combine(StandIn.DataDir, "scan", "scan_sitefee.json")));
                form.Close();
            }
        }

        [Fact]
        public void APieceCountMarkWithoutDigitsIsRefused()
        {
            using (var boxes = new MessageBoxes(DialogResult.OK))
            using (var form = new FrmSiteFeeScan())
            {
                form.Show();
                Application.DoEvents();
                int shown = boxes.Answered;
                form.codeweight("=", "0", "");   // the piece-count mark, no count typed: refused with 件数不能设置为0
                Application.DoEvents();
                Assert.True(boxes.Answered > shown);
                Assert.Equal(1m, ((DevExpress.XtraEditors.SpinEdit)typeof(FrmSiteFeeScan).GetField("spinEditPiece", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Value);
                form.Close();
            }
        }

        [Fact]
        public void AHaseeReceiveWeighingIsSavedAndUploaded()
        {
            const string bill = "770000333444";
            using (new MessageBoxes(DialogResult.OK))
            using (var form = new FrmHaseeRecWeighScan())
            {
                DotNet.Utilities.BaseSystemInfo.OnInternet = true;   // this form scans online only (courier balance check)
                form.Show();
                Application.DoEvents();
                form.codeweight("S01.007", "0", "");
                form.codeweight(bill, "4.5", "");
                Application.DoEvents();
                DataTable saved = ScanDatabases.Scan.Fill("SELECT WEIGHT FROM DRARELOR_SCAN_HASEEREC WHERE BILL_CODE = '" + bill + "'");
                Assert.Equal(4.5m, Convert.ToDecimal(saved.Rows[0]["WEIGHT"]));
                Assert.Contains(Listed(form).Rows.Cast<DataRow>(), r => r[0].ToString() == bill);
                TaskQueue.UpLoadSerQueue();
                Assert.Contains("\"BILL_CODE\":\"" + bill + "\"", File.ReadAllText(Path.Combine(StandIn.DataDir, "scan", "scan_haseerec.json")));
                DotNet.Utilities.BaseSystemInfo.OnInternet = false;
                form.Close();
            }
        }
    }
}
