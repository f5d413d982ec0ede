/*
 * Wraps a remote weighbridge service. Each public method turns its arguments into an anonymous
 * object, serializes it to JSON, signs that string with the shared key and posts it as form
 * fields. It then unpacks a ResponseResult and falls back to false, null, an empty string or an
 * empty collection when the call fails or Status is false. Truck master data flows the other way:
 * SynchronousTruck2 reads the last sync time from a local SQLite parameter store, pulls truck
 * pages in parallel, writes them into a local SQLite table and then stores a new sync time. Weight
 * and tare records can be uploaded one at a time or in batches of at most 50, with per-id success
 * and failure lists. The base address is resolved once in the static constructor and shared by
 * every instance and by the static upload method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DotNet.Business;
using DotNet.Utilities;
using System.Data;
using DRARELOR.TruckWeight.Model;
using DRARELOR.TruckWeight.Model.VO;
using System.Diagnostics;
using System.Net.Http;
using DRARELOR.GatewayAgent;
using DRARELOR.TruckWeight.Model.DTO;
using DRARELOR.TruckWeight.Commons;
using DRARELOR.TruckWeight.Commons.Enums;

namespace DRARELOR.TruckWeight.Utilities
{
    /// <summary>
    /// 地磅称重接口服务
    /// </summary> 
    public class LoadometerService
    {
        #region 构造方法
       /// <summary>
       /// Static, so it is shared by all instances and by UploadFile. Every endpoint URL below is
       /// this value followed by a path that starts with a slash.
       /// </summary>
       private static string baseUrl = string.Empty;
        /// <summary>
        /// 构造方法
        /// </summary>
        static LoadometerService()
        {
            // TrimEnd removes every trailing slash and backslash, not only the last one. A
            // configured address ending in "//" therefore loses both, and appending
            // "/loadometer/..." leaves exactly one separator.
            baseUrl = ChannelTools.GetTMSLoadomterUrl().TrimEnd('/', '\\');
        }
        #endregion

        #region 同步车辆数据
        /// <summary>
        /// 同步基础数据
        /// </summary>
        public int SynchronousTruck2(bool delete=false)
        {
            // Returns the number of truck records pulled from the service, not the number written
            // locally. With delete true, or when no sync time has been stored, a full sync runs
            // and first clears the local truck table; otherwise only trucks changed since the
            // stored time are fetched. An exception, including one from parsing the stored time,
            // is logged here. In that case the sync time is not updated, and the method returns
            // whatever count held when the exception was thrown.
            var watch = Stopwatch.StartNew();
            int count = 0;
            try
            {
                //1：TMS同步数据全量、增量 2：删除基础表中的数据
                if (delete)
                {
                    count = SynTruck();
                }
                else
                {
                    var modifiedOn = this.GetModifiedOn();
                    XLogHelper.WriteLine("modifiedOn " + (modifiedOn.HasValue ? modifiedOn.Value.ToString("yyyy-MM-dd HH:mm:ss") : "null"));
                    // No stored time means no sync has been recorded for this company here, so the
                    // same full path is taken as with delete true.
                    if (!modifiedOn.HasValue)
                    {
                        count = SynTruck();
                    }
                    else
                    {
                        count = SynTruck(modifiedOn);
                    }
                }

                #region 更新同步时间
                // Runs only when the steps above did not throw. Failures of single pages are
                // caught inside SynTruck, so they do not prevent this update.
                this.UpdateModifiedOn();
                #endregion 更新同步时间

                watch.Stop();
                XLogHelper.WriteLine("同步地磅称重的车辆信息 执行时间为：" + watch.ElapsedMilliseconds.ToString() + "毫秒");
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
            }
            return count;
        }

        /// <summary>
        /// 同步车辆数据
        /// </summary>
        private int SynTruck(DateTime? modifiedOn = null)
        {
            // The parallel page bodies share pulledCount and change it only through
            // Interlocked.Add, so the total stays exact when several pages finish at the same
            // time.
            int pulledCount = 0;
            // A failed count request yields 0, which skips paging. On a full sync it also skips
            // clearing the local table, so the local trucks stay in place when the service cannot
            // be reached.
            int count = this.GetTruckCount(modifiedOn);
            XLogHelper.LogInfo(string.Format("SynTruck {0:yyyy-MM-dd HH:mm:ss} count {1}", (modifiedOn ?? DateTime.MinValue), count));
            if (count > 0)
            {
                int pageSize = 3000;
                //根据数据量分页调用接口获取数据
                int pageCount = count / pageSize;
                // Rounds the page count up. For 7000 trucks, 7000 / 3000 = 2 and the remainder is
                // 1000, so pageCount becomes 3 and pages 1, 2 and 3 are requested. For 6000 trucks
                // the remainder is 0 and exactly 2 pages are requested.
                if (count % pageSize != 0)
                {
                    pageCount = count / pageSize + 1;
                }
                if (!modifiedOn.HasValue)
                {
                    // The table is cleared once, before any page is written, and only on a full
                    // sync. That is why full-sync pages can use plain inserts without deleting by
                    // id first.
                    this.DeleteTruck();
                }
                //来避免低效地创建线程
                System.Threading.Tasks.Parallel.For(1, pageCount + 1, (i) =>
                {
                    // Parallel.For runs i from 1 to pageCount inclusive, so page numbers sent to
                    // the service are 1-based. Each body fetches and stores its own page; an error
                    // in one page is logged and does not stop the others.
                    try
                    {
                        List<DrarelorTruckEntity> lstTruck = GetTruckList(i, pageSize, modifiedOn);
                        XLogHelper.WriteLine(i + "——" + lstTruck.Count);
                        // An empty page adds nothing to the count and writes nothing. This
                        // includes a page whose request failed, because GetTruckList returns an
                        // empty list on failure.
                        if (!lstTruck.Any())
                            return;
                        System.Threading.Interlocked.Add(ref pulledCount, lstTruck.Count);
                        // Incremental pages use the delete-then-insert path, so a truck already
                        // stored locally is replaced by its newer copy. Full-sync pages skip the
                        // delete because the table was emptied above.
                        if (modifiedOn.HasValue)
                            InsertTruck(lstTruck);
                        else
                            this.InsertTruck(lstTruck, false);
                    }
                    catch (Exception e)
                    {
                        XLogHelper.LogError(e + "");
                    }
                });
            }
            return pulledCount;
        }

        /// <summary>
        /// 获取车辆数量
        /// </summary>
        /// <param name="modifiedOn">更新时间</param>
        /// <returns></returns>
        private int GetTruckCount(DateTime? modifiedOn = null)
        {
            // Every request here has the same shape. The JSON string is signed with the shared key
            // as UTF-8, and that exact string goes into the data field next to its digest in
            // data_digest, so anything that altered the JSON after signing would make the two
            // disagree. An empty modifiedOn asks for every truck of the company; otherwise the
            // time is sent as yyyy-MM-dd HH:mm:ss.
            string url = baseUrl + "/loadometer/gettruckcount";
            var requestJson = new { centerId = BaseSystemInfo.UserInfo.CompanyId, modifiedOn = modifiedOn.HasValue ? modifiedOn.Value.ToString("yyyy-MM-dd HH:mm:ss") : "" };
            var watch = Stopwatch.StartNew();
            string results = "";

            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {   
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_gettruckcount");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post(url, dic);

                XLogHelper.LogInfo("/loadometer/gettruckcount " + requestStr + " " + results);
                // The service's count is returned only when Status is true. A false Status, a
                // parse error or a transport error all end at the 0 below, after the finally block
                // has logged the elapsed time.
                var resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<int>>(results);
                if (resultModel.Status)
                {
                    return resultModel.Result;
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
            }
            finally
            {
                watch.Stop();
                XLogHelper.WriteLine(string.Format("/loadometer/gettruckcount 耗时：{0}ms", watch.ElapsedMilliseconds));
            }
            return 0;
        }

        /// <summary>
        /// 获取车辆数据
        /// </summary>
        /// <param name="currentPage"></param>
        /// <param name="pageSize"></param>
        /// <param name="modifiedOn"></param>
        /// <returns></returns>
        public List<DrarelorTruckEntity> GetTruckList(int currentPage, int pageSize, DateTime? modifiedOn = null)
        {
            // Starts as an empty list, so a failed call or a false Status gives the caller an
            // empty page instead of null. The request carries the 1-based page number and page
            // size chosen by SynTruck, plus the company id and the same optional modifiedOn filter
            // as the count request.
            List<DrarelorTruckEntity> lstTruck = new List<DrarelorTruckEntity>();
            string url = baseUrl + "/loadometer/gettrucklist";
            var requestJson = new {
                currentPage = currentPage,
                pageSize = pageSize,
                centerId = BaseSystemInfo.UserInfo.CompanyId,
                modifiedOn = modifiedOn.HasValue ? modifiedOn.Value.ToString("yyyy-MM-dd HH:mm:ss") : ""
            };
            string results = "";

            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_gettrucklist");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post(url, dic);

                XLogHelper.LogInfo("/loadometer/gettrucklist " + requestStr + "\n" + results);
                // The response is parsed with the DeserializeObjectByNewtonsoft extension rather
                // than a direct JsonConvert call; either way, any parse error lands in the catch
                // below.
                var resultModel = results.DeserializeObjectByNewtonsoft<ResponseResult<List<DrarelorTruckEntity>>>();
                if (resultModel.Status)
                {
                    lstTruck = resultModel.Result;
                }
            }
            catch (Exception e)
            {
                // Failures here are written with LogInfo rather than LogError. The log includes
                // the request and any response text, and the method still returns the empty list.
                XLogHelper.LogInfo(string.Format("/loadometer/gettrucklist {0}\n{1} err:{2}", requestStr, results, e));
            }
            return lstTruck;
        }
        #endregion

        #region 校验车牌
        /// <summary>
        /// 车牌校验
        /// </summary>
        /// <param name="truckNumber"></param>
        /// <returns></returns>
        public string CheckTruckNumberAvailable(string truckNumber)
        {
            // Scoped to the current user's company id. When Status is true the service's text is
            // returned with surrounding spaces trimmed, which is null if no result was sent. Any
            // failure or a false Status gives an empty string.
            string url = baseUrl + "/loadometer/checkTruckNumberUsable";
            var watch = Stopwatch.StartNew();
            var requestJson = new { truckNumber = truckNumber, centerId = BaseSystemInfo.UserInfo.CompanyId };
            string results = "";

            var requestStr = requestJson.SerializeObjectByNewtonsoft();
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_checkTruckNumberUsable");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post(url, dic);

                XLogHelper.LogInfo("/loadometer/checkTruckNumberUsable " + requestStr + " " + results);
                var resultModel = results.DeserializeObjectByNewtonsoft<ResponseResult<string>>();
                if (resultModel.Status)
                {
                    return resultModel.Result?.Trim();
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
            }
            finally
            {
                watch.Stop();
                XLogHelper.WriteLine(string.Format("/loadometer/checkTruckNumberUsable 耗时：{0}ms", watch.ElapsedMilliseconds));
            }
            return "";
        }
        #endregion

        #region 获取发车计划
        /// <summary>
        /// 获取发车计划
        /// </summary>
        /// <param name="truckVo"></param>
        /// <returns></returns>
        public WeightStartPlanDTO GetWeightStartPlan(TruckWeightFormVO truckVo)
        {
            WeightStartPlanDTO plan = null;
            // Returns null when the call fails, Status is false or no plan is sent. operationType
            // maps InsertTypeEnum.In to 2 and every other insert type to 1; WeightStartPlanValid
            // uses the same mapping.
            string url = baseUrl + "/loadometer/getWeightStartPlan";
            var watch = Stopwatch.StartNew();
            string results = "";
            var requestJson = new
            {
                truckNumber = truckVo.TruckNum,
                siteId = truckVo.SiteId,
                operationType = truckVo.InserType == InsertTypeEnum.In ? 2 : 1
            };

            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_getWeightStartPlan");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post2(url, dic);

                XLogHelper.LogInfo("/loadometer/getWeightStartPlan " + requestStr + " " + results);
                // JsonConvert returns null for an empty response text, which is why resultModel is
                // null-checked before Status is read.
                var resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<WeightStartPlanDTO>>(results);
                if (resultModel != null && resultModel.Status && resultModel.Result != null)
                {
                    plan = resultModel.Result;
                    // planTypeStr is filled only for planType 0 to 5, the six indexes of
                    // getBatchNoResult. For example, planType 3 takes the entry at index 3, while
                    // a null, negative or larger value leaves planTypeStr untouched.
                    if (plan.planType != null && plan.planType > -1 && plan.planType < 6)
                    {
                        plan.planTypeStr = getBatchNoResult[plan.planType.Value];
                    }
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError("获取称重计划(post):" + e);
            }
            finally
            {
                watch.Stop();
                XLogHelper.WriteLine(string.Format("/loadometer/getWeightStartPlan 耗时：{0}ms", watch.ElapsedMilliseconds));
            }
            return plan;
        }
        /// <summary>
        /// 发车计划校验
        /// </summary>
        /// <param name="truckVo"></param>
        /// <returns></returns>
        public Tuple<bool, string> WeightStartPlanValid(TruckWeightFormVO truckVo)
        {
            // Returns a pair made of a pass flag and a message. The request adds the batch code to
            // the fields sent by GetWeightStartPlan, so the batch can be checked against truck,
            // site and direction.
            string url = baseUrl + "/loadometer/weightStartPlanValid";
            var watch = Stopwatch.StartNew();
            string results = "";
            var requestJson = new
            {
                truckNumber = truckVo.TruckNum,
                batchcode = truckVo.BatchNo,
                siteId = truckVo.SiteId,
                operationType = truckVo.InserType == InsertTypeEnum.In ? 2 : 1
            };

            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_weightStartPlanValid");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post2(url, dic);

                XLogHelper.LogInfo("/loadometer/weightStartPlanValid " + requestStr + " " + results);
                var resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<int?>>(results);
                if (resultModel != null && resultModel.Status)
                {
                    if (resultModel.Result != null)
                    {
                        // A result of 0 passes with the message at index 0 of batchNoValidResult.
                        // Any other code fails: codes 1 to 4 pick their own message, so 2 gives
                        // the entry at index 2, while a code outside 0 to 4, such as 7 or -1,
                        // falls back to index 1.
                        if (resultModel.Result == 0)
                        {
                            return Tuple.Create(true, batchNoValidResult[resultModel.Result.Value]);
                        }
                        else
                        {
                            return Tuple.Create(false, batchNoValidResult[resultModel.Result.Value < batchNoValidResult.Length && resultModel.Result.Value >= 0 ? resultModel.Result.Value : 1]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError("发车计划校验(post):" + e);
            }
            finally
            {
                watch.Stop();
                XLogHelper.WriteLine(string.Format("/loadometer/weightStartPlanValid 耗时：{0}ms", watch.ElapsedMilliseconds));
            }
            // Reached when the call throws, when Status is false or when no result code is sent.
            // The request is logged and the pair still reports true, so weighing continues with
            // this message instead of being blocked by an unavailable service.
            XLogHelper.LogError("服务降级操作(post):" + Newtonsoft.Json.JsonConvert.SerializeObject(truckVo));
            return Tuple.Create(true, "批次号不能为空，请联系调度人员确认是否存在该趟任务！");
        }
        #endregion

        #region 称重数据上传
        /// <summary>
        /// 新增称重数据
        /// </summary>
        /// <param name="weightEntity"></param>
        public bool AddWeight(DrarelorTruckWeightEntity weightEntity)
        {
            // Two timers run here. totalWatch covers the whole method, including building the
            // request, and is printed to the console only on success. watch covers signing, the
            // post and parsing, and is always logged in the finally block. Returns true only when
            // the service answers with Status true; a false Status or any exception returns false.
            Stopwatch totalWatch = new Stopwatch();
            totalWatch.Start();
            var url = baseUrl + "/loadometer/addweight";
            // Dates are sent as yyyy-MM-dd HH:mm:ss strings and the truck, centre and site ids are
            // cast to long before serialization. The private batch overload sends the same set of
            // fields for each record.
            var requestJson = new {
                id = weightEntity.Id,
                inserType = weightEntity.InserType,
                truckId = (long)weightEntity.TruckId,
                truckNumber = weightEntity.TruckNumber,
                ownerCenterId = (long)weightEntity.OwnerCenterId,
                ownerSiteId = (long)weightEntity.OwnerSiteId,
                weightType = weightEntity.WeightType,
                grossWeight = weightEntity.GrossWeight,
                tareWeight = weightEntity.TareWeight,
                netWeight = weightEntity.NetWeight,
                recordDate = weightEntity.RecordDate.ToString("yyyy-MM-dd HH:mm:ss"),
                recordSiteId = weightEntity.RecordSiteId,
                recordSite = weightEntity.RecordSite,
                createUserId = weightEntity.CreateUserId,
                createBy = weightEntity.CreateBy,
                truckCarType = weightEntity.TruckCarType,
                batchNo = weightEntity.BatchNo,
                isManual = weightEntity.IsManual
            };
            var watch = Stopwatch.StartNew();
            string results = "";

            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_addweight");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post3(url, dic);
                XLogHelper.LogInfo("/loadometer/addweight " + requestStr + " " + results);
                var resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<object>>(results);
                if (resultModel.Status)
                {
                    totalWatch.Stop();
                    Console.WriteLine("新增称重数据 执行时间为：" + totalWatch.ElapsedMilliseconds.ToString() + "毫秒");
                    return true;
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
            }
            finally
            {
                watch.Stop();
                XLogHelper.WriteLine(string.Format("/loadometer/addweight 耗时：{0}ms", watch.ElapsedMilliseconds));
            }
            return false;
        }

        /// <summary>
        /// 新增称重数据列表
        /// </summary>
        /// <param name="weightList"></param>
        public void AddWeightList(List<DrarelorTruckWeightEntity> weightList, out List<string> successList, out List<string> failedList)
        {
            // Splits the upload into batches of at most 50 and collects the ids the service
            // reports as succeeded or failed. For example, 120 records give Math.Ceiling(120 /
            // 50f) = 3 batches of 50, 50 and 20. Fifty records or fewer, including an empty list,
            // give a single call with the whole list.
            successList = new List<string>();
            failedList = new List<string>();
            float commitCount = 50f;
            double total = Math.Ceiling(weightList.Count / commitCount);
            if (total > 1)
            {
                for (int i = 0; i < total; i++)
                {
                    // The list is sorted by CreateOn before each slice is taken. Every batch is
                    // therefore cut from the same ordering, oldest first, and each record falls
                    // into exactly one batch.
                    List<DrarelorTruckWeightEntity> truckList = weightList.OrderBy(p => p.CreateOn).Skip((int)commitCount * i).Take((int)commitCount).ToList();
                    var resultDTOs = AddWeightList(truckList);
                    if (resultDTOs != null)
                    {
                        successList.AddRange(resultDTOs.successIdList);
                        failedList.AddRange(resultDTOs.errorIdList);
                    }
                    else
                    {
                        // When a batch call returns null there is no per-id answer, so every id in
                        // that batch is counted as failed.
                        failedList.AddRange(truckList.Select(p => p.Id));
                    }
                }
            }
            else
            {
                var resultDTOs = AddWeightList(weightList);
                if (resultDTOs != null)
                {
                    // In the single-call path the out lists are replaced by the lists inside the
                    // service response rather than filled, so the caller receives those list
                    // objects directly.
                    successList = resultDTOs.successIdList;
                    failedList = resultDTOs.errorIdList;
                }
                else
                {
                    failedList.AddRange(weightList.Select(p => p.Id));
                }
            }
        }
        /// <summary>
        /// 新增称重数据列表
        /// </summary>
        /// <param name="weightList"></param>
        private BatchResultDTO<string> AddWeightList(List<DrarelorTruckWeightEntity> weightList)
        {
            // Returns the service's per-id result, or null when the call throws, the response is
            // empty or Status is false. The public overload treats null as failure of the whole
            // batch.
            BatchResultDTO<string> result = null;
            string url = baseUrl + "/loadometer/addweightlist";
            List<object> requestJson = new List<object>();
            foreach (var weigth in weightList)
            {
                var weightOb = new
                {
                    id = weigth.Id,
                    inserType = weigth.InserType,
                    truckId = (long)weigth.TruckId,
                    truckNumber = weigth.TruckNumber,
                    ownerCenterId = (long)weigth.OwnerCenterId,
                    ownerSiteId = (long)weigth.OwnerSiteId,
                    weightType = weigth.WeightType,
                    grossWeight = weigth.GrossWeight,
                    tareWeight = weigth.TareWeight,
                    netWeight = weigth.NetWeight,
                    recordDate = weigth.RecordDate.ToString("yyyy-MM-dd HH:mm:ss"),
                    recordSiteId = weigth.RecordSiteId,
                    recordSite = weigth.RecordSite,
                    createUserId = weigth.CreateUserId,
                    createBy = weigth.CreateBy,
                    batchNo = weigth.BatchNo,
                    truckCarType = weigth.TruckCarType,
                    isManual = weigth.IsManual
                };
                requestJson.Add(weightOb);
            }

            var watch = Stopwatch.StartNew();
            string results = "";

            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_addweightlist");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post2(url, dic);
                XLogHelper.LogInfo("/loadometer/addweightlist " + requestStr + " " + results);
                var ids = string.Join(",", weightList.Select(d => d.Id).ToList());
                // An empty response is turned into an exception that carries the batch ids, so the
                // log names the affected records. The catch below logs it and the method returns
                // null.
                if (string.IsNullOrEmpty(results))
                {
                    throw new Exception("上传称重数据" + ids + "，响应数据为空！");
                }
                var resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<BatchResultDTO<string>>>(results);
                if (resultModel.Status)
                {
                    result = resultModel.Result;
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError("上传称重数据列表(post):" + e);
            }
            finally
            {
                watch.Stop();
                XLogHelper.WriteLine(string.Format("/loadometer/addweightlist 耗时：{0}ms", watch.ElapsedMilliseconds));
            }
            return result;
        }

        /// <summary>
        /// 删除称重数据列表
        /// </summary>
        /// <returns></returns>
        public BatchResultDTO<string> DeleteWeightList(List<string> idList, string deleteUserId, string deleteUserName)
        {
            // Sends the ids together with the id and name of the user performing the delete.
            // Returns the service's per-id result, or null on any failure or a false Status.
            // Unlike most calls here, it does not time the request.
            BatchResultDTO<string> result = null;
            string url = baseUrl + "/loadometer/deleteweightlist";

            var requestJson = new { idList = idList, deleteUserId = deleteUserId, deleteUserName = deleteUserName };
            var results = "";

            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_deleteweightlist");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post(url, dic);
                XLogHelper.LogInfo("/loadometer/deleteweightlist " + requestStr + " " + results);
                var resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<BatchResultDTO<string>>>(results);
                if (resultModel.Status)
                {
                    result = resultModel.Result;
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
            }
            return result;
        }
        #endregion

        #region 回皮数据上传
        /// <summary>
        /// 新增回皮数据
        /// </summary>
        /// <param name="tareEntity"></param>
        public bool AddTare(DrarelorTruckTareEntity tareEntity)
        {
            // Also sends weightId, which ties this tare record to a weighing. Returns true only
            // when Status is true. The exception path returns false directly, but the finally
            // block still stops the timer and logs the elapsed time before the method exits.
            string url = baseUrl + "/loadometer/addtare";
            var requestJson = new
            {
                id = tareEntity.Id,
                truckId = (long)tareEntity.TruckId,
                truckNumber = tareEntity.TruckNumber,
                ownerCenterId = (long)tareEntity.OwnerCenterId,
                ownerSiteId = (long)tareEntity.OwnerSiteId,
                weightType = tareEntity.WeightType,
                tareWeight = tareEntity.TareWeight,
                recordDate = tareEntity.RecordDate.ToString("yyyy-MM-dd HH:mm:ss"),
                recordSiteId = tareEntity.RecordSiteId,
                recordSite = tareEntity.RecordSite,
                createUserId = tareEntity.CreateUserId,
                createBy = tareEntity.CreateBy,
                tareType = tareEntity.TareType,
                weightId = tareEntity.WeightId,
                truckCarType = tareEntity.TruckCarType
            };
            var watch = Stopwatch.StartNew();
            string results = "";

            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_addtare");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post3(url, dic);

                XLogHelper.LogInfo("/loadometer/addtare " + requestStr + " " + results);
                var resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<object>>(results);
                if (resultModel.Status)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
                return false;
            }
            finally
            {
                watch.Stop();
                XLogHelper.WriteLine(string.Format("/loadometer/addtare 耗时：{0}ms", watch.ElapsedMilliseconds));
            }
            return false;
        }

        /// <summary>
        /// 新增回皮数据列表
        /// </summary>
        /// <param name="tareList"></param>
        public void AddTareList(List<DrarelorTruckTareEntity> tareList, out List<string> successList, out List<string> failedList)
        {
            // Uses the same batching as AddWeightList: at most 50 records per call, each slice cut
            // from the list sorted by CreateOn. For example, 51 records become a batch of 50 and a
            // batch of 1. When a batch call returns null, all of that batch's ids go to
            // failedList.
            successList = new List<string>();
            failedList = new List<string>();
            float commitCount = 50f;
            double total = Math.Ceiling(tareList.Count / commitCount);
            if (total > 1)
            {
                for (int i = 0; i < total; i++)
                {
                    List<DrarelorTruckTareEntity> truckList = tareList.OrderBy(p => p.CreateOn).Skip((int)commitCount * i).Take((int)commitCount).ToList();
                    var resultDTOs = AddTareList(truckList);
                    if (resultDTOs != null)
                    {
                        successList.AddRange(resultDTOs.successIdList);
                        failedList.AddRange(resultDTOs.errorIdList);
                    }
                    else
                    {
                        failedList.AddRange(truckList.Select(p => p.Id));
                    }
                }
            }
            else
            {
                var resultDTOs = AddTareList(tareList);
                if (resultDTOs != null)
                {
                    // As with weights, a single call hands back the response's own lists instead
                    // of copying them into the lists created above.
                    successList = resultDTOs.successIdList;
                    failedList = resultDTOs.errorIdList;
                }
                else
                {
                    failedList.AddRange(tareList.Select(p => p.Id));
                }
            }
        }

        /// <summary>
        /// 新增回皮数据列表
        /// </summary>
        /// <param name="tareList"></param>
        public BatchResultDTO<string> AddTareList(List<DrarelorTruckTareEntity> tareList)
        {
            // Public, so it can also be called directly for a single batch, without the 50-record
            // limit applied by the out-parameter overload. Returns null when the call fails or
            // Status is false.
            BatchResultDTO<string> result = null;
            string url = baseUrl + "/loadometer/addtarelist";

            List<object> requestJson = new List<object>();
            foreach (var tare in tareList)
            {
                var weightOb = new
                {
                    id = tare.Id,
                    truckId = (long)tare.TruckId,
                    truckNumber = tare.TruckNumber,
                    ownerCenterId = (long)tare.OwnerCenterId,
                    ownerSiteId = (long)tare.OwnerSiteId,
                    weightType = tare.WeightType,
                    tareWeight = tare.TareWeight,
                    recordDate = tare.RecordDate.ToString("yyyy-MM-dd HH:mm:ss"),
                    recordSiteId = tare.RecordSiteId,
                    recordSite = tare.RecordSite,
                    createUserId = tare.CreateUserId,
                    createBy = tare.CreateBy,
                    tareType = tare.TareType,
                    truckCarType = tare.TruckCarType
                };
                requestJson.Add(weightOb);
            }

            var watch = Stopwatch.StartNew();
            string results = "";

            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_addtarelist");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post2(url, dic);

                XLogHelper.LogInfo("/loadometer/addtarelist " + requestStr + " " + results);
                var resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<BatchResultDTO<string>>>(results);
                if (resultModel.Status)
                {
                    result = resultModel.Result;
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError("新增回皮数据列表(post):" + e);
            }
            finally
            {
                watch.Stop();
                XLogHelper.WriteLine(string.Format("/loadometer/addtarelist 耗时：{0}ms", watch.ElapsedMilliseconds));
            }
            return result;
        }

        /// <summary>
        /// 删除回皮数据列表
        /// </summary>
        /// <returns></returns>
        public BatchResultDTO<string> DeleteTareList(List<string> idList, string deleteUserId, string deleteUserName)
        {
            // Same contract as DeleteWeightList, against the tare endpoint: returns the per-id
            // result, or null on failure or a false Status, and does not time the request.
            BatchResultDTO<string> result = null;
            string url = baseUrl + "/loadometer/deletetarelist";

            var requestJson = new { idList = idList, deleteUserId = deleteUserId, deleteUserName = deleteUserName };
            var results = "";

            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_deletetarelist");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post(url, dic);

                XLogHelper.LogInfo("/loadometer/deletetarelist " + requestStr + " " + results);
                var resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<BatchResultDTO<string>>>(results);
                if (resultModel.Status)
                {
                    result = resultModel.Result;
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
            }
            return result;
        }
        #endregion

        #region 根据车牌等属性模糊查询车辆信息
        /// <summary>
        /// 根据车牌等属性模糊查询车辆信息（运力接口）
        /// </summary>
        /// <param name="barCode">条形码</param>
        /// <returns>DrarelorTruckEntity集合</returns>
        public List<DrarelorTruckEntity> GetTruckByBarcode(string barCode)
        {
            // Looks trucks up by the trimmed bar code within the current company. The service
            // answers with TruckInfoDTO items; null items are dropped and each remaining item
            // becomes a DrarelorTruckEntity through Copy. A failed call, a false Status, or a null
            // or empty result all give an empty list, never null.
            var list = new List<DrarelorTruckEntity>();
            string url = baseUrl + "/loadometer/gettruckbybarcode";
            var requestJson = new { barCode = barCode?.Trim(), centerId = BaseSystemInfo.UserInfo.CompanyId };

            var watch = Stopwatch.StartNew();
            string results = "";

            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_gettruckbybarcode");
                dic.Add("source_type", "pc");
                // This inner timer measures only the HTTP post, while watch also covers signing,
                // parsing and conversion.
                var w = Stopwatch.StartNew();
                results = HttpClientHelper2.Post3(url, dic);
                w.Stop();
                XLogHelper.WriteLine("通过条形码模糊筛选获取地磅称重车辆信息列表 执行时间为：" + w.ElapsedMilliseconds.ToString() + "毫秒");
                XLogHelper.LogInfo("/loadometer/gettruckbybarcode " + requestStr + " " + results);
                var resultModel = results.DeserializeObjectByNewtonsoft<ResponseResult<List<TruckInfoDTO>>>();
                if (resultModel.Status)
                {
                    var trucks = resultModel.Result;
                    if (trucks == null || !trucks.Any()) return list;

                    return trucks.Where(d => d != null).Select(d => d.Copy()).ToList();
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
            }
            finally
            {
                watch.Stop();
                XLogHelper.WriteLine(string.Format("/loadometer/gettruckbybarcode 耗时：{0}ms", watch.ElapsedMilliseconds));
            }
            return list;
        }
        /// <summary>
        /// 根据Id获取车辆信息
        /// </summary>
        /// <param name="id">车辆主键Id</param>
        /// <returns>单个车辆记录</returns>
        public DrarelorTruckEntity GetTruckById(string id)
        {
            // The id is trimmed before sending. Returns null when the call fails, Status is false
            // or no truck is found; otherwise returns the DTO converted with Copy.
            string url = baseUrl + "/loadometer/gettruckbyid";
            var requestJson = new { id = id?.Trim() };

            var watch = Stopwatch.StartNew();
            string results = "";
            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_gettruckbybarcode");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post(url, dic);

                XLogHelper.LogInfo("/loadometer/gettruckbyid " + requestStr + " " + results);
                var resultModel = results.DeserializeObjectByNewtonsoft<ResponseResult<TruckInfoDTO>>();
                if (resultModel.Status)
                {
                    var t = resultModel.Result;
                    if (t == null) return null;
                    return t.Copy();
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
            }
            finally
            {
                watch.Stop();
                XLogHelper.WriteLine(string.Format("/loadometer/gettruckbyid 耗时：{0}ms", watch.ElapsedMilliseconds));
            }
            return null;
        }
        /// <summary>
        /// 通过车牌获取车辆信息
        /// </summary>
        /// <param name="truckNumber"></param>
        /// <returns></returns>
        public DrarelorTruckEntity GetTruckByTruckNumber(string truckNumber)
        {
            // Same contract as GetTruckById, but the lookup key is the trimmed truck number within
            // the current user's company.
            string url = baseUrl + "/loadometer/gettruck";
            var requestJson = new { truckNumber = truckNumber?.Trim(), centerId = BaseSystemInfo.UserInfo.CompanyId };

            var watch = Stopwatch.StartNew();
            string results = "";
            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_gettruck");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post(url, dic);
                XLogHelper.LogInfo("/loadometer/gettruck " + requestStr + " " + results);
                var resultModel = results.DeserializeObjectByNewtonsoft<ResponseResult<TruckInfoDTO>>();
                if (resultModel.Status)
                {
                    var t = resultModel.Result;
                    if (t == null) return null;
                    return t.Copy();
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
            }
            finally
            {
                watch.Stop();
                XLogHelper.WriteLine(string.Format("/loadometer/gettruck 耗时：{0}ms", watch.ElapsedMilliseconds));
            }
            return null;
        }
        #endregion

        #region 条件分页查询无回皮数据
        /// <summary>
        /// 获取无回皮数据（分页数据）
        /// </summary>
        /// <param name="weightRequest">称重请求数据</param>
        public PageDTO<WeightDTO> GetWeightListByTare(WeightRequest weightRequest)
        {
            // Starts with an empty page, so a failed call or a false Status returns an empty
            // PageDTO; when Status is true, the service's page replaces it. The date range is sent
            // as two yyyy-MM-dd HH:mm:ss strings. Paging, centre, site, truck number, direction
            // and truck type are passed through unchanged from weightRequest.
            PageDTO<WeightDTO> pageDto = new PageDTO<WeightDTO>();
            string url = baseUrl + "/loadometer/getweightlistbytare";
            var requestJson = new
            {
                currentPage = weightRequest.CurrentPage,
                pageSize = weightRequest.PageSize,
                startDate = weightRequest.StartTime.ToString("yyyy-MM-dd HH:mm:ss"),
                endDate = weightRequest.EndTime.ToString("yyyy-MM-dd HH:mm:ss"),
                centerId = weightRequest.CenterId,
                siteId = weightRequest.SiteId,
                truckNumber = weightRequest.TruckNumber,
                inserType = weightRequest.InserType,
                truckType = weightRequest.TruckType
            };
            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            string results = "";
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_getweightlistbytare");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post(url, dic);
                XLogHelper.LogInfo("/loadometer/getweightlistbytare " + requestStr + " " + results);
                var resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<PageDTO<WeightDTO>>>(results);
                if (resultModel.Status)
                {
                    pageDto = resultModel.Result;
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
            }
            return pageDto;
        }
        #endregion

        #region 查询部门数据
        /// <summary>
        /// 根据参数条件查询部门（中心部门和网点部门）
        /// </summary>
        /// <param name="searchStr">检索条件</param>
        /// <returns>部门集合</returns>
        public List<BaseOrganizeDTO> GetBaseOrganizeBySearch(string searchStr)
        {
            // Returns the matching departments, or an empty list on a failed call or a false
            // Status. The request is built and signed before the try block, so an error while
            // signing reaches the caller instead of being logged.
            List<BaseOrganizeDTO> baseOrganizes = new List<BaseOrganizeDTO>();
            string url = baseUrl + "/loadometer/getbaseorganizebysearch";
            string requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(new { search = searchStr });
            var sign = SignHelper.doSign(requestStr, "UTF-8", key);
            IDictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("data", requestStr);
            dic.Add("data_digest", sign);
            dic.Add("msg_type", "pc_loadometer_getbaseorganizebysearch");
            dic.Add("source_type", "pc");
            var results = "";
            try
            {
                results = HttpClientHelper2.Post(url, dic);
                XLogHelper.LogInfo("/loadometer/getbaseorganizebysearch " + requestStr + " " + results);
                var resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<List<BaseOrganizeDTO>>>(results);
                if (resultModel.Status)
                {
                    baseOrganizes = resultModel.Result;
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
            }
            return baseOrganizes;
        }
        #endregion

        #region 图片上传
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="localFilePath"></param>
        /// <returns></returns>
        public static bool UploadFile(string localFilePath, DrarelorWeightPictureEntity pictureEntity, out string errorMessage)
        {
            // Static, so it runs without an instance and shares baseUrl with the instance methods.
            // Returns true only when the service answers with Status true. A missing file returns
            // false at once with the not-found state text. A transport or parse error sets the
            // network state text. A false Status returns false with errorMessage still empty.
            errorMessage = string.Empty;
            string url = baseUrl + "/image/uploadfile";

            MultipartFormDataContent form = new MultipartFormDataContent();

            // The existence check comes before any read, so the file is opened only when it is
            // present.
            if (!System.IO.File.Exists(localFilePath))
            {
                errorMessage = EnumPictureUploadStates.PictureUpload_StatesShow((byte)EnumPictureUploadStates.PictureUpload_NotFind);
                return false;
            }
            // The file name sent to the server in the form part is the name without its extension.
            string fileName = System.IO.Path.GetFileNameWithoutExtension(localFilePath);
            HttpContent fileContent = new ByteArrayContent(FileContent(localFilePath));

            fileContent.Headers.Add("Content-Type", "multipart/form-data");
            fileContent.Headers.Add("Content-Disposition", "form-data; name=\"file\"; filename=\"" + fileName + "\"");

            form.Add(fileContent, "file", fileName);
            // The weighing id, truck number, picture type, recording site and recording person are
            // sent as separate text parts next to the file, so the image can be linked to its
            // weighing.
            form.Add(new StringContent(pictureEntity.WeightId), "weightId");
            form.Add(new StringContent(pictureEntity.TruckNumber), "truckNumber");
            form.Add(new StringContent((pictureEntity.PictureType).ToString()), "pictureType");
            form.Add(new StringContent((pictureEntity.RecordSiteId).ToString()), "recordSiteId");
            form.Add(new StringContent(pictureEntity.RecordSite), "recordSite");
            form.Add(new StringContent(pictureEntity.RecordMan), "recordMan");
            form.Add(new StringContent(pictureEntity.RecordManCode), "recordManCode");
            string results = "";
            try
            {
                // The response is logged together with the serialized picture entity, not with the
                // multipart form itself.
                results = HttpClientHelper2.PostForm(url, form);
                XLogHelper.LogInfo("/image/uploadfile " + pictureEntity.SerializeObjectByNewtonsoft() + " " + results);
                var resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<ImageUrlDTO>>(results);
                if (resultModel.Status)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                errorMessage = EnumPictureUploadStates.PictureUpload_StatesShow((byte)EnumPictureUploadStates.PictureUpload_Web_Net); 
                XLogHelper.LogError(ex + "");
            }
            return false;
        }

        /// <summary>
        /// Reads the whole file into a byte array sized to the stream length. On a read error it
        /// logs and returns null; in both cases the finally block closes the stream.
        /// </summary>
        private static byte[] FileContent(string fileName)
        {
            System.IO.FileStream pFileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            try
            {
                byte[] pReadByte = new byte[pFileStream.Length];
                pFileStream.Read(pReadByte, 0, (int)pFileStream.Length);
                return pReadByte;
            }
            catch (Exception ex)
            {
                XLogHelper.LogError(ex + "");
                return null;
            }
            finally
            {
                if (pFileStream != null)
                    pFileStream.Close();
            }
        }
        #endregion 图片上传

        #region 新增车辆
        /// <summary>
        /// 新增车辆信息
        /// </summary>
        /// <param name="truckEntity"></param>
        /// <returns></returns>
        public bool? AddTruck(DrarelorTruckEntity truckEntity)
        {
            // Returns one of three results. It is true when the service's result text is "1" and
            // null when it is "0". It is false when Status is false or the call throws, including
            // when a true Status comes with a null Result, because calling ToString on it throws
            // inside the try.
            string url = baseUrl + "/loadometer/addtruck";
            var requestJson = new
            {
                truckNumber = truckEntity.TruckNumber,
                ownerCenterId = (long)truckEntity.OwnerCenterId,
                ownerSiteId = (long)truckEntity.OwnerSiteId,
                createUserId = truckEntity.CreateUserId,
                createBy = truckEntity.CreateBy
            };
            string results = "";

            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_addtruck");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post(url, dic);
                XLogHelper.LogInfo("/loadometer/addtruck " + requestStr + " " + results);
                var resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<object>>(results);
                if (resultModel.Status)
                {
                    string result = resultModel.Result.ToString();
                    if (result.Equals("1"))
                    {
                        return true;
                    }
                    if (result.Equals("0"))
                    {
                        return null;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
                return false;
            }
            return true;
        }
        #endregion

        #region 校验车辆实际位置
        /// <summary>
        /// 校验车辆实际位置
        /// </summary>
        /// <param name="truckNumber"></param>
        /// <returns></returns>
        public ResponseResult<object> CheckActualPosition(string truckNumber)
        {
            // Returns the deserialized response unchanged, so callers must check Status and Result
            // themselves. The return value is null when the call or parsing throws.
            ResponseResult<object> resultModel = null;
            string url = baseUrl + "/loadometer/checkActualPosition";
            var requestJson = new { truckNumber = truckNumber };
            string results = "";

            var requestStr = Newtonsoft.Json.JsonConvert.SerializeObject(requestJson);
            try
            {
                var sign = SignHelper.doSign(requestStr, "UTF-8", key);
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("data", requestStr);
                dic.Add("data_digest", sign);
                dic.Add("msg_type", "pc_loadometer_checkActualPosition");
                dic.Add("source_type", "pc");
                results = HttpClientHelper2.Post3(url, dic);
                XLogHelper.LogInfo("/loadometer/checkActualPosition " + requestStr + " " + results);
                resultModel = Newtonsoft.Json.JsonConvert.DeserializeObject<ResponseResult<object>>(results);
            }
            catch (Exception e)
            {
                XLogHelper.LogError(e + "");
            }
            return resultModel;
        }
        #endregion

        #region 本地车辆数据
        /// <summary>
        /// 删除本地车辆数据
        /// </summary>
        /// <returns></returns>
        private int DeleteTruck()
        {
            // Empties the whole local truck table and returns the number of rows removed. The
            // {StartupPath} token is replaced by the application's startup folder, so the database
            // file is found relative to the program. SynTruck calls this only on a full sync,
            // before any page is inserted.
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString))
            {
                string tableName = "DRARELOR_TRUCK";
                return dbHelper.ExecuteNonQuery("DELETE FROM " + tableName);
            }
        }

        /// <summary>
        /// 写入本地车辆数据
        /// </summary>
        /// <param name="list"></param>
        /// <param name="delete">写入前是否先删除同Id的记录</param>
        /// <returns></returns>
        private int InsertTruck(List<DrarelorTruckEntity> list, bool delete = true)
        {
            // Each call opens its own connection and transaction, so parallel pages from SynTruck
            // never share one. All rows of the list are built inside the transaction and committed
            // together. If the commit fails, the whole list is rolled back and -1 is returned;
            // otherwise the number of records processed is returned. SynTruck ignores this return
            // value.
            int count = 0;
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString))
            {
                SQLBuilder sqlBuilder = new SQLBuilder(dbHelper);
                dbHelper.BeginTransaction();
                string tableName = "DRARELOR_TRUCK";
                foreach (var truck in list)
                {
                    // With delete true, the row with the same id is removed first, so the insert
                    // acts as a replace during an incremental sync.
                    if (delete)
                    {
                        sqlBuilder.BeginDelete(tableName);
                        sqlBuilder.SetWhere("id", truck.Id, null, " AND ");
                        sqlBuilder.EndDelete();
                    }
                    sqlBuilder.BeginInsert(tableName);
                    sqlBuilder.SetValue("id", truck.Id, null);
                    sqlBuilder.SetValue("truck_name", truck.TruckName, null);
                    sqlBuilder.SetValue("truck_barcode", truck.TruckBarcode, null);
                    sqlBuilder.SetValue("truck_number", truck.TruckNumber, null);
                    sqlBuilder.SetValue("owner_center_id", truck.OwnerCenterId, null);
                    sqlBuilder.SetValue("owner_center", truck.OwnerCenter, null);
                    sqlBuilder.SetValue("owner_site_id", truck.OwnerSiteId, null);
                    sqlBuilder.SetValue("owner_site", truck.OwnerSite, null);
                    sqlBuilder.SetValue("truck_begin_date", truck.TruckBeginDate, null);
                    sqlBuilder.SetValue("truck_end_date", truck.TruckEndDate, null);
                    sqlBuilder.SetValue("truck_type", truck.TruckType, null);
                    sqlBuilder.SetValue("temp_marking", truck.TempMarking, null);
                    sqlBuilder.SetValue("center_marking", truck.CenterMarking, null);
                    sqlBuilder.SetValue("tare_weight", truck.TareWeight, null);
                    sqlBuilder.SetValue("enabled", truck.Enabled, null);
                    sqlBuilder.SetValue("deletion_state_code", truck.DeletionStateCode, null);
                    sqlBuilder.SetValue("create_on", truck.CreateOn, null);
                    sqlBuilder.SetValue("create_user_id", truck.CreateUserId, null);
                    sqlBuilder.SetValue("create_by", truck.CreateBy, null);
                    sqlBuilder.SetValue("modifiedon", truck.ModifiedOn, null);
                    sqlBuilder.SetValue("modified_user_id", truck.ModifiedUserId, null);
                    sqlBuilder.SetValue("modified_by", truck.ModifiedBy, null);
                    sqlBuilder.SetValue("driver", truck.Driver, null);
                    sqlBuilder.SetValue("phone", truck.Phone, null);
                    sqlBuilder.SetValue("address", truck.Address, null);
                    sqlBuilder.SetValue("identity_card", truck.IdentityCard, null);
                    sqlBuilder.SetValue("truck_car_type", truck.TruckCarType, null);
                    sqlBuilder.SetValue("is_trailer", truck.IsTrailer, null);
                    sqlBuilder.EndInsert();
                    count++;
                }
                try
                {
                    dbHelper.CommitTransaction();
                }
                catch (Exception e)
                {
                    count = -1;
                    XLogHelper.WriteLine(string.Format("{0} {1}", BaseSystemInfo.UserInfo, e));
                    dbHelper.RollbackTransaction();
                }
            }
            return count;
        }

        /// <summary>
        /// 获取上次同步时间
        /// </summary>
        /// <returns></returns>
        private DateTime? GetModifiedOn()
        {
            // Reads the last sync time from the user-centre database. It is stored as a system
            // parameter whose key ends with the current company id, so each company keeps its own
            // sync time. An empty or missing value gives null, which makes SynchronousTruck2 run a
            // full sync. DateTime.Parse throws on text it cannot read, and that exception ends the
            // sync in SynchronousTruck2's catch.
            string parameter = string.Empty;
            DateTime? modifiedOn = null;
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString))
            {
                parameter = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo).GetParameter("System", "DRARELOR_TRUCK", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                if (!string.IsNullOrEmpty(parameter))
                {
                    modifiedOn = DateTime.Parse(parameter);
                }
            }
            return modifiedOn;
        }

        /// <summary>
        /// 更新同步时间
        /// </summary>
        private void UpdateModifiedOn()
        {
            // Writes the current local time under the same key that GetModifiedOn reads, formatted
            // with BaseSystemInfo.DateTimeFormat. That format must stay readable by
            // DateTime.Parse, or the next sync fails when it reads the value back.
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString))
            {
                new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo).SetParameter("System", "DRARELOR_TRUCK", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
            }
        }
        #endregion

        /// <summary>
        /// Messages indexed by the result code returned for weightStartPlanValid. Index 0 means the
        /// batch passed and indexes 1 to 4 are failure reasons; WeightStartPlanValid also uses
        /// index 1 for any code outside that range.
        /// </summary>
        readonly string[] batchNoValidResult = new string[] { "成功", "批次号无效", "车牌不匹配", "站点不匹配", "发车时间不匹配" };

        /// <summary>
        /// Texts indexed by planType from getWeightStartPlan, six entries for codes 0 to 5. Entry 0
        /// is the longer prompt for a truck with no matching plan; it offers either entering a
        /// batch number or weighing without a plan.
        /// </summary>
        private string[] getBatchNoResult = new string[] {"本次称重的车牌未查到对应的发车计划，原因可能是发车计划缺失或错误，需联系始发中心调度检查，\r 可点击'OK'按钮输入正确批次号进行过磅，或点击'Cancel'按钮进行无发车计划异常过磅!", "需要计划-有发车计划", "无需计划-非公司车", "无需计划-流水发车", "无需计划-省内支干线", "无需计划-网点直跑" };

        /// <summary>
        /// Signing key passed to SignHelper.doSign for every request in this class; changing it
        /// changes the data_digest of every call.
        /// </summary>
        const string key = "YOUR_SIGN_KEY";
    }
}
