using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;

namespace DRARELOR.WayBill.WinFormUtil
{
    /// <summary>Pop-up notices in the corner of the screen.</summary>
    public static class AlertControlHelper
    {
        public static void ShowMessage(AlertControl alertControl, Form owner, string caption, string text)
        {
            alertControl.Show(owner, caption, text);
        }
    }
}
