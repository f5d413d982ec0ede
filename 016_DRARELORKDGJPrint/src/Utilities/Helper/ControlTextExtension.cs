using System.Windows.Forms;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    /// <summary>
    /// 控件文本赋值(海外购订单编辑用)
    /// </summary>
    public static class ControlTextExtension
    {
        public static void SetText(this Control control, string text)
        {
            control.Text = text;
        }
    }
}
