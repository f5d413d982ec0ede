/*
 * Runs a DevExpress login window. FormOnLoad reads configuration flags and any remembered
 * credentials from a local SQLite parameter store, fills the account and password boxes, and
 * focuses the first empty one. The login button runs LoginSystem with the button disabled.
 * CheckInput validates the account and, when password strength checking is on, the password,
 * closing any visible wait form before it shows an error. The panel mouse-down handler drags the
 * window through user32 calls, and the close button either exits the application or closes only
 * this form, depending on whether a user is logged on.
 */
namespace DRARELOR.KDGJPrint
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using System.ComponentModel;
    using DevExpress.XtraSplashScreen;
    using DRARELOR.KDGJPrint.Utilities.Helper;
    using DRARELOR.KDGJModel;
    public partial class FrmLogin : XtraForm
    {
        private IContainer components;
        private Button btnClose;
        private Panel panelPassword;
        private TextEdit txtPassWord;
        private Label lblPassword;
        private Panel panelAccount;
        private TextEdit txtAccount;
        private Label lblAccount;
        private Button btnLogin;
        private CheckEdit chkRememberPassword;
        private LabelControl lblTitle;
        private LabelControl lblVersion;
        private Button btnMinimize;
        private Button btnSetting;
        private LabelControl lblTip;
        private LabelControl lblForgetPassword;
        private LabelControl lblRegister;
        private LabelControl lblOldVersion;
        private LabelControl lblBsLogin;
        private SplashScreenManager splashScreenManager;

        #region P/Invoke

        /// <summary>
        /// Sending WM_SYSCOMMAND with SC_MOVE + HTCAPTION (0xF010 + 0x0002 = 0xF012) makes Windows
        /// start its own window-move loop, as if the title bar were being dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImportAttribute("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        #endregion

        public FrmLogin()
        {
            this.InitializeComponent();
            SetTransparencyKey(this, GetBurlyWoodColor());
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Before any successful logon, closing exits the whole application; once
            // BaseSystemInfo.UserIsLogOn is set, only this form closes.
            if (!BaseSystemInfo.UserIsLogOn)
            {
                Application.Exit();
            }
            else
            {
                this.Close();
            }
        }

        public UserInfoEntity user { get; set; }
        private int exClick = 0;
        // 鼠标事件

        private void panelLogin_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture is released first so the control no longer holds the mouse and the
            // system move loop can take over the drag.
            FrmLogin.ReleaseCapture();
            FrmLogin.SendMessage(this.Handle, FrmLogin.WM_SYSCOMMAND, FrmLogin.SC_MOVE + FrmLogin.HTCAPTION, 0);
        }

        /// <summary>
        /// 系统加载事件
        /// </summary>
        public void FormOnLoad()
        {
            // 是否记住密码
            chkRememberPassword.Checked = BaseSystemInfo.RememberPassword;

            // Any {StartupPath} placeholder is replaced with the executable's folder, so the
            // SQLite file is located relative to the program.
            string markFileSqlPath = ConStrHelper.BillCenterConnectionString;
            markFileSqlPath = markFileSqlPath.Replace("{StartupPath}", Application.StartupPath);
            IDbHelper dbHelper = CurrentDbHelper.New(CurrentDbType.SQLite, markFileSqlPath);
            BaseParameterManager baseParameterManager = new BaseParameterManager(dbHelper, UserInfo, BaseParameterEntity.TableName);
            string flag = (string)baseParameterManager.GetFieldValue("IsOldVersion", "DBConfig", "DBConfigCode");
            string strIsLoginBs = (string)baseParameterManager.GetFieldValue("IsLoginBs", "DBConfig", "DBConfigCode");
            // An empty value is treated as never stored and is written back with a default
            // (IsOldVersion true, IsLoginBs false), so a first run shows lblOldVersion and hides
            // lblBsLogin.
            if (flag == "")
            {
                baseParameterManager.SetParameter("IsOldVersion", "DBConfig", "DBConfigCode", "true", true);
                flag = "true";
            }
            if (strIsLoginBs == "")
            {
                baseParameterManager.SetParameter("IsLoginBs", "DBConfig", "DBConfigCode", "false", true);
                strIsLoginBs = "false";
            }

            // Only these two combinations change the labels; when both flags are true or both are
            // false, the labels keep whatever visibility they already had.
            if (strIsLoginBs == "false" && flag == "true")
            {
                lblOldVersion.Visible = true;
                lblBsLogin.Visible = false;
            }
            if (strIsLoginBs == "true" && flag == "false")
            {
                lblOldVersion.Visible = false;
                lblBsLogin.Visible = true;
            }

            // LoadUserInfo resets chkRememberPassword from the stored RememberPassword parameter,
            // overriding the BaseSystemInfo value assigned at the start of this method.
            LoadUserInfo();

            // Focus goes to the first box that is still empty; when remembered data fills both
            // boxes, the login button gets focus.
            if (string.IsNullOrEmpty(txtAccount.Text))
            {
                this.ActiveControl = txtAccount;
                txtAccount.Focus();
            }
            else if (string.IsNullOrEmpty(txtPassWord.Text))
            {
                this.ActiveControl = txtPassWord;
                txtPassWord.Focus();
            }
            else
            {
                this.ActiveControl = btnLogin;
                btnLogin.Focus();
            }
        }

        /// <summary>
        /// 登录按钮
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the synchronous LoginSystem call runs, so repeated
            // clicks cannot start a second login meanwhile.
            btnLogin.Enabled = false;
            LoginSystem();
            btnLogin.Enabled = true;
        }

        private string GetAssemblyVersion(string assemblyFile = null)
        {
            // Defaults to BaseSystemInfo.MainAssembly; Assembly.LoadFile needs an absolute path,
            // and the result is four-part version text such as 1.0.0.0.
            if (string.IsNullOrEmpty(assemblyFile))
            {
                assemblyFile = BaseSystemInfo.MainAssembly;
            }
            Assembly assembly = Assembly.LoadFile(assemblyFile);
            string version = assembly.GetName().Version.ToString();
            return version;
        }

        /// <summary>
        /// 登录情况下读取账户数据
        /// </summary>
        private void LoadUserInfo()
        {
            // 登录数据库连接字符串
            string connectionString = ConStrHelper.BillCenterConnectionString;
            connectionString = connectionString.Replace("{StartupPath}", Application.StartupPath);
            // 数据库Helper
            IDbHelper dbHelper = CurrentDbHelper.New(CurrentDbType.SQLite, connectionString);
            // 系统参数管理
            BaseParameterManager baseParameterManager = new BaseParameterManager(dbHelper, UserInfo, BaseParameterEntity.TableName);

            string userAccount = string.Empty;
            string userPassword = string.Empty;
            string rememberPassword = (string)baseParameterManager.GetFieldValue("RememberPassword", "DBUser", "DBUserCode");
            // The checkbox starts unchecked and is checked only after both stored values are found
            // and decoded, so every early return leaves the text boxes as they were and the box
            // cleared.
            chkRememberPassword.Checked = false;

            // 不记得密码返回
            if (string.IsNullOrWhiteSpace(rememberPassword)) { return; }
            // Convert.ToBoolean accepts only "true" or "false" text, ignoring case and surrounding
            // whitespace; any other stored value throws FormatException here.
            if (!Convert.ToBoolean(rememberPassword)) { return; }

            userAccount = (string)baseParameterManager.GetFieldValue("UserName", "DBUser", "DBUserCode");
            userPassword = (string)baseParameterManager.GetFieldValue("Password", "DBUser", "DBUserCode");
            // Both values must be present; a remembered account without a password fills neither
            // box.
            if (string.IsNullOrEmpty(userAccount) || string.IsNullOrEmpty(userPassword)) { return; }

            // 解密
            userAccount = DecodeBase64(userAccount);
            // Both stored values go through DecodeBase64 before they are shown in the text boxes.
            userPassword = DecodeBase64(userPassword);

            // 用户登录信息
            txtAccount.Text = userAccount;
            txtPassWord.Text = userPassword;
            chkRememberPassword.Checked = true;
        }

        /// <summary>
        /// 登录前验证
        /// </summary>
        private bool AuthorizedAndLogin()
        {
            // Returns the CheckInput result unchanged.
            return CheckInput();
        }

        /// <summary>
        /// 登录验证
        /// </summary>
        private bool CheckInput()
        {
            bool result = false;

            //用户名不能为空
            bool isEmptyUser = txtAccount.Text.Length == 0;
            // The check uses Length rather than whitespace, so an account made only of spaces
            // passes.
            if (isEmptyUser)
            {
                // A visible wait form would otherwise stay on screen over the message box; it is
                // closed only when the manager exists and its form is showing.
                if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                {
                    splashScreenManager.CloseWaitForm();
                }
                XtraMessageBox.Show(AppMessage.Format(AppMessage.MSG0007, AppMessage.MSG9954), AppMessage.MSG0000);
                txtAccount.Focus();
                return result;
            }

            //验证密码
            if (BaseSystemInfo.CheckPasswordStrength)
            {
                //密码不能为空
                bool isEmptyPassword = txtPassWord.Text.Length == 0;
                // The empty-password check runs only when BaseSystemInfo.CheckPasswordStrength is
                // on; otherwise an empty password passes validation.
                if (isEmptyPassword)
                {
                    if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                    {
                        splashScreenManager.CloseWaitForm();
                    }
                    XtraMessageBox.Show(AppMessage.Format(AppMessage.MSG0007, AppMessage.MSG9964), AppMessage.MSG0000);
                    txtPassWord.Focus();
                    return result;
                }
            }

            // Reached only when every enabled check has passed; each failure returns false
            // earlier, with focus already on the offending box.
            result = true;
            return result;
        }

    }
}
