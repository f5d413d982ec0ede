/*
 * Checks a list of imported waybill codes against the server on background threads and builds a
 * per-code error list. SplitBillCodesIntoBatches divides the list into at most ten contiguous
 * batches and hands each one to StartBatchCheck. StartBatchCheck starts one worker thread per
 * batch and stores the worker in CheckBillManager under the user code plus the batch number. Each
 * worker runs CheckBillList, which works through its batch in passes of about fifty codes: it
 * loads each pass on the UI thread, then asks the server whether the codes already exist and
 * whether they have been signed for. Findings are added to applicationErrors, and after each pass
 * the shared BillCodeIndex counter is raised under the Obj lock and RefreshCheckProgress is
 * invoked on the UI thread.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DotNet.Utilities;
using System.Collections.Generic;
using DRARELOR.WayBill.Model;
using DevExpress.XtraPrinting;
using System.Globalization;
using System.Linq;
using DRARELOR.WayBill.Utilities;
using DevExpress.XtraEditors;
using Newtonsoft.Json;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 功能：派件外包导入运单
    /// 版本：2017-08-01
    /// </summary>
    public partial class FrmImportData : DotNet.WinForm.BaseForm
    {
        #region //通过多线程验证运单信息 

        /// <summary>
        /// 运单
        /// </summary>
        /// <param name="billCodeList"></param>
        private void SplitBillCodesIntoBatches(List<string> billCodeList)
        {
            // Progress restarts from zero for a new run. BillCodeCount holds the total across all
            // batches, and each worker later adds to BillCodeIndex as its passes finish.
            BillCodeIndex = 0;
            BillCodeCount = billCodeList.Count;
            if (billCodeList.Any())
            {
                // The batch count starts at one per fifty codes, rounded up, and is then capped:
                // any count above five becomes three below 3000 codes, five from 3000, and ten
                // from 10000. For example, 120 codes give ceil(2.4)=3 batches, 400 codes give 8
                // (capped to 3), and 12000 codes give 240 (capped to 10).
                int modulus = billCodeList.Count > 50 ? Convert.ToInt32(Math.Ceiling(billCodeList.Count / 50.0)) : 1;
                if (modulus > 5)
                {
                    if (billCodeList.Count >= 3000)
                    {
                        modulus = 5;
                        if (billCodeList.Count >= 10000)
                        {
                            modulus = 10;
                        }
                    }
                    else
                    {
                        modulus = 3;
                    }
                }
                // listNo is the floor of the even share, and each batch takes listNo+1 codes so
                // that together the batches reach the end of the list. With 120 codes and 3
                // batches, listNo is 40.
                int listNo = billCodeList.Count / modulus;
                InitializeCheckLock();
                int i;
                for (i = 1; i < modulus + 1; i++)
                {
                    List<string> taskNoList;
                    // Both branches take the contiguous slice that starts at (i-1)*(listNo+1), so
                    // the batches do not overlap. With 120 codes the slices are indices 0-40,
                    // 41-81 and 82-119, and the last one is shorter because Take stops at the end
                    // of the list.
                    if (i == 1)
                    {
                        taskNoList = billCodeList.Skip((i - 1) * listNo).Take(listNo + 1).ToList();
                    }
                    else
                    {
                        taskNoList = billCodeList.Skip((i - 1) * listNo + (i - 1)).Take(listNo + 1).ToList();
                    }
                    // The batch number is formatted without culture and becomes part of the
                    // worker's key and name.
                    StartBatchCheck(taskNoList, i.ToString(CultureInfo.InvariantCulture));
                }
            }

        }


        /// <summary>
        /// 增加验证线程
        /// </summary>
        /// <param name="billCodeList">运单号</param>
        /// <param name="ListNo">线程编号</param>
        private void StartBatchCheck(List<string> billCodeList, string ListNo)
        {
            // Workers are looked up by user code plus batch number, and the lookup is repeated
            // inside the lock so that two callers cannot both create a worker for the same key. If
            // a worker is already stored under the key, nothing is started and this call does not
            // check the passed list.
            FrmImportData.BillCheckWorker updateBillItem = CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + ListNo] as FrmImportData.BillCheckWorker;
            if (updateBillItem == null)
            {
                lock (this)
                {
                    updateBillItem = CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + ListNo] as FrmImportData.BillCheckWorker;
                    if (updateBillItem == null)
                    {
                        updateBillItem = new FrmImportData.BillCheckWorker();
                        CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + ListNo] = updateBillItem;
                        updateBillItem.BillCodeList = billCodeList;
                        updateBillItem.SetName(BaseSystemInfo.UserInfo.Code + "---" + ListNo);
                        // The thread runs CheckBillList with the worker itself as its argument, so
                        // the worker's BillCodeList tells the thread which codes to check.
                        updateBillItem.SetThread(new Thread(new ParameterizedThreadStart(CheckBillList))
                        {
                            Priority = ThreadPriority.Normal
                        });
                        updateBillItem.GetThread().Start(updateBillItem);
                    }
                }
            }
        }



        /// <summary>
        /// 检查文件中的运单状态
        /// </summary>
        /// <param name="updateBillItem"></param>
        public void CheckBillList(object updateBillItem)
        {
            // The nested state objects link each pass back to its worker, and that worker is what
            // gets handed to RefreshCheckProgress after the pass.
            FrmImportData.BatchState batchState = new FrmImportData.BatchState();
            batchState.item = updateBillItem as FrmImportData.BillCheckWorker;
            try
            {
                if (batchState.item != null)
                {
                    FrmImportData.BatchContext batchContext = new FrmImportData.BatchContext();
                    batchContext.batchState = batchState;
                    // Inside a worker the batch is split again into passes of roughly fifty codes.
                    // A batch of 41 codes is one pass with listNo 41, and a batch of 120 codes is
                    // ceil(2.4)=3 passes with listNo 40.
                    int modulus = batchContext.batchState.item.BillCodeList.Count > 50 ? Convert.ToInt32(Math.Ceiling(batchContext.batchState.item.BillCodeList.Count / 50.0)) : 1;
                    batchContext.listNo = batchContext.batchState.item.BillCodeList.Count / modulus;
                    FrmImportData.BatchLoopState loopState = new FrmImportData.BatchLoopState();
                    loopState.batchContext = batchContext;
                    loopState.i = 1;
                    while (loopState.i < modulus + 1)
                    {
                        FrmImportData.BatchItemContext itemContext = new FrmImportData.BatchItemContext();
                        itemContext.loopState = loopState;
                        itemContext.billCodeListSend = null;
                        // Invoke blocks until LoadBillCodes has run on the UI thread, and
                        // billCodeListSend is only read after that. The server calls below
                        // therefore use whatever list it left there for this pass.
                        base.Invoke(new Action(itemContext.LoadBillCodes));
                        var result = 0;
                        try
                        {

                        //发件非签收验证
                        DataTable dtSendTable = CommonValidate.ExistServerBill(itemContext.billCodeListSend, out result);
                        // A result of 1 from ExistServerBill is reported as a lost network
                        // connection for every code in the pass. No further checks run for that
                        // pass, but its codes still count toward progress.
                        if (result == 1)
                        {
                            foreach (var item in itemContext.billCodeListSend)
                            {
                                string tempBill = item;
                                applicationErrors.Add(new ApplicationErrorInfo { BillCode = tempBill.Replace(" ", ""), ErrorMessage = "您的电脑已经断网。请检查网络 !" });
                            }
                            // BillCodeIndex is updated from several worker threads under the Obj
                            // lock. RefreshCheckProgress runs on the UI thread through
                            // Invoke.
                            lock (Obj)
                            {
                                BillCodeIndex = BillCodeIndex + itemContext.billCodeListSend.Count();
                            }
                            FrmImportData.ResultCallback progressCallback = new FrmImportData.ResultCallback(RefreshCheckProgress);
                            base.Invoke(progressCallback, new object[] { loopState.batchContext.batchState.item });
                        }
                        else
                        {

                            if (dtSendTable != null)
                            {
                                //发件服务器是否存在
                                foreach (string itemBill in itemContext.billCodeListSend)
                                {
                                    foreach (DataRow row in dtSendTable.Rows)
                                    {
                                        // Codes are compared with all spaces removed on both
                                        // sides, so " A 1" and "A1" match. Each code gets at most
                                        // one duplicate error from this check, because the row
                                        // loop stops at its first match.
                                        if (itemBill.Replace(" ", "") == row["billCode"].ToString().Replace(" ", ""))
                                        {
                                            applicationErrors.Add(new ApplicationErrorInfo { BillCode = itemBill.Replace(" ", ""), ErrorMessage = string.Format("服务器已经存在{0}此运单号码，请勿重复录单", itemBill) });
                                            break;
                                        }
                                    }
                                }
                            }

                            // 签收验证
                            var tempRecordQty = 0;
                            // The signed check runs on the same codes even when duplicates were
                            // found, so one code may end up carrying both kinds of message.
                            DataTable dtTable = SignBill.IsSignBill(itemContext.billCodeListSend, out tempRecordQty);
                            // As with the server check, a count of 1 is reported as a lost network
                            // connection for the whole pass.
                            if (tempRecordQty == 1)
                            {
                                foreach (var item in itemContext.billCodeListSend)
                                {
                                    string itemBill = item;
                                    applicationErrors.Add(new ApplicationErrorInfo { BillCode = itemBill.Replace(" ", ""), ErrorMessage = "您的电脑已经断网。请检查网络 !" });
                                }
                                lock (Obj)
                                {
                                    BillCodeIndex = BillCodeIndex + itemContext.billCodeListSend.Count();
                                }
                                //刷新边框进度
                                FrmImportData.ResultCallback progressCallback = new FrmImportData.ResultCallback(RefreshCheckProgress);
                                base.Invoke(progressCallback, new object[] { loopState.batchContext.batchState.item });
                            }
                            else
                            {
                                //网点运单验证
                                if (dtTable != null && dtTable.Rows.Count > 0)
                                {
                                    // A table named netSign is matched on its billCode column, and
                                    // every matching row counts as signed. Any other table is
                                    // matched on the bill code field of DRARELOR_BILLEntity and
                                    // counts only when its signMan value contains the signed text.
                                    if (dtTable.TableName == "netSign")
                                    {
                                        foreach (DataRow row in dtTable.Rows)
                                        {
                                            foreach (string item in itemContext.billCodeListSend)
                                            {
                                                FrmImportData.SignedBillFilter signedFilter = new FrmImportData.SignedBillFilter();
                                                signedFilter.tempBill = item;
                                                if (row["billCode"].ToString().Replace(" ", "") == signedFilter.tempBill.Replace(" ", ""))
                                                {
                                                    // When IsSameBill matches an existing error, the
                                                    // signed message is appended to the entry found by
                                                    // FindSameBill instead of adding a second row. The
                                                    // inner loop breaks after the first matching code,
                                                    // so each returned row marks at most one code.
                                                    if (!applicationErrors.Exists(signedFilter.IsSameBill))
                                                    {
                                                        applicationErrors.Add(new ApplicationErrorInfo { BillCode = signedFilter.tempBill.Replace(" ", ""), ErrorMessage = string.Format("{0}此运单号码已经签收，无法导入", signedFilter.tempBill.Replace(" ", "")) });
                                                    }
                                                    else
                                                    {
                                                        ApplicationErrorInfo errorInfo = applicationErrors.Find(signedFilter.FindSameBill);
                                                        errorInfo.ErrorMessage = errorInfo.ErrorMessage + string.Format("{0}此运单号码已经签收，无法导入", signedFilter.tempBill.Replace(" ", ""));
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        foreach (DataRow tempRow in dtTable.Rows)
                                        {
                                            foreach (var item in itemContext.billCodeListSend)
                                            {
                                                FrmImportData.NetSignFilter netSignFilter = new FrmImportData.NetSignFilter();
                                                netSignFilter.tempBill = item;
                                                if (tempRow[DRARELOR_BILLEntity.FieldBILL_CODE].ToString().Replace(" ", "") == netSignFilter.tempBill.Replace(" ", ""))
                                                {
                                                    if (tempRow["signMan"].ToString().Contains("签收"))
                                                    {
                                                        if (applicationErrors.Exists(netSignFilter.IsSameBill))
                                                        {
                                                            ApplicationErrorInfo errorInfo = applicationErrors.Find(netSignFilter.FindSameBill);
                                                            errorInfo.ErrorMessage = errorInfo.ErrorMessage + string.Format("{0}此运单号码已经签收，无法导入", netSignFilter.tempBill.Replace(" ", ""));
                                                        }
                                                        else
                                                        {
                                                            applicationErrors.Add(new ApplicationErrorInfo { BillCode = netSignFilter.tempBill.Replace(" ", ""), ErrorMessage = string.Format("{0}此运单号码已经签收，无法导入", netSignFilter.tempBill.Replace(" ", "")) });
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // Progress is raised once per pass, after all checks, whether or
                                // not any rows came back.
                                lock (Obj)
                                {
                                    BillCodeIndex = BillCodeIndex + itemContext.billCodeListSend.Count();
                                }
                                //刷新边框进度
                                FrmImportData.ResultCallback progressCallback = new FrmImportData.ResultCallback(RefreshCheckProgress);
                                base.Invoke(progressCallback, new object[] { loopState.batchContext.batchState.item });
                            }
                        }
                        }
                        catch (Exception)
                        {
                            // Any exception during the server checks marks every code in the pass
                            // as failed with a retry message. Progress still advances, so the pass
                            // is not left uncounted.
                            foreach (var item in itemContext.billCodeListSend)
                            {
                                applicationErrors.Add(new ApplicationErrorInfo { BillCode = item.Replace(" ", ""), ErrorMessage = "运单验证失败，请重试 !" });
                            }
                            lock (Obj)
                            {
                                BillCodeIndex = BillCodeIndex + itemContext.billCodeListSend.Count();
                            }
                            base.Invoke(new FrmImportData.ResultCallback(RefreshCheckProgress), new object[] { loopState.batchContext.batchState.item });
                        }
                        // The pass counter lives in loopState, which every BatchItemContext of
                        // this worker points back to.
                        loopState.i++;
                    }

                }
            }
            catch (Exception)
            {
                // An exception while loading a pass ends this worker quietly. Later passes in the batch are never
                // checked, and their codes are never added to BillCodeIndex.
                lock (Obj)
                {
                }
            }
        }


        #endregion
    }
}
