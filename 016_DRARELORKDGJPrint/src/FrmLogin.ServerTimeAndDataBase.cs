/*
 * Runs the client login sequence for the login form and prepares local database settings.
 * GetServerTime calls Web API endpoints under BaseSystemInfo.WebApiUrl in a fixed order: server
 * time, minimum version, login configuration, client IP, then the token login. Most failures
 * return a coded error string. It then reads and writes login-mode flags in a local SQLite
 * parameter table, which may send the user to a web login by closing the form and returning
 * "loginBs". Otherwise it runs the YchClientHelp report, login and risk steps, may require SMS
 * verification, and opens FrmMain. InitializeDataBase points BaseSystemInfo's database settings at
 * a local SQLite file, and CheckLoginAllowed locks the inputs once too many password errors are
 * counted.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities;
using DevExpress.XtraSplashScreen;
using DRARELOR.KDGJPrint.CommonModule.Print;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmLogin : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 获取服务器系统时间，客户端版本
        /// </summary>
        /// <returns></returns>
        private string GetServerTime()
        {
            // Result contract: "loginBs" means the form was closed for the web login, and other
            // non-empty text describes a failure. An empty string is returned both after FrmMain
            // is shown and when the choice dialog is closed.
            string ErrorMsg = "";
            string GetServerTimeUrl = ""; //获取当前时间的URL
            string GetServerClientIpUrl = ""; //获取客户端IP的URL
            string GetServerVersionUrl = "";//获取登录配置的URL
            string GetNewServerVersionUrl = "";  //获取服务器新的系统版本的URL 
            string serverTokenurl = ""; //获取Token的URL
            string serverTime = ""; //服务器时间
            string serverClientIp = ""; //服务器取到的客户端IP
            string serverVersion = "";//客户端的系统版本
            string newServerVersion = "";//服务器新的版本 
            // Updated before each stage so the catch block can append the stage that was running
            // when an exception escaped.
            string controlname = "";  //报异常的控件名称
            // Endpoint URLs are built by plain concatenation, so WebApiUrl must already end with a
            // slash.
            GetServerTimeUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/GetServerDateTime";
            GetServerClientIpUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/GetServerClientIP";
            GetServerVersionUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/GetServerVersion";
            GetNewServerVersionUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/GetNewServerVersion";
            serverTokenurl = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ_Token";

            //记录本机IP和MAC地址
            BaseSystemInfo.UserInfo.IPAddress = HardwareInfoHelper.GetIPAddress();
            // These lookups run outside the try block, so their exceptions reach the caller rather
            // than becoming an S001 message. MACAddress is later encrypted into the macAddress
            // login parameter.
            BaseSystemInfo.UserInfo.MACAddress = HardwareInfoHelper.GetMacAddress();

            try
            {
                HttpUtil httpUtil = new HttpUtil();

                //获取当前时间
                controlname = "获取服务器数据库当前时间";
                // Every double quote is removed, so a JSON-quoted text body such as "1.2.3"
                // becomes the bare value 1.2.3. The same stripping is applied to each GET below.
                serverTime = httpUtil.HttpGetStringSync(GetServerTimeUrl).Replace("\"", "");

                //判断服务器时间是否有效
                if (!serverTime.IsNullOrEmpty())
                {
                    DateTime ServerTime = serverTime.To<DateTime>();
                }
                else
                {
                    // An empty time response stops the login before any other endpoint is called.
                    ErrorMsg = "异常S0011:无法连接到服务器时间";
                    return ErrorMsg;
                }

                //获取服务器新的系统版本
                controlname = "系统版本比较，过于低的版本不允许登录系统";
                // The server's minimum client version; an empty answer stops the login with S0012.
                newServerVersion = httpUtil.HttpGetStringSync(GetNewServerVersionUrl).Replace("\"", "");
                if (newServerVersion.IsNullOrEmpty())
                {
                    ErrorMsg = "异常S0012:无法连接到服务器版本";
                    return ErrorMsg;
                }

                //获取登录配置
                BaseSystemInfo.loginConfiguration = httpUtil.HttpGetStringSync(GetServerVersionUrl).Replace("\"", "");

                //获取客户端的系统版本
                serverVersion = GetAssemblyVersion(null);

                // Uses System.Version ordering, so each component is compared numerically. For
                // example, local 1.2.9 against a minimum of 1.2.10 compares 9 < 10, and the client
                // is refused. Malformed version text makes Version.Parse throw, which lands in the
                // catch block.
                if (Version.Parse(serverVersion).CompareTo(Version.Parse(newServerVersion)) < 0)
                {
                    ErrorMsg = "异常S002:客户端版本" + serverVersion + "过低，需要升级客户端，才允许登录到服务器。";
                    return ErrorMsg;
                }
                else
                {
                    // ClientVersion receives the server's required version, not the local assembly
                    // version.
                    BaseSystemInfo.ClientVersion = newServerVersion;
                }

                //获取IP
                controlname = "获取IP";
                // The client IP as seen by the server; it is later stored in UserIp and passed to
                // each Ych call.
                serverClientIp = httpUtil.HttpGetStringSync(GetServerClientIpUrl).Replace("\"", "");
                if (serverClientIp.IsNullOrEmpty())
                {
                    ErrorMsg = "异常S0013:无法连接到服务器获取IP";
                    return ErrorMsg;
                }

                controlname = "登录";
                BaseSystemInfo.UserInfo.UserName = this.txtAccount.Text;
                // The stored password is DES-encrypted, while the plain text is read again from
                // txtPassWord below to build webPasswordSecret.
                BaseSystemInfo.UserInfo.Password = this.txtPassWord.Text.DESEncrypt();

                //组织登陆参数在WebAPI中登录
                IEnumerable<KeyValuePair<string, string>> para = new KeyValuePair<string, string>[5]{
                                                      new KeyValuePair<string, string>("username",   this.txtAccount.Text.DESEncrypt()),
                                                      new KeyValuePair<string, string>("password",   this.txtPassWord.Text.DESEncrypt()),
                                                      new KeyValuePair<string, string>("timeStamp",  new DateCheck().TimeStamp().ToString()),
                                                      new KeyValuePair<string, string>("macAddress", BaseSystemInfo.UserInfo.MACAddress.DESEncrypt()),
                                                      new KeyValuePair<string, string>("version", "1.0")
                                                     };

                //客户端发送过来的明文和密文都发过来给服务器进行验证
                StandardResultData<UserInfoEntity> standardData = httpUtil.HttpPostStringSync<StandardResultData<UserInfoEntity>>(serverTokenurl, para.ToList());
                controlname = "御城河";
                // Two message checks run before the response data is used. A message containing
                // "2_异常S010" closes the wait form and is returned. Any message mentioning the
                // password is returned as is, without closing the wait form.
                if (standardData.msg != null && standardData.msg.Contains("2_异常S010"))
                {
                    if (splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                    {
                        this.splashScreenManager.CloseWaitForm();
                    }
                    ErrorMsg = standardData.msg;
                    return ErrorMsg;
                }
                if (standardData.msg != null && standardData.msg.Contains("密码"))
                {
                    ErrorMsg = standardData.msg;
                    return ErrorMsg;
                }

                // The same object as standardData.data; it is what YCHLogin receives.
                var entity = standardData.data;//接收到的账号实体

                //---------------------------判断是否是御城河登录----------------------------
                string connectionString = ConStrHelper.BillCenterConnectionString;
                //数据地址
                connectionString = connectionString.Replace("{StartupPath}", DotNet.Utilities.BaseSystemInfo.StartupPath);

                // The local SQLite database comes from ConStrHelper.BillCenterConnectionString
                // with {StartupPath} substituted. Login-mode flags are stored there as text
                // "true"/"false", keyed by name, "DBConfig" and "DBConfigCode".
                IDbHelper dbhelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);

                BaseParameterManager bpm = new BaseParameterManager(dbhelper, BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);

                String IsLoginBs = null;

                string phone = "drarelor" + txtAccount.Text + "ydd";
                string password = "app" + txtPassWord.Text + "ztj";
                // The account and password are each wrapped in fixed text, UTF-8 Base64 encoded,
                // and every "+" is escaped, e.g. Base64 "ab+c" becomes "ab%2Bc". Other Base64
                // characters such as "/" and "=" are left as they are.
                DotNet.Utilities.BaseSystemInfo.webUsernameSecret = Convert.ToBase64String(Encoding.UTF8.GetBytes(phone)).Replace("+", "%2B");
                DotNet.Utilities.BaseSystemInfo.webPasswordSecret = Convert.ToBase64String(Encoding.UTF8.GetBytes(password)).Replace("+", "%2B");

                // A loginConfiguration containing "~" skips all mode selection and forces the
                // classic-flow flags in the else branch. Otherwise its text before the first "!"
                // must parse as a date.
                if (!BaseSystemInfo.loginConfiguration.Contains("~"))
                {
                    //获取本地登录方式参数，为空时写入默认值
                    IsLoginBs = bpm.GetParameter("IsLoginBs", "DBConfig", "DBConfigCode");
                    String IsOldVersion = bpm.GetParameter("IsOldVersion", "DBConfig", "DBConfigCode");
                    // Missing flags are seeded, but the local variables keep the empty values read
                    // above, so the decision below still sees empty strings on a first run.
                    if (IsLoginBs == "") { int cmd = bpm.SetParameter("IsLoginBs", "DBConfig", "DBConfigCode", "false", true); };
                    if (IsOldVersion == "") { int cmd = bpm.SetParameter("IsOldVersion", "DBConfig", "DBConfigCode", "true", true); };

                    //使用新版登录（云打单）
                    if (IsLoginBs.Contains("true") && IsOldVersion == "false")
                    {
                        // Reached when IsLoginBs contains "true" and IsOldVersion is exactly
                        // "false". On a first run both read as empty, so neither this branch nor
                        // the else-if matches. Login then continues in the classic flow without a
                        // dialog.
                        int num = bpm.SetParameter("IsLoginBs", "DBConfig", "DBConfigCode", "true", false);

                        // The web login URL is Yundadan, then the username secret, then "&d=" and
                        // the password secret. The form is closed before "loginBs" is returned,
                        // and the same pattern repeats in the two branches below.
                        DotNet.Utilities.BaseSystemInfo.WebLoginUrlPre = DotNet.Utilities.BaseSystemInfo.Yundadan + DotNet.Utilities.BaseSystemInfo.webUsernameSecret + "&d=" + DotNet.Utilities.BaseSystemInfo.webPasswordSecret;
                        this.Close();
                        ErrorMsg = "loginBs";
                        return ErrorMsg;
                    }
                    else
                        if ((IsLoginBs == ("false") || IsLoginBs.IsNullOrEmpty()) && IsOldVersion == "true")
                        {

                            string configuration = BaseSystemInfo.loginConfiguration;

                            // Only configurations[0] is read.
                            String[] configurations = configuration.Split('!');

                            //比较是否首次开通新版流程
                            DateTime IntoTime = DateTimeHelper.ToDate(standardData.data.CREATEDATE);
                            // DateTimeHelper.ToDate converts both the account's CREATEDATE and the
                            // configured date so they can be compared.
                            DateTime Configuration = DateTimeHelper.ToDate(configurations[0]);


                            //判断是否是新用户
                            String IsNewUser = bpm.GetParameter("IsNewUser", "DBConfig", "DBConfigCode");
                            // An account created after the configured date that has not been
                            // marked IsNewUser "false" is switched to the web login at once, with
                            // no dialog.
                            if (IntoTime.CompareTo(Configuration) > 0 && IsNewUser != ("false"))
                            {
                                int num1 = bpm.SetParameter("IsLoginBs", "DBConfig", "DBConfigCode", "true", false);
                                // IsNewUser becomes "false", so a later return to the classic
                                // flags leads to the choice dialog instead of another automatic
                                // switch.
                                int num2 = bpm.SetParameter("IsNewUser", "DBConfig", "DBConfigCode", "false", true);
                                int num3 = bpm.SetParameter("IsOldVersion", "DBConfig", "DBConfigCode", "false", false);


                                DotNet.Utilities.BaseSystemInfo.WebLoginUrlPre = DotNet.Utilities.BaseSystemInfo.Yundadan + DotNet.Utilities.BaseSystemInfo.webUsernameSecret + "&d=" + DotNet.Utilities.BaseSystemInfo.webPasswordSecret;
                                this.Close();//关闭登录窗口
                                ErrorMsg = "loginBs";
                                return ErrorMsg;
                            }
                            else
                            {
                                //弹出框选择
                                CustomizeFrom customizeFrom = new CustomizeFrom();
                                // The dialog's DialogResult is not used; the decision comes from
                                // its Checked text after it closes.
                                customizeFrom.Owner = this;
                                this.splashScreenManager.CloseWaitForm();
                                if (customizeFrom.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                }
                                customizeFrom.Close();

                                //使用云打单
                                if (customizeFrom.Checked == "new")
                                {
                                    int num1 = bpm.SetParameter("IsLoginBs", "DBConfig", "DBConfigCode", "true", false);
                                    int num2 = bpm.SetParameter("IsOldVersion", "DBConfig", "DBConfigCode", "false", false);

                                    DotNet.Utilities.BaseSystemInfo.WebLoginUrlPre = DotNet.Utilities.BaseSystemInfo.Yundadan + DotNet.Utilities.BaseSystemInfo.webUsernameSecret + "&d=" + DotNet.Utilities.BaseSystemInfo.webPasswordSecret;
                                    this.Close();//关闭登录窗口
                                    ErrorMsg = "loginBs";
                                    return ErrorMsg;
                                }
                                else
                                    if (customizeFrom.Checked == "close")
                                    {
                                        ErrorMsg = "";
                                        return ErrorMsg;
                                    }
                                    else
                                        if (customizeFrom.Checked == "old")
                                        {
                                            //使用现在的流程
                                            int num1 = bpm.SetParameter("IsOldVersion", "DBConfig", "DBConfigCode", "true", false);
                                            int num2 = bpm.SetParameter("IsLoginBs", "DBConfig", "DBConfigCode", "false", false);
                                        }
                            }
                        }
                }
                else
                {
                    //主配置文件处于锁定状态。继续保持原状态进行登录
                    int num1 = bpm.SetParameter("IsOldVersion", "DBConfig", "DBConfigCode", "true", false);
                    // With "~" present the flags are always reset to the classic flow before
                    // continuing.
                    int num2 = bpm.SetParameter("IsLoginBs", "DBConfig", "DBConfigCode", "false", false);
                }


                //把扩展信息赋值给BaseSystemInfo
                ReadExpandInfo(standardData.data);

                BaseSystemInfo.UserIp = serverClientIp;


                BaseSystemInfo.topAppKey = standardData.data.ychtopAppKey;
                // The only check on the Report step is that BaseSystemInfo.Ati is non-empty
                // afterwards.
                FileHelper.OperateFile(BaseSystemInfo.topAppKey, "login");//记录登录信息
                DRARELOR.KDGJPrint.Utilities.YCH.YchClientHelp.Report(BaseSystemInfo.topAppKey, "login");//取御城河ATI
                if (BaseSystemInfo.Ati.IsNullOrEmpty())
                {
                    ErrorMsg = "异常S9014:获取不到御城河ATI,请安装支付宝电脑后重新操作";
                    return ErrorMsg;
                }

                // An empty server message is replaced with "ok" before YCHLogin receives it along
                // with the status as "success" or "fail".
                if (standardData.msg.IsNullOrEmpty())
                {
                    standardData.msg = "ok";
                }

                String messageyc = DRARELOR.KDGJPrint.Utilities.YCH.YchClientHelp.YCHLogin(standardData.status ? "success" : "fail", standardData.msg, entity, serverClientIp);
                // Any result other than exactly "success" blocks the login.
                if (messageyc != "success")
                {
                    ErrorMsg = "异常S9015 御城河登录失败,请退出重新操作 " + messageyc;
                    return ErrorMsg;
                }

                //进行风险评估
                double riskNum = 0.0;
                // riskNum is filled through the out parameter and starts at 0.0.
                messageyc = DRARELOR.KDGJPrint.Utilities.YCH.YchClientHelp.YCHComputeRisk(standardData.data, serverClientIp, out riskNum);
                if (messageyc != "success")
                {
                    ErrorMsg = "异常S9016:御城河校验安全风险失败,请退出重新操作 " + messageyc;
                    return ErrorMsg;
                }

                // The mobile number is checked before any SMS verification can be attempted.
                if (!DRARELOR.KDGJPrint.Utilities.YCH.YchClientHelp.checkCellphone(standardData.data.MOBILE))
                {
                    ErrorMsg = "异常S9017:很抱歉,您没有维护正确的手机号,请联系管理员维护正确手机号后登录";
                    return ErrorMsg;
                }

                // Scores above 0.5 require the SMS dialog: exactly 0.5 passes without it, and 0.51
                // does not. Cancelling returns S9018 with the last risk message appended.
                if (riskNum > 0.5)
                {
                    if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                    {
                        this.splashScreenManager.CloseWaitForm();
                    }

                    //---------------------------进行短信验证码验证----------------------------

                    DRARELOR.KDGJPrint.CommonModule.Print.FrmUserVerify frmUserVerify = new DRARELOR.KDGJPrint.CommonModule.Print.FrmUserVerify(standardData.data.MOBILE, standardData.data, serverClientIp);
                    if (frmUserVerify.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        frmUserVerify.Close();
                    }
                    else
                    {
                        ErrorMsg = "异常S9018:手机验证码失败 ,您正在非法操作,请退出" + messageyc;
                        return ErrorMsg;
                    }
                    // After verification the wait form is shown again if needed and relabelled, so
                    // the rest of the login runs behind it.
                    if (!this.splashScreenManager.IsSplashFormVisible)
                    {
                        this.splashScreenManager.ShowWaitForm();
                    }
                    this.splashScreenManager.SetWaitFormDescription("正在登录,请稍后...");
                }



                //进行系统登录
                FrmMain frmMain = new FrmMain();
                // Status and data are checked only here, after the Ych steps. A rejected login
                // returns the server message, or an empty string if there is none.
                if (standardData.data == null || !standardData.status)
                {
                    ErrorMsg = standardData.msg ?? "";
                    return ErrorMsg;
                }
                // The token from the Toekn property is stored DES-encrypted.
                string tokens = standardData.data.Toekn.DESEncrypt();
                BaseSystemInfo.Token = tokens;
                user = standardData.data; //设置当前用户信息
                SetLoginInfoSession(user); //设置当前登录用户信息
                frmMain.WindowState = FormWindowState.Maximized;

                // The login form is hidden rather than closed, and FrmMain is shown non-modally.
                this.Hide();//隐藏登录窗口

                frmMain.Show();

            }
            catch (Exception ex)
            {
                ErrorMsg = "请在登陆界面的网络配置里请选择相应的网络配置后!";

                // Each exception from the try block becomes one message. It holds the
                // network-configuration hint, ex.Message, the stack trace and the stage from
                // controlname, and is also logged through ex.Write().
                ErrorMsg = ErrorMsg + "\r 异常S001:无法连接到服务器 " + ex.Message + " " + ex.StackTrace + " " + controlname;
                ex.Write();
                return ErrorMsg;

            }
            // Reached only after FrmMain has been shown, with ErrorMsg still empty.
            return ErrorMsg;
        }

        /// <summary>
        /// 初始化数据库
        /// </summary>
        /// <returns></returns>
        private bool InitializeDataBase()
        {
            // The user-centre and login-log settings both point to this one SQLite file under
            // StartupPath/DataBase. FailIfMissing=false lets the SQLite provider create the file
            // when absent.
            string userCenterConnString = "Data Source={StartupPath}/DataBase/DRARELOR.KDGJUserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";

            userCenterConnString = userCenterConnString.Replace("{StartupPath}", DotNet.Utilities.BaseSystemInfo.StartupPath);

            // Only static BaseSystemInfo settings are assigned and no connection is opened, so the
            // method returns true on every call.
            DotNet.Utilities.BaseSystemInfo.ServerDbType = CurrentDbType.SQLite;

            DotNet.Utilities.BaseSystemInfo.Service = "DotNet.Business";

            DotNet.Utilities.BaseSystemInfo.UserCenterDbType = CurrentDbType.SQLite;

            DotNet.Utilities.BaseSystemInfo.UserCenterConnectionString = userCenterConnString;

            DotNet.Utilities.BaseSystemInfo.LoginLogDbType = CurrentDbType.SQLite;

            DotNet.Utilities.BaseSystemInfo.LoginLogConnectionString = userCenterConnString;

            return true;
        }

        /// <summary>
        /// 判断密码输入错误次数,超过次数锁住账户
        /// </summary>
        /// <returns>允许继续登录时返回true</returns>
        private bool CheckLoginAllowed()
        {
            // With PasswordErrorLockLimit 3, counts 0, 1 and 2 pass and a count of 3 locks.
            if (passwordErrorCount < BaseSystemInfo.PasswordErrorLockLimit)
            {
                return true;
            }

            // Locking clears the password and disables the account box, password box and login
            // button; nothing in this method re-enables them.
            this.txtPassWord.Text = string.Empty;
            this.txtAccount.Enabled = false;
            this.txtPassWord.Enabled = false;
            this.btnLogin.Enabled = false;

            // With strength checking off, MSG0211 shows the limit. Otherwise MSG0400 shows the
            // lock cycle only when it is positive, and a cycle of 0 locks the controls without a
            // message.
            if (!BaseSystemInfo.CheckPasswordStrength)
            {
                XtraMessageBox.Show(string.Format(AppMessage.MSG0211, BaseSystemInfo.PasswordErrorLockLimit.ToString()), AppMessage.MSG0000);
                return false;
            }

            //锁住账户N分钟后允许继续登录
            if (BaseSystemInfo.PasswordErrorLockCycle > 0)
            {
                XtraMessageBox.Show(string.Format(AppMessage.MSG0400, BaseSystemInfo.PasswordErrorLockCycle.ToString()), AppMessage.MSG0000);
            }
            return false;
        }
    }
}
