// Stand-in for DotNet.Utilities.FormUtilities, written from this code's calls: a message box with a caption,
// buttons and icon, answering the button pressed.
using System.Windows.Forms;

namespace DotNet.Utilities
{
    public static class FormUtilities
    {
        public static DialogResult Message(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
