/*
 * Checks an imported list of waybill numbers against the server on up to ten background threads.
 * Each thread works through its share in sub-batches of about fifty, looking first for numbers
 * that already exist on the server and then for parcels already signed for. DispatchBillChecks
 * resets the shared progress counters and slices the list. StartBatchCheck registers one
 * BillCheckWorker per slice in CheckBillManager and starts its thread on CheckBillList. Every
 * worker adds entries to the shared importErrors list and adds each sub-batch size to
 * BillCodeIndex, then hands the result of GetWorkerImportState to ImportBills on the form's thread
 * through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;
using DotNet.IService;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataByDRARELORPrint : DotNet.WinForm.BaseForm
    {
        private void DispatchBillChecks(List<string> billCodeList)
        {
            // The counters are reset before slicing, so BillCodeIndex counts only codes handled in
            // this run; an empty list leaves both counters at zero and starts no worker.
            BillCodeIndex = 0;
            BillCodeCount = billCodeList.Count;
            if (billCodeList.Any())
            {
                // One thread per started block of fifty codes, and a single thread for fifty or
                // fewer; for example, 120 codes give ceil(2.4) = 3 threads.
                int threadTotal = billCodeList.Count > 50 ? Convert.ToInt32(Math.Ceiling(billCodeList.Count / 50.0)) : 1;
                // Above five threads the count is set by list size: 251 to 2999 codes use 3, 3000
                // to 9999 use 5, and 10000 or more use 10; for example, 260 codes give ceil(5.2) =
                // 6, which becomes 3.
                if (threadTotal > 5)
                {
                    if (billCodeList.Count >= 3000)
                    {
                        threadTotal = 5;
                        if (billCodeList.Count >= 10000)
                        {
                            threadTotal = 10;
                        }
                    }
                    else
                    {
                        threadTotal = 3;
                    }
                }
                // Slice i takes countPer + 1 codes starting at (i - 1) * (countPer + 1), so the
                // slices are contiguous and the last one is the shortest; since countPer + 1
                // exceeds Count / threadTotal, together they reach every code. With 120 codes and
                // 3 threads, countPer = 40 and the slices cover indices 0–40, 41–81 and 82–119.
                int countPer = billCodeList.Count / threadTotal;
                // Called before any worker is registered, because StartBatchCheck does nothing for
                // a key that already holds a worker in CheckBillManager.
                StopCheckThreads();

                for (int i = 1; i < threadTotal + 1; i++)
                {
                    List<string> tempList;
                    // For i == 1 both branches compute the same start offset, because i - 1 is
                    // zero.
                    if (i == 1)
                    {
                        tempList =
                            billCodeList.Skip((i - 1) * countPer)
                                .Take(countPer + 1)
                                .ToList();
                    }
                    else
                    {
                        tempList =
                            billCodeList.Skip((i - 1) * countPer + i - 1)
                                .Take(countPer + 1)
                                .ToList();
                    }
                    // The slice number, formatted with the invariant culture, becomes part of the
                    // worker key, so slice i for this user always maps to the same
                    // CheckBillManager entry.
                    StartBatchCheck(tempList, i.ToString(CultureInfo.InvariantCulture));
                }
            }
        }


        /// <summary>
        /// Registers and starts the worker for one slice under the key made of the user code, an
        /// underscore and the slice number; if that key already holds a BillCheckWorker, the call
        /// returns without using billCodeList.
        /// </summary>
        private void StartBatchCheck(List<string> billCodeList, string threadEvery)
        {
            BillCheckWorker checkMode = CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + threadEvery] as BillCheckWorker;
            if (checkMode == null)
            {
                // The key is checked again inside the lock, so of two callers racing here only the
                // first creates and starts a worker for the slice; the outer check skips the lock
                // when a worker already exists.
                lock (this)
                {
                    checkMode = CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + threadEvery] as BillCheckWorker;
                    if (checkMode == null)
                    {
                        checkMode = new BillCheckWorker();
                        // The worker is stored before its thread starts, so a lookup under the
                        // same key finds it while the slice is still being checked.
                        CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + threadEvery] = checkMode;
                        checkMode.CheckBillList = billCodeList;
                        checkMode.ModeName = BaseSystemInfo.UserInfo.Code + "---" + threadEvery;
                        checkMode.CheckThreadWorker = new Thread(CheckBillList)
                        {
                            Priority = ThreadPriority.Normal,
                        };
                        // The worker itself is the thread argument; CheckBillList casts it back
                        // and reads the slice from its CheckBillList.
                        checkMode.CheckThreadWorker.Start(checkMode);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and splits the slice into sub-batches with the same
        /// fifty-per-batch rule and slicing as DispatchBillChecks, but with no thread cap. Each
        /// sub-batch is checked for existing waybills and then for signed ones. An argument that
        /// isn't a BillCheckWorker does nothing.
        /// </summary>
        public void CheckBillList(Object updateBillItem)
        {   
            var checkThread = updateBillItem as BillCheckWorker;
            try
            {
                if (checkThread != null)
                {
                    // A slice of 601 codes gives ceil(12.02) = 13 sub-batches with countPer = 46,
                    // each of up to 47 codes.
                    int threadTotal = checkThread.CheckBillList.Count > 50 ? Convert.ToInt32(Math.Ceiling(checkThread.CheckBillList.Count / 50.0)) : 1;
                    int countPer = checkThread.CheckBillList.Count / threadTotal;
                    for (int i = 1; i < threadTotal + 1; i++)
                    {

                        List<string> tempList;
                        if (i == 1)
                        {
                            tempList =
                                checkThread.CheckBillList.Skip((i - 1) * countPer)
                                    .Take(countPer + 1)
                                    .ToList();
                        }
                        else
                        {
                            tempList =
                                checkThread.CheckBillList.Skip((i - 1) * countPer + i - 1)
                                    .Take(countPer + 1)
                                    .ToList();
                        }

                        // An isSucess of 1 from ExistServerBill is handled as a lost connection:
                        // every code in the sub-batch gets the connection error, and the sign
                        // check is skipped for that sub-batch.
                        int isSucess = 0;
                        DataTable dt = CommonValidate.ExistServerBill(tempList, out isSucess);
                        if (isSucess == 1)
                        {
                            lock (Obj)
                            foreach (string bill in tempList)
                            {
                                importErrors.Add(new ApplicationErrorInfo()
                                {
                                    BillCode = bill.Replace(" ", ""),
                                    Description = "您的电脑已经断网。请检查网络 !"
                                });
                            }
                            // Progress advances by the whole sub-batch in every branch.
                            // GetWorkerImportState runs here on the worker thread, because arguments
                            // are evaluated before BeginInvoke queues ImportBills on the form's
                            // thread.
                            lock (Obj)
                            {
                                this.BillCodeIndex += tempList.Count;
                            }
                            BeginInvoke(new BillUpdateHandler(ImportBills), new object[] { GetWorkerImportState(checkThread) });
                        }
                        else
                        {
                            if (dt != null)
                            {
                                // Codes and returned billCode values are compared with all spaces
                                // removed; the inner break limits each code to one duplicate
                                // error, even when several rows match.
                                foreach (string bill in tempList)
                                {
                                    foreach (DataRow row in dt.Rows)
                                    {
                                        if (bill.Replace(" ", "") == row["billCode"].ToString().Replace(" ", ""))
                                        {
                                            lock (Obj)
                                            importErrors.Add(new ApplicationErrorInfo()
                                            {
                                                BillCode = bill.Replace(" ", ""),
                                                Description =
                                                    string.Format("服务器已经存在{0}此运单号码，请勿重复录单",
                                                        bill)
                                            });
                                            break;
                                        }
                                    }
                                }
                            }

                            int isSucess1 = 0;
                            // The sign check runs only after the duplicate check reached the
                            // server; an isSucess1 of 1 gets the same lost-connection handling for
                            // the sub-batch.
                            DataTable billsInfo = SignBill.IsSignBill(tempList, out isSucess1);
                            if (isSucess1 == 1)
                            {
                                lock (Obj)
                                foreach (string bill in tempList)
                                {
                                    importErrors.Add(new ApplicationErrorInfo()
                                    {
                                        BillCode = bill.Replace(" ", ""),
                                        Description = "您的电脑已经断网。请检查网络 !"
                                    });
                                }
                                lock (Obj)
                                {
                                    this.BillCodeIndex += tempList.Count;
                                }
                                BeginInvoke(new BillUpdateHandler(ImportBills), new object[] { GetWorkerImportState(checkThread) });
                            }
                            else
                            {
                                if (billsInfo != null && billsInfo.Rows.Count > 0)
                                {
                                    // The table name decides how rows are matched: a netSign table
                                    // matches on its billCode column alone, while any other table
                                    // matches on the bill code field and also requires signMan to
                                    // contain 签收.
                                    if (billsInfo.TableName == "netSign")
                                    {
                                        foreach (DataRow rowDs in billsInfo.Rows)
                                        {
                                            string tempBill;
                                            foreach (string s in tempList)
                                            {
                                                tempBill = s;
                                                if (rowDs["billCode"].ToString().Replace(" ", "") == tempBill.Replace(" ", ""))
                                                {
                                                    ApplicationErrorInfo errorMessage;
                                                    // If the code already has an entry, such as a
                                                    // duplicate error from the first check, the signed
                                                    // message is appended to that entry's Description; a
                                                    // code found by both checks therefore keeps a single
                                                    // entry.
                                                    lock (Obj)
                                                    if ((errorMessage = importErrors.Find(delegate(ApplicationErrorInfo item)
                                                    {
                                                        return item.BillCode.Replace(" ", "") == tempBill.Replace(" ", "");
                                                    })) == null)
                                                    {
                                                        importErrors.Add(new ApplicationErrorInfo()
                                                        {
                                                            BillCode = tempBill.Replace(" ", ""),
                                                            Description =
                                                                string.Format("{0}此运单号码已经签收，无法导入",
                                                                    tempBill.Replace(" ", ""))
                                                        });
                                                    }
                                                    else
                                                    {
                                                        errorMessage.Description += string.Format(
                                                            "{0}此运单号码已经签收，无法导入", tempBill.Replace(" ", "")
                                                            );
                                                    }
                                                    // Stops at the first code that matches this row, so
                                                    // each row marks at most one code.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        foreach (DataRow rowDs in billsInfo.Rows)
                                        {
                                            string tempBill;
                                            foreach (string s in tempList)
                                            {
                                                tempBill = s;
                                                // Besides the matching code, the row counts as
                                                // signed only when its signMan value contains 签收;
                                                // other rows for the same code add nothing.
                                                if (rowDs[DRARELOR_BILLEntity.FieldBILL_CODE].ToString().Replace(" ", "") == tempBill.Replace(" ", "")
                                                    && rowDs["signMan"].ToString().Contains("签收"))
                                                {
                                                    ApplicationErrorInfo errorMessage;
                                                    lock (Obj)
                                                    if ((errorMessage = importErrors.Find(delegate(ApplicationErrorInfo item)
                                                    {
                                                        return item.BillCode.Replace(" ", "") == tempBill.Replace(" ", "");
                                                    })) == null)
                                                    {
                                                        importErrors.Add(new ApplicationErrorInfo()
                                                        {
                                                            BillCode = tempBill.Replace(" ", ""),
                                                            Description =
                                                                string.Format("{0}此运单号码已经签收，无法导入",
                                                                    tempBill.Replace(" ", ""))
                                                        });
                                                    }
                                                    else
                                                    {
                                                        errorMessage.Description += string.Format(
                                                            "{0}此运单号码已经签收，无法导入", tempBill.Replace(" ", "")
                                                            );
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                // This is reached whether or not any row matched, so sub-batches
                                // without errors also advance progress and trigger ImportBills.
                                lock (Obj)
                                {
                                    this.BillCodeIndex += tempList.Count;
                                }
                                BeginInvoke(new BillUpdateHandler(ImportBills), new object[] { GetWorkerImportState(checkThread) });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends this worker's remaining sub-batches; it is written to the log
                // under the Obj lock, prefixed with 2 and followed by the stack trace.
                lock (Obj)
                {
                    new PictureLogHelper().WriteLog("2" + ex + ex.StackTrace);
                }
            }
        }
    }

}
