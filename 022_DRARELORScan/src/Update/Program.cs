/*
 * The updater's entry point. It sets up WinForms and logging of UI-thread exceptions, registers a
 * shared tracer, deletes the temporary folder, ends any other updater instance and then ends the
 * main program. Next it gets a VersionEntity in one of two ways: it reads a marker file named by
 * the first argument, or it sends the client's Client.config settings to the update server. Every
 * early exit shows an FrmCheckUpdate message, and Application.Run blocks until that form closes.
 * Only when an upgrade exists and the main program has really exited does it show the new-version
 * form.
 */
using NewLife.Http;
using NewLife.Log;
using NewLife.Model;
using NewLife.Remoting;
using Stardust.Monitors;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Update;
using DRARELOR.Scan.Update.Commons;

namespace DRARELOR.Scan.Update
{
    internal static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {

            // Visual styles and text rendering must be set before any form is created, and the
            // ThreadException hook only sends UI-thread exceptions to the log.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += Application_ThreadException;

            //字段依赖注入
            var ioc = NewLife.Model.ObjectContainer.Current;
            // One tracer instance is given to the default, HTTP and API hooks and to the
            // container, so all later calls report through the same tracer.
            var tracer = StarTracer.Register("https://star.tracer.example");
            DefaultTracer.Instance = tracer;//默认埋点
            HttpHelper.Tracer = tracer;//Http拦截
            ApiHelper.Tracer = tracer;//Api拦截
            ioc.AddSingleton<ITracer>(tracer);//全局单例

            try
            {
                var rundir = CommonTools.GetRunDir();

                BackupHelper.RemoveFile(rundir);
                

                // The temporary folder is deleted recursively, so each run starts without files
                // left by an earlier download.
                var tempDir = "TemporaryFolder";
                var tempPath = Path.Combine(rundir, tempDir);
                if (Directory.Exists(tempPath))
                    Directory.Delete(tempPath, true);
                
                // Other processes with the updater's name are ended, but not this one, because
                // KillOther skips the current process id.
                ToolProcess.KillOther(PluginConsts.UpdateFullName);
                //先结束业务主程序，再开始升级 
                ToolProcess.Kill(PluginConsts.MainFullName);

                // The empty entity is only a starting value; each branch below either replaces it
                // or returns.
                VersionEntity result = new VersionEntity();
                string currentVersion = string.Empty;


                // With an argument, args[0] is a file name under the scan client's run directory
                // that holds a saved check response; with no argument, the server is asked
                // directly.
                if(args.Length>0)
                {
                    var runDir = CommonTools.GetScanClientRunDir();

                    string checkFileName = Path.Combine(runDir.FullName, args[0]);
                    result  = UpdateHelper.CheckFile(checkFileName);
                    currentVersion = result?.CurrentVertion ?? string.Empty;
                    // CheckFile returns null when the marker file is missing or empty, or its
                    // response is invalid.
                    if (result == null)
                    {
                        var frm = new FrmCheckUpdate(currentVersion);
                        frm.ShowErr("客户端升级失败，请重启客户端！");
                        Application.Run(frm);
                        return;
                    }
                    if (!result.upgrade)
                    {
                        //没有可升级的文件
                        var frm = new FrmCheckUpdate(currentVersion);
                        frm.ShowOK("当前使用的版本已经是最新版本，无需更新。");
                        Application.Run(frm);
                        //重启进程
                        ToolProcess.Start(PluginConsts.MainPath, "2");
                        return;
                    }
                } 
                else
                {
                    try
                    {
                        var runDir = CommonTools.GetScanClientRunDir();
                        string clientConfig = Path.Combine(runDir.FullName, @"Config\Client.config");
                        XLogHelper.LogInfo("准备读取配置文件为升级做准备:" + clientConfig);
                        // A missing Client.config means the client has not been run yet, so there
                        // are no settings to send.
                        if (!File.Exists(clientConfig))
                        {
                            var frm = new FrmCheckUpdate(currentVersion);
                            frm.ShowErr("请先运行星远扫描系统！");
                            Application.Run(frm);
                            return;
                        }

                        var um = clientConfig.GetUpgradeModel();

                        currentVersion = um.SoftVersion;

                        var channel = System.Configuration.ConfigurationManager.AppSettings["Channel"];

                        // The Channel app setting is only a default; a non-empty Channel in
                        // Client.config replaces it after trimming.
                        if (!string.IsNullOrEmpty(um.Channel))
                            channel = um.Channel.Trim();

                        // An UpdateUrl app setting takes precedence over the channel's address, as in the
                        // scan client's UpdateService.
                        var url = System.Configuration.ConfigurationManager.AppSettings["UpdateUrl"];
                        if (string.IsNullOrEmpty(url))
                            url = DRARELOR.Scan.ClientData.Common.ChannelTools.GetUrl(channel);
                        // The AppKey always comes from the channel, even when the address came
                        // from the UpdateUrl setting.
                        var appKey = DRARELOR.Scan.ClientData.Common.ChannelTools.GetMdmsAppKey(channel);//客户端验证使用


                        um.AppKey = appKey;
                        var gh = new UpdateInterfaceHelper(url);

                        result = gh.Check(um);
                        // The server's result gets the locally configured version, so the form
                        // shows the installed version.
                        result.CurrentVertion = currentVersion;

                        if (!result.upgrade)
                        {
                            //没有可升级的文件
                            var frm = new FrmCheckUpdate(currentVersion);
                            frm.ShowOK("当前使用的版本已经是最新版本，无需更新。");
                            Application.Run(frm);
                            //重启进程
                            ToolProcess.Start(PluginConsts.MainPath, "2");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        XLogHelper.LogInfo(ex + "");
                        var frm = new FrmCheckUpdate(currentVersion);
                        frm.ShowErr("网络未连接或者程序出错，升级未完成，请稍后再试。");
                        Application.Run(frm);
                        return;
                    }
                }

                // Kill does not wait for the process to exit. The check runs once, then again
                // after five seconds, and the upgrade stops if the main program is still running.
                if (System.Diagnostics.Process.GetProcessesByName(PluginConsts.MainFullName).Length > 0)
                {
                    XLogHelper.LogInfo($" 等待五秒 MainFullName={System.Diagnostics.Process.GetProcessesByName(PluginConsts.MainFullName).Length} ");
                    Thread.Sleep(5000);//等几秒再确认

                    if (System.Diagnostics.Process.GetProcessesByName(PluginConsts.MainFullName).Length > 0)
                    {
                        var frm = new FrmCheckUpdate(currentVersion);
                        frm.ShowErr("进程未结束，无法升级，请手动结束后重试。更新前");
                        Application.Run(frm);
                        return;
                    }
                }

                FrmCheckUpdate f = new FrmCheckUpdate(result);
                //没有可升级的文件
                if (!result.upgrade)
                {
                    f.ShowOK("当前使用的版本已经是最新版本，无需更新。");
                    Application.Run(f);
                    return;
                }
                // The force flag from the server decides how the new-version control is shown.
                f.ShowNewVersionControl(result.force);
                Application.Run(f);
            }
            catch (Exception ex)
            {
                // Anything not caught earlier, such as an exception from Kill, is logged and shown
                // in a plain message box instead of a form.
                XLogHelper.LogInfo(ex + "");
                MessageBox.Show($"更新程序出现问题，请联系管理员！{ex.Message}");
            }
           
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            var ex = e.Exception;
            // A null exception is ignored and not logged.
            if (ex == null) return;
            
            XLogHelper.LogInfo(ex+"");
        }
    }
}
