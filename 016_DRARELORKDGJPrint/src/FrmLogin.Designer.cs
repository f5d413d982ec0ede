using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmLogin : XtraForm
    {
        /// <summary>
        /// 密码输入错误次数
        /// </summary>
        private int passwordErrorCount;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnClose = new Button();
            this.panelPassword = new Panel();
            this.txtPassWord = new TextEdit();
            this.lblPassword = new Label();
            this.panelAccount = new Panel();
            this.txtAccount = new TextEdit();
            this.lblAccount = new Label();
            this.btnLogin = new Button();
            this.chkRememberPassword = new CheckEdit();
            this.lblTitle = new LabelControl();
            this.lblVersion = new LabelControl();
            this.btnMinimize = new Button();
            this.btnSetting = new Button();
            this.lblTip = new LabelControl();
            this.lblForgetPassword = new LabelControl();
            this.lblRegister = new LabelControl();
            this.lblOldVersion = new LabelControl();
            this.lblBsLogin = new LabelControl();
            this.splashScreenManager = new SplashScreenManager(this, typeof(DevExpress.XtraWaitForm.WaitForm), true, true);
            this.panelPassword.SuspendLayout();
            this.panelAccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new Point(30, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(200, 24);
            this.lblTitle.Text = "快递管家";
            // 
            // btnMinimize
            // 
            this.btnMinimize.Location = new Point(356, 8);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new Size(22, 22);
            this.btnMinimize.TabIndex = 10;
            this.btnMinimize.Text = "-";
            this.btnMinimize.Click += new EventHandler(this.simpleButton2_Click);
            this.btnMinimize.MouseEnter += new EventHandler(this.simpleButton2_MouseEnter);
            this.btnMinimize.MouseLeave += new EventHandler(this.simpleButton2_MouseLeave);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(388, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(22, 22);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "×";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnClose.MouseEnter += new EventHandler(this.simpleButton3_MouseEnter);
            this.btnClose.MouseLeave += new EventHandler(this.simpleButton3_MouseLeave);
            // 
            // lblAccount / txtAccount
            // 
            this.lblAccount.Location = new Point(0, 6);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new Size(60, 20);
            this.lblAccount.Text = "账号";
            this.txtAccount.Location = new Point(64, 3);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new Size(260, 24);
            this.txtAccount.TabIndex = 0;
            this.txtAccount.KeyDown += new KeyEventHandler(this.txtUserId_KeyDown);
            this.panelAccount.Controls.Add(this.lblAccount);
            this.panelAccount.Controls.Add(this.txtAccount);
            this.panelAccount.Location = new Point(40, 70);
            this.panelAccount.Name = "panelAccount";
            this.panelAccount.Size = new Size(330, 30);
            this.panelAccount.TabIndex = 0;
            // 
            // lblPassword / txtPassWord
            // 
            this.lblPassword.Location = new Point(0, 6);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(60, 20);
            this.lblPassword.Text = "密码";
            this.txtPassWord.Location = new Point(64, 3);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.Properties.PasswordChar = '*';
            this.txtPassWord.Size = new Size(260, 24);
            this.txtPassWord.TabIndex = 1;
            this.txtPassWord.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);
            this.panelPassword.Controls.Add(this.lblPassword);
            this.panelPassword.Controls.Add(this.txtPassWord);
            this.panelPassword.Location = new Point(40, 110);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new Size(330, 30);
            this.panelPassword.TabIndex = 1;
            // 
            // chkRememberPassword
            // 
            this.chkRememberPassword.Location = new Point(104, 150);
            this.chkRememberPassword.Name = "chkRememberPassword";
            this.chkRememberPassword.Properties.Caption = "记住密码";
            this.chkRememberPassword.Size = new Size(100, 20);
            this.chkRememberPassword.TabIndex = 2;
            this.chkRememberPassword.KeyDown += new KeyEventHandler(this.chkRememberPassword_KeyDown);
            // 
            // lblForgetPassword / lblRegister
            // 
            this.lblForgetPassword.Location = new Point(220, 152);
            this.lblForgetPassword.Name = "lblForgetPassword";
            this.lblForgetPassword.Text = "忘记密码";
            this.lblForgetPassword.Click += new EventHandler(this.linkLabel2_LinkClicked_1);
            this.lblRegister.Location = new Point(300, 152);
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.Text = "注册账号";
            this.lblRegister.Click += new EventHandler(this.linkLabel3_LinkClicked);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new Point(104, 184);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(220, 34);
            this.btnLogin.TabIndex = 3;
            this.btnLogin.Text = "登 录";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnLogin.KeyDown += new KeyEventHandler(this.btnLogon_KeyDown);
            this.btnLogin.MouseEnter += new EventHandler(this.btnLogon_MouseEnter);
            this.btnLogin.MouseLeave += new EventHandler(this.btnLogon_MouseLeave);
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new Point(20, 270);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new Size(80, 24);
            this.btnSetting.TabIndex = 12;
            this.btnSetting.Text = "网络配置";
            this.btnSetting.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // lblOldVersion / lblBsLogin
            // 
            this.lblOldVersion.Location = new Point(120, 274);
            this.lblOldVersion.Name = "lblOldVersion";
            this.lblOldVersion.Text = "当前为客户端版";
            this.lblBsLogin.Location = new Point(120, 274);
            this.lblBsLogin.Name = "lblBsLogin";
            this.lblBsLogin.Text = "回退到上一版本";
            this.lblBsLogin.Visible = false;
            this.lblBsLogin.Click += new EventHandler(this.labelControl5_Click);
            // 
            // lblTip / lblVersion
            // 
            this.lblTip.Location = new Point(260, 274);
            this.lblTip.Name = "lblTip";
            this.lblTip.Text = "帮助";
            this.lblTip.Click += new EventHandler(this.linkLabel1_LinkClicked_1);
            this.lblVersion.Location = new Point(320, 274);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "";
            // 
            // FrmLogin
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 310);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnMinimize);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panelAccount);
            this.Controls.Add(this.panelPassword);
            this.Controls.Add(this.chkRememberPassword);
            this.Controls.Add(this.lblForgetPassword);
            this.Controls.Add(this.lblRegister);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.lblOldVersion);
            this.Controls.Add(this.lblBsLogin);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lblVersion);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "快递管家";
            this.Load += new EventHandler(this.FrmLogin_Load);
            this.KeyDown += new KeyEventHandler(this.FrmLogin_KeyDown);
            this.MouseDown += new MouseEventHandler(this.panelLogin_MouseDown);
            this.panelPassword.ResumeLayout(false);
            this.panelAccount.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBurlyWoodColor()
        {
            return Color.BurlyWood;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTransparencyKey(object c, Color d)
        {
            ((Form)c).TransparencyKey = d;
        }
    }
}
