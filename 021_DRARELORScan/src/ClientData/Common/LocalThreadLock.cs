/*
 * A named lock inside one process, keyed by string. A static dictionary records which managed
 * thread holds each key, and every read or write of it goes through one static monitor.
 * AcquireLock waits in passes of up to 5 ms until the key is free or the timeout budget runs out.
 * ReleaseLock, Dispose and the finalizer remove the key only when this instance was the one that
 * added it.
 */
namespace DRARELOR.Scan.ClientData.Common
{
    using System.Collections.Generic;
    using System.Threading;
    using System;

    /// <summary>本地线程锁</summary>
    public sealed class LocalThreadLock : IDisposable
    {
        private readonly string lockKey;
        private readonly int expireTime;
        private static readonly object locker = new object();
        /// <summary>
        /// Maps each held key to the id of the thread that took it. It is shared by every instance,
        /// so two instances built with the same key compete for it.
        /// </summary>
        private static readonly Dictionary<string, int> threadIdCollection = new Dictionary<string, int>();
        private static int currentThreadId = 0;
        /// <summary>
        /// Per-instance flag, so that releasing removes only a key this instance added and never
        /// one held by another instance.
        /// </summary>
        private bool acquired;

        public LocalThreadLock(string key, int locktimeout = 3000)
        {
            lockKey = key;
            expireTime = locktimeout;
        }

        /// <summary>
        /// Returns true only when this call added the key. The counter rises by 5 each pass, and
        /// the loop gives up once the counter exceeds expireTime. With the default 3000 that allows
        /// 600 waits before failing.
        /// </summary>
        public bool AcquireLock()
        {
            bool flag = false;
            lock (locker)
            {
                var currThreadId = Thread.CurrentThread.ManagedThreadId;
                int threadId;
                var spinTimeout = 0;
                // The spin waits on the static locker, releasing it between checks so the
                // holder can release the key.
                while (threadIdCollection.TryGetValue(lockKey, out threadId) && threadId != currThreadId)
                {
                    spinTimeout += 5;
                    if (spinTimeout > expireTime)    //超过自旋最大值时间
                    {
                        break;                              //跳出自旋，直接返回失败
                    }
                    // Nothing in the class calls Pulse on locker, so each wait ends by its 5 ms
                    // timeout.
                    Monitor.Wait(locker, 5);
                }
                // After a timeout the key is usually still present, so this check fails and false
                // is returned. The check also catches a key that was freed during the last wait.
                if (!threadIdCollection.ContainsKey(lockKey))
                {
                    currentThreadId = currThreadId;
                    threadIdCollection.Add(lockKey, currentThreadId);
                    flag = true;
                    acquired = true;
                }
            }
            return flag;
        }

        public void ReleaseLock()
        {
            lock (locker)
            {
                if (acquired)
                {
                    threadIdCollection.Remove(lockKey);
                    acquired = false;
                }
            }
        }

        /// <summary>
        /// Releases the key if the instance was dropped without Dispose. It takes the static lock
        /// on the finalizer thread.
        /// </summary>
        ~LocalThreadLock()
        {
            Dispose();
        }

        /// <summary>
        /// Lets callers wrap AcquireLock in a using block so the key is released even when an
        /// exception is thrown. Calling it again does nothing, because acquired has already been
        /// cleared.
        /// </summary>
        public void Dispose()
        {
            ReleaseLock();
            GC.SuppressFinalize(this);
        }
    }
}
