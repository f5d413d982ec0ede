using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.AddBillForm;
using QRCoder;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 二维码生成
    /// </summary>
    public class FrmQRCode : BaseForm
    {
        private TextEdit txtContent;
        private SimpleButton btnCreate;
        private PictureBox picCode;

        public FrmQRCode()
        {
            InitializeComponent();
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtContent.Text))
            {
                return;
            }
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(txtContent.Text, QRCodeGenerator.ECCLevel.M))
            using (QRCode code = new QRCode(data))
            {
                picCode.Image = code.GetGraphic(5);
            }
        }

        private void InitializeComponent()
        {
            this.txtContent = new TextEdit();
            this.btnCreate = new SimpleButton();
            this.picCode = new PictureBox();
            this.SuspendLayout();
            this.txtContent.Location = new Point(12, 12);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new Size(280, 24);
            this.btnCreate.Location = new Point(300, 11);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(80, 26);
            this.btnCreate.Text = "生成";
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            this.picCode.Location = new Point(12, 46);
            this.picCode.Name = "picCode";
            this.picCode.Size = new Size(368, 300);
            this.picCode.SizeMode = PictureBoxSizeMode.Zoom;
            this.ClientSize = new Size(392, 358);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.picCode);
            this.Name = "FrmQRCode";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "二维码生成";
            this.ResumeLayout(false);
        }
    }
}
