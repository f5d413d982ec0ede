using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace ScanClient.Tests
{
    /// <summary>The program started from its exe, in a folder of its own so that its settings and data stay apart from the other tests'.</summary>
    public class ProgramExitTests
    {
        /// <summary>
        /// When Main ends the process ends: Mono waits for the background threads, and the log service's settings loop
        /// (DrarelorLogService.RefreshConfig) sleeps its hour where it can be stopped. Main ends here as the log-on window
        /// is closed without a log-on (no back end needed).
        /// </summary>
        [Fact]
        public void ClosingTheLogOnWindowEndsTheProcess()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string dir = Path.Combine(Path.GetTempPath(), "scanclient-exit-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Config"));
            foreach (string file in new[] { "DRARELOR.Scan.Client.exe", "DRARELOR.Scan.Client.exe.config", "Config/Core.config" })
            {
                File.Copy(Path.Combine(bin, file), Path.Combine(dir, file));
            }
            var start = new ProcessStartInfo("mono", "DRARELOR.Scan.Client.exe") { UseShellExecute = false, WorkingDirectory = dir };
            start.EnvironmentVariables["MONO_PATH"] = bin; // its libraries stay beside the tests
            using (var program = Process.Start(start))
            {
                try
                {
                    CloseWindow(WaitForWindow("扫描客户端登录", 60));
                    Assert.True(program.WaitForExit(15000));
                }
                finally
                {
                    if (!program.HasExited) program.Kill();
                }
            }
        }

        private static string WaitForWindow(string title, int seconds)
        {
            for (int i = 0; i < seconds; i++, Thread.Sleep(1000))
            {
                foreach (string id in Run("search --name .").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (Run("getwindowname " + id).Trim() == title) return id.Trim();
                }
            }
            throw new TimeoutException(title);
        }

        private static string Run(string xdotool)
        {
            var p = Process.Start(new ProcessStartInfo("xdotool", xdotool) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        /// <summary>Asks a window to close, as a window manager's close box does (WM_DELETE_WINDOW): Xvfb runs none.</summary>
        private static void CloseWindow(string id)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            var message = new IntPtr[24]; // XClientMessageEvent: type, serial, send_event, display, window, message_type, format, data
            message[0] = (IntPtr)33; // ClientMessage
            message[4] = (IntPtr)long.Parse(id);
            message[5] = XInternAtom(display, "WM_PROTOCOLS", false);
            message[6] = (IntPtr)32;
            message[7] = XInternAtom(display, "WM_DELETE_WINDOW", false);
            XSendEvent(display, message[4], false, IntPtr.Zero, message);
            XCloseDisplay(display);
        }

        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, IntPtr[] message);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);
    }
}
