using DRARELOR.KDGJPrint.Synchronous;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 后台同步所有基础数据
    /// </summary>
    public class TaskSyncBaseDataHlper
    {
        public static void TaskSyncBaseDataAll()
        {
            FrmSynchronous.SyncAreaMain();
            FrmSynchronous.SyncTempleteMain();
            FrmSynchronous.SyncDRARELORBillMatchMain();
            ManagerHelper.SetSyncTime();
        }
    }
}
