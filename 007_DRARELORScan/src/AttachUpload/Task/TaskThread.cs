using DRARELOR.Scan.AttachUpload.Observer;

namespace DRARELOR.Scan.AttachUpload.Task
{
    /// <summary>
    /// 扫描数据队列的启动（主窗体显示后调用）
    /// </summary>
    public static class TaskThread
    {
        /// <summary>
        /// 客户端队列：TaskQueue.AddClientQueue 在调用线程上落地本地库并刷新窗体，无需另起线程
        /// </summary>
        public static void QueueStart()
        {
        }

        /// <summary>
        /// 服务端队列：上传已排队的扫描数据，之后按上传间隔继续上传
        /// </summary>
        public static void UploadStart()
        {
            BaseObserver.DoWrGetScanInfoOnSerQueueStart();
        }
    }
}
