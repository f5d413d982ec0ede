/*
 * Displays the outcome of an update check and drives the update itself. A caller builds the form,
 * either from a VersionEntity or from a plain version string, then calls ShowErr, ShowOK,
 * ShowUpdateSuccessControl or ShowNewVersionControl, all of which go through show. The update
 * button stops the other processes, runs the download dialog, shows a second instance of this form
 * with the result read from SystemInfoHelper, and then ends the process.
 */
using NewLife;
using NewLife.Log;
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.Scan.Update.Properties;

namespace DRARELOR.Scan.Update
{
public partial class FrmCheckUpdate : Form
{
	private string currentVersion;

	public VersionEntity VersionEntity { get; set; }

	public FrmCheckUpdate()
	{
        InitializeComponent();
    }

    public FrmCheckUpdate(VersionEntity m): this()
    {
        VersionEntity = m;
        currentVersion = m.CurrentVertion;        
    }

    public FrmCheckUpdate(string version) : this()
    {
        // A null version becomes empty so that Load puts a string in lblVersion.
        currentVersion = version ?? "";
    }

    private void FrmCheckUpdate_Load(object sender, EventArgs e)
    {
        Icon = Resources.Form;
        lblVersion.Text = currentVersion;
    }

    public void ShowErr(string msg)
    {
        show(msg, Resources.error);
    }

    public void ShowOK(string msg)
    {
        show(msg, Resources.ok);
    }

    public void ShowUpdateSuccessControl(string downVersion)
    {
        // Load copies currentVersion into lblVersion, so calling this before the form is shown
        // makes the label show downVersion.
        currentVersion = downVersion;
        show("已经成功更新到最新版本。", Resources.ok);
    }

    public void ShowNewVersionControl(bool isForge)
    {
        show("发现新的版本，请点击立即更新按钮进行更新操作。", Resources.ok);
        // This must come after show, which hides btnUpdate.
        btnUpdate.Visible = true;
        // When forced, neither close nor restart is offered, so updating is the only choice.
        if (isForge)
        {
            btnRestartUpdate.Visible = false;
            btnClose.Visible = false;
        }
        else
        {
            btnClose.Visible = true;
        }
    }

    //点击更新
    private void btnUpdate_Click(object sender, EventArgs e)
    {
        //查杀当前所有更新进程
        ToolProcess.KillOther(PluginConsts.UpdateFullName);
        //关闭主程序
        ToolProcess.Kill(PluginConsts.MainFullName);
        // The form is hidden while the modal download dialog runs.
        Visible= false;
        try
        {
            XLogHelper.LogInfo("开始更新 version=" + currentVersion + " url=" + this.VersionEntity.downloadAddress + " hashCode=" + this.VersionEntity.hashcode + " updateExplain=" + this.VersionEntity.updateExplain + " downVersion=" + this.VersionEntity.editionNum);
            var fp = new FrmDownloadProcess(this.VersionEntity);

            fp.ShowDialog();

            // This result form only displays the outcome; its VersionEntity stays unset.
            var f = new FrmCheckUpdate(currentVersion);            
            Task startMain = null;
            if(SystemInfoHelper.UpgradeHasError)
            {
                f.ShowErr(SystemInfoHelper.UpgradeErrorMsg);
            }
            else
            {
                //如果下载解压没有异常则删除标记文件
                XLogHelper.LogInfo("升级无异常！");
                // The marker file is removed only when the download and extraction report no
                // error.
                File.Delete(PluginConsts.CheckVersionPath);
                f.ShowUpdateSuccessControl(this.VersionEntity.editionNum);
                XLogHelper.LogInfo("升级成功，启动主程序");
                // The success dialog shown below closes itself: after about 2 seconds this starts
                // the main client and exits the process. If the user closes the dialog sooner, the
                // code after the ShowDialog call waits for this task.
                startMain = Task.Run(() =>
                {
                    Thread.Sleep(2000);
                    ToolProcess.Start(PluginConsts.MainPath, "2");
                    System.Environment.Exit(0);
                });
            }
            f.ShowDialog();
            // On the error path startMain is null and nothing is awaited.
            startMain?.Wait();
            XLogHelper.LogInfo("更新操作完成，关闭更新程序");

            Environment.Exit(0);
        }
        catch (Exception ex)
        {
            XLogHelper.LogInfo($"开始更新发生错误{ex}");
            // Any failure falls back to starting the main client with argument "2" before exiting.
            ToolProcess.Start(PluginConsts.MainPath, "2");
            Environment.Exit(0);
        }
    }
    //点击重新更新
    private void btnRestartUpdate_Click(object sender, EventArgs e)
    {
        XLogHelper.LogInfo("重新更新");
        //查杀当前所有更新进程
        ToolProcess.KillOther(PluginConsts.UpdateFullName);
        //关闭主程序
        ToolProcess.Kill(PluginConsts.MainFullName);
        // Restarting the application repeats the whole check from the start.
        Application.Restart();
    }
    //点击下次
    private void btnClose_Click(object sender, EventArgs e)
    {
        XLogHelper.LogInfo("下次再说");
        //关闭主程序
        ToolProcess.Kill(PluginConsts.MainFullName);
        // The half-second pause sits between stopping the main client and starting it again.
        Thread.Sleep(500);
        //再启动主程序
        ToolProcess.Start(PluginConsts.MainPath, "2");
        Close();
    }
    //显示描述性文本
    private void show(string desc, System.Drawing.Bitmap img)
    {
        // Both action buttons are hidden on every call, and callers re-show any button they need.
        btnUpdate.Visible = false;
        btnRestartUpdate.Visible = false;
        this.pictureBox1.Visible = true;
        this.pictureBox1.Image = img;
        this.lblDesc.Visible = true;
        this.lblDesc.Text = desc;
        XLogHelper.LogInfo(desc);
    }
}
}
