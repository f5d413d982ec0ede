/*
 * Looks up a routing label for each bill in bigPenBillList on a worker thread, and also offers a
 * UI-thread clipboard copy. GetBigPen sends each bill's sender and receiver region and address to
 * the lookup, writes each non-empty result into the local record, and collects it for upload. In
 * local-only mode it stops after the local save. Otherwise it posts the collected results to the
 * web API. Either way it reloads the grid and resets the progress bar, including when an exception
 * ends the task.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJUtil;

#endregion

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 运单打印数据查询
    /// </summary>
    public partial class FrmKDGJOrderPrintData : BaseForm
    {
        #region 复制

        /// <summary>
        /// 复制到剪贴板
        /// </summary>
        /// <param name="text"></param>
        private void CopyToClipboard(string text)
        {
            // Clipboard.SetText needs an STA thread, so the call is marshalled to the form's UI
            // thread and blocks until the copy is done.
            this.Invoke(new System.Action(() => Clipboard.SetText(text)));
        }

        #endregion

        #region 获取大头笔

        /// <summary>
        /// 获取大头笔
        /// </summary>
        /// <param name="printBillManager"></param>
        /// <param name="printOrderSendlist"></param>
        private void GetBigPen(DrarelorOrderPrintBillManager printBillManager, List<OrderBigPenModel> printOrderSendlist)
        {
            // Counts bills that got a non-empty label; it decides whether the upload runs and is
            // shown in the local-only message.
            var tempCount = 0;
            // Runs on a worker thread so the lookups don't freeze the form, and controls are
            // touched only through Invoke or BeginInvoke.
            Task.Factory.StartNew(() =>
            {
                foreach (var entity in bigPenBillList)
                {
                    // BeginInvoke queues the progress step without waiting, so the loop carries on
                    // while the bar updates.
                    progressBarControl1.BeginInvoke(new System.Action(StepProgress));

                    List<string> BigPen = new List<string> { entity.SendProvince, entity.SendCity, entity.SendCounty };

                    List<string> SmallPen = new List<string> { entity.ReceiveProvince, entity.ReceiveCity, entity.ReceiveCounty };
                    string SendAddress = entity.SendAddress;
                    string ReceiveAddress = entity.ReceiveAddress;
                    // Region parts are comma-joined, e.g. P, C, D become "P,C,D", and a null
                    // county gives "P,C,". Street addresses are passed separately.
                    string remaike = Utilities.Helper.ApiDataAccessHelper.GetRemaike(string.Join(",", BigPen), SendAddress, string.Join(",", SmallPen), ReceiveAddress);

                    // Bills with no label are left unchanged and are neither counted nor uploaded.
                    if (string.IsNullOrEmpty(remaike))
                        continue;

                    // Stores the label in the BigPen field of the local record matched by Id, so
                    // the reload shows it.
                    printBillManager.SetProperty(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldId, entity.Id), new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldBigPen, remaike));
                    printOrderSendlist.Add(new OrderBigPenModel { OrderCode = entity.OrderNumber, StoreId = GetMyStoreId(), BigPen = remaike });
                    tempCount++;
                }

                if (isOnlyLocalBigPen)
                {
                    // Invoke waits until the grid is reloaded, so the message box appears after
                    // the refresh.
                    this.Invoke(new System.Action(() =>
                    {
                        LoadData();
                        progressBarControl1.EditValue = 0;
                    }));
                    XtraMessageBox.Show(string.Format("获取大头笔:" + tempCount + "条成功", printOrderSendlist.Count), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // With no labels there is nothing to upload, so the user is told to check
                // addresses and network instead.
                if (tempCount > 0)
                {
                    HttpUtil httpUtil = new HttpUtil();
                    string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                    // The list is sent as Base64 of its JSON, and the sign is computed over this
                    // same string.
                    string dataUrl = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(printOrderSendlist));
                    IEnumerable<KeyValuePair<string, string>> parameters = new[]
                    {
                        new KeyValuePair<string, string>("action", "UpdateOrderBigPen"),
                        new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                        new KeyValuePair<string, string>("data", dataUrl),
                        new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp(0).ToString()),
                        new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(dataUrl)),
                        new KeyValuePair<string, string>("version", "1.0")
                    };
                    var res = httpUtil.HttpPostStringSync<StandardResult>(url, parameters.ToList());
                    if (res.status)
                    {
                        XtraMessageBox.Show(res.msg, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        XtraMessageBox.Show(string.Format("获取大头笔失败,失败原因:" + res.msg, printOrderSendlist.Count), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Reloads whether or not the server accepted the update, since local fields
                    // were already written.
                    this.Invoke(new System.Action(() =>
                    {
                        LoadData();
                        progressBarControl1.EditValue = 0;
                    }));
                }
                else
                    XtraMessageBox.Show(@"获取失败，请检查您的所有省市区地址是否正确，并保证网络畅通。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }).ContinueWith(t =>
            {
                // Runs only when the task faulted, and GetBaseException unwraps the
                // AggregateException to its innermost cause.
                var message = t.Exception.GetBaseException().Message;
                XtraMessageBox.Show("获取大头笔失败,失败原因:" + message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Reloads so labels saved before the failure appear, and resets the partly filled
                // bar.
                this.Invoke(new System.Action(() =>
                {
                    LoadData();
                    progressBarControl1.EditValue = 0;
                }));
            }, TaskContinuationOptions.OnlyOnFaulted);
        }
        #endregion
    }
}
