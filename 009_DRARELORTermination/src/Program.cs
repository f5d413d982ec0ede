using System;
namespace DRARELOR.Termination
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            string text = (args.Length > 0) ? args[0] : "DRARELOR.CyvaVik";
            int num = 0;
            try
            {
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
                for (int i = 0; i < processes.Length; i++)
                {
                    System.Diagnostics.Process process = processes[i];
                    if (process.ProcessName.ToUpper().Contains(text.ToUpper()))
                    {
                        process.Kill();
                        num++;
                    }
                }
                Console.WriteLine(string.Concat(new object[]
				{
					text,
					"已经完全退出，关闭",
					num,
					"个进程。"
				}));
            }
            catch (Exception ex)
            {
                Console.WriteLine("关闭进程时出错了，错误原因：" + ex.ToString());
            }
        }
    }
}
