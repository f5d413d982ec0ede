using System.Drawing;

namespace DRARELOR.TelmeRen.Properties
{
    /// <summary>
    /// 资源：FrmSynchronous 的背景图（原图不在代码中：空白占位图）。
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Head
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
