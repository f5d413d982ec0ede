/*
 * Imports orders from a local Excel file into the SQLite bill-print database and, when checkEdit1
 * is checked, fills in missing receiver province, city and county by looking up each address
 * online on background threads. Import validates the chosen file and the sheet's shape, has
 * CheckImportData turn the rows into entities, and inserts them all in one transaction that rolls
 * back at the first order number already stored. For the online step, StartCheckBillList splits
 * the entities into at most five slices and StartCheckThread starts one worker per slice running
 * CheckBillList. Workers append to the shared PrintBillEntities list under a lock and report
 * progress to the UI thread through Invoke, measured against BillCodeCount and BillCodeIndex,
 * which are set before any worker starts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// FrmImportLocalExcel 的摘要描述。
    /// </summary>
    public partial class FrmImportLocalExcel : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        #region  公共方法

        /// <summary>
        /// 导入本地Excel订单
        /// </summary>
        /// <returns></returns>
        public bool Import()
        {
            //判断导入模版来源
            string shortFileName = "0";
            // Picks the template source code passed to CheckImportData; it stays "0" when none of
            // checkEdit2 to checkEdit5 is checked, and the first checked box in this order wins.
            if (this.checkEdit2.Checked)
            {
                shortFileName = "0";
            }
            else if (this.checkEdit3.Checked)
            {
                shortFileName = "1";
            }
            else if (this.checkEdit4.Checked)
            {
                shortFileName = "3";
            }
            else if (this.checkEdit5.Checked)
            {
                shortFileName = "4";
            }

            // On a blank or missing path the browse dialog is reopened and btnImport re-enabled so
            // the user can choose again; nothing is read or written.
            if (string.IsNullOrEmpty(txtExcelPath.Text.Trim()))
            {
                XtraMessageBox.Show("请选择订单模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnBroweExcel_Click(this, null);
                btnImport.Enabled = true;
                return false;
            }
            if (!File.Exists(txtExcelPath.Text))
            {
                XtraMessageBox.Show("选中文件不存在，请重新选择导入Excel文件", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnBroweExcel_Click(this, null);
                btnImport.Enabled = true;
                return false;
            }
            // The start time is kept both locally, for the elapsed-time label on success, and in
            // StartDt.
            System.DateTime processBarStart = GetNow();
            StartDt = processBarStart;
            if (!this.splashScreenManager.IsSplashFormVisible)
            {
                ShowWaitForm(this.splashScreenManager);
            }
            // DoEvents lets pending window messages, including the wait form's, be handled before
            // the synchronous Excel read occupies the UI thread.
            Application.DoEvents();
            try
            {
                string path = txtExcelPath.Text.Trim();
                // The sheet must come back with exactly 12 columns and at least one row; each
                // failure closes the wait form before showing its message.
                System.Data.DataTable dt = DRARELOR.KDGJPrint.Utilities.ExcelHelper.ExcelToDataTablelocal(path, 12, 0, 1);
                if (dt.Columns.Count != 12)
                {
                    if ((this.splashScreenManager != null) && this.splashScreenManager.IsSplashFormVisible)
                    {
                        this.splashScreenManager.CloseWaitForm();
                    }
                    XtraMessageBox.Show("您导入的模板格式有误，请确认模板再次操作!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnImport.Enabled = true;
                    return false;
                }
                if (dt.Rows.Count <= 0)
                {
                    if ((this.splashScreenManager != null) && this.splashScreenManager.IsSplashFormVisible)
                    {
                        this.splashScreenManager.CloseWaitForm();
                    }
                    XtraMessageBox.Show("您导入数据为空，请确认模板再次操作!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnImport.Enabled = true;
                    return false;
                }

                // CheckImportData replaces billCodeList through the out parameter; when it returns
                // false, Import returns false without touching the database.
                List<DrarelorPrintBillEntity> billCodeList = new List<DrarelorPrintBillEntity>();
                if (CheckImportData(dt, out billCodeList, shortFileName))
                {
                    #region 导入订单

                    int j = 0;
                    int i = 0;
                    // All inserts share one SQLite transaction, so a duplicate order number
                    // anywhere in the list leaves none of the rows stored; the using block
                    // disposes the helper on every exit, including the early return.
                    using (var dbHelper = DotNet.Utilities.DbHelperFactory.CreateDbHelper(DotNet.Utilities.CurrentDbType.SQLite, DRARELOR.KDGJPrint.Utilities.Helper.ConStrHelper.BillPrintConnectionString))
                    {
                        dbHelper.BeginTransaction();
                        DRARELOR.KDGJPrint.Manager.DrarelorPrintBillManager mManager = new DRARELOR.KDGJPrint.Manager.DrarelorPrintBillManager(dbHelper);
                        foreach (DRARELOR.KDGJPrint.Model.DrarelorPrintBillEntity entity in billCodeList)
                        {
                            j++;
                            // j counts entities processed so far and is what the duplicate message
                            // shows as the row number; the existence check uses the order number
                            // GetOrderNumber derives from the entity.
                            bool bill = mManager.Exists(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, GetOrderNumber(entity)));
                            if (bill)
                            {
                                i++;
                                if ((this.splashScreenManager != null) && this.splashScreenManager.IsSplashFormVisible)
                                {
                                    this.splashScreenManager.CloseWaitForm();
                                }
                                XtraMessageBox.Show("第" + j + "行数据 有问题 订单号" + GetOrderNumber(entity) + "已经存在，导入失败", AppMessage.MSG0000, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                // Rolling back discards every entity added earlier in this loop
                                // before returning false.
                                dbHelper.RollbackTransaction();
                                this.btnImport.Enabled = true;
                                return false;
                            }
                            else
                            {
                                mManager.Add(entity, true, false);
                            }
                        }
                        // i is incremented only on the path that returns, so reaching here means
                        // no duplicate was found and the whole list is committed.
                        if (i == 0)
                        {
                            dbHelper.CommitTransaction();
                            this.splashScreenManager.SetWaitFormDescription("正在导入Excel数据：" + j + "/" + (dt.Rows.Count));
                        }
                    }
                    // Entities go straight into listComplete only when no online lookup follows;
                    // otherwise the workers add them to PrintBillEntities instead.
                    if (!this.checkEdit1.Checked)
                    {
                        listComplete.AddRange(billCodeList);
                    }
                    #region 是否联网获取省市区信息

                    if (this.checkEdit1.Checked)
                    {
                        this.splashScreenManager.SetWaitFormDescription("正在联网只能获取省市区信息，请稍后......");
                        StartCheckBillList(billCodeList);
                        // Returns before the elapsed-time report and SetDialogResultOK; the
                        // finally block still runs on this return and closes the wait form if
                        // visible while the workers carry on.
                        return true;
                    }
                    #endregion
                    else
                    {
                        // Only the TimeSpan components are shown, e.g. a start at 10:00:01.200 and
                        // an end at 10:00:03.450 give 0时0分2秒250毫秒.
                        DateTime EndDt = GetNow();
                        TimeSpan temp = EndDt - processBarStart;
                        this.lblElapsed.Text = string.Format("耗时:{0}时{1}分{2}秒{3}毫秒", temp.Hours, temp.Minutes, temp.Seconds, temp.Milliseconds);
                        this.splashScreenManager.SetWaitFormDescription("导入成功！");
                        if ((this.splashScreenManager != null) && this.splashScreenManager.IsSplashFormVisible)
                        {
                            this.splashScreenManager.CloseWaitForm();
                            this.btnImport.Enabled = true;
                        }
                        XtraMessageBox.Show("总计" + j + "行数据 导入成功！", AppMessage.MSG0000, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        SetDialogResultOK(this);
                    }
                    #endregion

                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Any exception from reading, validating, storing or reporting goes to
                // ProcessException and the import returns false.
                ProcessException(ex);
                btnImport.Enabled = true;
                return false;
            }
            finally
            {
                // Runs on every exit path, including the early returns above, closing the wait
                // form if it is still visible and re-enabling btnImport.
                if ((this.splashScreenManager != null) && this.splashScreenManager.IsSplashFormVisible)
                {
                    this.splashScreenManager.CloseWaitForm();
                    this.btnImport.Enabled = true;
                }
            }
            return true;
        }

        /// <summary>
        /// Splits the committed entities into contiguous slices and starts one worker per slice;
        /// the slice count Cnt is 1 up to 100 entities, ceil(count/100) from 101 to 500, and 5
        /// above that, e.g. 250 entities give Cnt 3 and 1200 give 5.
        /// </summary>
        private void StartCheckBillList(List<DrarelorPrintBillEntity> billCodeList)
        {
            // BillCodeCount is the total the workers compare against to stop marqueeProgressBar. The workers
            // advance BillCodeIndex as batches finish.
            BillCodeIndex = 0;
            BillCodeCount = billCodeList.Count;
            if (billCodeList.Any())
            {
                marqueeProgressBar.Properties.Stopped = false;

                PrintSourceBillList.Clear();
                // The old list is emptied and PrintSourceBillList is then pointed at billCodeList
                // itself, so later changes to either list show in both.
                PrintSourceBillList = billCodeList;

                int Cnt = billCodeList.Count > 100 ? Convert.ToInt32(Math.Ceiling(billCodeList.Count / 100d)) : 1;
                if (Cnt > 5)
                {
                    if (billCodeList.Count >= 200)
                    {
                        Cnt = 3;
                        if (billCodeList.Count >= 500)
                        {
                            Cnt = 5;
                        }
                    }
                    else
                    {
                        Cnt = 2;
                    }
                }
                int C = billCodeList.Count / Cnt;

                StopCheckThreads();
                List<DrarelorPrintBillEntity> updataList;
                // Each slice takes C+1 items starting at (i-1)*(C+1); the i == 1 branch is the
                // same formula with a zero offset. Since Cnt*(C+1) exceeds the count, every entity
                // lands in exactly one slice and the last is shorter, e.g. 250 entities with C 83
                // give 0-83, 84-167 and 168-249.
                for (int i = 1; i < Cnt + 1; i++)
                {
                    if (i == 1)
                    {
                        updataList = billCodeList.Skip((i - 1) * C).Take(C + 1).ToList();
                    }
                    else
                    {
                        updataList = billCodeList.Skip((i - 1) * C + i - 1).Take(C + 1).ToList();
                    }

                    // The slice number, formatted with the invariant culture, becomes the suffix
                    // of the worker's key in CheckBillManager.
                    StartCheckThread(updataList, i.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// Registers a LoadPrintMarkEntity under the current user's code plus index and starts its
        /// thread; when an entry already exists under that key, nothing is started and the given
        /// slice is not processed.
        /// </summary>
        private void StartCheckThread(List<DrarelorPrintBillEntity> printBillEntities, string index)
        {
            LoadPrintMarkEntity markEntity = CheckBillManager[(DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + index)] as LoadPrintMarkEntity;
            if (markEntity == null)
            {
                markEntity = CheckBillManager[(DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + index)] as LoadPrintMarkEntity;
                if (markEntity == null)
                {
                    markEntity = new LoadPrintMarkEntity();
                    CheckBillManager[(DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + index)] = markEntity;

                    markEntity.PrintBillEntities = printBillEntities;

                    markEntity.Code = DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "---" + index;

                    // The thread receives the same markEntity stored in CheckBillManager, so its
                    // slice and Looker thread stay reachable through that key.
                    markEntity.Looker = new Thread(new ParameterizedThreadStart(CheckBillList)) { Priority = ThreadPriority.Normal };
                    markEntity.Looker.Start(markEntity);
                }
            }
        }

        /// <summary>
        /// 根据寄件地址联网补全缺少的省市区信息
        /// </summary>
        public void CheckBillList(object updateBillItem)
        {
            // Runs on a worker thread; an argument that is not a LoadPrintMarkEntity makes it
            // return without doing anything.
            LoadPrintMarkEntity markEntity = updateBillItem as LoadPrintMarkEntity;
            try
            {
                if (markEntity != null)
                {
                    // The slice is walked in sub-batches using the same C+1 split as
                    // StartCheckBillList, about 100 entities each; e.g. 84 entities form one
                    // sub-batch, while 241 form three of 81, 81 and 79.
                    int Cnt = markEntity.PrintBillEntities.Count > 100 ? ToInt32(Math.Ceiling(markEntity.PrintBillEntities.Count / 100d)) : 1;
                    int C = markEntity.PrintBillEntities.Count / Cnt;
                    List<DrarelorPrintBillEntity> updataList;
                    for (int i = 1; i < Cnt + 1; i++)
                    {
                        if (i == 1)
                        {
                            updataList = markEntity.PrintBillEntities.Skip((i - 1) * C).Take(C + 1).ToList();
                        }
                        else
                        {
                            updataList = markEntity.PrintBillEntities.Skip((i - 1) * C + i - 1).Take(C + 1).ToList();
                        }

                        foreach (DrarelorPrintBillEntity entity in updataList)
                        {
                            // Only entities missing at least one of province, city or county and
                            // having a receive address are looked up; all others pass through
                            // unchanged.
                            if (string.IsNullOrEmpty(entity.ReceiveProvince) || string.IsNullOrEmpty(entity.ReceiveCity) || string.IsNullOrEmpty(entity.ReceiveCounty))
                            {
                                if (!string.IsNullOrEmpty(entity.ReceiveAddress))
                                {
                                    // The 20 ms pause before each lookup spaces this thread's
                                    // successive requests to the address service.
                                    Thread.Sleep(20);
                                    BaiduAddressEntity address = (BaiduAddressEntity)DRARELOR.KDGJPrint.Utilities.Helper.BaiduAddressApi.GetAddressInfo(entity.ReceiveAddress);

                                    if (address != null)
                                    {
                                        try
                                        {
                                            // A null lookup result leaves the entity as it was;
                                            // otherwise the city comes from GetCity applied to the
                                            // whole address component.
                                            entity.ReceiveProvince = address.result.addressComponent.province;//province
                                            entity.ReceiveCity = GetCity(address.result.addressComponent);//city
                                            entity.ReceiveCounty = address.result.addressComponent.district;//area
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure while reading the response shows a message
                                            // and keeps whatever fields were assigned before it;
                                            // the entity is still collected below.
                                            XtraMessageBox.Show("错误信息" + GetExceptionMessage(ex), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            btnImport.Enabled = true;
                                        }
                                    }
                                }
                            }
                            // Every entity, looked up or not, is appended to the list shared by
                            // all workers, and the lock keeps Add calls from different threads
                            // apart.
                            lock (PrintBillEntities)
                            {
                                PrintBillEntities.Add(entity);
                            }
                            // Invoke runs on the UI thread that owns marqueeProgressBar and blocks this worker
                            // until it completes. Once the collected count reaches BillCodeCount,
                            // marqueeProgressBar is stopped.
                            marqueeProgressBar.Invoke(new Action(() =>
                            {
                                if (PrintBillEntities.Count >= BillCodeCount)
                                {
                                    marqueeProgressBar.Properties.Stopped = true;
                                    marqueeProgressBar.Update();
                                }
                            }));
                        }

                        // BillCodeIndex is advanced atomically because several workers add to it;
                        // after each sub-batch, OnCheckBatchDone runs on the UI thread with this
                        // worker's whole slice, not just the sub-batch.
                        Interlocked.Add(ref BillCodeIndex, updataList.Count);
                        MethodInvoker di = new MethodInvoker(delegate ()
                        {
                            OnCheckBatchDone(markEntity.PrintBillEntities);
                        });

                        this.Invoke(di);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends this worker's remaining sub-batches and is passed to
                // ProcessException.
                ProcessException(ex);
            }
        }
        #endregion
    }
}
