using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>限制并发数的任务调度器</summary>
    public class ConcurrencyLevelTaskScheduler : TaskScheduler
    {
        private readonly LinkedList<Task> _tasks = new LinkedList<Task>();
        private readonly int _maxLevel;
        private int _running;

        public ConcurrencyLevelTaskScheduler(int maxLevel) => _maxLevel = maxLevel < 1 ? 1 : maxLevel;

        public override int MaximumConcurrencyLevel => _maxLevel;

        protected override void QueueTask(Task task)
        {
            lock (_tasks)
            {
                _tasks.AddLast(task);
                if (_running >= _maxLevel) return;
                _running++;
            }
            ThreadPool.UnsafeQueueUserWorkItem(_ => Drain(), null);
        }

        private void Drain()
        {
            while (true)
            {
                Task item;
                lock (_tasks)
                {
                    if (_tasks.Count == 0) { _running--; return; }
                    item = _tasks.First.Value;
                    _tasks.RemoveFirst();
                }
                TryExecuteTask(item);
            }
        }

        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued) => false;

        protected override IEnumerable<Task> GetScheduledTasks()
        {
            lock (_tasks) return _tasks.ToArray();
        }
    }
}
