using System.Diagnostics;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 打开系统小工具(打印列表工具栏的记事本、计算器)
    /// </summary>
    public partial class ToolHelper
    {
        /// <summary>
        /// 打开记事本，给了文件时打开该文件
        /// </summary>
        public static void OpenNotePad(string fileName)
        {
            Process.Start("notepad.exe", fileName ?? string.Empty);
        }

        /// <summary>
        /// 打开计算器
        /// </summary>
        public static void OpenCalculator(string arguments)
        {
            Process.Start("calc.exe", arguments ?? string.Empty);
        }
    }
}
