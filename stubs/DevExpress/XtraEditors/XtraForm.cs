// Stand-in for DevExpress XtraEditors.XtraForm / XtraUserControl, written from this code's calls.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class XtraUserControl : UserControl
    {
    }
}
