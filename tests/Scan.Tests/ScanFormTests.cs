using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DRARELOR.Scan;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.Business;
using Xunit;

namespace Scan.Tests
{
    /// <summary>Jobs 1 and 2: the electronic balance scan window, and a scan with a weight saved, listed and uploaded (per form where the path differs).</summary>
    public class ScanFormTests
    {
        public ScanFormTests() { Assert.NotNull(ScanDatabases.Dir); }

        private static DataTable Listed(FrmElectronicBalanceScan form)
        {
            var grid = (DevExpress.XtraGrid.GridControl)typeof(FrmElectronicBalanceScan)
                .GetField("gridControlElecBalanceComeScan", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            return (DataTable)grid.DataSource;
        }

        [Fact]
        public void AScaleScanIsSavedListedAndUploaded()
        {
            const string bill = "770000123456";
            using (var boxes = new MessageBoxes(DialogResult.OK))
            using (var form = new FrmElectronicBalanceScan())
            {
                form.Show();
                Application.DoEvents();
                // the previous station, as picked through its site select box
                var upSite = (DevExpress.XtraEditors.ButtonEdit)typeof(FrmElectronicBalanceScan).GetField("btnEditUpSite", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                upSite.Text = "上海中心";
                typeof(FrmElectronicBalanceScan).GetField("upperSite", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "上海中心");
                typeof(FrmElectronicBalanceScan).GetField("upperSiteCode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "021");
                typeof(FrmElectronicBalanceScan).GetField("upperSiteId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "21");
                var statuses = new System.Collections.Generic.List<string>();
                DRARELOR.DrarelorCommissionedUtil.CreateCommissioned().AddHXMonitorSingleStatusMessage += (c, z, m) => statuses.Add(c + ":" + z + ":" + m);
                form.codeweight("02100", "0", "");     // the destination site's code first
                form.codeweight(bill, "1.5", "");
                Application.DoEvents();

                DataTable saved = ScanDatabases.Scan.Fill("SELECT BILL_CODE, WEIGHT FROM DRARELOR_SCAN_BALANCECOME WHERE BILL_CODE = '" + bill + "'");
                Assert.True(saved.Rows.Count == 1, "not saved: " + string.Join(" | ", statuses));
                Assert.Equal(1.5m, Convert.ToDecimal(saved.Rows[0]["WEIGHT"]));
                Assert.Contains(Listed(form).Rows.Cast<DataRow>(), r => r[0].ToString() == bill);

                TaskQueue.UpLoadSerQueue();
                string uploaded = File.ReadAllText(Path.Combine(StandIn.DataDir, "scan", "scan_balancecome.json"));
                Assert.Contains("\"BILL_CODE\":\"" + bill + "\"", uploaded);
                Assert.Contains("\"WEIGHT\":\"1.5\"", uploaded);
                Assert.Equal(0, ScanDatabases.Scan.Fill("SELECT BILL_CODE FROM DRARELOR_SCAN_BALANCECOME WHERE BILL_CODE = '" + bill + "'").Rows.Count);
                Assert.Equal(1, ScanDatabases.Backup.Fill("SELECT BILL_CODE FROM DRARELOR_SCAN_BALANCECOME WHERE BILL_CODE = '" + bill + "'").Rows.Count);
                form.Close();
            }
        }

        [Fact]
        public void AHaseeBalanceScanIsSavedAsAnArrivalWeighingAndUploaded()
        {
            const string bill = "770000654321";
            using (var boxes = new MessageBoxes(DialogResult.OK))
            using (var form = new FrmHaseeBalanceScan())
            {
                form.Show();
                Application.DoEvents();
                form.codeweight(bill, "2.5", "");      // no previous station yet: refused
                Assert.Equal(0, ScanDatabases.Scan.Fill("SELECT BILL_CODE FROM DRARELOR_SCAN_HASEECOME WHERE BILL_CODE = '" + bill + "'").Rows.Count);
                ((DevExpress.XtraEditors.ButtonEdit)typeof(FrmHaseeBalanceScan).GetField("btnEditUpSite", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = "上海中心";
                typeof(FrmHaseeBalanceScan).GetField("upperSite", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "上海中心");
                typeof(FrmHaseeBalanceScan).GetField("upperSiteId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "21");
                form.codeweight(bill, "2.5", "");
                Application.DoEvents();

                DataTable saved = ScanDatabases.Scan.Fill("SELECT WEIGHT, PRE_OR_NEXT_STATION FROM DRARELOR_SCAN_HASEECOME WHERE BILL_CODE = '" + bill + "'");
                Assert.Equal(2.5m, Convert.ToDecimal(saved.Rows[0]["WEIGHT"]));
                Assert.Equal("上海中心", saved.Rows[0]["PRE_OR_NEXT_STATION"]);
                var grid = (DevExpress.XtraGrid.GridControl)typeof(FrmHaseeBalanceScan).GetField("gridControlHaseeBalanceScan", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.Contains(((DataTable)grid.DataSource).Rows.Cast<DataRow>(), r => r[0].ToString() == bill);

                TaskQueue.UpLoadSerQueue();
                Assert.Contains("\"BILL_CODE\":\"" + bill + "\"", File.ReadAllText(Path.Combine(StandIn.DataDir, "scan", "scan_haseecome.json")));
                Assert.Equal(1, ScanDatabases.Backup.Fill("SELECT BILL_CODE FROM DRARELOR_SCAN_HASEECOME WHERE BILL_CODE = '" + bill + "'").Rows.Count);
                form.Close();
            }
        }

        [Fact]
        public void BillRulesTakeThePlainElectronicAndSubBillsAndRefuseTheRest()
        {
            Assert.True(UCHelper.CheckBillRules("770000123456"));
            Assert.True(UCHelper.CheckBillRules("770000123456-2"));
            Assert.False(UCHelper.CheckBillRules("77000012345"));
            Assert.False(UCHelper.CheckBillRules("12AB"));
        }
    }
}
