/*
 * Launches the Windows on-screen keyboard from its fixed System32 path, choosing the launch path
 * by whether the operating system is 64-bit. Any exception is printed and the console waits for a
 * keypress, then a short pause precedes exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace OpenOSKApp
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                Console.WriteLine("准备打开虚拟键盘...");
                string oskPath = @"C:\Windows\System32\osk.exe";
                // On a 32-bit system the file's existence is not checked, and the return skips the
                // final pause.
                if (Environment.Is64BitOperatingSystem == false)
                {
                    Process oskProcess = new Process
                    {
                        StartInfo = {
                                FileName = oskPath
                            }
                    };

                    oskProcess.Start();
                    return;
                }
                else
                {
                    if (File.Exists(oskPath))
                    {
                        Process.Start(oskPath);
                    }
                    else
                    {
                        // Routed to the catch below, which prints the message and blocks on input.
                        throw new Exception("虚拟键盘不存在，请安装正版操作系统!查找路径：" + oskPath);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex?.ToString() ?? "");
                Console.Read();
            }

            // Runs after a 64-bit launch or after an error, pausing 1500 milliseconds before exit.
            Thread.Sleep(1500);
        }
    }
}
