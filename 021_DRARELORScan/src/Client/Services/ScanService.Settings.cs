using System;
using System.Windows.Forms;

namespace DRARELOR.Scan.Client.Services
{
    /// <summary>扫描业务：上传接口、运行时队列文件和周期设置</summary>
    public partial class ScanService
    {
        /// <summary>批量上传扫描记录的接口</summary>
        private const String _Controller = "Scan/Upload";

        /// <summary>运行时队列文件（Data\bill 下）</summary>
        private const String _RuntimeFileName = "runtime.csv";

        /// <summary>本地库批量写入周期（毫秒）。本服务不写本地库，只记下</summary>
        public Int32 BatchInsertPeriod { get; private set; }

        public void SetBatchInsertTimer(Int32 period) => BatchInsertPeriod = period;

        /// <summary>上传周期（秒）</summary>
        public void SetUploadSeconds(Int32 seconds) => SetTimer(seconds * 1000);

        /// <summary>在标签上显示上传失败待重传的条数</summary>
        public void ShowErrorMsg(Label label)
        {
            if (label == null) return;
            int count;
            lock (_BackupQueue) count = _BackupQueue.Count;
            label.Text = count > 0 ? $"有{count}条扫描记录上传失败，等待重新上传" : "";
        }
    }
}
