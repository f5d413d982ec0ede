/*
 * Handles the login button's work. LoginSystem starts AddBSIcon on its own thread, then, behind a
 * wait form, runs the server check, the update check, user setup and the logon in that order, each
 * step gated on the one before. The logon's result string decides the outcome: one value closes
 * the form, and any other non-empty value is shown as a message, some of which also open a page or
 * start a self-update. AddBSIcon reads a flag from a local SQLite parameter store, writes a
 * desktop internet shortcut when the flag allows it, and then sets the flag so later logins skip
 * it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;
using DotNet.ScreenShot.Common;
using DotNet.ScreenShot;
using DevExpress.XtraSplashScreen;
using System.Management;
using System.ServiceProcess;
using Newtonsoft.Json.Linq;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmLogin : DevExpress.XtraEditors.XtraForm
    {
        #region 系统操作
        /// <summary>
        /// 添加图标
        /// </summary>
        public void AddBSIcon()
        {
            try
            {
                //账单中心数据库连接
                string BillCenterUrl = ConStrHelper.BillCenterConnectionString;
                // The configured connection string may hold a {StartupPath} placeholder, which is
                // replaced with the executable's folder so the SQLite file resolves next to the
                // application.
                BillCenterUrl = BillCenterUrl.Replace("{StartupPath}", Application.StartupPath);
                //创建数据库处理对象
                IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, BillCenterUrl);
                // 实体化实体对象
                BaseParameterManager parameterManager = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);
                string IsBsExist = parameterManager.GetParameter("IsBsExist", "DBConfig", "DBConfigCode");
                //生成桌面图标的快捷方式.
                string url = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                string patchfileName = url + "\\快递管家网页版.url";
                // Only the exact string "false" triggers the shortcut; any other value leaves the
                // desktop untouched.
                if (IsBsExist == "false")
                {
                    //首先要判断文件是否已经存在 然后进行写入
                    if (!FileHelper.FileExists(patchfileName))
                    {
                        FileStream fs = new FileStream(patchfileName, FileMode.Create);
                        StreamWriter sw = new StreamWriter(fs);
                        #region url配置信息
                        sw.WriteLine("[InternetShortcut]");
                        sw.WriteLine("IconIndex=0");
                        sw.WriteLine("IconFile=C:\\Program Files (x86)\\ExampleSoft\\快递管家\\DRARELOR.KDGJPrint.exe");
                        sw.WriteLine("URL=http://waybill.example/?src=cs");//线上生产环境
                        sw.WriteLine("WorkingDirectory=C:\\Users\\Public\\Desktop\\");//工作目录
                        sw.WriteLine("[InternetShortcut.A]");
                        sw.WriteLine("IconFile=C:\\Program Files (x86)\\ExampleSoft\\快递管家\\DRARELOR.KDGJPrint.exe");
                        sw.WriteLine("[InternetShortcut.W]");
                        sw.WriteLine("IconFile=C:+AFw-Program Files (x86)+AFw-ExampleSoft+AFxf65ASe6FbtgBc-DRARELOR.KDGJPrint.exe");
                        #endregion
                        sw.Close();
                        fs.Close();
                        // The flag is set to true twice, the calls differing only in the last
                        // argument; afterwards the "false" test above no longer matches, so the
                        // shortcut is not written again.
                        parameterManager.SetParameter("IsBsExist", "DBConfig", "DBConfigCode", "true", false);
                        parameterManager.SetParameter("IsBsExist", "DBConfig", "DBConfigCode", "true", true);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is turned into text and swallowed, so a failure while creating the
                // shortcut does not interrupt the login running on the other thread.
                string errorMessage = ex.ToJsonString();
            }
        }
        
        /// <summary>
        /// 登陆系统
        /// </summary>
        private void LoginSystem()
        {
            //线程处理 AddBSIcon
            try
            {
                // The thread is never joined and runs in parallel with the checks below; as a
                // default foreground thread, it keeps the process alive until it returns.
                System.Threading.Thread thread = new System.Threading.Thread(AddBSIcon);
                thread.Start();
            }
            catch
            {
            }
            // This stays empty if the server or update check fails, in which case the finally
            // block shows nothing and only re-enables the button.
            string sErrorMsg = "";
            try
            {
                btnLogin.Enabled = false;
                if (!splashScreenManager.IsSplashFormVisible)
                {
                    splashScreenManager.ShowWaitForm();
                }
                if (CheckServer())
                {
                    if (CheckUpdate())
                    {
                        if (!BaseSystemInfo.UserIsLogOn)
                        {
                            InitUserInfo();
                        }
                        sErrorMsg = LogOn();
                    }
                }
            }
            finally
            {
                // There is no catch, so an exception from the checks still closes the wait form
                // and re-enables the button here before it propagates.
                if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                {
                    splashScreenManager.CloseWaitForm();
                }
                // "loginBs" closes the login form; the message handling below is skipped for it.
                if (sErrorMsg == "loginBs")
                {
                    //关闭
                    if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                    {
                        splashScreenManager.CloseWaitForm();
                    }
                    this.Close();
                }
                else if (!string.IsNullOrEmpty(sErrorMsg))
                {
                    // This result shows its message and then opens the password-recovery page
                    // under the user center address with the system's default handler.
                    if (sErrorMsg == "2_异常S010")
                    {
                        XtraMessageBox.Show(sErrorMsg, AppMessage.MSG0000);
                        System.Diagnostics.Process.Start(string.Concat(BaseSystemInfo.UserCenterUrl, "ExpressHousekeeper/ForgetPasswordStep1"));
                    }
                    else
                    {
                        XtraMessageBox.Show(sErrorMsg, AppMessage.MSG0000);
                        // This code starts a self-update after the message is shown (the version check's message
                        // starts with its code and goes on with the versions).
                        if (sErrorMsg.StartsWith("异常S002"))
                        {
                            //自我更新
                            SelfHelper.SelfUpdate(1);
                        }
                    }
                }
                // Re-enabled in finally so the control is usable again unless the form was closed.
                if (sErrorMsg != "loginBs")
                {
                    btnLogin.Enabled = true;
                }
            }
        }
        #endregion
    }
}
