/*
 * Shows a control's validation error message on a tooltip for two seconds.
 */
using System.Windows.Forms;
using DRARELOR.Scan.ClientData;

namespace DRARELOR.Scan.Client.ScanForm
{
    public class TipHleper
    {
        /// <summary>
        /// 控制数据校验错误提示的舒适时限
        /// </summary>
        public static void Show(ToolTip tip, ControlException cex)
        {
            // Active is switched off and back on between the two Show calls.
            tip.Active = false;
            tip.Show(cex.Message, cex.Control, 2000);
            tip.Active = true;
            tip.Show(cex.Message, cex.Control, 2000);
        }
    }
}
