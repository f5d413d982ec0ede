/*
 * Checks a bulk list of waybill numbers before import by spreading the work over background
 * threads. DispatchBillCodes resets the shared progress counters and cuts the list into at most
 * ten groups. EnsureCheckWorker then registers one BillCheckWorker per group in CheckBillManager
 * and starts a thread on CheckBillList. Each thread cuts its group into batches of about 50 and
 * asks the server which numbers already exist and which are signed for. Problems go into
 * applicationErrors, keyed by the waybill number with spaces removed. After every batch, whether
 * it failed or not, the thread adds the batch size to BillCodeIndex and posts UpdateValidateForm
 * to the UI thread.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 批量订单导入
    /// </summary>
    public partial class FrmImportData : BaseForm
    {
        /// <summary>
        /// 循环处理运单编号段
        /// </summary>
        /// <param name="billCodeList">运单编号集合</param>
        private void DispatchBillCodes(List<string> billCodeList)
        {
            // Progress starts again for every dispatch: BillCodeIndex counts checked numbers and
            // BillCodeCount is the total it is measured against, so a finished run ends with the
            // index equal to the count.
            BillCodeIndex = 0;
            BillCodeCount = billCodeList.Count;
            // An empty list starts no thread and leaves both counters at zero.
            if (billCodeList.Any())
            {
                // A list of 50 numbers or fewer becomes one group. Otherwise there is one group
                // per started block of 50, so 120 numbers give ceil(2.4) = 3 groups.
                var listCount = billCodeList.Count > 50 ? Convert.ToInt32(Math.Ceiling((billCodeList.Count) / 50.0)) : 1;
                // Past five groups (more than 250 numbers) the thread count is capped: 251 to 2999
                // numbers use 3 groups, 3000 to 9999 use 5, and 10000 or more use 10.
                if (listCount > 5)
                {
                    if (billCodeList.Count >= 3000)
                    {
                        listCount = 5;
                        if (billCodeList.Count >= 10000)
                        {
                            listCount = 10;
                        }
                    }
                    else
                    {
                        listCount = 3;
                    }
                }
                // Integer division, so pageNum is rounded down. With 120 numbers in 3 groups it is
                // 40.
                var pageNum = billCodeList.Count / listCount;
                // This is called once on the calling thread, before any worker thread is started.
                NetWorkShow();
                // Groups are numbered from 1. The number becomes part of the worker key and the
                // thread handle.
                for (var i = 1; i < listCount + 1; i++)
                {
                    List<string> lstnew;
                    if (i == 1)
                    {
                        // Group i covers pageNum + 1 numbers starting at (i - 1) * (pageNum + 1).
                        // For 120 numbers the groups are items 0–40, 41–81 and 82–119. Because
                        // each group takes one more than pageNum, the groups together always reach
                        // the end of the list.
                        lstnew = billCodeList.Skip((i - 1) * pageNum).Take(pageNum + 1).ToList();
                    }
                    else
                    {
                        lstnew = billCodeList.Skip(((i - 1) * pageNum) + (i - 1)).Take(pageNum + 1).ToList();
                    }
                    // The invariant culture keeps the group number as plain digits in the key,
                    // whatever the user's regional settings.
                    this.EnsureCheckWorker(lstnew, i.ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// 后台线程处理一组运单
        /// </summary>
        /// <param name="billCodeList">billCodeList</param>
        /// <param name="groupNo">groupNo</param>
        private void EnsureCheckWorker(List<string> billCodeList, string groupNo)
        {
            // The key joins the current user's code and the group number. If a worker is already
            // stored under that key, the call returns and this list is not checked.
            var updateBillItem = this.CheckBillManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + groupNo] as BillCheckWorker;
            if (updateBillItem != null)
            {
                return;
            }
            // The key is checked again under the lock, so two callers that both passed the first
            // check cannot start two threads for the same key.
            lock (this)
            {
                updateBillItem = this.CheckBillManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + groupNo] as BillCheckWorker;
                if (updateBillItem != null)
                {
                    return;
                }
                updateBillItem = new BillCheckWorker();
                // The worker is stored before its thread starts, so a later call with the same
                // group number finds it.
                this.CheckBillManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + groupNo] = updateBillItem;
                updateBillItem.BillCodeList = billCodeList;
                updateBillItem.SetHandle(DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "---" + groupNo);
                updateBillItem.SetThread(new Thread(this.CheckBillList)
                {
                    Priority = ThreadPriority.Normal
                });
                // The worker itself is passed as the thread argument. CheckBillList receives it as
                // object and casts it back.
                updateBillItem.GetThread().Start(updateBillItem);
            }
        }
        /// <summary>
        ///  分段验证运单
        /// </summary>
        /// <param name="updateBillItem"></param>
        public void CheckBillList(object updateBillItem)
        {
            try
            {
                #region
                // An argument that is not a BillCheckWorker makes the method do nothing.
                var updateBillCodeItem = updateBillItem as BillCheckWorker;
                if (updateBillCodeItem != null)
                {
                    //分组
                    var listCount = updateBillCodeItem.BillCodeList.Count > 50 ? Convert.ToInt32(Math.Ceiling((updateBillCodeItem.BillCodeList.Count) / 50.0)) : 1;
                    //直接在这边分批
                    var pageNum = updateBillCodeItem.BillCodeList.Count / listCount;
                    //开始循环，分组验证
                    for (var i = 1; i < listCount + 1; i++)
                    {
                        List<string> billCodeListSend = null;
                        // Invoke blocks this thread until the UI thread has built the batch. This
                        // guarantees that billCodeListSend is set and that the loop variable i
                        // still has this pass's value when the server is queried. The slicing is
                        // the same as in DispatchBillCodes: 120 numbers give batches of 41, 41 and
                        // 38.
                        this.Invoke(new Action(() =>
                        {
                            #region 分批
                            if (i == 1)
                            {
                                billCodeListSend = updateBillCodeItem.BillCodeList.Skip((i - 1) * pageNum).Take(pageNum + 1).ToList();
                            }
                            else
                            {
                                billCodeListSend = updateBillCodeItem.BillCodeList.Skip(((i - 1) * pageNum) + (i - 1)).Take(pageNum + 1).ToList();
                            }
                            #endregion
                        }));
                        try
                        {
                            //验证已经服务器存在的运单
                            var exitBillRst = 0;
                            // A result code of 1 means the lookup could not reach the server.
                            var exitBillList = CommonValidate.ExistServerBill(billCodeListSend, out exitBillRst);
                            if (exitBillRst == 1)
                            {
                                #region  【无网络】
                                // When the server cannot be reached, every number in the batch gets
                                // the offline message. The signed-for check is then skipped for this
                                // batch.
                                foreach (var billCode in billCodeListSend)
                                {
                                    var applicationErrorInfo = new ApplicationErrorInfo
                                    {
                                        BillCode = billCode.Replace(" ", ""),
                                        ErrorMessage = "您的电脑已经断网。请检查网络 !"
                                    };
                                    this.applicationErrors.Add(applicationErrorInfo);
                                }
                                #endregion
                                lock (Obj)
                                {
                                    this.BillCodeIndex += billCodeListSend.Count;
                                }
                                // RunImportWorker(updateBillCodeItem) is evaluated on this worker
                                // thread. Only its result is passed to UpdateValidateForm on the UI
                                // thread, which does not wait.
                                this.BeginInvoke(new UiInvokeHandler(UpdateValidateForm), new object[]
                                    {
                                        RunImportWorker(updateBillCodeItem)
                                    });
                                continue;
                            }
                            if (exitBillList != null && exitBillList.Rows.Count > 0)
                            {
                                foreach (var billCode in billCodeListSend)
                                {
                                    foreach (DataRow dataRow in exitBillList.Rows)
                                    {
                                        // Spaces are removed from both sides before comparing. The
                                        // break stops after the first matching row, so each number
                                        // gets at most one "already exists" error per batch.
                                        if (billCode.Replace(" ", "") == dataRow["billCode"].ToString().Replace(" ", ""))
                                        {
                                            //写入提示错误
                                            var applicationErrorInfo = new ApplicationErrorInfo
                                            {
                                                BillCode = billCode.Replace(" ", ""),
                                                ErrorMessage = string.Format("服务器已经存在{0}此运单号码，请勿重复录单", billCode)
                                            };
                                            this.applicationErrors.Add(applicationErrorInfo);
                                            break;
                                        }
                                    }
                                }
                            }

                            //已经服务器存在等于签收的订单
                            var isSignRst = 0;
                            // This is the same result-code rule as the existence check: 1 means no
                            // connection, and the batch is counted and reported without further
                            // checks.
                            var signExitBillList = SignBill.IsSignBill(billCodeListSend, out isSignRst);
                            if (isSignRst == 1)
                            {
                                #region  【无网络】
                                foreach (var billCode in billCodeListSend)
                                {
                                    var applicationErrorInfo = new ApplicationErrorInfo
                                    {
                                        BillCode = billCode.Replace(" ", ""),
                                        ErrorMessage = "您的电脑已经断网。请检查网络 !"
                                    };
                                    this.applicationErrors.Add(applicationErrorInfo);
                                }
                                #endregion
                                lock (Obj)
                                {
                                    this.BillCodeIndex += billCodeListSend.Count;
                                }
                                this.BeginInvoke(new UiInvokeHandler(UpdateValidateForm), new object[]
                                    {
                                        RunImportWorker(updateBillCodeItem)
                                    });
                                continue;
                            }
                            if (signExitBillList != null)
                            {
                                //网点签收
                                if (signExitBillList.Rows.Count > 0)
                                {
                                    // The returned table comes in two shapes. A table named "netSign"
                                    // is matched on its billCode column alone. Any other table is
                                    // matched on the bill code field and also needs a signMan value
                                    // containing 签收.
                                    if (signExitBillList.TableName == "netSign")
                                    {
                                        foreach (DataRow signExitBillRow in signExitBillList.Rows)
                                        {
                                            foreach (var billCode in billCodeListSend)
                                            {
                                                var tempBill = billCode;
                                                if (signExitBillRow["billCode"].ToString().Replace(" ", "") == tempBill.Replace(" ", ""))
                                                {
                                                    // If the number already has an error entry, for
                                                    // example from the existence check, the signed-for
                                                    // text is added to that entry's message. This keeps
                                                    // one entry per number.
                                                    if (this.applicationErrors.Exists(q => q.BillCode == tempBill.Replace(" ", "")))
                                                    {
                                                        var errorItem = this.applicationErrors.Find(q => q.BillCode == tempBill.Replace(" ", ""));
                                                        errorItem.ErrorMessage += string.Format("{0}此运单号码已经签收，无法导入", tempBill.Replace(" ", ""));
                                                    }
                                                    else
                                                    {
                                                        //写入提示错误
                                                        var applicationErrorInfo = new ApplicationErrorInfo
                                                        {
                                                            BillCode = tempBill.Replace(" ", ""),
                                                            ErrorMessage = string.Format("{0}此运单号码已经签收，无法导入", tempBill.Replace(" ", ""))
                                                        };
                                                        this.applicationErrors.Add(applicationErrorInfo);
                                                    }
                                                    // The break moves on to the next returned row once a
                                                    // number has matched it.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        foreach (DataRow signExitBillRow in signExitBillList.Rows)
                                        {
                                            foreach (var billCode in billCodeListSend)
                                            {
                                                var tempBill = billCode;
                                                // The row counts as signed for only when both
                                                // conditions hold: the number matches and signMan
                                                // contains 签收.
                                                if (signExitBillRow[DRARELOR_BILLEntity.FieldBILL_CODE].ToString().Replace(" ", "") == tempBill.Replace(" ", "") && signExitBillRow["signMan"].ToString().Contains("签收"))
                                                {
                                                    if (this.applicationErrors.Exists(q => q.BillCode == tempBill.Replace(" ", "")))
                                                    {
                                                        this.applicationErrors.Find(q => q.BillCode == tempBill.Replace(" ", "")).ErrorMessage += string.Format("{0}此运单号码已经签收，无法导入", tempBill.Replace(" ", ""));
                                                    }
                                                    else
                                                    {
                                                        //写入提示错误
                                                        var applicationErrorInfo = new ApplicationErrorInfo
                                                        {
                                                            BillCode = tempBill.Replace(" ", ""),
                                                            ErrorMessage = string.Format("{0}此运单号码已经签收，无法导入", tempBill.Replace(" ", ""))
                                                        };
                                                        this.applicationErrors.Add(applicationErrorInfo);
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // A batch that reaches the end of the checks is added to the progress
                            // count just like an offline batch. Across all threads BillCodeIndex
                            // therefore climbs towards BillCodeCount.
                            lock (Obj)
                            {
                                this.BillCodeIndex += billCodeListSend.Count;
                            }
                            this.BeginInvoke(new UiInvokeHandler(UpdateValidateForm), new object[]
                                {
                                    RunImportWorker(updateBillCodeItem)
                                });
                        }
                        catch (Exception)
                        {
                            // A failed pass is reported for its codes and counted, so the later
                            // passes are still checked and the progress reaches the total.
                            foreach (var billCode in billCodeListSend)
                            {
                                this.applicationErrors.Add(new ApplicationErrorInfo { BillCode = billCode.Replace(" ", ""), ErrorMessage = "运单验证失败，请重试 !" });
                            }
                            lock (Obj)
                            {
                                this.BillCodeIndex += billCodeListSend.Count;
                            }
                            this.BeginInvoke(new UiInvokeHandler(UpdateValidateForm), new object[] { RunImportWorker(updateBillCodeItem) });
                        }
                    }
                }
                #endregion
            }
            catch (Exception)
            {
                // An exception outside a batch's checks ends this thread's loop, so the group's
                // remaining batches are neither checked nor counted. The handler only takes and
                // releases the lock on Obj.
                lock (Obj)
                {
                }
            }
        }
    }
}
