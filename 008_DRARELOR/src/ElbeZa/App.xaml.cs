/*
 * Allows one running instance at startup. It then builds the main window, shows its tray icon,
 * hides it from the taskbar, starts its ticks and shows it.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using DRARELOR.Scan.ClientData.Common;

namespace ElbeZa;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App : Application
{
    private const string mutexName = nameof(ElbeZa);

    [MethodImpl(MethodImplOptions.NoInlining)]
    [STAThread]
    public void App_OnStartup(object sender, StartupEventArgs e)
    {
        Mutex m = null;
        // Taking initial ownership means WaitOne(0) returns at once, and returns false when
        // another process holds the mutex.
        m = new Mutex(true, mutexName);

        #region 控制只能运行一个实例
        // 控制只能运行一个实例
        if (!Environment.GetCommandLineArgs().Any(arg => arg.Equals("-restart", StringComparison.OrdinalIgnoreCase)) && !m.WaitOne(0, false) || ProcessTools.CountOfProcess("ElbeZa") > 1)
        {
            // Exits when another process holds the mutex and no "-restart" argument was given, or
            // whenever ProcessTools.CountOfProcess reports more than one "ElbeZa".
            Environment.Exit(0);
        }
        else
        {
            MainWindow mw = new MainWindow();
            mw.notifyIcon.Visible = true;
            mw.ShowInTaskbar = false;
            mw.StartTick();
            mw.Show();
        }
        #endregion
    }
}
