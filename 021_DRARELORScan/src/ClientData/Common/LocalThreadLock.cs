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
        private static readonly Dictionary<string, int> threadIdCollection = new Dictionary<string, int>();
        private static int currentThreadId = 0;

        /// <summary>
        /// locktimeout is in milliseconds and bounds the spin; the default 3000 allows about 600
        /// waits of 5 ms.
        /// </summary>
        public LocalThreadLock(string key, int locktimeout = 3000)
        {
            lockKey = key;
            expireTime = locktimeout;
        }

        /// <summary>
        /// Returns true only when the key was absent at the final check. A second call from the
        /// thread that already holds the key also returns false, because the key is still present.
        /// </summary>
        public bool AcquireLock()
        {
            bool flag = false;
            lock (locker)
            {
                var currThreadId = Thread.CurrentThread.ManagedThreadId;
                int threadId;
                var spinTimeout = 0;
                // The spin runs while the static locker is held, so other threads calling
                // AcquireLock queue behind it.
                while (threadIdCollection.TryGetValue(lockKey, out threadId) && threadId != currThreadId)
                {
                    spinTimeout += 5;
                    if (spinTimeout > expireTime)    //超过自旋最大值时间
                    {
                        break;                              //跳出自旋，直接返回失败
                    }
                    Thread.Sleep(5);
                }
                if (!threadIdCollection.ContainsKey(lockKey))
                {
                    currentThreadId = currThreadId;
                    threadIdCollection.Add(lockKey, currentThreadId);
                    flag = true;
                }
            }
            return flag;
        }

        public void ReleaseLock()
        {
            if (threadIdCollection.ContainsValue(currentThreadId))
            {
                threadIdCollection.Remove(lockKey);
            }
        }

        ~LocalThreadLock()
        {
            Dispose();
        }

        /// <summary>
        /// Dispose and the finalizer both route here, so a lock taken in a using block is released
        /// at its end.
        /// </summary>
        public void Dispose()
        {
            ReleaseLock();
        }
    }
}
