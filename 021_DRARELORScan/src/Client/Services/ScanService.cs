/*
 * Queues scanned bills, uploads them in batches on a timer and sorts the server's answer for each
 * bill. AddToQueue validates bills, writes them to the runtime store and the disk backup, and puts
 * them on the ready queue; the first call that creates the timers also starts a background restore
 * of saved bills, which AddToQueue waits for. Each DoUpload tick takes up to BatchSize bills off
 * the ready queue and posts them, and _ExecUploadResultNew then removes, backs up or re-queues
 * each bill according to its result. A second timer moves bills held in _BackupQueue back onto the
 * ready queue, so failed posts and Retry results are sent again. Outcomes reach ResultHandler
 * through RaiseChange on the thread pool.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NewLife;
using NewLife.Collections;
using NewLife.Log;
using NewLife.Net;
using NewLife.Serialization;
using NewLife.Threading;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Remoting;

namespace DRARELOR.Scan.Client.Services
{
    /// <summary>扫描业务</summary>
    public partial class ScanService : DisposeBase, IScanService
    {
        #region 属性

        /// <summary>
        /// Supplies the client used by DoUpload and is also passed to the rule lookup in
        /// _CheckBillModel.
        /// </summary>
        private readonly IServiceFactory _Factory;

        /// <summary>
        /// Not readonly because Clear swaps in a new queue; AddToQueue, DoLoadRuntime and
        /// DoLoadError fill it, and only DoUpload drains it.
        /// </summary>
        private ConcurrentQueue<BillModel> _ReadyQueue = new ConcurrentQueue<BillModel>(); //可更新内存队列

        /// <summary>
        /// Holds bills waiting for a retry, from a post that threw or from a Retry result; every
        /// access locks on the list itself, because the two timers and callers of GetExportData
        /// touch it from different threads.
        /// </summary>
        private readonly List<BillModel> _BackupQueue = new List<BillModel>();
        /// <summary>
        /// Set at the start of every DoUpload tick, even when the queue is empty.
        /// </summary>
        private DateTime LastTimerRunTime;

        private TimerX _timer;
        private TimerX _errTimer;
        private Task _loadTask;

        /// <summary>
        /// Bills are added here when queued and removed after a final result; DoLoadRuntime reads
        /// it back on the first timer start.
        /// </summary>
        private readonly BillDb _runtime = new BillDb { FileName = _RuntimeFileName };

        /// <summary>处理周期</summary>
        public Int32 ProcessPeriod { get; set; } = 3000;

        /// <summary>批大小</summary>
        public Int32 BatchSize { get; set; } = 100;

        /// <summary>结果处理器</summary>
        public IScanResultHandler ResultHandler { get; set; }

        /// <summary>跟踪回调委托</summary>
        public Action<string, int, string> TraceCost { get; set; }

        /// <summary>响应耗时(毫秒)</summary>
        public static long Cost_MS { get; set; }

        #endregion

        /// <summary>
        /// Creating the service starts nothing; the timers and the restore begin on the first
        /// StartTimer or AddToQueue.
        /// </summary>
        public ScanService(IServiceFactory factory)
        {
            _Factory = factory;
        }

        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);

            _timer.TryDispose();
            _errTimer.TryDispose();
        }

        /// <summary>
        /// Starts at 0, so the first id is 1; Interlocked keeps ids unique across threads, and
        /// results are paired with bills by Id together with Code.
        /// </summary>
        private volatile Int32 _id;
        public Int32 CreateId() { return Interlocked.Increment(ref _id); }

        /// <summary>初始化定时器</summary>
        private void InitTimer()
        {
            // Double-checked locking: the second null check inside the lock stops two concurrent
            // first calls from creating two timer pairs and two restore tasks.
            if (_timer == null)
            {
                lock (this)
                {
                    if (_timer == null)
                    {
                        // A period below 100 becomes 1000 here, while SetTimer maps the same input
                        // to 3000; for example, ProcessPeriod 50 gives a tick every 1000 ms.
                        var p = ProcessPeriod;
                        if (p < 100) p = 1000;

                        // Runs once, when the timers are first created, to restore saved scans.
                        // AddToQueue waits for it before it stores new bills.
                        _loadTask = Task.Run(() => { try { DoLoadRuntime(); } catch (Exception ex) { XTrace.WriteException(ex); } });

                        _timer = new TimerX(DoUpload, null, p, p, "Scanning");
                        // The retry timer first fires after 1 second and then every 30 seconds, so
                        // a failed bill waits up to about 30 seconds before it is queued again.
                        _errTimer = new TimerX(DoLoadError, null, 1000, 30_000, "Scanning") { Async = true };

                        //默认10秒上报标准时间限制时
                        _timer.Scheduler.MaxCost = 10_000;
                    }
                }
            }
        }

        public void StartTimer()
        {
            InitTimer();
        }

        /// <summary>设置定时器</summary>
        public void SetTimer(Int32 period)
        {
            // For example, SetTimer(50) stores 3000; when the value is unchanged, nothing is
            // logged. Before the timers exist, only ProcessPeriod changes, and InitTimer reads it
            // later.
            var p = period < 100 ? 3000 : period;

            if (p == ProcessPeriod) return;
            ProcessPeriod = p;

            XTrace.WriteLine($"设置处理周期为{p:n0}ms");

            if (_timer != null) _timer.Period = p;
        }

        #region 处理

        /// <summary>周期性处理</summary>
        /// <param name="state"></param>
        private void DoUpload(Object state)
        {
            // Timing starts before the dequeue, so Cost_MS covers dequeueing and validation as
            // well as the HTTP call.
            var sw = Stopwatch.StartNew();
            var start = DateTime.Now;
            LastTimerRunTime = start;
            var list = new List<BillModel>();
            try
            {
                // 批大小
                var n = BatchSize;
                // n-- > 0 caps dequeues at BatchSize, counting invalid bills too; for example,
                // with BatchSize 100 and 3 invalid bills, at most 97 are posted. Bills that fail
                // the check are dropped from the queue.
                while (n-- > 0 && _ReadyQueue.TryDequeue(out var model))
                {
                    if (_CheckBillModel(model))
                        list.Add(model);
                }

                if (list.Count > 0)
                {
                    // Any exception, from the network or from parsing, goes to the catch block,
                    // which handles the whole batch as failed.
                    var results = _Factory.GetClient().Post<BillResult[]>(_Controller, list);
                    sw.Stop();
                    Cost_MS = sw.ElapsedMilliseconds;
                    if (sw.ElapsedMilliseconds > 3000)
                        XTrace.WriteLine($"上报耗时:{sw.ElapsedMilliseconds}ms,条码数:{list.Count},条码:{string.Join(";", list.Select(d => d.Code))}");

                    XTrace.WriteLine($"正常上报,上报总数:{list.Count},条码:{string.Join(";", list.Select(d => d.Code))}");

                    //扫描成功，修改结果状态
                    if (results != null && results.Length > 0)
                    {
                        // After the results are sorted, the timer is told to fire again at once,
                        // so a queue longer than BatchSize drains without waiting a full period.
                        _ExecUploadResultNew(list, results);
                        //强制定时器检查变化，即时上传
                        _timer.SetNext(-1);
                    }
                }
                else
                {
                    // Raised on every idle tick with empty arrays.
                    RaiseChange(BillStatus.Finish, new BillModel[0], new BillResult[0]);
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                XTrace.WriteLine($"接口调用异常,上报总数:{list.Count},条码:{string.Join(";", list.Select(d => d.Code))}");

                string err = "接口调用异常";
                // Socket errors get the fixed text; any other error shows the message of the
                // exception returned by GetTrue.
                if (!(ex.GetTrue() is SocketException)) err = ex.GetTrue().Message;

                //异常放在总备份队列中
                lock (_BackupQueue)
                {
                    // The failed batch is re-queued by DoLoadError on its next tick; nothing is
                    // removed from the runtime store on this path.
                    _BackupQueue.AddRange(list);
                }

                BackUpDiskService.AddFailed(list);
                // Each bill gets an Error result with its own Id, Code and Kind, so the handler
                // can pair results with bills as it does for server results.
                var ret_err = list.Select(s => new BillResult
                {
                    Id = s.Id,
                    Code = s.Code,
                    Kind = s.Kind,
                    Result = ResultKinds.Error,
                    Message = err
                }).ToArray();
                RaiseChange(BillStatus.Failed, list.ToArray(), ret_err);
            }

            sw.Stop();
            // TraceCost runs only when a batch was attempted; on the success path the watch was
            // already stopped after the post, so result handling is not counted.
            if (list.Count > 0) TraceCost?.Invoke("Http", (Int32)sw.ElapsedMilliseconds, "Http_DoUpload");

        }

        /// <summary>
        /// Merges each bill with its result into a BillView; matching here compares Code
        /// case-sensitively, unlike _ExecUploadResultNew, and a bill with no match keeps only its
        /// own fields.
        /// </summary>
        private void BackupResults(IList<BillModel> list, IList<BillResult> results)
        {
            var nlist = new List<BillModel>();
            foreach (var item in list)
            {
                var view = new BillView();
                view.Copy(item);
                var stat = results.FirstOrDefault(e => e.Id == item.Id && e.Code == item.Code);
                if (stat != null)
                {
                    view.Copy(stat);
                }
                nlist.Add(view);
            }

            BackUpDiskService.AddBackupTwo(nlist);
        }

        /// <summary>加入扫描队列</summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public Boolean AddToQueue(params BillModel[] models)
        {
            // A null array throws, but null elements are simply removed by the filter below.
            if (models == null) throw new ArgumentNullException(nameof(models));

            // Rejected bills are logged by the check and dropped, and the method still returns
            // true.
            models = models.Where(e => _CheckBillModel(e)).ToArray();

            InitTimer();
            // Blocks the caller until the restore finishes; the task catches its own exceptions,
            // so this wait does not rethrow them.
            _loadTask.Wait();
            try
            {
                // If saving fails, the error is logged and the bills are still queued, so they
                // upload from memory only.
                _runtime.Add(models);
                BackUpDiskService.AddBackup(models);
            }
            catch (Exception e)
            {
                XTrace.WriteException(e);
            }

            foreach (var model in models)
            {
                _ReadyQueue.Enqueue(model);
            }

            var msg = string.Join(",", models.Select(d => d.Code));
            XTrace.WriteLine($"重新保存到工作队列,总数:{models.Length},条码:{msg}");
            InitTimer();

            // With periods under 1000 ms the upload runs at once; otherwise the bills wait for the
            // next tick.
            if (ProcessPeriod < 1000) _timer.SetNext(-1);

            return true;
        }

        /// <summary>清空扫描队列</summary>
        public void Clear()
        {
            // 清空内存队列（仅在上传业务完全迁移到服务端后，才允许调用本方法）
            _ReadyQueue = new ConcurrentQueue<BillModel>();
        }

        /// <summary>获取扫描队列中单号数</summary>
        /// <returns></returns>
        public Int32 Count()
        {
            // Counts only the ready queue, not the bills waiting in _BackupQueue.
            return _ReadyQueue.Count;
        }

        /// <summary>获取最后的定时器的执行时间</summary>
        /// <returns></returns>
        public DateTime GetLastTimerRunTime()
        {
            return LastTimerRunTime;
        }

        private void RaiseChange(BillStatus status, BillModel[] bills, BillResult[] results)
        {
            // The handler runs on a pool thread, so DoUpload never waits for it, and events from
            // close ticks may be handled in any order.
            ThreadPoolX.QueueUserWorkItem(() => ResultHandler?.ProcessResult(status, bills, results));
        }
        #endregion

        #region IAsync成员

        // 当前上传缓存
        private void DoLoadRuntime()
        {
            IList<BillModel> list = _runtime.FindAll();
            if(list == null) list = new List<BillModel>();
            XTrace.WriteLine("初始化运行数据 {0} 条", list.Count);

            var dt = DateTime.Now;
            var dic = new HashSet<String>();
            var items = new List<BillModel>();
            foreach (var item in list)
            {
                // A bill is kept only if it has a code, is under 3 days old by Time, passes
                // validation and has a unique key; of any duplicates, the first read wins.
                if(item == null || string.IsNullOrWhiteSpace(item.Code)) continue;
                if (item.Time.AddDays(3) < dt) continue; //3天有效
                if (!_CheckBillModel(item, false)) continue; //规则判断
                var key = UOKTools.GetUniqueKey(item);
                if (dic.Contains(key)) continue;

                dic.Add(key);
                // Restored bills get fresh ids so they cannot clash with ids handed out to bills
                // queued later.
                item.Id = CreateId();
                items.Add(item);
            }
            // Kept bills are written back after this Remove call, carrying their new ids.
            _runtime.Remove();

            if (!items.Any())
            {
                XTrace.WriteLine("初始化运行数据成功，有效数量：{0}", items.Count);
                return;
            }

            XTrace.WriteLine("准备初始化运行数据，数量{0}", items.Count);
            // 重新保存到运行数据
            _runtime.Add(items);
            XTrace.WriteLine("保存运行数据成功，数量{0}", items.Count);

            foreach (var model in items)
            {
                _ReadyQueue.Enqueue(model);
            }
            XTrace.WriteLine("已加入待上传，数量{0}", items.Count);
        }

        private void DoLoadError(Object state)
        {
            BillModel[] bills;
            lock (_BackupQueue)
            {
                // The list is copied and cleared under the lock, so failed uploads can keep adding
                // to it while these bills are checked and queued.
                bills = _BackupQueue.ToArray();
                _BackupQueue.Clear();
            }
            // Bills are checked again, and those that now fail are dropped; the rest keep their
            // ids.
            bills = bills.Where(e => _CheckBillModel(e)).ToArray();
            if (bills.Length == 0)
                return;
            XTrace.WriteLine("重新上传历史网络异常数据, 总数:{0}", bills.Length);

            foreach (var model in bills)
            {
                _ReadyQueue.Enqueue(model);
            }
        }
        #endregion

        #region 业务

        public BillDb GetDb()
        {
            return _runtime;
        }

        public BillModel[] GetExportData()
        {
            // A snapshot of waiting bills; a batch that is in the middle of a post is in neither
            // queue and is not exported.
            BillModel[] list = _ReadyQueue.ToArray();
            var ls = new List<BillModel>();
            lock (_BackupQueue)
            {
                XTrace.WriteLine($"导出运行数据: {list.Length}, 异常数据:{_BackupQueue.Count}");

                ls.AddRange(list);
                if (_BackupQueue.Any()) ls.AddRange(_BackupQueue);
            }

            return ls.ToArray();
        }

        /// <summary>
        /// Matches each result to a posted bill by Id and case-insensitive Code. Ok, SLX and CZD
        /// count as success; Warning and Error as final failures; Retry as a failure to send again.
        /// For example, three results Ok, Error and Retry give rlist two bills, syslist one,
        /// backupList two and nlist one. Results of any other kind add nothing.
        /// </summary>
        private void _ExecUploadResultNew(List<BillModel> list, BillResult[] results)
        {
            var sw = Stopwatch.StartNew();
            try
            {
                var rlist = new List<BillModel>();
                var nlist = new List<BillModel>();
                var brlist = new List<BillResult>();
                var syslist = new List<BillModel>();
                var brresultlist = new List<BillResult>();
                var backupList = new List<BillModel>();
                foreach (var item in results)
                {
                    // e is null when no posted bill matches; the result still reaches the handler
                    // in the result arrays, but no bill is moved.
                    var e = list.FirstOrDefault(d => d.Id == item.Id && d.Code.EqualIgnoreCase(item.Code));
                    var res = item.Result;

                    if (res == ResultKinds.Ok || res == ResultKinds.SLX || res == ResultKinds.CZD)
                    {
                        brlist.Add(item);
                        if (e != null)
                        {
                            //只有成功了的才进入备份队列
                            syslist.Add(e);
                            rlist.Add(e);
                        }
                    }
                    else if (res == ResultKinds.Warning || res == ResultKinds.Error || res == ResultKinds.Retry)
                    {
                        brresultlist.Add(item);
                        if (e != null)
                        {
                            backupList.Add(e); // 进入备份队列
                            if (item.Result == ResultKinds.Retry)
                            {
                                //异常队列
                                nlist.Add(e);
                            }
                            else
                            {
                                rlist.Add(e);
                            }
                        }
                    }
                }

                if (rlist.Any())
                {
                    if (!GlobalCfg.RuntimeCsvRowFlag) //非纯csv方式上传，点击成功按钮时，才移除
                    {
                        // Only final results (success, Warning or Error) are removed; Retry bills
                        // stay stored and go back through _BackupQueue.
                        _runtime.Remove(rlist);
                    }
                }

                if (syslist.Any())
                {
                    // brlist also holds results with no matching bill, so the result array can be
                    // longer than the bill array.
                    BackupResults(syslist, brlist);
                    UOKTools.Save(syslist);
                    RaiseChange(BillStatus.Success, syslist.ToArray(), brlist.ToArray());
                }

                if (backupList.Any())
                {
                    //异常数据放到可读写CSV
                    BackUpDiskService.AddFailed(backupList);
                    RaiseChange(BillStatus.Failed, backupList.ToArray(), brresultlist.ToArray());
                }

                if (nlist.Any())
                {
                    lock (_BackupQueue)
                    {
                        _BackupQueue.AddRange(nlist); //并进入异常处理队列
                    }
                }
            }
            finally
            {
                sw.Stop();
                if (sw.ElapsedMilliseconds > 500)
                    XTrace.WriteLine($"上传结果处理耗时过长：{sw.ElapsedMilliseconds}");
            }
        }

        /// <summary>
        /// Changes the model as it checks: Code is trimmed and has characters replaced, so the
        /// posted code may differ from the code as scanned.
        /// </summary>
        private Boolean _CheckBillModel(BillModel model, Boolean writeLog = true)
        {
            if (model == null) return false;

            var msg = string.Empty;
            var ok = true;
            model.Code = model.Code?.Trim();
            // 基本验证
            if (string.IsNullOrEmpty(model.Code) || model.Time.Year < 2000 || model.Kind <= 0 || model.Kind > ScanKinds.RemoteCharge)
            {
                msg = $"基本验证，不满足要求数据：" + JsonHelper.ToJson(model, false);
                ok = false;
            }
            else
            {
                model.Code = InputTBXHelper.ReplaceUnsafeCharacter(model.Code);
                // When no rules are available from the factory, every bill is rejected.
                if (BaseDataSyncService.GetRegexByFactory(_Factory))
                {
                    var check = BaseDataUtil.CheckBillRules2(model.Code, GlobalCfg.Regex);
                    if (!check.Item1)
                    {
                        msg = $"基础校验不通过，不满足要求数据：" + JsonHelper.ToJson(model, false);
                        ok = false;
                    }

                    // If both checks fail, this message replaces the first one.
                    if (!check.Item2)
                    {
                        msg = $"规则校验不通过，不满足要求数据：" + JsonHelper.ToJson(model, false);
                        ok = false;
                    }
                }
                else
                {
                    msg = $"获取运单规则错误，当前客户端库中无运单规则：" + JsonHelper.ToJson(model, false);
                    ok = false;
                }
            }

            if (!ok)
            {
                // Walks the caller frames from index 1, skipping this method, and stops at the
                // first frame without an IL offset; each name is followed by an extra blank line.
                var stack = new StackTrace();
                var frames = stack.GetFrames();
                var sb = new StringBuilder();
                for (int i = 1; i < frames.Length; i++)
                {
                    if (frames[i].GetILOffset() == -1)
                        break; // Call from external code.
                    var methodName = frames[i].GetMethod().Name;
                    sb.AppendLine(methodName + "\r\n");
                }

                XTrace.WriteLine(msg + sb.ToString());
            }

            return ok;
        }

        #endregion

    }
}
