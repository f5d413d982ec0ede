/*
 * Splits a list of waybill codes into a few groups and checks each group on its own background
 * thread, collecting problems into the shared error collection Vf8Sinf6o. DispatchBillChecks
 * resets the progress counters, sizes and slices the groups, and calls StartBillCheckThread once
 * per group. That method registers a BillCheckTask in CheckBillManager under a per-user key and
 * starts a thread running CheckBillList. Each thread cuts its group into batches of about fifty
 * and asks the server whether each code already exists and whether it is signed. After every batch
 * it adds the batch size to BillCodeIndex under Obj and synchronously invokes RunImport on the
 * form's thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DotNet.Utilities;
using DotNet.WinForm;
using DotNet.Business;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataByDRARELORPrint : BaseForm
    {
        /// <summary>
        /// 对单号进行分组校验
        /// </summary>
        private void DispatchBillChecks(List<string> billCodeList)
        {
            // Progress starts over on every dispatch: BillCodeIndex is raised by the worker
            // threads as batches finish, and BillCodeCount holds the total it is measured against.
            BillCodeIndex = 0;
            BillCodeCount = billCodeList.Count;
            if (billCodeList.Any())
            {
                // One group per fifty codes, rounded up, with a minimum of one. For example, 120
                // codes give ceil(2.4) = 3 groups and 40 codes give 1.
                int GroupsCount = billCodeList.Count > 50 ? Convert.ToInt32(Math.Ceiling((double)(billCodeList.Count / 50.0))) : 1;
                // More than five groups means more than 250 codes. Such lists are capped at 3
                // threads below 3000 codes, 5 threads from 3000, and 10 threads from 10000. For
                // example, 1000 codes would give 20 groups but are reduced to 3.
                if (GroupsCount > 5)
                {
                    if (billCodeList.Count >= 3000)
                    {
                        GroupsCount = 5;
                        if (billCodeList.Count >= 10000)
                        {
                            GroupsCount = 10;
                        }
                    }
                    else
                    {
                        GroupsCount = 3;
                    }
                }
                // Integer division rounds down, so each slice below takes one more than this value
                // to make sure the groups together reach the end of the list.
                int perCountByGroup = billCodeList.Count / GroupsCount;
                AO9inubq9();
                for (int i = 1; i < GroupsCount + 1; i++)
                {
                    List<string> curGroupList;
                    // Both branches start group i at (i-1)*(perCountByGroup+1), so the slices are
                    // contiguous and do not overlap. For 1000 codes in 3 groups, perCountByGroup
                    // is 333 and the slices are items 0-333, 334-667 and 668-999, with the last
                    // one shorter.
                    if (i == 1)
                    {
                         curGroupList= billCodeList.Skip((i - 1) * perCountByGroup).Take(perCountByGroup + 1).ToList();
                    }else{
                         curGroupList= billCodeList.Skip((i - 1) * perCountByGroup+i-1).Take(perCountByGroup + 1).ToList();
                    }
                    // The group number becomes part of the task key, so each group of one dispatch
                    // gets its own entry in CheckBillManager.
                    StartBillCheckThread(curGroupList, i.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// 多线程进行单号检查
        /// </summary>
        private void StartBillCheckThread(List<string> billCodeList, string groupID)
        {
            // The key combines the current user's code and the group number. When a task is
            // already registered under that key, this call starts nothing and the list passed in
            // is not checked by it.
            var entity = CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + groupID] as BillCheckTask;
            if (entity == null)
            {
                // The lookup is repeated inside the lock so that two callers racing on the same
                // key cannot both create and start a task.
                lock (this)
                {
                    entity = CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + groupID] as BillCheckTask;
                    if (entity == null)
                    {
                        entity = new BillCheckTask();
                        CheckBillManager[BaseSystemInfo.UserInfo.Code + "_" + groupID] = entity;
                        entity.billCodeList = billCodeList;
                        entity.SetGroupID(BaseSystemInfo.UserInfo.Code + "---" + groupID);
                        entity.SetWorkThread(new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(CheckBillList)) { Priority = System.Threading.ThreadPriority.Normal });
                        // The task itself is the thread argument, and CheckBillList reads its
                        // billCodeList from it.
                        entity.GetWorkThread().Start(entity);
                    }
                }
            }
        }
        #region 进行单号检查
        /// <summary>
        /// 进行单号检查
        /// </summary>
        public void CheckBillList(object updateBillItem)
        {
            // Any argument that is not a BillCheckTask makes the cast give null, and the method
            // then does no work.
            BillCheckTask entity = updateBillItem as BillCheckTask;
            try
            {
                if (entity != null)
                {
                    // The thread's list is sliced again with the same formula as
                    // DispatchBillChecks, but without the thread cap, giving server calls of at
                    // most about 51 codes each. For example, 334 codes give 7 batches of up to 48.
                    int GroupsCount = entity.billCodeList.Count > 50 ? Convert.ToInt32(Math.Ceiling((double)(entity.billCodeList.Count / 50.0))) : 1;
                    int perCountByGroup = entity.billCodeList.Count / GroupsCount;
                    for (int i = 1; i < GroupsCount + 1; i++)
                    {
                        List<string> curGroupList;
                        if (i == 1)
                        {
                            curGroupList = entity.billCodeList.Skip((i - 1) * perCountByGroup).Take(perCountByGroup + 1).ToList();
                        }
                        else
                        {
                            curGroupList = entity.billCodeList.Skip((i - 1) * perCountByGroup + i - 1).Take(perCountByGroup + 1).ToList();
                        }
                        #region 检查是否已经存在
                        int rightFreight = 0;
                        // Besides the table of codes the server already holds, the call reports a
                        // status through rightFreight, and the value 1 is handled below as a lost
                        // network connection.
                        DataTable dtHaveBill = DRARELOR.WayBill.Utilities.CommonValidate.ExistServerBill(curGroupList, out rightFreight);
                        // Every code in a batch that failed to connect is marked with an offline
                        // message. The batch still counts toward progress, so the counter can
                        // reach the total.
                        if (rightFreight == 1)
                        {
                            foreach (string curBill in curGroupList)
                            {
                                Model.ApplicationErrorInfo info = new Model.ApplicationErrorInfo();
                                info.BillCode = curBill.Replace(" ", "");

                                info.DataInfo = string.Format("您的电脑已经断网。请检查网络 !");

                                lock (Obj)
                                {
                                    Vf8Sinf6o.Add(info);
                                }
                            }
                            lock (Obj)
                            {
                                BillCodeIndex = BillCodeIndex + curGroupList.Count;
                            }
                            CheckCompleteHandler FrmImportDataByDRARELORPrintLoaded = new CheckCompleteHandler(RunImport);
                            // Control.Invoke runs RunImport on the form's thread and blocks this
                            // worker until it returns. Every batch ends with exactly one such
                            // call, whichever path it takes.
                            this.Invoke(FrmImportDataByDRARELORPrintLoaded, new object[] { entity });
                            // The signed check is skipped for this batch, since its codes already
                            // carry the offline error.
                            continue;
                        }
                        if (dtHaveBill != null)
                        {
                            foreach (string CurrentBill in curGroupList)
                            {
                                foreach (DataRow dr in dtHaveBill.Rows)
                                {
                                    // Codes are compared with all spaces removed on both sides.
                                    // Each code matched by a returned row gets a new "already
                                    // exists on server" entry, without checking for an earlier
                                    // one.
                                    if (CurrentBill.Replace(" ", "") == (dr["billCode"]).ToString().Replace(" ", ""))
                                    {
                                        Model.ApplicationErrorInfo info = new Model.ApplicationErrorInfo();
                                        info.BillCode = CurrentBill.Replace(" ", "");

                                        info.DataInfo = string.Format("服务器已经存在{0}此运单号码，请勿重复录单", CurrentBill);

                                        lock (Obj)
                                        {
                                            Vf8Sinf6o.Add(info);
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        #region 检查是否已经签收
                        int rightFreightSign = 0;
                        // The signed-status lookup uses the same out-flag convention, where 1 is
                        // handled as offline.
                        DataTable dtSign = DRARELOR.WayBill.Utilities.SignBill.IsSignBill(curGroupList, out rightFreightSign);
                        if (rightFreightSign == 1)
                        {
                            foreach (string curBill in curGroupList)
                            {
                                Model.ApplicationErrorInfo info = new Model.ApplicationErrorInfo();
                                info.BillCode = curBill.Replace(" ", "");

                                info.DataInfo = string.Format("您的电脑已经断网。请检查网络 !");

                                lock (Obj)
                                {
                                    Vf8Sinf6o.Add(info);
                                }
                            }
                            lock (Obj)
                            {
                                BillCodeIndex = BillCodeIndex + curGroupList.Count;
                            }
                            CheckCompleteHandler FrmImportDataByDRARELORPrintLoaded = new CheckCompleteHandler(RunImport);
                            this.Invoke(FrmImportDataByDRARELORPrintLoaded, new object[] { entity });
                            continue;
                        }

                        if (dtSign != null && dtSign.Rows.Count > 0)
                        {
                            // The table name chooses how rows are read. A "netSign" table is
                            // matched only on its billCode column. Any other table also needs a
                            // signMan value containing 签收 (signed) and is keyed on the
                            // FieldBILL_CODE column.
                            if (dtSign.TableName == "netSign")
                            {
                                foreach (DataRow dr in dtSign.Rows)
                                {
                                    foreach (string CurrentBill in curGroupList)
                                    {
                                        string tempBill = "";
                                        tempBill = CurrentBill;
                                        if (CurrentBill.Replace(" ", "") == (dr["billCode"]).ToString().Replace(" ", ""))
                                        {
                                            // The lock covers the whole if/else, so the existence
                                            // test and the following add or update happen without
                                            // another thread changing the collection in between.
                                            lock (Obj)
                                            if (!Vf8Sinf6o.Exists(delegate(Model.ApplicationErrorInfo info) { return info.BillCode.Replace(" ", "") == tempBill.Replace(" ", ""); }))
                                            {
                                                Model.ApplicationErrorInfo info = new Model.ApplicationErrorInfo();
                                                info.BillCode = tempBill.Replace(" ", "");
                                                info.DataInfo = string.Format("{0}此运单号码已经签收，无法导入", tempBill.Replace(" ", ""));

                                                Vf8Sinf6o.Add(info);
                                            }
                                            else
                                            {
                                                Model.ApplicationErrorInfo info = Vf8Sinf6o.Find(delegate(Model.ApplicationErrorInfo info1) { return info1.BillCode.Replace(" ", "") == tempBill.Replace(" ", ""); });
                                                // A code that already has an entry, such as one
                                                // found on the server above, gets the signed text
                                                // appended to its existing message. This keeps a
                                                // single entry per code.
                                                info.DataInfo = (info.DataInfo != null ? info.DataInfo : "") + string.Format("{0}此运单号码已经签收，无法导入", tempBill.Replace(" ", ""));

                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                foreach (DataRow dr in dtSign.Rows)
                                {
                                    foreach (string CurrentBill in curGroupList)
                                    {
                                        string tempBill = "";
                                        tempBill = CurrentBill;
                                        // Both conditions must hold: the signer column must
                                        // mention 签收, and the code must match with spaces removed.
                                        // Otherwise the row is ignored for this code.
                                        if ((dr["signMan"]).ToString().Contains("签收") && CurrentBill.Replace(" ", "") == (dr[DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldBILL_CODE]).ToString().Replace(" ", ""))
                                        {
                                            {
                                                lock (Obj)
                                                if (!Vf8Sinf6o.Exists(delegate(Model.ApplicationErrorInfo info) { return info.BillCode.Replace(" ", "") == tempBill.Replace(" ", ""); }))
                                                {
                                                    Model.ApplicationErrorInfo info = new Model.ApplicationErrorInfo();
                                                    info.BillCode = tempBill.Replace(" ", "");
                                                    info.DataInfo = string.Format("{0}此运单号码已经签收，无法导入", tempBill.Replace(" ", ""));

                                                    Vf8Sinf6o.Add(info);
                                                }
                                                else
                                                {
                                                    Model.ApplicationErrorInfo info = Vf8Sinf6o.Find(delegate(Model.ApplicationErrorInfo info1) { return info1.BillCode.Replace(" ", "") == tempBill.Replace(" ", ""); });
                                                    info.DataInfo = (info.DataInfo != null ? info.DataInfo : "") + string.Format("{0}此运单号码已经签收，无法导入", tempBill.Replace(" ", ""));

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        // Progress for a batch that completed both checks is added under the same
                        // lock that guards the error collection.
                        lock (Obj)
                        {
                            BillCodeIndex = BillCodeIndex + curGroupList.Count;
                        }
                        CheckCompleteHandler Invoker = new CheckCompleteHandler(RunImport);
                        this.Invoke(Invoker, new object[] { entity });
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception ends this thread's remaining batches and is logged. Those batches
                // are then never added to BillCodeIndex and never trigger RunImport.
                lock (Obj)
                {
                    new DRARELOR.WayBill.Utilities.PictureLogHelper().Log("2", exception.ToString(), exception.StackTrace);
                }
            }
        } 
        #endregion
    }
}
