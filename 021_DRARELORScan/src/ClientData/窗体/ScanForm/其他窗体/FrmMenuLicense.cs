/*
 * Shows a reminder dialog whose submit button unlocks only after a countdown. A
 * System.Timers.Timer started in the constructor ticks once a second; each tick queues
 * UpdateAuthExpirationTips onto the UI thread and decrements expireTicks, which both the submit
 * handler and the label update read. The button handlers write a private result field, and
 * FormClosing copies it into DialogResult, so a caller using ShowDialog sees OK only after the
 * unlocked submit.
 */
using System;
using DRARELOR.Scan.ClientData.Properties;
using System.Windows.Forms;
using System.Diagnostics;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.ClientData.Common.Core.Enums;
using System.Timers;
using DRARELOR.Scan.ClientData.Common;
using CxFlatUI;
using CxFlatUI.Controls;
using System.ComponentModel;
using System.Drawing;

namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    /// <summary>
    /// Install-reminder dialog. The submit button stays inert for a 30-second countdown, and the
    /// open-menu buttons close it at any time.
    /// </summary>
    public class FrmMenuLicense : Form
    {
        private IContainer components;
        private CxFlatButton cxSubmit;
        private PictureBox picBaoheContact;
        private Label labelContent;
        private Label label1;
        private CxFlatButton cxFlatBtnOpenMenu;
        private CxFlatButton cxFlatBtnOpenMenu_01;

        public FrmMenuLicense(MainFormNewService formNewService)
        {
            // Controls must exist before the timer starts, because each tick's queued update
            // writes to cxSubmit.
            InitializeComponent();
            this.mainFormNewService = formNewService;
            // The countdown starts at construction, not when the dialog is shown. The time spent
            // before showing counts toward the 30 seconds.
            this.expireDate.Elapsed += new ElapsedEventHandler(this.ExpireDate_Elapsed);
            expireDate.Start();
        }
        /// <summary>
        /// Set once by the constructor and used only by the two open-menu handlers.
        /// </summary>
        private MainFormNewService mainFormNewService { get; set; }
        public bool ShowInnerDialog { get; set; }
        public string SelectedDeviceSN { get; set; }

        /// <summary>
        /// The timer raises Elapsed every 1000 ms on a thread-pool thread. 30 ticks give about 30
        /// seconds before closing is allowed.
        /// </summary>
        private System.Timers.Timer expireDate = new System.Timers.Timer(1000);
        /// <summary>
        /// Remaining seconds, decremented on the timer thread and read on the UI thread; a value of
        /// 0 or below unlocks submit.
        /// </summary>
        private int expireTicks = 30;
        /// <summary>
        /// Defaults to Cancel so that closing from the title bar reports Cancel. Only a successful
        /// submit switches it to OK.
        /// </summary>
        private DialogResult dialogResult = DialogResult.Cancel;
        private void ExpireDate_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Timer callbacks run off the UI thread, so button updates are marshalled through
            // BeginInvoke.
            this.BeginInvoke(new MethodInvoker(this.UpdateAuthExpirationTips));
            --expireTicks;
        }

        private void cxSubmit_Click(object sender, EventArgs e)
        {
            // Clicks before the countdown reaches zero are ignored.
            if (expireTicks <= 0)
            {
                dialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void FrmLicense_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close path passes through here and reports the stored result.
            this.DialogResult = dialogResult;
            // The close is never vetoed, so the title bar can close the dialog at any point in the
            // countdown.
            e.Cancel = false;
        }

        private void cxbtnQuery_Click(object sender, EventArgs e)
        {
            Process.Start("https://000016.training.example/");
        }

        private void cxFlatBtnOpenMenu_01_Click(object sender, EventArgs e)
        {
            // Asks the main-form service to open the menu described by the install entry's
            // attribute before this dialog closes.
            mainFormNewService.OpenMenuByAttribute(MenuEnum.app_in_install.GetAttr<Models.MenuAttribute>());
            // Reported as Cancel, so the caller can tell this path apart from an unlocked submit.
            dialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cxFlatBtnOpenMenu_Click(object sender, EventArgs e)
        {
            // Same action as the other open-menu button, which sits at a different place on the
            // form.
            mainFormNewService.OpenMenuByAttribute(MenuEnum.app_in_install.GetAttr<Models.MenuAttribute>());
            dialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void UpdateAuthExpirationTips()
        {
            // At zero the button becomes the narrower Primary close button and the timer stops, so
            // ticks no longer decrement.
            if (expireTicks <= 0 )
            {
                cxSubmit.Width = 116;
                cxSubmit.ButtonType = ButtonType.Primary;
                this.cxSubmit.Text = "关     闭";
                this.expireDate.Stop();
            }
            else
            {
                // The wider 216 size leaves room for the countdown text; for example, with 12
                // ticks left the label ends in "(12s)".
                cxSubmit.Width = 216;
                cxSubmit.ButtonType = ButtonType.Info;
                this.cxSubmit.Text = $"提 示 语 音({expireTicks}s)";
            }
            // Forces an immediate repaint so the new text and style show without waiting for the
            // next paint cycle.
            cxSubmit.Refresh();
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
        /// The submit button starts as the wide Info style with empty text and gets its countdown
        /// text only when the first tick's update runs, about one second in.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMenuLicense));
            this.cxSubmit = new CxFlatButton();
            this.picBaoheContact = new PictureBox();
            this.labelContent = new Label();
            this.label1 = new Label();
            this.cxFlatBtnOpenMenu = new CxFlatButton();
            this.cxFlatBtnOpenMenu_01 = new CxFlatButton();
            ((ISupportInitialize)this.picBaoheContact).BeginInit();
            this.SuspendLayout();
            // 
            // cxSubmit
            // 
            this.cxSubmit.ButtonType = ButtonType.Info;
            this.cxSubmit.CustomizedColor = Color.Empty;
            this.cxSubmit.Font = new Font("", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cxSubmit.Location = new Point(569, 357);
            this.cxSubmit.Name = nameof(cxSubmit);
            this.cxSubmit.Radius = 10;
            this.cxSubmit.Size = new Size(216, 38);
            this.cxSubmit.TabIndex = 3;
            this.cxSubmit.Text = "";
            this.cxSubmit.TextColor = Color.White;
            this.cxSubmit.Click += new EventHandler(this.cxSubmit_Click);
            // 
            // picBaoheContact
            // 
            this.picBaoheContact.Image = Resources.baohe_split_flow;
            this.picBaoheContact.Location = new Point(867, 25);
            this.picBaoheContact.Name = nameof(picBaoheContact);
            this.picBaoheContact.Size = new Size(225, 224);
            this.picBaoheContact.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picBaoheContact.TabIndex = 67;
            this.picBaoheContact.TabStop = false;
            // 
            // labelContent
            // 
            this.labelContent.AutoSize = true;
            this.labelContent.Font = new Font("", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.labelContent.ForeColor = Color.Red;
            this.labelContent.Location = new Point(13, 25);
            this.labelContent.Margin = new Padding(4, 0, 4, 0);
            this.labelContent.Name = nameof(labelContent);
            this.labelContent.Size = new Size(835, 72);
            this.labelContent.TabIndex = 68;
            this.labelContent.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(13, 135);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = nameof(label1);
            this.label1.Size = new Size(837, 120);
            this.label1.TabIndex = 69;
            this.label1.Text = "";
            // 
            // cxFlatBtnOpenMenu
            // 
            this.cxFlatBtnOpenMenu.ButtonType = ButtonType.Danger;
            this.cxFlatBtnOpenMenu.CustomizedColor = Color.Empty;
            this.cxFlatBtnOpenMenu.Font = new Font("", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cxFlatBtnOpenMenu.Location = new Point(484, 66);
            this.cxFlatBtnOpenMenu.Name = nameof(cxFlatBtnOpenMenu);
            this.cxFlatBtnOpenMenu.Radius = 10;
            this.cxFlatBtnOpenMenu.Size = new Size(187, 38);
            this.cxFlatBtnOpenMenu.TabIndex = 70;
            this.cxFlatBtnOpenMenu.Text = "";
            this.cxFlatBtnOpenMenu.TextColor = Color.White;
            this.cxFlatBtnOpenMenu.Click += new EventHandler(this.cxFlatBtnOpenMenu_Click);
            // 
            // cxFlatBtnOpenMenu_01
            // 
            this.cxFlatBtnOpenMenu_01.ButtonType = ButtonType.Danger;
            this.cxFlatBtnOpenMenu_01.CustomizedColor = Color.Empty;
            this.cxFlatBtnOpenMenu_01.Font = new Font("", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cxFlatBtnOpenMenu_01.Location = new Point(346, 357);
            this.cxFlatBtnOpenMenu_01.Name = nameof(cxFlatBtnOpenMenu_01);
            this.cxFlatBtnOpenMenu_01.Radius = 10;
            this.cxFlatBtnOpenMenu_01.Size = new Size(187, 38);
            this.cxFlatBtnOpenMenu_01.TabIndex = 71;
            this.cxFlatBtnOpenMenu_01.Text = "";
            this.cxFlatBtnOpenMenu_01.TextColor = Color.White;
            this.cxFlatBtnOpenMenu_01.Click += new EventHandler(this.cxFlatBtnOpenMenu_01_Click);
            // 
            // FrmMenuLicense
            // 
            this.AutoScaleDimensions = new SizeF(9f, 18f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1132, 416);
            this.Controls.Add(this.cxFlatBtnOpenMenu_01);
            this.Controls.Add(this.cxFlatBtnOpenMenu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelContent);
            this.Controls.Add(this.picBaoheContact);
            this.Controls.Add(this.cxSubmit);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = nameof(FrmMenuLicense);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "";
            this.FormClosing += new FormClosingEventHandler(this.FrmLicense_FormClosing);
            ((ISupportInitialize)this.picBaoheContact).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
