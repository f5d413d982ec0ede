/*
 * Shows the machine's IP information in a dialog when it loads, by calling NetWorkHelper.GetIpInfo
 * and writing the returned text into the top label. If the lookup throws, the error goes to
 * ProcessException with a contact user id instead of propagating. The designer code builds the
 * labels and button, and Dispose frees the designer container before the base form.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DotNet.WinForm;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 网络检测
    /// </summary>
	public class FrmCheckNetWord : BaseForm
    {
        private IContainer components = null;
        private Label lblNetWork;
        private SimpleButton btnCheck;
        private Label lblUpload;
        private Label lblSign;
        private Label lblCheckExistBill;
        public FrmCheckNetWord()
        {
            InitializeComponent();
        }

        private void FrmCheckNetWord_Load(object sender, EventArgs e)
        {
            try
            {
                string ipinfo = NetWorkHelper.GetIpInfo();
                lblNetWork.Text = ipinfo;
            }
            catch (Exception ex)
            {
                // The exception is handled here, so the form still opens, with lblNetWork left
                // empty.
                this.ProcessException(ex, DrarelorContactUtil.BillProjectManagerUserId);
            }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer creates components, so it is only disposed
            // when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs after the container is disposed so the base form can release its own controls
            // and handles.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCheckNetWord));
            this.lblNetWork = new System.Windows.Forms.Label();
            this.btnCheck = new DevExpress.XtraEditors.SimpleButton();
            this.lblUpload = new System.Windows.Forms.Label();
            this.lblSign = new System.Windows.Forms.Label();
            this.lblCheckExistBill = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNetWork
            // 
            this.lblNetWork.AutoSize = true;
            this.lblNetWork.Location = new System.Drawing.Point(42, 22);
            this.lblNetWork.Name = "lblNetWork";
            this.lblNetWork.Size = new System.Drawing.Size(83, 18);
            this.lblNetWork.TabIndex = 0;
            this.lblNetWork.Text = "";
            // 
            // btnCheck
            // 
            this.btnCheck.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheck.Appearance.Options.UseFont = true;
            this.btnCheck.Location = new System.Drawing.Point(23, 168);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(573, 30);
            this.btnCheck.TabIndex = 23;
            this.btnCheck.Text = "重试";
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // lblUpload
            // 
            this.lblUpload.AutoSize = true;
            this.lblUpload.Location = new System.Drawing.Point(42, 56);
            this.lblUpload.Name = "lblUpload";
            this.lblUpload.Size = new System.Drawing.Size(83, 18);
            this.lblUpload.TabIndex = 24;
            this.lblUpload.Text = "";
            // 
            // lblSign
            // 
            this.lblSign.AutoSize = true;
            this.lblSign.Location = new System.Drawing.Point(42, 90);
            this.lblSign.Name = "lblSign";
            this.lblSign.Size = new System.Drawing.Size(83, 18);
            this.lblSign.TabIndex = 25;
            this.lblSign.Text = "";
            // 
            // lblCheckExistBill
            // 
            this.lblCheckExistBill.AutoSize = true;
            this.lblCheckExistBill.Location = new System.Drawing.Point(12, 124);
            this.lblCheckExistBill.Name = "lblCheckExistBill";
            this.lblCheckExistBill.Size = new System.Drawing.Size(113, 18);
            this.lblCheckExistBill.TabIndex = 26;
            this.lblCheckExistBill.Text = "";
            // 
            // FrmCheckNetWord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 221);
            this.Controls.Add(this.lblCheckExistBill);
            this.Controls.Add(this.lblSign);
            this.Controls.Add(this.lblUpload);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.lblNetWork);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCheckNetWord";
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmCheckNetWord_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
