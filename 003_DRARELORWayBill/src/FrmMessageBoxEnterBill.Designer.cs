using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;


namespace DRARELOR.WayBill
{
    public partial class FrmMessageBoxEnterBill : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private Label lbThree;
        private Label lbTwo;
        private Label lbOne;
        private Label lbFour;
        private Label label1;
        private SimpleButton btnOK;
        private SimpleButton btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbThree = new Label();
            this.lbTwo = new Label();
            this.lbOne = new Label();
            this.lbFour = new Label();
            this.label1 = new Label();
            this.btnOK = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            // 
            // lbThree
            // 
            this.lbThree.AutoSize = true;
            this.lbThree.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Bold);
            this.lbThree.ForeColor = System.Drawing.Color.Red;
            this.lbThree.Location = new Point(103, 122);
            this.lbThree.Name = "lbThree";
            this.lbThree.Size = new Size(542, 23);
            this.lbThree.TabIndex = 5;
            this.lbThree.Text = "";
            // 
            // lbTwo
            // 
            this.lbTwo.AutoSize = true;
            this.lbTwo.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Bold);
            this.lbTwo.ForeColor = System.Drawing.Color.Red;
            this.lbTwo.Location = new Point(103, 88);
            this.lbTwo.Name = "lbTwo";
            this.lbTwo.Size = new Size(462, 23);
            this.lbTwo.TabIndex = 4;
            this.lbTwo.Text = "";
            // 
            // lbOne
            // 
            this.lbOne.AutoSize = true;
            this.lbOne.Font = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Bold);
            this.lbOne.ForeColor = System.Drawing.Color.Red;
            this.lbOne.Location = new Point(102, 56);
            this.lbOne.Name = "lbOne";
            this.lbOne.Size = new Size(202, 23);
            this.lbOne.TabIndex = 3;
            this.lbOne.Text = "";
            // 
            // lbFour
            // 
            this.lbFour.AutoSize = true;
            this.lbFour.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
            this.lbFour.ForeColor = System.Drawing.Color.Black;
            this.lbFour.Location = new Point(53, 151);
            this.lbFour.Name = "lbFour";
            this.lbFour.Size = new Size(608, 17);
            this.lbFour.TabIndex = 189;
            this.lbFour.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
            this.label1.Location = new Point(50, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(143, 17);
            this.label1.TabIndex = 190;
            this.label1.Tag = "";
            this.label1.Text = "";
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Location = new Point(276, 195);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(70, 30);
            this.btnOK.TabIndex = 191;
            this.btnOK.Text = "";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Location = new Point(372, 195);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(70, 30);
            this.btnClose.TabIndex = 192;
            this.btnClose.Text = "";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmMessageBoxEnterBill
            // 
            this.ClientSize = new Size(717, 248);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbFour);
            this.Controls.Add(this.lbThree);
            this.Controls.Add(this.lbTwo);
            this.Controls.Add(this.lbOne);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMessageBoxEnterBill";
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
