using System.Windows.Forms;

namespace DRARELOR.Scan.Client.Auth
{
    public partial class FrmQA : Form
    {
        /// <summary>
        /// Only shows the picture stored in its resources, zoomed to fit.
        /// </summary>
        public FrmQA()
        {
            InitializeComponent();
        }
    }
}
