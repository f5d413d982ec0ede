using System.Drawing;
using System.Drawing.Drawing2D;

namespace DRARELOR.Scan.ClientData.ScanForm.Widget
{
    /// <summary>提示框的主题色</summary>
    public static class ThemeColors
    {
        public static readonly Color PrimaryColor = Color.FromArgb(26, 88, 219);
        public static readonly Color Success = Color.FromArgb(0, 204, 102);
        public static readonly Color Warning = Color.FromArgb(255, 153, 0);
        public static readonly Color Info = Color.FromArgb(64, 158, 255);
        public static readonly Color Danger = Color.FromArgb(245, 34, 45);
    }

    /// <summary>绘图辅助</summary>
    public static class DrawHelper
    {
        public static readonly Color DarkBackColor = Color.FromArgb(90, 90, 90);

        /// <summary>圆角矩形路径</summary>
        public static GraphicsPath CreateRoundRect(float x, float y, float width, float height, float radius)
        {
            var path = new GraphicsPath();
            var d = radius * 2;
            path.AddArc(x, y, d, d, 180, 90);
            path.AddArc(x + width - d, y, d, d, 270, 90);
            path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
            path.AddArc(x, y + height - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }

    /// <summary>文字对齐</summary>
    public static class StringAlign
    {
        public static readonly StringFormat Left = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
        public static readonly StringFormat Center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
    }

    /// <summary>按屏幕缩放调整控件的位置和大小（界面按 96 DPI 设计）</summary>
    public static class AutoReSizeFormLocation
    {
        public static void SetControlLocationSize(System.Windows.Forms.Control control)
        {
            using (var g = control.CreateGraphics())
            {
                var scale = g.DpiX / 96f;
                if (scale <= 1.01f) return;
                control.Size = new Size((int)(control.Width * scale), (int)(control.Height * scale));
            }
        }
    }
}
