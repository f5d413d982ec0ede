/*
 * Passes a list of print bill entities from a callback to a waiting thread: ReturnThreadData
 * stores the state in res, then sets manual. manual must be assigned before the callback runs, and
 * res should be read only after the event is signaled.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 线程返回数据
    /// </summary>
    public class ThreadReturnData
    {
        /// <summary>
        /// 数据处理完毕信号
        /// </summary>
        public ManualResetEvent manual;

        /// <summary>
        /// 返回数据
        /// </summary>
        public List<DrarelorPrintBillEntity> res;

        /// <summary>
        /// 返回线程数据
        /// </summary>
        /// <param name="state"></param>
        public void ReturnThreadData(Object state)
        {
            //转化单号打印数据
            if (state != null && state is List<DrarelorPrintBillEntity>)
            {
                res = state as List<DrarelorPrintBillEntity>;
            }
            else
            {
                // Null or non-list state gets an empty list, so res is not null when the event is
                // set.
                res = new List<DrarelorPrintBillEntity>();
            }
            //通知主线程,数据处理完成
            manual.Set();
        }
    }
}
