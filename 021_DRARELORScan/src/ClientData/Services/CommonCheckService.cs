/*
 * Sends parcel checks and truck/car-sign lookups to a remote check service over HTTP, and turns
 * the replies into client result models. Every call gets a client from the injected factory,
 * builds an Authorization header from that client's token, and posts to or gets from a path under
 * the client's service address. The two comprehensive-check methods share a static timeout flag
 * and timestamp. After any exception they refuse network calls for PeriodMilliSeconds and return
 * offline results instead. The lookup methods catch every exception, log it, and return an empty
 * object or null, so callers never see an exception from them.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Api;
using DRARELOR.Scan.ClientData.Models.CommonCheck;
using DRARELOR.Scan.ClientData.Models.Req;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Services;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.Remoting;

namespace DRARELOR.Scan.ClientData.Services
{
    /// <summary>
    /// 通用检查Api服务
    /// </summary>
    public class CommonCheckService : ICommonCheckService
    {
        /// <summary>
        /// Supplies the client objects. CheckCarSign uses GetCoreClient and every other call uses
        /// GetClient, so they can hit different service addresses and tokens.
        /// </summary>
        private IServiceFactory _Factory;
        /// <summary>
        /// 间隔时长请求
        /// </summary>
        private static DateTime NextRetryTime = DateTime.MinValue;
        /// <summary>
        /// 请求是否超时
        /// </summary>
        private static bool RequestIsTimeOut = false;

        /// <summary>
        /// 间隔检查周期
        /// </summary>
        public int PeriodMilliSeconds { get; set; } = 5_000;

        /// <summary>
        /// Setting ServicePointManager.DefaultConnectionLimit changes the limit for the whole
        /// process. It is set again each time an instance is built.
        /// </summary>
        public CommonCheckService(IServiceFactory fact)
        {
            //设置全局最大连接数
            System.Net.ServicePointManager.DefaultConnectionLimit = 1024;
            _Factory = fact;
        }

        /// <summary>
        /// 综合检查，单条
        /// </summary>
        /// <param name="reqestItem">综合检查项</param>
        public CommonCheckResponseModel ComprehensiveCheck_One(ZTCommonCheckModel reqestItem)
        {
            // The explicit 600 makes this call bind to the two-argument overload rather than to
            // itself, and it passes the same timeout that the batch method uses.
            return this.ComprehensiveCheck_One(reqestItem, 600);
        }

        /// <summary>
        /// 综合检查，单条,打日志时长
        /// </summary>
        /// <param name="reqestItem">综合检查项</param>
        /// <param name="TimeOut">超时时间（毫秒）</param>
        public CommonCheckResponseModel ComprehensiveCheck_One(ZTCommonCheckModel reqestItem, int TimeOut = 600)
        {
            // This object is returned only from the catch block. Every other path builds its own
            // result.
            CommonCheckResponseModel response = new CommonCheckResponseModel();
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            try
            {
                // RequestIsTimeOut and NextRetryTime are static, so one failure in any instance
                // throttles all instances. For example, if a failure happens at t=0 and a call
                // comes at t=3000 ms, 3000 is below 5000, so the call gets an offline result. A
                // call at t=6000 passes the check and tries the network again.
                if (RequestIsTimeOut)
                {
                    var currentTime = DateTime.Now - NextRetryTime;
                    if (currentTime.TotalMilliseconds < this.PeriodMilliSeconds)
                    {
                        // InterfaceError is set here and in the catch block, but not on the
                        // empty-reply paths below. This lets callers tell a throttled or failed
                        // call from an empty answer.
                        var data = new CommonCheckResponseModel() { ResultKind = ResultKinds.OfflineType, InterfaceError = true, Msg = "检查异常，网络请求超时" };
                        XTrace.WriteLine(data.Msg + "  -->" + JsonNetHelper.SerializeObject(reqestItem));
                        return data;
                    }
                }
                // The flag is cleared before the request is sent. Only a new exception sets it
                // again; an empty or unparseable reply does not.
                RequestIsTimeOut = false;

                // The endpoint takes a list, so the single item is wrapped in a one-element list.
                // Only the first element of the reply is used.
                var req = new List<ZTCommonCheckModel>();
                req.Add(reqestItem);
                var fact = _Factory;
                var client = fact.GetClient();
                var service = client.GetService();
                var headers = new Dictionary<string, string> { ["Authorization"] = "SCAN-CLIENT " + client.Token };
                // Whether TimeOut is treated as milliseconds depends on HttpWebRequestHelper.Post.
                // This method only passes the value through.
                string str = HttpWebRequestHelper.Post($"{service.Address}/checkApi/comprehensiveCheck", headers, req, TimeOut);
                if (str.IsNull())
                {
                    return new CommonCheckResponseModel() { ResultKind = ResultKinds.OfflineType, Msg = "获取检查结果为空" };
                }
                var data2 = JsonNetHelper.DeserializeObject<BaseCloudResponse<List<ZTCommonCheckRespModel>>>(str);
                if (data2.IsNull() || data2.Data.IsNull() || data2.Data.Count == 0)
                {
                    return new CommonCheckResponseModel() { ResultKind = ResultKinds.OfflineType, Msg = "检查异常" };
                }
                // The elapsed time is logged only on the success path, together with the item's
                // Code and the raw reply.
                stopWatch.Stop();
                var ss = stopWatch.ElapsedMilliseconds;
                XTrace.WriteLine($"单条->时长：{ss},req：{reqestItem.Code} --res:{str}");
                var re = data2.Data.First();

                return parse(re);
            }
            catch (Exception ex)
            {
                // Any exception counts as a timeout, including one from deserializing or from the
                // factory. It starts the throttle window measured from now.
                RequestIsTimeOut = true;
                NextRetryTime = DateTime.Now;
                XTrace.WriteException(ex);
                response.InterfaceError = true;
                response.ResultKind = ResultKinds.OfflineType;
                response.Msg = ex.Message;
            }
            return response;
        }

        /// <summary>
        /// 综合检查-多条
        /// </summary>
        /// <param name="req">综合检查项</param>
        public IList<CommonCheckResponseModel> ComprehensiveCheck_Mult(ZTCommonCheckModel[] req)
        {
            // Unlike the single-item method, a successful reply is parsed item by item in the
            // server's order. The result list can therefore differ in length or order from req.
            // The failure paths always return one offline entry per request item.
            var response_items = new List<CommonCheckResponseModel>();
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            try
            {
                if (RequestIsTimeOut)
                {
                    var currentTime = DateTime.Now - NextRetryTime;
                    if (currentTime.TotalMilliseconds < this.PeriodMilliSeconds)
                    {
                        string errMsg = "检查异常，网络请求超时";
                        XTrace.WriteLine(errMsg + "  -->" + JsonNetHelper.SerializeObject(req));
                        // When throttled, each request item gets an offline result carrying its Id
                        // and the timeout message. These entries do not set InterfaceError.
                        return this.ConvertResponse(req, errMsg);
                    }
                }
                // Clearing the flag here has the same effect as in the single-item method: the
                // next exception from either method reopens the window.
                RequestIsTimeOut = false;

                var fact = _Factory;
                var client = fact.GetClient();
                var service = client.GetService();
                var headers = new Dictionary<string, string> { ["Authorization"] = "SCAN-CLIENT " + client.Token };
                // The timeout here is fixed and cannot be changed by the caller.
                string str = HttpWebRequestHelper.Post($"{service.Address}/checkApi/comprehensiveCheck", headers, req.ToList(), 600);//超时时间为600
                if (str.IsNull())
                {
                    string errMsg = "获取检查结果为空";
                    XTrace.WriteLine(errMsg + "  >>" + JsonNetHelper.SerializeObject(req));
                    return this.ConvertResponse(req, errMsg);
                }
                var data2 = JsonNetHelper.DeserializeObject<BaseCloudResponse<List<ZTCommonCheckRespModel>>>(str);
                if (data2.IsNull() || data2.Data.IsNull() || data2.Data.Count == 0)
                {
                    string errMsg = "检查异常";
                    XTrace.WriteLine(errMsg + "  >>" + JsonNetHelper.SerializeObject(req));
                    return this.ConvertResponse(req, errMsg);
                }

                // Each reply entry keeps the server-supplied id through parse. Matching results
                // back to request items therefore relies on those ids, not on position.
                foreach (var res in data2.Data)
                {
                    var response_item = parse(res);
                    response_items.Add(response_item);
                }
                stopWatch.Stop();
                XTrace.WriteLine($"时长：{stopWatch.ElapsedMilliseconds}");
                return response_items;
            }
            catch (Exception ex)
            {
                RequestIsTimeOut = true;
                NextRetryTime = DateTime.Now;
                XTrace.WriteException(ex);
                string errMsg = ex.Message;
                // The whole request array is logged as JSON alongside the exception message.
                XTrace.WriteLine(errMsg + "  面单>>" + JsonNetHelper.SerializeObject(req));
                return this.ConvertResponse(req, errMsg);
            }
        }

        /// <summary>
        /// Maps one server entry to a client result. It keeps the id, the message and the voice,
        /// and narrows the server's result kinds to UploadPassType, BloodRedType, PassType or
        /// OfflineType.
        /// </summary>
        private CommonCheckResponseModel parse(ZTCommonCheckRespModel res)
        {
            var response_item = new CommonCheckResponseModel() { Id = res.id };
            // An empty result string gives an offline result with a fixed message, and the
            // server's message and voice are dropped.
            if (StringHelper.IsNullOrEmpty(res.result))
            {
                response_item.ResultKind = ResultKinds.OfflineType;
                response_item.Msg = "检查结果返回为空";
                return response_item;
            }

            response_item.Msg = res.message;
            response_item.Voice = res.voice;
            // OfflineType is passed as the fallback value. A result that converts to
            // SortingKillPassType is reported as PassType. TruckPassType and any unlisted kind are
            // reported as OfflineType.
            switch (CommonTools.ToEnum<ResultKinds>(res.result, ResultKinds.OfflineType))
            {
                case ResultKinds.UploadPassType:
                    response_item.ResultKind = ResultKinds.UploadPassType;
                    break;
                case ResultKinds.BloodRedType:
                    response_item.ResultKind = ResultKinds.BloodRedType;
                    break;
                case ResultKinds.PassType:
                case ResultKinds.SortingKillPassType:
                    //分拣在线放行也认为放行
                    response_item.ResultKind = ResultKinds.PassType;
                    break;
                case ResultKinds.OfflineType:
                case ResultKinds.TruckPassType:
                default:
                    response_item.ResultKind = ResultKinds.OfflineType;
                    break;
            }
            return response_item;
        }

        /// <summary>
        /// 为每个检查项生成离线结果
        /// </summary>
        private List<CommonCheckResponseModel> ConvertResponse(ZTCommonCheckModel[] req, string message)
        {
            var response_items = new List<CommonCheckResponseModel>();
            foreach (var checkModel in req)
            {
                var response_item = new CommonCheckResponseModel
                {
                    Id = checkModel.Id,
                    ResultKind = ResultKinds.OfflineType,
                    Msg = message,
                };
                response_items.Add(response_item);
            }
            return response_items;
        }

        /// <summary>
        /// Asks the core client's service about a car sign and returns the server's reply when it
        /// is not null.
        /// </summary>
        public CarSignResponse CheckCarSign(string carsign)
        {
            // The defaults are Data = true and an empty Message. A null reply or any exception
            // therefore returns this default object rather than a negative answer.
            CarSignResponse obj = new CarSignResponse();
            obj.Data = true;
            obj.Message = "";
            try
            {
                var fact = _Factory;
                var client = fact.GetCoreClient();
                var service = client.GetService();
                var headers = new Dictionary<string, string> { ["Authorization"] = "SCAN-CLIENT " + client.Token };
                // The car sign is put into the query string as given. The timeout argument is
                // 5000.
                var response = DRARELOR.Scan.ClientData.Common.HttpWebRequestHelper.Get<CarSignResponse>($"{service.Address}/api/CarSignApi/GetCarSignInfo?carsign={carsign}", headers, 5000);
                if (response.IsNotNull())
                {
                    obj = response;
                }

            }
            catch (Exception ex)
            {
                XTrace.WriteLine($"GetCarSignInfo异常,{ex}");
            }
            return obj;

        }

        /// <summary>
        /// 最新车签集合接口
        /// </summary>
        /// <param name="carSign">车签号</param>
        public CarSignWeightVO GetSignInfo(string carSign)
        {
            // The empty object returned on a null input, a null reply or an exception has the
            // model's default flags.
            var carSignInfo = new CarSignWeightVO();
            try
            {
                // The outer try also covers GetClient. The inner try covers only the request, and
                // its failures are logged as text rather than through WriteException.
                if (carSign.IsNull()) return carSignInfo;

                var fact = _Factory;
                var client = fact.GetClient();

                try
                {
                    var service = client.GetService();
                    var headers = new Dictionary<string, string> { ["Authorization"] = "SCAN-CLIENT " + client.Token };
                    var response = HttpWebRequestHelper.Get<BaseCloudResponse<string>>($"{service.Address}/api/CarSignApi/QueryCarSignCP?carSign={carSign}", headers, 5000);
                    if (response.IsNotNull()
                        && response.Data.IsNotNull())
                    {
                        // On success a new object is built with the reply's string data as
                        // parseText, and both isSuccess and isSingle are set.
                        return new CarSignWeightVO()
                        {
                            isSuccess = true,
                            isSingle = true,
                            parseText = response.Data
                        };
                    }

                }
                catch (Exception ex)
                {
                    XTrace.WriteLine($"GetSignInfo车签集合信息{ex}");
                }

                return carSignInfo;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);

            }

            return carSignInfo;
        }
        /// <summary>
        /// 获取车辆重量信息
        /// </summary>
        /// <param name="truckWeightParam">车辆重量查询参数</param>
        public CarTruckAssessmentVO GetSignInfoV3(QueryCarWeightParam truckWeightParam)
        {
            // If the request fails or the reply has no Data, this default model is returned, so
            // callers get an object rather than null.
            var carSignInfo = new CarTruckAssessmentVO();
            try
            {
                if (truckWeightParam.IsNull()) return carSignInfo;

                var fact = _Factory;
                var client = fact.GetClient();

                try
                {
                    var service = client.GetService();
                    var headers = new Dictionary<string, string> { ["Authorization"] = "SCAN-CLIENT " + client.Token };
                    // The query parameters are serialized to a JSON string before posting. The
                    // server's Data object is returned directly, not copied into carSignInfo.
                    var response = HttpWebRequestHelper.Post<BaseCloudResponse<CarTruckAssessmentVO>>($"{service.Address}/api/CarSignApi/QueryCarWeightInfo", headers, JsonNetHelper.SerializeObject(truckWeightParam), 5000);
                    if (response.IsNotNull()
                        && response.Data.IsNotNull())
                    {
                        return response.Data;
                    }

                }
                catch (Exception ex)
                {
                    XTrace.WriteLine($"QueryCarWeightInfo车签集合信息{ex}");
                }

                return carSignInfo;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);

            }

            return carSignInfo;
        }

        /// <summary>
        /// 最新车签集合接口
        /// </summary>
        /// <param name="carSigns">车签号集合</param>
        public CarSignWeightVO GetSignInfo(List<string> carSigns)
        {
            // Returns the server's combined object for several car signs, marked with isSuccess =
            // true. Any failure returns an empty object instead.
            var carSignInfo = new CarSignWeightVO();
            try
            {
                if (carSigns.IsNull()) return carSignInfo;

                var fact = _Factory;
                var client = fact.GetClient();

                try
                {

                    // The signs are joined with commas and appended right after the '?'. For
                    // example, ["A","B"] gives "...QueryCarSignCPByFlow?A,B". An empty list gives
                    // a bare '?'.
                    var carSignList = string.Join(",", carSigns);


                    var service = client.GetService();
                    var headers = new Dictionary<string, string> { ["Authorization"] = "SCAN-CLIENT " + client.Token };
                    var response = HttpWebRequestHelper.Get<BaseCloudResponse<CarSignWeightVO>>($"{service.Address}/api/CarSignApi/QueryCarSignCPByFlow?" + carSignList, headers, 5000);
                    if (response.IsNull()
                        || response.Data.IsNull())
                    {
                        return carSignInfo;
                    }
                    // isSuccess is set on the object returned by the server, so its other fields
                    // are whatever the reply carried.
                    carSignInfo = response.Data;
                    carSignInfo.isSuccess = true;


                }
                catch (Exception ex)
                {
                    XTrace.WriteLine($"GetSignInfo车签集合信息{ex}");
                }

                return carSignInfo;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);

            }

            return carSignInfo;
        }

        /// <summary>
        /// 获取车次集装箱信息
        /// </summary>
        /// <param name="tailCode">车次单号：TK0000645459(注意，不是车签号)</param>
        /// <param name="nextSiteCode">下一站站点CODE： 518206301</param>
        public TruckScanBillVO GetTruckBatch(string tailCode, string nextSiteCode)
        {
            // Returns null when either argument is null, when the reply or its result is null, or
            // on any exception. Callers must check for null.
            try
            {
                if (tailCode.IsNull() || nextSiteCode.IsNull()) return null;

                var fact = _Factory;
                var client = fact.GetClient();
                try
                {
                    // The anonymous object is serialized with property names billCode and
                    // nextSiteCode, so the train number goes out as billCode.
                    var para = new
                    {
                        billCode = tailCode,
                        nextSiteCode = nextSiteCode,
                    };
                    var json = JsonNetHelper.SerializeObject(para);

                    var service = client.GetService();
                    var headers = new Dictionary<string, string> { ["Authorization"] = "SCAN-CLIENT " + client.Token };
                    // This call and GetWarmLayerCode use paths under /client-data/checkApi/ and
                    // read a VenusBaseModel's result field. The other calls read a
                    // BaseCloudResponse's Data field.
                    var newRst = HttpWebRequestHelper.Post<VenusBaseModel<TruckScanBillVO>>($"{service.Address}/client-data/checkApi/queryForStandaloneModule", headers, json, 5000);
                    // The whole reply is logged, including when it is null.
                    XTrace.WriteLine("查车次集装箱信息:tailCode=" + tailCode + ",nextSiteCode=" + nextSiteCode + ",返回值：" + JsonNetHelper.SerializeObject(newRst));
                    if (newRst.IsNotNull()
                        && newRst.result.IsNotNull())
                    {
                        var result = newRst.result;
                        // The request's train number is written onto the returned model, so
                        // callers can read which train the batch belongs to.
                        result.tailCode = tailCode;
                        return result;
                    }

                }
                catch (Exception ex)
                {
                    XTrace.WriteLine($"查车次集装箱信息.ex={ex}");
                }

                return null;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

            return null;
        }
        /// <summary>
        /// 查询暖垫层号
        /// </summary>
        /// <param name="billCode">运单号</param>
        public string GetWarmLayerCode(string billCode)
        {
            // Returns the server's result string, or null when billCode is null, when the reply is
            // empty, or on any exception.
            try
            {
                if (billCode.IsNull()) return null;

                var fact = _Factory;
                var client = fact.GetClient();
                try
                {

                    var service = client.GetService();
                    var headers = new Dictionary<string, string> { ["Authorization"] = "SCAN-CLIENT " + client.Token };
                    // Only the query value is trimmed. The log line below records the untrimmed
                    // billCode. The timeout argument is 500, far shorter than the 5000 used by the
                    // other lookups.
                    var newRst = HttpWebRequestHelper.Get<VenusBaseModel<string>>($"{service.Address}/client-data/checkApi/getPackageBatch?slipCode="+ billCode.Trim(), headers,500);
                    XTrace.WriteLine("查暖垫层号信息:billCode=" + billCode + ",返回值：" + JsonNetHelper.SerializeObject(newRst));
                    if (newRst.IsNotNull()
                        && newRst.result.IsNotNull())
                    {
                        // A non-null result is returned as is, and an empty string counts as a
                        // result.
                        return newRst.result;
                    }

                }
                catch (Exception ex)
                {
                    XTrace.WriteLine($"查暖垫层号信息.ex={ex}");
                }

                return null;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

            return null;
        }
    }

}
