/*
 * Fills in missing sender and receiver province, city and county values on imported bills by
 * looking up their address text, then writes the results back to the database once every bill has
 * been counted. CheckBillList walks the bills of a LoadPrintMarkEntity in groups. It fills gaps
 * through BaiduAddressApi, appends each bill to the shared PrintBillEntities list under a lock and
 * advances BillCodeIndex. It then queues CheckBillMethod on the form's thread with BeginInvoke.
 * CheckBillMethod saves nothing until BillCodeIndex equals BillCodeCount, then persists the area
 * fields, records the bills in listComplete and shows the elapsed time.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;


using DotNet.Utilities;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Newtonsoft.Json;

using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;

using DRARELOR.KDGJPrint.Utilities;

using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// 导入收件单Excle
    /// </summary>
    public partial class FrmImportcollectingExcle : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        #region 校验 运单编号

        /// <summary>
        /// Takes an object and casts it, so any argument that is not a LoadPrintMarkEntity does
        /// nothing. Progress updates go through Invoke and the final step through BeginInvoke, so
        /// UI controls are touched only on the thread that owns them.
        /// </summary>
        public void CheckBillList(object updateBillItem)
        {
            LoadPrintMarkEntity prnMarkEntity = updateBillItem as LoadPrintMarkEntity;
            try
            {
                if (prnMarkEntity != null)
                {
                    //循环检验运单（每组100个）
                    int groupCount = prnMarkEntity.PrintBillEntities.Count <= 100 ? 1 : (int)Math.Ceiling(prnMarkEntity.PrintBillEntities.Count / 100.0); //组数量
                    // With 250 bills, groupCount is ceil(2.5) = 3 and groupItemCount is 250 / 3 =
                    // 83. With 100 or fewer bills everything is one group, and an empty list gives
                    // one group of size 0.
                    int groupItemCount = prnMarkEntity.PrintBillEntities.Count / groupCount;    //每组的数量

                    for (int i = 1; i < groupCount + 1; i++)
                    {
                        List<DrarelorPrintBillEntity> groupBillList;
                        // Both branches take groupItemCount + 1 bills starting at (i - 1) *
                        // (groupItemCount + 1), so groups don't overlap and the last one holds the
                        // remainder. For 250 bills the ranges are 0–83, 84–167 and 168–249, which
                        // is 84, 84 and 82 bills.
                        if (i == 1)
                        {
                            groupBillList = prnMarkEntity.PrintBillEntities.Skip((i - 1) * groupItemCount).Take((groupItemCount + 1)).ToList();
                        }
                        else
                        {
                            groupBillList = prnMarkEntity.PrintBillEntities.Skip((i - 1) * groupItemCount + (i - 1)).Take((groupItemCount + 1)).ToList();
                        }

                        foreach (var itemBillEntity in groupBillList)
                        {
                            //地址解析
                            FrmImportcollectingExcle.BillCheckState billLocals = new BillCheckState();
                            billLocals.form = this;
                            // A lookup happens only when some receiver area field is empty and
                            // there is an address to look up. Bills with all three fields set, or
                            // with no address, keep their values.
                            if (string.IsNullOrEmpty(itemBillEntity.ReceiveProvince) || string.IsNullOrEmpty(itemBillEntity.ReceiveCity) || string.IsNullOrEmpty(itemBillEntity.ReceiveCounty))
                            {
                                if (!string.IsNullOrEmpty(itemBillEntity.ReceiveAddress))
                                {
                                    // Pauses 20 ms before each receiver lookup; the sender lookup
                                    // below waits 100 ms.
                                    Thread.Sleep(20);

                                    BaiduAddressEntity ydResult = BaiduAddressApi.GetAddressInfo(itemBillEntity.ReceiveAddress);
                                    // A null result leaves the receiver fields unchanged.
                                    if (ydResult != null)
                                    {
                                        // All three fields are overwritten from the response,
                                        // including any that were already filled. A missing part
                                        // of the response throws here and is reported in a message
                                        // box, and the bill is still added below.
                                        try
                                        {
                                            FrmImportcollectingExcle.ReceiveAreaState receiveLocals = new ReceiveAreaState();
                                            receiveLocals.bill = billLocals;
                                            itemBillEntity.ReceiveProvince = ydResult.result.addressComponent.province;
                                            itemBillEntity.ReceiveCity = ydResult.result.addressComponent.city;
                                            itemBillEntity.ReceiveCounty = ydResult.result.addressComponent.district;
                                            receiveLocals.entity = itemBillEntity;
                                            // Invoke blocks this thread until StepProgress has run
                                            // on the progress bar's thread.
                                            marqueeProgressBar.Invoke(new Action(receiveLocals.StepProgress));
                                        }
                                        catch (Exception ex)
                                        {
                                            XtraMessageBox.Show("错误信息" + ex.ToString(), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }
                            }

                            // Sender-side lookup, run whether or not the receiver lookup
                            // succeeded.
                            if (string.IsNullOrEmpty(itemBillEntity.SendProvince) || string.IsNullOrEmpty(itemBillEntity.SendCity) || string.IsNullOrEmpty(itemBillEntity.SendCounty))
                            {
                                if (!string.IsNullOrEmpty(itemBillEntity.SendAddress))
                                {
                                    Thread.Sleep(100);

                                    BaiduAddressEntity ydResult = BaiduAddressApi.GetAddressInfo(itemBillEntity.SendAddress);
                                    if (ydResult != null)
                                    {
                                        try
                                        {
                                            FrmImportcollectingExcle.SendAreaState sendLocals = new SendAreaState();
                                            sendLocals.bill = billLocals;
                                            itemBillEntity.SendProvince = ydResult.result.addressComponent.province;
                                            itemBillEntity.SendCity = ydResult.result.addressComponent.city;
                                            itemBillEntity.SendCounty = ydResult.result.addressComponent.district;
                                            sendLocals.entity = itemBillEntity;
                                            marqueeProgressBar.Invoke(new Action(sendLocals.StepProgress));
                                        }
                                        catch (Exception ex)
                                        {
                                            XtraMessageBox.Show("错误信息" + ex.ToString(), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }
                            }

                            // Every bill is appended, whether or not its lookups succeeded, under
                            // a lock on the shared list itself.
                            lock (PrintBillEntities)
                            {
                                PrintBillEntities.Add(itemBillEntity);
                            }

                            billLocals.entity_ = itemBillEntity;

                            marqueeProgressBar.Invoke(new Action(billLocals.StepProgress));
                        }

                        lock (PrintBillEntities)
                        {
                            // CheckBillMethod compares this running total to BillCodeCount to
                            // decide when all bills are done, so it is advanced before the group
                            // is queued below.
                            BillCodeIndex += groupBillList.Count;
                        }

                        Action<object> action = new Action<object>(CheckBillMethod);

                        // BeginInvoke queues the call without waiting, so the next group starts
                        // right away; the argument is a copy of the group list.
                        this.BeginInvoke(action, new object[] { groupBillList.ToList() });
                    }
                }
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        /// <summary>
        /// 更新运单的省市区信息
        /// </summary>
        ///<param name="updateBillItem"></param>
        private void CheckBillMethod(object updateBillItem)
        {
            // Runs on the form's thread once per queued group. The wait form is shown even on
            // calls that return early.
            if (!splash.IsSplashFormVisible)
            {
                splash.ShowWaitForm();
            }
            // Any call that runs after BillCodeIndex reaches BillCodeCount gets past this check.
            // Queued calls can run after the worker has finished every group, so more than one
            // call may pass, and a later call then relies on the listComplete check below.
            if (BillCodeCount != BillCodeIndex)
            {
                return;
            }
            marqueeProgressBar.Properties.Stopped = true;
            marqueeProgressBar.Invoke(new Action(SetMarqueeProgressBarText));
            if (!splash.IsSplashFormVisible)
            {
                splash.ShowWaitForm();
            }
            // DoEvents lets the wait form and progress text repaint before the blocking database
            // updates.
            Application.DoEvents();

            // Saving is skipped when no bills were collected or when listComplete already holds as
            // many entries as PrintBillEntities.
            if (PrintBillEntities.Any() && listComplete.Count() != PrintBillEntities.Count())
            {
                DrarelorPrintBillManager drarelorPrintBillManager = new DrarelorPrintBillManager(DBConHelper.DbHelper);

                // When the counts match, the list is rebuilt from PrintSourceBillList, so the loop
                // below runs over that list's entries in that list's order.
                if (PrintSourceBillList.Count == PrintBillEntities.Count)
                {
                    PrintBillEntities.Clear();
                    PrintBillEntities.AddRange(PrintSourceBillList);
                }

                foreach (var entity in PrintBillEntities)
                {
                    if (entity == null)
                    {
                        continue;
                    }
                    // Each database row is matched by OrderNumber and gets the six area fields
                    // plus a modified timestamp. Bills sharing an order number update the same
                    // row, and the last one wins.
                    List<KeyValuePair<string, object>> billUpdateList = new List<KeyValuePair<string, object>>() { new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, entity.OrderNumber) };
                    List<KeyValuePair<string, object>> updateBilllist = new List<KeyValuePair<string, object>>()
                    {
                        new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldReceiveProvince,entity.ReceiveProvince),
                        new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldReceiveCity,entity.ReceiveCity),
                        new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldReceiveCounty,entity.ReceiveCounty),
                        new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldSendProvince,entity.SendProvince),
                        new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldSendCity,entity.SendCity),
                        new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldSendCounty,entity.SendCounty),
                        new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldModifiedOn,DateTime.Now)
                    };
                    drarelorPrintBillManager.SetProperty(billUpdateList, updateBilllist);
                }

                listComplete.AddRange(PrintBillEntities);
                InitImportExeclInfo();
            }

            // The 500 ms pause comes before the timing is read, so it is included in the displayed
            // time.
            Thread.Sleep(500);
            // Measured from StartDt and shown as separate TimeSpan components. For example, 1
            // minute 5.25 seconds displays as 0时1分5秒250毫秒, and whole days are not shown.
            TimeSpan elapsed = DateTime.Now - StartDt;
            lblElapsedTime.Text = string.Format(" 耗时:{0}时{1}分{2}秒{3}毫秒", elapsed.Hours, elapsed.Minutes, elapsed.Seconds, elapsed.Milliseconds);
            if (splash != null && splash.IsSplashFormVisible)
            {
                splash.CloseWaitForm();
            }
            this.Refresh();
        }

        #endregion

        void waitForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // The path is checked first for blank text, then for an existing file; only an
                // existing file reaches ProcessImportBill.
                if (string.IsNullOrEmpty(this.txtFilePath.Text.Trim()))
                {
                    XtraMessageBox.Show("请选择录单模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (!File.Exists(this.txtFilePath.Text))
                {
                    XtraMessageBox.Show("选中文件不存在，请重新选择导入Excel文件", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (string.IsNullOrEmpty(this.txtFilePath.Text))
                {
                    XtraMessageBox.Show("请选择Excel文件", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                ProcessImportBill(this.txtFilePath.Text);
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        private void btnDownloadTemplate_Click(object sender, EventArgs e)
        {
            DownLoadTemplate("散客散客代收货款订单导入模板");
        }

        private void StopCheckBill()
        {
            // Nothing to stop when no checks are registered.
            if (CheckBillManager.Count == 0)
            {
                return;
            }
            //检验台账
            foreach (LoadPrintMarkEntity itemLoadPrintMark in CheckBillManager.Values)
            {
                // Interrupt wakes a thread blocked in Sleep, Wait or Join with
                // ThreadInterruptedException. Abort is then called on every registered thread
                // whatever its state.
                if (itemLoadPrintMark.Looker.ThreadState == System.Threading.ThreadState.WaitSleepJoin || itemLoadPrintMark.Looker.ThreadState == System.Threading.ThreadState.Running)
                {
                    itemLoadPrintMark.Looker.Interrupt();
                }
                itemLoadPrintMark.Looker.Abort();
            }
            //清空台账数据
            CheckBillManager.Clear();
        }

        /// <summary>
        /// Designer components are released only on an explicit dispose, and the base form always
        /// receives the call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
