using System;
using System.Drawing;
using System.Windows.Forms;
using NewLife;
using NewLife.Log;
using NewLife.Xml;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.Services;

namespace DRARELOR.Scan.Client
{
    /// <summary>
    /// 登录窗体：输入工号和密码，经 UserService.Login4Async 登录；成功后记住工号并关闭（DialogResult.OK）。
    /// </summary>
    public class FrmNewLogin : Form
    {
        private readonly MainFormNewService _formService;

        private Label lblUser;
        private TextBox txtUser;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnLogin;
        private Label lblMessage;

        public IServiceFactory Factory { get; set; }
        public IUserService User { get; set; }
        public IBasicDataService DBServer { get; set; }
        public IDeviceService Device { get; set; }
        public ICommonService CommonService { get; set; }

        public FrmNewLogin(MainFormNewService formService)
        {
            _formService = formService;
            InitializeComponent();
            txtUser.Text = XmlConfig<Setting>.Current.UserName;
        }

        private void InitializeComponent()
        {
            lblUser = new Label { Text = "工号", Location = new Point(30, 30), Size = new Size(60, 24), TextAlign = ContentAlignment.MiddleLeft };
            txtUser = new TextBox { Name = "txtUser", Location = new Point(100, 30), Size = new Size(200, 24) };
            lblPassword = new Label { Text = "密码", Location = new Point(30, 70), Size = new Size(60, 24), TextAlign = ContentAlignment.MiddleLeft };
            txtPassword = new TextBox { Name = "txtPassword", Location = new Point(100, 70), Size = new Size(200, 24), UseSystemPasswordChar = true };
            btnLogin = new Button { Name = "btnLogin", Text = "登录", Location = new Point(100, 110), Size = new Size(200, 32) };
            lblMessage = new Label { Name = "lblMessage", Location = new Point(30, 150), Size = new Size(270, 40), ForeColor = Color.Red };
            btnLogin.Click += btnLogin_Click;
            txtPassword.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) btnLogin.PerformClick(); };

            Text = "扫描客户端登录";
            AcceptButton = btnLogin;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(340, 200);
            Controls.AddRange(new Control[] { lblUser, txtUser, lblPassword, txtPassword, btnLogin, lblMessage });
        }

        private async void btnLogin_Click(object sender, EventArgs e)
        {
            var account = txtUser.Text.Trim();
            var password = txtPassword.Text;
            if (account.IsNullOrEmpty() || password.IsNullOrEmpty())
            {
                lblMessage.Text = "请输入工号和密码";
                return;
            }

            btnLogin.Enabled = false;
            lblMessage.Text = "正在登录……";
            try
            {
                // The password goes out RSA-encrypted when a server key is configured.
                var secret = User.Encrypt4(password, account, false) ?? password;
                var user = await User.Login4Async(account, secret, "password");
                if (user == null)
                {
                    lblMessage.Text = "登录失败：工号或密码错误";
                    return;
                }

                var set = XmlConfig<Setting>.Current;
                set.UserName = account;
                set.Save();
                XTrace.WriteLine("用户{0}登录成功", account);

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                lblMessage.Text = "登录失败：" + (ex.GetTrue()?.Message ?? ex.Message);
            }
            finally
            {
                btnLogin.Enabled = true;
            }
        }
    }
}
