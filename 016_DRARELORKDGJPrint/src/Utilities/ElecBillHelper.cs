/*
 * Requests waybill numbers and routing marks for local express orders from a remote service, hands
 * the results to print forms through callbacks, and saves local print records. DRARELORRequest and
 * DRARELORTwoRequest send account credentials with a doubly Base64-encoded order batch, while
 * TBRequest and TBTwoRequest send shop-based request items with one encoding layer. The non-Two
 * method of each pair also posts its bills to an order update service and drops the orders it
 * rejects; the Two methods return the matched bills directly. DRARELORElecBillBy and
 * ZTOTBElecBillBy cut large lists into batches of ten and share one error list across them, shown
 * once at the end. The template-print entry points number, validate and convert local entities
 * with AddNewOrderInfoEntity, request bills, copy them back, upload print state and finally save
 * through the shared printBillManager in FrmPrintDataAction1.
 */
using DotNet.Business;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJModel.CS.Local.LocalresponseModel;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJUtil.KDGJ.DRARELOR;
using DrarelorOrderBatchEntityJsonTypes = DRARELOR.KDGJPrint.Model.DrarelorOrderBatchEntityJsonTypes;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    ///     电子面单助手
    /// </summary>
    public class ElecBillHelper
    {
        /// <summary>
        ///     正式接口地址
        /// </summary>
        private const string boc = "http://partner.example//client/interface.php";

        /// <summary>
        /// Static and shared by every call in the process; it is built once with
        /// DBConHelper.DbHelper when the class is first used, and both FrmPrintDataAction1
        /// overloads write local print records through it after an upload.
        /// </summary>
        private static readonly DrarelorPrintBillManager printBillManager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
        /// <summary>
        ///     批量转换电子面单必传信息（大头笔，账号，密码，运单号）
        /// </summary>
        /// <param name="drarelorPrintBillEntities">订单实体</param>
        /// <param name="drarelorElecUserInfoEntity">加密后的账户实体</param>
        /// <param name="progressBar">进度条控件</param>
        /// <param name="method"> 打印界面更新STA线程方法</param>
        /// <param name="form">打印界面可能为下拉或合并</param>
        /// <param name="shopAddressInfo">发件信息</param>
        /// <param name="_shopSelect">店铺信息</param>
        /// <param name="_sordersource">官方API来源</param>
        /// <returns></returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DrarelorNewOrderPrintBillEntity> DRARELORElecBillBy(List<DrarelorNewOrderPrintBillEntity> drarelorPrintBillEntities,
            DrarelorElectronicInfo drarelorElecUserInfoEntity, ProgressBar progressBar, Action<List<DrarelorNewOrderPrintBillEntity>, Form> method, Form form, DrarelorShopAddressInfo shopAddressInfo, DrarelorShopInfo _shopSelect, string _sordersource)
        {
            // The control and the order list are held in anonymous wrappers, and the BeginInvoke
            // lambdas below read them through these wrappers.
            var progressBarEntity = new { progressBar };
            var orderList = new { drarelorPrintBillEntities };
            // Passed by ref into every request call, so entries from all batches pile up in this
            // one list; each entry is an anonymous object with id and errorMsg, and most also
            // carry Remark, which FrmImportError shows.
            var errorList = new List<object>();//错误集合
            // Number of batches of ten, rounded up: 25 orders give Ceiling(2.5) = 3 batches of 10,
            // 10 and 5. Exactly 10 orders give 1, and an empty list gives 0; both go to the
            // single-request branch below.
            double orderCount = Math.Ceiling(orderList.drarelorPrintBillEntities.Count / Convert.ToDouble(10));
            // Only a list of more than ten orders is split into batches.
            if (orderCount > 1)
            {
                var allList = new List<DrarelorNewOrderPrintBillEntity>();
                for (var i = 0; i < orderCount; i++)
                {
                    // Batch i takes orders 10*i through 10*i+9; with 25 orders and i = 2,
                    // Skip(20).Take(10) yields the last five.
                    var drarelorPrintBillEntity = orderList.drarelorPrintBillEntities.Skip(10 * i).Take(10).ToList();
                    // A 100 ms pause comes before every request, the first one included, so
                    // consecutive calls to the service are spaced apart.
                    Thread.Sleep(100);
                    // An empty list here is not a failure: it comes back when the order update
                    // step failed, so the loop goes on and simply adds nothing for this batch.
                    var tempList = DRARELORRequest(drarelorPrintBillEntity, drarelorElecUserInfoEntity, shopAddressInfo, _shopSelect, _sordersource, ref errorList);
                    // A null result means the request failed. Batching then stops, and the orders
                    // gathered from earlier batches go on to the error dialog and the callback
                    // below. With no earlier orders, null is returned without either.
                    if (tempList == null)
                    {
                        if (allList.Any())
                        {
                            break;
                        }
                        return null;
                    }
                    // BeginInvoke queues the update on the thread that owns the control and does
                    // not wait, so this method can run on a worker thread. The bar grows by the
                    // number of bills this batch returned, not by the batch size, so failed orders
                    // do not move it.
                    progressBarEntity.progressBar.BeginInvoke(new Action(() =>
                    {
                        if (progressBarEntity.progressBar.Value < progressBarEntity.progressBar.Maximum)
                            progressBarEntity.progressBar.Value = progressBarEntity.progressBar.Value + tempList.Count;
                    }));
                    allList.AddRange(tempList);
                }
                // Errors from all batches are gathered in the shared errorList and shown once,
                // after batching ends.
                if (errorList.Any())
                {
                    var frmImportError = new FrmImportError() { errorList = errorList };
                    frmImportError.ShowDialog();
                }
                // The callback runs on the calling thread with every bill gathered across batches,
                // which can be fewer than the orders sent when some of them failed or were
                // rejected.
                method(allList, form);
                return allList;
            }
            else
            {
                // Ten or fewer orders take one request. A null result is not caught here: it goes
                // to the callback and is returned as is, after any errors have been shown.
                var tempList = DRARELORRequest(orderList.drarelorPrintBillEntities, drarelorElecUserInfoEntity, shopAddressInfo, _shopSelect, _sordersource, ref errorList);
                if (errorList.Any())
                {
                    var frmImportError = new FrmImportError() { errorList = errorList };
                    frmImportError.ShowDialog();
                }
                // In this branch the bar grows by the number of orders sent, even when the request
                // returned fewer bills or none.
                progressBarEntity.progressBar.BeginInvoke(new Action(() =>
                {
                    if (progressBarEntity.progressBar.Value < progressBarEntity.progressBar.Maximum)
                        progressBarEntity.progressBar.Value = progressBarEntity.progressBar.Value + orderList.drarelorPrintBillEntities.Count;
                }));
                method(tempList, form);
                return tempList;
            }
        }

        /// <summary>
        /// Requests bills for one batch with the account in drarelorElecUserInfo. It returns one
        /// new entity per order that got a waybill number, holding only returned data plus the
        /// order ID; an empty list when numbers were issued but the order update failed; and null
        /// when the call or the service reported failure. Failures add their entries to errorList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DrarelorNewOrderPrintBillEntity> DRARELORRequest(List<DrarelorNewOrderPrintBillEntity> drarelorPrintBillEntities,
             DrarelorElectronicInfo drarelorElecUserInfo, DrarelorShopAddressInfo shopAddressInfo, DrarelorShopInfo _shopSelect, string _sordersource, ref List<object> errorList)
        {
            // CompanyId, InterSecret and OrderType are copied into the credential entity that
            // travels inside the request payload; OrderType is also stamped as TypeId on every
            // order below.
            var temp = new DrarelorElecUserInfoEntity();
            temp.Kehuid = drarelorElecUserInfo.CompanyId;
            temp.Pwd = drarelorElecUserInfo.InterSecret;
            temp.TypeId = drarelorElecUserInfo.OrderType;
            var drarelorOrderBatchEntity = new List<DrarelorOrderBatchEntity>();
            foreach (DrarelorNewOrderPrintBillEntity item in drarelorPrintBillEntities)
            {
                // Each request item is keyed by the order's TID, and response keys are matched
                // back to orders by that same value further down.
                DrarelorOrderBatchEntity list = new DrarelorOrderBatchEntity { Id = item.TID };
                list.Seller = item.SEND_MAN;
                list.Buyer = item.REC_MAN;
                list.TypeId = temp.TypeId;
                list.Isremark = "false";
                list.COLLECTION_MONEY = item.COLLECTION_MONEY;

                // City joins province, city and county with commas, e.g. "P,C,D", while Address
                // joins town and street text with no separator between them.
                var tempsender = new DrarelorOrderBatchEntityJsonTypes.Sender()
                {
                    Name = item.SEND_MAN,
                    Mobile = item.SEND_MOBILE,
                    Phone = item.SEND_PHONE,
                    City = string.Format("{0},{1},{2}", item.SEND_PROVINCE, item.SEND_CITY, item.SEND_COUNTY), //必传--发件人城市三级数据
                    Address = item.SEND_TOWN + item.SEND_ADDRESS
                };
                var tempreceiver = new DrarelorOrderBatchEntityJsonTypes.Receiver()
                {
                    Name = item.REC_MAN,
                    Phone = item.REC_PHONE,
                    Mobile = item.REC_MOBILE,
                    City = string.Format("{0},{1},{2}", item.REC_PROVINCE, item.REC_CITY, item.REC_COUNTY), //必传--收件人城市三级数据
                    Address = item.REC_TOWN + item.REC_ADDRESS
                };

                // Sender and receiver are nested objects, so they serialize as sub-objects of each
                // order item in the JSON below.
                list.Sender = tempsender; //必传--发件人
                list.Receiver = tempreceiver; //必传--收件人
                drarelorOrderBatchEntity.Add(list);
            }
            // The order list is JSON-serialized and Base64-encoded as UTF-8, then placed with the
            // credentials into DrarelorBillRecordData, which is serialized and encoded again; the
            // receiving side has to decode twice to reach the orders.
            var eeb = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorOrderBatchEntity));
            var httpUtil = new HttpUtil();
            // The endpoint is formed by plain concatenation, so WebApiUrl has to end with a slash
            // for "api/KDGJ/ZTOKDGJ" to land as a path segment.
            string impowerKDGJApi = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            var requestContent = new DrarelorBillRecordData { content = eeb, drarelorElecUserInfoEntity = temp };
            var eee = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(requestContent));
            // Form fields posted to the endpoint: the sign value is computed from the same encoded
            // string sent as data, so the two stay tied together, and the timestamp is generated
            // at the moment of the call.
            var postDatas = new[]
                {
                    new KeyValuePair<string, string>("action", "RequestElecBill"),
                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data", eee), 
                    new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp().ToString()), 
                    new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(eee)), 
                    new KeyValuePair<string, string>("version", "1.0")
                };
           
            var postDatass = postDatas.ToList();
            // The post is synchronous, so the calling thread waits for the reply; the reply's msg
            // field carries the response model as a JSON string.
            var standardResultf = httpUtil.HttpPostStringSync<StandardResult>(impowerKDGJApi, postDatass.ToList());
            // The else further down belongs to the inner status check, not to this null check: a
            // null reply adds no error at all and falls through to return null, and only a
            // non-null reply with status false adds the single error with an empty id.
            if (standardResultf != null)
                if (standardResultf.status)
                {
                    var responseModel = JsonConvert.DeserializeObject<DrarelorOrderBatchResponseEntity>(standardResultf.msg);
                    if (responseModel != null)
                    {
                        // Result is upper-cased before comparing, so "true", "True" and "TRUE" all
                        // count as success; any other value takes the per-order error loop below.
                        if (responseModel.Result.ToUpper() == "TRUE")
                        {
                            var list = new List<DrarelorNewOrderPrintBillEntity>();
                            // Orders are walked in input order and each one is compared with every
                            // response key by TID; an order for which no key matches gets neither
                            // a bill nor an error entry, so it just goes missing from the result.
                            foreach (var model in drarelorPrintBillEntities)
                            {
                                foreach (var key in responseModel.Keys)
                                {
                                    if (key.Id == model.TID)
                                    {
                                        // Only a non-empty waybill number counts as success. The
                                        // break stops at the first such key for this order, and
                                        // every matching key without a number met before it adds
                                        // its own error entry.
                                        if (!string.IsNullOrEmpty(key.Mailno))  //运单号
                                        {
                                            // The result entity holds only the returned data plus
                                            // ID; the other order fields stay unset, which is why
                                            // callers copy these fields onto their own entities
                                            // instead of replacing them.
                                            var tempModel = new DrarelorNewOrderPrintBillEntity
                                            {
                                                BIGPEN = key.Mark, //返回单号大头笔
                                                BILL_CODE = key.Mailno, //返回的单号
                                                ID = model.ID,
                                                SEND_SITENAME = key.Sitename, //返回站点名称
                                                SEND_SITECODE = key.Sitecode, //返回站点唯一code
                                                EXPRESS_NO = "DRARELOR",
                                                EXPRESS_NAME = "中通快递",
                                                PRINT_STATUS = "2", //已打印
                                            };

                                            // The first order of the batch decides for all of it:
                                            // when its BUSINESSTYPE is "1", every returned bill
                                            // takes its sender details from shopAddressInfo
                                            // instead of the order's own sender data.
                                            if (drarelorPrintBillEntities.FirstOrDefault().BUSINESSTYPE == "1")
                                            {
                                                tempModel.SEND_TOWN = shopAddressInfo.SenderTown;
                                                tempModel.SEND_ADDRESS = shopAddressInfo.SenderAddr;
                                                tempModel.SEND_CITY = shopAddressInfo.SenderCity;
                                                tempModel.SEND_COUNTY = shopAddressInfo.SenderCountry;
                                                tempModel.SEND_MAN = shopAddressInfo.SenderName;
                                                tempModel.SEND_PHONE = shopAddressInfo.SenderPhone;
                                                tempModel.SEND_PROVINCE = shopAddressInfo.SenderProvince;
                                                tempModel.SEND_COMPANY = shopAddressInfo.SenderCompany;
                                            }

                                            // Masked-number data is optional in the response; when
                                            // it is absent the security number, encryption number
                                            // and expiry fields all stay unset.
                                            if (key.SafeBillPhone != null)
                                            {
                                                tempModel.SECURITY_NUMBER = key.SafeBillPhone.aphone; //安全号码
                                                tempModel.ENCRYPTION_NUMBER = key.SafeBillPhone.xphone; //加密号码
                                                tempModel.INVALID_DATE = key.SafeBillPhone.endtime; //失效日期
                                            }
                                            // With no mark from the service, a second lookup
                                            // builds one from the order's own addresses:
                                            // comma-joined province, city and county plus town and
                                            // street. If the lookup also yields nothing, the mark
                                            // stays empty and the bill is still kept.
                                            if (KDGJExtent.IsNullOrEmtpy(tempModel.BIGPEN))
                                            {
                                                var SendAddress = new List<string> {model.SEND_PROVINCE,model.SEND_CITY,model.SEND_COUNTY};
                                                var ReceiveAddress = new List<string> { model.REC_PROVINCE, model.REC_CITY, model.REC_COUNTY };
                                                DRARELORRemaikeResult result = PrintBiz.GetDrarelorPrintMark(string.Join(",", SendAddress), model.SEND_TOWN + model.SEND_ADDRESS, string.Join(",", ReceiveAddress), model.REC_TOWN + model.REC_ADDRESS);
                                                if (result != null && result.result != null)
                                                {
                                                    tempModel.BIGPEN = result.result.mark;
                                                    // The lookup's bagAddr also replaces the site name
                                                    // from the response, while the site code from the
                                                    // response is kept.
                                                    tempModel.SEND_SITENAME = result.result.bagAddr;
                                                }
                                            }
                                            list.Add(tempModel);
                                            break;
                                        }
                                        else
                                        {
                                            // The error text comes from the matched key.
                                            if (responseModel.Keys != null)
                                                errorList.Add(new { id = model.TID, errorMsg = GetDict(key.keys), Remark = key.Remark });
                                            else errorList.Add(new { id = model.TID, errorMsg = "请确认电子面单账号密码正确", Remark = "" });
                                        }
                                    }
                                }
                            }
                            // A 30 ms pause separates the bill request from the order update call.
                            Thread.Sleep(30);
                            // The whole result list is serialized into one update request tagged
                            // with the current user's nick name and user name; this happens even
                            // when the list is empty because no order matched.
                            var returnResult = NewOnLineClientHelp.NewOrderModifyInfo(new DrarelorModifyInfo
                            {
                                type = "3",
                                operateType = "1",
                                operateTypeName = "获取运单号,大头笔",
                                createRealname = BaseSystemInfo.CurrentNickName,
                                createUsername = BaseSystemInfo.CurrentUserName,
                                orderInfo = JsonConvert.SerializeObject(list)
                            }, _shopSelect, _sordersource);
                            // When the update fails, each bill adds an error naming its order's
                            // TID, found by matching ID, and an empty list is returned, so none of
                            // this batch's bills reach the caller although their numbers were
                            // already issued.
                            if (!returnResult.status)
                            {
                                foreach (var item in list)
                                {
                                    errorList.Add(new { id = drarelorPrintBillEntities.Where(o => o.ID == item.ID).Select(o => o.TID).FirstOrDefault(), errorMsg = string.Format("更新订单信息失败,请重新操作！{0}", returnResult.msg) });
                                }
                                return new List<DrarelorNewOrderPrintBillEntity>();
                            }
                            // Entries in data are orders the update did not accept: each is logged
                            // with its orderId as the message, and bills with that ID are removed,
                            // so the returned list keeps only accepted bills.
                            if (returnResult.data.Any())
                                foreach (var item in returnResult.data)
                                {
                                    errorList.Add(new { id = item.tid, errorMsg = item.orderId });
                                    list.RemoveAll(r => r.ID == item.orderId);
                                }
                         
                            return list;
                        }
                        // Reached when Result is not TRUE: every order in the batch gets the same
                        // message, translated by GetDict from the first key's field name together
                        // with that key's Remark, and the method then falls through to return
                        // null.
                        foreach (DrarelorNewOrderPrintBillEntity model in drarelorPrintBillEntities)
                        {
                            if (responseModel.Keys != null)
                                errorList.Add(new { id = model.TID, errorMsg = GetDict(responseModel.Keys[0].keys), Remark = responseModel.Keys[0].Remark });
                            else errorList.Add(new { id = model.TID, errorMsg = "请确认电子面单账号密码正确", Remark = "" });
                        }
                    }
                    else
                    {
                        // A msg that deserializes to null gives every order of the batch the retry
                        // message, and null follows.
                        foreach (DrarelorNewOrderPrintBillEntity model in drarelorPrintBillEntities)
                        {
                            errorList.Add(new { id = model.TID, errorMsg = "接口返回值为空，无法获取单号，尝试重新获取，只要订单号在就可以重新获取，不会浪费单号" });
                        }

                    }
                }
                else
                {
                    // Only a non-null reply whose status is false lands here; a single entry with
                    // an empty id stands for the whole batch.
                    errorList.Add(new { id = "", errorMsg = "接口返回值为空，无法获取单号，尝试重新获取，只要订单号在就可以重新获取，不会浪费单号" });
                }
            // Every path that does not return a list ends here with null, which the batch loop
            // treats as the signal to stop.
            return null;
        }

        /// <summary>
        ///     调用接口获取运单号
        /// </summary>
        /// <param name="drarelorPrintBillEntities"></param>
        /// <param name="drarelorElecUserInfo"></param>
        /// <param name="errorList"></param>
        /// <returns></returns>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DrarelorNewOrderPrintBillEntity> DRARELORTwoRequest(List<DrarelorNewOrderPrintBillEntity> drarelorPrintBillEntities,
             DrarelorElectronicInfo drarelorElecUserInfo, ref List<object> errorList)
        {

            // Builds and posts exactly the same doubly encoded request as DRARELORRequest, but
            // returns the matched bills directly: there is no sender override from a shop address,
            // no print status, no pause and no order update call. Null, empty results and
            // errorList entries follow the same rules as in DRARELORRequest.
            var temp = new DrarelorElecUserInfoEntity();
            temp.Kehuid = drarelorElecUserInfo.CompanyId;
            temp.Pwd = drarelorElecUserInfo.InterSecret;
            temp.TypeId = drarelorElecUserInfo.OrderType;
            var drarelorOrderBatchEntity = new List<DrarelorOrderBatchEntity>();
            foreach (DrarelorNewOrderPrintBillEntity item in drarelorPrintBillEntities)
            {
                DrarelorOrderBatchEntity list = new DrarelorOrderBatchEntity {Id = item.TID};
                list.Seller = item.SEND_MAN;
                list.Buyer = item.REC_MAN;
                list.TypeId = temp.TypeId;
                list.Isremark = "false";
                list.COLLECTION_MONEY = item.COLLECTION_MONEY;

                var tempsender = new DrarelorOrderBatchEntityJsonTypes.Sender()
                    {
                        Name = item.SEND_MAN,
                        Mobile = item.SEND_MOBILE,
                        Phone = item.SEND_PHONE,
                        City = string.Format("{0},{1},{2}", item.SEND_PROVINCE, item.SEND_CITY, item.SEND_COUNTY), //必传--发件人城市三级数据
                        Address = item.SEND_TOWN + item.SEND_ADDRESS
                    };
                var tempreceiver = new DrarelorOrderBatchEntityJsonTypes.Receiver()
                    {
                        Name = item.REC_MAN,
                        Phone = item.REC_PHONE,
                        Mobile = item.REC_MOBILE,
                        City = string.Format("{0},{1},{2}", item.REC_PROVINCE, item.REC_CITY, item.REC_COUNTY), //必传--收件人城市三级数据
                        Address = item.REC_TOWN + item.REC_ADDRESS
                    };

                list.Sender = tempsender; //必传--发件人
                list.Receiver = tempreceiver; //必传--收件人
                drarelorOrderBatchEntity.Add(list);
            }
            // Same two-layer encoding as in DRARELORRequest: orders first, then the wrapper
            // holding the encoded orders and the credentials.
            var eeb = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorOrderBatchEntity));
            var httpUtil = new HttpUtil();
            string impowerKDGJApi = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            var requestContent = new DrarelorBillRecordData { content = eeb, drarelorElecUserInfoEntity = temp };
            var eee = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(requestContent));
           
            var postDatas = new[]
                {
                    new KeyValuePair<string, string>("action", "RequestElecBill"),
                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data", eee), 
                    new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp().ToString()), 
                    new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(eee)), 
                    new KeyValuePair<string, string>("version", "1.0")
                };
            var postDatass = postDatas.ToList();

            var standardResultf = httpUtil.HttpPostStringSync<StandardResult>(impowerKDGJApi, postDatass);
            // As in DRARELORRequest, the else below belongs to the status check, so a null reply
            // adds no error and simply returns null.
            if (standardResultf != null)
                if (standardResultf.status)
                {
                    var responseModel = JsonConvert.DeserializeObject<DrarelorOrderBatchResponseEntity>(standardResultf.msg);
                    if (responseModel != null)
                    {
                        // Upper-casing makes the success test case-insensitive; anything else
                        // gives every order the message translated from the first key.
                        if (responseModel.Result.ToUpper() == "TRUE")
                        {
                            var list = new List<DrarelorNewOrderPrintBillEntity>();
                            foreach (var model in drarelorPrintBillEntities)
                            {
                                foreach (var key in responseModel.Keys)
                                {
                                    if (key.Id == model.TID)
                                    {
                                        if (!string.IsNullOrEmpty(key.Mailno))  //运单号
                                        {
                                            // Unlike DRARELORRequest, PRINT_STATUS is left unset
                                            // on these results, and the sender fields are never
                                            // overridden.
                                            var tempModel = new DrarelorNewOrderPrintBillEntity
                                            {
                                                BIGPEN = key.Mark, //返回单号大头笔
                                                BILL_CODE = key.Mailno, //返回的单号
                                                ID = model.ID,
                                                SEND_SITENAME = key.Sitename, //返回站点名称
                                                SEND_SITECODE = key.Sitecode, //返回站点唯一code
                                                EXPRESS_NO = "DRARELOR",
                                                EXPRESS_NAME = "中通快递",
                                            };
                                            if (key.SafeBillPhone != null)
                                            {
                                                tempModel.SECURITY_NUMBER = key.SafeBillPhone.aphone; //安全号码
                                                tempModel.ENCRYPTION_NUMBER = key.SafeBillPhone.xphone; //加密号码
                                                tempModel.INVALID_DATE = key.SafeBillPhone.endtime; //失效日期
                                            }
                                            // An empty mark falls back to the address lookup,
                                            // which may also replace the site name with its
                                            // bagAddr value.
                                            if (KDGJExtent.IsNullOrEmtpy(tempModel.BIGPEN))
                                            {
                                                var SendAddress = new List<string>(){ model.SEND_PROVINCE, model.SEND_CITY, model.SEND_COUNTY};
                                                var ReceiveAddress = new List<string>() { model.REC_PROVINCE, model.REC_CITY, model.REC_COUNTY };
                                                DRARELORRemaikeResult result = PrintBiz.GetDrarelorPrintMark(string.Join(",", SendAddress), model.SEND_TOWN + model.SEND_ADDRESS, string.Join(",", ReceiveAddress), model.REC_TOWN + model.REC_ADDRESS);
                                                if (result != null && result.result != null)
                                                {
                                                    tempModel.BIGPEN = result.result.mark;
                                                    tempModel.SEND_SITENAME = result.result.bagAddr;
                                                }
                                            }
                                            list.Add(tempModel);
                                            break;
                                        }
                                        else
                                        {
                                            // The error text comes from the matched key.
                                            if(responseModel.Keys!=null)
                                            errorList.Add(new { id = model.TID, errorMsg = GetDict(key.keys),Remark = key.Remark });
                                            else errorList.Add(new { id = model.TID, errorMsg = "请确认电子面单账号密码正确", Remark = "" });
                                        }
                                    }
                                }
                            }
                            // Returned even when it is empty, for example when no key matched any
                            // TID; the callers treat an empty list the same as a failure and send
                            // their failure text.
                            return list;
                        }
                        // Reached when Result is not TRUE; every order gets the message from the
                        // first key, and null is returned after it.
                        foreach (DrarelorNewOrderPrintBillEntity model in drarelorPrintBillEntities)
                        {
                            if(responseModel.Keys!=null)
                            errorList.Add(new { id = model.TID, errorMsg = GetDict(responseModel.Keys[0].keys),Remark =responseModel.Keys[0].Remark });
                            else errorList.Add(new { id = model.TID, errorMsg = "请确认电子面单账号密码正确", Remark = "" });
                        }
                    }
                    else
                    {
                        // A msg that deserializes to null gives every order the retry message.
                        foreach (DrarelorNewOrderPrintBillEntity model in drarelorPrintBillEntities)
                        {
                            errorList.Add(new { id = model.TID, errorMsg = "接口返回值为空，无法获取单号，尝试重新获取，只要订单号在就可以重新获取，不会浪费单号" });
                        }
                    }
                }
                else
                {
                    // One entry with an empty id covers the whole request when the reply's status
                    // is false.
                    errorList.Add(new { id = "", errorMsg = "接口返回值为空，无法获取单号，尝试重新获取，只要订单号在就可以重新获取，不会浪费单号" });
                }
            return null;
        }


        /// <summary>
        ///     出参日志翻译
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDict(string key)
        {
            // Turns a field name from the response into a readable label by substring search: the
            // first dictionary key that contains key wins, in insertion order. For example "name"
            // is found in "sender->name" before "receiver->name", and "ID" matches only "ID". Text
            // found in no key gives an empty string, while a null or empty key is returned as
            // given.
            string msg = string.Empty;
            // The table is rebuilt on every call; its keys are strings stored as object, so each
            // is turned back into text with ToString before the Contains test.
            var dict = new Dictionary<object, object>();
            dict.Add("ID", "订单号");
            dict.Add("sender->name", "发件人姓名");
            dict.Add("sender->company", "发件公司名");
            dict.Add("sender->mobile", "发件人手机号码");
            dict.Add("sender->city", "发件人省市区");
            dict.Add("sender->address", "发件人详细地址");
            dict.Add("sender->zipcode", "发件人邮编");
            dict.Add("receiver->name", "收件人名字");
            dict.Add("receiver->company", "收件人公司");
            dict.Add("receiver->mobile", "收件人电话");
            dict.Add("receiver->city", "收件人省市区");
            dict.Add("receiver->address", "收件人详细地址");
            if (!string.IsNullOrEmpty(key))
            {
                foreach (var item in dict)
                {
                    // The test is whether the dictionary key contains the given text, not
                    // equality, so a short fragment such as "city" is answered with the sender
                    // label because sender entries come first.
                    if (item.Key.ToString().Contains(key)) {
                        msg = item.Value.ToString();
                        break; }
                }
            }
            else
            {
                msg = key;
            }
            return msg;
        }

        /// <summary>
        ///     批量转换电子面单必传信息（大头笔，账号，密码，运单号）
        /// </summary>
        /// <param name="drarelorPrintBillEntities">订单实体</param>
        /// <param name="shopInfo"></param>
        /// <param name="EXPRESS_NO"></param>
        /// <param name="progressBar">进度条控件</param>
        /// <param name="method"> 打印界面更新STA线程方法</param>
        /// <param name="form">打印界面可能为下拉或合并</param>
        /// <param name="shopAddressInfo">发件信息</param>
        /// <param name="_shopSelect">店铺信息</param>
        /// <param name="_sordersource">官方API来源</param>
        /// <returns></returns>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DrarelorNewOrderPrintBillEntity> ZTOTBElecBillBy(List<DrarelorNewOrderPrintBillEntity> drarelorPrintBillEntities, DrarelorShopInfo shopInfo, string EXPRESS_NO,
            ProgressBar progressBar, Action<List<DrarelorNewOrderPrintBillEntity>, Form> method, Form form, DrarelorShopAddressInfo shopAddressInfo, DrarelorShopInfo _shopSelect, string _sordersource)
        {
            // Same batching, progress, error dialog and callback flow as DRARELORElecBillBy, but
            // each batch goes to TBRequest with the shop and the carrier code EXPRESS_NO instead
            // of an account.
            var progressBarEntity = new { progressBar };
            var orderList = new { drarelorPrintBillEntities };
            var errorList = new List<object>();//错误集合
            // Batches of ten, rounded up: 11 orders give Ceiling(1.1) = 2 batches of 10 and 1, and
            // ten or fewer take the single-request branch.
            double orderCount = Math.Ceiling(orderList.drarelorPrintBillEntities.Count / Convert.ToDouble(10));
            if (orderCount > 1)
            {
                var allList = new List<DrarelorNewOrderPrintBillEntity>();
                for (var i = 0; i < orderCount; i++)
                {
                    // Batch i covers orders 10*i to 10*i+9 of the input list.
                    var drarelorPrintBillEntity = orderList.drarelorPrintBillEntities.Skip(10 * i).Take(10).ToList();
                    Thread.Sleep(100);
                    // An empty list from TBRequest means the order update failed for this batch;
                    // its errors are already in errorList and the loop continues.
                    var tempList = TBRequest(drarelorPrintBillEntity, shopInfo, EXPRESS_NO, shopAddressInfo, _shopSelect, _sordersource, ref errorList);
                    // Null from TBRequest stops batching; what was collected so far goes on to the
                    // dialog and the callback below.
                    if (tempList == null)
                    {
                        if (allList.Any())
                        {
                            break;
                        }
                        return null;
                    }
                    // As in the other method, the bar grows by the number of bills returned for
                    // the batch.
                    progressBarEntity.progressBar.BeginInvoke(new Action(() =>
                    {
                        if (progressBarEntity.progressBar.Value < progressBarEntity.progressBar.Maximum)
                            progressBarEntity.progressBar.Value = progressBarEntity.progressBar.Value + tempList.Count;
                    }));
                    allList.AddRange(tempList);
                }
                if (errorList.Any())
                {
                    var frmImportError = new FrmImportError() { errorList = errorList };
                    frmImportError.ShowDialog();
                }
                method(allList, form);
                return allList;
            }
            else
            {
                // One request for ten or fewer orders; a null result still reaches the callback
                // and the caller after any errors are shown.
                var tempList = TBRequest(orderList.drarelorPrintBillEntities, shopInfo, EXPRESS_NO, shopAddressInfo, _shopSelect, _sordersource, ref errorList);
                if (errorList.Any())
                {
                    var frmImportError = new FrmImportError() { errorList = errorList };
                    frmImportError.ShowDialog();
                }
                // The bar grows here by the number of orders sent, whatever the request returned.
                progressBarEntity.progressBar.BeginInvoke(new Action(() =>
                {
                    if (progressBarEntity.progressBar.Value < progressBarEntity.progressBar.Maximum)
                        progressBarEntity.progressBar.Value = progressBarEntity.progressBar.Value + orderList.drarelorPrintBillEntities.Count;
                }));
                method(tempList, form);
                return tempList;
            }
        }
        /// <summary>
        ///     中通淘宝电子面单请求第一步获取大头笔
        /// </summary>
        /// <param name="drarelorPrintBillEntities"></param>
        /// <param name="shopInfo"></param>
        /// <param name="EXPRESS_NO"></param> 
        /// <param name="shopAddressInfo"></param>
        /// <param name="_shopSelect"></param>
        /// <param name="_sordersource"></param>
        /// <param name="errorList"></param>
        /// <returns></returns>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DrarelorNewOrderPrintBillEntity> TBRequest(List<DrarelorNewOrderPrintBillEntity> drarelorPrintBillEntities, DrarelorShopInfo shopInfo, string EXPRESS_NO, DrarelorShopAddressInfo shopAddressInfo, DrarelorShopInfo _shopSelect, string _sordersource, ref List<object> errorList)
        {
            // Requests bills for one batch through the shop-based action: each order becomes one
            // request item, the list is serialized and Base64-encoded once with no credential
            // wrapper, and the reply's data items are matched back by OrderCode against TID.
            // Results, null returns, errorList entries and the order update step follow the same
            // rules as in DRARELORRequest.
            List<ReqDrarelorTBElectronicInfo> reqDrarelorTBElectronicInfos = new List<ReqDrarelorTBElectronicInfo>();
            // CurrentUserId has to parse as a long; otherwise long.Parse throws before any request
            // item is built.
            long userID = long.Parse(BaseSystemInfo.CurrentUserId);
            if (long.TryParse(shopInfo.PaltformShopId, out userID) == false)
            {
                userID = long.Parse(BaseSystemInfo.CurrentUserId);
            }
            foreach (var item in drarelorPrintBillEntities)
            {
                // Phones and goods come from the entity's own helpers getRec_Phone, getSEND_Phone
                // and GoodsInfos, while the three Single fields are copied from the shop address
                // onto every item.
                var req = new ReqDrarelorTBElectronicInfo()
                {
                    CpCode = EXPRESS_NO,
                    ShopId = shopInfo.ShopId,
                    ReceiverProvince = item.REC_PROVINCE,
                    ReceiverCity = item.REC_CITY,
                    ReceiverCounty = item.REC_COUNTY,
                    ReceiverAddress = item.REC_TOWN + item.REC_ADDRESS,
                    ReceiverPhone = item.getRec_Phone(),
                    ReceiverMan = item.REC_MAN,
                    ShopUserId = (shopInfo.PaltformShopId),
                    SendAddress = item.SEND_TOWN + item.SEND_ADDRESS,
                    SendProvince = item.SEND_PROVINCE,
                    SendPhone = item.getSEND_Phone(),
                    SendCity = item.SEND_CITY,
                    SendCounty = item.SEND_COUNTY,
                    SendMan = item.SEND_MAN,
                    PlatformId = shopInfo.PaltformId,
                    GoodsInfo = item.GoodsInfos(),

                    SingleSource = shopAddressInfo.SingleSource,
                    SingleShopId = shopAddressInfo.SingleShopId,
                    SingleShopName = shopAddressInfo.SingleShopName
                };
                // Both branches set OrderCode to TID, so ORDERSOURCE does not change the request
                // item.
                if (item.ORDERSOURCE == "1")
                {
                    req.OrderCode = item.TID;
                }
                else
                {
                    req.OrderCode = item.TID;
                }
                reqDrarelorTBElectronicInfos.Add(req);
            }
            // One Base64 layer only, and the sign field below is computed from this same encoded
            // string.
            var eeb = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(reqDrarelorTBElectronicInfos));
            var httpUtil = new HttpUtil();
            string impowerKDGJApi = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            var postDatas = new[]
                {
                    new KeyValuePair<string, string>("action", "kdgj.tbelectronicInfo"),
                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data", eeb), 
                    new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp().ToString()), 
                    new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(eeb)), 
                    new KeyValuePair<string, string>("version", "1.0")
                };
            // This reply type carries a typed data list, so there is no second JSON parse of msg
            // as in DRARELORRequest.
            var standardResult = httpUtil.HttpPostStringSync<StandardResult<DrarelorTBElectronicInfo>>(impowerKDGJApi, postDatas.ToList());
            // The else below belongs to the status check; a null reply adds no error and returns
            // null.
            if (standardResult != null)
                if (standardResult.status)
                {
                    var list = new List<DrarelorNewOrderPrintBillEntity>();
                    foreach (var model in drarelorPrintBillEntities)
                    {
                        // Every data item whose OrderCode matches is looked at until the first one
                        // with Status true; each failed match met before it adds an error with an
                        // empty errorMsg and the item's Message as Remark.
                        foreach (DrarelorTBElectronicInfo item in standardResult.data)
                        {
                            if (item.OrderCode == model.TID)
                            {
                                if (item.Status)
                                {
                                    // getBig supplies the mark, and an empty mark triggers the
                                    // address lookup below; the site name comes from
                                    // ConsolidationName and the site code from OriginCode.
                                    var tempModel = new DrarelorNewOrderPrintBillEntity
                                    {
                                        BIGPEN = item.getBig(), //返回单号大头笔
                                        BILL_CODE = item.BillCode, //返回的单号
                                        ID = model.ID,
                                        SEND_SITENAME = item.ConsolidationName, //返回站点名称
                                        SEND_SITECODE = item.OriginCode, //返回站点唯一code
                                        EXPRESS_NO = "DRARELOR",
                                        EXPRESS_NAME = "中通快递",
                                        PRINT_STATUS = "2", //已打印
                                    };
                                    // As in DRARELORRequest, a first order with BUSINESSTYPE "1"
                                    // switches every bill of the batch to the shop's sender
                                    // address.
                                    if (drarelorPrintBillEntities.FirstOrDefault().BUSINESSTYPE == "1")
                                    {
                                        tempModel.SEND_TOWN = shopAddressInfo.SenderTown;
                                        tempModel.SEND_ADDRESS = shopAddressInfo.SenderAddr;
                                        tempModel.SEND_CITY = shopAddressInfo.SenderCity;
                                        tempModel.SEND_COUNTY = shopAddressInfo.SenderCountry;
                                        tempModel.SEND_MAN = shopAddressInfo.SenderName;
                                        tempModel.SEND_PHONE = shopAddressInfo.SenderPhone;
                                        tempModel.SEND_PROVINCE = shopAddressInfo.SenderProvince;
                                        tempModel.SEND_COMPANY = shopAddressInfo.SenderCompany;
                                    }
                                    // Fallback mark lookup from the order's comma-joined province,
                                    // city and county and its town plus street; a null lookup
                                    // result leaves the mark empty.
                                    if (KDGJExtent.IsNullOrEmtpy(tempModel.BIGPEN))
                                    {
                                        var SendAddress = new List<string> { model.SEND_PROVINCE, model.SEND_CITY, model.SEND_COUNTY };
                                        var ReceiveAddress = new List<string> { model.REC_PROVINCE, model.REC_CITY, model.REC_COUNTY };
                                        DRARELORRemaikeResult result = PrintBiz.GetDrarelorPrintMark(string.Join(",", SendAddress), model.SEND_TOWN + model.SEND_ADDRESS, string.Join(",", ReceiveAddress), model.REC_TOWN + model.REC_ADDRESS); if (result != null && result.result != null)
                                        {
                                            tempModel.BIGPEN = result.result.mark;
                                            tempModel.SEND_SITENAME = result.result.bagAddr;
                                        }
                                    }
                                    list.Add(tempModel);
                                    break;
                                }
                                else
                                {
                                    // The error text for a failed item is carried in Remark, with
                                    // errorMsg left empty.
                                    errorList.Add(new { id = model.TID, errorMsg = "", Remark = item.Message });
                                }
                            }
                        }
                    }
                    // Same order-update step as in DRARELORRequest. On failure, an empty list is
                    // returned so the batch loop goes on.
                    Thread.Sleep(30);
                    // The whole result list goes to the order update service as one serialized
                    // request, under the current user's names.
                    var returnResult = NewOnLineClientHelp.NewOrderModifyInfo(new DrarelorModifyInfo
                    {
                        type = "3",
                        operateType = "1",
                        operateTypeName = "获取运单号,大头笔",
                        createRealname = BaseSystemInfo.CurrentNickName,
                        createUsername = BaseSystemInfo.CurrentUserName,
                        orderInfo = JsonConvert.SerializeObject(list)
                    }, _shopSelect, _sordersource);
                    if (!returnResult.status)
                    {
                        foreach (var item in list)
                        {
                            errorList.Add(new { id = drarelorPrintBillEntities.Where(o => o.ID == item.ID).Select(o => o.TID).FirstOrDefault(), errorMsg = string.Format("更新订单信息失败,请重新操作！{0}", returnResult.msg) });
                        }
                        return new List<DrarelorNewOrderPrintBillEntity>();
                    }
                    // Each rejected order in data is logged with its orderId as the message, and
                    // bills with that ID are removed from the list before it is returned.
                    if (returnResult.data.Any())
                        foreach (var item in returnResult.data)
                        {
                            errorList.Add(new { id = item.tid, errorMsg = item.orderId });
                            list.RemoveAll(r => r.ID == item.orderId);
                        }

                    // Holds only bills that matched an order, had Status true and were accepted by
                    // the update step.
                    return list;
                }
                else
                {
                    // Only a non-null reply with status false lands here, adding one entry with an
                    // empty id before null is returned.
                    errorList.Add(new { id = "", errorMsg = "接口返回值为空，无法获取单号，尝试重新获取，只要订单号在就可以重新获取，不会浪费单号" });
                }
            return null;
        }

        /// <summary>
        ///     中通淘宝电子面单请求第一步获取大头笔
        /// </summary>
        /// <param name="drarelorPrintBillEntities"></param>
        /// <param name="shopInfo"></param>
        /// <param name="EXPRESS_NO"></param> 
        /// <param name="shopAddressInfo"></param>
        /// <param name="errorList"></param>
        /// <returns></returns>
        /// 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DrarelorNewOrderPrintBillEntity> TBTwoRequest(List<DrarelorNewOrderPrintBillEntity> drarelorPrintBillEntities, DrarelorShopInfo shopInfo, string EXPRESS_NO, DrarelorShopAddressInfo shopAddressInfo, ref List<object> errorList)
        {
            // Same request as TBRequest, without the sender override, print status, pause or order
            // update; it returns the matched bills, an empty list when none matched, or null on
            // failure.
            List<ReqDrarelorTBElectronicInfo> reqDrarelorTBElectronicInfos = new List<ReqDrarelorTBElectronicInfo>();
            // CurrentUserId has to parse as a long, or long.Parse throws here before the request
            // is built.
            long userID = long.Parse(BaseSystemInfo.CurrentUserId);
            if (long.TryParse(shopInfo.PaltformShopId, out userID) == false)
            {
                userID = long.Parse(BaseSystemInfo.CurrentUserId);
            }
            foreach (var item in drarelorPrintBillEntities)
            {
                // Built the same way as in TBRequest; the order's TID goes into OrderCode for
                // matching the reply.
                var req = new ReqDrarelorTBElectronicInfo()
                {
                    CpCode = EXPRESS_NO,
                    ShopId = shopInfo.ShopId,
                    ReceiverProvince = item.REC_PROVINCE,
                    ReceiverCity = item.REC_CITY,
                    ReceiverCounty = item.REC_COUNTY,
                    ReceiverAddress = item.REC_TOWN + item.REC_ADDRESS,
                    ReceiverPhone = item.getRec_Phone(),
                    ReceiverMan = item.REC_MAN,
                    ShopUserId = (shopInfo.PaltformShopId),
                    SendAddress = item.SEND_TOWN + item.SEND_ADDRESS,
                    SendProvince = item.SEND_PROVINCE,
                    SendPhone = item.getSEND_Phone(),
                    SendCity = item.SEND_CITY,
                    SendCounty = item.SEND_COUNTY,
                    SendMan = item.SEND_MAN,
                    PlatformId = shopInfo.PaltformId,
                    GoodsInfo = item.GoodsInfos(),

                    SingleSource = shopAddressInfo.SingleSource,
                    SingleShopId = shopAddressInfo.SingleShopId,
                    SingleShopName = shopAddressInfo.SingleShopName
                };
                if (item.ORDERSOURCE == "1")
                {
                    req.OrderCode = item.TID;
                }
                else
                {
                    req.OrderCode = item.TID;
                }
                reqDrarelorTBElectronicInfos.Add(req);
            }
            // Single Base64 layer, with the sign computed from this same string.
            var eeb = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(reqDrarelorTBElectronicInfos));
            var httpUtil = new HttpUtil();
            string impowerKDGJApi = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            var postDatas = new[]
                {
                    new KeyValuePair<string, string>("action", "kdgj.tbelectronicInfo"),
                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data", eeb), 
                    new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp().ToString()), 
                    new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(eeb)), 
                    new KeyValuePair<string, string>("version", "1.0")
                };
            var standardResult = httpUtil.HttpPostStringSync<StandardResult<DrarelorTBElectronicInfo>>(impowerKDGJApi, postDatas.ToList());
            // The else below pairs with the status check; a null reply returns null with no error
            // entry.
            if (standardResult != null)
                if (standardResult.status)
                {
                    var list = new List<DrarelorNewOrderPrintBillEntity>();
                    foreach (var model in drarelorPrintBillEntities)
                    {
                        foreach (DrarelorTBElectronicInfo item in standardResult.data)
                        {
                            if (item.OrderCode == model.TID)
                            {
                                // Only an item with Status true yields a bill; failed matches add
                                // an error carrying Message as Remark.
                                if (item.Status)
                                {
                                    var tempModel = new DrarelorNewOrderPrintBillEntity
                                    {
                                        BIGPEN = item.getBig(), //返回单号大头笔
                                        BILL_CODE = item.BillCode, //返回的单号
                                        ID = model.ID,
                                        SEND_SITENAME = item.ConsolidationName, //返回站点名称
                                        SEND_SITECODE = item.OriginCode, //返回站点唯一code
                                        EXPRESS_NO = "DRARELOR",
                                        EXPRESS_NAME = "中通快递",
                                    };
                                    // An empty mark from getBig falls back to the address lookup,
                                    // which also replaces the site name with bagAddr when it
                                    // succeeds.
                                    if (KDGJExtent.IsNullOrEmtpy(tempModel.BIGPEN))
                                    {
                                        var SendAddress = new List<string>() { model.SEND_PROVINCE, model.SEND_CITY, model.SEND_COUNTY };
                                        var ReceiveAddress = new List<string>() { model.REC_PROVINCE, model.REC_CITY, model.REC_COUNTY };
                                        DRARELORRemaikeResult result = PrintBiz.GetDrarelorPrintMark(string.Join(",", SendAddress), model.SEND_TOWN + model.SEND_ADDRESS, string.Join(",", ReceiveAddress), model.REC_TOWN + model.REC_ADDRESS); if (result != null && result.result != null)
                                        {
                                            tempModel.BIGPEN = result.result.mark;
                                            tempModel.SEND_SITENAME = result.result.bagAddr;
                                        }
                                    }
                                    list.Add(tempModel);
                                    break;
                                }
                                else
                                {
                                    errorList.Add(new { id = model.TID, errorMsg = "", Remark = item.Message });
                                }
                            }
                        }
                    }
                    // Can be empty when no data item matched an order or all matches failed;
                    // callers treat that as no bill.
                    return list;
                }
                else
                {
                    // Covers a non-null reply with status false; a null reply adds nothing.
                    errorList.Add(new { id = "", errorMsg = "接口返回值为空，无法获取单号，尝试重新获取，只要订单号在就可以重新获取，不会浪费单号" });
                }
            return null;
        }

       
        //检查打印数据 姓名 电话 地址
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckPrintData(List<DrarelorPrintBillEntity> drarelorPrintBillEntities)
        {
            // Validates every entity and shows all problems in one dialog; it returns false when
            // any entity failed and true otherwise, including for an empty list.
            List<object> errorList = new List<object>();
            foreach (var item in drarelorPrintBillEntities)
            {
                // CheckPrintInfo adds at most one entry per entity, so the dialog lists one
                // problem per failing order.
                CheckPrintInfo(errorList, item);
            }
            if (errorList.Any())
            {
                var frmImportError = new FrmImportError() { errorList = errorList };
                frmImportError.ShowDialog();
                return false;
            }
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckPrintInfo(List<object> errorList, DrarelorPrintBillEntity item)
        {
            // Fields are checked only when HarborAddress or HarborName is empty; with both set the
            // entity passes untouched. The else-if chain stops at the first problem in this order:
            // sender name, phone, phone length, province, city, county, address, then the same for
            // the receiver. A 31-character sender phone yields only the too-long entry, even if
            // receiver fields are empty.
            if (string.IsNullOrEmpty(item.HarborAddress) || string.IsNullOrEmpty(item.HarborName))
                if (string.IsNullOrEmpty(item.SendMan))
                {
                    // Entries here use OrderNumber and Error, a different shape from the request
                    // errors, which use id and errorMsg.
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "发件人姓名必填" });
                }
                else if (string.IsNullOrEmpty(item.SendPhone))
                {
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "发件人电话必填" });
                }
                else if (!string.IsNullOrEmpty(item.SendPhone) && item.SendPhone.Length > 30)
                {
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "发件人电话太长了" });
                }else if (string.IsNullOrEmpty(item.SendProvince))
                {
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "发件人省份必填" });
                }
                else if (string.IsNullOrEmpty(item.SendCity))
                {
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "发件人城市必填" });
                }
                else if (string.IsNullOrEmpty(item.SendCounty))
                {
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "发件人区县必填" });
                }
                else if (string.IsNullOrEmpty(item.SendAddress))
                {
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "发件人详细地址必填" });
                }
                else if (string.IsNullOrEmpty(item.ReceiveMan))
                {
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "收件人姓名必填" });
                }
                else if (string.IsNullOrEmpty(item.ReceivePhone))
                {
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "收件人电话必填" });

                }else if (!string.IsNullOrEmpty(item.ReceivePhone) && item.ReceivePhone.Length > 30)
                {
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "收件人电话太长了" });
                }

                else if (string.IsNullOrEmpty(item.ReceiveProvince))
                {
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "收件人省份必填" });
                }
                else if (string.IsNullOrEmpty(item.ReceiveCity))
                {
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "收件人城市必填" });
                }
                else if (string.IsNullOrEmpty(item.ReceiveCounty))
                {
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "收件人区县必填" });
                }
                else if (string.IsNullOrEmpty(item.ReceiveAddress))
                {
                    errorList.Add(new { OrderNumber = item.OrderNumber, Error = "收件人详细地址必填" });
                }

        }

        //模板打印上传

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BatchGetDrarelorThreadPrintLoclImprotExclGeneralOrCollection(List<DrarelorPrintBillEntity> EntityPrintBillList,
          DrarelorElectronicInfo drarelorElecUserInfoEntity, Action<List<DrarelorNewOrderPrintBillEntity>, string> FrmPrintDataAction, string ExpressName, string templeName, string templeId, bool _isAddorUpdate
            , string shortName, SimpleButton simpleButton1)
        {

            // Prints a batch of local entities: it fills missing order numbers, validates,
            // converts them to new-API entities, requests bills for all of them in one
            // DRARELORTwoRequest call, copies results back, uploads the print state and saves
            // through FrmPrintDataAction1. A validation failure returns before the try, so the
            // finally only covers the steps from the request onward.
            var ListgoodInfo = new List<DrarelorNewGoodsInfoEntity>();

            var resultOrderList = new List<DrarelorNewOrderPrintBillEntity>(); 
            var errorList = new List<object>();
            var exc = string.Empty;
            string bigPen = "";
            bool result = false;

            // Set from each matched bill in turn, so after the copy loop they hold the last
            // matched bill's site, and that one site goes to the upload for the whole list.
            string sitename = null;
            string sitecode = null;
            // Orders without a number get "GJ" + a 16-digit timestamp + a 10-digit zero-padded
            // random number, 28 characters in total. One Random serves the whole loop, so orders
            // numbered in the same tick get different random parts.
            var random = new Random();
            foreach (var item in EntityPrintBillList)
            {
                if (string.IsNullOrEmpty(item.OrderNumber))
                {
                    // The number is written onto the caller's entity, so it persists on the input
                    // list and becomes the ID and TID used to match bills later.
                    item.OrderNumber =
                        "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") +
                        random.Next(1, 1000000000).ToString().PadLeft(10, '0');
                }
            }

            // Both tests guard the whole request, upload and save sequence; an empty list does
            // nothing further.
            if (EntityPrintBillList.Count != 0 && EntityPrintBillList != null)
            {

                // Validation shows its own dialog and stops the method before any request is made.
                if (!CheckPrintData(EntityPrintBillList))
                {
                    return;
                }
                // AddNewOrderInfoEntity converts the whole list on each pass, so resultOrderList
                // ends as one new entity per order, with ID and TID equal to that order's number.
                foreach (var item in EntityPrintBillList)
                {
                    resultOrderList = AddNewOrderInfoEntity(EntityPrintBillList, ExpressName, shortName, ListgoodInfo, drarelorElecUserInfoEntity);
                }
                // No batching and no order update here: every order goes into one request, and the
                // returned bills carry only ID, number, mark and site.
                var strMessage = DRARELORTwoRequest(resultOrderList, drarelorElecUserInfoEntity, ref errorList);
               
                try
                {
                    // Any collected error shows the dialog and sends the failure text with all
                    // converted entities; this does not skip the block below, so when some bills
                    // also came back the upload path still runs afterwards.
                    if ((errorList != null && errorList.Any()))
                    {
                        simpleButton1.Enabled = true;
                   
                        var frmImportError = new FrmImportError() { errorList = errorList };
                        frmImportError.ShowDialog();
                        bigPen = "获取运单号失败!";
                        FrmPrintDataAction(resultOrderList, bigPen);
                    }
                    else if (strMessage == null || strMessage.Count <= 0)
                    {
                        bigPen = "获取运单号失败!";
                        FrmPrintDataAction(resultOrderList, bigPen);
                    }
                    // Runs whenever at least one bill came back, whether or not errors were shown
                    // above.
                    if (strMessage != null && strMessage.Any())
                    {
                        // Bills are matched to converted entities by ID, and number, mark and site
                        // are copied in; entities without a bill keep the values they were built
                        // with and still go to the upload.
                        foreach (var search in resultOrderList)
                        {
                            foreach (var updatebiget in strMessage)
                            {
                                if (search.ID == updatebiget.ID)
                                {
                                    search.BILL_CODE = updatebiget.BILL_CODE;
                                    search.BIGPEN = updatebiget.BIGPEN;
                                    search.SEND_SITENAME = updatebiget.SEND_SITENAME;
                                    search.SEND_SITECODE = updatebiget.SEND_SITECODE;
                                    sitename = updatebiget.SEND_SITENAME;
                                    sitecode = updatebiget.SEND_SITECODE;
                                    search.SEND_SITENAME = sitename;
                                    search.SEND_SITECODE = sitecode;
                                }
                            }
                            // This copy onto the local entities sits inside the outer loop, so it
                            // repeats once per converted entity with the same outcome each time;
                            // matching works because each local OrderNumber became its entity's
                            // ID.
                            foreach (var updateCode in EntityPrintBillList)
                            {
                                foreach (var updateNO in strMessage)
                                {
                                    // The local entity's order number is compared with the
                                    // bill ID to copy the mark and bill number back.
                                    if (updateCode.OrderNumber == updateNO.ID)
                                    {
                                        updateCode.BigPen = updateNO.BIGPEN;
                                        updateCode.BillCode = updateNO.BILL_CODE;
                                    }
                                }
                            }

                        }
                        // The upload gets every converted entity with the last matched site; its
                        // result decides in FrmPrintDataAction1 whether the local records are
                        // saved as printed.
                        var standardResults = DRARELORBillLocalPrintUpload.PtrintUpLoadStateIsPrintList(resultOrderList,
                            ExpressName, shortName, sitecode, sitename);
                        //执行
                        
                        FrmPrintDataAction1(EntityPrintBillList, FrmPrintDataAction, _isAddorUpdate, simpleButton1, EntityPrintBillList, resultOrderList, ref result, errorList, ref exc, standardResults);

                    }
                }
                finally
                {
                    // Re-enables the button after the request steps, whether they returned
                    // normally or threw.
                    simpleButton1.Enabled = true;
                }
            }

        }
        //模板打印上传

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BeachGetDrarelorThreadPrintLoclImprotExclGeneralOrCollectionZTOTBElec(List<DrarelorPrintBillEntity> EntityPrintBillList,
       DrarelorElectronicInfo drarelorElecUserInfoEntity, Action<List<DrarelorNewOrderPrintBillEntity>, string> FrmPrintDataAction, string ExpressName, string templeName, string templeId, bool _isAddorUpdate
         , string shortName, SimpleButton simpleButton1, DrarelorShopInfo shopInfo, DrarelorShopAddressInfo shopAddressInfo)
        {
            // Same flow as the batch method above, but bills come from TBTwoRequest with the shop
            // and its address, and shortName serves both as EXPRESS_NO on the entities and as the
            // carrier code in the request.
            var ListgoodInfo = new List<DrarelorNewGoodsInfoEntity>();

            var resultOrderList = new List<DrarelorNewOrderPrintBillEntity>();
            var errorList = new List<object>();
            var exc = string.Empty;
            bool result = false;

            string sitename = null;
            string sitecode = null;
            var random = new Random();
            // Missing numbers are filled in as in the batch method, on the caller's own entities.
            foreach (var item in EntityPrintBillList)
            {
                if (string.IsNullOrEmpty(item.OrderNumber))
                {
                    item.OrderNumber =
                        "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") +
                        random.Next(1, 1000000000).ToString().PadLeft(10, '0');
                }
            }

            if (EntityPrintBillList.Count != 0 && EntityPrintBillList != null)
            {

                // Validation failures show their own dialog and end the method before the request.
                if (!CheckPrintData(EntityPrintBillList))
                {
                    return;
                }
                // After this loop resultOrderList holds one new entity per local entity, with ID
                // and TID equal to its order number.
                foreach (var item in EntityPrintBillList)
                {
                    resultOrderList = AddNewOrderInfoEntity(EntityPrintBillList, ExpressName, shortName, ListgoodInfo, drarelorElecUserInfoEntity);
                }
                // shortName is passed as the carrier code. Errors from this request are shown
                // below when no bill comes back, and otherwise through FrmPrintDataAction1.
                var strMessage = TBTwoRequest(resultOrderList, shopInfo, shortName, shopAddressInfo,ref errorList);

                try
                {
                    // With no bills, nothing is saved; the errors are shown and the callback gets
                    // the failure text.
                    if (strMessage == null || !strMessage.Any())
                    {
                        if (errorList.Any())
                        {
                            var frmImportError = new FrmImportError() { errorList = errorList };
                            frmImportError.ShowDialog();
                        }
                        FrmPrintDataAction(resultOrderList, "获取运单号失败!");
                    }
                    // With at least one bill, the same copy back by ID onto converted entities and
                    // by order number onto local entities runs, and the last matched site goes to
                    // the upload.
                    if (strMessage != null && strMessage.Any())
                    {
                        foreach (var search in resultOrderList)
                        {
                            foreach (var updatebiget in strMessage)
                            {
                                if (search.ID == updatebiget.ID)
                                {
                                    search.BILL_CODE = updatebiget.BILL_CODE;
                                    search.BIGPEN = updatebiget.BIGPEN;
                                    search.SEND_SITENAME = updatebiget.SEND_SITENAME;
                                    search.SEND_SITECODE = updatebiget.SEND_SITECODE;
                                    sitename = updatebiget.SEND_SITENAME;
                                    sitecode = updatebiget.SEND_SITECODE;
                                    search.SEND_SITENAME = sitename;
                                    search.SEND_SITECODE = sitecode;
                                }
                            }
                            foreach (var updateCode in EntityPrintBillList)
                            {
                                foreach (var updateNO in strMessage)
                                {
                                    if (updateCode.OrderNumber == updateNO.ID)
                                    {
                                        updateCode.BigPen = updateNO.BIGPEN;
                                        updateCode.BillCode = updateNO.BILL_CODE;
                                    }
                                }
                            }
                        }
                        // The upload result is handed to FrmPrintDataAction1, which saves the
                        // local records and shows errors only when the upload did not succeed.
                        var standardResults = DRARELORBillLocalPrintUpload.PtrintUpLoadStateIsPrintList(resultOrderList,
                            ExpressName, shortName, sitecode, sitename);
                        //执行

                        FrmPrintDataAction1(EntityPrintBillList, FrmPrintDataAction, _isAddorUpdate, simpleButton1, EntityPrintBillList, resultOrderList, ref result, errorList, ref exc, standardResults);


                    }
                }
                finally
                {
                    // Re-enables the button once the request steps end, normally or by exception.
                    simpleButton1.Enabled = true;
                }
            }

        }

        //模板打印上传

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDrarelorThreadPrintLoclImprotExclGeneralOrCollection(DrarelorPrintBillEntity orderList,
          DrarelorElectronicInfo drarelorElecUserInfoEntity, Action<DrarelorNewOrderPrintBillEntity, string> FrmPrintDataAction, string ExpressName, string templeName, string templeId, bool _isAddorUpdate
            , string shortName, SimpleButton simpleButton1)
        {
            // Single-order path: a missing number is generated with a new Random on every call,
            // using the same 28-character pattern as the batch methods.
            if (string.IsNullOrEmpty(orderList.OrderNumber))
            {
                orderList.OrderNumber =
                    "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") +
                    new Random().Next(1, 1000000000).ToString().PadLeft(10, '0');
            }
            // The single order is wrapped in a list so CheckPrintData and FrmPrintDataAction1 can
            // take it; list[0] is the same object as orderList, so edits through either are
            // shared.
            var list = new List<DrarelorPrintBillEntity>();

            var resultOrderList = new List<DrarelorNewOrderPrintBillEntity>();
            var tempEn = new DrarelorNewOrderPrintBillEntity();
            var ListgoodInfo = new List<DrarelorNewGoodsInfoEntity>();
            var result = false;

            list.Add(orderList);

            var errorList = new List<object>();
            var exc = string.Empty;
            string bigPen = "";

            if (list != null && list.Any())
            {
                if (!CheckPrintData(list))
                {
                    return;
                }
                // The single-entity overload fills tempEn in place, and it is wrapped in
                // resultOrderList for the request.
                AddNewOrderInfoEntity(orderList, ExpressName, shortName,
                    tempEn, ListgoodInfo, drarelorElecUserInfoEntity);
                resultOrderList.Add(tempEn);
                // One request for the one order, with no order update step.
                var strMessage = DRARELORTwoRequest(resultOrderList, drarelorElecUserInfoEntity, ref errorList);

                try
                {
                    // Failure paths give the callback a new empty entity, not the order; when
                    // errors were collected and a bill also came back, the success path below
                    // still runs after this callback.
                    if ((errorList != null && errorList.Any()))
                    {
                        simpleButton1.Enabled = true;

                        var frmImportError = new FrmImportError() { errorList = errorList };
                        frmImportError.ShowDialog();
                        var res = new DrarelorNewOrderPrintBillEntity();
                        bigPen = "获取运单号失败!";
                        FrmPrintDataAction(res, bigPen);
                    }
                    else if (strMessage == null || strMessage.Count <= 0)
                    {
                        var res = new DrarelorNewOrderPrintBillEntity();
                        bigPen = "获取运单号失败!";
                        FrmPrintDataAction(res, bigPen);
                    }
                    // Runs whenever a bill came back, even after the failure callback above.
                    if (strMessage != null && strMessage.Any())
                    {
                        // Only the first bill is used, copied onto the only converted entity; with
                        // one order sent there is at most one bill.
                        resultOrderList.FirstOrDefault().BILL_CODE = strMessage.FirstOrDefault().BILL_CODE;
                        resultOrderList.FirstOrDefault().BIGPEN = strMessage.FirstOrDefault().BIGPEN;
                        resultOrderList.FirstOrDefault().SEND_SITENAME = strMessage.FirstOrDefault().SEND_SITENAME;
                        resultOrderList.FirstOrDefault().SEND_SITECODE = strMessage.FirstOrDefault().SEND_SITECODE;
                        string sitename = strMessage.FirstOrDefault().SEND_SITENAME;
                        string sitecode = strMessage.FirstOrDefault().SEND_SITECODE;
                        resultOrderList.FirstOrDefault().SEND_SITENAME = sitename;
                        resultOrderList.FirstOrDefault().SEND_SITECODE = sitecode;

                        // Mark and number also go back onto the local entity, which is the record
                        // FrmPrintDataAction1 saves.
                        list.FirstOrDefault().BigPen = strMessage.FirstOrDefault().BIGPEN;
                        list.FirstOrDefault().BillCode = strMessage.FirstOrDefault().BILL_CODE;
                        // Single-entity upload using the site returned with the bill.
                        var standardResult = DRARELORBillLocalPrintUpload.PtrintUpLoadState(list.FirstOrDefault(),
                            ExpressName, shortName, sitecode, sitename);
                        //执行
                        FrmPrintDataAction1(orderList, FrmPrintDataAction, _isAddorUpdate, simpleButton1, list, resultOrderList, ref result, errorList, ref exc, standardResult);
                    }
                }
                finally
                {
                    // Re-enables the button once the request steps end, normally or by exception.
                    simpleButton1.Enabled = true;
                }
            }

        }

        //模板打印上传

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDrarelorThreadPrintLoclImprotExclGeneralOrCollectionZTOTBElec(DrarelorPrintBillEntity orderList,
        DrarelorElectronicInfo drarelorElecUserInfoEntity, Action<DrarelorNewOrderPrintBillEntity, string> FrmPrintDataAction, string ExpressName, string templeName, string templeId, bool _isAddorUpdate
          , string shortName, SimpleButton simpleButton1, DrarelorShopInfo shopInfo, DrarelorShopAddressInfo shopAddressInfo)
        {
            // Single-order variant that uses TBTwoRequest with the shop and its address; unlike
            // the other entry points it generates no missing order number, so ID and TID are the
            // order number as given.
            var list = new List<DrarelorPrintBillEntity>();

            var resultOrderList = new List<DrarelorNewOrderPrintBillEntity>();
            var tempEn = new DrarelorNewOrderPrintBillEntity();
            var ListgoodInfo = new List<DrarelorNewGoodsInfoEntity>();
            var result = false;

            list.Add(orderList);

            var errorList = new List<object>();
            var exc = string.Empty;


            if (list != null && list.Any())
            {
                // Validation failures show their own dialog and end the method before any request.
                if (!CheckPrintData(list))
                {
                    return;
                }
                // tempEn is filled in place from the local entity and then sent as the only
                // request item.
                AddNewOrderInfoEntity(orderList, ExpressName, shortName,
                    tempEn, ListgoodInfo, drarelorElecUserInfoEntity);
                resultOrderList.Add(tempEn);
               
                // shortName is sent as the carrier code, as in the batch variant.
                var strMessage = TBTwoRequest(resultOrderList, shopInfo, shortName, shopAddressInfo,ref errorList);

                try
                {
                    // Failure paths pass a new empty entity with the failure text; a bill that
                    // came back despite errors is still handled below.
                    if ((errorList != null && errorList.Any()))
                    {
                        simpleButton1.Enabled = true;

                        var frmImportError = new FrmImportError() { errorList = errorList };
                        frmImportError.ShowDialog();
                        var res = new DrarelorNewOrderPrintBillEntity();
                       
                        FrmPrintDataAction(res, "获取运单号失败");
                    }
                    else if (strMessage == null || strMessage.Count <= 0)
                    {
                        var res = new DrarelorNewOrderPrintBillEntity();
                      
                        FrmPrintDataAction(res, "获取运单号失败");
                    }
                    // Only the first bill matters, since one order was sent.
                    if (strMessage != null && strMessage.Any())
                    {
                        resultOrderList.FirstOrDefault().BILL_CODE = strMessage.FirstOrDefault().BILL_CODE;
                        resultOrderList.FirstOrDefault().BIGPEN = strMessage.FirstOrDefault().BIGPEN;
                        // The site recorded here comes from the shop address's branch rather than
                        // from the bill.
                        string sitename = shopAddressInfo.BranchName;
                        string sitecode = shopAddressInfo.BranchCode;
                        resultOrderList.FirstOrDefault().SEND_SITENAME = sitename;
                        resultOrderList.FirstOrDefault().SEND_SITECODE = sitecode;

                        // Mark and number go onto the local entity that FrmPrintDataAction1 saves.
                        list.FirstOrDefault().BigPen = strMessage.FirstOrDefault().BIGPEN; 
                        list.FirstOrDefault().BillCode = strMessage.FirstOrDefault().BILL_CODE;
                        // Single-entity upload with the branch site taken from the shop address.
                        var standardResult = DRARELORBillLocalPrintUpload.PtrintUpLoadState(list.FirstOrDefault(),
                            ExpressName, shortName, sitecode, sitename);
                        //执行

                        FrmPrintDataAction1(orderList, FrmPrintDataAction, _isAddorUpdate, simpleButton1, list, resultOrderList, ref result, errorList, ref exc, standardResult);
                    }
                 
                }
                finally
                {
                    simpleButton1.Enabled = true;
                }
            }

        }

        /// <summary>
        /// Saves the outcome of a list upload. On success every entity in Order is marked with
        /// Surplus3 "2" and updated or added according to isUpdate, then the callback gets the
        /// bills and an empty message; errors collected earlier are not shown on this path. On
        /// failure only the first entity of list is saved, unmarked, the button is re-enabled, the
        /// errors plus the upload message are shown, and the callback is not called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
          private static void FrmPrintDataAction1(List<DrarelorPrintBillEntity> Order, Action<List<DrarelorNewOrderPrintBillEntity>, string> FrmPrintDataAction, bool isUpdate, dynamic simpleButton1, List<DrarelorPrintBillEntity> list, List<DrarelorNewOrderPrintBillEntity> drarelorPrintBillEntities, ref bool result, List<object> errorList, ref string exc, dynamic standardResults)
        {
            // standardResults is dynamic, so status and message are bound at run time; success
            // needs a non-null result whose status is true.
            if (standardResults != null && standardResults.status)
            {
                result = standardResults.status;
                //更新状态
                foreach (var search in Order)
                {
                    // isUpdate picks between updating existing records and adding new ones for
                    // every entity.
                    if (isUpdate)
                    {
                        search.Surplus3 = "2";
                        // The record written is the current order.
                        printBillManager.Update(search);
                    }
                    else
                    {
                        search.Surplus3 = "2";
                        printBillManager.Add(search, true, false);
                    }
                   
                }
                FrmPrintDataAction(drarelorPrintBillEntities, "");
               
            }
            else
            {
                // message is read only from a non-null result; a null result leaves exc null and
                // result false.
                exc = standardResults != null ? standardResults.message : null;
                result = standardResults != null ? standardResults.status : false;

                // Callers pass the same list as Order, so on this path only its first entity is
                // stored, without the Surplus3 mark.
                if (!isUpdate)
                {
                    printBillManager.Add(list.FirstOrDefault(), true, false);
                }
                else
                {
                    printBillManager.Update(list.FirstOrDefault());

                }
                // The button is typed dynamic, so Enabled is set through run-time binding.
                simpleButton1.Enabled = true;

                // The upload message is appended after any request errors so the dialog shows both
                // together.
                if (!string.IsNullOrEmpty(exc))
                {
                    errorList.Add(new { errorMsg = exc });
                }

                // The dialog opens only when there is something to show, either request errors or
                // the upload message.
                if ((errorList != null && errorList.Any()))
                {
                    var frmImportError = new FrmImportError() { errorList = errorList };
                    frmImportError.ShowDialog();

                }
            }
        }

        /// <summary>
        /// Single-entity counterpart: order is dynamic and, in every caller, is the same object as
        /// list's first item, so setting Surplus3 on it marks the record saved next. Unlike the
        /// list overload, failure still calls the callback, with a new empty entity and an empty
        /// message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FrmPrintDataAction1(dynamic order, Action<DrarelorNewOrderPrintBillEntity, string> FrmPrintDataAction, bool isUpdate, dynamic simpleButton1, List<DrarelorPrintBillEntity> list, List<DrarelorNewOrderPrintBillEntity> drarelorPrintBillEntities, ref bool result, List<object> errorList, ref string exc, dynamic standardResults)
        {
            // Success needs a non-null result whose status is true; both members are bound at run
            // time.
            if (standardResults != null && standardResults.status)
            {
                result = standardResults.status;
                //更新状态
                if (isUpdate)
                {
                    // The mark goes on order, and the saved record list.FirstOrDefault() is that
                    // same object, so the mark is stored.
                    order.Surplus3 = "2";
                    printBillManager.Update(list.FirstOrDefault());
                }
                else
                {
                    order.Surplus3 = "2";
                    printBillManager.Add(list.FirstOrDefault(), true, false);
                }

                // The callback gets the converted entity, which by now holds the bill number, mark
                // and site.
                FrmPrintDataAction(drarelorPrintBillEntities.FirstOrDefault(), "");
            }
            else
            {
                // A null result leaves exc null and result false, so only request errors, if any,
                // reach the dialog.
                exc = standardResults != null ? standardResults.message : null;
                result = standardResults != null ? standardResults.status : false;

                if (!isUpdate)
                {
                    printBillManager.Add(list.FirstOrDefault(), true, false);
                }
                else
                {
                    printBillManager.Update(list.FirstOrDefault());

                }
                simpleButton1.Enabled = true;

                if (!string.IsNullOrEmpty(exc))
                {
                    errorList.Add(new { errorMsg = exc });
                }

                if ((errorList != null && errorList.Any()))
                {
                    var frmImportError = new FrmImportError() { errorList = errorList };
                    frmImportError.ShowDialog();

                }
                // The failure callback receives a new empty entity so the form can tell failure
                // from success.
                var res = new DrarelorNewOrderPrintBillEntity();
               
                FrmPrintDataAction(res, "");
            }
        }

        /// <summary>
        ///     新加数据至新API实体层
        /// </summary>
        /// <param name="order"></param>
        /// <param name="expressName"></param>
        /// <param name="shortName"></param>
        /// <param name="entity"></param>
        /// <param name="ListgoodInfo"></param>
        /// <param name="drarelorElecUserInfoEntity"></param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static  void AddNewOrderInfoEntity(DrarelorPrintBillEntity order, string expressName, string shortName,
          DrarelorNewOrderPrintBillEntity entity, List<DrarelorNewGoodsInfoEntity> ListgoodInfo, DrarelorElectronicInfo drarelorElecUserInfoEntity)
        {
            // Fills the given entity in place from a local print entity. Surplus4 must hold two
            // parts split by '|': "1|2" gives BUSINESSTYPE "1" and ORDERTYPE "2", while text with
            // no '|' makes index [1] throw IndexOutOfRangeException. ID and TID both take
            // OrderNumber, which is how bills are matched back.
            entity.STATUS = "3";
            // Creation and print dates are both the current local time in the same text format.
            entity.CREATE_DATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The real-name field takes CurrentUserName, the same value as CREATE_USERNAME.
            entity.CREATE_REALNAME = BaseSystemInfo.CurrentUserName;
            entity.CREATE_USERID = BaseSystemInfo.CurrentUserId;
            entity.CREATE_USERNAME = BaseSystemInfo.CurrentUserName;
            entity.ENABLED = "0";
            // Surplus4 is split twice, once per part; order type is the second part and business
            // type the first.
            entity.ORDERTYPE = order.Surplus4.Split('|')[1];
            entity.BUSINESSTYPE = order.Surplus4.Split('|')[0];
            // ID and TID take the same value, so ID matching in the callers and TID matching in
            // the requests both point at the order number.
            entity.ID = order.OrderNumber;
            entity.PRINT_STATUS = "3"; 

            entity.EXPRESS_NAME = expressName;
            entity.EXPRESS_NO = shortName;
            entity.TEMPLATE_TYPE = "电子面单";
            entity.PRINTDATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entity.ORDERSOURCE = order.Surplus5;
            entity.ORDERDATE = order.CreateOn.ToString();
            entity.SHOP_ID = order.Surplus2;
            entity.TID = order.OrderNumber;
            // The goods line is appended to the caller's ListgoodInfo, and the entity references
            // that same list object rather than a copy.
            ListgoodInfo.Add(new DrarelorNewGoodsInfoEntity() { TITLE = order.GoodsName, NUM = order.TotalNumber });
            entity.GoodInfo = ListgoodInfo;
            entity.STATUS_REMARK = "已付款";
            entity.BIGPEN = order.BigPen;
            entity.BILL_CODE = order.BillCode;
            entity.REC_MAN = order.ReceiveMan;
            // The one receiver phone fills both the mobile and phone fields; the sender phone
            // below is handled the same way.
            entity.REC_MOBILE = order.ReceivePhone;
            entity.REC_PHONE = order.ReceivePhone;
            entity.REC_PROVINCE = order.ReceiveProvince;
            entity.REC_CITY = order.ReceiveCity;
            entity.REC_COUNTY = order.ReceiveCounty;
            entity.REC_ADDRESS = order.ReceiveAddress;
            entity.REC_COMPANY = order.ReceiveCompany;
            entity.REC_ZIP = order.ReceivePostcode;
            entity.SEND_MAN = order.SendMan;
            entity.SEND_MOBILE = order.SendPhone;
            entity.SEND_PHONE = order.SendPhone;
            entity.SEND_PROVINCE = order.SendProvince;
            entity.SEND_CITY = order.SendCity;
            entity.SEND_COUNTY = order.SendCounty;
            entity.SEND_ADDRESS = order.SendAddress;
            entity.SEND_COMPANY = order.SendCompany;
            entity.SEND_ZIP = order.SendPostcode;
            entity.REMARK = order.Remark;
            // Nullable amounts become their ToString text, or "0" when missing; a null
            // GOODS_PAYMENT gives "0".
            entity.COLLECTION_MONEY = order.GOODS_PAYMENT.HasValue ? order.GOODS_PAYMENT.ToString() : "0";
            entity.TOPAY_MONEY = order.TOPAYMENT.HasValue ? order.TOPAYMENT.ToString() : "0";
        }
        /// <summary>
        /// Builds one new entity per local entity, in input order, with the same field mapping as
        /// the single overload plus PLATFORM_ID; expressName and shortName are dynamic and assigned
        /// as they come. Each entity gets its own one-item goods list, the ListgoodInfo argument is
        /// left as it is, and the same Surplus4 '|' rule applies to every entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<DrarelorNewOrderPrintBillEntity> AddNewOrderInfoEntity(List<DrarelorPrintBillEntity> printBillList, dynamic expressName, dynamic shortName,
           List<DrarelorNewGoodsInfoEntity> ListgoodInfo, dynamic drarelorElecUserInfoEntity)
        {
            // One output entity per input entity, in the same order; an empty input gives an empty
            // list.
            var list = new List<DrarelorNewOrderPrintBillEntity>();
           
            foreach (DrarelorPrintBillEntity enty in printBillList)
            {
                var temp = new DrarelorNewGoodsInfoEntity();
                // A fresh entity and goods item per order, so no goods list is shared between
                // entities here.
                var entity = new DrarelorNewOrderPrintBillEntity();
                entity.STATUS = "3";
                entity.CREATE_DATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                entity.CREATE_REALNAME = BaseSystemInfo.CurrentUserName;
                entity.CREATE_USERID = BaseSystemInfo.CurrentUserId;
                entity.CREATE_USERNAME = BaseSystemInfo.CurrentUserName;
                entity.ENABLED = "0";
                entity.ID = enty.OrderNumber;
                entity.PRINT_STATUS = "3";
                // Needs a '|' in Surplus4; "2|5" gives BUSINESSTYPE "2" and ORDERTYPE "5".
                entity.ORDERTYPE = enty.Surplus4.Split('|')[1];
                entity.BUSINESSTYPE = enty.Surplus4.Split('|')[0];
                entity.EXPRESS_NAME = expressName;
                entity.EXPRESS_NO = shortName;
                entity.TEMPLATE_TYPE = "电子面单";
                entity.PRINTDATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                entity.ORDERSOURCE = enty.Surplus5;
                entity.ORDERDATE = enty.CreateOn.ToString();
                entity.SHOP_ID = enty.Surplus2;
                entity.TID = enty.OrderNumber;
                // A null TotalNumber is set to "0" on the source entity itself before it is copied
                // into the goods line.
                enty.TotalNumber = enty.TotalNumber ?? "0";
                var listNewGoodsInfoEntity = new List<DrarelorNewGoodsInfoEntity>();
                temp.TITLE = enty.GoodsName;
                temp.NUM = enty.TotalNumber;
                listNewGoodsInfoEntity.Add(temp);
                entity.GoodInfo = listNewGoodsInfoEntity;
                entity.STATUS_REMARK = "已付款";
                entity.BIGPEN = enty.BigPen;
                entity.BILL_CODE = enty.BillCode;
                entity.REC_MAN = enty.ReceiveMan;
                entity.REC_MOBILE = enty.ReceivePhone;
                entity.REC_PHONE = enty.ReceivePhone;
                entity.REC_PROVINCE = enty.ReceiveProvince;
                entity.REC_CITY = enty.ReceiveCity;
                entity.REC_COUNTY = enty.ReceiveCounty;
                entity.REC_ADDRESS = enty.ReceiveAddress;
                entity.REC_COMPANY = enty.ReceiveCompany;
                entity.REC_ZIP = enty.ReceivePostcode;
                entity.SEND_MAN = enty.SendMan;
                entity.SEND_MOBILE = enty.SendPhone;
                entity.SEND_PHONE = enty.SendPhone;
                entity.SEND_PROVINCE = enty.SendProvince;
                entity.SEND_CITY = enty.SendCity;
                entity.SEND_COUNTY = enty.SendCounty;
                entity.SEND_ADDRESS = enty.SendAddress;
                entity.SEND_COMPANY = enty.SendCompany;
                entity.SEND_ZIP = enty.SendPostcode;
                entity.REMARK = enty.Remark;
                // Missing amounts become "0"; present ones use their ToString text.
                entity.COLLECTION_MONEY = enty.GOODS_PAYMENT.HasValue ? enty.GOODS_PAYMENT.ToString() : "0";
                entity.TOPAY_MONEY = enty.TOPAYMENT.HasValue ? enty.TOPAYMENT.ToString() : "0";
                // PLATFORM_ID is taken from the local entity's ModifiedUserName.
                entity.PLATFORM_ID = enty.ModifiedUserName;
                list.Add(entity);
            }
            return list;
        }
        //不加载菜单加载 模板订单

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetDrarelorThreadPrintLoclImprotExclGeneralOrCollectionIsPrint(DrarelorNewOrderPrintBillEntity orderList,
         DrarelorElectronicInfo drarelorElecUserInfoEntity, Action<DrarelorNewOrderPrintBillEntity, string> FrmPrintDataAction, string ExpressName, string templeName, string templeId
         , string shortName, SimpleButton simpleButton1)
        {
            // Works on an entity already in the new-API shape: a missing TID is generated like
            // order numbers elsewhere, then one DRARELORTwoRequest is made. There is no validation
            // and no local save here; only PtrintUpLoadStateIsPrint and the callback record the
            // outcome.
            if (string.IsNullOrEmpty(orderList.TID))
            {
                orderList.TID =
                    "GJ" + DateTime.Now.ToString("yyyyMMddHHmmssff") +
                    new Random().Next(1, 1000000000).ToString().PadLeft(10, '0');
            }
            // The single entity is wrapped so it can go to the list-based request method.
            var list = new List<DrarelorNewOrderPrintBillEntity>();
            var result = false;

            if (orderList != null)
            {
                list.Add(orderList);
            }
            else
            {
                return;
            }

            var errorList = new List<object>();
            var exc = string.Empty;
            string bigPen = "";



            // The list holds exactly one entity here, the caller's own object.
            if (list != null && list.Any())
            {

                // The entity itself is the request item, so its bill is matched back by its TID.
                var strMessage = DRARELORTwoRequest(list, drarelorElecUserInfoEntity, ref errorList);

                // Failure callbacks get a new empty entity; when a bill also came back despite
                // errors, the success path below still runs afterwards.
                if ((errorList != null && errorList.Any()))
                {
                    var frmImportError = new FrmImportError() { errorList = errorList };
                    frmImportError.ShowDialog();
                    var res = new DrarelorNewOrderPrintBillEntity();
                    bigPen = "获取运单号失败!";
                    FrmPrintDataAction(res, bigPen);
                }
                else if (strMessage == null || strMessage.Count <= 0)
                {
                    var res = new DrarelorNewOrderPrintBillEntity();
                    bigPen = "获取运单号失败!";
                    FrmPrintDataAction(res, bigPen);
                }
                // Runs whenever a bill came back, regardless of errors shown above.
                if (strMessage != null && strMessage.Any())
                {
                    // The bill is copied onto the caller's own entity, which the success callback
                    // then receives.
                    list.FirstOrDefault().BILL_CODE = strMessage.FirstOrDefault().BILL_CODE;
                    list.FirstOrDefault().BIGPEN = strMessage.FirstOrDefault().BIGPEN;
                    list.FirstOrDefault().SEND_SITENAME = strMessage.FirstOrDefault().SEND_SITENAME;
                    list.FirstOrDefault().SEND_SITECODE = strMessage.FirstOrDefault().SEND_SITECODE;
                    string sitename = strMessage.FirstOrDefault().SEND_SITENAME;
                    string sitecode = strMessage.FirstOrDefault().SEND_SITECODE;

                    //执行
                    var standardResult = DRARELORBillLocalPrintUpload.PtrintUpLoadStateIsPrint(list.FirstOrDefault(),
                        ExpressName, shortName, sitecode, sitename);
                    // Success needs a non-null upload result whose status is true; the callback
                    // then gets the updated entity and an empty message.
                    if (standardResult != null && standardResult.status)
                    {
                        result = standardResult.status;

                        FrmPrintDataAction(list.FirstOrDefault(), "");
                    }
                    else
                    {
                        // A null upload result leaves exc null, so only request errors, if any,
                        // are shown; the callback still receives an empty entity.
                        exc = standardResult != null ? standardResult.message : null;
                        result = standardResult != null && standardResult.status;

                        if (!string.IsNullOrEmpty(exc))
                        {
                            errorList.Add(new { errorMsg = exc });
                        }

                        if ((errorList != null && errorList.Any()))
                        {
                            var frmImportError = new FrmImportError() { errorList = errorList };
                            frmImportError.ShowDialog();

                        }
                        // The failure callback gets a new empty entity, as in the other
                        // single-order paths.
                        var res = new DrarelorNewOrderPrintBillEntity();

                        FrmPrintDataAction(res, "");
                    }
                }
            }
        }
    }
}
