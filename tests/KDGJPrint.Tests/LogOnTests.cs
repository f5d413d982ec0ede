using System.Threading;
using Xunit;

namespace KDGJPrint.Tests
{
    public class LogOnTests
    {
        /// <summary>Job 1: the program starts at its log-on window; a user the stand-in knows signs in and the main window opens.</summary>
        [Fact]
        public void SigningInOpensTheMainWindow()
        {
            using (var start = new KdgjStart())
            {
                start.StartProgram();
                Assert.NotNull(KdgjStart.WaitForWindow("登 录", 60));
                // click into the account box, right of its label
                string label = KdgjStart.WaitForWindow("账号", 5, true);
                KdgjStart.Run("xdotool", "mousemove --window " + label + " 100 10 click 1");
                Thread.Sleep(500);
                KdgjStart.Run("xdotool", "type --delay 50 13800138000");
                KdgjStart.Run("xdotool", "key Tab");
                KdgjStart.Run("xdotool", "type --delay 50 123456");
                KdgjStart.Run("xdotool", "key Return");
                Assert.NotNull(KdgjStart.WaitForWindow("欢迎使用", 60));
            }
        }
    }
}
