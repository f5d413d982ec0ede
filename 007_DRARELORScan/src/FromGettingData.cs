/*
 * Collects a short survey in a dialog: the checked equipment items, a contact name and a phone
 * number. The OK handler joins the checked items, rejects empty fields and phone text outside the
 * accepted patterns, then logs the answers with the signed-in user's code and company code. It
 * then closes the dialog with DialogResult.OK. Each failed check shows a message and returns,
 * leaving the dialog open for correction.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DRARELOR.GatewayAgent;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.WinForm;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.Scan
{
    public class FromGettingData : Form
    {
        private LabelControl lbUserPhone;
        private TextEdit txPhone;
        private LabelControl lbContent;
        private LabelControl lbCode;
        private SimpleButton btOK;
        private Label label1;
        private Label label2;
        private LabelControl lbUserName;
        private TextEdit txUserName;
        private Label label3;
        private LabelControl labelControl1;
        private CheckedComboBoxEdit cbEquipment;
        private Label label4;
        private IContainer components = null;

        public FromGettingData()
        {
            InitializeComponent();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            List<string> data = new List<string>();
            // Each item's description, not its value, is collected, so checking the first and
            // third items logs "扫描台（快手）,动态称".
            foreach (CheckedListBoxItem item in cbEquipment.Properties.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    data.Add(item.Description);
                }
            }
            string equpment = string.Join(",", data.ToArray());
            string equpmentUser = txUserName.Text;
            string equpmentPhone = txPhone.Text;
            // With nothing checked the join yields an empty string, which this check rejects
            // before the contact fields are looked at.
            if (string.IsNullOrWhiteSpace(equpment))
            {
                XtraMessageBox.Show("网点设备必填!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (string.IsNullOrWhiteSpace(equpmentUser))
            {
                XtraMessageBox.Show("网点联系人不能为空!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (string.IsNullOrWhiteSpace(equpmentPhone))
            {
                XtraMessageBox.Show("网点联系方式不能为空!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }            

            // Accepts 11 digits starting with 1 and then 3 to 8, or 3 plus 8 or 4 plus 7 digits
            // split by a hyphen: 13912345678 and 010-12345678 pass, while 12912345678 fails.
            string condition = @"(^1[3-8]\d{9}$|^\d{3}-\d{8}$|^\d{4}-\d{7}$)";
            Regex reg = new Regex(condition);
            if (!reg.IsMatch(txPhone.Text))
            {
                XtraMessageBox.Show("联系方式格式错误,请重新输入!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            var agent = new ScanDetectionLogAgent();
            var userInfo = BaseSystemInfo.UserInfo;
            // The 0 and the current local time are logged with the answers; nothing is checked
            // afterwards, so the success message follows whenever this call returns.
            agent.ScanDetectionLogAdd(userInfo.Code, 0, DateTime.Now, equpment, userInfo.CompanyCode, equpmentUser, equpmentPhone);
            XtraMessageBox.Show("保存成功,感谢您的填写!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed-position layout whose tab order runs equipment, contact name, phone, then
        /// OK; the name and phone boxes are capped at 10 and 15 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbUserPhone = new LabelControl();
            this.txPhone = new TextEdit();
            this.lbContent = new LabelControl();
            this.lbCode = new LabelControl();
            this.btOK = new SimpleButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.lbUserName = new LabelControl();
            this.txUserName = new TextEdit();
            this.label3 = new Label();
            this.labelControl1 = new LabelControl();
            this.cbEquipment = new CheckedComboBoxEdit();
            this.label4 = new Label();
            ((ISupportInitialize)(this.txPhone.Properties)).BeginInit();
            ((ISupportInitialize)(this.txUserName.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbEquipment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbUserPhone
            // 
            this.lbUserPhone.Appearance.Font = new Font("Tahoma", 10.5F, FontStyle.Bold);
            this.lbUserPhone.Location = new Point(71, 236);
            this.lbUserPhone.Margin = new Padding(2, 2, 2, 2);
            this.lbUserPhone.Name = "lbUserPhone";
            this.lbUserPhone.Size = new Size(105, 17);
            this.lbUserPhone.TabIndex = 0;
            this.lbUserPhone.Text = "网点联系电话：";
            // 
            // txPhone
            // 
            this.txPhone.Location = new Point(178, 231);
            this.txPhone.Margin = new Padding(2, 2, 2, 2);
            this.txPhone.Name = "txPhone";
            this.txPhone.Properties.Appearance.Font = new Font("Tahoma", 10.5F, FontStyle.Bold);
            this.txPhone.Properties.Appearance.Options.UseFont = true;
            this.txPhone.Properties.AutoHeight = false;
            this.txPhone.Properties.MaxLength = 15;
            this.txPhone.Size = new Size(229, 40);
            this.txPhone.TabIndex = 3;
            // 
            // lbContent
            // 
            this.lbContent.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lbContent.Location = new Point(15, 20);
            this.lbContent.Margin = new Padding(2, 2, 2, 2);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new Size(57, 19);
            this.lbContent.TabIndex = 2;
            this.lbContent.Text = "各网点:";
            // 
            // lbCode
            // 
            this.lbCode.Appearance.Font = new Font("Tahoma", 10.5F, FontStyle.Bold);
            this.lbCode.Location = new Point(99, 145);
            this.lbCode.Margin = new Padding(2, 2, 2, 2);
            this.lbCode.Name = "lbCode";
            this.lbCode.Size = new Size(75, 17);
            this.lbCode.TabIndex = 0;
            this.lbCode.Text = "网点设备：";
            // 
            // btOK
            // 
            this.btOK.Location = new Point(209, 277);
            this.btOK.Margin = new Padding(2, 2, 2, 2);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(108, 32);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "确定";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(412, 150);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 12);
            this.label1.TabIndex = 75;
            this.label1.Text = "*必填";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(412, 240);
            this.label2.Name = "label2";
            this.label2.Size = new Size(35, 12);
            this.label2.TabIndex = 76;
            this.label2.Text = "*必填";
            // 
            // lbUserName
            // 
            this.lbUserName.Appearance.Font = new Font("Tahoma", 10.5F, FontStyle.Bold);
            this.lbUserName.Location = new Point(86, 191);
            this.lbUserName.Margin = new Padding(2, 2, 2, 2);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new Size(90, 17);
            this.lbUserName.TabIndex = 0;
            this.lbUserName.Text = "网点联系人：";
            // 
            // txUserName
            // 
            this.txUserName.Location = new Point(178, 187);
            this.txUserName.Margin = new Padding(2, 2, 2, 2);
            this.txUserName.Name = "txUserName";
            this.txUserName.Properties.Appearance.Font = new Font("Tahoma", 10.5F, FontStyle.Bold);
            this.txUserName.Properties.Appearance.Options.UseFont = true;
            this.txUserName.Properties.AutoHeight = false;
            this.txUserName.Properties.MaxLength = 10;
            this.txUserName.Size = new Size(229, 40);
            this.txUserName.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(412, 194);
            this.label3.Name = "label3";
            this.label3.Size = new Size(35, 12);
            this.label3.TabIndex = 76;
            this.label3.Text = "*必填";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new Point(27, 48);
            this.labelControl1.Margin = new Padding(2, 2, 2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(473, 76);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "     为方便大家更好的使用扫描功能，请认真填写下方的问卷信息，如有疑问或设备问题，请联系我们（电话:000-00000000转2；QQ群：000000000；钉钉群：00000000），感谢您的配合！";
            // 
            // cbEquipment
            // 
            this.cbEquipment.EditValue = "";
            this.cbEquipment.Location = new Point(178, 141);
            this.cbEquipment.Margin = new Padding(2, 2, 2, 2);
            this.cbEquipment.Name = "cbEquipment";
            this.cbEquipment.Properties.Appearance.Font = new Font("Tahoma", 10.5F, FontStyle.Bold);
            this.cbEquipment.Properties.Appearance.Options.UseFont = true;
            this.cbEquipment.Properties.AutoHeight = false;
            this.cbEquipment.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cbEquipment.Properties.Items.AddRange(new CheckedListBoxItem[] {
                new CheckedListBoxItem("扫描台", "扫描台（快手）"),
                new CheckedListBoxItem("龙门架", "龙门架（狂扫）"),
                new CheckedListBoxItem("动态称", "动态称"),
                new CheckedListBoxItem("有线巴枪", "有线巴枪"),
                new CheckedListBoxItem("其它", "其它")});
            this.cbEquipment.Properties.SelectAllItemCaption = "全部";
            this.cbEquipment.Size = new Size(229, 40);
            this.cbEquipment.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.label4.ForeColor = Color.Red;
            this.label4.Location = new Point(72, 105);
            this.label4.Name = "label4";
            this.label4.Size = new Size(281, 19);
            this.label4.TabIndex = 77;
            this.label4.Text = "为了设备正常使用，请核实后填写。";
            // 
            // FromGettingData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(533, 325);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lbContent);
            this.Controls.Add(this.lbCode);
            this.Controls.Add(this.txUserName);
            this.Controls.Add(this.lbUserName);
            this.Controls.Add(this.txPhone);
            this.Controls.Add(this.lbUserPhone);
            this.Controls.Add(this.cbEquipment);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FromGettingData";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "系统提示";
            ((ISupportInitialize)(this.txPhone.Properties)).EndInit();
            ((ISupportInitialize)(this.txUserName.Properties)).EndInit();
            ((ISupportInitialize)(this.cbEquipment.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
