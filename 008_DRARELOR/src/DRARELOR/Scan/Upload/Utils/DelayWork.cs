/*
 * Runs an action on the caller's dispatcher thread after a delay: DoWork captures the current
 * dispatcher and starts DoWorkAsync asynchronously, which waits on a worker thread and then queues
 * the action to that dispatcher.
 */
using System;
using System.Windows.Threading;
using System.Threading;
using System.Runtime.CompilerServices;

namespace DRARELOR.Scan.Upload.Utils
{
    public class DelayWork
    {
        /// <summary>
        /// 操作继续执行(当20秒后不多会继续操作,如20秒后查看还未刷出,则不会在处理).
        /// 需要注意的是，虽然是后台执行，但是此方法调用后不能关闭窗口
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DoWork(Action action, int millisecond = 20000)
        {
            new Action<Dispatcher, Action, int>(DoWorkAsync).BeginInvoke(Dispatcher.CurrentDispatcher, action, millisecond, null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DoWorkAsync(Dispatcher dispatcher, Action action, int millisecond)
        {
            // The sleep blocks only the worker thread, so the dispatcher thread stays responsive.
            Thread.Sleep(millisecond);
            dispatcher.BeginInvoke(action);
        }
    }
}
