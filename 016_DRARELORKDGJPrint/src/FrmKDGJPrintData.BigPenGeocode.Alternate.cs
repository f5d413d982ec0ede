/*
 * Fills in receiver regions and then a "big pen" routing remark for the form's loaded bills. The
 * slow network calls run on background tasks, while the progress bar and label are updated through
 * Invoke and BeginInvoke. CleanRemakeListData is the entry point: it picks out bills whose send
 * province, receive province and harbor name all match, and starts UpdateAddressByBaiduApi on
 * them. It then chains GetRemaike over every bill in BillData. The address step edits BillData
 * entries in place, so the remark step that follows sends the corrected province, city and county.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Control.Native;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Controls;
using NPOI.SS.Formula.Functions;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJUtil;
using DotNet.Model;
using DotNet.Utilities;
using System.Diagnostics.Contracts;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJPrint.Utilities.Helper;
using System.ServiceProcess;
namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJPrintData : BaseForm
    {
        /// <summary>
        /// Runs on a worker task and looks up only the bills passed in. Each result is copied onto
        /// the BillData entry with the same Id, not onto the list item itself.
        /// </summary>
        private void UpdateAddressByBaiduApi(List<DrarelorPrintBillEntity> tempList)
        {
            foreach (var bill in tempList)
            {
                iCount = iCount + 1;
                // BeginInvoke queues the progress update on the UI thread without waiting, so the
                // loop keeps going while the bar catches up.
                progressBarControl1.BeginInvoke(new Action(UpdateAddressProgress));
                if (!string.IsNullOrEmpty(bill.ReceiveAddress))
                {
                    // Bills with an empty address are skipped, and a null result leaves the bill's
                    // receive fields as they were.
                    BaiduAddressEntity baiduEntity = BaiduBiz.GetProvCityDistFromBaiduMap(bill.ReceiveAddress);
                    if (baiduEntity != null)
                    {
                        foreach (var drarelorBill in BillData)
                        {
                            // The break stops at the first bill with a matching Id, so if Ids
                            // repeat, only the first one is updated.
                            if (drarelorBill.Id == bill.Id)
                            {
                                drarelorBill.ReceiveProvince = baiduEntity.Result.AddressComponent.Province.Trim();
                                drarelorBill.ReceiveCity = baiduEntity.Result.AddressComponent.City.Trim();
                                drarelorBill.ReceiveCounty = baiduEntity.Result.AddressComponent.District.Trim();
                                break;
                            }
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Asks the remark API for each bill in BillData in turn, counting non-empty answers and
        /// storing each one as the bill's BigPen value. The success or error box shown at the end
        /// depends on that count.
        /// </summary>
        private void GetRemaike()
        {
            int tempCount = 0;
            var printBillManager = new DrarelorPrintBillManager();
            foreach (var bill in BillData)
            {
                progressBarControl1.BeginInvoke(new Action(UpdateRemarkProgress));
                // string.Join turns null parts into empty text, so a bill with no city sends an
                // area such as "P,,D".
                List<string> sendArea = new List<string>() { bill.SendProvince, bill.SendCity, bill.SendCounty };
                // A harbor address is used only when it has at least three '-'-separated parts.
                // For example, "A-B-C" becomes the send area {"A","B","C"}.
                if (!string.IsNullOrEmpty(bill.HarborName) && !string.IsNullOrEmpty(bill.HarborAddress) && bill.HarborAddress.Split(new char[] { '-' }).Length >= 3)
                {
                    List<string> harborArea = new List<string>();
                    harborArea.Add(bill.HarborAddress.Split(new char[] { '-' })[0]);
                    harborArea.Add(bill.HarborAddress.Split(new char[] { '-' })[1]);
                    harborArea.Add(bill.HarborAddress.Split(new char[] { '-' })[2]);
                    // With "A-B-C-D", only A, B and C are used and the fourth part is dropped.
                    sendArea = harborArea;
                }
                List<string> receiveArea = new List<string>() { bill.ReceiveProvince, bill.ReceiveCity, bill.ReceiveCounty };
                string result = ApiDataAccessHelper.GetRemaike(string.Join(",", sendArea), bill.SendAddress, string.Join(",", receiveArea), bill.ReceiveAddress);
                if (!string.IsNullOrEmpty(result))
                {
                    tempCount = tempCount + 1;
                    // The result is written against the bill's Id, passed as a field/value pair
                    // alongside the BigPen value.
                    printBillManager.SetProperty(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldId, bill.Id), new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldBigPen, result));
                }
            }
            if (tempCount > 0)
            {
                // The grid refresh is marshalled to the UI thread because this method runs on a
                // worker task.
                this.Invoke(new Action(() => gridControlBillList.RefreshDataSource()));
                XtraMessageBox.Show("更新成功" + tempCount + "条优递大头笔。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                XtraMessageBox.Show("获取失败，请检查您的所有省市区地址是否正确，并保证网络畅通。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Starts the two-phase update: Baidu lookups for the matching bills, then remarks for all
        /// bills. Nothing happens when BillData is empty.
        /// </summary>
        private void CleanRemakeListData()  //Get Remark
        {
            if (BillData.Count > 0)
            {
                var tempList = new List<DrarelorPrintBillEntity>(); //算好大头笔的集合
                foreach (var item in BillData)
                {
                    // Because string == compares values and allows null, three null fields also
                    // count as a match. Matching bills are flagged with SmallPenId 1.
                    if (item.SendProvince == item.ReceiveProvince && item.ReceiveProvince == item.HarborName)
                    {
                        tempList.Add(item);
                        item.SmallPenId = 1;
                    }
                }
                // Adds BillData.Count to iListCount, and that total becomes the progress maximum.
                foreach (DrarelorPrintBillEntity bill in BillData)
                {
                    iListCount = iListCount + 1;
                }
                int totalcount = iListCount;
                this.Invoke(new Action(() =>
                {
                    progressBarControl1.Visible = true;
                    progressBarControl1.Properties.Maximum = totalcount;
                    progressBarControl1.Maximum = totalcount;
                    labelControl1.Text = "开始获取所有地址...";
                    progressBarControl1.Text = "0";
                    progressBarControl1.Properties.Minimum = 0;
                }));
                iCount = 0;
                // The continuation runs whether the lookup task succeeded or failed.
                Task.Factory.StartNew(() => UpdateAddressByBaiduApi(tempList)).ContinueWith(task => //根据百度接口获取街道地址，已存在的
                {
                    this.Invoke(new Action(() =>
                    {
                        labelControl1.Text = "开始获取大头笔...";
                        timer1.Interval = 100;
                        // timer1_Tick is added as a Tick handler each time this continuation runs.
                        timer1.Tick += timer1_Tick;

                    }));
                    iCount = 0;
                    Action update = GetRemaike;
                    // GetRemaike is chained after the address task but not awaited here, so the
                    // continuation below may run before it finishes. Faults from GetRemaike are
                    // caught by the OnlyOnFaulted step, which shows the error box.
                    task.ContinueWith(t => update()).ContinueWith(t => { t.Exception.Handle(e => true); MessageBox.Show("获取失败，请检查您的所有省市区地址是否正确，并保证网络畅通。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error); }, TaskContinuationOptions.OnlyOnFaulted);
                    // Rethrowing marks this continuation as faulted, so the next step sees
                    // IsFaulted when the address lookup failed.
                    if (task.IsFaulted) throw task.Exception;
                }).ContinueWith(task =>
                {
                    this.Invoke(new Action(() =>
                    {
                        if (tempCount > 0)
                        {
                            gridControlBillList.RefreshDataSource();
                            MessageBox.Show("更新成功" + tempCount + "条优递大头笔。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }));
                    if (task.IsFaulted)
                    {
                        // Handle returning true for every inner exception marks them all as
                        // observed before the error box is shown.
                        task.Exception.Handle(e => true);
                        MessageBox.Show("获取失败，请检查您的所有省市区地址是否正确，并保证网络畅通。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                });

            }
        }
    }
}
