using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using NewLife.Log;
using NewLife.Threading;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>
    /// 扫描记录的磁盘备份：扫描时、上传成功后、上传失败时各记一份 CSV（DataCache 目录），
    /// 先进内存队列，由定时器每秒写盘。
    /// </summary>
    public class BackUpDiskService
    {
        private static readonly BackUpDiskService _instance = new BackUpDiskService();

        private static readonly ConcurrentQueue<BillModel> _backup = new ConcurrentQueue<BillModel>();
        private static readonly ConcurrentQueue<BillModel> _backupTwo = new ConcurrentQueue<BillModel>();
        private static readonly ConcurrentQueue<BillModel> _failed = new ConcurrentQueue<BillModel>();

        private static readonly BillDbOther _backupDb = new BillDbOther { FileName = "backup.csv" };
        private static readonly BillDbOther _backupTwoDb = new BillDbOther { FileName = "backup_result.csv" };
        private static readonly BillDbOther _failedDb = new BillDbOther { FileName = "failed.csv" };

        private TimerX _timer;

        public static BackUpDiskService Instance() => _instance;

        /// <summary>开始定时写盘</summary>
        public void StartTimer()
        {
            if (_timer == null) _timer = new TimerX(Flush, null, 1000, 1000) { Async = true };
        }

        /// <summary>扫描记录</summary>
        public static void AddBackup(params BillModel[] models) => Enqueue(_backup, models);

        /// <summary>上传成功的记录（带结果）</summary>
        public static void AddBackupTwo(IList<BillModel> models) => Enqueue(_backupTwo, models);

        /// <summary>上传失败的记录</summary>
        public static void AddFailed(IList<BillModel> models) => Enqueue(_failed, models);

        private static void Enqueue(ConcurrentQueue<BillModel> queue, IEnumerable<BillModel> models)
        {
            if (models == null) return;
            foreach (var m in models) if (m != null) queue.Enqueue(m);
        }

        private static void Flush(Object state)
        {
            Write(_backup, _backupDb);
            Write(_backupTwo, _backupTwoDb);
            Write(_failed, _failedDb);
        }

        private static void Write(ConcurrentQueue<BillModel> queue, BillDbOther db)
        {
            var list = new List<BillModel>();
            while (queue.TryDequeue(out var m)) list.Add(m);
            if (list.Count == 0) return;
            try
            {
                db.Add(list);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }
    }
}
