using System;

namespace DRARELORDll
{
    public class MyTool
    {
        // 调试输出工具
        [System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern void OutputDebugString(string message);
        public static void MyDebugString(string message, string level = "INFO")
        {
            // The time uses "HH", a 24-hour clock, so a morning entry and an
            // evening entry show different times.
            string mes = string.Format("[{0}][{1}] {2}"+"\n", level, System.DateTime.Now.ToString("MM-dd HH:mm:ss fff"), message);
            // The same converted text goes to the debugger output and to the console.
            OutputDebugString(UnicodeToGb2312(mes));
            System.Console.WriteLine(UnicodeToGb2312(mes));
        }
        public static string UnicodeToGb2312(string unicodeStr)
        {
            byte[] bs_unicode = System.Text.Encoding.Unicode.GetBytes(unicodeStr);
            // Characters with no GB2312 form are replaced during conversion, so the logged text
            // can differ from the input.
            byte[] bs = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding("gb2312"), bs_unicode);//进行编码转换
            return System.Text.Encoding.GetEncoding("gb2312").GetString(bs);//转换输出字符串
        }
    }
}
