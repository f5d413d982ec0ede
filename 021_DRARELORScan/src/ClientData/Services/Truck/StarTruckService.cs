/*
 * Wraps the remote calls behind a truck handover workflow at sorting sites. Four methods read
 * delivery directions over plain HTTP, and five go through the core client's Invoke for truck
 * lines, batch lookup by code, task creation, task completion and a per-line flag. The HTTP
 * methods build each URL from the address of Factory.GetClient().GetService(), send the client's
 * token as a Bearer header, and unwrap the result field of a VenusBaseModel envelope. Failures are
 * logged with XTrace and usually end in a null or false return, in several paths after an
 * MBOX.Show prompt. An ApiException with code 600 from the core client, raised directly or wrapped
 * in an AggregateException, is the downgrade case: callers get a placeholder value marked as
 * degraded, or, for task completion, a fresh ApiException(600).
 */
using Newtonsoft.Json;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.Remoting;
using NewLife.Remoting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Services.Truck
{
    /// <summary>
    /// The factory and the fixed list of status codes are set once in the constructor, and every
    /// method asks the factory for a client on each call rather than holding one.
    /// </summary>
    public class StarTruckService
    {
        private IServiceFactory Factory;
        /// <summary>
        /// HTTP server error statuses 500, 502 and 503, which GetTruckByTailCode answers with the
        /// "batch not found" prompt instead of the generic no-record message.
        /// </summary>
        private readonly List<int> ServerErrors;
        public StarTruckService(IServiceFactory serviceFactory)
        {
            ServerErrors = new List<int> { 500, 502, 503 };

            Factory = serviceFactory;
        }

        /// <summary>
        /// 根据分拣线查询路由方向
        /// </summary>
        /// <param name="siteCode"></param>
        /// <returns></returns>
        public List<DeliverSiteLineVO> GetDeliveriesFromSortLine(string siteCode)
        {
            try
            {
                // The client supplies the bearer token, and through GetService it also supplies
                // the base address; both are read at the time of the call.
                var client = Factory.GetClient();
                var serviceClient = client.GetService();
                var header = new Dictionary<string, string>
                {
                    {"Authorization", "Bearer " + client.Token}
                };
                // The site code is appended after the trailing slash, so siteCode "S01" requests
                // {Address}/autoSorting/v1/sort/deliverDirectionCache/S01; the empty second
                // argument is passed to the helper as it is.
                var result =
                    HttpWebRequestHelper.Get<VenusBaseModel<List<DeliverSiteLineVO>>>(
                         string.Format("{0}/autoSorting/v1/sort/deliverDirectionCache/", serviceClient.Address) + siteCode, "", header);
                XTrace.WriteLine("GetDeliveriesFromSortLine  siteCode:" + siteCode + ",result:" + JsonNetHelper.SerializeObject(result));
                // A missing envelope gives null, and an envelope whose result field is null is
                // also returned as null, so callers see the same value in both cases.
                if (result.IsNull())
                    return null;
                return result.result;
            }
            catch (Exception e)
            {
                // Any exception from the request is only logged, and control falls through to the
                // null return below.
                XTrace.WriteLine(string.Format("GetDeliveriesFromSortLine  siteCode:{0},e:{1}", siteCode, e));
            }
            return null;
        }

        /// <summary>
        /// 根据分拣线格口下方向
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public DeliverSiteLineDetailVO GetDeliveriesSortLinePortByCode(SiteTruckDeliverySortReq req)
        {
            // Serialized before the try, so the same JSON text is both posted and written to the
            // log in the success and failure branches.
            var reqStr = JsonNetHelper.SerializeObject(req);
            try
            {
                var client = Factory.GetClient();
                var serviceClient = client.GetService();
                var header = new Dictionary<string, string>
                {
                    {"Authorization", "Bearer " + client.Token}
                };
                // Posts the JSON body to the deliverDirectionCache/bill endpoint; the trailing 650
                // is passed through to the helper unchanged.
                var result = HttpWebRequestHelper.Post<VenusBaseModel<DeliverSiteLineDetailVO>>(
                     string.Format("{0}/autoSorting/v1/sort/deliverDirectionCache/bill", serviceClient.Address),
                    header, reqStr,650);
                XTrace.WriteLine("getSortInfoBySiteAndSkuList  reqStr:" + reqStr + "result:" + JsonNetHelper.SerializeObject(result));
                if (result.IsNull())
                    return null;
                return result.result;
            }
            catch (Exception e)
            {
                XTrace.WriteLine(string.Format("getSortInfoBySiteAndSkuList  req:{0},e:{1}", reqStr, e));
            }
            return null;
        }

        /// <summary>
        /// 根据格口下方向（计划）
        /// </summary>
        /// <param name="siteCode"></param>
        /// <returns></returns>
        public List<DeliverDirectionConfigDto> GetDeliveriesBySite(string siteCode)
        {
            try
            {
                var client = Factory.GetClient();
                var serviceClient = client.GetService();
                var header = new Dictionary<string, string>
                {
                    {"Authorization", "Bearer " + client.Token}
                };
                // Uses the same URL shape as GetDeliveriesFromSortLine but targets
                // deliverDirection instead of deliverDirectionCache, e.g. siteCode "S01" gives
                // {Address}/autoSorting/v1/sort/deliverDirection/S01.
                var result =
                    HttpWebRequestHelper.Get<VenusBaseModel<List<DeliverDirectionConfigDto>>>(
                         string.Format("{0}/autoSorting/v1/sort/deliverDirection/", serviceClient.Address) + siteCode, "", header);
                XTrace.WriteLine("GetDeliveriesFromSortLine  siteCode:" + siteCode + ",result:" + JsonNetHelper.SerializeObject(result));
                if (result.IsNull())
                    return null;
                return result.result;
            }
            catch (Exception e)
            {
                XTrace.WriteLine(string.Format("GetDeliveriesFromSortLine  siteCode:{0},e:{1}", siteCode, e));
            }
            return null;
        }

        /// <summary>
        /// 根据格口下方向（计划）
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public DeliverDirectionConfigDto GetDeliveryByBillCode(SiteTruckDeliveryReq req)
        {
            var reqStr = JsonNetHelper.SerializeObject(req);
            try
            {
                var client = Factory.GetClient();
                var serviceClient = client.GetService();
                var header = new Dictionary<string, string>
                {
                    {"Authorization", "Bearer " + client.Token}
                };
                // The endpoint answers with a list, even though this method returns a single item.
                var result = HttpWebRequestHelper.Post<VenusBaseModel<List<DeliverDirectionConfigDto>>>(
                     string.Format("{0}/autoSorting/v1/sort/deliverDirection/bill", serviceClient.Address),
                    header, reqStr, 650);
                XTrace.WriteLine("getSortInfoBySiteAndSkuList  reqStr:" + reqStr + "result:" + JsonNetHelper.SerializeObject(result));
                // A null envelope, a null list and an empty list all collapse to null; Count is
                // read only after both null tests pass, because || short-circuits.
                if (result.IsNull() || result.result.IsNull() || result.result.Count == 0)
                    return null;
                // Only the first entry is kept, and any further entries in the list are dropped.
                return result.result.FirstOrDefault();
            }
            catch (Exception e)
            {
                XTrace.WriteLine(string.Format("getSortInfoBySiteAndSkuList  req:{0},e:{1}", reqStr, e));
            }
            return null;
        }


        /// <summary>
        /// 根据订单查询格口支持得路由方向（实际执行）
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public List<SiteTruckLineVO> GetTruckLineBySite(SiteTruckLineReq req)
        {
            try
            {
                // Unlike the HTTP methods above, this goes through the core client, which takes
                // the request object directly and returns the reply typed as
                // List<SiteTruckLineVO>.
                var result = Factory.GetCoreClient().Invoke<List<SiteTruckLineVO>>("/core/v1/work/starTruck/lineInfo", req);
                XTrace.WriteLine("lineInfo转盘线路查询 req:" + JsonNetHelper.SerializeObject(req) + ",result:" + JsonNetHelper.SerializeObject(result));

                // The prompt is shown for a null or empty list, but the value is still returned,
                // so callers must handle both null and an empty list.
                if (result.IsNull() || result.Count == 0)
                    MBOX.Show($"线路无可用车牌", @"温馨提示", false);
                return result;
            }
            catch (ApiException ex)
            {
                XTrace.WriteLine(string.Format("lineInfo 转盘线路查询 req:{0},e:{1}", JsonNetHelper.SerializeObject(req), ex));
                // Code 600 returns a one-element list whose entry has an empty name, id and number
                // and has serverError set, which lets callers tell the degraded case apart from
                // the null failure return.
                if (ex.Code == 600)
                {
                    return new List<SiteTruckLineVO>
                    {
                        new SiteTruckLineVO()
                        {
                            lineName="", lineId=""
                            , lineNumber="",serverError = true
                        }
                    };
                }
                else
                {
                    MBOX.Show($"转盘线路查询错误：" + ex.Message + "," + "请联系管理员", @"温馨提示", false);
                }
            }
            catch (TaskCanceledException te)
            {
                // A TaskCanceledException is logged with its stack trace and prompted, and the
                // method then returns null.
                XTrace.WriteException(te);
                MBOX.Show($"转盘线路查询错误：" + te.Message + "," + "请联系管理员", @"温馨提示", false);
            }
            catch (AggregateException aex)
            {
                XTrace.WriteLine(string.Format("lineInfo转盘线路查询 req:{0},e:{1}", JsonNetHelper.SerializeObject(req), aex));
                // GetApiException pulls the ApiException out of an aggregate; if there is none,
                // a system error message is shown and the method returns null.
                var ex = aex.GetApiException();
                if (ex.IsNotNull())
                {
                    // The inner exception's code is handled as in the direct ApiException catch,
                    // so code 600 again yields the serverError placeholder.
                    if (ex.Code == 600)
                    {
                        return new List<SiteTruckLineVO>
                        {
                            new SiteTruckLineVO()
                            {
                                lineName="", lineId=""
                                , lineNumber="",serverError = true
                            }
                        };
                    }
                    else
                    {
                        MBOX.Show($"转盘线路查询错误：" + ex.Message + "," + "请联系管理员", @"温馨提示", false);
                    }
                }
                else
                {
                    MBOX.Show($"转盘线路查询系统错误," + aex.Message + ",请联系管理员", @"温馨提示", false);
                }
            }
            catch (Exception e)
            {
                // Any other exception is logged and prompted, then falls through to null.
                XTrace.WriteLine(string.Format("lineInfo转盘线路查询 req:{0},e:{1}", JsonNetHelper.SerializeObject(req), e));
                MBOX.Show($"转盘线路查询系统错误," + e.Message + ",请联系管理员", @"温馨提示", false);
            }

            // Reached after every prompted failure path; only the code-600 branches return a
            // non-null value from a catch.
            return null;
        }

        public SiteTruckScanBillVO GetTruckByTailCode(SiteTruckScanBillReq req)
        {
            try
            {
                // The truck code travels in the query string under the siteCode parameter, with a
                // null body, e.g. truckCode "1234" calls
                // /core/v1/work/starTruck/codeInfo?siteCode=1234.
                var result = Factory.GetCoreClient().Invoke<SiteTruckScanBillVO>("/core/v1/work/starTruck/codeInfo?siteCode=" + req.truckCode, null);
                XTrace.WriteLine("codeInfo 转盘尾号获取批次信息 req:" + JsonNetHelper.SerializeObject(req) + ",result:" + JsonNetHelper.SerializeObject(result));
                // A result with no truckCode counts as no record and triggers the prompt, but the
                // object is still returned.
                if (result.IsNull() || result.truckCode.IsNull())
                    MBOX.Show($"批次编号查询无记录", @"温馨提示", false);
                return result;
            }
            catch (ApiException ex)
            {
                XTrace.WriteLine(string.Format("codeInfo  转盘尾号获取批次信息 req:{0},e:{1}", JsonNetHelper.SerializeObject(req), ex));
                // Codes 500, 502 and 503 give the not-found prompt and a null return. Code 600
                // returns a degraded record that carries the requested truck code and has
                // isDowngrade set. Any other code shows the message of ex.GetTrue().
                if (ServerErrors.Contains(ex.Code))
                {
                    MBOX.Show($"没有找到此转盘批次", @"温馨提示", false);
                }
                else if (ex.Code == 600)
                {
                    return new SiteTruckScanBillVO
                    {
                        truckCode = req.truckCode,
                        isDowngrade = true
                    };
                }
                else
                {
                    MBOX.Show($"批次编号查询无记录：" + ex.GetTrue().Message, @"温馨提示", false);
                }
            }
            catch (AggregateException atex)
            {
                XTrace.WriteLine(string.Format("codeInfo  转盘尾号获取批次信息 req:{0},e:{1}", JsonNetHelper.SerializeObject(req), atex));
                var ex = atex.GetApiException();
                // Unlike the direct ApiException branch, the server-status prompt here appends the
                // exception message; an aggregate with no inner ApiException shows nothing and
                // returns null.
                if (ex.IsNotNull())
                {
                    if (ServerErrors.Contains(ex.Code))
                    {
                        MBOX.Show($"没有找到此转盘批次：" + ex.Message + "," + "请联系管理员", @"温馨提示", false);
                    }
                    else if (ex.Code == 600)
                    {
                        return new SiteTruckScanBillVO
                        {
                            truckCode = req.truckCode,
                            isDowngrade = true
                        };
                    }
                    else
                    {
                        MBOX.Show($"批次编号查询无记录：" + ex.GetTrue().Message, @"温馨提示", false);
                    }
                }
            }
            catch (TaskCanceledException tc)
            {
                XTrace.WriteLine(string.Format("codeInfo  转盘尾号获取批次信息 req:{0},e:{1}", JsonNetHelper.SerializeObject(req), tc));
                // Cancellation gets a retry prompt instead of a contact-the-administrator one.
                MBOX.Show($"请求超时,请重新尝试", @"温馨提示", false);
            }
            catch (Exception e)
            {
                XTrace.WriteLine(string.Format("codeInfo 转盘尾号获取批次信息 req:{0},e:{1}", JsonNetHelper.SerializeObject(req), e));
                MBOX.Show($"系统错误,请联系管理员", @"温馨提示", false);
            }

            return null;
        }
        /// <summary>
        /// 创建转盘交接任务
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public CreateTruckTaskVO CreateTruckTask(CreateTruckTaskReq req)
        {
            try
            {
                // Sends the request to the create action and returns the server's task object.
                var result = Factory.GetCoreClient().Invoke<CreateTruckTaskVO>("/core/v1/work/starTruck/create", req);
                XTrace.WriteLine("create 转盘交接任务创建 req:" + JsonNetHelper.SerializeObject(req) + ",result:" + JsonNetHelper.SerializeObject(result));

                //降级
                if (result.hasDowngrade)
                {
                    // When the server itself reports a downgrade, any carSign it sent is replaced
                    // by "localAuto-" plus a UUID from CommonTools, the same form the code-600
                    // branches below build.
                    result.carSign = "localAuto-" + CommonTools.GenerateUUID();
                }
                return result;
            }
            catch (ApiException ex)
            {
                // On code 600 there is no server object, so a new one is built with a local
                // carSign and hasDowngrade set; callers see the same shape as a downgrade reported
                // by the server.
                if (ex.Code == 600)
                {
                    return new CreateTruckTaskVO
                    {
                        //生成降级值
                        carSign = "localAuto-" + CommonTools.GenerateUUID(),
                        hasDowngrade = true
                    };
                }
                else
                {
                    MBOX.Show($"呼叫转运失败，" + ex.Message, @"温馨提示", false);
                }
                // Logging happens only on the non-600 path, after the prompt, because the 600
                // branch returns first.
                XTrace.WriteLine(string.Format("create  转盘交接任务创建 req:{0},e:{1}", JsonNetHelper.SerializeObject(req), ex));
            }
            catch (AggregateException aex)
            {
                XTrace.WriteLine(string.Format("create  转盘交接任务创建 req:{0},e:{1}", JsonNetHelper.SerializeObject(req), aex));
                var ex = aex.GetApiException();
                // An aggregate with no inner ApiException falls through to the null return without
                // a prompt.
                if (ex.IsNotNull())
                {
                    if (ex.Code == 600)
                    {
                        return new CreateTruckTaskVO
                        {
                            //生成降级值
                            carSign = "localAuto-" + CommonTools.GenerateUUID(),
                            hasDowngrade = true
                        };
                    }
                    else
                    {
                        MBOX.Show($"呼叫转运失败，" + ex.Message, @"温馨提示", false);
                    }
                }
            }
            catch (Exception e)
            {
                // Other exceptions are only logged, so the caller gets null with no prompt.
                XTrace.WriteLine(string.Format("create  转盘交接任务创建 req:{0},e:{1}", JsonNetHelper.SerializeObject(req), e));
            }
            return null;
        }
        /// <summary>
        /// 确认转盘任务已完成
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public bool ConfrimCompletedTruckTask(BillModel req)
        {
            try
            {
                var result = Factory.GetCoreClient().Invoke<bool>("/core/v1/work/starTruck/complete", req);
                XTrace.WriteLine(string.Format("complete req:{0}，result:{1}", JsonNetHelper.SerializeObject(req), result));
                return result;
            }
            catch (ApiException ex)
            {
                if (ex.Code == 600)
                {
                    XTrace.WriteLine(string.Format("complete 降级  req:{0},e:{1}", JsonNetHelper.SerializeObject(req), ex));
                    // The downgrade is surfaced as a new ApiException(600). Because it is thrown
                    // inside a catch block, the other catch blocks of this try do not handle it,
                    // and it reaches the caller.
                    throw new ApiException(600, "ConfrimCompletedTruckTask");
                }
                else
                {
                    MBOX.Show($"确认车辆出场失败，" + ex.Message, @"温馨提示", false);
                }
                // Reached only for non-600 codes, after the prompt; the method then returns false.
                XTrace.WriteLine(string.Format("complete  req:{0},e:{1}", JsonNetHelper.SerializeObject(req), ex));
            }
            catch (TaskCanceledException tx)
            {
                XTrace.WriteException(tx);
                // A cancellation becomes the same ApiException(600) as the downgrade, so callers
                // cannot tell the two apart by code.
                throw new ApiException(600, "ConfrimCompletedTruckTask");
            }
            catch (AggregateException aex)
            {
                XTrace.WriteLine(string.Format("complete  req:{0},e:{1}", JsonNetHelper.SerializeObject(req), aex));
                var ex = aex.GetApiException();
                // An aggregate with a non-600 inner code is prompted and returns false; one with
                // no inner ApiException returns false with no prompt.
                if (ex.IsNotNull())
                {
                    if (ex.Code == 600)
                    {
                        XTrace.WriteLine(string.Format("complete 降级  req:{0},e:{1}", JsonNetHelper.SerializeObject(req), ex));
                        throw new ApiException(600, "ConfrimCompletedTruckTask");
                    }
                    else
                    {
                        MBOX.Show($"确认车辆出场失败，" + ex.Message, @"温馨提示", false);
                    }
                }
            }
            catch (Exception e)
            {
                XTrace.WriteLine(string.Format("complete  req:{0},e:{1}", JsonNetHelper.SerializeObject(req), e));
                // Every other exception also becomes an ApiException with code 600, differing from
                // the other throws only in its message, so callers must catch ApiException around
                // this method.
                throw new ApiException(600, "呼叫失败");
            }
            // Callers receive false both when the server answers false and on the handled non-600
            // failure paths above.
            return false;
        }

        /// <summary>
        /// Returns a per-line flag from the core service and keeps it in the memory cache, keyed by
        /// line number.
        /// </summary>
        public bool SiteNeedOnlyTruckTail(NeedOnlyTruckVO needOnlyTruck)
        {
            // The key is the prefix plus lineNumber, e.g. lineNumber "L01" gives
            // "IsNeedOnlyTruckTailL01". A null argument uses the bare prefix, and so does a null
            // lineNumber, because string concatenation treats null as empty.
            var key = "IsNeedOnlyTruckTail" + (needOnlyTruck.IsNull() ? "" : needOnlyTruck.lineNumber);
            try
            {
                // The nullable read is what lets the IsNotNull check separate a missing entry from
                // a cached false.
                var cacheResult = MemorycacheHelper.GetValue<bool?>(key);
                if (cacheResult.IsNotNull())
                    return cacheResult.Value;

                var result = Factory.GetCoreClient().Invoke<bool>("/core/v1/work/starTruck/isNeedOnlyTruck", needOnlyTruck);
                XTrace.WriteLine($"isNeedOnlyTruck req:{JsonConvert.SerializeObject(needOnlyTruck)}，result:{result}");
                // A successful answer is cached under the key; a null argument is still sent to
                // the service as null.
                MemorycacheHelper.Set(key, result);
                return result;

            }
            catch (Exception e)
            {
                XTrace.WriteLine($"isNeedOnlyTruck：req:{JsonConvert.SerializeObject(needOnlyTruck)}，result:{e}");
                // A failure is cached as false under the same key. Later calls with that key then
                // return false from the cache without calling the service, for as long as
                // MemorycacheHelper keeps the entry.
                MemorycacheHelper.Set(key, false);
                return false;
            }
        }
    }
}
