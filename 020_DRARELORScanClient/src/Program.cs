/*
 * Starts a WinForms client. It registers the machine, hooks exception logging, loads settings and
 * schedules a recurring log-file cleanup. It then enforces a single running instance unless
 * launched with /autorun. Initialization runs on a background task while the main form is built
 * and run on the STA thread. UI-thread exceptions are always logged and, except for a few filtered
 * kinds, shown to the user.
 */
using NewLife;
using NewLife.Log;
using NewLife.Threading;
using NewLife.Windows;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Services;
using NewLife.Collections;
using NewLife.Http;
using NewLife.Model;
using NewLife.Serialization;
using NewLife.Web;
using NewLife.Xml;

namespace DRARELOR.Scan.Client
{
    static class Program
    {
        /// <summary>
        /// Held in a static field so the named mutex stays referenced for the whole process
        /// lifetime.
        /// </summary>
        private static Mutex mutex;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            try
            {
                // 注册
                MachineInfo.RegisterAsync();

                // 注册异常处理模块
                XTrace.UseWinForm(true);

                // 初始化设置，触发自动保存
#pragma warning disable CS0219 // 变量已被赋值，但从未使用过它的值
                var set = Setting.Current;
#pragma warning restore CS0219 // 变量已被赋值，但从未使用过它的值

                // 每隔6小时清理一次日志
                new TimerX(ClearLog, null, 1000, 6 * 3600 * 1000) { Async = true };

                // Requests initial ownership; if another process already owns this name, ownership
                // is not granted and the WaitOne(0) below returns false at once.
                mutex = new Mutex(true, "Global{6C47261D-DF6A-4335-9C13-BC0B500730FB}");
                // A /autorun argument, matched in any case, skips the instance check, so a second
                // copy can start that way.
                if (!Environment.GetCommandLineArgs().Any(e => e.EqualIgnoreCase("/autorun")) && !mutex.WaitOne(0, false))
                {
                    MessageBox.Show("已有一个实例在运行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Application.Exit();
                    return;
                }
                // Runs before the start time is taken and before background initialization begins.
                ProgramService.PreCheck();
                
                var startTime = DateTime.Now;
                XTrace.WriteLine("程序开始启动……");

                // Initialization runs on the thread pool alongside form construction, so the form
                // cannot assume it has finished.
                Task.Run(() => ProgramService.Init(args));

                // 界面相关
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                var form = new MainFormNew();
                // Wired to the form before Application.Run starts the message loop.
                ProgramService.SetupService(form, startTime);
                Application.Run(form);
            }
            catch (Exception ex)
            {
                XTrace.WriteLine("程序启动出错" + ex);
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            var ex = e.Exception;

            // Only one level is unwrapped; an aggregate with no inner exception is reported as
            // itself.
            if (ex is AggregateException aggregateException)
            {
                if (aggregateException.InnerException != null)
                    ex = aggregateException.InnerException;
            }

            // The dialog is suppressed for external exceptions whose message contains the given
            // marker, for out-of-memory, and when the stack trace contains the given text; the log
            // line below is written in every case.
            if (!(ex is ExternalException && ex.Message.Contains("L8yucq"))
                && !(ex is OutOfMemoryException)
                && (ex.StackTrace.IsNullOrEmpty() || !ex.StackTrace.Contains("文件系统中不存在")))
            {
                MessageBox.Show($"{ex?.Message}，如果此问题总是重复出现，请联系开发人员解决。", "异常信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            XTrace.WriteLine("界面未捕获异常" + ex);
        }

        /// <summary>
        /// Called by the timer one second after start and then every six hours; scans the current
        /// directory and all its subdirectories for .log files.
        /// </summary>
        private static void ClearLog(Object obj)
        {
            var fileDir = Directory.GetCurrentDirectory();
            if (fileDir.IsNullOrEmpty()) return;

            var dir = new DirectoryInfo(fileDir);
            if (!dir.Exists) return;

            var list = dir.GetFiles("*.*", SearchOption.AllDirectories)
                .Where(e => e.Extension == ".log").ToArray();
            foreach (var item in list)
            {
                var dtime = item.LastWriteTime;

                //超过10天的文件全部删除
                if (dtime < DateTime.Now.AddDays(-10))
                {
                    // Deletion failures are ignored; the file is skipped either way by the
                    // continue below.
                    try
                    {
                        item.Delete();
                        XTrace.WriteLine("日志文件超过10天删除" + item.FullName);
                    }
                    catch { }
                    continue;
                }

                //超过5天且小于10天，并且大于15M的删除
                if (dtime < DateTime.Now.AddDays(-5))
                {
                    // Integer division floors to whole megabytes: a 15.9 MB file counts as 15 and
                    // qualifies, while a 14.99 MB file counts as 14 and does not.
                    var sizeTemp = item.Length / (1024 * 1024);
                    if (dtime > DateTime.Now.AddDays(-30) && sizeTemp >= 15)
                    {
                        try
                        {
                            item.Delete();
                            XTrace.WriteLine("日志文件超过15M删除" + item.FullName);
                        }
                        catch { }
                    }
                }

                //大于50M的文件全部删除
                if (item.Length / (1024 * 1024) >= 50)
                {
                    // Applies regardless of age, so even a fresh 50 MB log is removed.
                    try
                    {
                        item.Delete();
                        XTrace.WriteLine("日志文件超过50M删除" + item.FullName);
                    }
                    catch { }
                }
            }
        }
    }
}
