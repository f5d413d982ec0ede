/*
 * Runs the main window as a tray application. The constructor builds the view model and binds it,
 * then creates a notify icon whose menu restores the window or exits. Closing and minimizing hide
 * the window while the tray icon stays visible. The exit menu sets ReallyCloseForm before closing,
 * so OnClosing ends the process instead of hiding the window. StartTick and StopTick pass straight
 * through to the view model.
 */
using Ookii.Dialogs.Wpf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Input;
using DRARELOR.Scan.Upload.Properties;
using DRARELOR.Scan.Upload.Utils;
using ElbeZa.ViewModel;
using Application = System.Windows.Application;
using MessageBox = System.Windows.Forms.MessageBox;

namespace ElbeZa;

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : HandyControl.Controls.Window
{

    public NotifyIcon notifyIcon;
    /// <summary>
    /// Read by OnClosing, where false turns a close into a hide; exit_Click sets it true before
    /// calling Close.
    /// </summary>
    public bool ReallyCloseForm { get; set; } = false;
    public MainViewModel MainViewModel;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MainWindow()
    {
        MainViewModel = new MainViewModel();
        InitializeComponent();
        DataContext = MainViewModel;
        StateChanged += MainWindow_StateChanged;
        SystemTrayParameter tray = new SystemTrayParameter(DRARELOR.Scan.Upload.Properties.Resources.file_upload, "中通快速上传工具", "", 0, notifyIcon_MouseDoubleClick);
        List<SystemTrayMenu> _list = GetList();
        this.notifyIcon = WPFSystemTray.SetSystemTray(tray, _list);
        // Double-clicking the icon also runs mainWin_Click, the same handler used by the "主窗口"
        // menu entry.
        this.notifyIcon.DoubleClick += new EventHandler(this.mainWin_Click);
        this.notifyIcon.Visible = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void StopTick()
    {
        MainViewModel.StopTicks();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void StartTick()
    {
        MainViewModel.StartTicks();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnClosing(CancelEventArgs e)
    {
        //开关状态为False，表示不是真关闭，仅仅是隐藏
        if (!ReallyCloseForm)
        {
            // Cancelling keeps this window object alive so the tray can show it again, and the
            // icon stays visible so the user still has a way back.
            e.Cancel = true;
            this.Hide();
            notifyIcon.Visible = true;
        }
        else
        {
            // The icon is hidden before Environment.Exit(-1) ends the process; because Exit does
            // not return, the base call below runs only on the hide path.
            notifyIcon.Visible = false;
            //杀死进程
            System.Environment.Exit(-1);
        }
        base.OnClosing(e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void MainWindow_StateChanged(object sender, EventArgs e)
    {
        //WindowState==WindowState.Minimized 表示窗体已最小化
        if (WindowState.Equals(System.Windows.WindowState.Minimized))
        {
            // Minimizing leaves only the tray icon; mainWin_Click and the double-click handler
            // bring the window back by showing it and setting WindowState to Normal.
            notifyIcon.Visible = true;
            ShowInTaskbar = false;
            this.Visibility = Visibility.Hidden;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private List<SystemTrayMenu> GetList()
    {
        // Builds the two tray entries, one restoring the window and one asking to exit, each bound
        // to a handler in this class.
        List<SystemTrayMenu> _list = new List<SystemTrayMenu>();
        _list.Add(new SystemTrayMenu()
        {
            Txt = "主窗口",
            Icon = DRARELOR.Scan.Upload.Properties.Resources.logo,
            Click = new EventHandler(mainWin_Click)
        });
        _list.Add(new SystemTrayMenu()
        {
            Txt = "退出",
            Icon = DRARELOR.Scan.Upload.Properties.Resources.close,
            Click = new EventHandler(exit_Click)
        });
        return _list;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void notifyIcon_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        notifyIcon.Visible = true;
        // Show, restore and activate are queued at Background priority on the window's dispatcher
        // rather than run inside the tray event.
        Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
        {
            this.Show();
            this.WindowState = WindowState.Normal;
            this.Activate();
        }));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void mainWin_Click(object sender, EventArgs e)
    {
        // Show comes first because minimizing set Visibility to Hidden; unlike the double-click
        // path, this one does not call Activate.
        this.Show();
        this.WindowState = WindowState.Normal;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void exit_Click(object sender, EventArgs e)
    {
        System.Windows.Forms.DialogResult drlt = MessageBox.Show("Sure you want to close?", "HINT", MessageBoxButtons.OKCancel,
            MessageBoxIcon.Information);
        if (drlt == System.Windows.Forms.DialogResult.OK)
        {
            // Setting the flag before Close makes OnClosing take its exit branch instead of
            // cancelling into a hide.
            ReallyCloseForm = true;
            this.Close();
            Application.Current.Shutdown();
        }
    }
}
