using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Termination.Tests
{
    public class TerminationTests
    {
        private static Process Mono(string args) => Process.Start(new ProcessStartInfo("mono", args)
        { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true });

        [Fact]
        public void KillsTheProcessesWhoseNameHoldsTheArgumentAndCountsThem()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DRARELOR.Termination.exe");
            // a process of our own to end: a copy of 'sleep' under a name nothing else has
            string name = "zzterm" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string copy = Path.Combine(Path.GetTempPath(), name);
            File.Copy("/bin/sleep", copy, true);
            Process.Start("chmod", "+x " + copy).WaitForExit();
            var victim = Process.Start(copy, "60");
            try
            {
                var p = Mono("\"" + exe + "\" " + name.ToUpper());
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.True(victim.WaitForExit(5000));
                Assert.Contains(name.ToUpper() + "已经完全退出，关闭1个进程。", output);
            }
            finally
            {
                if (!victim.HasExited) victim.Kill();
                File.Delete(copy);
            }
        }
    }
}
