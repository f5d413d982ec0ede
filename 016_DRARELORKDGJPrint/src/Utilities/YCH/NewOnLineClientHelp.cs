/*
 * Wraps calls to one web API endpoint, built from BaseSystemInfo.WebApiUrl plus a fixed path, and
 * picks the operation for each call through an action value. Each request method fills a request
 * object, serializes it to JSON and Base64-encodes it as UTF-8. It then signs that encoded text
 * with the current token and posts it with a timestamp and version 1.0. The result comes back
 * deserialized, or as a failed result carrying the exception message if anything throws. The order
 * query and modify calls also attach Taobao log details when the selected shop and order source
 * call for them. UpdateBillState splits a selection into batches of twenty and sends each through
 * UpdateDrarelorPrintBillState, which calls NewOrderModifyInfo and collects the per-order outcomes
 * that the callback receives.
 */
namespace DRARELOR.KDGJPrint.Utilities.YCH
{
    using DotNet.Utilities;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using DRARELOR.KDGJBSModel.CS;
    using DRARELOR.KDGJPrint.Model;
    using DRARELOR.KDGJUtil;

    /// <summary>
    /// All members are static and the class holds no state of its own; the login identity, token,
    /// signing and base address are read from BaseSystemInfo at the moment of each call.
    /// </summary>
    public class NewOnLineClientHelp
    {
        /// <summary>
        /// Requests shop information for the current user under the kdgj.orderInfo action, always
        /// with isEffective set to "1"; the default empty PaltformId_ is sent as an empty platform
        /// id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StandardResult<DrarelorShopInfo> NewOnLineOrdeInfo(string PaltformId_ = "")
        {
            try
            {
                DrarelorShopInfoReq req = new DrarelorShopInfoReq();
                req.userName = BaseSystemInfo.CurrentUserName;
                req.paltformId = PaltformId_;
                req.userId = BaseSystemInfo.CurrentUserId;
                req.isEffective = "1";

                var httpHelp = new HttpUtil();
                // The sign is computed over this Base64 text, not over the raw JSON, so the data
                // pair and the sign pair must both be built from the same data1 value.
                var data1 = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(req));
                string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                // The form-posting methods in this class all use these six pairs and differ only
                // in the action value; the timestamp comes from DateCheck.GenerateTimeStamp(0)
                // when the list is built.
                var parameter = new List<KeyValuePair<string, string>>
                {   new KeyValuePair<string, string>("action","kdgj.orderInfo"),
                    new KeyValuePair<string, string>("token",BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data",data1),
                    new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp(0).ToString()),
                    new KeyValuePair<string, string>("sign",BaseSystemInfo.TokenDataSign(data1)),
                    new KeyValuePair<string, string>("version","1.0")
                };
                // HttpPostStringSync posts the pairs and blocks the calling thread until the
                // response has been deserialized into the requested result type.
                var resultStr = httpHelp.HttpPostStringSync<StandardResult<DrarelorShopInfo>>(url, parameter);
                httpHelp = null;
                return resultStr;
            }
            catch (Exception ex)
            {
                // Any exception from serialization, signing or the post becomes a result with
                // status false and the exception text appended to the fixed prefix, so callers
                // check status instead of catching.
                return new StandardResult<DrarelorShopInfo> { status = false, msg = "网络异常 请重新操作:" + ex.Message };
            }
        }
        /// <summary>
        /// Asks for address information under kdgj.orderaddressInfo, sending only the current user
        /// id and the given CpCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StandardResult<DrarelorShopAddressInfo> NewOnLineOrdeAddressInfo(string CpCode)
        {
            try
            {
                ReqDrarelorShopAddressInfo req = new ReqDrarelorShopAddressInfo();
                req.UserId = BaseSystemInfo.CurrentUserId;
                req.CpCode = CpCode;

                var httpHelp = new HttpUtil();
                var data1 = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(req));
                string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                var parameter = new List<KeyValuePair<string, string>>
                {   new KeyValuePair<string, string>("action","kdgj.orderaddressInfo"),
                    new KeyValuePair<string, string>("token",BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data",data1),
                    new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp(0).ToString()),
                    new KeyValuePair<string, string>("sign",BaseSystemInfo.TokenDataSign(data1)),
                    new KeyValuePair<string, string>("version","1.0")
                };
                var resultStr = httpHelp.HttpPostStringSync<StandardResult<DrarelorShopAddressInfo>>(url, parameter);
                httpHelp = null;
                return resultStr;
            }
            catch (Exception ex)
            {
                return new StandardResult<DrarelorShopAddressInfo> { status = false, msg = "网络异常 请重新操作:" + ex.Message };
            }
        }

        /// <summary>
        /// Looks up electronic information for one express number under kdgj.electronicInfo and
        /// returns it in the StandardResultData shape rather than StandardResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StandardResultData<DrarelorElectronicInfo> NewOnLineElectronicInfo(string expressNo)
        {
            try
            {
                ReqDrarelorElectronicInfo req = new ReqDrarelorElectronicInfo();
                req.userId = BaseSystemInfo.CurrentUserId;
                req.expressNo = expressNo;

                var httpHelp = new HttpUtil();
                var data1 = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(req));
                string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                var parameter = new List<KeyValuePair<string, string>>
                {   new KeyValuePair<string, string>("action","kdgj.electronicInfo"),
                    new KeyValuePair<string, string>("token",BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data",data1),
                    new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp(0).ToString()),
                    new KeyValuePair<string, string>("sign",BaseSystemInfo.TokenDataSign(data1)),
                    new KeyValuePair<string, string>("version","1.0")
                };
                var resultStr = httpHelp.HttpPostStringSync<StandardResultData<DrarelorElectronicInfo>>(url, parameter);
                httpHelp = null;
                return resultStr;
            }
            catch (Exception ex)
            {
                return new StandardResultData<DrarelorElectronicInfo> { status = false, msg = "网络异常 请重新操作:" + ex.Message };
            }
        }
        /// <summary>
        /// Serializes the whole list it receives as the payload and posts a DrarelorApiInfo object
        /// through HttpPostObjectSync instead of form pairs. An empty list is still sent, encoded
        /// as an empty JSON array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StandardResult<DrarelorTBElectronicInfo> NewOnLineTBElectronicInfo(List<ReqDrarelorTBElectronicInfo> orderInfo)
        {
            try
            {
                var httpHelp = new HttpUtil();
                var url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                var data = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(orderInfo));
                DrarelorApiInfo api = new DrarelorApiInfo
                {
                    action = "kdgj.orderaddressInfo",
                    token = BaseSystemInfo.Token,
                    data = data,
                    timeStamp = new DateCheck().GenerateTimeStamp(0).ToString(),
                    sign = BaseSystemInfo.TokenDataSign(data),
                    version = "1.0"
                };
                var resultStr = httpHelp.HttpPostObjectSync<StandardResult<DrarelorTBElectronicInfo>>(url, api);
                httpHelp = null;
                return resultStr;
            }
            catch (Exception ex)
            {
                return new StandardResult<DrarelorTBElectronicInfo> { status = false, msg = "网络异常 请重新操作:" + ex.Message };
            }
        }

        /// <summary>
        /// Queries orders under kdgj.orderQueryInfo; with the default shopSelect and sordersource
        /// the query object is sent as the caller built it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StandardResult<DrarelorNewOrderPrintBillEntity> NewOrderQueryInfo(DrarelorQueryInfo orderInfo, DrarelorShopInfo shopSelect = null, string sordersource = null)
        {
            try
            {
                // Log details are attached only when the shop is present, its PaltformId is
                // exactly "TaoBao" (case-sensitive) and sordersource is "1". In every other case
                // logIngo keeps whatever the caller set.
                if (shopSelect != null)
                {
                    if (shopSelect.PaltformId == "TaoBao")
                    {
                        if (sordersource == "1")
                        {
                            orderInfo.logIngo = new tblogInfo()
                            {
                                ati = BaseSystemInfo.Ati,
                                nick = shopSelect.ShopUserName,
                                storeid = shopSelect.PaltformShopId,
                                userip = BaseSystemInfo.UserIp,
                                userid = shopSelect.UserId
                            };
                        }
                    }
                }

                var httpHelp = new HttpUtil();
                var data1 = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(orderInfo));
                string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                var parameter = new List<KeyValuePair<string, string>>
                {   new KeyValuePair<string, string>("action","kdgj.orderQueryInfo"),
                    new KeyValuePair<string, string>("token",BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data",data1),
                    new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp(0).ToString()),
                    new KeyValuePair<string, string>("sign",BaseSystemInfo.TokenDataSign(data1)),
                    new KeyValuePair<string, string>("version","1.0")
                };
                var resultStr = httpHelp.HttpPostStringSync<StandardResult<DrarelorNewOrderPrintBillEntity>>(url, parameter);
                httpHelp = null;
                return resultStr;
            }
            catch (Exception ex)
            {
                return new StandardResult<DrarelorNewOrderPrintBillEntity> { status = false, msg = "网络异常 请重新操作:" + ex.Message };
            }
        }
        /// <summary>
        /// Sends order updates under kdgj.orderModifyInfo with the same Taobao log rule as
        /// NewOrderQueryInfo. UpdateDrarelorPrintBillState calls it and passes on the shop and
        /// order source it was given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StandardResult<DrarelorQueryUpdateInfo> NewOrderModifyInfo(DrarelorModifyInfo orderInfo, DrarelorShopInfo shopSelect = null, string sordersource = null)
        {
            try
            {
                if (shopSelect != null)
                {
                    if (shopSelect.PaltformId == "TaoBao")
                    {
                        if (sordersource == "1")
                        {
                            orderInfo.logIngo = new tblogInfo()
                            {
                                ati = BaseSystemInfo.Ati,
                                nick = shopSelect.ShopUserName,
                                storeid = shopSelect.PaltformShopId,
                                userip = BaseSystemInfo.UserIp,
                                userid = shopSelect.UserId
                            };
                        }
                    }
                }

                var httpHelp = new HttpUtil();
                var url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                var data = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(orderInfo));
                // Posted as an object rather than as form pairs. The response data is enumerated
                // by UpdateDrarelorPrintBillState, one item per order the service reports.
                DrarelorApiInfo api = new DrarelorApiInfo
                {
                    action = "kdgj.orderModifyInfo",
                    token = BaseSystemInfo.Token,
                    data = data,
                    timeStamp = new DateCheck().GenerateTimeStamp(0).ToString(),
                    sign = BaseSystemInfo.TokenDataSign(data),
                    version = "1.0"
                };
                var resultStr = httpHelp.HttpPostObjectSync<StandardResult<DrarelorQueryUpdateInfo>>(url, api);
                httpHelp = null;
                return resultStr;

            }
            catch (Exception ex)
            {
                return new StandardResult<DrarelorQueryUpdateInfo> { status = false, msg = "网络异常 请重新操作:" + ex.Message };
            }
        }

        /// <summary>
        /// Fetches order details under kdgj.orderQueryDetailInfo; there is no shop parameter, so no
        /// log details are attached here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StandardResultData<DrarelorNewOrderPrintBillEntity> NewOrderQueryDetailInfo(DrarelorQueryDetailInfo orderInfo)
        {
            try
            {
                var httpHelp = new HttpUtil();
                var data1 = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(orderInfo));
                string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
                var parameter = new List<KeyValuePair<string, string>>
                {   new KeyValuePair<string, string>("action","kdgj.orderQueryDetailInfo"),
                    new KeyValuePair<string, string>("token",BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data",data1),
                    new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp(0).ToString()),
                    new KeyValuePair<string, string>("sign",BaseSystemInfo.TokenDataSign(data1)),
                    new KeyValuePair<string, string>("version","1.0")
                };
                var resultStr = httpHelp.HttpPostStringSync<StandardResultData<DrarelorNewOrderPrintBillEntity>>(url, parameter);
                httpHelp = null;
                return resultStr;
            }
            catch (Exception ex)
            {
                return new StandardResultData<DrarelorNewOrderPrintBillEntity> { status = false, msg = "网络异常 请重新操作:" + ex.Message };
            }
        }

        /// <summary>
        /// Sends the selected orders for a state update in batches and gives the callback the
        /// orders that came back plus the collected messages. With an empty selection nothing is
        /// sent and the callback is not invoked. The type and operation defaults pass straight into
        /// DrarelorModifyInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateBillState(List<DrarelorNewOrderPrintBillEntity> selectList, Action<List<DrarelorNewOrderPrintBillEntity>, List<object>> callback,
            DrarelorShopInfo _shopSelect, string _sordersource, string type_ = "3", string operateType_ = "2", string operateTypeName_ = "打印")
        {
                var flag = true;
                // Collects errorList2 from every batch; this is the message list the callback
                // receives.
                var errorList = new List<object>();
                if (selectList.Count > 0)
                {
                    List<Task<Task<List<DrarelorNewOrderPrintBillEntity>>>> taskList = new List<Task<Task<List<DrarelorNewOrderPrintBillEntity>>>>();
                    // Batch count, for example: 45 orders give 45 / 20.0 = 2.25, rounded up to 3,
                    // so the batches hold 20, 20 and 5. Exactly 20 orders give 1 and take the
                    // single-call branch below.
                    var dd = Math.Ceiling(selectList.Count / 20.0);
                    if (dd > 1)
                    {
                        for (int i = 0; i < dd; i++)
                        {
                            // Skip and Take copy each slice into its own list before the task
                            // starts, so each lambda captures its own batch; the last batch may
                            // hold fewer than twenty.
                            var _selectList = selectList.Skip(20 * i).Take(20).ToList();
                            // The task returns an already completed inner task holding the batch
                            // result, which is why the list holds Task<Task<...>> values.
                            var tasks = Task.Factory.StartNew(() =>
                            {
                                TaskCompletionSource<List<DrarelorNewOrderPrintBillEntity>> taskCompletionSource = new TaskCompletionSource<List<DrarelorNewOrderPrintBillEntity>>();
                                var _errorList1 = new List<object>();
                                var  _errorList2 = new List<object>() ;
                                taskCompletionSource.SetResult(UpdateDrarelorPrintBillState(_selectList, _shopSelect, _sordersource, _errorList1, ref _errorList2, out flag, type_, operateType_, operateTypeName_));
                                errorList.AddRange(_errorList2);

                               return taskCompletionSource.Task;
                           });
                            // Reading tasks.Result blocks until this batch finishes, so batches
                            // run one after another and errorList is never appended from two
                            // batches at once.
                            if (tasks.Result.Result != null)
                            {
                                taskList.Add(tasks);
                            }
                        }
                    }
                    else
                    {
                        // Twenty or fewer orders are sent as one batch, using the original list
                        // without slicing.
                        var tasks = Task.Factory.StartNew(() =>
                        {
                            TaskCompletionSource<List<DrarelorNewOrderPrintBillEntity>> taskCompletionSource = new TaskCompletionSource<List<DrarelorNewOrderPrintBillEntity>>();
                            var _errorList1 = new List<object>();
                            var _errorList2 = new List<object>();
                            taskCompletionSource.SetResult(UpdateDrarelorPrintBillState(selectList, _shopSelect, _sordersource, _errorList1, ref _errorList2, out flag, type_, operateType_, operateTypeName_));
                            errorList.AddRange(_errorList2);

                            return taskCompletionSource.Task;
                        });
                        if (tasks.Result.Result != null)
                        {
                            taskList.Add(tasks);
                        }
                    }
                    // Merges the orders each batch returned; a failed batch contributes an empty
                    // list.
                    var list = new List<DrarelorNewOrderPrintBillEntity>();
                    if (taskList.Count() > 0)
                    {
                        foreach (var item in taskList)
                        {
                            if (item.Result.Result.Any())
                            {
                                list.AddRange(item.Result.Result);
                            }
                        }
                    }
                    // The callback runs on the calling thread once every batch has completed.
                    callback.Invoke(list, errorList);
                }
           
        }

        /// <summary>
        /// Submits one batch through NewOrderModifyInfo and returns the submitted orders minus any
        /// that the service lists in its response data. Outcomes reach the caller through
        /// errorList2 as anonymous objects with Key and Value properties, and falg carries the
        /// result status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DrarelorNewOrderPrintBillEntity> UpdateDrarelorPrintBillState(List<DrarelorNewOrderPrintBillEntity> selectList,
            DrarelorShopInfo _shopSelect, string _sordersource, List<object> errorList, ref List<object> errorList2, out bool falg, string type_ = "3", string operateType_ = "2",
            string operateTypeName_ = "打印")
        {
            // Defaults apply before the try block. An exception sets the flag to false, reports
            // each order through errorList2 and returns an empty list.
            falg = true;
            errorList = new List<object>();
            var res = new List<DrarelorNewOrderPrintBillEntity>();
            var swapError = string.Empty;
            try
            {
                // Each batch waits 30 ms before building its request, so three batches add at
                // least 90 ms to UpdateBillState.
                System.Threading.Thread.Sleep(30);
                // The selection is serialized into orderInfo as a JSON string, and
                // NewOrderModifyInfo then serializes it again as part of the whole request before
                // Base64 encoding.
                DrarelorModifyInfo orderInfo = new DrarelorModifyInfo()
                {
                    type = type_,
                    operateType = operateType_,
                    operateTypeName = operateTypeName_,
                    createRealname = BaseSystemInfo.CurrentNickName,
                    createUsername = BaseSystemInfo.CurrentUserName,
                    orderInfo = JsonConvert.SerializeObject(selectList)
                };

                
                StandardResult<DrarelorQueryUpdateInfo> result = NewOrderModifyInfo(orderInfo, _shopSelect, _sordersource);
                falg = result.status;
                if (!result.status)
                {
                    foreach (DrarelorNewOrderPrintBillEntity item1 in selectList)
                    {
                        errorList.Add(new
                        {
                            Key = item1.TID,
                            Value = string.Format("更新订单信息失败,请重新操作！{0}", result.msg)
                        });
                        errorList2.Add(new
                        {
                            Key = item1.TID,
                            Value = string.Format("更新订单信息失败,请重新操作！{0}", result.msg)
                        });
                    }
                    // On a failed status the batch yields an empty list, and its per-order
                    // messages go to both errorList and errorList2.
                    return new List<DrarelorNewOrderPrintBillEntity>();
                }
                // Starts from every submitted order and then removes each one the response names.
                res.AddRange(selectList);

                var _bill = result.data;
                // A null data list counts as empty, so a successful status with no data returns
                // every submitted order and adds no messages.
                foreach (DrarelorQueryUpdateInfo item in _bill ?? Enumerable.Empty<DrarelorQueryUpdateInfo>())
                {
                    // For reported orders the Key is the response tid and the Value is the
                    // service's orderId, not an error text.
                    errorList2.Add(new
                    {
                        Key = item.tid,
                        Value = item.orderId
                    });
                    errorList.Add(new
                    {
                        Key = item.tid,
                        Value = item.orderId
                    });
                    // Matching compares each order's ID with orderId. Several response items with
                    // the same orderId remove that order once but still add one message pair each.
                    res.RemoveAll(r => r.ID == item.orderId);
                }
            }
            catch (Exception ex)
            {
                falg = false;
                // Every order in the batch gets a message with the exception text, whether or not
                // the request had been sent.
                foreach (DrarelorNewOrderPrintBillEntity item1 in selectList)
                {
                    errorList2.Add(new
                    {
                        Key = item1.TID,
                        Value = string.Format("更新订单信息失败,请重新操作！{0}", ex.Message)
                    });
                }
                res = new List<DrarelorNewOrderPrintBillEntity>();
            }
            return res;
        }

    }
}
