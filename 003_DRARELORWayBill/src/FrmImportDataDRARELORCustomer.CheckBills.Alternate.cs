/*
 * Checks imported waybill codes against the server on several background threads, recording a
 * per-code error for codes already entered on the server, codes already signed for, or batches hit
 * by a network failure. StartCheckBills splits the list into contiguous chunks and calls
 * StartCheckThread once per chunk, which registers a BillCheckTask in CheckBillManager and starts
 * a thread running CheckBillList. Each thread splits its chunk again into batches of about 50
 * codes and runs two server queries per batch. Threads share importErrors (locked on the list
 * itself) and BillCodeIndex (updated with Interlocked), and after every batch they queue RunImport
 * on the form's UI thread through BeginInvoke.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataDRARELORCustomer : BaseForm
    {
        /// <summary>
        /// Written by every worker thread; each add, search or message append on it happens inside
        /// lock on this list, and entries are keyed by the bill code with spaces removed so a code
        /// flagged twice gets one entry with appended messages.
        /// </summary>
        readonly List<ApplicationErrorInfo> importErrors = new List<ApplicationErrorInfo>();


        /// <summary>
        /// 用于线程间锁定
        /// </summary>
        public static object Obj;

        /// <summary>
        /// 用于检查导入快递单号是否已经签收的单号的集合
        /// </summary>
        public Hashtable CheckBillManager = null;

        /// <summary>
        /// 记录数据总条数
        /// </summary>
        public int BillCodeCount = 0;

        /// <summary>
        /// 记录数据索引
        /// </summary>
        public int BillCodeIndex = 0;

        /// <summary>
        /// Entry point for a check run: resets the progress counters, picks a thread count from the
        /// list size, and hands each thread a contiguous slice of the list.
        /// </summary>
        private void StartCheckBills(List<string> billCodeList)
        {
            // BillCodeIndex is advanced by the worker threads as batches finish, so together with
            // BillCodeCount it gives progress for this run.
            BillCodeIndex = 0;
            BillCodeCount = billCodeList.Count;
            if (billCodeList.Any())
            {
                // One thread per 50 codes, rounded up: 40 codes give 1, 120 give 3. When this
                // exceeds 5 it is replaced below: under 3000 codes it becomes 3 (400 codes give 8,
                // then 3), 3000 to 9999 give 5, and 10000 or more give 10.
                var threadcount = billCodeList.Count > 50 ? Convert.ToInt32(Math.Ceiling((decimal)billCodeList.Count / 50)) : 1;
                if (threadcount > 5)
                {
                    if (billCodeList.Count >= 3000)
                    {
                        threadcount = 5;
                        if (billCodeList.Count >= 10000)
                        {
                            threadcount = 10;
                        }
                    }
                    else
                    {
                        threadcount = 3;
                    }
                }
                //计算各个线程处理的数据量大小
                var splitindex = billCodeList.Count / threadcount;
                // Runs before any task is registered, because StartCheckThread indexes
                // CheckBillManager, which starts out null, and skips any key that already has a
                // task.
                ClearCheckBills();
                // Thread numbers run from 1 to threadcount and become part of each task's key in
                // CheckBillManager.
                for (var i = 1; i < threadcount + 1; i++)
                {
                    List<string> billCodes;
                    if (i == 1)
                    {
                        // Every slice takes splitindex + 1 codes, and slice i starts at (i - 1) *
                        // (splitindex + 1), so slices are contiguous and do not overlap; because
                        // splitindex is the rounded-down quotient, threadcount * (splitindex + 1)
                        // is larger than the list size and every code is covered. With 120 codes,
                        // 3 threads and splitindex 40, the slices are 0-40, 41-81 and 82-119.
                        billCodes = billCodeList.Skip((i - 1) * splitindex).Take(splitindex + 1).ToList();
                    }
                    else
                    {
                        billCodes = billCodeList.Skip((i - 1) * splitindex + i - 1).Take(splitindex + 1).ToList();
                    }
                    this.StartCheckThread(billCodes, i.ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// 另加单独线程处理
        /// </summary>
        /// <param name="billCodeList"></param>
        /// <param name="currentUserName"></param>
        private void StartCheckThread(List<string> billCodeList, string currentUserName)
        {
            // The key joins the logged-in user's code and the thread number that the caller passes
            // in currentUserName; if a task is already stored under that key, no thread is started
            // and this slice is not checked.
            var updateBillItem = this.CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + currentUserName] as BillCheckTask;
            if (updateBillItem == null)
            {
                // The second lookup inside the lock stops two callers that both saw no task from
                // each registering and starting one for the same key.
                lock (this)
                {
                    updateBillItem = this.CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + currentUserName] as BillCheckTask;
                    if (updateBillItem == null)
                    {
                        updateBillItem = new BillCheckTask();
                        this.CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + currentUserName] = updateBillItem;
                        updateBillItem.BillCodes = billCodeList;
                        updateBillItem.SetUserCode(BaseSystemInfo.UserInfo.Code + "---" + currentUserName);
                        // Thread(CheckBillList) uses the parameterized start, so the task object
                        // passed to Start on the next line reaches CheckBillList as its argument.
                        updateBillItem.SetThread(new Thread(CheckBillList) { Priority = ThreadPriority.Normal });
                        updateBillItem.GetThread().Start(updateBillItem);
                    }
                }
            }
        }

        /// <summary>
        /// 线程做事情
        /// </summary>
        /// <param name="updateBillItem"></param>
        public void CheckBillList(object updateBillItem)
        {
            // If the argument is not a BillCheckTask, the method returns without doing anything.
            var item = updateBillItem as BillCheckTask;
            try
            {
                if (item != null)
                {

                    //计算有多少个循环批次
                    var threadcount = item.BillCodes.Count > 50 ? Convert.ToInt32(Math.Ceiling((decimal)item.BillCodes.Count / 50)) : 1;
                    //计算各个线程处理的数据量大小
                    var splitindex = item.BillCodes.Count / threadcount;
                    // Uses the same slicing as StartCheckBills, but here each slice is a batch
                    // sent in one server request; 120 codes give 3 batches of at most 41.
                    for (var i = 1; i < threadcount + 1; i++)
                    {
                        List<string> billCodes;
                        if (i == 1)
                        {
                            billCodes = item.BillCodes.Skip((i - 1) * splitindex).Take(splitindex + 1).ToList();
                        }
                        else
                        {
                            billCodes = item.BillCodes.Skip((i - 1) * splitindex + i - 1).Take(splitindex + 1).ToList();
                        }


                        var count = 0;
                        // First query: finds which codes in the batch are already entered on the
                        // server; the out count reports the call's status.
                        var dataTable = CommonValidate.ExistServerBill(billCodes, out count);
                        // On this status every code in the batch gets the disconnect message, the
                        // sign check is skipped for the batch, and the loop still continues with
                        // the next batch.
                        if (count == 1)//网络异常
                        {
                            lock (this.importErrors)
                            foreach (string billCode in billCodes)
                            {
                                this.importErrors.Add(new ApplicationErrorInfo
                                {
                                    Code = billCode.Replace(" ", ""),
                                    DetailMes = "您的电脑已经断网。请检查网络 !"
                                });
                            }
                            // Each path through a batch adds the batch size to BillCodeIndex
                            // exactly once and posts exactly one RunImport callback, so progress
                            // matches the number of codes handled.
                            Interlocked.Add(ref BillCodeIndex, billCodes.Count);
                            object[] inputParm2 = { GetWorkerResult(item) };
                            // BeginInvoke queues RunImport on the form's UI thread and returns at
                            // once, so the worker does not wait for the UI; GetWorkerResult(item)
                            // is evaluated on this thread before queuing.
                            BeginInvoke(new BillCheckCallback(RunImport), inputParm2);
                        }
                        else
                        {
                            if (dataTable != null)
                            {
                                //此运动单已经在服务器录入
                                lock (this.importErrors)
                                foreach (string billCode in billCodes)
                                {
                                    // The explicit enumerator with Dispose in finally behaves like
                                    // a foreach over the rows.
                                    IEnumerator enumerator = dataTable.Rows.GetEnumerator();
                                    try
                                    {
                                        while (enumerator.MoveNext())
                                        {
                                            DataRow dataRow = (DataRow)enumerator.Current;
                                            // Codes are compared with space characters removed on
                                            // both sides, so "AB 12" in the import matches "AB12"
                                            // on the server.
                                            if (billCode.Replace(" ", "") != dataRow["billCode"].ToString().Replace(" ", ""))
                                                continue;
                                            this.importErrors.Add(new ApplicationErrorInfo()
                                            {
                                                Code = billCode.Replace(" ", ""),
                                                DetailMes = string.Format("服务器已经存在{0}此运单号码，请勿重复录单", billCode)
                                            });
                                            // Only the first matching row counts, so a code gets
                                            // at most one server-duplicate entry from one batch.
                                            break;
                                        }
                                    }
                                    finally
                                    {
                                        var disposable = enumerator as IDisposable;
                                        if (disposable != null)
                                            disposable.Dispose();
                                    }

                                }
                            }
                            int code = 0;
                            // Second query: asks whether the batch's codes are already signed for;
                            // the returned table's name decides which check below applies.
                            var list = SignBill.IsSignBill(billCodes, out code);
                            if (code == 1)//网络异常
                            {
                                lock (this.importErrors)
                                foreach (string billCode in billCodes)
                                {
                                    this.importErrors.Add(new ApplicationErrorInfo
                                    {
                                        Code = billCode.Replace(" ", ""),
                                        DetailMes = "您的电脑已经断网。请检查网络 !"
                                    });
                                }

                                Interlocked.Add(ref BillCodeIndex, billCodes.Count);
                                object[] inputParm1 = { GetWorkerResult(item) };
                                BeginInvoke(new BillCheckCallback(RunImport), inputParm1);
                            }
                            else
                            {
                                // A null or empty result means no code in the batch is reported as
                                // signed, and the batch is just counted and reported.
                                if (list != null && list.Rows.Count > 0)
                                {
                                    //需要签收金额
                                    if (list.TableName == "netSign")
                                    {
                                        IEnumerator enumerator = list.Rows.GetEnumerator();
                                        try
                                        {
                                            while (enumerator.MoveNext())
                                            {
                                                DataRow dataRow = (DataRow)enumerator.Current;
                                                // The lock is taken once per row here, so other
                                                // threads can reach importErrors between rows.
                                                lock (this.importErrors)
                                                foreach (string billCode in billCodes)
                                                {
                                                    if (dataRow["billCode"].ToString().Replace(" ", "") != billCode.Replace(" ", ""))
                                                        continue;
                                                    // A code flagged by the duplicate check already has
                                                    // an entry, so the signed message is appended to it
                                                    // instead of adding a second entry for the same
                                                    // code.
                                                    if (this.importErrors.Exists(p => p.Code.Equals(billCode.Replace(" ", ""))))
                                                    {
                                                        ApplicationErrorInfo errorInfo = this.importErrors.Find(p => p.Code.Equals(billCode.Replace(" ", "")));
                                                        errorInfo.DetailMes += string.Format("{0}此运单号码已经签收，无法导入", billCode.Replace(" ", ""));
                                                    }
                                                    else
                                                    {
                                                        this.importErrors.Add(new ApplicationErrorInfo()
                                                        {
                                                            Code = billCode.Replace(" ", ""),
                                                            DetailMes = string.Format("{0}此运单号码已经签收，无法导入", billCode.Replace(" ", ""))
                                                        });
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            var disposable = enumerator as IDisposable;
                                            if (disposable != null)
                                                disposable.Dispose();
                                        }
                                    }
                                    else
                                    {
                                        //新需求：不需要签收的是不允许重复导入的
                                        IEnumerator enumerator = list.Rows.GetEnumerator();
                                        try
                                        {
                                            while (enumerator.MoveNext())
                                            {
                                                DataRow dataRow = (DataRow)enumerator.Current;
                                                // temp stays empty when the row matches no code in
                                                // this batch, and such rows are skipped.
                                                var temp = string.Empty;
                                                foreach (string billCode in billCodes)
                                                {
                                                    if (dataRow[DRARELOR_BILLEntity.FieldBILL_CODE].ToString().Replace(" ", "") != billCode.Replace(" ", ""))
                                                        continue;
                                                    temp = billCode;
                                                    break;
                                                }
                                                if (string.IsNullOrEmpty(temp))
                                                {
                                                    continue;
                                                }
                                                // In this branch a row only counts as signed when
                                                // its signMan text contains "签收"; other matching
                                                // rows add no error.
                                                if (!dataRow["signMan"].ToString().Contains("签收"))
                                                    continue;
                                                lock (this.importErrors)
                                                if (this.importErrors.Exists(p => p.Code.Equals(temp.Replace(" ", ""))))
                                                {
                                                    ApplicationErrorInfo errorInfo = this.importErrors.Find(p => p.Code.Equals(temp.Replace(" ", "")));
                                                    errorInfo.DetailMes += string.Format("{0}此运单号码已经签收，无法导入", temp.Replace(" ", ""));
                                                }
                                                else
                                                {
                                                    this.importErrors.Add(new ApplicationErrorInfo()
                                                    {
                                                        Code = temp.Replace(" ", ""),
                                                        DetailMes = string.Format("{0}此运单号码已经签收，无法导入", temp.Replace(" ", ""))
                                                    });
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            var disposable = enumerator as IDisposable;
                                            if (disposable != null)
                                                disposable.Dispose();
                                        }
                                    }
                                }
                                // Reached for every batch whose sign check did not report a
                                // network failure, whether or not any error was added.
                                Interlocked.Add(ref BillCodeIndex, billCodes.Count);
                                object[] inputParm = { GetWorkerResult(item) };
                                BeginInvoke(new BillCheckCallback(RunImport), inputParm);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Obj is static, so log writes from worker threads of every instance of this form
                // are serialized; an exception also ends this task's remaining batches, which then
                // get no progress update or callback.
                lock (Obj)
                {
                    new PictureLogHelper().WriteLog(string.Concat("2", ex.ToString(), ex.StackTrace));
                }
            }
        }
    }
}
