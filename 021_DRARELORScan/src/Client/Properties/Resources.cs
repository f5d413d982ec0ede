using System.Drawing;

namespace DRARELOR.Scan.Client.Properties
{
    /// <summary>
    /// 界面图片资源。原图没有随代码提供：每个都是空白占位图。
    /// </summary>
    public static class Resources
    {
        private static Bitmap Blank() => new Bitmap(16, 16);

        public static Bitmap index => Blank();
    }
}
