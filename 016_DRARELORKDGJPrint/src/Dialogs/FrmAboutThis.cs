using System;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 关于我们
    /// </summary>
    public class FrmAboutThis : BaseForm
    {
        private LabelControl lblInfo;

        public FrmAboutThis()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblInfo = new LabelControl();
            this.lblInfo.Location = new Point(20, 20);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Text = BaseSystemInfo.SoftFullName + Environment.NewLine + "版本：" + Assembly.GetExecutingAssembly().GetName().Version;
            this.Controls.Add(this.lblInfo);
            this.ClientSize = new Size(400, 260);
            this.Name = "FrmAboutThis";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "关于我们";
            this.ResumeLayout(false);
        }
    }
}
