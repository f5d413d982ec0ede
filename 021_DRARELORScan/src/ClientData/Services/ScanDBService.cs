using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NewLife.Log;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Dao.Dal;
using DRARELOR.Scan.ClientData.Models.BillDBInfo;
using DRARELOR.Scan.ClientData.Services.Dao.Dal;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Services
{
    /// <summary>
    /// 扫描业务（本地库版）：扫描记录先写入本地库 AnyClient.db3（BillInfo，编号取自 sequence），
    /// 再交给 ScanService 入队、定时批量上传；上传结果回写本地库的状态，再交给当前界面。
    /// </summary>
    public class ScanDBService : IScanService, IScanResultHandler
    {
        private readonly ScanService _scan;

        /// <summary>已入库、尚未上传成功的单号（扫描类型 + 单号）</summary>
        private static readonly ConcurrentDictionary<string, int> _cache = new ConcurrentDictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        /// <summary>响应耗时(毫秒)</summary>
        public static long Cost_MS => ScanService.Cost_MS;

        /// <summary>结果处理器（当前扫描界面）</summary>
        public IScanResultHandler ResultHandler { get; set; }

        public ScanDBService(IServiceFactory factory)
        {
            _scan = new ScanService(factory) { ResultHandler = this };
        }

        private static string Key(string code, ScanKinds kind) => (int)kind + "|" + code?.Trim();

        /// <summary>单号已扫描入库、尚未上传成功</summary>
        public static bool BillInCache(string code, ScanKinds kind) => _cache.ContainsKey(Key(code, kind));

        /// <summary>新记录编号：本地库序列的下一个值</summary>
        public int CreateId() => SequenceDal.Instance.GetNextSequenceVal();

        public bool AddToQueue(params BillModel[] models)
        {
            if (models == null) throw new ArgumentNullException(nameof(models));

            foreach (var m in models.Where(m => m.Id < 1)) m.Id = CreateId();
            if (!BillInfoWriter.Instance.BatchInsert(models))
                XTrace.WriteLine("扫描记录写入本地库失败：" + string.Join(",", models.Select(m => m.Code)));
            foreach (var m in models) _cache[Key(m.Code, m.Kind)] = m.Id;

            return _scan.AddToQueue(models);
        }

        public void ProcessResult(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            if (results != null && results.Length > 0)
            {
                BillInfoWriter.Instance.UpdateStatus(new List<BillInfoResultModel>
                {
                    new BillInfoResultModel { Status = status, BillResultList = results.ToList() }
                });
                if (status == BillStatus.Success)
                    foreach (var r in results) _cache.TryRemove(Key(r.Code, r.Kind), out _);
            }
            ResultHandler?.ProcessResult(status, bills, results);
        }

        public void AddFatalCount() => ResultHandler?.AddFatalCount();

        public int Count() => _scan.Count();

        public void Clear() => _scan.Clear();

        public void StartTimer() => _scan.StartTimer();

        public void SetTimer(int period) => _scan.SetTimer(period);

        public void SetBatchInsertTimer(int period) => _scan.SetBatchInsertTimer(period);

        public void SetUploadSeconds(int seconds) => _scan.SetUploadSeconds(seconds);

        public void ShowErrorMsg(Label label) => _scan.ShowErrorMsg(label);

        public BillModel[] GetExportData() => _scan.GetExportData();

        public DateTime GetLastTimerRunTime() => _scan.GetLastTimerRunTime();
    }
}
