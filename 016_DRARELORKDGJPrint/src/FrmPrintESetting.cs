// Written from the calls of FrmSettingSenderInfo, which no file of the first commit holds: the e-waybill print setting
// dialog that owns the sender form. It shows the sender and, when the sender changes, drops the waybill number and
// sorting mark (大头笔) it had fetched, so that the next print fetches them again for the new sender.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJModel;

namespace DRARELOR.KDGJPrint
{
    public class FrmPrintESetting : AddBillForm.BaseForm
    {
        private LabelControl lblSender;

        /// <summary>当前发件人</summary>
        public Sender CurrentSender { get; private set; }

        /// <summary>已取得的运单号(为空时打印前重新获取)</summary>
        public string MailNo { get; set; }

        /// <summary>已取得的大头笔(为空时打印前重新获取)</summary>
        public string BigPen { get; set; }

        public FrmPrintESetting()
        {
            this.lblSender = new LabelControl();
            this.lblSender.Location = new System.Drawing.Point(20, 20);
            this.lblSender.Name = "lblSender";
            this.ClientSize = new System.Drawing.Size(420, 80);
            this.Controls.Add(this.lblSender);
            this.Text = "电子面单打印设置";
        }

        /// <summary>发件人标签</summary>
        public string SenderLabelText
        {
            get { return lblSender.Text; }
        }

        public void UpdateSenderLabelText(Sender sender)
        {
            lblSender.Text = "发件人：" + sender.Name + "  " + (string.IsNullOrEmpty(sender.Mobile) ? sender.Tel : sender.Mobile)
                + "  " + sender.Prov + sender.City + sender.County + sender.Address;
        }

        /// <summary>发件人改变：丢弃已取得的运单号和大头笔，下次打印重新获取</summary>
        public void UpdateMailNo(Sender sender)
        {
            CurrentSender = sender;
            MailNo = null;
            BigPen = null;
        }
    }
}
