using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.AutoUpdate.Client;
using DRARELOR.CyvaVik.Update;

namespace DRARELOR.Update.Helpers
{
    /// <summary>
    /// 下载进度窗体：把 LocalConfig.UpdateEntities 中的文件下载到临时目录并校验 MD5，全部通过后
    /// 将旧文件移到 Old 目录、新文件放到程序目录。结果写在 SystemInfoHelper 的 NetworkError、
    /// IsFileValidated、IsInUse 中，完成后以 DialogResult.Yes 关闭。
    /// </summary>
    public partial class FrmDownloadProcess : Form
    {
        public FrmDownloadProcess()
        {
            InitializeComponent();
            SystemInfoHelper.DownloadForm = this;
        }

        private void FrmDownloadProcess_Shown(object sender, EventArgs e)
        {
            Task.Run(() =>
            {
                try
                {
                    Download();
                    if (!SystemInfoHelper.NetworkError && !SystemInfoHelper.IsFileValidated)
                    {
                        Replace();
                    }
                }
                catch (Exception ex)
                {
                    SystemInfoHelper.NetworkError = true;
                    LogHelper.WriteException(ex);
                }
                Invoke(new Action(() => DialogResult = DialogResult.Yes));
            });
        }

        private static void Download()
        {
            if (Directory.Exists(SystemInfoHelper.TemporaryFolderPath))
                Directory.Delete(SystemInfoHelper.TemporaryFolderPath, true);
            Directory.CreateDirectory(SystemInfoHelper.TemporaryFolderPath);

            long total = LocalConfig.UpdateEntities.Sum(m => (long)Math.Max(m.Size, 1));
            foreach (FileEntity entity in LocalConfig.UpdateEntities)
            {
                string savePath = Path.Combine(SystemInfoHelper.TemporaryFolderPath, entity.Name);
                Directory.CreateDirectory(Path.GetDirectoryName(savePath));
                var response = new DownloadHelper(total, Math.Max(entity.Size, 1)).Download(ServerConfig.Url + "/" + entity.Path, savePath, true);
                if (response.Status != 1 || !File.Exists(savePath))
                {
                    LogHelper.WriteMessage("下载失败 " + entity.Path + " " + response.Message);
                    SystemInfoHelper.NetworkError = true;
                    return;
                }
                if (!string.Equals(Md5(savePath), entity.Hash, StringComparison.OrdinalIgnoreCase))
                {
                    LogHelper.WriteMessage("文件校验失败 " + entity.Name);
                    SystemInfoHelper.IsFileValidated = true;
                    return;
                }
            }
        }

        private static void Replace()
        {
            foreach (FileEntity entity in LocalConfig.UpdateEntities)
            {
                string target = Path.Combine(SystemInfoHelper.ExecutePath, entity.Name);
                string old = Path.Combine(SystemInfoHelper.OldFoderPath, entity.Name);
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    if (File.Exists(target))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(old));
                        if (File.Exists(old)) File.Delete(old);
                        File.Move(target, old);
                    }
                    File.Move(Path.Combine(SystemInfoHelper.TemporaryFolderPath, entity.Name), target);
                }
                catch (IOException ex)
                {
                    LogHelper.WriteException(ex);
                    SystemInfoHelper.IsInUse = true;
                }
            }
        }

        private static string Md5(string file)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(file))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
            }
        }
    }
}
