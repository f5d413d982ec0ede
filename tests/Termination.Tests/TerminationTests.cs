using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Termination.Tests
{
    public class TerminationTests
    {
        [Fact]
        public void KillsTheProcessesWhoseNameHoldsTheArgumentAndCountsThem()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DRARELOR.Termination.exe");
            // a process of our own to end: a copy of 'sleep' under a name nothing else has
            string name = "zzterm" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string copy = Path.Combine(Path.GetTempPath(), name);
            File.Copy("/bin/sleep", copy, true);
            Process.Start("chmod", "+x " + copy).WaitForExit();
            try
            {
                // the tool stops at any process that exits while it reads the list, so it runs beside its victim alone,
                // in a PID namespace of their own; the shell then tells how the victim ended (137: killed)
                var p = Process.Start(new ProcessStartInfo("unshare",
                    "-pf --mount-proc sh -c \"\\\"$0\\\" 60 & mono \\\"$1\\\" $2; wait $!; echo ended $?\" \"" + copy + "\" \"" + exe + "\" " + name.ToUpper())
                { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true });
                Assert.True(p.WaitForExit(60000));
                string output = p.StandardOutput.ReadToEnd();
                Assert.Contains(name.ToUpper() + "已经完全退出，关闭1个进程。", output);
                Assert.Contains("ended 137", output);
            }
            finally
            {
                File.Delete(copy);
            }
        }
    }
}
