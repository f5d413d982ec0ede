/*
 * Shows a text block with the constructor's text, or "Please Wait..." when no text is given.
 */
using System.Windows.Controls;

namespace ElbeZa.ViewModel.UserControl
{
    /// <summary>
    /// TextDialog.xaml 的交互逻辑
    /// </summary>
    public partial class TextDialog : System.Windows.Controls.UserControl
    {
        public TextDialog(string info = "Please Wait...")
        {
            InitializeComponent();
            textBlock.Text = info;
        }
    }
}
