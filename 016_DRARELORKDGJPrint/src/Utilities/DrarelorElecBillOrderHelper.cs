/*
 * Gets waybill numbers for print orders from a web API and saves them to the local order table. It
 * also cancels a number, reads remaining counts, templates and platforms, updates order state, and
 * fetches a parcel trace. Every call except the trace serializes its payload to JSON and
 * Base64-encodes it, then signs it with BaseSystemInfo.TokenDataSign and posts it with an action
 * name to one WebApiUrl path. The main path starts in the two MultiThread methods: CheckPrintData
 * validates, pages of ten go through BindElecBillByCustomerId and Request, and the Update methods
 * write results back by Id. Errors collect as (order number, message) tuples shown in
 * FrmImportError.
 */
using DotNet.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using DRARELOR.KDGJUtil.KDGJ.DRARELOR;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.Print.Model;
using DrarelorOrderBatchEntityJsonTypes = DRARELOR.KDGJPrint.Model.DrarelorOrderBatchEntityJsonTypes;
using DrarelorOrderBatchResponseEntityJsonTypes = DRARELOR.KDGJPrint.Model.DrarelorOrderBatchResponseEntityJsonTypes;
using DRARELORElecBillCountJsonEntityJsonTypes = DRARELOR.Print.Model.DRARELORElecBillCountJsonEntityJsonTypes;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJModel;
using System.Linq;
using DRARELOR.KDGJModel.Search;
using System.Text;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DevExpress.XtraBars.Alerter;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// Static helper with no fields of its own beyond one constant; every method creates its own
    /// HttpUtil or DrarelorOrderPrintBillManager per call and shares only the BaseSystemInfo
    /// settings and DBConHelper.DbHelper.
    /// </summary>
    public class DrarelorElecBillOrderHelper
    {
        #region 电子面单业务
        /// <summary>
        /// Used only by GetBillRecord, which posts to this endpoint directly instead of going
        /// through the WebApiUrl API, its token and its envelope.
        /// </summary>
        private const string TraceInterfaceUrl = "http://partner.example//client/interface.php";

        /// <summary>
        /// 获取电子面单数据
        /// </summary>
        /// <returns></returns>
        public static List<DrarelorOrderPrintBillEntity> BindElecBillByCustomerId(List<DrarelorOrderPrintBillEntity> drarelorPrintBillEntities, DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, string TypeId = "1", bool isBillCodeNullRequest = false)
        {
            //错误处理
            List<object> errorList = new List<object>();
            // The manager here only persists generated order numbers; it is created once and
            // reused for every order in the loop.
            DrarelorOrderPrintBillManager drarelorOrderPrintBillManager = new DrarelorOrderPrintBillManager(DBConHelper.DbHelper);
            foreach (var item in drarelorPrintBillEntities)
            {
                // An order without an OrderNumber gets a new GUID as 32 hex digits, set on the
                // entity and saved to its row by Id before any request, because Request sends
                // OrderNumber as the batch Id and later matches response keys against it.
                if (string.IsNullOrEmpty(item.OrderNumber))
                {
                    string managecode = Guid.NewGuid().ToString("N").ToLower();
                    item.OrderNumber = managecode;
                    List<KeyValuePair<string, object>> propertyList = new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldOrderNumber, item.OrderNumber),
                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldModifiedOn, DateTime.Now),
                    };
                    List<KeyValuePair<string, object>> columns = new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldId, item.Id)
                    };
                    // Only the row whose Id matches is updated; the return value is not checked,
                    // so the in-memory number is used even if no row was written.
                    drarelorOrderPrintBillManager.SetProperty(columns, propertyList);
                }
            }

            // Pages of ten: 23 orders give 23 / 10.0 = 2.3, rounded up to 3 pages of 10, 10 and 3.
            // An empty list gives 0 and takes the else branch, where Request returns the empty
            // list unchanged.
            int pageSum = (int)Math.Ceiling(drarelorPrintBillEntities.Count / (double)10);
            if (pageSum > 1)
            {
                List<DrarelorOrderPrintBillEntity> resultList = new List<DrarelorOrderPrintBillEntity>();
                for (var i = 0; i < pageSum; i++)
                {
                    // Skip(10 * i).Take(10) selects page i; on the last page Take returns only the
                    // orders that are left.
                    List<DrarelorOrderPrintBillEntity> t = drarelorPrintBillEntities.Skip(10 * i).Take(10).ToList();
                    //电子面单获取
                    List<DrarelorOrderPrintBillEntity> drarelorOrderPrintBillEntities = Request(t, drarelorElecUserInfoEntity, ref errorList, TypeId, isBillCodeNullRequest);

                    // Request returns null when a page fails as a whole; the loop stops there and
                    // later pages are not requested. Orders collected from earlier pages are
                    // returned, or null if there are none, and the error dialog is not shown on
                    // this early return.
                    if (drarelorOrderPrintBillEntities == null)
                    {
                        if (resultList.Any())
                        {
                            return resultList;
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        resultList.AddRange(drarelorOrderPrintBillEntities);
                    }
                }
                // Errors from all pages are shown together in one modal dialog after the loop; a
                // page with some failed orders still adds its successful ones to resultList.
                if (errorList.Any())
                {
                    var frmImh = new FrmImportError { errorList = errorList };
                    frmImh.ShowDialog();
                }
                return resultList;
            }
            else
            {
                // With ten or fewer orders the whole list goes to Request in one batch; the result
                // may be null, the input list itself, or the orders that got a number.
                List<DrarelorOrderPrintBillEntity> zada = Request(drarelorPrintBillEntities, drarelorElecUserInfoEntity, ref errorList, TypeId, isBillCodeNullRequest);
                if (errorList.Any())
                {
                    var frmImh = new FrmImportError { errorList = errorList };
                    frmImh.ShowDialog();
                }
                return zada;
            }
        }

        /// <summary>
        /// Sends one batch for the given orders and returns the orders that came back with a
        /// waybill number in BillCode, the input list unchanged when nothing needed requesting, or
        /// null when the call failed as a whole. Failures are appended to errorList as
        /// Tuple&lt;string, string&gt; of order number and message; callers decide when to show
        /// them.
        /// </summary>
        public static List<DrarelorOrderPrintBillEntity> Request(List<DrarelorOrderPrintBillEntity> drarelorPrintBillEntities, DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, ref List<object> errorList, string TypeId = "1", bool isBillCodeNullRequest = false)
        {
            List<DrarelorOrderBatchEntity> batchEntities = new List<DrarelorOrderBatchEntity>();
            foreach (var item in drarelorPrintBillEntities)
            {
                if (isBillCodeNullRequest && !KDGJExtent.IsNullOrEmtpy(item.BigPen) && !KDGJExtent.IsNullOrEmtpy(item.BillCode))
                {
                    // Only when isBillCodeNullRequest is set, an order that already has both a
                    // BigPen and a BillCode is skipped; the other orders are still requested.
                    continue;
                }

                // The batch Id is the order's OrderNumber, which response keys carry back for
                // matching below; CreateSite on the entity is set to the same value in memory
                // only.
                DrarelorOrderBatchEntity drarelorOrderBatchEntity = new DrarelorOrderBatchEntity { Id = item.OrderNumber };
                item.CreateSite = drarelorOrderBatchEntity.Id;
                drarelorOrderBatchEntity.Seller = item.SendMan;
                drarelorOrderBatchEntity.Buyer = item.ReceiveMan;
                // TypeId is passed through from the caller, "1" by default, and Isremark is always
                // sent as the string "false".
                drarelorOrderBatchEntity.TypeId = TypeId;
                drarelorOrderBatchEntity.Isremark = "false";
                // Mobile and Phone both carry SendPhone; City joins province, city and county with
                // commas, so "P", "C" and "D" become "P,C,D". The receiver below is built the same
                // way.
                DrarelorOrderBatchEntityJsonTypes.Sender sender = new DrarelorOrderBatchEntityJsonTypes.Sender
                {
                    Name = item.SendMan,
                    Mobile = item.SendPhone,
                    Phone = item.SendPhone,
                    City = string.Format("{0},{1},{2}", item.SendProvince, item.SendCity, item.SendCounty),
                    Address = item.SendAddress
                };
                DrarelorOrderBatchEntityJsonTypes.Receiver receiver = new DrarelorOrderBatchEntityJsonTypes.Receiver
                {
                    Name = item.ReceiveMan,
                    Phone = item.ReceivePhone,
                    Mobile = item.ReceivePhone,
                    City = string.Format("{0},{1},{2}", item.ReceiveProvince, item.ReceiveCity, item.ReceiveCounty),
                    Address = item.ReceiveAddress
                };

                drarelorOrderBatchEntity.Sender = sender;
                drarelorOrderBatchEntity.Receiver = receiver;
                batchEntities.Add(drarelorOrderBatchEntity);
            }

            // When every order was skipped there is nothing to send and the input list is returned
            // as is, so callers count those orders as successful and write their existing codes
            // back.
            if (batchEntities.Count == 0)
            {
                return drarelorPrintBillEntities;
            }

            // The batch is Base64-encoded here and then encoded again inside the wrapper in
            // GetDrarelorBillSync. The server receives it double-encoded.
            string json = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(batchEntities));

            StandardResult httpResult = GetDrarelorBillSync(drarelorElecUserInfoEntity, json);

            // A null response skips all branches and returns null at the end without adding any
            // error.
            if (httpResult != null)
            {
                if (httpResult.status)
                {
                    // When status is true, msg carries the batch response as JSON, which is
                    // deserialized into Result and Keys.
                    DrarelorOrderBatchResponseEntity drarelorOrderBatchResponseEntity = JsonConvert.DeserializeObject<DrarelorOrderBatchResponseEntity>(httpResult.msg);
                    if (drarelorOrderBatchResponseEntity != null)
                    {
                        // Upper-casing makes "true", "True" and "TRUE" all count as success.
                        if (drarelorOrderBatchResponseEntity.Result.ToUpper() == "TRUE")
                        {
                            List<DrarelorOrderPrintBillEntity> resultList = new List<DrarelorOrderPrintBillEntity>();
                            // For each order the keys are scanned for its OrderNumber. The first
                            // match with a non-empty Mailno sets BillCode and ends the scan; a
                            // match with an empty Mailno logs the raw response as that order's
                            // error; an order with no matching key is left out of the result with
                            // no error. Orders skipped above appear only if a key with their
                            // number comes back.
                            foreach (var p in drarelorPrintBillEntities)
                            {
                                foreach (DrarelorOrderBatchResponseEntityJsonTypes.Keys keysItem in drarelorOrderBatchResponseEntity.Keys)
                                {
                                    if (keysItem.Id == p.OrderNumber)
                                    {
                                        if (!string.IsNullOrEmpty(keysItem.Mailno))
                                        {
                                            p.BillCode = keysItem.Mailno;
                                            resultList.Add(p);
                                            break;
                                        }
                                        else
                                        {
                                            errorList.Add(new Tuple<string, string>(p.OrderNumber, httpResult.msg));
                                        }
                                    }
                                }
                            }

                            return resultList;
                        }
                        else
                        {
                            // A batch the server reports as unsuccessful logs every input order
                            // with the raw response message, then falls through to return null.
                            foreach (var item in drarelorPrintBillEntities)
                            {
                                errorList.Add(new Tuple<string, string>(item.OrderNumber, httpResult.msg));
                            }
                        }
                    }
                    else
                    {
                        // A body that deserializes to null logs every input order with a fixed
                        // message and returns null.
                        foreach (var item in drarelorPrintBillEntities)
                        {
                            errorList.Add(new Tuple<string, string>(item.OrderNumber, "接口返回值为空，无法获取单号，尝试重新获取，只要订单号在就可以重新获取，不会浪费单号"));
                        }
                    }
                }
                else
                {
                    // When status is false, one error is logged with an empty order number, not
                    // one per order, and null is returned.
                    errorList.Add(new Tuple<string, string>("", "接口返回值为空，无法获取单号，尝试重新获取，只要订单号在就可以重新获取，不会浪费单号"));
                }
            }
            return null;
        }

        /// <summary>
        /// Posts the Base64 batch to the RequestElecBill action. The batch and account entity are
        /// wrapped, serialized and encoded into data; sign is computed over that exact data string,
        /// so data must not change after signing. timeStamp comes from DateCheck at call time.
        /// </summary>
        private static StandardResult GetDrarelorBillSync(DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, string json)
        {
            var httpUtil = new HttpUtil();
            var bestUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            var drarelorBillRecordData = new DrarelorBillRecordData();
            drarelorBillRecordData.content = json;
            drarelorBillRecordData.drarelorElecUserInfoEntity = drarelorElecUserInfoEntity;
            var jsonString = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorBillRecordData));

            var parameters = new[]
                   {
                new KeyValuePair<string, string>("action", "RequestElecBill"),
                new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                new KeyValuePair<string, string>("data", jsonString),
                new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp().ToString()),
                new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(jsonString)),
                new KeyValuePair<string, string>("version", "1.0")
            };

            return httpUtil.HttpPostStringSync<StandardResult>(bestUrl, parameters.ToList());
        }

        /// <summary>
        /// Cancels one waybill by order number. The payload is a Tuple that Json.NET serializes as
        /// Item1 (the order number) and Item2 (a note built from SoftFullName and the account's
        /// Kehuid). Returns the server status and sets msg from the response; a null response or
        /// any exception returns false and leaves msg as it was.
        /// </summary>
        public static bool BackDrarelorElecBill(string orderNumber, DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, ref string msg)
        {
            try
            {
                var drarelorBillRecordData = new Tuple<string, string>(orderNumber, BaseSystemInfo.SoftFullName + "取消，商家ID:" + drarelorElecUserInfoEntity.Kehuid);
                string jsonData = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorBillRecordData));
                // Resolves to the private overload taking (entity, string), which posts to the
                // BackDrarelorElecBill action.
                StandardResult httpResult = BackDrarelorElecBill(drarelorElecUserInfoEntity, jsonData);
                if (httpResult != null)
                {
                    msg = httpResult.msg;
                    return httpResult.status;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same envelope as GetDrarelorBillSync; only the action name differs.
        /// </summary>
        private static StandardResult BackDrarelorElecBill(DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, string json)
        {
            var httpUtil = new HttpUtil();
            var bestUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            var drarelorBillRecordData = new DrarelorBillRecordData();
            drarelorBillRecordData.content = json;
            drarelorBillRecordData.drarelorElecUserInfoEntity = drarelorElecUserInfoEntity;
            var jsonString = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorBillRecordData));

            var parameters = new[]
                   {
                new KeyValuePair<string, string>("action", "BackDrarelorElecBill"),
                new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                new KeyValuePair<string, string>("data", jsonString),
                new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp().ToString()),
                new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(jsonString)),
                new KeyValuePair<string, string>("version", "1.0")
            };

            return httpUtil.HttpPostStringSync<StandardResult>(bestUrl, parameters.ToList());
        }

        #endregion

        /// <summary>
        /// 获取订单模板信息
        /// </summary>
        /// <returns></returns>
        public static List<DrarelorOrderTypeItem> GetDrarelorOrderType(string isassign, DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, ref string msg)
        {
            try
            {
                // The only payload field is isassign, passed through as given. On success the list
                // in data is returned; a failed status sets msg to the server text and returns
                // null; a null response or any exception also returns null with msg unchanged.
                var drarelorBillRecordData = new
                {
                    isassign = isassign
                };
                string jsonData = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorBillRecordData));
                StandardResult<DrarelorOrderTypeItem> httpResult = GetDrarelorOrderTypeSync(drarelorElecUserInfoEntity, jsonData);
                if (httpResult != null && httpResult.status)
                {
                    return httpResult.data;
                }
                else
                {
                    if (httpResult != null)
                    {
                        msg = httpResult.msg;
                    }
                    return null;
                }

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Same envelope with action GetDrarelorOrderType; the typed StandardResult lets data
        /// deserialize as a list of DrarelorOrderTypeItem.
        /// </summary>
        private static StandardResult<DrarelorOrderTypeItem> GetDrarelorOrderTypeSync(DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, string json)
        {
            var httpUtil = new HttpUtil();
            var bestUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            var drarelorBillRecordData = new DrarelorBillRecordData
            {
                content = json,
                drarelorElecUserInfoEntity = drarelorElecUserInfoEntity
            };
            var jsonData = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorBillRecordData));

            var parameters = new[]
                    {
                    new KeyValuePair<string, string>("action", "GetDrarelorOrderType"),
                    new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                    new KeyValuePair<string, string>("data", jsonData),
                    new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp().ToString()),
                    new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(jsonData)),
                    new KeyValuePair<string, string>("version", "1.0")
                };

            return httpUtil.HttpPostStringSync<StandardResult<DrarelorOrderTypeItem>>(bestUrl, parameters.ToList());
        }

        /// <summary>
        /// 获取剩余电子面单数量
        /// </summary>
        /// <returns></returns>
        public static string GetElecBillCount(DrarelorElecUserInfoEntity drarelorElecUserInfoEntity)
        {
            // This fallback text is returned only when no response object comes back.
            var countMsg = "未获取到电子面单数量,请重新操作";

            // The inner payload holds only an empty content field; the account comes in the
            // envelope built by GetElecBillCountSync.
            var drarelorBillRecordData = new
            {
                content = ""
            };
            var json = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorBillRecordData));
            StandardResult httpResult = GetElecBillCountSync(drarelorElecUserInfoEntity, json);
            if (httpResult == null)
            {
                return countMsg;
            }
            // The server message is returned whether status is true or false, so callers get
            // either the count text or the server's error text.
            return httpResult.msg;
        }

        private static StandardResult GetElecBillCountSync(DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, string json)
        {
            var httpUtil = new HttpUtil();
            var bestUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";

            var drarelorBillRecordData = new DrarelorBillRecordData();
            drarelorBillRecordData.content = json;
            drarelorBillRecordData.drarelorElecUserInfoEntity = drarelorElecUserInfoEntity;
            var jsonString = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorBillRecordData));

            var parameters = new[]
                   {
                new KeyValuePair<string, string>("action", "GetElecBillCount"),
                new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                new KeyValuePair<string, string>("data", jsonString),
                new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp().ToString()),
                new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(jsonString)),
                new KeyValuePair<string, string>("version", "1.0")
            };

            // Posts to the GetElecBillCount action with the same wrapped, signed envelope as the
            // other calls.
            return httpUtil.HttpPostStringSync<StandardResult>(bestUrl, parameters.ToList());
        }

        /// <summary>
        /// 获取剩余电子面单数量
        /// </summary>
        /// <returns></returns>
        public static string GetElecBillCountNew(DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, string typeid = "1", string typeName = "电子面单")
        {
            // Differs from GetElecBillCount by adding typeid to the inner payload and naming
            // typeName in the fallback text; it posts to the same GetElecBillCount action with the
            // envelope built inline.
            var drarelorBillRecordData = new
            {
                content = "",
                typeid = typeid
            };
            var json = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorBillRecordData));

            var httpUtil = new HttpUtil();
            var bestUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";

            var drarelorBillRecordData1 = new DrarelorBillRecordData();
            drarelorBillRecordData1.content = json;
            drarelorBillRecordData1.drarelorElecUserInfoEntity = drarelorElecUserInfoEntity;
            var jsonString = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorBillRecordData1));

            var parameters = new[]
                   {
                new KeyValuePair<string, string>("action", "GetElecBillCount"),
                new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                new KeyValuePair<string, string>("data", jsonString),
                new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp().ToString()),
                new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(jsonString)),
                new KeyValuePair<string, string>("version", "1.0")
            };

            var result = httpUtil.HttpPostStringSync<StandardResult>(bestUrl, parameters.ToList());
            if (result != null)
            {
                // As in GetElecBillCount, msg is returned regardless of status.
                return result.msg;
            }
            return "未获取到" + typeName + "数量,请重新操作";
        }

        /// <summary>
        /// 获取剩余电子面单数量取代以前只返回字符串的获取剩余数量的方法
        /// </summary>
        /// <returns></returns>
        public static List<DRARELORElecBillCountJsonEntityJsonTypes.Counter> GetElecBillCount(DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, ref string msg)
        {
            // The typed variant always sends typeid "1" and isclean true, and posts to the
            // GetElecBillCountNew action.
            var drarelorBillRecordData = new { content = "", typeid = "1", isclean = true };
            var json = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorBillRecordData));
            var httpUtil = new HttpUtil();
            var bestUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";

            var drarelorBillRecordData1 = new DrarelorBillRecordData();
            drarelorBillRecordData1.content = json;
            drarelorBillRecordData1.drarelorElecUserInfoEntity = drarelorElecUserInfoEntity;
            var jsonString = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(drarelorBillRecordData1));

            var parameters = new[]
                   {
                new KeyValuePair<string, string>("action", "GetElecBillCountNew"),
                new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                new KeyValuePair<string, string>("data", jsonString),
                new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp().ToString()),
                new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(jsonString)),
                new KeyValuePair<string, string>("version", "1.0")
            };

            var result = httpUtil.HttpPostStringSync<StandardResult<DRARELORElecBillCountJsonEntityJsonTypes.Counter>>(bestUrl, parameters.ToList());
            if (result != null)
            {
                // msg first takes the server text; a failed status replaces it with a fixed prefix
                // plus that text and returns null. A null response leaves msg unchanged and also
                // returns null.
                msg = result.msg;
                if (result.status)
                {
                    return result.data;

                }
                else
                {
                    msg = "未获取到电子面单数量,请重新操作 " + result.msg;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取签名图片
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static string GetSignImage(string billCode)
        {
            string encodeBase64String = null;
            return encodeBase64String;
        }

        /// <summary>
        ///  获取物流轨迹
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static string GetBillRecord(string billCode, DrarelorElecUserInfoEntity drarelorElecUserInfoEntity)
        {
            // Queries a trace straight from TraceInterfaceUrl, without the WebApiUrl envelope or
            // token. The content is Base64 JSON of a Tuple holding billCode and an empty string.
            var webclient = new WebClient();
            string url = TraceInterfaceUrl;
            NameValueCollection data = new System.Collections.Specialized.NameValueCollection();

            string json = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(new Tuple<string, string>(billCode, "")));
            var date = DateTime.Now;
            // The timestamp string is computed once because it is both sent as datetime and
            // included in verify; the two must be identical.
            var currentDatetimeStr = date.ToString(BaseSystemInfo.DateTimeFormat);
            data.Add("style", "json");
            data.Add("func", "mail.trace");
            data.Add("content", json);
            data.Add("partner", drarelorElecUserInfoEntity.Kehuid);
            data.Add("datetime", currentDatetimeStr);
            // verify is the MD5 of Kehuid, datetime, the Base64 content and the account Pwd
            // concatenated in that order, then URL-encoded; changing the order or any part changes
            // the value.
            data.Add("verify", HttpUtility.UrlEncode(SecretUtil.md5(drarelorElecUserInfoEntity.Kehuid + currentDatetimeStr + json + drarelorElecUserInfoEntity.Pwd)));
            // UploadValues posts the collection as a form and throws on transport or HTTP errors,
            // which this method does not catch; the body is returned as raw UTF-8 text without
            // parsing.
            byte[] btResult = webclient.UploadValues(url, data);
            string responseData = Encoding.UTF8.GetString(btResult);
            return responseData;
        }

        /// <summary>
        /// 获取客户订单平台
        /// </summary>
        /// <param name="CustomerId">客户Id</param>
        /// <returns></returns>
        public static List<string> GetDrarelorOrdePlatForm(string CustomerId, out string msg)
        {
            msg = "";
            var httpUtil = new HttpUtil();
            var bestUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            // The payload is CustomerId serialized as a JSON string value, with no
            // DrarelorBillRecordData wrapper and no account entity.
            var jsonData = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(CustomerId));


            var parameters = new[]
                                   {
                              new KeyValuePair<string, string>("action", "GetDrarelorOrdePlatForm"),
                              new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                              new KeyValuePair<string, string>("data", jsonData),
                              new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp().ToString()),
                              new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(jsonData)),
                              new KeyValuePair<string, string>("version", "1.0")
                          };

            var httpResult = httpUtil.HttpPostStringSync<StandardResult<string>>(bestUrl, parameters.ToList());

            if (httpResult != null)
            {
                // msg gets the server text whenever a response exists, whether or not status is
                // true.
                msg = httpResult.msg;
            }

            // An empty platform list is treated like a failure and returns null.
            if (httpResult != null && httpResult.status && httpResult.data.Count > 0)
            {
                return httpResult.data;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 查询ZTO订单状态
        /// </summary>
        /// <returns></returns>
        public static string UpdateDrarelorOrdeState(List<DrarelorOrderPrintBillEntity> list_)
        {
            // Only OrderNumber is sent, as the PartnerCode of each LineOrderPrintModel; no other
            // order fields are used.
            var list = new List<LineOrderPrintModel>();
            list_.ForEach(f => list.Add(new LineOrderPrintModel
            {
                PartnerCode = f.OrderNumber
            }));

            var httpUtil = new HttpUtil();
            var bestUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            // As in GetDrarelorOrdePlatForm, the list is encoded without the wrapper or account
            // entity.
            var jsonData = SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(list));


            var parameters = new[]
                           {
                        new KeyValuePair<string, string>("action", "UpdateDrarelorOrdeBillState"),
                        new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
                        new KeyValuePair<string, string>("data", jsonData),
                        new KeyValuePair<string, string>("timeStamp", new DateCheck().GenerateTimeStamp().ToString()),
                        new KeyValuePair<string, string>("sign", BaseSystemInfo.TokenDataSign(jsonData)),
                        new KeyValuePair<string, string>("version", "1.0")
                    };

            var httpResult = httpUtil.HttpPostStringSync<StandardResult<string>>(bestUrl, parameters.ToList());

            // Returns the server message on success and null otherwise; the orders passed in are
            // not modified.
            if (httpResult != null && httpResult.status)
            {
                return httpResult.msg;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Requests waybill numbers for all orders in pages of ten and saves them, reporting
        /// through message boxes and calling method(true) only when at least one row was updated.
        /// Nothing is requested if CheckPrintData rejects any order.
        /// </summary>
        public static void GetDrarelorBillAndBigPenByMultiThread(List<DrarelorOrderPrintBillEntity> drarelorPrintBillEntities, DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, Form frm, ProgressBar progressBar, Action<bool> method)
        {
            if (CheckPrintData(drarelorPrintBillEntities))
            {
                // Each entry is an outer task whose result is an already-completed inner task from
                // a TaskCompletionSource, hence the Result.Result reads below.
                var tasklist = new List<Task<Task<List<DrarelorOrderPrintBillEntity>>>>();

                int pageSum = (int)Math.Ceiling(drarelorPrintBillEntities.Count / (double)10);
                progressBar.Value = 0;
                // Maximum is the order count: 25 orders give Maximum 25 and pages of 10, 10 and 5.
                progressBar.Maximum = drarelorPrintBillEntities.Count;
                if (pageSum > 1)
                {
                    for (var i = 0; i < pageSum; i++)
                    {
                        //电子面单获取
                        List<DrarelorOrderPrintBillEntity> t = drarelorPrintBillEntities.Skip(10 * i).Take(10).ToList();

                        // t is a new list on each iteration, so each closure captures its own
                        // page. BindElecBillByCustomerId runs with TypeId "1" and the flag false;
                        // with at most ten orders it never splits again.
                        var task = Task.Factory.StartNew(() =>
                        {
                            TaskCompletionSource<List<DrarelorOrderPrintBillEntity>> taskCompletionSource = new TaskCompletionSource<List<DrarelorOrderPrintBillEntity>>();
                            taskCompletionSource.SetResult(BindElecBillByCustomerId(t, drarelorElecUserInfoEntity));
                            return taskCompletionSource.Task;
                        });
                        // Reading task.Result waits on the calling thread for the page to finish,
                        // so pages are requested one after another. A page with a null result is
                        // left out of tasklist and the loop moves on to the next page.
                        if (task.Result.Result != null)
                        {
                            // BeginInvoke queues the update on the bar's UI thread; it adds the
                            // number of orders returned for the page.
                            progressBar.BeginInvoke(new Action(() =>
                            {
                                if (progressBar.Value < progressBar.Maximum)
                                {
                                    progressBar.Value = progressBar.Value + task.Result.Result.Count;
                                }
                            }));
                            tasklist.Add(task);
                        }
                    }
                }
                else
                {
                    var task = Task.Factory.StartNew(() =>
                    {
                        TaskCompletionSource<List<DrarelorOrderPrintBillEntity>> taskCompletionSource = new TaskCompletionSource<List<DrarelorOrderPrintBillEntity>>();
                        taskCompletionSource.SetResult(BindElecBillByCustomerId(drarelorPrintBillEntities, drarelorElecUserInfoEntity));
                        return taskCompletionSource.Task;
                    });
                    if (task.Result.Result != null)
                    {
                        progressBar.BeginInvoke(new Action(() =>
                        {
                            if (progressBar.Value < progressBar.Maximum)
                            {
                                progressBar.Value = progressBar.Value + task.Result.Result.Count;
                            }
                        }));
                        tasklist.Add(task);
                    }
                }

                // All pages are written in one pass after every request has finished; the sum is
                // the row count reported by UpdateBillCodeAndBigPen for each page.
                var result = tasklist.Sum(item => UpdateBillCodeAndBigPen(item.Result.Result));
                if (result > 0)
                {
                    MessageUtil.ShowTips("获取成功" + result + "条电子面单。");
                    // method is only ever called with true; on failure it is not called at all.
                    method.Invoke(true);
                }
                else
                {
                    MessageUtil.ShowError("获取失败,建议重新获取，一次性不要太多，建议不超过100条");
                }

            }
        }

        /// <summary>
        /// 更新单号和大头笔
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static int UpdateBillCodeAndBigPen(List<DrarelorOrderPrintBillEntity> list)
        {
            // Writes BigPen, OrderNumber, BillCode and a fresh ModifiedOn to each order's row,
            // located by Id. It returns the sum of the counts SetProperty reports, so an order
            // whose row is not found adds nothing.
            int row = 0;
            DrarelorOrderPrintBillManager drarelorOrderPrintBillManager = new DrarelorOrderPrintBillManager(DBConHelper.DbHelper);
            foreach (var item in list)
            {
                List<KeyValuePair<string, object>> propertyList = new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldBigPen, item.BigPen),
                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldOrderNumber, item.OrderNumber),
                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldBillCode, item.BillCode),
                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldModifiedOn, DateTime.Now),
                    };
                List<KeyValuePair<string, object>> columns = new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldId, item.Id)
                    };
                var result = drarelorOrderPrintBillManager.SetProperty(columns, propertyList);
                row = row + result;
            }
            return row;
        }


        /// <summary>
        /// Same flow as GetDrarelorBillAndBigPenByMultiThread, but it passes TypeId and
        /// isBillCodeNullRequest through. It also saves print data and hands every saved order to
        /// the callback.
        /// </summary>
        public static void GetDrarelorBillAndBigPenAndSetDataByMultiThread(List<DrarelorOrderPrintBillEntity> drarelorPrintBillEntities, DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, Form frm, ProgressBar progressBar, Action<List<DrarelorOrderPrintBillEntity>> method, string ExpressName, string templeName, string templeId, DateTime CreateO, AlertControl alertElecUserInfo, string Businessesid, bool isAddOrUpdate = true, string TypeId = "1", string typeName = "电子面单", bool isBillCodeNullRequest = false)
        {
            if (CheckPrintData(drarelorPrintBillEntities))
            {
                // The paging, blocking waits and progress updates follow
                // GetDrarelorBillAndBigPenByMultiThread; only the request arguments and the save
                // step differ.
                var tasklist = new List<Task<Task<List<DrarelorOrderPrintBillEntity>>>>();

                int pageSum = (int)Math.Ceiling(drarelorPrintBillEntities.Count / (double)10);
                progressBar.Value = 0;
                progressBar.Maximum = drarelorPrintBillEntities.Count;
                if (pageSum > 1)
                {
                    for (var i = 0; i < pageSum; i++)
                    {
                        //电子面单获取
                        List<DrarelorOrderPrintBillEntity> t = drarelorPrintBillEntities.Skip(10 * i).Take(10).ToList();

                        var task = Task.Factory.StartNew(() =>
                        {
                            TaskCompletionSource<List<DrarelorOrderPrintBillEntity>> taskCompletionSource = new TaskCompletionSource<List<DrarelorOrderPrintBillEntity>>();
                            // TypeId and isBillCodeNullRequest are passed through here, so with
                            // the flag set, orders that already have BigPen and BillCode are not
                            // sent again.
                            taskCompletionSource.SetResult(BindElecBillByCustomerId(t, drarelorElecUserInfoEntity, TypeId, isBillCodeNullRequest));
                            return taskCompletionSource.Task;
                        });
                        if (task.Result.Result != null)
                        {
                            progressBar.BeginInvoke(new Action(() =>
                            {
                                if (progressBar.Value < progressBar.Maximum)
                                {
                                    progressBar.Value = progressBar.Value + task.Result.Result.Count;
                                }
                            }));
                            tasklist.Add(task);
                        }
                    }
                }
                else
                {
                    var task = Task.Factory.StartNew(() =>
                    {
                        TaskCompletionSource<List<DrarelorOrderPrintBillEntity>> taskCompletionSource = new TaskCompletionSource<List<DrarelorOrderPrintBillEntity>>();
                        taskCompletionSource.SetResult(BindElecBillByCustomerId(drarelorPrintBillEntities, drarelorElecUserInfoEntity, TypeId, isBillCodeNullRequest));
                        return taskCompletionSource.Task;
                    });
                    if (task.Result.Result != null)
                    {
                        progressBar.BeginInvoke(new Action(() =>
                        {
                            if (progressBar.Value < progressBar.Maximum)
                            {
                                progressBar.Value = progressBar.Value + task.Result.Result.Count;
                            }
                        }));
                        tasklist.Add(task);
                    }
                }
                // outList is filled by UpdateBillCodeAndBigPenAndSetData across all pages and
                // handed to method afterwards.
                var outList = new List<DrarelorOrderPrintBillEntity>();

                // Each page's orders are saved in turn into the shared outList; CreateO is passed
                // on as CreateOn.
                var result = tasklist.Sum(item => UpdateBillCodeAndBigPenAndSetData(item.Result.Result, ExpressName, templeName, templeId, CreateO, outList, Businessesid, isAddOrUpdate, typeName));


                if (result > 0)
                {
                    // The outcome is shown through the alert control on frm, using typeName; the
                    // callback runs only when at least one row was counted.
                    alertElecUserInfo.Show(frm, AppMessage.MSG0000, "获取成功" + result + "条" + typeName + "");
                    method.Invoke(outList);

                }
                else
                {
                    alertElecUserInfo.Show(frm, AppMessage.MSG0000, "获取失败,建议重新获取，一次性不要太多，建议不超过100条");
                }
            }
        }

        /// <summary>
        /// 更新单号和大头笔,面单信息
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static int UpdateBillCodeAndBigPenAndSetData(List<DrarelorOrderPrintBillEntity> list, string ExpressName, string templeName, string templeId, DateTime CreateOn, List<DrarelorOrderPrintBillEntity> outList, string Businessesid, bool isAddOrUpdate = true, string typeName = "电子面单")
        {
            // Saves each order by updating its row when isAddOrUpdate is true, or by inserting it
            // otherwise. Every order is added to outList whatever the outcome, and the method
            // returns the total of updated or inserted rows.
            int row = 0;
            DrarelorOrderPrintBillManager drarelorOrderPrintBillManager = new DrarelorOrderPrintBillManager(DBConHelper.DbHelper);
            foreach (var item in list)
            {
                int result = 0;
                if (isAddOrUpdate)
                {
                    // SendDate is set on the entity as well as in the row, so orders passed on
                    // through outList carry the same text timestamp.
                    item.SendDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // The row gets a fixed print-status text, the BillCode and typeName in
                    // CreateSite, which replaces the OrderNumber Request put there in memory.
                    // BigPen is not written on this path.
                    List<KeyValuePair<string, object>> propertyList = new List<KeyValuePair<string, object>>
                    {

                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldOrderNumber, item.OrderNumber),
                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldPrintStatus, "已打印,未发货"),
                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldBillCode, item.BillCode),
                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldCreateSite,typeName),
                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldModifiedOn, DateTime.Now),
                       new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldSendDate, item.SendDate),
                    };
                    List<KeyValuePair<string, object>> columns = new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>(DrarelorOrderPrintBillEntity.FieldId, item.Id)
                    };
                    result = drarelorOrderPrintBillManager.SetProperty(columns, propertyList);
                }
                else
                {
                    // On the insert path each order counts as one row without checking the result
                    // of Add.
                    drarelorOrderPrintBillManager.Add(item, true, false);
                    result = 1;
                }

                // Added even when SetProperty reported 0 rows, so outList can be longer than the
                // returned count.
                outList.Add(item);
                row = row + result;
            }

            return row;
        }

        /// <summary>
        /// 检查发件人，收件人信息是否完整
        /// </summary>
        /// <param name="drarelorPrintBillEntities">订单信息集</param>
        /// <returns>验证结果true/false</returns>
        public static bool CheckPrintData(List<DrarelorOrderPrintBillEntity> drarelorPrintBillEntities)
        {
            //错误处理
            List<object> errorList = new List<object>();

            //打印面单数据验证
            foreach (var item in drarelorPrintBillEntities)
            {
                // Checks run in a fixed order and continue after the first failure, so each order
                // reports at most one problem; an order missing both sender name and phone reports
                // only the name.
                if (string.IsNullOrEmpty(item.SendMan))
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "发件人姓名必填"));
                    continue;
                }
                if (string.IsNullOrEmpty(item.SendPhone))
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "发件人电话必填"));
                    continue;
                }
                // Phone numbers longer than 30 characters are rejected; exactly 30 passes. The
                // receiver phone below uses the same limit.
                if (!string.IsNullOrEmpty(item.SendPhone) && item.SendPhone.Length > 30)
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "发件人电话太长了"));
                    continue;
                }
                if (string.IsNullOrEmpty(item.SendProvince))
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "发件人省份必填"));
                    continue;
                }
                if (string.IsNullOrEmpty(item.SendCity))
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "发件人城市必填"));
                    continue;
                }
                if (string.IsNullOrEmpty(item.SendCounty))
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "发件人区县必填"));
                    continue;
                }
                if (string.IsNullOrEmpty(item.SendAddress))
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "发件人详细地址必填"));
                    continue;
                }

                if (string.IsNullOrEmpty(item.ReceiveMan))
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "收件人姓名必填"));
                    continue;
                }
                if (string.IsNullOrEmpty(item.ReceivePhone))
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "收件人电话必填"));
                    continue;
                }
                if (!string.IsNullOrEmpty(item.ReceivePhone) && item.ReceivePhone.Length > 30)
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "收件人电话太长了"));
                    continue;
                }

                if (string.IsNullOrEmpty(item.ReceiveProvince))
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "收件人省份必填"));
                    continue;
                }
                if (string.IsNullOrEmpty(item.ReceiveCity))
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "收件人城市必填"));
                    continue;
                }
                if (string.IsNullOrEmpty(item.ReceiveCounty))
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "收件人区县必填"));
                    continue;
                }
                // Error tuples use OrderNumber, which may still be empty here because missing
                // numbers are assigned later in BindElecBillByCustomerId.
                if (string.IsNullOrEmpty(item.ReceiveAddress))
                {
                    errorList.Add(new Tuple<string, string>(item.OrderNumber, "收件人详细地址必填"));
                    continue;
                }
            }

            //请求错误集合不为空时，显示错误集合
            if (errorList.Any())
            {
                var frmImh = new FrmImportError { errorList = errorList };
                frmImh.ShowDialog();
                return false;
            }

            return true;
        }
    }
}
