using System.Threading;
using Xunit;

namespace KDGJPrint.Tests
{
    public class LogOnTests
    {
        /// <summary>Signs in at the log-on window as a user the stand-in knows; returns the main window's id.</summary>
        private static string SignIn()
        {
            Assert.NotNull(KdgjStart.WaitForWindow("登 录", 60));
            // click into the account box, right of its label
            string label = KdgjStart.WaitForWindow("账号", 5, true);
            KdgjStart.Run("xdotool", "mousemove --window " + label + " 100 10 click 1");
            Thread.Sleep(500);
            KdgjStart.Run("xdotool", "type --delay 50 13800138000");
            KdgjStart.Run("xdotool", "key Tab");
            KdgjStart.Run("xdotool", "type --delay 50 123456");
            KdgjStart.Run("xdotool", "key Return");
            return KdgjStart.WaitForWindow("欢迎使用", 60);
        }

        /// <summary>The program starts at its log-on window; a user the stand-in knows signs in and the main window opens.</summary>
        [Fact]
        public void SigningInOpensTheMainWindow()
        {
            using (var start = new KdgjStart())
            {
                start.StartProgram();
                Assert.NotNull(SignIn());
            }
        }

        /// <summary>Closing the main window (确定退出吗？ → OK) ends the program, whose message loop runs on the log-on form hidden since log-on.</summary>
        [Fact]
        public void ClosingTheMainWindowEndsTheProgram()
        {
            using (var start = new KdgjStart())
            {
                start.StartProgram();
                KdgjStart.CloseWindow(SignIn());
                string ok = KdgjStart.WaitForWindow("OK", 10, true);
                Assert.NotNull(ok);
                KdgjStart.Run("xdotool", "mousemove --window " + ok + " 10 10 click 1");
                Assert.True(start.WaitForExit(10));
            }
        }
    }
}
