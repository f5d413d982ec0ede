/*
 * Splits a list of waybill codes into slices and starts one background thread per slice. Each
 * thread queries the server in chunks of about fifty codes for codes that already exist or are
 * already signed for. StartBillCheck sizes the slices and calls DispatchBatch for each one.
 * DispatchBatch registers a BillCheckWorker in CheckBillManager under the user code plus the slice
 * number, then runs CheckBillList on a new thread with that worker. Every thread appends to the
 * shared ApplicationErrors list and adds to the shared BillCodeIndex counter, then posts
 * ImportWaybills to the UI thread with the worker's Tag after each chunk.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.XtraPrintingLinks;
using DRARELOR.WayBill.Utilities;
using System.Threading;
using DRARELOR.WayBill.Model;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using DotNet.Business;
using Bn = DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 批量客服给业务员下单
    /// </summary>
    public partial class FrmImportDataDRARELORCustomer : BaseForm
    {
        /// <summary>
        /// Resets the counters before any thread starts, then picks a thread count for a non-empty
        /// list and gives each thread a contiguous slice. An empty list starts nothing and leaves
        /// BillCodeCount at zero.
        /// </summary>
        private void StartBillCheck(List<string> billCodeList)
        {
            #region 多线程判断运单号码是否重复

            #region 分析看有多少些运单号码

            BillCodeIndex = 0; //初始化批量导入所有运单号码的数量
            BillCodeCount = billCodeList.Count; //获得批量导入所有运单号码数量
            if (billCodeList.Any())
            {
                // One thread per started group of fifty codes: 120 codes give Math.Ceiling(2.4) =
                // 3, and 50 or fewer codes give 1.
                int branch = billCodeList.Count > 50
                                 ? Convert.ToInt32(Math.Ceiling(billCodeList.Count/50.0))
                                 : 1;
                // Above 250 codes a fixed count replaces the per-fifty count: 251 to 2999 codes
                // use 3 threads, 3000 to 9999 use 5, and 10000 or more use 10. Up to 250 codes
                // keep between 1 and 5 threads.
                if (branch > 5) //分发多少个线程 减少服务器压力
                {
                    if (billCodeList.Count >= 3000)
                    {
                        branch = 5;
                        if (billCodeList.Count >= 10000)
                        {
                            branch = 10;
                        }
                    }
                    else
                    {
                        branch = 3;
                    }
                }
                // Integer division floors the base slice size, and each slice then takes one extra
                // code. Because branch times (sbILength + 1) always exceeds the count, the slices
                // together always reach the end of the list.
                int sbILength = billCodeList.Count/branch;

                // Runs once, before any worker thread is created.
                ProcessCheckBills();

                for (int i = 1; i < branch + 1; i++)
                {
                    List<string> tempBillCodeList;
                    if (i == 1)
                    {
                        // Both branches start slice i at (i - 1) * (sbILength + 1), so slices are
                        // contiguous and never overlap. For 120 codes, sbILength is 40 and the
                        // slices are codes 0–40, 41–81 and 82–119; the last is shorter because
                        // Take stops at the end of the list.
                        tempBillCodeList = billCodeList.Skip((i - 1)*sbILength).Take(sbILength + 1).ToList();
                    }
                    else
                    {
                        tempBillCodeList =
                            billCodeList.Skip((i - 1)*sbILength + i - 1).Take(sbILength + 1).ToList();
                    }
                    // The slice number, as an invariant-culture string, becomes the suffix of the
                    // worker's key and Tag.
                    DispatchBatch(tempBillCodeList, i.ToString(CultureInfo.InvariantCulture));
                }

                #endregion
            }

            #endregion
        }

        /// <summary>
        /// 执行多线程检查运单号码
        /// </summary>
        /// <param name="billCodeList"></param>
        /// <param name="code"></param>
        private void DispatchBatch(List<string> billCodeList, string code)
        {
            // The worker is looked up by the current user's code joined to the slice number with
            // an underscore. If a worker already sits under that key, no thread is started for
            // this slice.
            var updateBillItem =
                CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + code] as
                BillCheckWorker;
            if (updateBillItem == null)
            {
                // The second check inside the lock means callers of this method racing on one key
                // create and start at most one worker. The first check only avoids taking the lock
                // when a worker already exists.
                lock (this)
                {
                    updateBillItem =
                        CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + code] as
                        BillCheckWorker;
                    if (updateBillItem == null)
                    {
                        updateBillItem = new BillCheckWorker();
                        // The worker is registered before its thread starts, so a repeat call for
                        // the same key finds it.
                        CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + code] = updateBillItem;
                        // The worker receives the slice list itself, and CheckBillList reads
                        // pendingCodes on the new thread.
                        updateBillItem.pendingCodes = billCodeList;
                        {
                            // Tag joins the user code and slice number with three dashes, unlike
                            // the underscore-joined manager key. It is the only argument
                            // CheckBillList passes to ImportWaybills.
                            updateBillItem.Tag = BaseSystemInfo.UserInfo.Code + "---" + code;
                        }
                        {
                            // Each slice gets a dedicated thread at normal priority rather than a
                            // thread-pool task.
                            updateBillItem.Worker = new Thread(CheckBillList)
                                                        {
                                                            Priority =
                                                                ThreadPriority.
                                                                Normal
                                                        };
                        }
                        // Start passes the worker as the object parameter that CheckBillList casts
                        // back.
                        updateBillItem.Worker.Start(updateBillItem);
                    }
                }
            }
        }

        /// <summary>
        /// 检查运单是否存在服务器，是否已经签收
        /// </summary>
        /// <param name="updateBillItem"></param>
        public void CheckBillList(object updateBillItem)
        {
            // Anything other than a BillCheckWorker casts to null, and the method then does
            // nothing.
            var itemManager = updateBillItem as BillCheckWorker;
            try
            {
                if (itemManager != null)
                {
                    // Re-splits this thread's slice into chunks of about fifty with the same
                    // formula as StartBillCheck, but without the thread cap. A 601-code slice
                    // gives 13 chunks and sbILength 46, so chunks of 47 codes start at multiples
                    // of 47 and the last holds 37.
                    int branch = itemManager.pendingCodes.Count() > 50
                                     ? Convert.ToInt32(Math.Ceiling(itemManager.pendingCodes.Count()/50.0))
                                     : 1;
                    int sbILength = itemManager.pendingCodes.Count()/branch;
                    for (int i = 1; i < branch + 1; i++)
                    {
                        List<string> tempBillCodeList;
                        if (i == 1)
                        {
                            tempBillCodeList = itemManager.pendingCodes.Skip((i - 1)*sbILength).Take(sbILength + 1).
                                ToList();
                        }
                        else
                        {
                            tempBillCodeList =
                                itemManager.pendingCodes.Skip((i - 1)*sbILength + (i - 1)).Take(
                                    sbILength + 1).ToList();
                        }

                        #region 服务器上是否存在相同的运单

                        int serverState;
                        // One server call per chunk. serverState 1 is treated as a lost
                        // connection; otherwise a non-null table lists codes already on the server
                        // in its billCode column.
                        DataTable dtServerBill = CommonValidate.ExistServerBill(tempBillCodeList, out serverState);
                        if (serverState == 1)
                        {
                            lock (ApplicationErrors)
                            foreach (string code in tempBillCodeList)
                            {
                                // Every code in the failed chunk gets the network message, keyed
                                // with spaces removed like every error entry.
                                ApplicationErrors.Add(new ApplicationErrorInfo {TempBill = code.Replace(" ", string.Empty), ErrorMsg = "您的电脑已经断网。请检查网络 !"});
                            }
                            Interlocked.Add(ref BillCodeIndex, tempBillCodeList.Count()); //进度
                            // Failed chunks still advance BillCodeIndex by their full size.
                            var updateData = new BatchCallback(ImportWaybills);
                            // BeginInvoke queues ImportWaybills on the form's UI thread and
                            // returns at once, so the worker goes on without waiting for the
                            // screen.
                            BeginInvoke(updateData, new object[] {itemManager.Tag as string});
                            // A failed chunk skips the signed-for query and moves straight to the
                            // next chunk.
                            continue;
                        }

                        if (dtServerBill != null)
                        {
                            lock (ApplicationErrors)
                            foreach (string tempBillCode in tempBillCodeList)
                            {
                                foreach (DataRow item in dtServerBill.Rows)
                                {
                                    // Spaces are stripped from both sides before comparing, so a
                                    // code "AB 12" matches a server row "AB12".
                                    if (tempBillCode.Replace(" ", string.Empty).Equals(
                                        item["billCode"].ToString().Replace(" ", string.Empty)))
                                    {
                                        ApplicationErrors.Add(new ApplicationErrorInfo
                                                                  {
                                                                      TempBill =
                                                                          tempBillCode.Replace(" ", string.Empty),
                                                                      ErrorMsg = "服务器已经存在{0}此运单号码，请勿重复录单".FormatTo(tempBillCode)
                                                                  });
                                        // The scan stops at the first matching row, giving at most
                                        // one duplicate error per code per chunk. The entry is
                                        // added without looking for an earlier one.
                                        break;
                                    }
                                }
                            }
                        }

                        #endregion

                        #region 检查运单号是否已经签收

                        int signState;
                        // Second query per chunk. signState 1 is handled like the first failure,
                        // but duplicate errors already added for this chunk stay alongside the
                        // network messages.
                        DataTable dtBillCheck = SignBill.IsSignBill(tempBillCodeList, out signState);
                        if (signState == 1)
                        {
                            lock (ApplicationErrors)
                            foreach (string code in tempBillCodeList)
                            {
                                ApplicationErrors.Add(new ApplicationErrorInfo
                                                          {
                                                              TempBill = code.Replace(" ", string.Empty),
                                                              ErrorMsg = "您的电脑已经断网。请检查网络 !"
                                                          });
                            }
                            Interlocked.Add(ref BillCodeIndex, tempBillCodeList.Count()); //进度
                            var updateData = new BatchCallback(ImportWaybills);
                            BeginInvoke(updateData, new object[] {itemManager.Tag as string});
                            continue;
                        }
                        // A null or empty table leaves every code in the chunk without a
                        // signed-for error.
                        if (dtBillCheck != null && dtBillCheck.Rows.Count > 0)
                        {
                            // The table name selects the layout. A "netSign" table counts every
                            // row, keyed by billCode. Otherwise a row counts only if signMan
                            // contains the sign marker text, and the code is read from the
                            // DRARELOR_BILLEntity.FieldBILL_CODE column.
                            if (dtBillCheck.TableName == "netSign")
                            {
                                foreach (DataRow item in dtBillCheck.Rows)
                                {
                                    foreach (string tempBillCode in tempBillCodeList)
                                    {
                                        string tempBill = tempBillCode;
                                        if (item["billCode"].ToString().Replace(" ", string.Empty).Equals(
                                            tempBill.Replace(" ", string.Empty)))
                                        {
                                            // If a code already has an entry, for example a server
                                            // duplicate, the signed message is appended to the
                                            // first entry found. Each code therefore keeps one
                                            // entry carrying both messages.
                                            lock (ApplicationErrors)
                                            if (ApplicationErrors.Exists(err => err.TempBill == tempBill.Replace(" ", string.Empty)))
                                            {
                                                ApplicationErrorInfo find = ApplicationErrors.Find(
                                                    err => err.TempBill == tempBill.Replace(" ", string.Empty));
                                                find.ErrorMsg = find.ErrorMsg +
                                                                "{0}此运单号码已经签收，无法导入".FormatTo(
                                                                    tempBill.Replace(" ",
                                                                                     string.
                                                                                         Empty));
                                            }
                                            else
                                            {
                                                ApplicationErrors.Add(new ApplicationErrorInfo
                                                                          {
                                                                              TempBill =
                                                                                  tempBill.Replace(" ",
                                                                                                   string.Empty),
                                                                              ErrorMsg =
                                                                                  "{0}此运单号码已经签收，无法导入"
                                                                                  .FormatTo(
                                                                                      tempBill.Replace(
                                                                                          " ",
                                                                                          string.Empty))
                                                                          });
                                            }
                                            // Stops at the first code matching this row; the outer
                                            // loop then moves to the next row.
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (DataRow item in dtBillCheck.Rows)
                                {
                                    foreach (string tempBillCode in tempBillCodeList)
                                    {
                                        string tempBill = tempBillCode;
                                        // The signMan test does not depend on the code, so for a
                                        // row without the marker the inner loop checks every code
                                        // and records nothing.
                                        if (item["signMan"].ToString().Contains("签收"))
                                        {
                                            // Same space-stripped comparison as the netSign
                                            // branch, applied to the
                                            // DRARELOR_BILLEntity.FieldBILL_CODE column.
                                            if (item[DRARELOR_BILLEntity.FieldBILL_CODE].
                                                    ToString().Replace(
                                                        " ",
                                                        string.
                                                            Empty).Equals(tempBill.Replace(" ", string.Empty)))
                                            {
                                                lock (ApplicationErrors)
                                                if (ApplicationErrors.Exists(err => err.TempBill == tempBill.Replace(" ", string.Empty)))
                                                {
                                                    ApplicationErrorInfo find =
                                                        ApplicationErrors.Find(
                                                            err => err.TempBill == tempBill.Replace(" ", string.Empty));
                                                    find.ErrorMsg = find.ErrorMsg +
                                                                    "{0}此运单号码已经签收，无法导入"
                                                                        .FormatTo(
                                                                            tempBill.
                                                                                Replace(" ",
                                                                                        string.
                                                                                            Empty));
                                                }
                                                else
                                                {
                                                    ApplicationErrors.Add(new ApplicationErrorInfo
                                                                              {
                                                                                  TempBill =
                                                                                      tempBill.Replace(
                                                                                          " ",
                                                                                          string.Empty),
                                                                                  ErrorMsg =
                                                                                      "{0}此运单号码已经签收，无法导入"
                                                                                      .FormatTo(
                                                                                          tempBill.
                                                                                              Replace(
                                                                                                  " ",
                                                                                                  string.
                                                                                                      Empty))
                                                                              });
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        // A chunk that completes both queries, with or without errors, is counted
                        // here. Only the two failure paths count a chunk earlier and skip this.
                        Interlocked.Add(ref BillCodeIndex, tempBillCodeList.Count()); //进度
                        var updateData1 = new BatchCallback(ImportWaybills);
                        // Posts the same Tag-based update as the failure paths, once per chunk.
                        BeginInvoke(updateData1, new object[] {itemManager.Tag as string});
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends this thread's remaining chunks without counting them in
                // BillCodeIndex. The log call is serialized on Obj, and its text is "2" followed
                // by the exception and its stack trace.
                lock (Obj)
                {
                    new PictureLogHelper().Log("2" + ex.ToString() + ex.StackTrace);
                }
            }
        }
    }
}
