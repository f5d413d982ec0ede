/*
 * Loads dictionary lists (classes, goods, warm layer types) and barcode regex rules, then
 * publishes them both onto the data service object and into GlobalCfg. Dictionary data comes from
 * the service first, then from the GoodsClassesTools cache, then from the local database. Regex
 * rules arrive as a list of name/content entries, and each field is picked out by its entry name.
 * The assembled set is written to GlobalCfg only when CheckRegex accepts it. A set already in
 * GlobalCfg lets GetRegexByFactory and GetRegexDtoSync return without fetching again.
 */
using Newtonsoft.Json;
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.Models.DTO;
using DRARELOR.Scan.ClientData.Models;
using System.Windows.Forms;
using NewLife;
using DRARELOR.Scan.ClientData.AppServices;

namespace DRARELOR.Scan.Client.Services
{
    public class BaseDataSyncService
    {
        /// <summary>
        /// 同步字典数据
        /// </summary>
        /// <param name="basic"></param>
        public void SyncZBasicDictionary(IBasicDataService basic)
        {
            try
            {
                // A null result from the service starts the fallback chain below.
                var basicDTO = basic.GetBasicDataInfo();
                IList<BasicDataDTO> dto1, dto2, dto3;
                // 服务器获取失败则读取缓存数据，缓存也没有则用本地数据库数据
                if (basicDTO == null)
                {
                    XTrace.WriteLine("基础数据同步-字典数据同步-不读取缓存数据同步");
                    basicDTO = GoodsClassesTools.GetData();
                    if (null == basicDTO)
                    {
                        XTrace.WriteLine("基础数据同步-字典数据同步-不读取本地数据同步");
                        // This branch runs only when both the service and the cache returned null;
                        // data read from the database here is not saved back to the cache.
                        dto1 = ZBaiscDictionaryService.GetAllGoods();
                        dto2 = ZBaiscDictionaryService.GetAllClasses();
                        dto3 = ZBaiscDictionaryService.GetAllWarmLayerTypes();
                        //本地数据库存在数据
                        basicDTO = new BasicDTO()
                        {
                            Goods = dto1,
                            Classes = dto2,
                            WarmLayerTypes = dto3
                        };
                    }
                   
                }
                else
                {
                    XTrace.WriteLine($"基础数据同步-字典数据同步-缓存数据同步:分类数据({basicDTO.Classes?.Count ?? -1})&商品数据({basicDTO.Goods?.Count ?? -1})");
                    
                    // Only a fresh service result is cached, so a later service failure can fall
                    // back to it.
                    GoodsClassesTools.Save(basicDTO);
                }

                // Each list is mapped to code/name pairs sorted by Code. A null list makes Select
                // throw, the catch logs it, and any lists after it stay unassigned.
                var lstClasses = basicDTO.Classes.Select(d => new DRARELORBasicVO(d.Code, d.Name)).OrderBy(s => s.Code).ToList();
                
                // Classes are published first, then Goods, then WarmLayerTypes, so a failure
                // partway leaves the earlier ones already updated.
                basic.Classes = lstClasses;
                GlobalCfg.SetClasses(lstClasses);
                
                var lstGoods = basicDTO.Goods.Select(d => new DRARELORBasicVO(d.Code, d.Name)).OrderBy(s => s.Code).ToList();
                basic.Goods = lstGoods;
                GlobalCfg.SetGoods(lstGoods);
                var lstwarmLayerType = basicDTO.WarmLayerTypes.Select(d => new DRARELORBasicVO(d.Code, d.Name)).OrderBy(s => s.Code).ToList();
                basic.WarmLayerTypes = lstwarmLayerType;
                GlobalCfg.SetWarmLayerTypes(lstwarmLayerType);
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the caller cannot tell whether the sync succeeded.
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// 检查网络服务和正则
        /// </summary>
        /// <param name="serviceFactory"></param>
        /// <returns></returns>
        public static bool GetRegexByFactory(IServiceFactory serviceFactory)
        {
            // 如果有缓存正则，则直接使用
            if (GlobalCfg.Regex != null)
            {
                // Any non-null cached set counts as success here, even one that CheckRegex would
                // reject.
                return true;
            }

            var ok = false;
            try
            {
                var basic = new BasicDataService(serviceFactory);
                if (basic != null)
                {
                    SyncRegex(basic);
                    // Set only when SyncRegex stored a set that passed CheckRegex.
                    ok = GlobalCfg.Regex != null;
                }
                else
                {
                    XTrace.WriteLine($"基础数据同步-获取xml字典获取basic为null");
                }

            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

            // This is false when SyncRegex threw, or when it returned without storing because
            // validation failed.
            return ok;
        }

        /// <summary>
        /// 同步正则
        /// </summary>
        /// <param name="basic"></param>
        private static void SyncRegex(IBasicDataService basic)
        {
            IList<DRARELOR.Scan.Models.RegexDataModel> dto = basic.GetRegexDataInfo();
            if (dto == null)
            {
                // A null list is an error, unlike an empty list, which reaches the all-missing
                // check below.
                throw new Exception("基础数据同步-终端正则-获取规则为空");
            }
            // FirstOrDefault takes the first entry with a matching name, so duplicate names are
            // ignored and a missing name gives null.
            var ementDto = dto.FirstOrDefault(s => s.Name == "Element");
            var emeBagDto = dto.FirstOrDefault(s => s.Name == "ElementBag");
            var allDto = dto.FirstOrDefault(s => s.Name == "AllRule");
            var bagDto = dto.FirstOrDefault(s => s.Name == "BagRule");
            var valueDto = dto.FirstOrDefault(s => s.Name == "FeePattern");
            var trainDto = dto.FirstOrDefault(s => s.Name == "TrainFeePattern");
            var loopDto = dto.FirstOrDefault(s => s.Name == "LoopBagRule");
            // CarSignCodeVir and LoopBagRule are stored but not required by CheckRegex.
            var virDto = dto.FirstOrDefault(s => s.Name == "CarSignCodeVir");   // 车签签收 CarSignCode正则 虚拟终端操作
            var companyRegexDto = dto.FirstOrDefault(s => s.Name == "OtherWaybillPattern");   // 外单抓单对应的公司正则匹配规则
            // Throws only when all five core entries are missing. A partial set falls through,
            // fails CheckRegex and is silently not stored.
            if (ementDto == null && emeBagDto == null && allDto == null && bagDto == null && valueDto == null)
            {
                throw new Exception("基础数据同步-终端正则-获取规则为空*");
            }
            var regexVO = new DRARELORRegexVO
            {
                ElecBill = ementDto?.Content,
                ElecBagBill = emeBagDto?.Content,
                AllBillRule = allDto?.Content,
                BagBill = bagDto?.Content,
                GoodsPay = valueDto?.Content,
                CarBillRule = trainDto?.Content,
                LoopBagRule = loopDto?.Content,
                CarSignCodeVir = virDto?.Content,
                OtherCompanyPattern = companyRegexDto?.Content
            };
            // Example: if every entry except TrainFeePattern is present, CarBillRule is null,
            // CheckRegex fails, and GlobalCfg keeps its previous value without any exception.
            if (CheckRegex(regexVO))
            {
                GlobalCfg.SetRegex(regexVO);
            }
        }

        public static DRARELORRegexVO GetRegexDtoSync(string regexHost)
        {
            // A complete cached set skips the HTTP call.
            if (CheckRegex(GlobalCfg.Regex))
            {
                return GlobalCfg.Regex;
            }
            IList<DRARELOR.Scan.Models.RegexDataModel> dto = null;
            // The endpoint path is appended directly to regexHost, so the host must not end with a
            // slash if a double slash matters to the server.
            var resultData = HttpWebRequestHelper.Get<BaseCloudResponse<List<RegexDataModel>>>(regexHost + "/DRARELORCloud/api/Client/GetRegex", null, 5000);
            // The check uses Code and Data only for nullness; a non-null Data that is empty still
            // proceeds and then fails CheckRegex.
            if (resultData.Code.IsNull() || resultData.Data.IsNull())
            {
                XTrace.WriteLine($"基础数据同步-DRARELOR.cs-获取云端单号正则异常为空");
                return null;
            }
            dto = resultData.Data;
            var ementDto = dto.FirstOrDefault(s => s.Name == "Element");
            var emeBagDto = dto.FirstOrDefault(s => s.Name == "ElementBag");
            var allDto = dto.FirstOrDefault(s => s.Name == "AllRule");
            var bagDto = dto.FirstOrDefault(s => s.Name == "BagRule");
            var valueDto = dto.FirstOrDefault(s => s.Name == "FeePattern");
            var trainDto = dto.FirstOrDefault(s => s.Name == "TrainFeePattern");
            var loopDto = dto.FirstOrDefault(s => s.Name == "LoopBagRule");
            var companyRegexDto = dto.FirstOrDefault(s => s.Name == "OtherWaybillPattern");   // 外单抓单对应的公司正则匹配规则

            // CarSignCodeVir is not set on this path, so a set stored from here has it null.
            var regexVO = new DRARELORRegexVO
            {
                ElecBill = ementDto?.Content,
                ElecBagBill = emeBagDto?.Content,
                AllBillRule = allDto?.Content,
                BagBill = bagDto?.Content,
                GoodsPay = valueDto?.Content,
                CarBillRule = trainDto?.Content,
                LoopBagRule = loopDto?.Content,
                OtherCompanyPattern = companyRegexDto?.Content
            };
            if (CheckRegex(regexVO))
            {
                GlobalCfg.SetRegex(regexVO);
            }

            // The set is returned even when CheckRegex rejected it, so callers may receive missing
            // fields.
            return regexVO;
        }

        /// <summary>
        /// 重试指定次数，否则跳出
        /// </summary>
        /// <param name="basic"></param>
        /// <param name="tryCount"></param>
        public void SyncRegexTry(IBasicDataService basic, int tryCount)
        {
            // A tryCount of zero or less makes no attempt at all.
            for (var i = 0; i < tryCount; i++)
            {
                try
                {
                    // The logged index starts at 0, so the first attempt is shown as retry 0.
                    XTrace.WriteLine($"基础数据同步-ZXbasicDictionaryService-获取正则-第{i}次重试");
                    SyncRegex(basic);
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                    // Each thrown attempt waits 300 ms before the next one. Once tryCount attempts
                    // have failed, the loop ends without rethrowing.
                    System.Threading.Thread.Sleep(300);
                    continue;
                }

                // Any attempt that returns normally stops the loop, including one whose set failed
                // CheckRegex and was not stored.
                break;
            }
        }


        /// <summary>
        /// Seven fields must be non-null and non-empty. LoopBagRule and CarSignCodeVir may be
        /// missing.
        /// </summary>
        public static bool CheckRegex(DRARELORRegexVO regexVO)
        {
            if (regexVO is null) return false;
            if (regexVO.ElecBill.IsNullOrEmpty()) return false;
            if (regexVO.ElecBagBill.IsNullOrEmpty()) return false;
            if (regexVO.AllBillRule.IsNullOrEmpty()) return false;
            if (regexVO.BagBill.IsNullOrEmpty()) return false;
            if (regexVO.GoodsPay.IsNullOrEmpty()) return false;
            if (regexVO.CarBillRule.IsNullOrEmpty()) return false;
            if (regexVO.OtherCompanyPattern.IsNullOrEmpty()) return false;     // 抓单公司平台正则
            return true;
        }
    }
}
