/*
 * Runs the form's print work off a background polling loop and can also run it directly. A worker
 * loop checks the shared printstatus flag under testLock and, when it is set, marshals DoPrint
 * onto the form's thread before clearing the flag. DoPrint reads the configured bag print mode and
 * either hands the work to a dedicated printThread or runs CreateBigPrintData inline under the
 * same lock. A batch status update runs UpdateDrarelorPrintBillState through a task and blocks
 * until its result list is ready.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DRARELOR.KDGJModel.CS;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using DRARELOR.KDGJModel.CS.Local;
using System.Threading;
using DRARELOR.KDGJPrint.Model;
using System.Threading.Tasks;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmLocalPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        #region 重构主动打印面单数据
        /// <summary>
        /// Guards printstatus and, in StartNewPrintThread, serializes inline CreateBigPrintData
        /// runs.
        /// </summary>
        object testLock = new object();
        bool printstatus = false;
        public void AnotherThreadPrint()
        {
            while (true)
            {
                try
                {
                    // The wait happens outside testLock, which is held only to read or clear
                    // printstatus. A pending request is picked up at most once per
                    // threadNextPrintTime interval.
                    Thread.Sleep(KDGJModel.CS.WpfUser.GlobalStatic.threadNextPrintTime);
                    bool pending;
                    lock (testLock)
                    {
                        pending = printstatus;
                    }
                    if (pending)
                    {
                        // Invoke is synchronous, so the flag is cleared only after DoPrint has
                        // returned on the form's thread. A request set while DoPrint runs is
                        // cleared too and is not printed a second time.
                        this.Invoke(new DelPrint(DoPrint), new object[] { true });
                        lock (testLock)
                        {
                            printstatus = false;
                        }
                    }
                }
                catch (Exception aEx)
                {
                    // Errors are logged and the loop keeps polling, so this method never returns.
                    LogUtil.Writelog(aEx);
                }
            }
        }

        private delegate void DelPrint(object p0);

        private void DoPrint(object autoPrint)
        {
            // A null argument is treated as a manual print. int.Parse below throws if BagPrintWay
            // is not numeric.
            if (autoPrint == null) autoPrint = false;
            //判断是否开启新的打印线程
            if (int.Parse(PrintSettingUtil.BagPrintWay) == (int)ENUM_PRINT_WAY.BIGCOUNT)
            {
                StartPrintThread(bool.Parse(autoPrint.ToString()));
            }
            else
            {
                StartNewPrintThread((bool)autoPrint);
            }
        }

        Thread printThread;
        private void StartPrintThread(bool autoPrint)
        {
            //定时关闭线程
            try
            {
                if (printThread != null)
                {
                    try
                    {
                        EventWaitHandle waitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
                        RegisteredWaitHandle registeredWait = null;
                        // The wait handle is never signalled, so the one-shot callback fires on a
                        // pool thread only when the 5000 ms timeout expires. The cleanup of the
                        // old thread is therefore deferred, and this call does not wait for it.
                        registeredWait = ThreadPool.RegisterWaitForSingleObject(
                        waitHandle, new WaitOrTimerCallback((_obj, _tod) =>
                            {
                                try
                                {
                                    // Join with no timeout blocks the pool thread until the
                                    // running print work finishes.
                                    printThread.Join();//停止
                                    if (printThread.IsAlive)
                                    {
                                        printThread.Abort();
                                        int milliseconds = 5000;
                                        while (printThread.IsAlive && milliseconds >= 0)
                                        {
                                            milliseconds -= 100;
                                            Thread.Sleep(100);
                                        }
                                        printThread.Join(5000);//结束
                                        Thread.Sleep(500);
                                        if (!printThread.IsAlive)
                                        {
                                            printThread = null;
                                        }
                                    }
                                }
                                catch (Exception aT)
                                {
                                    LogUtil.Writelog(aT);
                                }
                                finally
                                {
                                    // registeredWait may still be null if the callback fires
                                    // before the assignment above completes.
                                    if (registeredWait != null) registeredWait.Unregister(null);
                                    waitHandle.Dispose();
                                }
                            }), "Thread Print", 5 * 1000, true);

                    }
                    catch (Exception aA)
                    {
                        LogUtil.Writelog(aA);
                    }
                }
                // When an earlier thread exists, the field is usually still set here because
                // cleanup is deferred. In that case no new thread starts unless an earlier
                // callback has already nulled the field.
                if (printThread == null)//第一次不进入
                {
                    printThread = new Thread(() => CreateBigPrintData(autoPrint));
                    printThread.Start();
                }
            }
            catch (Exception aEx)
            {
                LogUtil.Writelog(aEx);
            }
        }

        private void StartNewPrintThread(bool autoPrint)
        {
            lock (testLock)
            {
                // Runs on the caller's thread, which is the form's thread when reached through
                // Invoke. The lock makes these runs wait for one another.
                CreateBigPrintData(autoPrint);
            }
        }

        #endregion

        public bool UpdatePrintStatusForBatch(List<DrarelorPrintBillEntity> selectList)
        {
            // The copy is passed to the task as its state object. The update itself reads
            // selectList.
            var t = new List<DrarelorPrintBillEntity>(selectList);
            Task<Task<List<KDGJModel.CS.Local.LocalresponseModel.result>>> task = DoTask(selectList,t);
           // The inner task is already complete when it is returned, so this line blocks only
           // until the outer task ends. It is true when at least one result comes back, and any
           // exception from the update surfaces here as an AggregateException.
           return task.Result.Result.Count()>0;  
        }


        private Task<Task<List<KDGJModel.CS.Local.LocalresponseModel.result>>> DoTask(List<DrarelorPrintBillEntity> selectList,List<DrarelorPrintBillEntity> t)
        {
            bool flag = false;
            string meg = null;
            Task<Task<List<KDGJModel.CS.Local.LocalresponseModel.result>>> task = Task.Factory.StartNew((ls) =>
            {
                TaskCompletionSource<List<KDGJModel.CS.Local.LocalresponseModel.result>> tcs = new TaskCompletionSource<List<KDGJModel.CS.Local.LocalresponseModel.result>>();
                // The flag and message outputs are assigned but never returned to the caller.
                tcs.SetResult(UpdateDrarelorPrintBillState(selectList,out flag,out meg));                
                return tcs.Task;
            }, t);
            return task;
        }


    }
}
