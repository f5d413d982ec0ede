/*
 * Declares Windows API functions called through P/Invoke, and an edge-based rectangle struct to
 * pass to them. NativeRect converts between .NET Rectangle values, which store width and height,
 * and the left, top, right, bottom layout Windows uses.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Win32Interop
{
    internal partial class NativeMethods
    {
        public const int FlagValue = 32;

        /// <summary>
        /// ClipCursor reads a RECT by reference, so NativeRect's four int fields must stay in Left,
        /// Top, Right, Bottom order. The coordinates are in screen space.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "ClipCursor")]
        public static extern bool ClipCursor(ref NativeMethods.NativeRect p0);

        [DllImport("User32.dll", EntryPoint = "GetDesktopWindow")]
        public static extern IntPtr GetDesktopWindow();

        /// <summary>
        /// Each device context returned by GetDC must be given back with ReleaseDC, using the same
        /// window handle, after any BitBlt that uses it.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "GetDC")]
        public static extern IntPtr GetDC(IntPtr p0);

        [DllImport("User32.dll", EntryPoint = "ReleaseDC")]
        public static extern int ReleaseDC(IntPtr p0, IntPtr p1);

        /// <summary>
        /// Arguments run destination DC, destination x, y, width and height, then source DC, source
        /// x and y, then the raster operation.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        public static extern bool BitBlt(IntPtr p0, int p1, int p2, int p3, int p4, IntPtr p5, int p6, int p7, NativeMethods.RasterOperation p8);

        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CharSet = CharSet.Auto)]
        public static extern IntPtr LoadLibrary(string p0);

        public struct NativeRect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public NativeRect(int left, int top, int right, int bottom)
            {
                Left = left;
                Top = top;
                Right = right;
                Bottom = bottom;
            }

            public NativeRect(Rectangle rect)
            {
                Left = rect.Left;
                Top = rect.Top;
                Right = rect.Right;
                Bottom = rect.Bottom;
            }

            public Rectangle Bounds()
            {
                return new Rectangle(this.Left, this.Top, this.Right - this.Left, this.Bottom - this.Top);
            }

            public Size GetSize()
            {
                return new Size(this.Right - this.Left, this.Bottom - this.Top);
            }

            /// <summary>
            /// Converts location and size to edges: (10, 20, 30, 40) gives Left 10, Top 20, Right
            /// 40 and Bottom 60, and Bounds turns that back into the same Rectangle.
            /// </summary>
            public static NativeMethods.NativeRect FromLocationSize(int x, int y, int width, int height)
            {
                return new NativeMethods.NativeRect(x, y, x + width, y + height);
            }

            public static NativeMethods.NativeRect FromRectangle(Rectangle rect)
            {
                return new NativeMethods.NativeRect(rect.Left, rect.Top, rect.Right, rect.Bottom);
            }
        }

    }

}
