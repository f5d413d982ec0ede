/*
 * Fills in missing province, city and county fields on bill records by geocoding their address
 * text, then writes the results back to the database and refreshes the form. CheckBillList splits
 * a LoadPrintMarkEntity's bill list into batches of about 100 and looks up each incomplete address
 * through BaiduAddressApi. It collects every bill in the shared PrintBillEntities list, advances
 * BillCodeIndex, and invokes SaveBillAddress on the UI thread after each batch. SaveBillAddress
 * persists only once BillCodeIndex equals BillCodeCount, updating rows by OrderNumber.
 * BillPrintProgress waits for and aborts the Looker threads held in CheckBillManager and then
 * empties it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DotNet.Utilities;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmLocalPrintData : BaseForm
    {
        //-----------------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// 查询面单打印副数
        /// </summary>
        /// <param name="updateBillItem"></param>

        public void CheckBillList(object updateBillItem)
        {
            // The object parameter matches the ParameterizedThreadStart signature. Any argument
            // that is not a LoadPrintMarkEntity, including null, leaves the method doing nothing.
            var item = updateBillItem as LoadPrintMarkEntity;
            try
            {
                if (item != null)
                {


                    //充重线程数
                    int threadNumber = item.PrintBillEntities.Count > 100
                                           ? Convert.ToInt32(Math.Ceiling(item.PrintBillEntities.Count / 100.00))
                                           : 1;
                    //每条线程处理数
                    int countNumber = item.PrintBillEntities.Count / threadNumber;
                    // Batches run one after another in this loop. With 250 bills, threadNumber is
                    // ceil(2.5) = 3 and countNumber is 83. Batch 1 takes indexes 0–83; batch 2
                    // skips 83+1 = 84 and takes 84–167; batch 3 skips 166+2 = 168 and gets the
                    // remaining 82. The extra i-1 in the skip offsets the one extra item each Take
                    // grabs, so no bill is repeated or missed. At 100 bills or fewer there is a
                    // single batch of countNumber+1, which covers the whole list.
                    for (int i = 1; i < threadNumber + 1; i++)
                    {
                        var lstThread = new List<DrarelorPrintBillEntity>();
                        if (i == 1)
                            lstThread = item.PrintBillEntities.Skip((i - 1) * countNumber).Take(countNumber + 1).ToList();
                        else
                            lstThread = item.PrintBillEntities.Skip((i - 1) * countNumber + i - 1).Take(countNumber + 1).ToList();

                        // A bill needs a lookup when any receiver field is empty, or when its
                        // BillCode starts with "2|" and any sender field is empty. Other bills go
                        // straight to PrintBillEntities.
                        foreach (var bill in lstThread)
                        {
                            //如果地址为空，自动补全地址信息
                            if (string.IsNullOrEmpty(bill.ReceiveProvince) || string.IsNullOrEmpty(bill.ReceiveCity) ||
                                string.IsNullOrEmpty(bill.ReceiveCounty) ||
                                (!string.IsNullOrEmpty(bill.BillCode) && bill.BillCode.StartsWith("2|") && (string.IsNullOrEmpty(bill.SendProvince) ||
                                string.IsNullOrEmpty(bill.SendCity) || string.IsNullOrEmpty(bill.SendCounty))))
                            {

                                // Receiver fields take priority. When both receiver and sender
                                // parts are missing, only the receiver side is looked up for this
                                // bill.
                                if (string.IsNullOrEmpty(bill.ReceiveProvince) || string.IsNullOrEmpty(bill.ReceiveCity) ||
                                    string.IsNullOrEmpty(bill.ReceiveCounty))
                                {
                                    // Without a receiver address string there is nothing to
                                    // geocode, and the empty fields stay as they are.
                                    if (!string.IsNullOrEmpty(bill.ReceiveAddress))
                                    {

                                        // Each lookup is preceded by a 20 ms pause, which spaces
                                        // out successive requests to the address service.
                                        Thread.Sleep(20);
                                        var baiduAddress = BaiduAddressApi.GetAddressInfo(bill.ReceiveAddress);

                                        if (baiduAddress != null)
                                        {
                                            // If the response lacks result or addressComponent,
                                            // the first assignment throws and the exception is
                                            // swallowed here, so none of the three fields change.
                                            try
                                            {
                                                bill.ReceiveProvince = baiduAddress.result.addressComponent.province;
                                                bill.ReceiveCity = baiduAddress.result.addressComponent.city;
                                                bill.ReceiveCounty = baiduAddress.result.addressComponent.district;
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                }
                                else if (bill.BillCode.StartsWith("2|") && (
                              string.IsNullOrEmpty(bill.SendProvince) ||
                              string.IsNullOrEmpty(bill.SendCity) ||
                              string.IsNullOrEmpty(bill.SendCounty)
                              ))
                                {

                                    // This branch is reached only when the receiver fields are
                                    // complete. That means the outer test passed on its "2|"
                                    // sender clause, so BillCode is known to be non-empty. The
                                    // sender lookup mirrors the receiver lookup above.
                                    if (!string.IsNullOrEmpty(bill.SendAddress))
                                    {

                                        Thread.Sleep(20);
                                        var baiduAddress = BaiduAddressApi.GetAddressInfo(bill.SendAddress);

                                        if (baiduAddress != null)
                                        {
                                            try
                                            {
                                                bill.SendProvince = baiduAddress.result.addressComponent.province;
                                                bill.SendCity = baiduAddress.result.addressComponent.city;
                                                bill.SendCounty = baiduAddress.result.addressComponent.district;
                                            }
                                            catch (Exception) { }
                                        }
                                    }
                                }
                            }
                            // Every bill in the batch is collected, completed or not, so
                            // SaveBillAddress later writes back all of them.
                            PrintBillEntities.Add(bill);
                        }
                        // BillCodeIndex is the running count of processed bills that
                        // SaveBillAddress compares with BillCodeCount.
                        BillCodeIndex = BillCodeIndex + lstThread.Count();
                        // Invoke runs SaveBillAddress synchronously on the UI thread, which owns
                        // splashScreenManager and barBigPen. The PrintBillIndex argument is not
                        // read there.
                        Invoke(new Action<object>(SaveBillAddress), new object[] { item.PrintBillIndex });
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one raised through Invoke, stops the remaining batches
                // and goes to ProcessException.
                ProcessException(ex);
            }
        }

        /// <summary>
        /// 保存补全后的地址信息
        /// </summary>
        /// <param name="state"></param>
        private void SaveBillAddress(object state)
        {
            // The wait form is shown on every call, so it stays up between batches until the final
            // save closes it.
            if (!splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.ShowWaitForm();
            }
            // Saving happens only on the call where BillCodeIndex exactly equals BillCodeCount.
            // Earlier batches just keep the wait form visible.
            if (BillCodeCount == BillCodeIndex)
            {
                if (!splashScreenManager.IsSplashFormVisible)
                {
                    splashScreenManager.ShowWaitForm();
                }
                // DoEvents lets the wait form paint before the database loop blocks the UI thread.
                Application.DoEvents();
                if (PrintBillEntities.Any())
                {
                    var manager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
                    foreach (var n in PrintBillEntities)
                    {
                        if (n == null)
                            continue;
                        // All six address fields are written, including ones the lookup left
                        // unchanged, and ModifiedOn is stamped with local time.
                        var values = new List<KeyValuePair<string, object>>()
                                         {
                                             new KeyValuePair<string, object>(
                                                 DrarelorPrintBillEntity.FieldReceiveProvince,
                                                 n.ReceiveProvince),
                                             new KeyValuePair<string, object>(
                                                 DrarelorPrintBillEntity.FieldReceiveCity,
                                                 n.ReceiveCity),
                                             new KeyValuePair<string, object>(
                                                 DrarelorPrintBillEntity.FieldReceiveCounty,
                                                 n.ReceiveCounty),
                                             new KeyValuePair<string, object>(
                                                 DrarelorPrintBillEntity.FieldSendProvince,
                                                 n.SendProvince),
                                             new KeyValuePair<string, object>(
                                                 DrarelorPrintBillEntity.FieldSendCity,
                                                 n.SendCity),
                                             new KeyValuePair<string, object>(
                                                 DrarelorPrintBillEntity.FieldSendCounty,
                                                 n.SendCounty),
                                             new KeyValuePair<string, object>(
                                                 DrarelorPrintBillEntity.FieldModifiedOn,
                                                 DateTime.Now)
                                         };
                        // Rows are matched by OrderNumber rather than by BillCode.
                        var where = new List<KeyValuePair<string, object>>()
                                        {
                                            new KeyValuePair<string, object>(
                                                DrarelorPrintBillEntity.FieldOrderNumber, n.OrderNumber)
                                        };
                        manager.SetProperty(where, values);
                    }
                }
                // The 500 ms pause runs on the UI thread before the wait form is closed.
                Thread.Sleep(500);
                if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                {
                    barBigPen.Enabled = true;
                    splashScreenManager.CloseWaitForm();
                }
                // barBigPen is enabled even when no wait form was visible. The grid is then
                // reloaded through the refresh button handler, called with a null sender and null
                // arguments.
                barBigPen.Enabled = true;
                BN_REFRESH_ItemClick(null, null);
            }
        }

        /// <summary>
        /// 打印进度
        /// </summary>
        private void BillPrintProgress()
        {
            // With no tracked entries there is nothing to wait for.
            if (CheckBillManager.Count == 0)
                return;
            var enumer = CheckBillManager.Values.GetEnumerator();
            try
            {
                while (enumer.MoveNext())
                {
                    // Each value is cast to LoadPrintMarkEntity, so any other type stored in
                    // CheckBillManager throws InvalidCastException.
                    var thr = (LoadPrintMarkEntity)enumer.Current;
                    // Only a Looker whose state is exactly WaitSleepJoin or Running is joined,
                    // which blocks the caller until that thread ends. Every Looker is then
                    // aborted, whatever its state.
                    if (thr.Looker.ThreadState == System.Threading.ThreadState.WaitSleepJoin || thr.Looker.ThreadState == System.Threading.ThreadState.Running)
                    {
                        thr.Looker.Join();
                    }
                    thr.Looker.Abort();
                }
            }
            finally
            {
                // The enumerator is disposed in finally even if a Join or Abort throws, provided
                // it implements IDisposable.
                var disposable = enumer as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // Clearing runs only after the loop completes, so an exception above leaves the
            // entries in place.
            CheckBillManager.Clear();
        }

        //-----------------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created parts and is released only on explicit disposal,
            // not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
