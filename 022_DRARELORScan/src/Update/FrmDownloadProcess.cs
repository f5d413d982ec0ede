using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.Scan.Update.Helpers;

namespace DRARELOR.Scan.Update
{
    /// <summary>
    /// 下载进度窗体：下载新版本的补丁包，校验 MD5，解压并覆盖到安装目录，完成后自行关闭。
    /// 结果写在 SystemInfoHelper.UpgradeHasError / UpgradeErrorMsg。
    /// </summary>
    public partial class FrmDownloadProcess : Form
    {
        public FrmDownloadProcess(VersionEntity m)
        {
            InitializeComponent();
            SystemInfoHelper.DownloadForm = this;
            SystemInfoHelper.AllpatchName = new List<string> { m.downloadAddress };
            SystemInfoHelper.AllFileLength = new List<long> { 1 };
            SelfUpdateHelper.AllpatchHash = new List<string> { m.hashcode };
        }

        private void FrmDownloadProcess_Shown(object sender, EventArgs e)
        {
            Task.Run(() =>
            {
                try
                {
                    DirectoryHelper.DeleteTemporaryFolder();
                    DirectoryHelper.CreateTemporaryFolder();
                    for (var index = 0; index < SystemInfoHelper.AllpatchName.Count && !SystemInfoHelper.NetworkError; index++)
                    {
                        SelfUpdateHelper.DownloadFile(index, SystemInfoHelper.AllFileLength[index], null, out var hashCode, out var path);
                        FileHelper.ProcessFile(path, hashCode);
                    }

                    if (SystemInfoHelper.NetworkError)
                    {
                        SystemInfoHelper.UpgradeHasError = true;
                        SystemInfoHelper.UpgradeErrorMsg = "网络未连接或者程序出错，升级未完成，请稍后再试。";
                    }
                    else if (SystemInfoHelper.IsFileValidated)
                    {
                        SystemInfoHelper.UpgradeHasError = true;
                        SystemInfoHelper.UpgradeErrorMsg = "更新文件未通过验证，升级未完成，请重新更新。";
                    }
                }
                catch (Exception ex)
                {
                    XLogHelper.LogInfo($"下载更新失败{ex}");
                    SystemInfoHelper.UpgradeHasError = true;
                    SystemInfoHelper.UpgradeErrorMsg = "网络未连接或者程序出错，升级未完成，请稍后再试。";
                }
                Invoke(new Action(Close));
            });
        }
    }
}
