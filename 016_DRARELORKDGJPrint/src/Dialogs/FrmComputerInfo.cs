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
    /// 电脑信息
    /// </summary>
    public class FrmComputerInfo : BaseForm
    {
        private MemoEdit txtInfo;

        public FrmComputerInfo()
        {
            InitializeComponent();
        }

        private void FrmComputerInfo_Load(object sender, EventArgs e)
        {
            StringBuilder info = new StringBuilder();
            info.AppendLine("计算机名：" + Environment.MachineName);
            info.AppendLine("操作系统：" + Environment.OSVersion);
            info.AppendLine("用户名：" + Environment.UserName);
            info.AppendLine("处理器数：" + Environment.ProcessorCount);
            info.AppendLine(".NET版本：" + Environment.Version);
            foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                info.AppendLine("IP地址：" + address);
            }
            txtInfo.Text = info.ToString();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtInfo = new MemoEdit();
            this.txtInfo.Dock = DockStyle.Fill;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Properties.ReadOnly = true;
            this.Controls.Add(this.txtInfo);
            this.Load += new EventHandler(this.FrmComputerInfo_Load);
            this.ClientSize = new Size(400, 260);
            this.Name = "FrmComputerInfo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "电脑信息";
            this.ResumeLayout(false);
        }
    }
}
