using System.Collections.Generic;
using DRARELOR;
using DRARELORDll;
using Xunit;

namespace Scan.Tests
{
    /// <summary>012's exports on the device side, the scan client on the other side of DRARELORCommissioned.</summary>
    public class DllExportsTests
    {
        [Fact]
        public void InitAuthorizeWriteAndCloseReachTheClientAndCallBack()
        {
            var client = DrarelorCommissionedUtil.CreateCommissioned();
            var scans = new List<string>();
            AddMonitorDeviceAuthorizationHandler auth = (sn, model, maker) => client.WritebackDeviceAuthorizationStatus(false);
            AddMonitorSingleMessageHandler scan = (code, weight, path) =>
            {
                scans.Add(code + "/" + weight);
                client.WritebackDRARELORWriterSingleStatus(code, true, "扫描成功");
            };
            client.AddMonitorDeviceAuthorization += auth;
            client.AddMonitorSingleMessage += scan;
            try
            {
                bool? authorized = null;
                string status = null;
                Assert.True(DRARELORDllExports.DRARELORInit());
                DRARELORDllExports.RegisterAuthorizationCallback(s => authorized = s);
                DRARELORDllExports.RegisterSingleStatusCallback((code, zt, msg) => status = code + ":" + zt + ":" + msg);

                DRARELORDllExports.Authorized = true;
                Assert.True(DRARELORDllExports.DRARELORWriterDeviceAuthorization("SN-9", "M1", "Maker"));
                Assert.False(authorized.Value);
                Assert.False(DRARELORDllExports.Authorized);

                Assert.True(DRARELORDllExports.DRARELORWriterSingle("7700001", "1.25", "/tmp/a.jpg"));
                Assert.Equal(new[] { "7700001/1.25" }, scans);
                Assert.Equal("7700001:True:扫描成功", status);

                DRARELORDllExports.DRARELORClose();
                status = null;
                DRARELORDllExports.DRARELORWriterSingle("7700002", "2", "");
                Assert.Null(status);
            }
            finally
            {
                client.AddMonitorDeviceAuthorization -= auth;
                client.AddMonitorSingleMessage -= scan;
            }
        }
    }
}
