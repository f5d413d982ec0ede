/*
 * Queues bill models so they can be written to the database in batches. UpdateModel checks a
 * model, passes it to BackUpDiskService.AddBackup, and adds it to a static blocking collection. A
 * one-second timer, created in the static constructor, calls UpdateDB. UpdateDB empties the whole
 * queue into a list and sends it to BillInfoWriter.UpdateBillDetail in one call. If that call
 * succeeds, each item is also applied to the runtime BillDb; if it fails, the items go back into
 * the queue for the next tick. DeleteModel does not use the queue: it deletes at once through the
 * writer and then through the BillDb.
 */
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Services.Dao.Dal;
using DRARELOR.Scan.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace DRARELOR.Scan.ClientData.Services.BillDBService
{
    /// <summary>
    /// 维护单号存储逻辑
    /// </summary>
    public class BillOperationService
    {
        /// <summary>
        /// UI线程内的真正使用的数据库存储
        /// </summary>
        private static readonly BillDb runtimeDB = new BillDb { FileName = SQLiteDateConfig.DBFileName };

        /// <summary>
        /// 批量写入数据库的数据集合
        /// </summary>
        static BlockingCollection<BillModel> dbModelCol = new BlockingCollection<BillModel>();

        /// <summary>
        /// 定时更新数据库的数据
        /// </summary>
        static Timer InsertTimer;

        /// <summary>
        /// Used only to guard creation of the timer.
        /// </summary>
        static object locks = new object();

        static BillOperationService()
        {
            if (InsertTimer.IsNull())
            {
                lock (locks)
                {
                    if (InsertTimer.IsNull())
                    {
                        // The timer first fires after 1000 ms and then every 1000 ms. Callbacks
                        // run on thread-pool threads, so a slow UpdateDB can overlap the next
                        // tick; the m_executing flag guards against that.
                        InsertTimer = new Timer(UpdateDB, null, 1000, 1000);
                    }
                }
            }
        }

        /// <summary>
        /// 用于判断UpdateDB是否正在执行
        /// </summary>
        static int m_executing = 0;

        /// <summary>
        /// 定时批量更新数据集合入库
        /// </summary>
        /// <param name="obj"></param>
        private static void UpdateDB(object obj)
        {
            // Ticks with an empty queue return at once, without touching the flag.
            if (dbModelCol.Count == 0)
            {
                return;
            }
            //判断UpdateDB是否正在执行，是则直接返回
            if (Interlocked.CompareExchange(ref m_executing, 1, 0) != 0) return;
            // This is declared outside the try, so the catch block puts items back only when the
            // writer has not reported success. This keeps a batch that was already written from
            // being queued twice.
            bool insertSucceed = false;
            List<BillModel> modelCol = new List<BillModel>();
            try
            {
                BillModel backupModel = null;
                // TryTake without a timeout returns false as soon as the queue is empty. An item
                // that UpdateModel adds while this loop runs lands in this batch or in the next
                // one.
                while (dbModelCol.TryTake(out backupModel))
                {
                    modelCol.Add(backupModel);
                }
                //批量插入数据
                insertSucceed = billInfoWriter.UpdateBillDetail(modelCol);
                // Put-back items go to the end of the queue. Anything queued after the drain is
                // then ahead of them, so the order can change on retry.
                if (!insertSucceed)
                {
                    XTrace.WriteLine("持久层更新单号信息失败：" + JsonNetHelper.SerializeObject(modelCol));
                    foreach (var item in modelCol)
                    {
                        dbModelCol.TryAdd(item);
                    }
                }
                else
                {
                    try
                    {
                        foreach (var item in modelCol)
                        {
                            // The runtime BillDb is updated only after the persistent write
                            // succeeded. A failure here is logged, but the items are not queued
                            // again, because the writer already holds them.
                            runtimeDB.Update(item);
                        }

                    }
                    catch (Exception ex)
                    {
                        XTrace.WriteLine("UpdateDB=" + JsonNetHelper.SerializeObject(modelCol) + ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                //如果入库失败，则将数据塞回队列
                if (insertSucceed == false)
                {
                    // Items are put back only when the exception came before a successful write;
                    // otherwise the batch is just logged.
                    foreach (var item in modelCol)
                    {
                        dbModelCol.TryAdd(item);
                    }
                }
                XTrace.WriteLine(string.Format("更新数据库失败：{0}", ex));
            }
            finally
            {
                // The flag is reset in finally so that an exception cannot leave it at 1, which
                // would make every later tick return early.
                Interlocked.Exchange(ref m_executing, 0);
            }
        }

        /// <summary>
        /// 维护单号的数据库操作对象
        /// </summary>
        static BillInfoWriter billInfoWriter = BillInfoWriter.Instance;

        #region 单号的维护
        /// <summary>
        /// 添加或者更新条码信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static bool UpdateModel(BillModel model)
        {
            // Ids below 1 are rejected, including the default 0. The model is logged and nothing
            // is queued.
            if (model.IsNull() || model.Id < 1)
            {
                XTrace.WriteLine("WorkBill=:" + JsonNetHelper.SerializeObject(model));
                return false;
            }
            //备份数据
            BackUpDiskService.AddBackup(model);

            // The collection has no bound, so true means the model is queued; it does not mean it
            // has been written yet.
            return dbModelCol.TryAdd(model);
        }

        /// <summary>
        /// 删除单条记录
        /// </summary>
        /// <param name="model"></param>
        public static bool DeleteModel(BillModel model)
        {
            if (model.IsNull() || model.Id < 1)
            {
                XTrace.WriteLine("DeleteModel=:" + JsonNetHelper.SerializeObject(model));
                return false;
            }
            //借助备份文件来删除
            BackUpDiskService.AddBackup(model);
            // The delete runs at once, on the calling thread, and does not touch dbModelCol.
            if (billInfoWriter.DeleteById(model.Id))
            {
                //删除完数据db之后，再删除一次备份，保证备份的数据时间最小
                var backupList = new List<BillResult> { new BillResult() { Id = model.Id, Code = model.Code } };
                // This returns true only when the writer delete succeeded and the BillDb removal
                // affected at least one row. Every other path returns false.
                if (runtimeDB.Remove(backupList) > 0)
                {
                    XTrace.WriteLine("成功删除一个备份！");
                    return true;
                }
                else
                {
                    XTrace.WriteLine("DeleteModel=:" + JsonNetHelper.SerializeObject(model) + "删除一个备份失败！");
                }
            }
            else
            {
                XTrace.WriteLine("无法从runtime和缓存队列中删除该数据!");
            }
            return false;
        }
        #endregion
    }
}
