using System;
using System.Runtime.InteropServices;

namespace DRARELOR.Scan.BarCode
{
    /// <summary>
    /// 与条码工具（DRARELORBarCode.exe）窗口通信：按窗口标题找窗口，用 WM_COPYDATA 发送命令，嵌入窗口
    /// </summary>
    internal static class NativeMethods
    {
        private const int WM_COPYDATA = 0x004A;

        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindowW(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        [DllImport("user32.dll")]
        public static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        /// <summary>
        /// 向标题为 windowName 的窗口发送字符串命令，找不到窗口时返回 false
        /// </summary>
        public static bool SendString(string text, string windowName)
        {
            IntPtr hWnd;
            try
            {
                hWnd = FindWindowW(null, windowName);
            }
            catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
            {
                // no user32 window list (Mono): the barcode window is not there
                return false;
            }
            if (hWnd == IntPtr.Zero)
            {
                return false;
            }
            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(text + "\0");
            IntPtr data = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                Marshal.Copy(bytes, 0, data, bytes.Length);
                COPYDATASTRUCT cds = new COPYDATASTRUCT { dwData = IntPtr.Zero, cbData = bytes.Length, lpData = data };
                SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ref cds);
                return true;
            }
            finally
            {
                Marshal.FreeHGlobal(data);
            }
        }
    }
}
