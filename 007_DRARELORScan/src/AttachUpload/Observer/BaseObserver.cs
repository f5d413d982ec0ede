using System.Collections.Generic;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan.AttachUpload.Observer
{
    /// <summary>
    /// 扫描数据的处理者：每个扫描窗体一个（Observers），由 TaskQueue 调用
    /// </summary>
    public abstract class BaseObserver
    {
        /// <summary>
        /// 主窗体（壳程序的MDI主窗体），扫描窗体是它的子窗体
        /// </summary>
        public static Form MainForm { get; set; }

        protected SqLiteHelper dbHelperForDrarelorUserCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
        protected SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
        protected SqLiteHelper dbHelperForDrarelorScanBak = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanBakSqliteConnection);

        /// <summary>
        /// 扫描数据落地本地库（ScanType 1：上传失败的重新落地）
        /// </summary>
        public abstract void DoWrScanOnPress<T>(T Entity, int ScanType);

        /// <summary>
        /// 上传，返回上传成功的数量，data 为上传成功的数据，failCount 为上传失败的数量
        /// </summary>
        public abstract int DoUploadData(List<TaskQueueParameter> entity, out object data, out int failCount);

        /// <summary>
        /// 删除上传成功的数据并落地备份表
        /// </summary>
        public abstract void DoWrDelScanAndBak(object Entity);

        public abstract void UpdateUIOnPress(string frmName, string childfrmName = null);

        public abstract void UpdateUIOnUpload(string frmName, int UpCount, int failCount, string childfrmName = null);

        public abstract void DoWrScanOnDeltePress<T>(T data);

        /// <summary>
        /// 按名称找打开的扫描窗体（主窗体的子窗体，或单独打开的窗体）
        /// </summary>
        protected Form GetChildFormByName(string frmName)
        {
            if (MainForm != null && !MainForm.IsDisposed)
            {
                foreach (Form child in MainForm.MdiChildren)
                {
                    if (child.Name == frmName)
                    {
                        return child;
                    }
                }
            }
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == frmName)
                {
                    return form;
                }
            }
            return null;
        }

        /// <summary>
        /// 开始上传服务端队列中的扫描数据
        /// </summary>
        public static void DoWrGetScanInfoOnSerQueueStart()
        {
            System.Threading.Tasks.Task.Factory.StartNew(TaskQueue.UpLoadSerQueue);
        }
    }
}
