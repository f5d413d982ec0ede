/*
 * Holds the scan rows shown in the client in one in-memory list and keeps four running totals
 * (ready, success, fail, intercepted) in step as rows are added, have results applied, are removed
 * or are reset. Rows enter through Add, change status mainly through Apply, and leave through
 * Remove or through RemoveTimeout, which a background timer started in the constructor runs every
 * 3 seconds. Changes to the list and the counters go through one static lock. An intercepted row
 * is counted in both the intercepted and the success totals, so every path that adds or removes
 * one moves both. GetView and ExportData hand the rows to the UI and to a CSV file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARELOR.Scan.Models;
using System.Windows.Forms;
using NewLife.Log;
using NewLife.Threading;
using System.Threading;
using DRARELOR.Scan.ClientData.Common.csvHelper;
using Setting2 = DRARELOR.Scan.Client.Setting2;

namespace DRARELOR.Scan.Client.Services
{
    /// <summary>
    /// 数据服务
    /// </summary>
    public class DataService
    {
        #region fields
        /// <summary>
        /// Static, so every DataService instance shares this one lock, and the double-checked timer
        /// setup uses it too.
        /// </summary>
        private static object locks = new object();
        private readonly List<BillView> _Data = new List<BillView>();
        private int _Ready = 0; // 准备
        private int _Success = 0; // 成功
        private int _Fail = 0; // 失败
        private int _Fatal = 0; // 拦截
        private int _SuccessExpire = 5; // 成功数据过期时间，5秒自动清除 
        private int _PrimaryExpire = 300; // 主动结果数据过期时间，5分钟自动清除
        /// <summary>系统设置2</summary>
        private Setting2 setting2;
        #endregion

        #region properties
        /// <summary>
        /// The four counters change only through the methods below; only ResetCount sets them back
        /// to zero.
        /// </summary>
        public int Ready { get { return this._Ready; } }
        public int Success { get { return this._Success; } }
        public int Fail { get { return this._Fail; } }
        public int Fatal { get { return this._Fatal; } }
        /// <summary>成功数据过期时间，默认5秒</summary>
        public int SuccessExpire { get { return this._SuccessExpire; } set { this._SuccessExpire = value; } }
        /// <summary>主动结果数据过期时间，默认300秒/5分钟</summary>
        public int PrimaryExpire { get { return this._PrimaryExpire; } set { this._PrimaryExpire = value; } }
        #endregion

        public DataService()
        {
            // The timer's first tick comes 3000 ms after this call, and RemoveTimeout reads
            // setting2, which is assigned on the next line.
            this.InitTimer();
            this.setting2 = Setting2.Current;
        }

        /// <summary>
        /// 获取totalCount
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            // Counts every stored row, including rows with IsStatistics false that the four
            // counters leave out.
            return _Data.Count;
        }

        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="view"></param>
        public void Add(BillView view)
        {
            // A null row is rejected before the lock, so the list never holds null from this
            // overload.
            if (view == null) throw new ArgumentNullException("view");

            // The row is stored even when it is not counted; only the counter update depends on
            // IsStatistics and Status.
            lock (locks)
            {
                _Data.Add(view);

                // 有些数据是不需要统计的，比如电话不拆分
                if (!view.IsStatistics) return;

                // 统计
                if (view.Status == BillStatus.Fail)
                    Interlocked.Increment(ref _Fail);
                else if (view.Status == BillStatus.Success)
                    Interlocked.Increment(ref _Success);
                else
                    Interlocked.Increment(ref _Ready);
            }
        }

        /// <summary>
        /// 添加拦截数据,调整拦截总数加1，成功总数加1
        /// </summary>
        public void AddFatalData()
        {
            // Both totals rise together, matching the Fatal case of Remove, which lowers both; no
            // row is stored here.
            lock (locks)
            {
                Interlocked.Increment(ref _Fatal);
                Interlocked.Increment(ref _Success);
            }
        }

        /// <summary>
        /// 添加数据，批量
        /// </summary>
        /// <param name="views"></param>
        public void Add(IList<BillView> views)
        {
            if (views == null) throw new ArgumentNullException("views");

            lock (locks)
            {
                // Null entries are dropped silently instead of throwing, unlike the single-row
                // Add.
                this._Data.AddRange(views.Where(d => d != null));

                // Every non-null counted row is added to Ready whatever its Status, so a batch of
                // 3 counted rows and 1 null adds 3 to Ready.
                Interlocked.Add(ref _Ready, views.Count(d => d != null && d.IsStatistics));
            }
        }

        /// <summary>
        /// 更新数据状态与消息
        /// </summary>
        /// <param name="item"></param>
        public void Update(BillView item)
        {
            if (item == null) throw new ArgumentNullException("item");

            lock (locks)
            {
                // Matches by Id, not by reference; if no row has that Id the update is ignored.
                // Counters are not touched, so a status carried in by Copy is not reflected in the
                // totals.
                var exist = _Data.FirstOrDefault(view => view.Id == item.Id);
                if (exist != null) exist.Copy(item);
            }
        }

        /// <summary>
        /// 移除指定数据
        ///     这是内存队列，一般不会有一次性删除多个的逻辑，所以不提供批量删除
        /// </summary>
        /// <param name="view">要删除的数据</param>
        public void Remove(BillView view)
        {
            if (view == null) throw new ArgumentNullException("view");

            lock (locks)
            {
                // A row that is not in the list changes nothing, so removing the same row twice
                // lowers a counter only once.
                if (!_Data.Remove(view)) return;
                if (!view.IsStatistics) return;

                switch (view.Status)
                {
                    case BillStatus.Ready:
                        // Each decrement is guarded so a total cannot fall below zero.
                        if (Ready > 0) _Ready--;
                        break;
                    case BillStatus.Success:
                        if (Success > 0) _Success--;
                        break;
                    case BillStatus.Fail:
                        if (Fail > 0) _Fail--;
                        break;
                    case BillStatus.Fatal:
                        // A Fatal row was counted in both Fatal and Success, so both are lowered;
                        // only Fatal is checked for zero.
                        if (Fatal > 0)
                        {
                            _Fatal--;
                            _Success--;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 重置计数
        /// </summary>
        public void ResetCount()
        {
            // Refuses while any counted row is still Ready, so totals for rows in flight are not
            // lost; nothing changes and the user is told why.
            if (Ready > 0)
            {
                MessageBox.Show("不能重置，还有单号正在处理", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }

            _Fail = 0;
            _Fatal = 0;
            _Success = 0;
            _Ready = 0;

            MessageBox.Show("重置成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        public void ExportData(string UserCode, string feature)
        {
            //检查是否有需要导出的数据
            if (this._Data == null || this._Data.Count == 0)
            {
                return;
            }
            // Cancelling the dialog returns without touching the rows.
            SaveFileDialog save = new SaveFileDialog();
            save.Title = "请选择导出位置";
            save.Filter = "CSV文件 (*.csv)|*.csv";
            save.FilterIndex = 1;
            save.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // The name is the feature text, the word for data, and a 14-digit local timestamp down
            // to the second; the filter adds the .csv extension.
            save.FileName = string.Format("{0}数据{1}", feature, DateTime.Now.ToString("yyyyMMddHHmmss"));
            DialogResult diaRe = save.ShowDialog();
            if (diaRe == DialogResult.OK)
            {
                try
                {
                    // Every row is stamped with the given user code before writing, and the stamp
                    // stays on the live rows after the export.
                    for (int i = 0; i < this._Data.Count; i++)
                    {
                        this._Data[i].UserCode = UserCode;
                    }
                    string path = save.FileName;
                    CsvFileUtility.SaveDataToCSVFile(this._Data, path);
                    MessageBox.Show("数据导出成功");

                    XTrace.WriteLine("导出调试数据：{0}[{1}]", path, this._Data.Count);
                }
                catch (Exception ex)
                {
                    // Any failure in stamping or writing is logged with the exception and shown as
                    // a generic warning.
                    XTrace.WriteLine("调试数据导出失败 {0}", ex);
                    MessageBox.Show("导出失败，数据被占用！", "警告", MessageBoxButtons.OK);
                    return;
                }
            }
        }

        /// <summary>
        /// 在数据中给所有指定ID的行应用指定状态
        /// </summary>
        /// <param name="status"></param>
        /// <param name="results"></param>
        /// <returns></returns>
        public Int32 Apply(BillStatus status, params BillResult[] results)
        {
            // Returns how many rows received the new status; rows whose Id is unknown are skipped
            // and not counted.
            Int32 count = 0;
            // Calling with no results returns 0 without taking the lock.
            if (!results.Any()) return count;

            lock (locks)
            {
                // Works on a snapshot taken under the lock; matched rows are live objects and are
                // modified in place.
                var datas = _Data.ToArray();
                if (!datas.Any()) return count;

                foreach (var item in results)
                {
                    var view = datas.FirstOrDefault(e => e.Id == item.Id);
                    if (view == null)
                    {
                        // Missing rows are logged except when applying Fail.
                        if (status != BillStatus.Fail)
                            XTrace.WriteLine("应用结果 {0} {1} 时，该数据不存在。", item.Code, status);
                        continue;
                    }

                    // 有些数据不统计，就不应用统计逻辑
                    if (!view.IsStatistics)
                    {
                        // Uncounted rows take the new status and the result data with no counter
                        // changes.
                        view.Status = status;
                        view.Copy(item);
                        count++;
                        continue;
                    }

                    // Each known transition moves one unit between totals. For example, Ready to
                    // Fatal lowers Ready by 1 and raises both Fatal and Success by 1; Fatal to
                    // Fail lowers Fatal and Success and raises Fail. Combinations not listed are
                    // only logged.
                    switch (status)
                    {
                        case BillStatus.Success: // 加载数据后默认是成功状态
                            if (view.Status == BillStatus.Ready)
                            {
                                Interlocked.Decrement(ref _Ready);
                                Interlocked.Increment(ref _Success);
                            }
                            else if (view.Status == BillStatus.Fail)
                            {
                                Interlocked.Decrement(ref _Fail);
                                Interlocked.Increment(ref _Success);
                            }
                            else
                            {
                                XTrace.WriteLine("应用结果 {0} {1} {2} 时，当前状态不管是其它的状态，请联系开发确认。", view.Status, status, item.Code);
                            }
                            break;
                        case BillStatus.Fail:
                            if (view.Status == BillStatus.Ready)
                            {
                                Interlocked.Decrement(ref _Ready);
                                Interlocked.Increment(ref _Fail);
                            }
                            else if (view.Status == BillStatus.Fatal)
                            {
                                Interlocked.Decrement(ref _Fatal);
                                Interlocked.Decrement(ref _Success);
                                Interlocked.Increment(ref _Fail);
                            }
                            else if (view.Status == BillStatus.Fail)
                            {
                                //修复推单失败但是不停止单号推送的问题
                            }
                            else
                            {
                                XTrace.WriteLine("应用结果 {0} {1} {2} 时，当前状态不管是其它的状态，请联系开发确认。", view.Status, status, item.Code);
                            }
                            break;
                        case BillStatus.Fatal:
                            if (view.Status == BillStatus.Ready)
                            {
                                Interlocked.Decrement(ref _Ready);
                                Interlocked.Increment(ref _Fatal);
                                Interlocked.Increment(ref _Success);
                            }
                            else if (view.Status == BillStatus.Fatal)
                            {
                                //重复的拦截数据，这是因为中转服务会重推数据
                            }
                            else if (view.Status == BillStatus.Fail)
                            {
                                Interlocked.Decrement(ref _Fail);
                                Interlocked.Increment(ref _Fatal);
                                Interlocked.Increment(ref _Success);
                            }
                            else
                            {
                                XTrace.WriteLine("应用结果 {0} {1} {2} 时，当前状态不管是其它的状态，请联系开发确认。", view.Status, status, item.Code);
                            }
                            break;
                        default:
                            XTrace.WriteLine("应用结果时，当前状态不管是其它的状态，请联系开发确认。当前状态{0},应用的状态{1},应用的单号{2}", view.Status, status, item.Code);
                            break;
                    }
                    // Runs for every matched counted row, including the logged unexpected
                    // transitions, so the row's status always ends as the applied one.
                    view.Status = status;
                    view.Copy(item);
                    count++;
                }

                return count;
            }
        }

        /// <summary>
        /// 移除超时数据
        /// </summary>
        public IList<BillView> RemoveTimeout()
        {
            // Returns the removed rows so a caller can act on them; the timer call ignores the
            // list.
            var list = new List<BillView>();

            // 成功数据默认5秒后清除；扫描成功数据不出现在界面
            var earliestSuccess = GlobalCfg.GetSystemCurrentDate().AddSeconds(-SuccessExpire);
            // SendFailed rows live PrimaryExpire seconds (300 by default) before removal.
            var earliestTimeout = GlobalCfg.GetSystemCurrentDate().AddSeconds(-PrimaryExpire);
            // Decode, Query and Warning rows live 3 days: 3 × 24 × 60 × 60 = 259,200 seconds.
            var twoDays = GlobalCfg.GetSystemCurrentDate().AddSeconds(-3 * 24 * 60 * 60);//配置数据，3天内有效
            // WarningDataPeriod is taken as minutes; a value of 10 gives 600 seconds for PreRoute
            // rows.
            var earliestQueryData = GlobalCfg.GetSystemCurrentDate().AddSeconds(-60 * setting2.WarningDataPeriod);

            BillView[] snapshot;
            lock (locks) snapshot = _Data.ToArray();

            foreach (var data in snapshot)
            {
                // 扫描是异步操作。
                // 1，可能在本地处理过程中，已收到接口结果
                // 2，可能已经发出，等待接口结果，现在移除，将导致接口返回时作废。
                // 3，可能发出后还未进入指定状态中，界面上状态在回退（成功转准备）
                if (data.Status == BillStatus.Success && data.Result == ResultKinds.Fetching && data.Time < earliestSuccess)
                    list.Add(data);
                else if (data.Result == ResultKinds.SendFailed)
                {
                    if (data.Time < earliestTimeout)
                        list.Add(data);
                }
                else if (data.Result == ResultKinds.PreRoute)
                {
                    if (data.Time < earliestQueryData)
                        list.Add(data);
                }
                else if (data.Result == ResultKinds.Decode || data.Result == ResultKinds.Query || data.Result == ResultKinds.Warning)
                {
                    if (data.Time < twoDays)
                        list.Add(data);
                }
            }

            // Rows are chosen from a snapshot without the lock; only the copy and the removal are locked.
            lock (locks)
            {
                // Removal here does not adjust the counters, unlike Remove.
                foreach (var viw in list)
                {
                    _Data.Remove(viw);
                }
            }

            return list;
        }

        /// <summary>
        /// 获取界面数据表格。倒序
        /// 此处一次性返回全量数据，然后让UI控件通过动态属性进行数据绑定
        /// </summary>
        /// <returns></returns>
        public IList<BillView> GetView()
        {
            // Copies to an array before sorting and returns a new list ordered by Id with the
            // highest first, so callers can hold it while the service keeps changing.
            return _Data.ToArray().OrderByDescending(e => e.Id).ToList();
        }

        #region timer
        /// <summary>
        /// Double-checked creation keeps one timer per instance. With Async set, each tick runs
        /// ClearData every 3000 ms after an initial 3000 ms.
        /// </summary>
        private void InitTimer()
        {
            if (_timer == null)
            {
                lock (locks)
                {
                    if (_timer == null)
                    {
                        _timer = new TimerX(ClearData, null, 3000, 3000) { Async = true };
                    }
                }
            }
        }

        /// <summary>
        /// The timer state argument is unused; the removed rows returned by RemoveTimeout are
        /// discarded.
        /// </summary>
        private void ClearData(object s)
        {
            this.RemoveTimeout();
        }
        #endregion
        private TimerX _timer;//清理数据使用
    }
}
