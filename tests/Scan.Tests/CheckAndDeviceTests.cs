using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DRARELOR;
using DRARELOR.Scan;
using DRARELOR.Scan.Utilities;
using DRARELORDll;
using Xunit;

namespace Scan.Tests
{
    /// <summary>FrmCheck, and the scale scan's device authorization through the scan program's EquipmentAuthorization.</summary>
    public class CheckAndDeviceTests
    {
        public CheckAndDeviceTests() { Assert.NotNull(ScanDatabases.Dir); }

        [Fact]
        public void ACheckedBillRecordsTheScanDetection()
        {
            using (var form = new FrmCheck())
            using (new MessageBoxes(DialogResult.OK))
            {
                form.Show();
                ((TextBox)typeof(FrmCheck).GetField("txtBillCode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Text = "770000123456";
                typeof(FrmCheck).GetMethod("btnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
            }
            Assert.True(new DRARELOR.GatewayAgent.ScanDetectionLogAgent().ScanDetectionLogIsHaving("1001"));
            Assert.Contains("\"Status\":1", File.ReadAllText(Path.Combine(StandIn.DataDir, "scan", "detectionlog.json")));
        }

        [Fact]
        public void TheLicenceServerRefusesADeviceThatRegistersThroughTheExports()
        {
            bool? authorized = null;
            AddMonitorDeviceAuthorizationHandler examine = (sn, model, maker) =>
                new EquipmentAuthorization().AuthorizationExamine(DrarelorCommissionedUtil.CreateCommissioned(), sn, model, maker);
            DrarelorCommissionedUtil.CreateCommissioned().AddMonitorDeviceAuthorization += examine;
            try
            {
                DRARELORDllExports.DRARELORInit();
                DRARELORDllExports.RegisterAuthorizationCallback(s => authorized = s);
                Assert.True(DRARELORDllExports.DRARELORWriterDeviceAuthorization("SN-DEV-1", "M1", "Maker"));
                Assert.False(authorized.Value);
                Assert.False(DRARELORDllExports.Authorized);
            }
            finally
            {
                DrarelorCommissionedUtil.CreateCommissioned().AddMonitorDeviceAuthorization -= examine;
                DRARELORDllExports.DRARELORClose();
            }
        }
    }
}
