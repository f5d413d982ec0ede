using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 智能识别地址：从粘贴的“姓名 电话 地址”文字识别联系人，结果放在所属窗体的 Tag(DrarelorUserEntity，FuncCode 1 为寄件人)
    /// </summary>
    public class FrmRecognitionAddress : AddBillForm.BaseForm
    {
        private MemoEdit txtContent;
        private RadioGroup rgType;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        /// <summary>
        /// 识别出的地址(GetAddress 取)
        /// </summary>
        private DrarelorUserEntity recognized;

        public FrmRecognitionAddress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 只识别收件人：隐藏寄件人选项
        /// </summary>
        public bool isHideSendBtn
        {
            set
            {
                if (value)
                {
                    rgType.EditValue = "0";
                    rgType.Visible = false;
                }
            }
        }

        /// <summary>
        /// 最近一次识别出的地址(未识别时为 null)
        /// </summary>
        public object GetAddress()
        {
            return recognized;
        }

        private void InitializeComponent()
        {
            this.txtContent = new MemoEdit();
            this.rgType = new RadioGroup();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.txtContent.Name = "txtContent";
            this.txtContent.Location = new Point(12, 12);
            this.txtContent.Size = new Size(376, 110);
            this.txtContent.Properties.NullValuePrompt = "粘贴姓名、电话、地址，例如：张三 13800138000 江苏省苏州市吴中区某某路1号";
            this.rgType.Name = "rgType";
            this.rgType.Location = new Point(12, 132);
            this.rgType.Size = new Size(200, 26);
            this.rgType.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "寄件人"));
            this.rgType.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem("0", "收件人"));
            this.rgType.EditValue = "0";
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "识别";
            this.btnOK.Location = new Point(212, 168);
            this.btnOK.Size = new Size(85, 27);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(303, 168);
            this.btnCancel.Size = new Size(85, 27);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.rgType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 207);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmRecognitionAddress";
            this.Text = "智能识别地址";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DrarelorUserEntity entity = Recognize(txtContent.Text);
            if (entity == null)
            {
                XtraMessageBox.Show("未能识别出姓名、电话和地址", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            entity.FuncCode = Convert.ToString(rgType.EditValue);
            recognized = entity;
            if (this.Owner != null)
            {
                this.Owner.Tag = entity;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 按空白和逗号分词：电话号码为电话，含省市区的(或最长的)为地址，其余第一个为姓名
        /// </summary>
        public static DrarelorUserEntity Recognize(string text)
        {
            string[] tokens = Regex.Split(text ?? string.Empty, @"[\s,，;；]+").Where(t => t.Length > 0).ToArray();
            string phone = tokens.FirstOrDefault(t => Regex.IsMatch(t, @"^[\d\-]{7,}$"));
            string[] rest = tokens.Where(t => t != phone).ToArray();
            if (phone == null || rest.Length < 2)
            {
                return null;
            }
            string address = rest.FirstOrDefault(t => BaiduAddressApi.GetAddressInfo(t) != null) ?? rest.OrderByDescending(t => t.Length).First();
            DrarelorUserEntity entity = new DrarelorUserEntity();
            entity.Realname = rest.First(t => t != address);
            entity.Mobile = phone;
            entity.Address = address;
            BaiduAddressEntity area = BaiduAddressApi.GetAddressInfo(address);
            if (area != null)
            {
                entity.Province = area.result.addressComponent.province;
                entity.City = area.result.addressComponent.city;
                entity.County = area.result.addressComponent.district;
            }
            return entity;
        }
    }
}
