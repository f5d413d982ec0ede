using System;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>平台管理 → 基础数据同步 stores the server's transfer bill-number match table (run under an X display).</summary>
    public class SyncTests
    {
        [Fact]
        public void BaseDataSyncStoresTheServersBillMatchTable()
        {
            using (var start = new KdgjStart())
            {
                start.StartProgram();
                Directory.CreateDirectory(Path.Combine(StubServer.Host.DataDir, "kdgj"));
                File.WriteAllText(Path.Combine(StubServer.Host.DataDir, "kdgj", "BillMatch.txt"), "73,75");
                Assert.NotNull(KdgjStart.WaitForWindow("登 录", 60));
                KdgjStart.Run("xdotool", "mousemove --window " + KdgjStart.WaitForWindow("账号", 5, true) + " 100 10 click 1");
                KdgjStart.Run("xdotool", "type --delay 50 13800138000");
                KdgjStart.Run("xdotool", "key Tab");
                KdgjStart.Run("xdotool", "type --delay 50 123456");
                KdgjStart.Run("xdotool", "key Return");
                string main = KdgjStart.WaitForWindow("欢迎使用", 60);
                Assert.NotNull(main);
                // the start's own sync (5 s after log-on) has taken the first table; the back office then changes it
                Thread.Sleep(8000);
                File.WriteAllText(Path.Combine(StubServer.Host.DataDir, "kdgj", "BillMatch.txt"), "73,76");
                // 平台管理 page, 基础数据同步, then 开始同步 in the sync dialog
                foreach (string click in new[] { "86 30", "55 81", "557 429" })
                {
                    KdgjStart.Run("xdotool", "mousemove --window " + main + " " + click + " click 1");
                    Thread.Sleep(3000);
                }
                string stored = null;
                for (int i = 0; i < 10 && stored != "73,76"; i++)
                {
                    Thread.Sleep(1000);
                    using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(KdgjStart.Bin, "DataBase", "DRARELOR.KDGJBill.db")))
                    {
                        connection.Open();
                        using (var command = new SQLiteCommand("SELECT ParameterContent FROM BaseParameter WHERE ParameterCode = 'SyncDRARELORBillMatch'", connection))
                            stored = Convert.ToString(command.ExecuteScalar());
                    }
                }
                Assert.Equal("73,76", stored);
            }
        }
    }
}
