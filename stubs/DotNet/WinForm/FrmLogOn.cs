// Stand-in for the framework's log-on form (BaseSystemInfo.LogOnForm = "FrmLogOn", loaded from "DotNet.WinForm"),
// written from this code's calls. Signing in is a sign-in service: a plain stand-in. It accepts the user that the
// settings name (UserConfig.xml: CurrentUserName, and CurrentPassword when set), fills BaseSystemInfo.UserInfo from that
// user's BaseUser row in the user-centre database (else from the settings CurrentUserId, CurrentNickName, CompanyId,
// CompanyCode, CompanyName) and marks the session signed in. No key or licence is made.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DotNet.WinForm
{
    public class FrmLogOn : BaseForm
    {
        private readonly TextBox txtUserName;
        private readonly TextBox txtPassword;
        private readonly Button btnLogOn;
        private readonly Button btnCancel;
        private readonly Label lblMessage;

        public FrmLogOn()
        {
            this.Text = "用户登录";
            this.Size = new Size(320, 200);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4, Padding = new Padding(10) };
            layout.Controls.Add(new Label { Text = "用户名", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            txtUserName = new TextBox { Width = 180 };
            layout.Controls.Add(txtUserName, 1, 0);
            layout.Controls.Add(new Label { Text = "密码", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            txtPassword = new TextBox { Width = 180, UseSystemPasswordChar = true };
            layout.Controls.Add(txtPassword, 1, 1);
            lblMessage = new Label { AutoSize = true, ForeColor = Color.Red };
            layout.Controls.Add(lblMessage, 1, 2);
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, AutoSize = true };
            btnLogOn = new Button { Text = "登录" };
            btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            btnLogOn.Click += (s, e) => LogOn();
            buttons.Controls.Add(btnLogOn);
            buttons.Controls.Add(btnCancel);
            layout.Controls.Add(buttons, 1, 3);
            this.Controls.Add(layout);
            this.AcceptButton = btnLogOn;
            this.CancelButton = btnCancel;
        }

        public string UserName
        {
            get { return txtUserName.Text.Trim(); }
            set { txtUserName.Text = value; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        public override void FormOnLoad()
        {
            if (string.IsNullOrEmpty(txtUserName.Text)) txtUserName.Text = BaseSystemInfo.CurrentUserName;
        }

        private void LogOn()
        {
            string message;
            if (LogOn(this.UserName, this.Password, out message))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                lblMessage.Text = message;
                if (BaseSystemInfo.UserInfo != null) BaseSystemInfo.UserInfo.FaultCount++;
            }
        }

        /// <summary>Signs the named user in; false (with the reason) for any user the settings do not name.</summary>
        public static bool LogOn(string userName, string password, out string message)
        {
            message = string.Empty;
            if (string.IsNullOrEmpty(userName) || !string.Equals(userName, BaseSystemInfo.CurrentUserName, StringComparison.OrdinalIgnoreCase))
            {
                message = "用户名不正确";
                return false;
            }
            if (!string.IsNullOrEmpty(BaseSystemInfo.CurrentPassword) && password != BaseSystemInfo.CurrentPassword)
            {
                message = "密码不正确";
                return false;
            }
            var userInfo = BaseUserInfo.CreateBaseUserInfo();
            BaseUserEntity user = null;
            try
            {
                if (!string.IsNullOrEmpty(BaseSystemInfo.UserCenterDbConnection))
                {
                    var manager = new BaseUserManager(DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection));
                    user = BaseEntity.Create<BaseUserEntity>(manager.GetDataTable(new KeyValuePair<string, object>(BaseUserEntity.FieldUserName, userName), 1, null))
                        ?? manager.GetObjectByCode(userName);
                }
            }
            catch (Exception exception)
            {
                LogUtil.WriteException(exception);
            }
            if (user != null)
            {
                userInfo.Id = user.Id;
                userInfo.Code = user.Code;
                userInfo.UserName = user.UserName ?? userName;
                userInfo.RealName = user.RealName;
                userInfo.NickName = user.NickName;
                userInfo.CompanyId = user.CompanyId;
                userInfo.CompanyName = user.CompanyName;
                userInfo.DepartmentId = user.DepartmentId;
                userInfo.DepartmentName = user.DepartmentName;
                userInfo.IsAdministrator = user.IsAdministrator == 1;
            }
            else
            {
                userInfo.Id = BaseSystemInfo.CurrentUserId;
                userInfo.Code = userName;
                userInfo.UserName = userName;
                userInfo.RealName = string.IsNullOrEmpty(BaseSystemInfo.CurrentNickName) ? userName : BaseSystemInfo.CurrentNickName;
                userInfo.NickName = userInfo.RealName;
                userInfo.CompanyId = UserConfigHelper.GetValue("CompanyId");
                userInfo.CompanyName = UserConfigHelper.GetValue("CompanyName");
            }
            userInfo.CompanyCode = UserConfigHelper.GetValue("CompanyCode");
            if (string.IsNullOrEmpty(userInfo.CompanyName)) userInfo.CompanyName = BaseSystemInfo.CompanyName;
            userInfo.Account = userName;
            userInfo.Password = password;
            userInfo.OpenId = Guid.NewGuid().ToString("N");
            userInfo.Signature = ServiceUtil.Sign(userInfo);

            BaseSystemInfo.UserInfo = userInfo;
            BaseSystemInfo.CurrentUserId = userInfo.Id;
            BaseSystemInfo.CurrentUserName = userInfo.UserName;
            BaseSystemInfo.CurrentNickName = userInfo.RealName;
            BaseSystemInfo.UserIsLogOn = true;
            BaseSystemInfo.UserLogOnTime = DateTime.Now;
            return true;
        }
    }
}
