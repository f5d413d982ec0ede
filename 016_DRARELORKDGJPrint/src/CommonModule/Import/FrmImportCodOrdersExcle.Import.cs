/*
 * Imports bills from a 12-column Excel template into the local SQLite print-bill table, and can
 * then fill in missing province, city and district values through Baidu address lookups on
 * background threads. Import checks the file, converts rows with CheckImportData and writes every
 * bill in one transaction, rolling back if any order number already exists. With address matching
 * on, UpdatePrintBillFrmOrder resets the shared counters and splits the list into slices.
 * AccessThreadData starts one thread per slice and registers it in CheckBillManager. CheckBillList
 * runs on each thread, appends bills under a lock to PrintBillEntities, adds to BillCodeIndex
 * atomically and reports back to the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Linq;

using DevExpress.XtraEditors;
using DotNet.Utilities;
using DevExpress.XtraPrinting;
using DotNet.Business;

using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities.Helper;

using DevExpress.XtraSplashScreen;
using DRARELOR.KDGJPrint.Utilities;
using DevExpress.Data.Helpers;
using DevExpress.XtraGrid.Views.Layout.Behaviors;
using DevExpress.XtraBars;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJUtil;
using DevExpress.Utils.Commands;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    public partial class FrmImportCodOrdersExcle : BaseForm
    {
        /// <summary>
        /// 导入文件
        /// </summary>
        public bool Import()
        {
            // Always set to "0" below whatever chkSelectAll says, and handed to CheckImportData.
            string isAddressAnalyze;
            DateTime startDate;
            try
            {
                #region 检查数据
                if (string.IsNullOrWhiteSpace(txtFilePath.Text.Trim()))
                {
                    MessageBoxEx.Show("请选择录单模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reopens the file picker so the user can choose a template, then aborts this
                    // import.
                    btnSelectFile_Click(this, null);
                    this.btnImport.Enabled = true;
                    return false;
                }
                else
                {
                    if (File.Exists(txtFilePath.Text) == false)
                    {
                        MessageBoxEx.Show("选中文件不存在，请重新选择导入Excel文件", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        btnSelectFile_Click(this, null);
                        this.btnImport.Enabled = true;
                        return false;
                    }
                }
                #endregion
                isAddressAnalyze = "0";
                if (chkSelectAll.Checked)
                {
                    isAddressAnalyze = "0";
                }
                // The local copy times the elapsed-time label shown at the end; the same instant
                // is also stored in the StartDt field.
                startDate = DateTime.Now;
                StartDt = startDate;
                if (!this.splashScreenManager.IsSplashFormVisible)
                {
                    this.splashScreenManager.ShowWaitForm();
                }
                // Pumps pending messages so the wait form paints before the synchronous Excel read
                // blocks the UI thread.
                Application.DoEvents();

                DataTable excelTable = ExcelHelper.ExcelToDataTablelocal(txtFilePath.Text.Trim(), 12, 0, 1);
                // Anything other than exactly 12 columns is treated as a wrong template.
                if (excelTable.Columns.Count != 12)
                {
                    if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                    {
                        this.splashScreenManager.CloseWaitForm();
                    }
                    MessageBoxEx.Show("您导入的模板格式有误，请确认模板再次操作!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.btnImport.Enabled = true;
                    return false;
                }
                if (excelTable.Rows.Count <= 0)
                {
                    if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                    {
                        this.splashScreenManager.CloseWaitForm();
                    }
                    MessageBoxEx.Show("您导入数据为空，请确认模板再次操作!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.btnImport.Enabled = true;
                    return false;
                }

                //清空数据
                List<DrarelorPrintBillEntity> billList = new List<DrarelorPrintBillEntity>();
                // CheckImportData replaces billList through its out parameter; when it returns
                // false, Import returns false without showing a message of its own.
                if (CheckImportData(excelTable, out billList, isAddressAnalyze))
                {
                    int rowCount = 0;
                    int errorCount = 0;
                    // All inserts share one transaction, so a duplicate found part-way through
                    // leaves none of this file's bills in the database.
                    using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString))
                    {
                        dbHelper.BeginTransaction();
                        //打印数据Manager
                        DrarelorPrintBillManager printBillManager = new DrarelorPrintBillManager(dbHelper);
                        foreach (DrarelorPrintBillEntity etyBill in billList)
                        {
                            rowCount++;
                            // Checks the order number against the print-bill table through the
                            // same helper and transaction before each insert.
                            if (printBillManager.Exists(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, etyBill.OrderNumber)))
                            {
                                errorCount++;
                                // rowCount is the bill's 1-based position in billList, so the
                                // third converted bill reports as row 3.
                                MessageBoxEx.Show(string.Format("第{0}行数据 有问题 订单号{1}已经存在，导入失败", rowCount, etyBill.OrderNumber), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                dbHelper.RollbackTransaction();
                                this.btnImport.Enabled = true;
                                return false;
                            }
                            // Reaching this insert means the order number was not found by Exists.
                            printBillManager.Add(etyBill, true, false);
                        }

                        if (errorCount == 0)
                        {
                            //成功执行 
                            dbHelper.CommitTransaction();

                            // Runs after the commit, so the wait form shows a count of rows
                            // already written, e.g. "10/10".
                            this.splashScreenManager.SetWaitFormDescription(string.Format("正在导入Excel数据：{0}/{1}", rowCount, excelTable.Rows.Count));
                        }
                    }

                    // The two checkEdit2 tests are exclusive: either bills go straight to
                    // listComplete, or the address-matching threads take over.
                    if (!checkEdit2.Checked)
                    {
                        listComplete.AddRange(billList);
                    }
                    if (checkEdit2.Checked) //要进行省市区匹配
                    {
                        this.splashScreenManager.SetWaitFormDescription("正在联网只能获取省市区信息，请稍后......");
                        // Starts the background threads and returns without waiting for them; the
                        // finally block closes the wait form while the lookups continue.
                        UpdatePrintBillFrmOrder(billList);
                        this.btnImport.Enabled = true;
                        return true;
                    }

                    FormatGridColumns();
                    TimeSpan ex = DateTime.Now - startDate;

                    // Uses only the Hours to Milliseconds parts, e.g. 65.3 seconds shows as 0
                    // hours 1 minute 5 seconds 300 milliseconds.
                    label3.Text = string.Format("耗时:{0}时{1}分{2}秒{3}毫秒", ex.Hours, ex.Minutes, ex.Seconds, ex.Milliseconds);
                    this.splashScreenManager.SetWaitFormCaption("导入成功！");
                    if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                    {
                        this.splashScreenManager.CloseWaitForm();
                        this.btnImport.Enabled = true;
                    }
                    MessageBoxEx.Show(string.Format("总计{0}行数据 导入成功！", rowCount), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.btnImport.Enabled = true;
                    // Closes the form after a successful import without address matching; Import
                    // then returns true from the end of the method.
                    this.Close();
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one during the inserts, is reported here and Import
                // returns false.
                ProcessException(ex);
                return false;
            }
            finally
            {
                // Every exit path closes the wait form and re-enables btnImport, including early returns
                // and exceptions.
                if (this.splashScreenManager != null && this.splashScreenManager.IsSplashFormVisible)
                {
                    this.splashScreenManager.CloseWaitForm();
                    this.btnImport.Enabled = true;
                }
                this.btnImport.Enabled = true;
            }
            return true;
        }

        private void UpdatePrintBillFrmOrder(List<DrarelorPrintBillEntity> billCodeList)
        {
            // BillCodeIndex is the shared progress counter that the worker threads raise with
            // Interlocked.Add, so it must be zero before they start.
            BillCodeIndex = 0;          //重点置零

            BillCodeCount = billCodeList.Count;
            // With no bills, BillCodeCount stays 0, no thread is started and the marquee stays as
            // it was.
            if (!billCodeList.Any())
                return;

            this.marqueeProgressBarControl.Properties.Stopped = false;
            //切割订单，对解析进行限流
            PrintSourceBillList.Clear();
            PrintSourceBillList = billCodeList;
            // Up to 100 bills use a single slice; above that, one slice per started hundred, e.g.
            // 250 bills give ceil(2.5) = 3.
            int deviTimes = billCodeList.Count > 100 ? Convert.ToInt32(Math.Ceiling(billCodeList.Count / 100.0)) : 1;
            // Only lists of more than 500 bills reach this branch, and those end up with 5 slices,
            // e.g. 1200 bills give 12, which is cut back to 5.
            if (deviTimes > 5)
            {
                if (billCodeList.Count >= 200)
                {
                    deviTimes = 3;             // 将数据均分3次
                    if(billCodeList.Count >= 500)
                    {
                        deviTimes = 5;         // 将数据均分5次
                    }
                }
                else
                {
                    deviTimes = 2;             // 将数据均分2次
                }
            }
            // Whole-number division, e.g. 250 / 3 = 83.
            int deviCount = billCodeList.Count / deviTimes;                

            ///开始 订单解析前 将线程取消全局标识置空
            StopCheckThreads();

            // Slice i starts at (i - 1) * (deviCount + 1) and takes up to deviCount + 1 bills, so
            // the slices cover each bill exactly once, e.g. 250 bills give 0–83, 84–167 and
            // 168–249.
            for (int i = 1; i < deviTimes + 1; i++)
            {
                List<DrarelorPrintBillEntity> printBillEntities;
                if(i == 1)
                {
                    printBillEntities = billCodeList.Skip((i - 1) * deviCount).Take(deviCount + 1).ToList();
                } 
                else
                {
                    printBillEntities = billCodeList.Skip((i - 1) * deviCount + i - 1).Take(deviCount + 1).ToList();
                }
                // The slice number becomes the thread key suffix, so slices 1 to deviTimes map to
                // separate CheckBillManager entries.
                AccessThreadData(printBillEntities, i.ToString(CultureInfo.InvariantCulture));
            }                
        }


        private void AccessThreadData(List<DrarelorPrintBillEntity> printBillEntities, string iIndex)
        {
            // Entries are keyed by the current user code plus the slice number, so each user gets
            // one worker per slice index.
            LoadPrintMarkEntity tasklooker = CheckBillManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + iIndex] as LoadPrintMarkEntity;
            if (tasklooker == null)
            {
                tasklooker = CheckBillManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + iIndex] as LoadPrintMarkEntity;
                // If an entry already exists under this key, no thread is started and this call
                // does not check the slice.
                if (tasklooker == null)
                {
                    tasklooker = new LoadPrintMarkEntity();
                    ///调用一次UpdateTaskbillsToCheck的时候将任务存入checkbillmanager中，
                    ///检查的任务是通过checkbillmanager去管理，先判定某任务是否已经存在于该队列中，然后再决定是否任务开始检查
                    CheckBillManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + iIndex] = tasklooker;  //存入队列中

                    tasklooker.PrintBillEntities = printBillEntities;
                    // Code uses "---" rather than the "_" of the lookup key; CheckBillList passes
                    // it to CheckBillFinished.
                    tasklooker.Code = DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "---" + iIndex;
                    tasklooker.Looker = new Thread(CheckBillList)
                    {
                        Priority = ThreadPriority.Normal
                    };
                    // The entity itself is the thread argument, so CheckBillList reads its slice
                    // and Code from it.
                    tasklooker.Looker.Start(tasklooker);
                }
            }
        }
                    

        /// <summary>
        /// 检查验证订单数据
        /// </summary>
        public void CheckBillList(object updateBillItem)
        {
            // Runs on a worker thread; a null or wrong-type argument makes the method do nothing.
            LoadPrintMarkEntity looker = updateBillItem as LoadPrintMarkEntity;
            try
            {
                if (looker != null)
                {
                    // Splits this thread's slice again with the same ceiling and offset scheme as
                    // UpdatePrintBillFrmOrder, e.g. 241 bills give 3 sub-batches of up to 81, with
                    // no cap at five.
                    int deviTimes = looker.PrintBillEntities.Count > 100 ? Convert.ToInt32(Math.Ceiling(looker.PrintBillEntities.Count / 100.0)) : 1;
                    int deviCount = looker.PrintBillEntities.Count / deviTimes;
                    for (int i = 1; i < deviTimes + 1; i++)
                    {
                        List<DrarelorPrintBillEntity> printBillEntities;
                        if (i == 1)
                        {
                            printBillEntities = looker.PrintBillEntities.Skip((i - 1) * deviCount).Take(deviCount + 1).ToList();
                        }
                        else
                        {
                            printBillEntities = looker.PrintBillEntities.Skip((i - 1) * deviCount + i - 1).Take(deviCount + 1).ToList();
                        }

                        foreach (DrarelorPrintBillEntity item in printBillEntities)
                        {
                            // A lookup is made only when at least one of province, city or county
                            // is blank and there is an address to look up.
                            if (string.IsNullOrWhiteSpace(item.ReceiveProvince) ||
                            string.IsNullOrWhiteSpace(item.ReceiveCity) ||
                            string.IsNullOrWhiteSpace(item.ReceiveCounty))
                            {
                                if (!string.IsNullOrWhiteSpace(item.ReceiveAddress))
                                {
                                    //暂停20毫秒，避免并发量过高
                                    Thread.Sleep(20);

                                    // When the lookup returns null, the bill keeps its blank
                                    // fields but is still added to PrintBillEntities below.
                                    BaiduAddressEntity addressinfo = BaiduAddressApi.GetAddressInfo(item.ReceiveAddress);
                                    if (addressinfo != null)
                                    {
                                        item.ReceiveProvince = addressinfo.result.addressComponent.province;
                                        item.ReceiveCity = addressinfo.result.addressComponent.city;
                                        item.ReceiveCounty = addressinfo.result.addressComponent.district;
                                        DrarelorPrintBillEntity entity = item;
                                        // Control.Invoke runs UpdateBillTo on the UI thread and
                                        // blocks this worker until it finishes, so a resolved bill
                                        // is passed to UpdateBillTo twice.
                                        this.marqueeProgressBarControl.Invoke(new Action(() => UpdateBillTo(entity)));
                                    }
                                }
                            }

                            ///对互斥资源加锁
                            lock (PrintBillEntities)
                            {
                                // Every worker thread appends to this one list, which is why the
                                // add is wrapped in the lock.
                                PrintBillEntities.Add(item);//添加到准备打印数据列   
                            }
                            DrarelorPrintBillEntity billEntity = item;
                            this.marqueeProgressBarControl.Invoke(new Action(() => UpdateBillTo(billEntity)));
                        }

                        // Atomic add because several slice threads raise the same counter at once;
                        // after all threads finish it equals BillCodeCount.
                        Interlocked.Add(ref BillCodeIndex, printBillEntities.Count);
                        CheckBillFinishedHandler finishedHandler = new CheckBillFinishedHandler(CheckBillFinished);
                        // Called once per sub-batch, not once per thread, passing the thread's
                        // Code, and run on the UI thread.
                        this.Invoke(finishedHandler, new object[] { looker.Code });
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops this thread's remaining sub-batches; the bills already added
                // stay in PrintBillEntities.
                ProcessException(ex);
                this.btnImport.Enabled = true;
            }            
        }
    }
}
