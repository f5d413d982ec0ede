using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 新增/编辑地址簿联系人(发件人，联系人管理列出的类型 1)；Id 不为空时编辑该联系人
    /// </summary>
    public class FrmAddSendMan : AddBillForm.BaseForm
    {
        /// <summary>
        /// 编辑的联系人主键，为空表示新增
        /// </summary>
        public string Id { get; set; }

        private readonly DrarelorUserManager userManager = new DrarelorUserManager(DBConHelper.DbHelper);

        private TextEdit txtRealname;
        private TextEdit txtTelePhone;
        private TextEdit txtMobile;
        private TextEdit txtArea;
        private TextEdit txtAddress;
        private TextEdit txtCompany;
        private TextEdit txtPostcode;
        private TextEdit txtRemark;
        private CheckEdit chkDefault;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;

        public FrmAddSendMan()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtRealname = new TextEdit();
            this.txtTelePhone = new TextEdit();
            this.txtMobile = new TextEdit();
            this.txtArea = new TextEdit();
            this.txtAddress = new TextEdit();
            this.txtCompany = new TextEdit();
            this.txtPostcode = new TextEdit();
            this.txtRemark = new TextEdit();
            this.chkDefault = new CheckEdit();
            this.btnSave = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            string[] captions = { "姓名:", "电话:", "手机:", "省市区:", "详细地址:", "单位:", "邮编:", "备注:" };
            TextEdit[] edits = { txtRealname, txtTelePhone, txtMobile, txtArea, txtAddress, txtCompany, txtPostcode, txtRemark };
            for (int i = 0; i < edits.Length; i++)
            {
                LabelControl label = new LabelControl();
                label.Text = captions[i];
                label.Location = new Point(12, 15 + i * 30);
                label.Size = new Size(70, 20);
                edits[i].Name = "txt" + i;
                edits[i].Location = new Point(85, 12 + i * 30);
                edits[i].Size = new Size(300, 22);
                this.Controls.Add(label);
                this.Controls.Add(edits[i]);
            }
            this.txtArea.Properties.NullValuePrompt = "格式：江苏省-苏州市-吴中区";
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Text = "默认";
            this.chkDefault.Location = new Point(295, 255);
            this.chkDefault.Size = new Size(90, 22);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Location = new Point(205, 290);
            this.btnSave.Size = new Size(85, 27);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(300, 290);
            this.btnCancel.Size = new Size(85, 27);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.chkDefault);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 330);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmAddSendMan";
            this.Text = "联系人信息";
            this.Load += new EventHandler(this.FrmAddSendMan_Load);
            this.ResumeLayout(false);
        }

        private void FrmAddSendMan_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Id))
            {
                return;
            }
            DrarelorUserEntity entity = userManager.GetObject(Id);
            txtRealname.Text = entity.Realname;
            txtTelePhone.Text = entity.TelePhone;
            txtMobile.Text = entity.Mobile;
            txtArea.Text = string.Format("{0}-{1}-{2}", entity.Province, entity.City, entity.County);
            txtAddress.Text = entity.Address;
            txtCompany.Text = entity.Company;
            txtPostcode.Text = entity.Postcode;
            txtRemark.Text = entity.Remark;
            chkDefault.Checked = entity.IsDefault == "1";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtRealname.Text) || string.IsNullOrWhiteSpace(txtArea.Text) || string.IsNullOrWhiteSpace(txtAddress.Text)
                || (string.IsNullOrWhiteSpace(txtTelePhone.Text) && string.IsNullOrWhiteSpace(txtMobile.Text)))
            {
                XtraMessageBox.Show("姓名、电话或手机、省市区、详细地址必填", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string[] area = txtArea.Text.Trim().Split('-');
            if (area.Length != 3)
            {
                XtraMessageBox.Show("省市区请按照“省-市-区”的格式填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DrarelorUserEntity entity = string.IsNullOrEmpty(Id) ? new DrarelorUserEntity() : userManager.GetObject(Id);
            entity.Realname = txtRealname.Text.Trim();
            entity.TelePhone = txtTelePhone.Text.Trim();
            entity.Mobile = txtMobile.Text.Trim();
            entity.Province = area[0].Trim();
            entity.City = area[1].Trim();
            entity.County = area[2].Trim();
            entity.Address = txtAddress.Text.Trim();
            entity.Company = txtCompany.Text.Trim();
            entity.Postcode = txtPostcode.Text.Trim();
            entity.Remark = txtRemark.Text.Trim();
            // 联系人管理 lists, and 下单/导入 look up the default sender among, the contacts of type 1
            entity.Issendorreceive = "1";
            entity.IsDefault = chkDefault.Checked ? "1" : "0";
            if (string.IsNullOrEmpty(Id))
            {
                entity.CreateOn = DateTime.Now;
                entity.CreateUserName = BaseSystemInfo.CurrentUserName;
                userManager.Add(entity, true, false);
            }
            else
            {
                entity.ModifiedOn = DateTime.Now;
                entity.ModifiedUserName = BaseSystemInfo.CurrentUserName;
                userManager.Update(entity);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
