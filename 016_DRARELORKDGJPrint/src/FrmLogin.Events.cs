/*
 * Handles the login form's events and saves what a successful login leaves behind.
 * SetLoginInfoSession puts the server token, the encrypted password, the user name and the
 * remember flag into BaseSystemInfo. It then rewrites the DRARELOR_USER row in the local SQLite
 * bill database and the saved credential rows in the parameter table. SaveElecUserInfo stores two
 * encrypted JSON account records through ManagerHelper. The other handlers send Enter presses to
 * the login, run automatic logon on load, open web pages and dialogs, give the buttons hover
 * effects and record the choice to go back to the old version.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.KDGJPrint.CommonModule.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 用户登陆窗体
    /// </summary>
    public partial class FrmLogin : XtraForm
    {
        /// <summary>
        /// 存储登录信息
        /// </summary>
        private void SetLoginInfoSession(UserInfoEntity user)
        {
            //保存服务端token
            BaseSystemInfo.Token = user.Toekn;
            // Marks the session as online, since these values come from a successful server login.
            BaseSystemInfo.OnInternet = true;
            //保存最后一次登录的密码
            BaseSystemInfo.CurrentPassword = EncryptionHelper.Encrypt(user.PASSWORD);
            //保存最后一次登录的用户名
            BaseSystemInfo.CurrentNickName = user.USERNAME;
            // Taken from the checkbox at login time, so later changes to the box do not affect
            // this session.
            BaseSystemInfo.RememberPassword = chkRememberPassword.Checked;
            FormLoginInfo(user);
            // The local credential rows are written on every login; when the box is unticked the
            // saved password and the flag are cleared, which the next start reads as not remembered.
            SetLoginInfoForCheck(user);
        }

        /// <summary>
        /// 保存电子面单账号信息
        /// </summary>
        private static void SaveElecUserInfo(UserInfoEntity userInfo, string password)
        {
            // Builds the first record from the account name with its prefix removed: "abc_123"
            // gives "123", and "a_b_c" gives "b_c", because only the text before the first
            // underscore is dropped.
            DrarelorElecUserInfoEntity elecUserInfo = new DrarelorElecUserInfoEntity();
            // A null or empty USERNAME fails this test, so Userid takes that null or empty value
            // unchanged.
            bool hasPrefix = !string.IsNullOrEmpty(userInfo.USERNAME) && userInfo.USERNAME.Split(new char[] { '_' }).Count() > 1;
            if (hasPrefix)
            {
                elecUserInfo.Userid = userInfo.USERNAME.Substring(userInfo.USERNAME.IndexOf('_') + 1);
            }
            else
            {
                elecUserInfo.Userid = userInfo.USERNAME;
            }
            elecUserInfo.Password = password;
            // Both records are saved as non-default with Result "0"; these fields are strings, not
            // booleans.
            elecUserInfo.IsDefault = "false";
            elecUserInfo.Result = "0";
            string elecUserInfoJson = JsonConvert.SerializeObject(elecUserInfo);
            // The JSON is encrypted with BaseSystemInfo.SecurityKey before it is stored, so any
            // reader needs that same key to decrypt it.
            ManagerHelper.SetDrarelorCustomerInfo(SecretUtil.Encrypt(elecUserInfoJson, BaseSystemInfo.SecurityKey));

            // The second record is keyed by the numeric USERID instead of the name but carries the
            // same password.
            DrarelorElecUserInfoExtendEntity extendEntity = new DrarelorElecUserInfoExtendEntity();
            extendEntity.Userid = userInfo.USERID;
            extendEntity.Password = password;
            extendEntity.IsDefault = "false";
            extendEntity.Result = "0";
            string extendJson = JsonConvert.SerializeObject(extendEntity);
            ManagerHelper.SetDrarelorCustomerExtendInfo(SecretUtil.Encrypt(extendJson, BaseSystemInfo.SecurityKey));
            // CurrentUserId is updated only after both records have been written.
            BaseSystemInfo.CurrentUserId = userInfo.USERID;
        }

        private void SetLoginInfoForCheck(UserInfoEntity user)
        {
            string constr = string.Empty;
            bool isRemember = chkRememberPassword.Checked;
            // The configured connection string holds a {StartupPath} placeholder that must be
            // replaced before the SQLite helper can find the file.
            constr = ConStrHelper.BillCenterConnectionString;
            constr = constr.Replace("{StartupPath}", Application.StartupPath);
            
            IDbHelper ih = DbHelperFactory.GetHelper(CurrentDbType.SQLite, constr);
            BaseParameterManager manager = new BaseParameterManager(ih, BaseUserInfo.CreateBaseUserInfo(), BaseParameterEntity.TableName);
            // All three rows are written on every login, so they always describe the most recent
            // login.
            manager.UpdateConfig("UserName","DBUser", "DBUserCode", SetLoginInfoNoDataBase(user.USERNAME),true);
            // The password saved here comes from the password box as typed (empty when the box is
            // unticked), not from user.Password, which SetLoginInfoSession encrypts separately.
            manager.UpdateConfig("Password","DBUser", "DBUserCode", SetLoginInfoNoDataBase(isRemember ? txtPassWord.Text : string.Empty), true);
            // The flag is written as bool.ToString() ("True") when the box is ticked, and cleared
            // (empty) when it is not.
            manager.UpdateConfig("RememberPassword","DBUser", "DBUserCode", isRemember ? isRemember.ToString() : string.Empty,true);
        }

        /// <summary>
        /// Records, in the local bill database, that the current user's bills were created under
        /// this login.
        /// </summary>
        private void FormLoginInfo(UserInfoEntity user)
        {
            // FailIfMissing=false lets SQLite create an empty database file when none exists; the
            // update below then fails if the DRARELOR_USER table is missing.
            string constr = "Data Source={StartupPath}/DataBase/DRARELOR.KDGJBill.db" + ";Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            constr = constr.Replace("{StartupPath}", Application.StartupPath);
            IDbHelper ih = DbHelperFactory.GetHelper(CurrentDbType.SQLite, constr);
            ih.Open();
            // The values are passed as parameters and not joined into the SQL, so a user name
            // containing quotes cannot change the statement.
            string sql = " update DRARELOR_USER set  createBy =" + ih.GetParameter("createBy") + " where createUserName=" + ih.GetParameter("createUserName") + " ";
            IDbDataParameter[] dbParameters = new IDbDataParameter[]
            {
                ih.MakeParameter("createBy", BaseSystemInfo.CurrentUserName),
                ih.MakeParameter("createUserName", user.USERNAME)
            };
            // When no row has this createUserName, zero rows change and no error is raised.
            var code = ih.ExecuteNonQuery(sql, dbParameters);
            ih.Close();
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            // Automatic logon is tried only when no user is logged on yet and the AutoLogOn
            // setting is on.
            if (!BaseSystemInfo.UserIsLogOn && BaseSystemInfo.AutoLogOn)
            {
                LoginSystem();
                // The form closes only if LoginSystem really logged the user on. FormOnLoad runs
                // only in the else branch.
                if (BaseSystemInfo.UserIsLogOn)
                {
                    this.Close();
                }
            }
            else
            {
                FormOnLoad();
            }
        }

        private void FrmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the form itself moves focus to the password box. Enter in the input
            // controls below starts the login.
            if (e.KeyValue == (int)Keys.Return)
            {
                txtPassWord.Focus();
            }
        }

        private void txtUserId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Return)
            {
                // Passes the KeyEventArgs on as the click's EventArgs, so btnLogin_Click gets the
                // same validation path as a mouse click.
                btnLogin_Click(sender, e);
            }
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Return)
            {
                btnLogin_Click(sender, e);
            }
        }

        private void chkRememberPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Return)
            {
                btnLogin_Click(sender, e);
            }
        }

        private void btnLogon_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Return)
            {
                btnLogin_Click(sender, e);
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // Shows the form in the taskbar first, so a borderless login window can still be
            // restored after it is minimized.
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Minimized;
        }

        private void btnLogon_MouseEnter(object sender, EventArgs e)
        {
            // Swaps the login button's background image for the hover image and puts it back on
            // mouse leave.
            btnLogin.BackgroundImage = Properties.Resources.login_hover;
        }

        private void btnLogon_MouseLeave(object sender, EventArgs e)
        {
            btnLogin.BackgroundImage = Properties.Resources.login_normal;
        }

        private void simpleButton2_MouseEnter(object sender, EventArgs e)
        {
            // Grows the minimize button from 22 to 25 pixels while the mouse is over it. The leave
            // handler puts it back to 22.
            btnMinimize.Size = new Size(25, 25);
        }

        private void simpleButton2_MouseLeave(object sender, EventArgs e)
        {
            btnMinimize.Size = new Size(22, 22);
        }

        private void simpleButton3_MouseEnter(object sender, EventArgs e)
        {
            btnClose.Size = new Size(25, 25);
        }

        private void simpleButton3_MouseLeave(object sender, EventArgs e)
        {
            btnClose.Size = new Size(22, 22);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void linkLabel3_LinkClicked(object sender, EventArgs e)
        {
            // Process.Start opens the joined URL in the default browser. UserCenterUrl must end
            // with a slash, because the relative path is added directly.
            System.Diagnostics.Process.Start(BaseSystemInfo.UserCenterUrl + "ExpressHousekeeper/RegisterIndex");
        }

        private void linkLabel2_LinkClicked_1(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(BaseSystemInfo.UserCenterUrl + "ExpressHousekeeper/ForgetPasswordStep1");
        }

        private void linkLabel1_LinkClicked_1(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(BaseSystemInfo.UserCenterUrl + "gw/help.html");
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Opens the network settings dialog modally and passes this form and the current user
            // in.
            FrmNetworkConfiguration frm = new FrmNetworkConfiguration(this,this.user);
            frm.ShowDialog();
        }

        private void labelControl5_Click(object sender, EventArgs e)
        {
            var constr = ConStrHelper.BillCenterConnectionString;
            constr = constr.Replace("{StartupPath}", Application.StartupPath);
            IDbHelper ih = DbHelperFactory.GetHelper(CurrentDbType.SQLite, constr);
            // The manager is created before the question is shown, so both answers write through
            // the same helper.
            BaseParameterManager manager = new BaseParameterManager(ih, BaseUserInfo.CreateBaseUserInfo(), BaseParameterEntity.TableName);
            DialogResult res = FormUtilities.Message("是否回退到上一版本,回退之后可选择登陆网页版或者客户端", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            bool flag = res == System.Windows.Forms.DialogResult.OK;
            if (flag)
            {
                // Accepting enables the old-version entry, disables the web login entry and saves
                // IsOldVersion true and IsLoginBs false.
                lblOldVersion.Enabled = true;
                lblBsLogin.Enabled = false;
                int updatecode = manager.UpdateConfig("IsOldVersion", "DBConfig", "DBConfigCode", "true", true);
                manager.UpdateConfig("IsLoginBs", "DBConfig", "DBConfigCode", "false", false);
            }
            else
            {
                // Cancelling saves IsOldVersion as false and leaves IsLoginBs and both labels as
                // they were.
                int updatecode = manager.UpdateConfig("IsOldVersion", "DBConfig", "DBConfigCode", "false", false);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only when Dispose is called explicitly;
            // the base class then frees the window handle.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
