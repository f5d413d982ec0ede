/*
 * Win32 imports that read and raise the foreground window, animate a window, and create a
 * rounded-rectangle region.
 */
using System;
using System.Runtime.InteropServices;

namespace DRARELOR.Scan.ClientData.ScanForm.Widget
{
    internal static class NativeMethods
    {
        [DllImport("user32")]
        internal static extern IntPtr GetForegroundWindow();

        [DllImport("user32")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32")]
        internal static extern bool AnimateWindow(IntPtr hWnd, int dwTime, int dwFlags);

        /// <summary>
        /// The last two arguments are the width and height of the ellipse that rounds the corners;
        /// the returned GDI region handle needs DeleteObject unless it is handed to SetWindowRgn,
        /// which takes ownership.
        /// </summary>
        [DllImport("Gdi32.dll")]
        internal static extern IntPtr CreateRoundRectRgn
        (
          int nLeftRect, // X轴左点
          int nTopRect, // Y轴上点
          int nRightRect, // X轴右点
          int nBottomRect, // Y轴下点
          int nWidthEllipse, // 设置左下顶角和右下顶角的点的坐标的X值
          int nHeightEllipse // 设置左下顶角和右下顶角的点的坐标的Y值
        );
    }
}
