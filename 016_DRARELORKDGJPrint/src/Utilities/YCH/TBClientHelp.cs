/*
 * Wraps calls to a single web API endpoint under BaseSystemInfo.WebApiUrl. Each call serializes
 * its payload with Json.NET, Base64-encodes it as UTF-8 and posts it as form pairs: an action
 * name, the session token, a timestamp, a signature computed over the encoded data, and a fixed
 * version. The action value alone selects the server operation. The electronic bill flow starts in
 * GetDrarelorTBLineBillAndSetDataByMultiThread, which splits orders into groups of ten and passes
 * each group to BindTBLineElecBillByCustomerId; that method calls TBLineRequest per group of ten
 * and gathers per-order errors into one dialog. The other methods update print, send and big-pen
 * state or fetch details, addresses and waybill info, and most turn exceptions into a failure
 * value carrying the exception message.
 */
using DotNet.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.Utilities.YCH
{
    /// <summary>
    /// Stateless static helper. Every method reads session values such as the token, customer id,
    /// user name and user IP from BaseSystemInfo at call time, so those values need to be in place
    /// before any call.
    /// </summary>
    public class TBClientHelp
    {
        /// <summary>
        /// 获取发件人地址库 标签打印使用
        /// </summary>
        public static StandardResultData<KDGJBSModel.CS.TBOrder.ZpaAddressLibraryResult> TBSendAddressInfo(string sign, KDGJBSModel.CS.TBOrder.TBAdressInfo addressInfo)
        {
            // Any exception thrown while serializing, signing or posting is caught below and
            // becomes a failed result instead of propagating.
            try
            {
                KDGJUtil.HttpUtil httpUtil = new KDGJUtil.HttpUtil();
                string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                // The signature in the sign pair is computed over this encoded string, so data and
                // sign must both be built from the same value.
                string data = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(addressInfo));
                // timeStamp comes from DateCheck.GenerateTimeStamp(0), and sign comes from
                // BaseSystemInfo.TokenDataSign applied to the encoded data.
                var param = new[] {
                     new KeyValuePair<string, string>("action", "TBGetAdressInfo"),
                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data", data),
                    new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp(0).ToString()),
                    new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(data)),
                    new KeyValuePair<string, string>("version", "1.0")
                };
                // The response is deserialized straight into the result type, and the server's
                // status, msg and data are returned unchanged.
                var result = httpUtil.HttpPostStringSync<StandardResultData<KDGJBSModel.CS.TBOrder.ZpaAddressLibraryResult>>(url, param.ToList());
                httpUtil = null;
                return result;
            }
            catch (Exception e)
            {
                // msg is the network-error prefix followed by the exception text, and data stays
                // at its default.
                return new StandardResultData<KDGJBSModel.CS.TBOrder.ZpaAddressLibraryResult>() { status = false, msg = "网络异常 请重新操作:" + e.Message };
            }
        }
        /// <summary>
        /// 更新淘宝打印控制器
        /// </summary>
        public static bool UpdateOrderPrintState(List<Model.DrarelorTBOrderPrintBillEntity> list, string StoreId, out string msg, string ExpressName, string TemplateType)
        {
            List<KDGJModel.Search.OrderPrintModel> printOrderlist = new List<KDGJModel.Search.OrderPrintModel>();
            // msg is an out parameter, so it is assigned before the try; below it is overwritten
            // with the server's data or with the error text.
            msg = "";
            try
            {
                // One print record is built per bill. Most text fields are trimmed, but BillCode
                // and ExpressName are not. A null in any trimmed field throws inside the try, is
                // reported through the network-error message, and the method returns false.
                foreach (Model.DrarelorTBOrderPrintBillEntity item in list)
                {
                    // PrintDate is the local time at the moment each record is built, in
                    // yyyy-MM-dd HH:mm:ss. PrintUserid, PrintUsername and UserNick all take
                    // BaseSystemInfo.CurrentUserName, and Platform is a fixed string.
                    KDGJModel.Search.OrderPrintModel printOrder = new KDGJModel.Search.OrderPrintModel()
                    {
                        BillCode = item.BILLCODE,
                        ExpressName = ExpressName,
                        OrderCode = item.ORDER_NUMBER.Trim(),
                        OrderId = item.ID.Trim(),
                        StoreId = StoreId.Trim(),
                        TemplateType = TemplateType.Trim(),
                        PrintDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Trim(),
                        SendAddress = item.SEND_ADDRESS.Trim(),
                        SendCity = item.SEND_CITY.Trim(),
                        SendCounty = item.SEND_COUNTY.Trim(),
                        SendMan = item.SEND_MAN.Trim(),
                        SendPhone = item.SEND_PHONE.Trim(),
                        SendProvince = item.SEND_PROVINCE.Trim(),
                        PrintUserid = BaseSystemInfo.CurrentUserName,
                        PrintUsername = BaseSystemInfo.CurrentUserName,
                        CrmId = BaseSystemInfo.CUSTOMERID,
                        Ati = BaseSystemInfo.Ati,
                        UserIp = BaseSystemInfo.UserIp,
                        Platform = "TaoBao",
                        UserNick = BaseSystemInfo.CurrentUserName,
                    };
                    printOrderlist.Add(printOrder);
                }
                var httpUtil = new KDGJUtil.HttpUtil();
                string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                // The whole list is sent in one request, so a single status comes back for the
                // entire batch.
                string data = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(printOrderlist));
                var param = new[] {
                    new KeyValuePair<string, string>("action", "UpdateTBLineOrderPrint"),
                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data", data),
                    new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp(0).ToString()),
                    new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(data)),
                    new KeyValuePair<string, string>("version", "1.0")
                };

                var result = httpUtil.HttpPostStringSync<StandardResultData<string>>(url, param.ToList());
                // On success the server's data field becomes msg and its status is the return
                // value. A null response would throw here and be caught below.
                msg = result.data;
                return result.status;
            }
            catch (Exception e)
            {
                msg = "网络异常 请重新操作:" + e.Message;
                return false;
            }
        }
        /// <summary>
        /// 异步获取。更新界面 淘宝菜鸟订单
        /// </summary>
        /// <param name="drarelorPrintBillEntities"></param>
        /// <param name="sign"></param>
        /// <param name="frm"></param>
        /// <param name="progressBar"></param>
        /// <param name="method"></param>
        public static void GetDrarelorTBLineBillAndSetDataByMultiThread(List<Model.DrarelorTBOrderPrintBillEntity> drarelorPrintBillEntities, Form frm, ProgressBar progressBar, Action<List<Model.DrarelorTBOrderPrintBillEntity>> method, AlertControl alertElecUserInfo, string sign, DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, string TypeId = "1", bool isBillCodeNullRequest = false, string typeName = "电子面单")
        {
            // Each entry is a task whose result is itself an already completed task, so reaching
            // the order list takes two Result reads.
            var tasks = new List<Task<Task<List<Model.DrarelorTBOrderPrintBillEntity>>>>();
            // Orders are grouped by ten. For example, 25 orders give Math.Ceiling(2.5) = 3 groups
            // of 10, 10 and 5. Ten or fewer orders, including zero, give a count of at most 1 and
            // take the single-task branch.
            double taskCount = Math.Ceiling((double)drarelorPrintBillEntities.Count / 10);

            progressBar.Value = 0;
            // The bar counts orders, not groups: its maximum is the total order count, and each
            // finished group advances it by the number of orders that came back.
            progressBar.Maximum = drarelorPrintBillEntities.Count;
            if (taskCount > 1)
            {
                for (int i = 0; i < taskCount; i++)
                {
                    // The slice is copied into its own list before the lambda captures it, so each
                    // task works only on its own group.
                    var t = drarelorPrintBillEntities.Skip(10 * i).Take(10).ToList();
                    Task<Task<List<Model.DrarelorTBOrderPrintBillEntity>>> task = Task.Factory.StartNew(() =>
                    {
                        var t1 = new System.Threading.Tasks.TaskCompletionSource<List<Model.DrarelorTBOrderPrintBillEntity>>();
                        t1.SetResult(BindTBLineElecBillByCustomerId(t, sign, drarelorElecUserInfoEntity, TypeId, isBillCodeNullRequest));
                        return t1.Task;
                    });
                    // Reading task.Result.Result waits for this group to finish before the loop
                    // starts the next one, so groups are processed one after another. A group that
                    // returns null is neither counted on the bar nor added to tasks.
                    if (task.Result.Result != null)
                    {
                        // BeginInvoke posts the update to the bar's UI thread. The guard and
                        // Math.Min keep Value within Maximum.
                        progressBar.BeginInvoke(new Action(() =>
                        {
                            if (progressBar.Value < progressBar.Maximum)
                                progressBar.Value = Math.Min(progressBar.Maximum, progressBar.Value + task.Result.Result.Count);
                        }));
                        tasks.Add(task);
                    }
                }
            }
            else
            {
                // A single group covers the whole list here. An empty input still goes through and
                // comes back from TBLineRequest as an empty list rather than null, so it is added
                // with a count of zero.
                var task = Task.Factory.StartNew(() =>
                {
                    var t1 = new System.Threading.Tasks.TaskCompletionSource<List<Model.DrarelorTBOrderPrintBillEntity>>();
                    t1.SetResult(BindTBLineElecBillByCustomerId(drarelorPrintBillEntities, sign, drarelorElecUserInfoEntity, TypeId, isBillCodeNullRequest));
                    return t1.Task;
                });
                if (task.Result.Result != null)
                {
                    progressBar.BeginInvoke(new Action(() =>
                    {
                        if (progressBar.Value < progressBar.Maximum) { progressBar.Value = Math.Min(progressBar.Maximum, progressBar.Value + task.Result.Result.Count); }
                    }));
                    tasks.Add(task);
                }
            }
            //UI处理 绑定List
            var outList = new List<Model.DrarelorTBOrderPrintBillEntity>();
            // Only non-null results were added to tasks, so AddRange below never receives a null
            // list. taskSum is the number of orders returned across all groups.
            int taskSum = tasks.Sum(d => d.Result.Result != null ? d.Result.Result.Count() : 0);

            tasks.ForEach(d => outList.AddRange(d.Result.Result));//遍历将任务赋予List
            // The callback receives the combined list only when at least one order came back.
            // Otherwise only the failure alert is shown, which advises requesting no more than 100
            // at a time.
            if (taskSum > 0)
            {
                alertElecUserInfo.Show(frm, AppMessage.MSG0000, "获取成功" + taskSum + "条" + typeName ?? "");
                method(outList);
            }
            else
                alertElecUserInfo.Show(frm, AppMessage.MSG0000, "获取失败,建议重新获取，一次性不要太多，建议不超过100条");
        }
        /// <summary>
        /// 根据客户Id获取电子面单
        /// </summary>
        public static List<Model.DrarelorTBOrderPrintBillEntity> BindTBLineElecBillByCustomerId(List<Model.DrarelorTBOrderPrintBillEntity> drarelorPrintBillEntities, string sign, DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, string TypeId = "1", bool isBillCodeNullRequest = false)
        {
            // Collects anonymous key/value entries (order number and message) from every
            // TBLineRequest call, so one dialog can show the failures of all groups.
            List<object> errorList = new List<object>();
            //分批次请求 分批次返回
            double taskCount = Math.Ceiling((double)drarelorPrintBillEntities.Count / 10);
            if (taskCount > 1)
            {
                List<Model.DrarelorTBOrderPrintBillEntity> allOutList = new List<Model.DrarelorTBOrderPrintBillEntity>();
                for (int i = 0; i < taskCount; i++)
                {
                    var t = drarelorPrintBillEntities.Skip(10 * i).Take(10).ToList();
                    // errorList is passed by ref and the same list object is appended to on every
                    // call, so entries from earlier groups are kept.
                    var outList = TBLineRequest(t, drarelorElecUserInfoEntity, sign, ref errorList, TypeId, isBillCodeNullRequest);
                    if (outList == null)
                    {
                        // A null group result stops the loop. Later groups are never requested,
                        // the orders collected so far are returned (or null if there are none),
                        // and the error dialog is not shown on this path.
                        return allOutList.Any() ? allOutList : null;
                    }
                    allOutList.AddRange(outList);
                }
                if (errorList.Any())
                {
                    // The dialog opens modally once, after all groups have been requested, and the
                    // method does not return until it is closed.
                    var frmErrorShow = new FrmImportError { errorList = errorList };
                    frmErrorShow.ShowDialog();
                }
                return allOutList;
            }
            else
            {
                // With one request, the error dialog can appear even when the result is null.
                var outList = TBLineRequest(drarelorPrintBillEntities, drarelorElecUserInfoEntity, sign, ref errorList, TypeId, isBillCodeNullRequest);
                if (errorList.Any())
                {
                    var frmErrorShow = new FrmImportError { errorList = errorList };
                    frmErrorShow.ShowDialog();
                }
                // Returns TBLineRequest's result as is, which may be the unchanged input, a
                // filtered list or null.
                return outList;
            }
        }

        /// <summary>
        /// Requests bill codes through the TBRequestElecBill action and writes them back onto the
        /// caller's list. Returns that same list, reduced to orders that received a code, or null
        /// on failure with msg set.
        /// </summary>
        public static List<Model.DrarelorTBOrderPrintBillEntity> TBRequest(List<Model.DrarelorTBOrderPrintBillEntity> list, string sign, string StoreId, out string msg, string ExpressName, string TemplateType)
        {
            List<KDGJModel.Search.TBOrderPrintModel> printOrderlist = new List<KDGJModel.Search.TBOrderPrintModel>();
            msg = "";
            try
            {
                foreach (Model.DrarelorTBOrderPrintBillEntity item in list)
                {
                    // Built like the record in UpdateOrderPrintState, plus receiver fields, which
                    // are copied without trimming.
                    KDGJModel.Search.TBOrderPrintModel printOrder = new KDGJModel.Search.TBOrderPrintModel()
                    {
                        CrmId = BaseSystemInfo.CUSTOMERID,
                        Ati = BaseSystemInfo.Ati,
                        UserIp = BaseSystemInfo.UserIp,
                        Platform = "TaoBao",
                        BillCode = item.BILLCODE,
                        ExpressName = ExpressName,
                        OrderCode = item.ORDER_NUMBER.Trim(),
                        OrderId = item.ID.Trim(),
                        StoreId = StoreId.Trim(),
                        TemplateType = TemplateType.Trim(),
                        PrintDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Trim(),
                        SendAddress = item.SEND_ADDRESS.Trim(),
                        SendCity = item.SEND_CITY.Trim(),
                        SendCounty = item.SEND_COUNTY.Trim(),
                        SendMan = item.SEND_MAN.Trim(),
                        SendPhone = item.SEND_PHONE.Trim(),
                        SendProvince = item.SEND_PROVINCE.Trim(),
                        PrintUserid = BaseSystemInfo.CurrentUserName,
                        PrintUsername = BaseSystemInfo.CurrentUserName,
                        ReceiverAddress = item.RECEIVE_ADDRESS,
                        ReceiverCity = item.RECEIVE_CITY,
                        ReceiverCounty = item.RECEIVE_COUNTY,
                        ReceiverMan = item.RECEIVE_MAN,
                        ReceiverPhone = item.RECEIVE_PHONE,
                        ReceiverProvince = item.RECEIVE_PROVINCE,
                        UserNick = BaseSystemInfo.CurrentUserName
                    };
                    printOrderlist.Add(printOrder);
                }
                var httpUtil = new KDGJUtil.HttpUtil();
                string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                string data = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(printOrderlist));
                var param = new[] {
                    new KeyValuePair<string, string>("action", "TBRequestElecBill"),
                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data", data),
                    new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp(0).ToString()),
                    new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(data)),
                    new KeyValuePair<string, string>("version", "1.0")
                };

                // On success, data holds print models whose OrderId and BillCode carry the
                // assigned codes.
                var result = httpUtil.HttpPostStringSync<StandardResult<KDGJModel.Search.TBOrderPrintModel>>(url, param.ToList());
                if (result.status)
                {
                    //将单号绑定在list上
                    foreach (var item in result.data)
                    {
                        // Matching is by ID against OrderId, first match only. Codes for IDs that
                        // are not in the list are ignored.
                        var printbill = list.FirstOrDefault(f => f.ID == item.OrderId);
                        if (printbill != null)
                            printbill.BILLCODE = item.BillCode;
                    }
                    // Removes every order still without a code from the caller's own list. If all
                    // are removed, the empty list is still returned rather than null, and msg
                    // explains why.
                    list.RemoveAll(f => string.IsNullOrEmpty(f.BILLCODE));
                    if (list.Count == 0)
                        msg = "未获取到单号,请重新操作";
                    return list;
                }
                // On a failed status msg takes the server's message, and execution falls through
                // to return null.
                msg = result.msg;
            }
            catch (Exception e)
            {
                msg = "网络异常 请重新操作:" + e.Message;
            }
            return null;
        }

        /// <summary>
        /// 淘系菜鸟批量下单
        /// </summary>
        /// <param name="drarelorPrintBillEntities"></param>
        /// <param name="isBillCodeNullRequest">true：判断重复 单号存在不重复获取均为true 管家原始逻辑为false 非管家为true</param>
        public static List<Model.DrarelorTBOrderPrintBillEntity> TBLineRequest(List<Model.DrarelorTBOrderPrintBillEntity> drarelorPrintBillEntities, DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, string sign, ref List<object> errorList, string TypeId = "1", bool isBillCodeNullRequest = false)
        {
            // entity is reused for each order, but a new instance is created per iteration, so the
            // list holds distinct objects.
            Model.DrarelorOrderBatchEntity entity = null;
            List<Model.DrarelorOrderBatchEntity> list = new List<Model.DrarelorOrderBatchEntity>();
            foreach (Model.DrarelorTBOrderPrintBillEntity drarelorPrintBillEntity in drarelorPrintBillEntities)
            {
                // Filtering only happens when isBillCodeNullRequest is true; with false every
                // order is sent again whatever it already holds.
                if (isBillCodeNullRequest)
                {
                    // An order that already has both BIG_PEN and BILLCODE is skipped; the orders
                    // after it are still requested.
                    if (!KDGJExtent.IsNullOrEmtpy(drarelorPrintBillEntity.BIG_PEN) && !KDGJExtent.IsNullOrEmtpy(drarelorPrintBillEntity.BILLCODE))
                        continue;
                }
                entity = new DRARELOR.KDGJPrint.Model.DrarelorOrderBatchEntity();
                // ORDER_NUMBER becomes the batch Id, and the response keys are matched against it
                // below.
                entity.Id = drarelorPrintBillEntity.ORDER_NUMBER;
                entity.Seller = drarelorPrintBillEntity.SEND_MAN;
                entity.Buyer = drarelorPrintBillEntity.RECEIVE_MAN;
                // TypeId defaults to "1", and Isremark is always the string "false".
                entity.TypeId = TypeId;
                entity.Isremark = "false";
                // Mobile and Phone get the same number. City joins province, city and county with
                // commas, for example "P,C,D", or ",," when all three are empty.
                Model.DrarelorOrderBatchEntityJsonTypes.Sender sender = new Model.DrarelorOrderBatchEntityJsonTypes.Sender()
                {
                    Name = drarelorPrintBillEntity.SEND_MAN,
                    Mobile = drarelorPrintBillEntity.SEND_PHONE,
                    Phone = drarelorPrintBillEntity.SEND_PHONE,
                    City = string.Format("{0},{1},{2}", drarelorPrintBillEntity.SEND_PROVINCE, drarelorPrintBillEntity.SEND_CITY, drarelorPrintBillEntity.SEND_COUNTY),
                    Address = drarelorPrintBillEntity.SEND_ADDRESS
                };
                Model.DrarelorOrderBatchEntityJsonTypes.Receiver receiver = new Model.DrarelorOrderBatchEntityJsonTypes.Receiver()
                {
                    Name = drarelorPrintBillEntity.RECEIVE_MAN,
                    Phone = drarelorPrintBillEntity.RECEIVE_PHONE,
                    Mobile = drarelorPrintBillEntity.RECEIVE_PHONE,
                    City = string.Format("{0},{1},{2}", drarelorPrintBillEntity.RECEIVE_PROVINCE, drarelorPrintBillEntity.RECEIVE_CITY, drarelorPrintBillEntity.RECEIVE_COUNTY),
                    Address = drarelorPrintBillEntity.RECEIVE_ADDRESS
                };
                entity.Sender = sender;
                entity.Receiver = receiver;
                list.Add(entity);
            }
            // If every order was skipped, nothing is sent and the input list comes back unchanged,
            // which the callers count as a successful result.
            if (list.Count == 0)
            {
                return drarelorPrintBillEntities;
            }
            // The batch is encoded twice. First the list alone becomes content; then content
            // together with the account info is serialized and encoded again as data2. The
            // signature covers data2.
            string data = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(list));
            var httpUtil = new KDGJUtil.HttpUtil();
            string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            KDGJUtil.KDGJ.DRARELOR.DrarelorBillRecordData drarelorBillRecord = new KDGJUtil.KDGJ.DRARELOR.DrarelorBillRecordData()
            {
                content = data,
                drarelorElecUserInfoEntity = drarelorElecUserInfoEntity
            };
            string data2 = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorBillRecord));
            var param = new[] {
                new KeyValuePair<string, string>("action", "RequestElecBill"),
                new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                new KeyValuePair<string, string>("data", data2),
                new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp(0).ToString()),
                new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(data2)),
                new KeyValuePair<string, string>("version", "1.0")
            };
            // There is no try/catch here, so exceptions from posting or from parsing msg propagate
            // to BindTBLineElecBillByCustomerId and on to its caller.
            StandardResult standardResult = httpUtil.HttpPostStringSync<StandardResult>(url, param.ToList());
            // A null response adds no error entry and leads to the final return null.
            if (standardResult != null)
            {
                if (standardResult.status)
                {
                    // On success the msg field carries the batch response as JSON, and it is
                    // parsed here.
                    Model.DrarelorOrderBatchResponseEntity drarelorOrderBatchResponseEntity = JsonConvert.DeserializeObject<Model.DrarelorOrderBatchResponseEntity>(standardResult.msg);
                    if (drarelorOrderBatchResponseEntity != null)
                    {
                        // Result is compared case-insensitively with "TRUE". Any other value marks
                        // the whole batch as failed.
                        if (drarelorOrderBatchResponseEntity.Result.ToUpper() == "TRUE")
                        {
                            // outList holds the caller's own objects, updated in place. Orders
                            // with no matching key are left out without an error entry.
                            List<Model.DrarelorTBOrderPrintBillEntity> outList = new List<Model.DrarelorTBOrderPrintBillEntity>();
                            foreach (Model.DrarelorTBOrderPrintBillEntity seItem in drarelorPrintBillEntities)
                            {
                                foreach (Model.DrarelorOrderBatchResponseEntityJsonTypes.Keys keyItem in drarelorOrderBatchResponseEntity.Keys)
                                {
                                    if (keyItem.Id == seItem.ORDER_NUMBER)
                                    {
                                        // The first matching key with a non-empty Mailno wins and
                                        // stops the scan. A matching key with an empty Mailno adds
                                        // an error, but scanning goes on, so an order can get an
                                        // error entry and still succeed on a later key.
                                        if (!string.IsNullOrEmpty(keyItem.Mailno))
                                        {
                                            seItem.BILLCODE = keyItem.Mailno;
                                            // SEND_DATE is set to the current local time in the
                                            // same format used elsewhere in this class.
                                            seItem.SEND_DATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                            outList.Add(seItem);
                                            break;
                                        }
                                        else
                                        {
                                            // The error value is the server's entire msg, not a
                                            // message specific to this order.
                                            errorList.Add(new { key = seItem.ORDER_NUMBER, value = standardResult.msg });
                                        }
                                    }
                                }
                            }
                            return outList;
                        }
                        else
                        {
                            // Every input order gets an error entry here, including any skipped
                            // above, and the method then returns null.
                            foreach (Model.DrarelorTBOrderPrintBillEntity item in drarelorPrintBillEntities)
                            {
                                errorList.Add(new { key = item.ORDER_NUMBER, value = standardResult.msg });
                            }
                        }
                    }
                    else
                    {
                        // The parsed response was null, so each order gets a message saying the
                        // code can be fetched again while the order number exists.
                        foreach (Model.DrarelorTBOrderPrintBillEntity item in drarelorPrintBillEntities)
                        {
                            errorList.Add(new { key = item.ORDER_NUMBER, value = "接口返回值为空，无法获取单号，尝试重新获取，只要订单号在就可以重新获取，不会浪费单号" });
                        }
                    }
                }
                else
                {
                    // A false status adds a single entry with an empty key instead of one entry
                    // per order.
                    errorList.Add(new { key = "", value = "接口返回值为空，无法获取单号，尝试重新获取，只要订单号在就可以重新获取，不会浪费单号" });
                }
            }
            // Reached for every failure path above, and also when the response is null.
            return null;
        }
        /// <summary>
        /// 淘宝订单-比较运单信息
        /// </summary>
        public static string GetWaybillInfo(string sign, KDGJBSModel.CS.TBOrder.TBElecBillCount tbElecBillCount)
        {
            // The server's data and the error text are both returned as plain strings, so callers
            // cannot tell them apart by type.
            try
            {
                var httpUtil = new KDGJUtil.HttpUtil();
                string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                string data = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(tbElecBillCount));
                var param = new[] {
                        new KeyValuePair<string, string>("action", "GetTBWaybillInfo"),
                        new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                        new KeyValuePair<string, string>("data", data),
                        new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp(0).ToString()),
                        new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(data)),
                        new KeyValuePair<string, string>("version", "1.0")
                    };
                var result = httpUtil.HttpPostStringSync<KDGJUtil.StandardResultData<string>>(url, param.ToList());
                httpUtil = null;
                // A null response would throw on reading data, and the method would then return
                // the error text.
                return result.data;
            }
            catch (Exception e)
            {
                return "网络异常 请重新操作:" + e.Message;
            }
        }
        /// <summary>
        /// 更新发货状态
        /// </summary>
        public static bool UpdateTBOrderSend(List<KDGJModel.Search.OrderSendModel> list, string sign, out string msg)
        {
            // msg is assigned first because it is an out parameter and the catch path also sets
            // it.
            msg = "";
            try
            {
                var httpUtil = new KDGJUtil.HttpUtil();
                string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                // The list is serialized as given, with no trimming or copying.
                string data = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(list));
                var param = new[] {
                    new KeyValuePair<string, string>("action", "UpdateTBOrderSend"),
                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data", data),
                    new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp(0).ToString()),
                    new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(data)),
                    new KeyValuePair<string, string>("version", "1.0")
                };


                var result = httpUtil.HttpPostStringSync<StandardResultData<string>>(url, param.ToList());
                msg = result.data;
                // Returns the server status, with msg holding the server's data field.
                return result.status;
            }
            catch (Exception e)
            {
                msg = "网络异常 请重新操作:" + e.Message;
            }
            // Reached only after an exception, with msg set to the network error.
            return false;
        }
        /// <summary>
        /// 获取淘宝菜鸟订单数据
        /// </summary>
        /// <param name="tbOrderDetailModel"></param>
        /// <param name="sign"></param>
        /// <returns></returns>
        public static StandardResultData<Model.DrarelorTBOrderPrintBillEntity> GetTaoBaoOrderInfoDetail(KDGJModel.Search.TBOrderDetailModel tbOrderDetailModel, string sign)
        {
            try
            {
                var httpUtil = new KDGJUtil.HttpUtil();
                string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                string data = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(tbOrderDetailModel));
                var param = new[] {
                     new KeyValuePair<string, string>("action", "GetTaoBaoOrderInfoDetail"),
                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data", data),
                    new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp(0).ToString()),
                    new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(data)),
                    new KeyValuePair<string, string>("version", "1.0")
                };
                // The server result is returned unchanged; only an exception produces a synthetic
                // failure.
                var result = httpUtil.HttpPostStringSync<StandardResultData<Model.DrarelorTBOrderPrintBillEntity>>(url, param.ToList());
                return result;

            }
            catch (Exception e)
            {
                return new StandardResultData<Model.DrarelorTBOrderPrintBillEntity>() { status = false, msg = "网络异常 请重新操作:" + e.Message };
            }
        }

        /// <summary>
        /// 更新淘宝大头笔 批量
        /// </summary>
        public static StandardResult UpdateTBOrderBigPen(List<KDGJModel.Search.OrderBigPenModel> printOrderSendlist, string sign)
        {
            try
            {
                var httpUtil = new KDGJUtil.HttpUtil();
                string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                // The whole list goes in one request, and one StandardResult covers the batch.
                string data = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(printOrderSendlist));
                var param = new[] {
                     new KeyValuePair<string, string>("action", "UpdateTBOrderBigPen"),
                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data", data),
                    new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp(0).ToString()),
                    new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(data)),
                    new KeyValuePair<string, string>("version", "1.0")
                };
                // The response is returned as deserialized, so a null from the post reaches the
                // caller as null.
                var result = httpUtil.HttpPostStringSync<StandardResult>(url, param.ToList());
                return result;

            }
            catch (Exception e)
            {
                // An exception becomes a failed StandardResult whose msg is the network-error
                // prefix plus the exception text.
                return new StandardResult() { status = false, msg = "网络异常 请重新操作:" + e.Message };
            }
        }

    }
}
