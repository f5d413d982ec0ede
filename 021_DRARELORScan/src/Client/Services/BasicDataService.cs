/*
 * Wraps the server's HTTP endpoints for base data, users, sites, device checks, barcode settings
 * and plugins. Each call takes a client from the injected factory and returns the deserialized
 * reply. Some routes go through the factory's core client and others through its plain client, so
 * the same route can be reached both ways. Most methods let request errors reach the caller. The
 * base data, plugin list, plugin install and platform location calls instead log the exception and
 * return null, an empty list or false.
 */
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Remoting;
using DRARELOR.Scan.ClientData.Utilities;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Devices.Models;
using DRARELOR.Scan.ClientData.Models.VO;
using NewLife.Log;
using System;
using DRARELOR.Scan.Models.DTO;
using DRARELOR.Scan.ClientData.Models;
using System.Collections.Generic;
using System.Linq;

namespace DRARELOR.Scan.Client.Services
{
    public class BasicDataService : IBasicDataService
    {
        /// <summary>
        /// These three lists are not set anywhere in this class; GetBasicDataInfo returns a
        /// BasicDTO instead of filling them.
        /// </summary>
        public List<DRARELORBasicVO> Classes { get; set; }
        public List<DRARELORBasicVO> Goods { get; set; }
        public List<DRARELORBasicVO> WarmLayerTypes { get; set; }

        private IServiceFactory _Factory;

        public BasicDataService(IServiceFactory fact)
        {
            _Factory = fact;
        }

        /// <summary>
        /// 获取基础数据信息（类型、货物，从服务端获取）
        /// </summary>
        public BasicDTO GetBasicDataInfo()
        {
            try
            {

                BasicDTO result = _Factory.GetCoreClient().Get<BasicDTO>("/api/BasicClassGoods/GetBasicDataV2");
                // A missing reply or an empty class list counts as a failure. The throw is caught
                // below, logged, and the method returns null, so callers see null for both network
                // errors and bad data.
                if (result == null || result.Classes == null || !result.Classes.Any())
                {
                    throw new Exception("类别加载报错！");
                }

                // Goods are checked the same way, but classes are tested first, so a reply missing
                // both reports the class error.
                if (result.Goods == null || !result.Goods.Any())
                {
                    throw new Exception("货物加载报错！");
                }

                //如果服务器的温层类型为空，那么就从本地获取数据
                if (result.WarmLayerTypes == null || !result.WarmLayerTypes.Any())//为空引用兼容新版本服务器
                {
                    // Unlike classes and goods, warm layer types are optional: when the server
                    // sends none, the list from ZBaiscDictionaryService fills the gap and the
                    // reply is still returned instead of failing.
                    result.WarmLayerTypes = ZBaiscDictionaryService.GetAllWarmLayerTypes();
                }

                // The whole reply is serialized into the log on each successful load.
                XTrace.WriteLine("从服务端获取基础数据信息:" + JsonNetHelper.SerializeObject(result));
                return result;
            }
            catch (Exception ex)
            {
                XTrace.WriteLine($"从服务端获取基础数据信息出错:{ex}");
            }
            return null;
        }

        public IList<RegexDataModel> GetRegexDataInfo()
        {
            // There is no try/catch here, so request errors propagate to the caller.
            return _Factory.GetCoreClient().Get<IList<RegexDataModel>>("/api/BarCodeConfig/GetRegexData");
        }

        #region 获取菜单配置信息
        public IList<MainServiceMenu> GetClientMenus()
        {
            return _Factory.GetClient().Get<IList<MainServiceMenu>>("/api/BarCodeConfig/GetClientMenus");
        }

        #endregion

        #region 获取插件配置信息
        public IList<ScanPluginModel> GetPluginManagers()
        {
            try
            {
                // A failure is logged and turned into an empty list below, so callers can iterate
                // the result on the error path without a null check.
                return _Factory.GetClient().Get<IList<ScanPluginModel>>("/api/BarCodeConfig/GetPluginManagers");
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return new List<ScanPluginModel>();
        }

        #endregion

        #region 获取配送网点信息
        /// <summary>
        /// 根据配送网点获取配送网点相关信息
        /// </summary>
        /// <param name="Code">配送网点Code</param>
        public SiteModel GetSiteInfo(string Code)
        {
            // Sends the code as a query parameter named Code; GetSiteByCode calls the same route
            // through the core client with different parameters.
            return _Factory.GetClient().Get<SiteModel>("/api/baseSite/GetSiteByCode", new { Code });
        }


        /// <summary>
        /// 获取配送网点信息(2022-09-24 欠件信息)
        /// </summary>
        public SiteModel GetSiteByCode(SiteArrearsVO siteArrearsVO)
        {
            // isBlance is sent as 1 when it is true and 0 otherwise, while PreviewCode and Feature
            // pass through unchanged. A null siteArrearsVO throws before any request is made.
            return _Factory.GetCoreClient().Get<SiteModel>("/api/baseSite/GetSiteByCode", new { PreviewCode = siteArrearsVO.PreviewCode, isBlance = siteArrearsVO.isBlance == true ? 1 : 0, Feature=siteArrearsVO.Feature });
        }
        #endregion

        /// <summary>
        /// 根据扫描的工号获取员工的信息
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        public UserModel GetUserInfo(string Code)
        {
            // Same route as GetUserByCode, but through the factory's plain client instead of its
            // core client.
            return _Factory.GetClient().Get<UserModel>("/api/UserInfo/GetUserByCode", new { Code });
        }

        public UserModel GetUserByCode(string Code)
        {
            return _Factory.GetCoreClient().Get<UserModel>("/api/UserInfo/GetUserByCode", new { Code });
        }

        //GetUserByCodeWithFlow
        public UserModel GetUserByCodeWithFlow(string Code, ScanKinds scanKind)
        {
            // Posts the scan kind as its integer enum value alongside the code.
            return _Factory.GetCoreClient().Post<UserModel>("/api/UserInfo/GetUserByCodeWithFlow", new { Code, scanKind= (int)scanKind });
        }

        /// <summary>
        /// 获取县市
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public AreaModel GetAreaByID(int ID)
        {
            return _Factory.GetClient().Get<AreaModel>("/api/BarCodeConfig/GetArea", new { ID });
        }

        #region 验证机器设置和机器SN号

        /// <summary>
        /// 获取设备验证信息
        /// </summary>
        /// <param name="model">设备型号</param>
        /// <param name="key">工具授权码</param>
        /// <returns></returns>
        public object Verify(string name, string version, string vendor, string model, string key)
        {
            // The DeviceResult is returned typed as object, so callers must cast it to read its
            // fields.
            return _Factory.GetCoreClient().Get<DeviceResult>("/api/UTServices/Verify", new { name, version, vendor, model, key });
        }

        /// <summary>
        /// 设备SN校验验证
        /// </summary>
        /// <returns></returns>
        public DeviceManufacter GetVerifyDeviceSN(DeviceSerialNumberRequest request)
        {
            // The request object is posted as the body rather than sent as query parameters.
            return _Factory.GetClient().Post<DeviceManufacter>("/api/BarCodeConfig/GetVerifyDeviceSN", request);
        }

        #endregion

        #region 条码配置
        /// <summary>
        /// 获取当前工作站点的影响条码解析的设置参数
        /// </summary>
        /// <param name="category">网点类型</param>
        /// <returns></returns>
        public BarCodeModel GetBarCodeConfig(int siteID, MachineCategoryEnum category, string SN)
        {
            // The category enum is sent as its integer value together with the site ID and SN.
            return _Factory.GetClient().Get<BarCodeModel>("/api/BarCodeConfig/GetBarCodeConfigV2", new { siteID, category = (int)category, SN });
        }

        /// <summary>
        /// 设置工作站点的影响条码解析的设置参数
        /// </summary>
        /// <param name="model">条码配置</param>
        /// <returns></returns>
        public int SetBarCodeConfig(BarCodeModel model)
        {
            // Returns whatever integer the server replies with; no check is made on it here.
            return _Factory.GetClient().Post<int>("/api/BarCodeConfig/SetBarCodeConfigForPackage", model);
        }
        #endregion

        /// <summary>
        /// 按模式匹配获取人员列表
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<UserFuzzyDetail> GetUserInfoByParam(string param)
        {
            // A null response yields null; otherwise only the userList inside is handed back, and
            // that list may itself be null.
            var userFuzzyResponse = _Factory.GetCoreClient().Get<UserFuzzyResponse>("/api/UserInfo/GetUserInfoByParam", new { param });
            if (userFuzzyResponse == null)
            {
                return null;
            }
            return userFuzzyResponse.userList;
        }

        //GetSiteByKeyWords
        /// <summary>
        /// 按模式匹配获取站点列表
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<BaseSiteVO> GetSiteByKeyWords(string param)
        {
            // param is appended after the question mark exactly as given, so the caller must pass
            // an already formatted query string.
            var baseSiteVOList = _Factory.GetCoreClient().Get<List<BaseSiteVO>>("/api/baseSite/GetSiteByKeyWords?" + param);
            if(baseSiteVOList == null)
            {
                return null;
            }
            return baseSiteVOList;
        }

        /// <summary>
        /// 发送插件安装请求
        /// </summary>
        /// <returns></returns>
        public bool PluginInstallOperation(PluginInstallInfoRequest request)
        {
            try
            {
                string result = _Factory.GetClient().Post<string>("/api/BarCodeConfig/PluginInstallOperation", request);
                // Only the exact reply "OK" counts as success. Any other string, a null reply, or
                // a caught exception returns false.
                if (result == null || result != "OK")
                {
                    XTrace.WriteLine("插件下载完成后发送服务请求异常！");
                    return false;
                }
                XTrace.WriteLine("插件下载完成后发送服务请求成功！" + JsonNetHelper.SerializeObject(request));
                return true;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return false;
        }

        /// <summary>
        /// 查询平台机器位置通过webservice向平台发送请求
        /// </summary>
        /// <returns></returns>
        public IList<PlatFormLocationVO> QueryPlatformLocBySiteCode()
        {
            try
            {
                // The site code comes from the global user session, so this must run after a
                // session exists. A null session throws here, which is caught below and yields
                // null.
                var platFormLocationList = _Factory.GetClient().Get<List<PlatFormLocationVO>>("/api/BarCodeConfig/QueryPlatformLocBySiteCode", new { SiteCode = GlobalCfg.UserSession.SiteCode });
                if(platFormLocationList != null)
                {
                    XTrace.WriteLine($"查询平台机器位置通过webservice向平台发送请求[完成],数量：{platFormLocationList.Count}");
                    return platFormLocationList;
                }
                // A null list is logged as zero entries and returned as null, the same value the
                // error path gives.
                XTrace.WriteLine($"查询平台机器位置通过webservice向平台发送请求[完成],数量为0");
                return null;
            }
            catch(Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return null;
        }
    }
}
