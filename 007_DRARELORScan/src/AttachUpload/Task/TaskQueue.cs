using System;
using System.Collections.Generic;
using System.Linq;
using DRARELOR.Scan.AttachUpload.Observer;
using LogUtil = DRARELOR.GatewayAgent.LogUtil;

namespace DRARELOR.Scan.AttachUpload.Task
{
    /// <summary>
    /// 扫描数据队列：客户端队列（落地本地库并刷新界面）和服务端队列（按上传间隔上传，成功的删除并落地备份表）
    /// </summary>
    public static class TaskQueue
    {
        public enum ModifyFlag
        {
            Add,
            Update,
            Delete
        }

        private static readonly object serLocker = new object();
        private static readonly List<TaskQueueParameter> serQueue = new List<TaskQueueParameter>();
        private static System.Threading.Timer upLoadTimer;

        /// <summary>
        /// 自动上传间隔（秒）
        /// </summary>
        public static int UpLoadInterval { get; private set; } = 30;

        public static void SetUpLoadInterval(int second)
        {
            UpLoadInterval = second > 0 ? second : 30;
            if (upLoadTimer != null)
            {
                upLoadTimer.Change(UpLoadInterval * 1000, UpLoadInterval * 1000);
            }
        }

        /// <summary>
        /// 客户端队列：扫描数据落地本地库，并刷新窗体
        /// </summary>
        public static void AddClientQueue<T>(T entity, string frmName, string childFrmName = null, ModifyFlag flag = ModifyFlag.Add)
        {
            BaseObserver observer = GetObserver(frmName, childFrmName);
            if (observer == null)
            {
                LogUtil.WriteInfo(string.Format("{0}{1}没有对应的扫描落地处理", frmName, childFrmName));
                return;
            }
            if (flag == ModifyFlag.Delete)
            {
                observer.DoWrScanOnDeltePress(entity);
            }
            else
            {
                observer.DoWrScanOnPress(entity, 0);
            }
            observer.UpdateUIOnPress(frmName, childFrmName);
        }

        /// <summary>
        /// 服务端队列：等待上传
        /// </summary>
        public static void AddSerQueue<T>(T entity, string frmName, string childFrmName = null)
        {
            lock (serLocker)
            {
                serQueue.Add(new TaskQueueParameter { data = entity, FrmName = frmName, ChildFrmName = childFrmName });
                if (upLoadTimer == null)
                {
                    upLoadTimer = new System.Threading.Timer(s => UpLoadSerQueue(), null, UpLoadInterval * 1000, UpLoadInterval * 1000);
                }
            }
        }

        /// <summary>
        /// 待上传数量
        /// </summary>
        public static int SerQueueCount
        {
            get { lock (serLocker) { return serQueue.Count; } }
        }

        /// <summary>
        /// 上传服务端队列：按窗体分组上传，上传成功的删除并落地备份表，然后刷新窗体的上传数量
        /// </summary>
        public static void UpLoadSerQueue()
        {
            List<TaskQueueParameter> queue;
            lock (serLocker)
            {
                queue = serQueue.ToList();
                serQueue.Clear();
            }
            foreach (var group in queue.GroupBy(p => new { p.FrmName, p.ChildFrmName }))
            {
                BaseObserver observer = GetObserver(group.Key.FrmName, group.Key.ChildFrmName);
                if (observer == null)
                {
                    continue;
                }
                try
                {
                    object data;
                    int failCount;
                    int upCount = observer.DoUploadData(group.ToList(), out data, out failCount);
                    if (upCount > 0 && data != null)
                    {
                        observer.DoWrDelScanAndBak(data);
                    }
                    observer.UpdateUIOnUpload(group.Key.FrmName, upCount, failCount, group.Key.ChildFrmName);
                }
                catch (Exception ex)
                {
                    LogUtil.WriteException(ex);
                }
            }
        }

        /// <summary>
        /// 窗体的处理者：FrmXxx 对应 Observers 下的 ObXxx，窗体上的扫描控件 UCXxx 对应 ObUCXxx
        /// </summary>
        private static BaseObserver GetObserver(string frmName, string childFrmName)
        {
            string name = string.IsNullOrEmpty(childFrmName) ? frmName : childFrmName;
            if (string.IsNullOrEmpty(name) || !(name.StartsWith("Frm") || name.StartsWith("UC")))
            {
                return null;
            }
            Type type = typeof(BaseObserver).Assembly.GetType(typeof(BaseObserver).Namespace + ".Observers.Ob" + (name.StartsWith("Frm") ? name.Substring(3) : name));
            return type == null ? null : (BaseObserver)Activator.CreateInstance(type);
        }
    }

    /// <summary>
    /// 队列中的一条扫描数据及其窗体
    /// </summary>
    public class TaskQueueParameter
    {
        public object data { get; set; }
        public string FrmName { get; set; }
        public string ChildFrmName { get; set; }
    }
}
