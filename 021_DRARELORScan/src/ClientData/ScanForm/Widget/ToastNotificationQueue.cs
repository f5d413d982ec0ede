/*
 * Feeds toasts from any thread through one static queue. The type initializer starts a background
 * STA thread that runs a Windows Forms message loop, then starts a 50 ms thread-pool timer. Each
 * tick takes at most one queued item and posts the creation and display of its toast to that
 * thread, so all toasts share one UI thread.
 */
using CxFlatUI;
using System;
using System.Collections.Concurrent;
using System.Timers;

namespace DRARELOR.Scan.ClientData.ScanForm.Widget
{
    public class ToastNotificationQueue
    {
        private static readonly ConcurrentQueue<NotificationInfo> NotificationInfos = new ConcurrentQueue<NotificationInfo>();
        private static object locks = new object();
        private static System.Timers.Timer queueTimer;
        private static int m_executing = 0;
        private static System.Threading.SynchronizationContext toastContext;

        static ToastNotificationQueue()
        {
            InitTimer();
        }


        private static void InitTimer()
        {
            if (queueTimer == null)
            {
                lock (locks)
                {
                    if (queueTimer == null)
                    {
                        // The UI thread starts before the timer, so toastContext is set before any
                        // tick posts to it.
                        StartToastThread();
                        queueTimer = new System.Timers.Timer();
                        queueTimer.Interval = 50; // 50毫秒
                        queueTimer.Elapsed += QueueTimer_Tick;

                        queueTimer.Start();
                    }
                }
            }

        }

        private static void StartToastThread()
        {
            // The caller blocks on this event until the new thread has stored its context.
            using (var ready = new System.Threading.ManualResetEvent(false))
            {
                var thread = new System.Threading.Thread(() =>
                {
                    toastContext = new System.Windows.Forms.WindowsFormsSynchronizationContext();
                    System.Threading.SynchronizationContext.SetSynchronizationContext(toastContext);
                    ready.Set();
                    System.Windows.Forms.Application.Run();
                });
                thread.IsBackground = true;
                // Windows Forms needs a single-threaded apartment; as a background thread, this
                // thread does not keep the process alive.
                thread.SetApartmentState(System.Threading.ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
        }

        private static void QueueTimer_Tick(object sender, EventArgs e)
        {
            excuteDequeue();

        }

        #region #对消息管理队列加入信息

        public static void AddNotification(NotificationInfo notificationInfo)
        {
            NotificationInfos.Enqueue(notificationInfo);
        }

        /// <summary>
        /// CompareExchange sets the flag only if it was 0 and returns the old value, so a tick that
        /// overlaps a running one returns at once.
        /// </summary>
        private static void excuteDequeue()
        {
            // 加锁，
            if (System.Threading.Interlocked.CompareExchange(ref m_executing, 1, 0) != 0)
            {
                return;
            }
            try
            {
                NotificationInfo notificationInfo = null;
                if (NotificationInfos.TryDequeue(out notificationInfo))
                {
                    // Post returns immediately, so the flag covers only the dequeue and the
                    // hand-off. A MaxNumber of zero or less leaves the toast's own cap of 3.
                    toastContext.Post(state =>
                    {
                        ToastNotification toastNotification = new ToastNotification(notificationInfo.Title, notificationInfo.Body, notificationInfo.Duration, FormAnimator.AnimationMethod.Slide, FormAnimator.AnimationDirection.Down);
                        if (notificationInfo.MaxNumber > 0)
                        {
                            toastNotification.MaxNumber = notificationInfo.MaxNumber;
                        }
                        toastNotification.ShowCloseButton = true;
                        toastNotification.Show();
                    }, null);
                }
            }
            finally
            {
                System.Threading.Interlocked.Exchange(ref m_executing, 0);
            }
        }
        #endregion
    }
}
