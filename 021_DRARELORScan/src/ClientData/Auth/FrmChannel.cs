/*
 * Shows a dialog for choosing the upgrade channel kept in XmlConfig<Setting>.Current.Channel. On
 * load, the stored channel selects one of four radio buttons. On save, the chosen button's name is
 * written back, Services is cleared, the setting is persisted and the dialog closes.
 */
using NewLife.Log;
using NewLife.Xml;
using System;
using System.Drawing;
using System.Windows.Forms;
using DRARELOR.Scan.Client;

namespace DRARELOR.Scan.ClientData.Auth
{
    public class FrmChannel : Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private RadioButton rbDevelop;
        private RadioButton rbBeta;
        private RadioButton rbPreview;
        private RadioButton rbRelease;
        private Button btnSave;

        public FrmChannel()
        {
            InitializeComponent();
        }

        private void FrmChannel_Load(object sender, EventArgs e)
        {
            // The name is lower-cased before matching, so "BETA" and "Beta" both check rbBeta; any
            // unlisted value checks Release through the default branch.
            switch (XmlConfig<Setting>.Current.Channel.ToLower())
            {
                case "develop":
                    rbDevelop.Checked = true;
                    break;
                case "beta":
                    rbBeta.Checked = true;
                    break;
                case "preview":
                    rbPreview.Checked = true;
                    break;
                case "release":
                default:
                    rbRelease.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// All four buttons share groupBox1, so at most one is checked; the chain tests Release
        /// first and Develop last.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var setting = XmlConfig<Setting>.Current;
            if (rbRelease.Checked)
            {
                setting.Channel = "Release";
            }
            else if (rbPreview.Checked)
            {
                setting.Channel = "Preview";
            }
            else if (rbBeta.Checked)
            {
                setting.Channel = "Beta";
            }
            else if (rbDevelop.Checked)
            {
                setting.Channel = "Develop";
            }

            XTrace.WriteLine("最新升级通道：" + setting.Channel);
            // Services is nulled in the same save as the channel change, so the persisted setting
            // does not keep its earlier value.
            setting.Services = null;
            setting.Save();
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
        /// Wires the Load and Click handlers as well as the layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.rbRelease = new RadioButton();
            this.rbPreview = new RadioButton();
            this.rbBeta = new RadioButton();
            this.rbDevelop = new RadioButton();
            this.btnSave = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.rbDevelop);
            this.groupBox1.Controls.Add(this.rbBeta);
            this.groupBox1.Controls.Add(this.rbPreview);
            this.groupBox1.Controls.Add(this.rbRelease);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(585, 307);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "升级通道";
            // 
            // rbRelease
            // 
            this.rbRelease.AutoSize = true;
            this.rbRelease.Location = new Point(21, 42);
            this.rbRelease.Name = "rbRelease";
            this.rbRelease.Size = new Size(294, 22);
            this.rbRelease.TabIndex = 0;
            this.rbRelease.TabStop = true;
            this.rbRelease.Text = "Release";
            this.rbRelease.UseVisualStyleBackColor = true;
            // 
            // rbPreview
            // 
            this.rbPreview.AutoSize = true;
            this.rbPreview.Location = new Point(21, 93);
            this.rbPreview.Name = "rbPreview";
            this.rbPreview.Size = new Size(312, 22);
            this.rbPreview.TabIndex = 1;
            this.rbPreview.TabStop = true;
            this.rbPreview.Text = "Preview";
            this.rbPreview.UseVisualStyleBackColor = true;
            // 
            // rbBeta
            // 
            this.rbBeta.AutoSize = true;
            this.rbBeta.Location = new Point(21, 144);
            this.rbBeta.Name = "rbBeta";
            this.rbBeta.Size = new Size(87, 22);
            this.rbBeta.TabIndex = 2;
            this.rbBeta.TabStop = true;
            this.rbBeta.Text = "Beta";
            this.rbBeta.UseVisualStyleBackColor = true;
            // 
            // rbDevelop
            // 
            this.rbDevelop.AutoSize = true;
            this.rbDevelop.Location = new Point(21, 195);
            this.rbDevelop.Name = "rbDevelop";
            this.rbDevelop.Size = new Size(87, 22);
            this.rbDevelop.TabIndex = 3;
            this.rbDevelop.TabStop = true;
            this.rbDevelop.Text = "Develop";
            this.rbDevelop.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(412, 214);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(145, 65);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // FrmChannel
            // 
            this.AutoScaleDimensions = new SizeF(144F, 144F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(610, 331);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmChannel";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "升级通道";
            this.Load += new EventHandler(this.FrmChannel_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
