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
                string login = KdgjStart.WaitForWindow("快递管家", 60);
                Assert.NotNull(login);
                KdgjStart.Run("xdotool", "windowactivate --sync " + login);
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
