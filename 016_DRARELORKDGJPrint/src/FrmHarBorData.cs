using System.Windows.Forms;
using DRARELOR.KDGJPrint.UserControl;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 口岸数据：口岸列表(HarborControl)
    /// </summary>
    public class FrmHarBorData : AddBillForm.BaseForm
    {
        private HarborControl harborControl;

        public FrmHarBorData()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.harborControl = new HarborControl();
            this.SuspendLayout();
            this.harborControl.Dock = DockStyle.Fill;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.harborControl);
            this.Name = "FrmHarBorData";
            this.Text = "口岸数据";
            this.ResumeLayout(false);
        }
    }
}
