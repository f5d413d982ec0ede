using System;
using System.Collections.Generic;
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
    /// 给选中的运单填写发件网点编码
    /// </summary>
    public class FrmBranchCode : XtraForm
    {
        private readonly List<string> idList;
        private LabelControl lblCode;
        private TextEdit txtCode;
        private SimpleButton btnOK;

        public FrmBranchCode(List<string> idList)
        {
            this.idList = idList;
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtCode.Text))
            {
                XtraMessageBox.Show("请输入网点编码", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DrarelorPrintBillManager manager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
            foreach (string id in idList)
            {
                manager.SetProperty(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldId, id),
                    new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldSendSite, txtCode.Text.Trim()));
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblCode = new LabelControl();
            this.txtCode = new TextEdit();
            this.btnOK = new SimpleButton();
            this.SuspendLayout();
            this.lblCode.Location = new Point(20, 23);
            this.lblCode.Text = "网点编码";
            this.txtCode.Location = new Point(80, 20);
            this.txtCode.Size = new Size(160, 20);
            this.btnOK.Location = new Point(80, 56);
            this.btnOK.Size = new Size(80, 26);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.ClientSize = new Size(270, 100);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "网点编码";
            this.ResumeLayout(false);
        }
    }
}
