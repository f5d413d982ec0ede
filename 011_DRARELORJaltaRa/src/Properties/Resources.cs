using System.Drawing;

namespace DRARELOR.JaltaRa.Properties
{
    /// <summary>
    /// 资源（FrmSynchronous 的背景图）。原图未随代码提供：空白占位图。
    /// </summary>
    internal class Resources
    {
        internal static Bitmap Head
        {
            get { return new Bitmap(600, 80); }
        }
    }
}
