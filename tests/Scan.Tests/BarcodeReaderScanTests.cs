using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.Scan;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.UserControls;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Scan.Tests
{
    /// <summary>
    /// 有线巴枪扫描 (FrmBarcodeReaderScan and its scan pages), 退件扫描 and 本地扫描记录: a bill code typed + Enter is checked,
    /// saved in its table, listed and uploaded with its optype; 导入 stores a workbook's rows.
    /// </summary>
    public class BarcodeReaderScanTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public BarcodeReaderScanTests()
        {
            Assert.NotNull(ScanDatabases.Dir);
            new DotNet.Utilities.SqLiteHelper(DRARELOR.Scan.Utilities.DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection).ExecuteNonQuery(
                "CREATE TABLE IF NOT EXISTS ITEMSFASTTYPE (ITEMCODE VARCHAR2(50), ITEMNAME VARCHAR2(50), ITEMVALUE VARCHAR2(50));" +
                "CREATE TABLE IF NOT EXISTS ITEMSPROBLEMTYPE (ITEMCODE VARCHAR2(50), ITEMNAME VARCHAR2(50), ITEMVALUE VARCHAR2(50), DELETIONSTATECODE NUMBER, ENABLED NUMBER);" +
                "DELETE FROM ITEMSFASTTYPE; DELETE FROM ITEMSPROBLEMTYPE;" +
                "INSERT INTO ITEMSFASTTYPE VALUES ('1', '班车件', '1');" +
                "INSERT INTO ITEMSPROBLEMTYPE VALUES ('A01', '地址不详', '收件地址不详', 0, 1);");
        }

        /// <summary>Shows the page of the control and types the bill code + Enter into it.</summary>
        private static void Scan(FrmBarcodeReaderScan form, UserControl page, string bill)
        {
            var tabs = (DevExpress.XtraTab.XtraTabControl)typeof(FrmBarcodeReaderScan).GetField("xtraTabControl1", Any).GetValue(form);
            tabs.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)page.Parent;
            Application.DoEvents();
            var box = (TextEdit)page.GetType().GetField("txtBillCode", Any).GetValue(page);
            box.Text = bill;
            page.GetType().GetMethod("txtBillCode_KeyPress", Any).Invoke(page, new object[] { box, new KeyPressEventArgs((char)Keys.Return) });
            Application.DoEvents();
        }

        /// <summary>The stand-in's store of an optype, once the queue has been uploaded.</summary>
        private static string Uploaded(string opType, string bill)
        {
            string file = Path.Combine(StandIn.DataDir, "scan", "scan_" + opType + ".json");
            for (int i = 0; i < 50 && !(File.Exists(file) && File.ReadAllText(file).Contains(bill)); i++)
            {
                TaskQueue.UpLoadSerQueue();
                Thread.Sleep(100);
            }
            return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
        }

        [Fact]
        public void AnArrivalScanIsCheckedSavedListedAndUploaded()
        {
            const string bill = "770000200001";
            using (var boxes = new MessageBoxes(DialogResult.OK))
            using (var form = new FrmBarcodeReaderScan())
            {
                form.Show();
                Application.DoEvents();
                form.ucScanCome1.btnEditUpperSite.Text = "上海浦东网点";
                Scan(form, form.ucScanCome1, "12AB");
                Assert.Equal(1, boxes.Answered);   // refused with the rule's message
                Scan(form, form.ucScanCome1, bill);

                DataTable saved = ScanDatabases.Scan.Fill("SELECT SCAN_TYPE, PRE_OR_NEX_STA_CODE, FAST_TYPE FROM DRARELOR_SCAN_COME WHERE BILL_CODE = '" + bill + "'");
                Assert.Equal("到件", saved.Rows[0]["SCAN_TYPE"]);
                Assert.Equal("02100", saved.Rows[0]["PRE_OR_NEX_STA_CODE"]);
                Assert.Equal("班车件", saved.Rows[0]["FAST_TYPE"]);
                Assert.Contains(form.ucScanCome1.dt.Rows.Cast<DataRow>(), r => r[0].ToString() == bill);
                Assert.Equal(0, ScanDatabases.Scan.Fill("SELECT BILL_CODE FROM DRARELOR_SCAN_COME WHERE BILL_CODE = '12AB'").Rows.Count);

                Assert.Contains("\"BILL_CODE\":\"" + bill + "\"", Uploaded("come", bill));
                Assert.Equal(1, ScanDatabases.Backup.Fill("SELECT BILL_CODE FROM DRARELOR_SCAN_COME WHERE BILL_CODE = '" + bill + "'").Rows.Count);
                form.Close();
            }
        }

        [Theory]
        [InlineData("rec", "770000200011")]
        [InlineData("send", "770000200012")]
        [InlineData("disp", "770000200013")]
        [InlineData("bag", "770000200014")]
        public void EachScanKindSavesItsTableWithWhatItAsksAndUploadsItsOptype(string kind, string bill)
        {
            using (new MessageBoxes(DialogResult.OK))
            using (var form = new FrmBarcodeReaderScan())
            {
                form.Show();
                Application.DoEvents();
                UserControl page;
                switch (kind)
                {
                    case "rec": page = form.ucScanRec1; form.ucScanRec1.btnEditReceiveMan.Text = "S01.007"; break;
                    case "send": page = form.ucScanSend1; form.ucScanSend1.btnEditNextSite.Text = "上海浦东网点"; break;
                    case "disp": page = form.ucScanDisp1; form.ucScanDisp1.btnEditDispatchMan.Text = "S01.007"; break;
                    default: page = form.ucScanBag1; form.ucScanBag1.txtBagNo.Text = "990000000001"; break;
                }
                Scan(form, page, bill);
                string table = "DRARELOR_SCAN_" + kind.ToUpperInvariant();
                Assert.Equal(1, ScanDatabases.Scan.Fill("SELECT BILL_CODE FROM " + table + " WHERE BILL_CODE = '" + bill + "'").Rows.Count);
                Assert.Contains("\"BILL_CODE\":\"" + bill + "\"", Uploaded(kind, bill));
                form.Close();
            }
        }

        [Fact]
        public void AProblemScanTakesItsTypeFromTheProblemTypeDialog()
        {
            const string bill = "770000200021";
            using (new MessageBoxes(DialogResult.OK))
            using (var form = new FrmBarcodeReaderScan())
            using (var pick = new System.Windows.Forms.Timer { Interval = 200 })
            {
                form.Show();
                pick.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<FrmProblemType>().FirstOrDefault();
                    if (dialog == null) return;
                    dialog.gridViewProblem.FocusedRowHandle = 0;
                    typeof(FrmProblemType).GetMethod("btnOk_Click", Any).Invoke(dialog, new object[] { null, EventArgs.Empty });
                };
                pick.Start();
                var tabs = (DevExpress.XtraTab.XtraTabControl)typeof(FrmBarcodeReaderScan).GetField("xtraTabControl1", Any).GetValue(form);
                tabs.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)form.ucScanProb1.Parent;
                Application.DoEvents();
                var reason = form.ucScanProb1.btnEditProbReason;
                reason.PerformClick(reason.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().First(b => "Select".Equals(b.Tag)));
                Scan(form, form.ucScanProb1, bill);

                DataTable saved = ScanDatabases.Scan.Fill("SELECT TYPE_CODE, TYPE_NAME, REASON FROM DRARELOR_SCAN_PROBLEM WHERE BILL_CODE = '" + bill + "'");
                Assert.Equal("A01", saved.Rows[0]["TYPE_CODE"]);
                Assert.Equal("地址不详", saved.Rows[0]["TYPE_NAME"]);
                Assert.Equal("收件地址不详", saved.Rows[0]["REASON"]);
                Assert.Contains("\"TYPE_CODE\":\"A01\"", Uploaded("problem", bill));
                form.Close();
            }
        }

        [Fact]
        public void AnArrivalWorkbookIsImportedIntoTheArrivalTable()
        {
            const string bill = "770000200031";
            string file = Path.Combine(StandIn.Dir, "come.xlsx");
            var workbook = new XSSFWorkbook();
            var sheet = workbook.CreateSheet("到件");
            string[][] rows =
            {
                new[] { "运单编号", "袋号", "上一站", "班次", "目的网点", "物品类型", "快件类型", "重量" },
                new[] { bill, "", "上海浦东网点", "一班", "", "物品", "班车件", "1.2" }
            };
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    (sheet.GetRow(r) ?? sheet.CreateRow(r)).CreateCell(c).SetCellValue(rows[r][c]);
            using (var fs = File.Create(file)) workbook.Write(fs);

            using (new MessageBoxes(DialogResult.OK))
            using (var form = new FrmBarcodeReaderScan())
            {
                form.Show();
                Application.DoEvents();
                using (var import = new FrmImportExcel(form))
                {
                    import.Show();
                    Application.DoEvents();
                    ((TextEdit)typeof(FrmImportExcel).GetField("txtFileFullPath", Any).GetValue(import)).Text = file;
                    typeof(FrmImportExcel).GetMethod("btnSave_Click", Any).Invoke(import, new object[] { null, EventArgs.Empty });
                }
                DataTable saved = ScanDatabases.Scan.Fill("SELECT WEIGHT, DATA_FROM, CLASS_CODE FROM DRARELOR_SCAN_COME WHERE BILL_CODE = '" + bill + "'");
                Assert.Equal(1.2m, Convert.ToDecimal(saved.Rows[0]["WEIGHT"]));
                Assert.Equal("4", saved.Rows[0]["DATA_FROM"].ToString());
                Assert.Equal("1", saved.Rows[0]["CLASS_CODE"].ToString());
                form.Close();
            }
        }

        [Fact]
        public void AReturnScanIsSavedAndUploaded()
        {
            const string bill = "770000200041";
            using (new MessageBoxes(DialogResult.OK))
            using (var form = new FrmReturnScan())
            {
                form.Show();
                Application.DoEvents();
                form.txtBillCode.Text = bill;
                typeof(FrmReturnScan).GetMethod("txtBillCode_KeyPress", Any).Invoke(form, new object[] { null, new KeyPressEventArgs((char)Keys.Return) });
                Assert.Equal(1, ScanDatabases.Scan.Fill("SELECT BILL_CODE FROM DRARELOR_SCAN_RETURN WHERE BILL_CODE = '" + bill + "'").Rows.Count);
                Assert.Contains("\"BillCode\":\"" + bill + "\"", Uploaded("return", bill));
                Assert.Equal(1, ScanDatabases.Backup.Fill("SELECT BILL_CODE FROM DRARELOR_SCAN_RETURN WHERE BILL_CODE = '" + bill + "'").Rows.Count);
                form.Close();
            }
        }

        [Fact]
        public void ScanRecordsListTheKindsScansOfTheDayPendingAndUploaded()
        {
            ScanDatabases.Scan.ExecuteNonQuery("INSERT INTO DRARELOR_SCAN_SEND (BILL_CODE, SCAN_DATE) VALUES ('770000200051', '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            ScanDatabases.Backup.ExecuteNonQuery("INSERT INTO DRARELOR_SCAN_SEND (BILL_CODE, SCAN_DATE) VALUES ('770000200052', '" + DateTime.Now.ToString("yyyy-MM-dd 00:00:01") + "')");
            ScanDatabases.Scan.ExecuteNonQuery("INSERT INTO DRARELOR_SCAN_SEND (BILL_CODE, SCAN_DATE) VALUES ('770000200053', '" + DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss") + "')");
            using (var form = new FrmScanRecords())
            {
                form.Show();
                form.cmbScanKind.SelectedIndex = 2;   // 发件扫描
                form.btnQuery_Click(null, EventArgs.Empty);
                var listed = ((DataTable)form.gridControlScanRecords.DataSource).Rows.Cast<DataRow>().Select(r => r["运单编号"].ToString()).ToList();
                Assert.Contains("770000200051", listed);
                Assert.Contains("770000200052", listed);
                Assert.DoesNotContain("770000200053", listed);
                form.Close();
            }
        }
    }
}
