using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace OpenOSKApp.Tests
{
    public class OpenOSKAppTests
    {
        [Fact]
        public void ReportsTheKeyboardPathWhenTheHostHasNone()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OpenOSKApp.exe");
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"")
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, CreateNoWindow = true });
            p.StandardInput.Close();  // the program waits for a key after an error
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(10000));
            Assert.Contains("虚拟键盘不存在，请安装正版操作系统!查找路径：C:\\Windows\\System32\\osk.exe", output);
        }
    }
}
