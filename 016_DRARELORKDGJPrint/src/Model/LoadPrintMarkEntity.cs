using System.Collections.Generic;
using System.Threading;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 本地打印数据"获取大头笔"的一批运单及检查它们的线程
    /// </summary>
    public class LoadPrintMarkEntity
    {
        /// <summary>
        /// 批次(用户编号---批次号)
        /// </summary>
        public string Code { get; set; }

        public int PrintBillIndex { get; set; }

        public List<DrarelorPrintBillEntity> PrintBillEntities { get; set; }

        /// <summary>
        /// 检查这一批的线程
        /// </summary>
        public Thread Looker { get; set; }
    }
}
