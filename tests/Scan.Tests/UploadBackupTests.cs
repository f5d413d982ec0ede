using System;
using System.Collections.Generic;
using DRARELOR.Scan.AttachUpload.Observer.Observers;
using DRARELOR.Scan.Business;
using Xunit;

namespace Scan.Tests
{
    /// <summary>
    /// After an upload the scale scans move to the backup database.
    /// </summary>
    public class UploadBackupTests
    {
        [Fact]
        public void AnUploadedScanStaysInTheScanTableWhenItsBackupFails()
        {
            Assert.NotNull(ScanDatabases.Dir);
            var scan = new DRARELOR_SCAN_BALANCECOMEEntity { BILL_CODE = "123456789031", SCAN_TYPE = "到件", SCAN_DATE = DateTime.Now };
            new DRARELOR_SCAN_BALANCECOMEManager(ScanDatabases.Scan).Add(scan, false, false);
            // a backup database without the table: every backup insert fails
            ScanDatabases.Backup.ExecuteNonQuery("ALTER TABLE DRARELOR_SCAN_BALANCECOME RENAME TO DRARELOR_SCAN_BALANCECOME_AWAY");
            try
            {
                new ObElectronicBalanceScan().DoWrDelScanAndBak(new List<DRARELOR_SCAN_BALANCECOMEEntity> { scan });
            }
            finally
            {
                ScanDatabases.Backup.ExecuteNonQuery("ALTER TABLE DRARELOR_SCAN_BALANCECOME_AWAY RENAME TO DRARELOR_SCAN_BALANCECOME");
            }
            Assert.Equal(1, ScanDatabases.Scan.Fill("SELECT BILL_CODE FROM DRARELOR_SCAN_BALANCECOME WHERE BILL_CODE = '123456789031'").Rows.Count);
        }
    }
}
