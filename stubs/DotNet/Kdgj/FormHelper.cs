// Stand-in for DotNet.Utilities.FormHelper, written from this code's calls: whether a form is hidden (not visible
// or minimized), and bringing it back.
using System.Windows.Forms;

namespace DotNet.Utilities
{
    public static class FormHelper
    {
        public static bool IsFormHidden(Form form)
        {
            return !form.Visible || form.WindowState == FormWindowState.Minimized;
        }

        public static void ShowForm(Form form)
        {
            form.Show();
            if (form.WindowState == FormWindowState.Minimized) form.WindowState = FormWindowState.Normal;
            form.Activate();
        }
    }
}
