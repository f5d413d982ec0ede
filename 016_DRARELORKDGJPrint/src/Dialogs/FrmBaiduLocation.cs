using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities.Business;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 地址纠错：在地区表里找出与地址相符的 省-市-区
    /// </summary>
    public class FrmBaiduLocation : BaseForm
    {
        private TextEdit txtAddress;
        private SimpleButton btnCorrect;
        private ListBoxControl lstArea;

        public FrmBaiduLocation()
        {
            InitializeComponent();
        }

        private void btnCorrect_Click(object sender, EventArgs e)
        {
            lstArea.Items.Clear();
            string address = txtAddress.Text.Trim();
            if (address.Length == 0)
            {
                return;
            }
            foreach (DataRow row in AreaBiz.GetArea().Rows)
            {
                string fullName = row[0].ToString();
                string[] parts = fullName.Split('-');
                string county = parts[parts.Length - 1];
                if (county.Length > 0 && address.Contains(county))
                {
                    lstArea.Items.Add(fullName);
                }
            }
        }

        private void InitializeComponent()
        {
            this.txtAddress = new TextEdit();
            this.btnCorrect = new SimpleButton();
            this.lstArea = new ListBoxControl();
            this.SuspendLayout();
            this.txtAddress.Location = new Point(12, 12);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(280, 24);
            this.btnCorrect.Location = new Point(300, 11);
            this.btnCorrect.Name = "btnCorrect";
            this.btnCorrect.Size = new Size(80, 26);
            this.btnCorrect.Text = "纠错";
            this.btnCorrect.Click += new EventHandler(this.btnCorrect_Click);
            this.lstArea.Location = new Point(12, 46);
            this.lstArea.Name = "lstArea";
            this.lstArea.Size = new Size(368, 200);
            this.ClientSize = new Size(392, 258);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.btnCorrect);
            this.Controls.Add(this.lstArea);
            this.Name = "FrmBaiduLocation";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "地址纠错";
            this.ResumeLayout(false);
        }
    }
}
