/*
 * Lets the user pull base data in eight categories, shown as checkboxes, and reports each
 * category's progress and result in that checkbox's caption. A master checkbox stores the shared
 * BaseSystemInfo.Synchronous flag, copies its state onto seven category boxes and turns the sync
 * button on or off. A sync click first resets the captions with InitCheckEdit, then
 * SynchronousProcessing runs each checked category in a fixed order. Each category has its own
 * try/catch, so one failure does not stop the others. When the user, price and truck boxes are all
 * checked, the run marks the system as synchronized and notifies the ribbon main window.
 */
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DRARELOR.Scan;

namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// Dialog-style form whose category checkboxes are created disabled, so the user can change
    /// them only through the master checkbox.
    /// </summary>
    public class FrmSynchronous : BaseForm
    {
        /// <summary>
        /// Designer container; stays null unless the designer adds components, which is why Dispose
        /// checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnSynchronous;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private DevExpress.XtraEditors.CheckEdit chkArea;
        private DevExpress.XtraEditors.CheckEdit chkOrganize;
        private DevExpress.XtraEditors.CheckEdit chkItems;
        private DevExpress.XtraEditors.CheckEdit chkPrice;
        private DevExpress.XtraEditors.CheckEdit chkUser;
        private DevExpress.XtraEditors.CheckEdit chkTruck;
        private DevExpress.XtraEditors.CheckEdit chkSynchronous;
        private DevExpress.XtraEditors.CheckEdit chkGoodsPayment;
        private DevExpress.XtraEditors.SimpleButton btnServer04;
        private DevExpress.XtraEditors.SimpleButton btnServer51;
        private DevExpress.XtraEditors.SimpleButton btnServer55;
        private DevExpress.XtraEditors.SimpleButton btnServer57;
        private DevExpress.XtraEditors.SimpleButton btnServerMas;
        private DevExpress.XtraEditors.CheckEdit chkWarnBill;

        public FrmSynchronous()
        {
            InitializeComponent();
            this.ShowDialogOnly = true;
        }

        /// <summary>
        /// Setting Checked here fires chkSynchronous_CheckedChanged only when the stored flag
        /// differs from the designer default of true. For example, a stored false unchecks the
        /// category boxes, writes "False" back to the config and disables the sync button.
        /// </summary>
        public override void FormOnLoad()
        {
            this.chkSynchronous.Checked = BaseSystemInfo.Synchronous;
            // The designer hides every server button, so only administrators ever see them.
            this.btnServer04.Visible = this.UserInfo.IsAdministrator;
            this.btnServer51.Visible = this.UserInfo.IsAdministrator;
            this.btnServer55.Visible = this.UserInfo.IsAdministrator;
            this.btnServer57.Visible = this.UserInfo.IsAdministrator;
            this.btnServerMas.Visible = this.UserInfo.IsAdministrator;
        }

        /// <summary>
        /// Keeps the category boxes, the persisted setting and the sync button in step with the
        /// master checkbox whenever it changes.
        /// </summary>
        private void chkSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            // chkWarnBill is not mirrored here, so it keeps its designer state (checked, disabled)
            // and runs whenever a sync runs.
            this.chkItems.Checked = this.chkSynchronous.Checked;
            this.chkUser.Checked = this.chkSynchronous.Checked;
            this.chkGoodsPayment.Checked = this.chkSynchronous.Checked;
            this.chkPrice.Checked = this.chkSynchronous.Checked;
            this.chkOrganize.Checked = this.chkSynchronous.Checked;
            this.chkArea.Checked = this.chkSynchronous.Checked;
            this.chkTruck.Checked = this.chkSynchronous.Checked;

            BaseSystemInfo.Synchronous = this.chkSynchronous.Checked;
            // bool.ToString stores "True" or "False" under the "Synchronous" key, so the choice
            // persists across sessions.
            UserConfigHelper.SetValue("Synchronous", BaseSystemInfo.Synchronous.ToString(), true);
            // With the master box unchecked there is nothing to sync from the main button.
            this.btnSynchronous.Enabled = this.chkSynchronous.Checked;
        }

        /// <summary>
        /// Restores the plain captions so "OK" or "failed" markers from a previous run do not
        /// linger. Refresh repaints each box at once, because the run that follows blocks the UI
        /// thread.
        /// </summary>
        private void InitCheckEdit()
        {
            this.chkItems.Text = "01 选择项数据";
            this.chkItems.Refresh();
            this.chkUser.Text = "02 业务员数据";
            this.chkUser.Refresh();
            this.chkGoodsPayment.Text = "03 代收货款设置表";
            this.chkGoodsPayment.Refresh();
            this.chkPrice.Text = "04 报价数据";
            this.chkPrice.Refresh();
            this.chkOrganize.Text = "05 网点数据";
            this.chkOrganize.Refresh();
            this.chkArea.Text = "06 全国省市县数据";
            this.chkArea.Refresh();
            this.chkTruck.Text = "07 班车数据";
            this.chkTruck.Refresh();

            this.chkWarnBill.Text = "08 增值服务数据";
            this.chkWarnBill.Refresh();
        }

        /// <summary>
        /// Runs on the UI thread and blocks it. After each caption change it calls Refresh so the
        /// "in progress" text is drawn before the blocking call. Every step catches all exceptions
        /// and shows a failure caption instead, so the later steps still run.
        /// </summary>
        private void SynchronousProcessing()
        {
            if (this.chkItems.Checked)
            {
                this.chkItems.Text = "01 选择项数据 .....正在同步中..... ";
                this.chkItems.Refresh();
                try
                {
                    Synchronous.SynchronousItems(true);
                    this.chkItems.Text = "01 选择项数据  =  完整同步OK ";
                }
                catch (Exception)
                {
                    this.chkItems.Text = "01 选择项数据  =  数据同步失败 ";
                }
                this.chkItems.Refresh();
            }

            if (this.chkUser.Checked)
            {
                this.chkUser.Text = "02 业务员数据 .....正在同步中..... ";
                this.chkUser.Refresh();
                try
                {
                    Synchronous.SynchronousUser(true);
                    this.chkUser.Text = "02 业务员数据  =  完整同步OK ";
                }
                catch (Exception)
                {
                    this.chkUser.Text = "02 业务员数据  =  数据同步失败 ";
                }
                this.chkUser.Refresh();
            }

            if (this.chkGoodsPayment.Checked)
            {
                this.chkGoodsPayment.Text = "03 代收货款设置表 .....正在同步中..... ";
                this.chkGoodsPayment.Refresh();
                try
                {
                    Synchronous.SynchronousGoodsPayment(true);
                    this.chkGoodsPayment.Text = "03 代收货款设置表  =  完整同步OK ";
                }
                catch (Exception)
                {
                    this.chkGoodsPayment.Text = "03 代收货款设置表  =  数据同步失败 ";
                }
                this.chkGoodsPayment.Refresh();
            }

            if (this.chkPrice.Checked)
            {
                this.chkPrice.Text = "04 报价数据 .....正在同步中..... ";
                this.chkPrice.Refresh();
                try
                {
                    Synchronous.SynchronousPrice(true);
                    this.chkPrice.Text = "04 报价数据  =  完整同步OK ";
                }
                catch (Exception)
                {
                    this.chkPrice.Text = "04 报价数据  =  数据同步失败 ";
                }
                this.chkPrice.Refresh();
            }

            if (this.chkOrganize.Checked)
            {
                this.chkOrganize.Text = "05 网点数据 .....正在同步中..... ";
                this.chkOrganize.Refresh();
                try
                {
                    Synchronous.SynchronousOrganize(true);
                    this.chkOrganize.Text = "05 网点数据  =  完整同步OK ";
                }
                catch (Exception)
                {
                    this.chkOrganize.Text = "05 网点数据  =  数据同步失败 ";
                }
                this.chkOrganize.Refresh();
            }

            if (this.chkArea.Checked)
            {
                this.chkArea.Text = "06 全国省市县数据 .....正在同步中..... ";
                this.chkArea.Refresh();
                try
                {
                    Synchronous.SynchronousArea(true);
                    this.chkArea.Text = "06 全国省市县数据  =  完整同步OK ";
                }
                catch (Exception)
                {
                    this.chkArea.Text = "06 全国省市县数据  =  数据同步失败 ";
                }
                this.chkArea.Refresh();
            }
            if (this.chkTruck.Checked)
            {
                this.chkTruck.Text = "07 班车数据 .....正在同步中..... ";
                this.chkTruck.Refresh();
                try
                {
                    Synchronous.SynchronousTruck(true);
                    this.chkTruck.Text = "07 班车数据  =  完整同步OK ";
                }
                catch (Exception)
                {
                    this.chkTruck.Text = "07 班车数据  =  数据同步失败 ";
                }
                this.chkTruck.Refresh();
            }

            if (this.chkWarnBill.Checked)
            {
                this.chkWarnBill.Text = "08 增值服务数据 .....正在同步中..... ";
                this.chkWarnBill.Refresh();
                try
                {
                    // The only step whose return value is checked. A result of zero or more counts
                    // as success and a negative one as failure; for example, 0 shows OK and -1
                    // shows the failure caption.
                    if (Synchronous.SynchronousCommitInterceptors(true) >= 0)
                    {
                        this.chkWarnBill.Text = "08 增值服务数据  =  完整同步OK ";
                    }
                    else
                    {
                        this.chkWarnBill.Text = "08 增值服务数据  =  数据同步失败 ";
                    }
                }
                catch (Exception)
                {
                    this.chkWarnBill.Text = "08 增值服务数据  =  数据同步失败 ";
                }
                this.chkWarnBill.Refresh();
            }

            // The test uses only the checkbox states, not whether those steps succeeded. After a
            // run in which the user, price and truck steps all failed, Synchronized is still set.
            if (this.chkUser.Checked
                && this.chkPrice.Checked
                && this.chkTruck.Checked)
            {
                BaseSystemInfo.Synchronized = true;
                // The ribbon opens this form as an MDI child: its Parent is the MDI client, the main window is MdiParent.
                if (this.MdiParent != null)
                {
                    ((FrmRibbonMain)this.MdiParent).AfterSynchronous();
                }
            }
        }

        private void FrmSynchronous_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The button is disabled while the blocking run is in progress and re-enabled afterwards.
        /// btnSynchronous is also the form's AcceptButton, so pressing Enter takes the same path.
        /// </summary>
        private void btnSynchronous_Click(object sender, EventArgs e)
        {
            this.btnSynchronous.Enabled = false;
            this.InitCheckEdit();
            this.SynchronousProcessing();
            this.btnSynchronous.Enabled = true;
        }

        /// <summary>
        /// Runs the same reset-then-sync sequence as btnSynchronous_Click, and disables and
        /// re-enables btnSynchronous rather than itself.
        /// </summary>
        private void btnServer04_Click(object sender, EventArgs e)
        {
            this.btnSynchronous.Enabled = false;
            this.InitCheckEdit();
            this.SynchronousProcessing();
            this.btnSynchronous.Enabled = true;
        }

        private void btnServer51_Click(object sender, EventArgs e)
        {
            this.btnSynchronous.Enabled = false;
            this.InitCheckEdit();
            this.SynchronousProcessing();
            this.btnSynchronous.Enabled = true;
        }

        private void btnServer55_Click(object sender, EventArgs e)
        {
            this.btnSynchronous.Enabled = false;
            this.InitCheckEdit();
            this.SynchronousProcessing();
            this.btnSynchronous.Enabled = true;
        }

        private void btnServer57_Click(object sender, EventArgs e)
        {
            this.btnSynchronous.Enabled = false;
            this.InitCheckEdit();
            this.SynchronousProcessing();
            this.btnSynchronous.Enabled = true;
        }

        private void btnServerMas_Click(object sender, EventArgs e)
        {
            this.btnSynchronous.Enabled = false;
            this.InitCheckEdit();
            this.SynchronousProcessing();
            this.btnSynchronous.Enabled = true;
        }

        /// <summary>
        /// Disposes the designer container only during explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every category box starts checked and disabled, the server buttons
        /// start hidden, and btnExit is the CancelButton with DialogResult.Cancel, so Esc or Exit
        /// closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSynchronous = new DevExpress.XtraEditors.SimpleButton();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.chkArea = new DevExpress.XtraEditors.CheckEdit();
            this.chkOrganize = new DevExpress.XtraEditors.CheckEdit();
            this.chkItems = new DevExpress.XtraEditors.CheckEdit();
            this.chkPrice = new DevExpress.XtraEditors.CheckEdit();
            this.chkUser = new DevExpress.XtraEditors.CheckEdit();
            this.chkTruck = new DevExpress.XtraEditors.CheckEdit();
            this.chkSynchronous = new DevExpress.XtraEditors.CheckEdit();
            this.chkGoodsPayment = new DevExpress.XtraEditors.CheckEdit();
            this.btnServerMas = new DevExpress.XtraEditors.SimpleButton();
            this.btnServer57 = new DevExpress.XtraEditors.SimpleButton();
            this.btnServer55 = new DevExpress.XtraEditors.SimpleButton();
            this.btnServer51 = new DevExpress.XtraEditors.SimpleButton();
            this.btnServer04 = new DevExpress.XtraEditors.SimpleButton();
            this.chkWarnBill = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chkArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOrganize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItems.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTruck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSynchronous.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGoodsPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarnBill.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSynchronous
            // 
            this.btnSynchronous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSynchronous.Location = new System.Drawing.Point(274, 366);
            this.btnSynchronous.Name = "btnSynchronous";
            this.btnSynchronous.Size = new System.Drawing.Size(211, 27);
            this.btnSynchronous.TabIndex = 9;
            this.btnSynchronous.Text = "从服务器重新强制同步数据(&S)";
            this.btnSynchronous.Click += new System.EventHandler(this.btnSynchronous_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(491, 366);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(86, 27);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "退出(&E)";
            // 
            // chkArea
            // 
            this.chkArea.EditValue = true;
            this.chkArea.Enabled = false;
            this.chkArea.Location = new System.Drawing.Point(81, 262);
            this.chkArea.Name = "chkArea";
            this.chkArea.Properties.Caption = "06 全国省市县数据";
            this.chkArea.Size = new System.Drawing.Size(317, 19);
            this.chkArea.TabIndex = 7;
            // 
            // chkOrganize
            // 
            this.chkOrganize.EditValue = true;
            this.chkOrganize.Enabled = false;
            this.chkOrganize.Location = new System.Drawing.Point(81, 234);
            this.chkOrganize.Name = "chkOrganize";
            this.chkOrganize.Properties.Caption = "05 网点数据";
            this.chkOrganize.Size = new System.Drawing.Size(317, 19);
            this.chkOrganize.TabIndex = 6;
            // 
            // chkItems
            // 
            this.chkItems.EditValue = true;
            this.chkItems.Enabled = false;
            this.chkItems.Location = new System.Drawing.Point(81, 125);
            this.chkItems.Name = "chkItems";
            this.chkItems.Properties.Caption = "01 选择项数据";
            this.chkItems.Size = new System.Drawing.Size(317, 19);
            this.chkItems.TabIndex = 1;
            // 
            // chkPrice
            // 
            this.chkPrice.EditValue = true;
            this.chkPrice.Enabled = false;
            this.chkPrice.Location = new System.Drawing.Point(81, 206);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Properties.Caption = "04 报价数据";
            this.chkPrice.Size = new System.Drawing.Size(317, 19);
            this.chkPrice.TabIndex = 5;
            // 
            // chkUser
            // 
            this.chkUser.EditValue = true;
            this.chkUser.Enabled = false;
            this.chkUser.Location = new System.Drawing.Point(81, 153);
            this.chkUser.Name = "chkUser";
            this.chkUser.Properties.Caption = "02 业务员数据";
            this.chkUser.Size = new System.Drawing.Size(317, 19);
            this.chkUser.TabIndex = 2;
            // 
            // chkTruck
            // 
            this.chkTruck.EditValue = true;
            this.chkTruck.Enabled = false;
            this.chkTruck.Location = new System.Drawing.Point(81, 290);
            this.chkTruck.Name = "chkTruck";
            this.chkTruck.Properties.Caption = "07 班车数据";
            this.chkTruck.Size = new System.Drawing.Size(317, 19);
            this.chkTruck.TabIndex = 8;
            // 
            // chkSynchronous
            // 
            this.chkSynchronous.EditValue = true;
            this.chkSynchronous.Location = new System.Drawing.Point(55, 84);
            this.chkSynchronous.Name = "chkSynchronous";
            this.chkSynchronous.Properties.Caption = "需要操作（运单、扫描等）、同步基础数据";
            this.chkSynchronous.Size = new System.Drawing.Size(238, 19);
            this.chkSynchronous.TabIndex = 0;
            this.chkSynchronous.CheckedChanged += new System.EventHandler(this.chkSynchronous_CheckedChanged);
            // 
            // chkGoodsPayment
            // 
            this.chkGoodsPayment.EditValue = true;
            this.chkGoodsPayment.Enabled = false;
            this.chkGoodsPayment.Location = new System.Drawing.Point(81, 181);
            this.chkGoodsPayment.Name = "chkGoodsPayment";
            this.chkGoodsPayment.Properties.Caption = "03 代收货款设置";
            this.chkGoodsPayment.Size = new System.Drawing.Size(317, 19);
            this.chkGoodsPayment.TabIndex = 3;
            // 
            // btnServerMas
            // 
            this.btnServerMas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnServerMas.Location = new System.Drawing.Point(366, 206);
            this.btnServerMas.Name = "btnServerMas";
            this.btnServerMas.Size = new System.Drawing.Size(211, 27);
            this.btnServerMas.TabIndex = 33;
            this.btnServerMas.Tag = "203.0.113.30";
            this.btnServerMas.Text = "从服务器30下载";
            this.btnServerMas.Visible = false;
            this.btnServerMas.Click += new System.EventHandler(this.btnServerMas_Click);
            // 
            // btnServer57
            // 
            this.btnServer57.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnServer57.Location = new System.Drawing.Point(366, 176);
            this.btnServer57.Name = "btnServer57";
            this.btnServer57.Size = new System.Drawing.Size(211, 27);
            this.btnServer57.TabIndex = 30;
            this.btnServer57.Tag = "203.0.113.57";
            this.btnServer57.Text = "从服务器57下载";
            this.btnServer57.Visible = false;
            this.btnServer57.Click += new System.EventHandler(this.btnServer57_Click);
            // 
            // btnServer55
            // 
            this.btnServer55.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnServer55.Location = new System.Drawing.Point(366, 146);
            this.btnServer55.Name = "btnServer55";
            this.btnServer55.Size = new System.Drawing.Size(211, 27);
            this.btnServer55.TabIndex = 29;
            this.btnServer55.Tag = "203.0.113.55";
            this.btnServer55.Text = "从服务器55下载";
            this.btnServer55.Visible = false;
            this.btnServer55.Click += new System.EventHandler(this.btnServer55_Click);
            // 
            // btnServer51
            // 
            this.btnServer51.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnServer51.Location = new System.Drawing.Point(366, 116);
            this.btnServer51.Name = "btnServer51";
            this.btnServer51.Size = new System.Drawing.Size(211, 27);
            this.btnServer51.TabIndex = 31;
            this.btnServer51.Tag = "203.0.113.51";
            this.btnServer51.Text = "从服务器51下载";
            this.btnServer51.Visible = false;
            this.btnServer51.Click += new System.EventHandler(this.btnServer51_Click);
            // 
            // btnServer04
            // 
            this.btnServer04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnServer04.Location = new System.Drawing.Point(366, 86);
            this.btnServer04.Name = "btnServer04";
            this.btnServer04.Size = new System.Drawing.Size(211, 27);
            this.btnServer04.TabIndex = 32;
            this.btnServer04.Tag = "203.0.113.4";
            this.btnServer04.Text = "从服务器04下载";
            this.btnServer04.Visible = false;
            this.btnServer04.Click += new System.EventHandler(this.btnServer04_Click);
            // 
            // chkWarnBill
            // 
            this.chkWarnBill.EditValue = true;
            this.chkWarnBill.Enabled = false;
            this.chkWarnBill.Location = new System.Drawing.Point(81, 319);
            this.chkWarnBill.Name = "chkWarnBill";
            this.chkWarnBill.Properties.Caption = "08 增值服务数据";
            this.chkWarnBill.Size = new System.Drawing.Size(317, 19);
            this.chkWarnBill.TabIndex = 34;
            // 
            // FrmSynchronous
            // 
            this.AcceptButton = this.btnSynchronous;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.None;
            this.BackgroundImageStore = global::DRARELOR.JaltaRa.Properties.Resources.Head;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(600, 405);
            this.Controls.Add(this.chkWarnBill);
            this.Controls.Add(this.btnServerMas);
            this.Controls.Add(this.btnServer04);
            this.Controls.Add(this.btnServer51);
            this.Controls.Add(this.btnServer57);
            this.Controls.Add(this.btnServer55);
            this.Controls.Add(this.chkGoodsPayment);
            this.Controls.Add(this.chkSynchronous);
            this.Controls.Add(this.chkTruck);
            this.Controls.Add(this.chkUser);
            this.Controls.Add(this.chkPrice);
            this.Controls.Add(this.chkItems);
            this.Controls.Add(this.chkArea);
            this.Controls.Add(this.chkOrganize);
            this.Controls.Add(this.btnSynchronous);
            this.Controls.Add(this.btnExit);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSynchronous";
            this.Text = "基础数据同步";
            this.DoubleClick += new System.EventHandler(this.FrmSynchronous_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.chkArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOrganize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkItems.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTruck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSynchronous.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGoodsPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarnBill.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
