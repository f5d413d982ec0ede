using System;
using DRARELOR.Scan;
using Xunit;

namespace Scan.Tests
{
    public class ScanRecordsKindTests
    {
        /// <summary>本地扫描记录: after a 到件 query, a 问题件 query shows 问题件's own columns and values, none of 到件's.</summary>
        [Fact]
        public void EachQueryShowsItsKindsColumns()
        {
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ScanDatabases.Scan.ExecuteNonQuery("INSERT INTO DRARELOR_SCAN_COME (BILL_CODE, OWNER_BAG_NO, SCAN_DATE) VALUES ('770000300061', '9000000061', '" + now + "')");
            ScanDatabases.Scan.ExecuteNonQuery("INSERT INTO DRARELOR_SCAN_PROBLEM (BILL_CODE, TYPE_CODE, REASON, SCAN_DATE) VALUES ('770000300062', 'A01', '外包装破损', '" + now + "')");
            using (var form = new FrmScanRecords())
            {
                form.Show();
                form.btnQuery_Click(null, EventArgs.Empty);   // 到件扫描
                form.cmbScanKind.SelectedIndex = 5;           // 问题件扫描
                form.btnQuery_Click(null, EventArgs.Empty);
                var view = form.gridViewScanRecords;
                Assert.Equal("外包装破损", view.GetRowCellDisplayText(view.LocateByValue("运单编号", "770000300062"), "问题件原因"));
                Assert.Null(view.Columns["袋号"]);
                form.Close();
            }
        }
    }
}
