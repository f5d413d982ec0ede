using System;
using System.Data;
using System.Drawing;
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
    /// The two receive-weighing forms as the shell opens them: 网点收费扫描 with its station and destination picked through
    /// their "…" buttons (fee from the site's quote), 神州收件称重 refusing an intercepted bill and listing a scan.
    /// </summary>
    public class ScaleFormPickTests
    {
        public ScaleFormPickTests()
        {
            Assert.NotNull(ScanDatabases.Dir);
            Directory.CreateDirectory(Path.Combine(StandIn.DataDir, "thrall"));
            File.WriteAllText(Path.Combine(StandIn.DataDir, "thrall", "accounts.json"), "[{\"siteId\":\"1\",\"userCode\":\"S01.007\",\"balanceMoney\":50,\"guardMoney\":10}]");
        }

        private static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>Picks the row with this code in the selection dialog a "…" button opens, as the operator would.</summary>
        private static void PickThrough(DevExpress.XtraEditors.ButtonEdit edit, string code)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.GetType().Name == "FrmCompanySelect");
                ListView list = dialog?.Controls.OfType<ListView>().First();
                if (list == null || list.Items.Count == 0) return;
                timer.Stop();
                list.Items.Cast<ListViewItem>().First(i => i.Text == code).Selected = true;
                dialog.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).First(b => b.Text == "确定").PerformClick();
            };
            timer.Start();
            edit.PerformClick(edit.Properties.Buttons[0]);
            timer.Dispose();
        }

        [Fact]
        public void ASiteFeeScanFromAPickedStationIsSavedAndUploadedWithItsFee()
        {
            const string bill = "770000555666";
            // the site's transfer-fee quote (fee type 1001) for goods from 上海浦东网点 (2100): weight x 2 + 1
            new DotNet.Utilities.SqLiteHelper(DRARELOR.Scan.Utilities.DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection).ExecuteNonQuery(
                "INSERT INTO DRARELOR_QUOTE_MAIN VALUES (1, 1, '1', '1', '1001', 0, 99999999999999, 0, 10, 20, 3);" +
                "INSERT INTO DRARELOR_QUOTE_FORMULA VALUES (1, 1, 1, 0, 100, 3, 1, 'w*2+1', 0, 0, '1001', 1, 2, '1001');" +
                "INSERT INTO DRARELOR_QUOTE_SUBAREA VALUES (10, 2100); INSERT INTO DRARELOR_QUOTE_SUBAREA VALUES (20, 0);");
            // the selection dialogs read the user-centre database the program signs in with
            DotNet.Utilities.BaseSystemInfo.UserCenterDbConnection = DRARELOR.Scan.Utilities.DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection;
            using (new MessageBoxes(DialogResult.OK))
            using (var form = new FrmSiteFeeScan())
            {
                DotNet.Utilities.BaseSystemInfo.OnInternet = true;   // the station's balance is asked (A023)
                form.Show();
                Application.DoEvents();
                PickThrough(Field<DevExpress.XtraEditors.ButtonEdit>(form, "btnEditUpSiteORrecMan"), "02100");
                PickThrough(Field<DevExpress.XtraEditors.ButtonEdit>(form, "btnEditDispatchSite"), "02100");
                form.codeweight(bill, "1.5", "");
                Application.DoEvents();
                DotNet.Utilities.BaseSystemInfo.OnInternet = false;

                DataTable saved = ScanDatabases.Scan.Fill("SELECT SCAN_TYPE, PRE_STATION_CODE, DISPATCH_SITE, TRANSFER_FEE FROM DRARELOR_SCAN_SITEFEE WHERE BILL_CODE = '" + bill + "'");
                Assert.Equal("到件", saved.Rows[0]["SCAN_TYPE"]);
                Assert.Equal("02100", saved.Rows[0]["PRE_STATION_CODE"]);
                Assert.Equal("上海浦东网点", saved.Rows[0]["DISPATCH_SITE"]);
                Assert.Equal(4m, Convert.ToDecimal(saved.Rows[0]["TRANSFER_FEE"]));
                TaskQueue.UpLoadSerQueue();
                string uploaded = File.ReadAllText(Path.Combine(StandIn.DataDir, "scan", "scan_sitefee.json"));
                Assert.Contains("\"BILL_CODE\":\"" + bill + "\",", uploaded);
                Assert.Contains("\"PRE_STATION_CODE\":\"02100\"", uploaded);
                form.Close();
            }
        }

        [Fact]
        public void AHaseeReceiveWeighingRefusesAnInterceptedBillAndListsTheScanItSaves()
        {
            const string intercepted = "770000777888", bill = "770000777999";
            Directory.CreateDirectory(Path.Combine(StandIn.DataDir, "intercept"));
            File.WriteAllText(Path.Combine(StandIn.DataDir, "intercept", "intercepts.json"), "[{\"billCode\":\"" + intercepted + "\",\"type\":1}]");
            using (new MessageBoxes(DialogResult.OK))
            using (var form = new FrmHaseeRecWeighScan())
            {
                DotNet.Utilities.BaseSystemInfo.OnInternet = true;
                form.Show();
                form.Size = new Size(1200, 800);
                Application.DoEvents();
                form.codeweight("S01.007", "0", "");
                form.codeweight(intercepted, "2", "");
                form.codeweight(bill, "4.5", "");
                Application.DoEvents();
                DotNet.Utilities.BaseSystemInfo.OnInternet = false;

                Assert.Equal(0, ScanDatabases.Scan.Fill("SELECT BILL_CODE FROM DRARELOR_SCAN_HASEEREC WHERE BILL_CODE = '" + intercepted + "'").Rows.Count);
                // the listed row shows the courier's name: its cell, as drawn, holds text
                DataGridView grid = Field<DevExpress.XtraGrid.GridControl>(form, "gridControlSiteFeeScan").Grid;
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == bill).Index;
                Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["收件员"].Index, row, false);
                Assert.Equal("李四", grid.Rows[row].Cells["收件员"].FormattedValue);
                using (var bitmap = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                    int dark = 0;
                    for (int x = cell.Left + 2; x < cell.Right - 2; x++)
                        for (int y = cell.Top + 2; y < cell.Bottom - 2; y++)
                            if (bitmap.GetPixel(x, y).GetBrightness() < 0.4f) dark++;
                    Assert.True(dark > 10, "the courier's cell is drawn blank");
                }
                form.Close();
            }
        }
    }
}
